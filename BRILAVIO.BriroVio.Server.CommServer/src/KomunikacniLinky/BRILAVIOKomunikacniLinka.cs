using System;
using System.Collections.Generic;
using System.Threading;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;

namespace BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky
{
    /// <summary>
    /// Reprezentuje komunikaci mezi serverem a lokálními adresovými body.
    /// </summary>
    abstract class BRILAVIOKomunikacniLinka : KomunikacniLinka, IDisposable
    {
        #region ElektronickyPristupovyBod (AdresoveBody / BRILAVIOAdresovyBod)

        /// <summary>
        /// Zabajtuje a odešle zadaný příkaz. Cílová stanice doručení musí být zadána 
        /// prostřednictvím parametru hwAddress. Data zabalí do speciálního paketu který v určeném 
        /// intervvalu neustále opakuje, dokud nedostane odpověď.
        /// Pokud příkaz v časovém intervalu nedostane odpověď, vyhodí výjimku TimeoutException.
        /// </summary>
        /// <param name="commandNumber">Číslo příkazu</param>
        /// <param name="data">Data, které chceme odeslat</param>
        /// <param name="hwAddress">Adresa cílové stanice</param>
        /// <returns>Data poslaná zpět jako odpověď</returns>
        public abstract byte[] SendMessage(byte commandNumber, byte[] data, byte hwAddress);
        #endregion

        /// <summary>
        /// Vlákno čítající data z kontrolérů.
        /// </summary>
        private Thread vycitaciVlakno;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public BRILAVIOKomunikacniLinka()
        {
            // The thread is created here but started only by the first Synchronize, once the line
            // has its address points.
            vycitaciVlakno = new Thread(vycitaciVlaknoMethod);
            // The thread is named after the concrete line type, to tell threads apart while
            // debugging.
            vycitaciVlakno.Name = this.GetType().Name;
        }


        /// <summary>
        /// Synchronizuje se s informacemi o lince.
        /// </summary>
        /// <param name="linkaInfo"></param>
        public override void Synchronize(Api.KomunikacniLinkaInfo linkaInfo)
        {
            base.Synchronize(linkaInfo);
            // IsAlive keeps repeated synchronisations from starting the thread twice.
            if (!vycitaciVlakno.IsAlive)
            {
                vycitaciVlakno.Start();
            }
        }

        /// <summary>
        /// Operace čítacího vlákna.
        /// </summary>
        /// <param name="o"></param>
        private void vycitaciVlaknoMethod(object o)
        {
            try
            {
                // The loop has no exit condition. It stops only through the Abort in Dispose.
                while (true)
                {
                    //Opakuje čtení dokola, dokud není konec
                    List<Kernel.AdresoveBody.BRILAVIOAdresovyBod> adresoveBody = DejVsechnyBodyNaLince<Kernel.AdresoveBody.BRILAVIOAdresovyBod>();
                    // Works on a snapshot list, so points added or removed by Synchronize take
                    // effect on the next pass.
                    foreach (var body in adresoveBody)
                    {
                        //Obslouží adresový bod
                        body.DoWork();
                    }
                    //Nechá vlákno pauznout
                    PauzaVycitacihoVlakna();
                }

            }
            catch (ThreadAbortException)
            { }
            finally
            {
                // Clearing the field makes a later Dispose skip Abort and Join.
                vycitaciVlakno = null;
            }
        }


        /// <summary>
        /// Pauza mezi jednotlivými průchody čítačky..
        /// </summary>
        protected virtual void PauzaVycitacihoVlakna()
        {
            // Each full pass over the points is followed by a 500 ms pause. Derived lines can
            // override this delay.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Uvolnění prostředků.
        /// </summary>
        public override void Dispose()
        {
            if (vycitaciVlakno != null)
            {
                // The thread is copied to a local first, because the thread's finally block sets
                // the field to null.
                Thread vl = vycitaciVlakno;
                vl.Abort();
                // Join waits until the polling thread has really finished before Dispose returns.
                vl.Join();
            }
        }
    }
}
