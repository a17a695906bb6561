using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using BRILAVIO.BriroVio.Server.ImportExportService;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Třída obsluhuje automatické spouštění dávek. Jestli je spuštěna, nebo ne, je dáno hodnotou <see cref="ImpExpAutomat.AutomatRunning">AutomatRunning</see>.
    /// Synchronizace zmiňovaného spouštění je provedení jeho závislostí na stav běhu automatu.
    /// </summary>
    public static class ImpExpAutomat
    {
        /// <summary>
        /// Časovač, nastroj pro provádění činností ve zvoleném čase.
        /// </summary>
        private static Timer timer = null;
        /// <summary>
        /// Objekt pro synchronizaci restartu automatu.
        /// </summary>
        private static readonly object timerLock = new object();
        /// <summary>
        /// Aktuální datum.
        /// </summary>
        private static DateTime currentDate = DateTime.MinValue;

        /// <summary>
        /// Seznam dávek, které je potřeba spustit v nejbližší době.
        /// </summary>
        private static List<ImpExpDavka> autoDavky;

        /// <summary>
        /// Získává nebo nastavuje hodnotu, která značí, jestli je automat spuštěn nebo ne.
        /// </summary>
        public static bool AutomatRunning { get; set; }

        /// <summary>
        /// Provádí restart automatu. Jestli před tím automat byl spuštěn, tak jej zastaví a následně nastaví existující dávky a pak jej spustí.
        /// </summary>
        public static void RestartAutomat()
        {
            // Stopping first keeps the old timer from firing while the batch list is being
            // replaced.
            if (AutomatRunning)
            {
                StopAutomat();
            }
            lock (timerLock)
            {
                ImpExpDavkaService service = new ImpExpDavkaService();
                // The batch list is loaded only here, so edits to batches take effect only after
                // the next RestartAutomat.
                autoDavky = service.GetAutomatRecords(true);
                if (timer == null)
                {
                    // 10 * 60 * 1000 = 600000 ms, so a tick every ten minutes. The timer is
                    // created once and reused, and the handler is attached only on creation, so a
                    // restart never adds a second handler.
                    timer = new Timer(10 * 60 * 1000);
                    timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                }
                timer.Start();
                AutomatRunning = true;
            }
        }
        /// <summary>
        /// Zastavuje automat, jestli je spuštěn.
        /// </summary>
        public static void StopAutomat()
        {
            lock (timerLock)
            {
                if (!AutomatRunning)
                {
                    return;
                }
                timer.Stop();
                AutomatRunning = false;
            }
        }

        /// <summary>
        /// Zajištuje víceméně kontrolní operace.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal událost.</param>
        /// <param name="e">Argumenty události.</param>
        private static void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // On the first tick of a new day every batch gets its try counter back. A null
            // Opakovani means one try.
            if (DateTime.Today > currentDate)
            {
                foreach (ImpExpDavka autoDavka in autoDavky)
                {
                    autoDavka.Opakovano = autoDavka.Opakovani ?? 1;
                }
                currentDate = DateTime.Today;
            }

            ImpExpDavka davka = autoDavky.FirstOrDefault(
                delegate(ImpExpDavka item)
                {
                    // A batch qualifies when its start time has come today, it has not run today
                    // yet (PosledniDatum is null or before today), today's day bit (Monday = 1 up
                    // to Sunday = 64) is set, and it has tries left.
                    if (item.SpousteniCas.TimeOfDay <= DateTime.Now.TimeOfDay &&
                        !(item.PosledniDatum != null && !(item.PosledniDatum.Value.Date < DateTime.Today)) &&
                        (item.SpousteniDen & (1 << ((int)DateTime.Today.DayOfWeek + 6) % 7)) > 0)
                    {
                        return item.Opakovano > 0;
                    }
                    return false;
                });

            if (davka != null)
            {
                // The timer is paused while the batch runs, so a long batch cannot overlap the
                // next tick. It starts again even when the run throws, unless StopAutomat stopped
                // the automat meanwhile.
                timer.Stop();
                try
                {
                    Guid idAutor = SystemUsers.GetSystemUserId(UzivatelTypSystem.ImpExp);
                    ImpExpModuleService service = new ImpExpModuleService();
                    DateTime? ovlivneno = service.RunDavka(davka, idAutor);
                    ExecRecordResponse response = null;
                    if (ovlivneno != null)
                    {
                        // Storing the new date excludes the batch from the remaining ticks of the same
                        // day.
                        davka.PosledniDatum = ovlivneno;

                        ImpExpDavkaService dService = new ImpExpDavkaService();
                        dService.ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Update, idAutor), out response);
                    }
                    else
                    {
                        // Each failed tick uses one try. The failure log is written only when the
                        // count reaches exactly zero, and after that the batch is skipped until the
                        // counters are reset the next day.
                        davka.Opakovano--;
                        if (davka.Opakovano == 0)
                        {
                            ImpExpLog log = new ImpExpLog(Guid.NewGuid(), DateTime.Now, idAutor);
                            log.DpImpExpDavka = davka;
                            log.CelkovaChyba = Properties.Resources.NeprovedenaDavka;
                            ImpExpLogClient client = new ImpExpLogService();
                            client.ExecRecord(new ExecRecordRequest(log, ExecRecordType.New, idAutor), out response);
                        }
                    }
                }
                finally
                {
                    lock (timerLock)
                    {
                        if (AutomatRunning)
                            timer.Start();
                    }
                }
            }
        }
    }
}
