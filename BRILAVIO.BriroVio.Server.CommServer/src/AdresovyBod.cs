/*
 * Base class for one access point: it keeps the point's id, configuration and communication line,
 * and leaves reset, clock access, forced update and status to subclasses.
 * ZapisDiagnostickeUdalosti turns diagnostic results into events in the local database, logging
 * communication results only when they change and update results on every call.
 */
using System;

using BRILAVIO.BriroVio.Server.CommServer.Api;
using System.Net.Sockets;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;

namespace BRILAVIO.BriroVio.Server.CommServer
{
	abstract class AdresovyBod
	{
		#region Private variables
		private Guid id;

		private KomunikacniLinka linka;

		private AdresovyBodInfo info;

		/// <summary>
		/// Starts as true, so the first failure is logged but a first success is not.
		/// </summary>
		private bool posledniKomunikaceSeZarizenimOK = true;

		/// <summary>
		/// Static, so every access point shares one state: a change in server communication is
		/// logged once, by whichever point sees it first.
		/// </summary>
		private static bool posledniKomunikaceSAppServerem = true;
		#endregion

		#region Constructors

		public AdresovyBod(KomunikacniLinka linka)
		{
			this.linka = linka;
		}

		#endregion


		#region Public properties

		public Guid Id
		{
			get { return id; }
		}

		public KomunikacniLinka Linka
		{
			get { return linka; }
		}

		public AdresovyBodInfo Info
		{
			get { return info; }
		}

		public abstract StavAdresovehoBodu Stav { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Subclasses call this first so that Id and Info are set before they use them.
		/// </summary>
		internal virtual void Synchonize(AdresovyBodInfo bodInfo)
		{
			id = bodInfo.Id;
			info = bodInfo;
		}

		#endregion

		#region Abstract methods

		public abstract void Reset();

		public abstract DateTime DejCas();

		public abstract void NastavCas(DateTime time);

		public abstract void VynutitPlnouAktualizaci();

		#endregion

		protected void ZapisDiagnostickeUdalosti(DiagnostickyStav vlastnost, bool jeOK)
		{
			switch (vlastnost)
			{
				case DiagnostickyStav.KomunikaceSeZarizenim:
					// Only transitions are logged: OK to failed writes a lost event, failed to OK
					// writes a restored event, and repeats write nothing.
					if (posledniKomunikaceSeZarizenimOK && !jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.KomunikaceSeZarizenim_Ztracena);
					}

					if (!posledniKomunikaceSeZarizenimOK && jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.KomunikaceSeZarizenim_Obnovena);
					}

					posledniKomunikaceSeZarizenimOK = jeOK;
					
					break;
				case DiagnostickyStav.KomunikaceSAplikacnimServerem:
					if (posledniKomunikaceSAppServerem && !jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.KomunikaceSAplikacnimServerem_Ztracena);
					}

					if (!posledniKomunikaceSAppServerem && jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.KomunikaceSAplikacnimServerem_Obnovena);
					}

					posledniKomunikaceSAppServerem = jeOK;
					break;
				case DiagnostickyStav.PlnaAktualizace:
					if (jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.PlnaAktualizace_OK);
					}
					else
					{
						zapisDiagnostickeUdalosti(TypUdalosti.PlnaAktualizace_Chyba);
					}
					break;
				case DiagnostickyStav.CastecnaAktualizace:
					if(jeOK)
					{
						zapisDiagnostickeUdalosti(TypUdalosti.CastecnaAktualizace_OK);
					}
					else
					{
						zapisDiagnostickeUdalosti(TypUdalosti.CastecnaAktualizace_Chyba);
					}
					break;
				default:
					throw new NotImplementedException();					
			}
        }

        /// <summary>
        /// The event is stored with the current local time and no card id.
        /// </summary>
        private void zapisDiagnostickeUdalosti(TypUdalosti typ)
        {
            UdalostInfo diagUd = new UdalostInfo();
            diagUd.TypUdalosti = (byte)typ;
            diagUd.CasUdalosti = DateTime.Now;
            TempDBWorker.UlozUdalost(this.Id, diagUd);
        }

		protected enum DiagnostickyStav
		{
			KomunikaceSeZarizenim,
			KomunikaceSAplikacnimServerem,
			PlnaAktualizace,
			CastecnaAktualizace
		}
	}
}
