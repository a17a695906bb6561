/*
 * Connects one access point on an Aperio module to the local temporary database and the central
 * server. Synchonize registers the device address with the module and subscribes to its messages.
 * Incoming card messages are checked against locally stored identifiers, validity dates and time
 * zones, then answered with an access decision and saved as events. Device events, clock replies
 * and unknown messages are saved or signalled as well. A thread-pool worker, doWork, sends stored
 * events to the server, runs a partial update every 60 seconds and a full update once per
 * configured interval, and mirrors the three update times into the local database through their
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using BRILAVIO.BriroVio.Server.CommServer.Api;
using Aperio.Messages;
using Aperio.Commands;
using Aperio;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;
using System.Threading;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;

namespace BRILAVIO.BriroVio.Server.CommServer.AdresoveBody
{
	class AperioAdresovyBod : AdresovyBod
	{
		#region Private variables
		/// <summary>
		/// Module shared by the line; Synchonize replaces it and subscribes to it whenever the line
		/// reports a different instance.
		/// </summary>
		AperioGnomeModule module;

		/// <summary>
		/// Device address on the module; it stays 0xFF until the first active synchronization
		/// supplies the configured address.
		/// </summary>
		private byte hwAdresa = 0xFF;

		/// <summary>
		/// Signalled by the message handler when a clock reply arrives, which releases the wait in
		/// DejCas.
		/// </summary>
		private AutoResetEvent dejCas_waitLock = new AutoResetEvent(false);

		/// <summary>
		/// Set while a doWork run is in progress; it is checked before more work is queued and
		/// again under a lock inside doWork.
		/// </summary>
		private bool probihaDoWork;

		private StavAdresovehoBodu stav = new StavAdresovehoBodu();

		/// <summary>
		/// Backing fields for the properties in the Casy region; assigning through those properties
		/// also stores the time in the local database.
		/// </summary>
		private DateTime casPlneAktualizace_nevolatPrimo;
		/// <summary>
		/// Set by VynutitPlnouAktualizaci so the next full update skips the server's permission and
		/// need checks; plnaAktualizace clears it when it starts.
		/// </summary>
		private bool vynutitPlnouAktualizaci;

		private DateTime casCastecneAktualizace_nevolatPrimo;

		private DateTime casKontrolyJeLiTrebaAktualizovat_nevolatPrimo;

		/// <summary>
		/// Uchovává poslední načtenou hodnotu času
		/// </summary>
		private DateTime dejCas_value;
		#endregion

		#region Constructors

		public AperioAdresovyBod(AperioConvertorLinka linka)
			: base(linka)
		{
		}

		#endregion

		#region Overrides methods

		internal override void Synchonize(AdresovyBodInfo bodInfo)
		{
			base.Synchonize(bodInfo);

			AperioConvertorLinka convertorLinka = (AperioConvertorLinka)Linka;

			// Subscribing only when the module instance changes keeps one handler per module, so
			// repeated synchronizations do not handle each message twice.
			if (module != convertorLinka.Module)
			{
				module = convertorLinka.Module;
				module.ReceiveAperioMessage += new AperioMessageEventHandler(module_ReceiveAperioMessage);
			}

			if (Info.Aktivni)
			{
				// When the configured address changes, the old address is removed from the module
				// before the new one is stored.
				if (hwAdresa != bodInfo.Parametry_HWAdresa.Value)
				{
					if (module.ContainsDevice(hwAdresa))
					{
						module.RemoveDevice(hwAdresa);
					}

					hwAdresa = bodInfo.Parametry_HWAdresa.Value;
				}

				if (!module.ContainsDevice(hwAdresa))
				{
					module.AddDevice(hwAdresa);
				}

				//Aktualizace karet a časových režimů
				if (!probihaDoWork)
				{
					ThreadPool.QueueUserWorkItem(doWork);
				}
			}
			else
			{
				// An inactive point only takes its device off the module; doWork also does nothing
				// while the point is inactive.
				if (module.ContainsDevice(hwAdresa))
				{
					module.RemoveDevice(hwAdresa);
				}
			}
		}

		void module_ReceiveAperioMessage(object sender, AperioMessageEventArgs args)
		{
			// The module raises this event for every device it holds, so messages for other
			// addresses are ignored here.
			if (args.HWAddress == hwAdresa)
			{
				//Event karet
				CredentialMessage cMessage = args.Message as CredentialMessage;
				if (cMessage != null)
				{
					// Card numbers are keyed as 13-digit zero-padded strings, e.g. 4521 becomes
					// "0000000004521".
					String numToString = cMessage.CardNumber.ToString("D13");
					IdentifikatorRow ident = TempDBWorker.DejIdentifikator(this.Id, numToString, 1);
					AccessDecision dec = AccessDecision.AccessDenied;
					Boolean isLater = false;
					if (ident != null && ident.PristupS[0])//pokud je bod povolen, kontroluje se platnost a časový režim jako u Access :)
					{
						// A missing start or end date is an open bound, and only the date parts
						// are compared with today.
						if ((!ident.PlatnostOdS[0].HasValue || ident.PlatnostOdS[0].Value.Date <= DateTime.Today) && (!ident.PlatnostDoS[0].HasValue || ident.PlatnostDoS[0].Value.Date >= DateTime.Today))
						{
							// No mode (Guid.Empty) means no time restriction; otherwise the mode's
							// zone string must hold 0 in the current slot for access to be
							// allowed.
							if (ident.IdModS[0] == Guid.Empty || aktualniHodnotaZony(TempDBWorker.DejHodnotyCasovychZon(this.Id)[ident.IdModS[0]]) == 0)
							{
								dec = AccessDecision.AccessAllowed;
							}
						}
						else
						{
							// Marks that the validity window failed, which selects the other
							// denial event type below.
							isLater = true;
						}

						if (dec == AccessDecision.AccessAllowed)//identifikátor je platný a je v platnosti i režim, ale mohl by tu být ještě spec. režim
						{
							// The reader's opening mode, looked up as a time-zone string, can
							// still turn an allowed decision into a denial when its current slot
							// is Restriction.
							String spec = TempDBWorker.DejCasovyMod(this.Info.Snimac[0].ModOtevirani);
							if (String.IsNullOrEmpty(spec) == false)
							{
								ModyOtevirani mod = (ModyOtevirani)aktualniHodnotaZony(spec);
								if (mod == ModyOtevirani.Restriction)
								{
									dec = AccessDecision.AccessDenied;
								}
							}
						}
					}
					else
					{
						// An unknown card, or one without access on the first slot, is reported as
						// UnknownCardNumber.
						dec = AccessDecision.UnknownCardNumber;
					}

					UdalostInfo udi = new UdalostInfo();
					udi.CasUdalosti = cMessage.ReceiveTime;
					udi.IdKarty = numToString;
					udi.Smer = (Smer)this.Info.Snimac[0].SmerPruchodu;
					// Each decision maps to its own stored event type; a denial uses 73 instead of
					// 70 when the validity window failed.
					switch (dec)
					{
						case AccessDecision.AccessAllowed:
							udi.TypUdalosti = 67;
							break;
						case AccessDecision.AccessDenied:
							udi.TypUdalosti = isLater ? (byte)73 : (byte)70;
							break;
						case AccessDecision.UnknownCardNumber:
							udi.TypUdalosti = 69;
							break;
						default:
							throw new NotImplementedException();
					}
					TempDBWorker.UlozUdalost(this.Id, udi);

					// The decision is queued to the device, and a worker run is requested so the
					// new event reaches the server soon.
					module.AddCommandToQueue(hwAdresa, new AccessDecisionCommand(dec));
					if (!probihaDoWork)
					{
						ThreadPool.QueueUserWorkItem(doWork);
					}
				}

				//Event událostech
				EventMessage eMessage = args.Message as EventMessage;
				if (eMessage != null)
				{
					UdalostInfo udi = new UdalostInfo();
					udi.CasUdalosti = DateTime.Now;
					// Device status events are stamped with local server time rather than a device
					// time; an unlisted event type throws inside the handler.
					switch (eMessage.EventType)
					{
						case EventType.BatteryLow:
							udi.TypUdalosti = 42;
							break;
						case EventType.BatteryOK:
							udi.TypUdalosti = 36;
							break;
						case EventType.DeviceRestarted:
						case EventType.DeviceOffline:
						case EventType.DeviceOnline:
						case EventType.RadioDisturbanceDetected:
						case EventType.RadioDisturbanceCleared:
							udi.TypUdalosti = 109;
							// The card field carries the event type (2 hex digits) and the
							// device-specific code (4 hex digits), e.g. 5 and 0x12 give "05-0012".
							udi.IdKarty = String.Format("{0:X2}-{1:X4}", (int)eMessage.EventType, eMessage.DeviceSpecificCode);
							break;
						default:
							throw new NotImplementedException();
					}

					TempDBWorker.UlozUdalost(this.Id, udi);
				}

				//Event parametrů (cas)
				ParameterMessage pMessage = args.Message as ParameterMessage;
				if (pMessage != null && pMessage.Type == ParameterType.RealTimeClock)
				{
					// The device reports the year as an offset from 2000, followed by month, day,
					// hour, minute and second; this is the same layout NastavCas sends.
					dejCas_value = new DateTime(2000 + pMessage.Data[0], pMessage.Data[1], pMessage.Data[2], pMessage.Data[3], pMessage.Data[4], pMessage.Data[5]);
					dejCas_waitLock.Set();
				}

				//Neznámý event
				UnknownMessage uMessage = args.Message as UnknownMessage;
				if (uMessage != null)
				{
					UdalostInfo udi = new UdalostInfo();
					udi.TypUdalosti = 109;
					udi.CasUdalosti = uMessage.ReceiveTime;
					// Unknown messages store their first data byte in hex so that the command can
					// be identified later.
					udi.IdKarty = "CMD?? " + uMessage.Data[0].ToString("X2");
					TempDBWorker.UlozUdalost(this.Id, udi);
				}
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Returns the digit of a time-zone string for the current 15-minute slot, with 96 slots
		/// per day and days counted from Monday as 0 to Sunday as 6.
		/// </summary>
		private int aktualniHodnotaZony(String zona)
		{
			DateTime now = DateTime.Now;
			DateTime today = now.Date;
			// DayOfWeek counts Sunday as 0, so subtracting 1 gives -1 for Sunday, which is then
			// moved to 6.
			int dayOfWeek = (int)today.DayOfWeek - 1;
			if (dayOfWeek == -1)
			{
				dayOfWeek = 6;
			}

			// A non-standard day from the access calendar replaces the weekday index with its Typ;
			// if several entries match today, the last one wins.
			NestandardniDenInfo[] unDays = TempDBWorker.DejNestandardniDny(this.Info.Parametry_PristupovyKalendar);
			foreach (NestandardniDenInfo unday in unDays)
			{
				if (unday.Datum == today)
				{
					dayOfWeek = unday.Typ;
				}
			}

			// Example: Wednesday 10:37 gives day 2, so the slot is 96*2 + 4*10 + 37/15 = 192 + 40
			// + 2 = 234.
			Int32 hodnotaZony = 96 * dayOfWeek + (4 * now.Hour) + (now.Minute / 15);
			// Each character is one slot, and Int32.Parse throws on a character that is not a
			// digit.
			return Int32.Parse(zona[hodnotaZony].ToString());
		}


		#endregion

		#region Casy
		/// <summary>
		/// The setters write through to the local database, so every assignment in doWork persists
		/// the time for the next run.
		/// </summary>
		private DateTime casPlneAktualizace
		{
			get { return casPlneAktualizace_nevolatPrimo; }
			set
			{
				casPlneAktualizace_nevolatPrimo = value;
				TempDBWorker.UlozCasPlneAktualizace(Id, value);
			}
		}
		private DateTime casCastecneAktualizace
		{
			get { return casCastecneAktualizace_nevolatPrimo; }
			set
			{
				casCastecneAktualizace_nevolatPrimo = value;
				TempDBWorker.UlozCasCastecneAktualizace(Id, value);
			}
		}
		private DateTime casKontrolyJeLiTrebaAktualizovat
		{
			get { return casKontrolyJeLiTrebaAktualizovat_nevolatPrimo; }
			set
			{
				casKontrolyJeLiTrebaAktualizovat_nevolatPrimo = value;
				TempDBWorker.UlozCasKontrolyJeLiTrebaAktualizovat(Id, value);
			}
		}
		#endregion
		#region Public methods
		public override void VynutitPlnouAktualizaci()
		{
			vynutitPlnouAktualizaci = true;
			// Back-dating the full-update time by one interval makes the check in doWork due at
			// once: with a 1-hour interval at 10:00 it becomes 9:00, and 9:00 + 1 h <= now.
			casPlneAktualizace = DateTime.Now - Linka.Info.IntervalAktualizace;
			if (!probihaDoWork)
			{
				ThreadPool.QueueUserWorkItem(doWork);
			}
		}

		public override void Reset()
		{
			// Both resets are queued for the device, the hub first and then the cylinder.
			module.AddCommandToQueue(hwAdresa, new ResetCommand(ResetType.ResetHub));
			module.AddCommandToQueue(hwAdresa, new ResetCommand(ResetType.ResetCylinder));
		}

		public override DateTime DejCas()
		{
			// Queues a clock read and waits up to 2 seconds for the handler to signal the reply;
			// on timeout the value stored last is returned.
			module.AddCommandToQueue(hwAdresa, new GetParameterCommand(ParameterType.RealTimeClock));
			dejCas_waitLock.WaitOne(2000);
			return dejCas_value;
		}

		public override void NastavCas(DateTime time)
		{
			// The year is sent as a single byte holding the offset from 2000; the other fields are
			// sent as plain bytes.
			module.AddCommandToQueue(hwAdresa, new SetParameterCommand(ParameterType.RealTimeClock, new Byte[6] { (Byte)(time.Year - 2000), (Byte)time.Month, (Byte)time.Day, (Byte)time.Hour, (Byte)time.Minute, (Byte)time.Second }));
		}

		public override StavAdresovehoBodu Stav
		{
			get
			{
				// The status object is refreshed from the module on each read, so callers see the
				// latest communication time and error.
				stav.CasPosledniKomunikace = module.GetLastCommunication(hwAdresa);
				stav.StavPosledniKomunikace = module.GetLastState(hwAdresa);
				return stav;
			}
		}
		#endregion

		#region Všechno to ostatní
		private void doWork(object o)
		{
			if (Info.Aktivni)
			{
				// Work queued twice in quick succession runs once; the second worker ends here.
				lock (this)
				{
					if (probihaDoWork)
					{
						return;
					}
					probihaDoWork = true;
				}

				#region získání časů poslední aktualizace
				// Times are reloaded from the database on each run; when none is stored,
				// 1900-01-01 makes both updates due at once.
				casPlneAktualizace = TempDBWorker.DejCasPlneAktualizace(Id) ?? new DateTime(1900, 1, 1);
				casCastecneAktualizace = TempDBWorker.DejCasCastecneAktualizace(Id) ?? new DateTime(1900, 1, 1);
				casKontrolyJeLiTrebaAktualizovat = TempDBWorker.DejCasKontrolyJeLiTrebaAktualizovat(Id) ?? new DateTime(1900, 1, 1);
				#endregion

				try
				{
					// odesláni udalostí
					UdalostInfo[] ud = TempDBWorker.DejUdalosti(Id);
					Linka.ServerConnector.SendEvent(Id, ud);
					TempDBWorker.VymazUdalosti(Id, ud);
					ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSAplikacnimServerem, true);

					// Provedeni castecne aktualizace
					if (casCastecneAktualizace.AddSeconds(60) < DateTime.Now)
					{
						castecnaAktualizace();
					}

					//Plna aktualizace
					if (casPlneAktualizace + Linka.Info.IntervalAktualizace <= DateTime.Now)
					{
						// A forced update bypasses both server checks; otherwise the server must
						// allow a full update for this update mode and calendar and must report
						// changes since the last check.
						if (vynutitPlnouAktualizaci ||
							Linka.ServerConnector.JeMoznoProvestPlnouAktualizaci(Linka.Info.ModAktualizaceId, Info.Parametry_PristupovyKalendar))
						{
							if (vynutitPlnouAktualizaci || Linka.ServerConnector.JeTrebaAktualizovat(casKontrolyJeLiTrebaAktualizovat))
							{
								casKontrolyJeLiTrebaAktualizovat = DateTime.Now;
								plnaAktualizace();
							}
							else
							{
								// Nothing changed on the server, so only the full-update time is
								// stamped, and the next check waits a whole interval.
								casPlneAktualizace = DateTime.Now;
							}
						}
					}
				}
				catch (Exception ex) when (ex is SocketException || ex is System.Runtime.Remoting.RemotingException)
				{
					// Network or remoting failures are recorded as lost communication with the
					// server.
					ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSAplikacnimServerem, false);
					if(this.Stav.AktualniStav != StavAktualizace.OK)
						this.Stav.AktualniStav = StavAktualizace.Chyba_SiteSpravceServer;
				}
				catch (Exception)
				{
					// Other errors (of the server or the local database) keep the events for the
					// next run, and a failed update has written its diagnostic event; on the pool
					// thread they would end the process.
				}
				finally
				{
					// Cleared in finally so that a failed run does not block later runs.
					probihaDoWork = false;
				}

				// The module's last error for this address decides the device-communication
				// diagnostic; null means the last exchange succeeded.
				Exception e = module.GetLastState(hwAdresa);
				if (e != null)
				{
					ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, false);
				}
				else
				{
					ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, true);
				}
			}
		}

		#region Casti aktualizace
		private void castecnaAktualizace()
		{
			// Changes are downloaded from the last synchronization time on; with no stored time
			// nothing is downloaded, and the state still returns to OK.
			stav.AktualniStav = StavAktualizace.Probiha_CastecnaAktualizace;
			try
			{
				DateTime? casOdKterehoStahovat = TempDBWorker.DejCasPosledniSynchronizace(Id);
				if (casOdKterehoStahovat != null)
				{
					Boolean snimacOtisku = false;// kvuli snapshotu v kodu nize - protoze Aperio nemá
					Boolean podmineneKarty = this.Info.Snimac[0].PodmineneKarty;
					GetIdentifiersResult centralDBData = Linka.ServerConnector.GetIdentifiersForAP(this.Id, false, podmineneKarty, snimacOtisku, casOdKterehoStahovat);
					castecnaAkualizace(centralDBData, podmineneKarty, snimacOtisku);
					// A success event is written only when the server returned something to apply.
					if (centralDBData.PocetDatKAktualizaci > 0)
					{
						ZapisDiagnostickeUdalosti(DiagnostickyStav.CastecnaAktualizace, true);
					}
				}
				stav.AktualniStav = StavAktualizace.OK;
				stav.CasPosledniAktualizace = DateTime.Now;
			}
			catch (Exception e)
			{
				// Records the failure and rethrows it so that doWork handles it.
				ZapisDiagnostickeUdalosti(DiagnostickyStav.CastecnaAktualizace, false);
				throw;
			}

		}

		private void castecnaAkualizace(GetIdentifiersResult centralDBData, Boolean podmineneKarty, Boolean snimacOtisku)
		{
			// Progress counts the processed identifiers out of the number returned.
			stav.Prubeh_AktualniPozice = 0;
			stav.Prubeh_Pocet = centralDBData.Identifikatory.Length;

			Dictionary<Guid, Byte> casoveZony = TempDBWorker.DejCasoveZony(Id);
			Dictionary<Guid, String> zony = TempDBWorker.DejHodnotyCasovychZon(Id);
			foreach (KeyValuePair<Guid, String> kvp in zony)
			{
				// Single needs exactly one matching zone in the server data for each locally
				// stored zone; otherwise it throws and the update stops.
				String hodnota = centralDBData.CasoveZony.Where(z => z.CasovaZonaId == kvp.Key).Single().Hodnota;
				if (hodnota != kvp.Value)
				{
					TempDBWorker.AktualizujHodnotuCasoveZony(kvp.Key, hodnota);
				}
			}

			foreach (IdentifikatorRow row in centralDBData.Identifikatory)
			{
				if (maPistup(row))
				{
					for (Byte i = 0; i < row.IdModS.Length; i++) //smutne projit stejne foreachem alespon 2x, tady pro vlasnoruční naplnění slovníku
					{
						Guid casovaZonaId = row.IdModS[i];
						// A zone not yet known locally gets the next sequential byte id and is
						// stored with its value, e.g. with 3 stored zones the new one gets 4.
						if (casovaZonaId != Guid.Empty && !casoveZony.ContainsKey(casovaZonaId))
						{
							Byte id = (Byte)(casoveZony.Count + 1);
							casoveZony.Add(casovaZonaId, id);

							String hodnota = centralDBData.CasoveZony.Where(z => z.CasovaZonaId == casovaZonaId).Single().Hodnota;

							TempDBWorker.PridejCasovouZonu(casovaZonaId, id, this.Id, hodnota);
						}
					}

					// Identifiers with access on any slot are inserted or updated, and those
					// without access are removed if they are stored.
					if (TempDBWorker.JeVAdresovemBode(row, Id))
					{
						TempDBWorker.AktualizujIdentifikator(row, Id);
					}
					else
					{
						TempDBWorker.VlozIdentifikator(row, Id);
					}
				}
				else
				{
					if (TempDBWorker.JeVAdresovemBode(row, Id))
					{
						TempDBWorker.VymazIdentifikator(row, Id);
					}
				}

				stav.Prubeh_AktualniPozice++;
			}
			// The server's generation time becomes the starting point of the next partial
			// download.
			TempDBWorker.ZapisCasPosledniAktualizace(centralDBData.CasVygenerovani, this.Id);
			TempDBWorker.UlozCasCastecneAktualizace(Id, DateTime.Now);
		}

		#region Pomocne metody

		private Boolean maPistup(IdentifikatorRow row)
		{
			// True as soon as any access slot is granted.
			for (int i = 0; i < row.PristupS.Length; i++)
			{
				if (row.PristupS[i] == true) return true;
			}
			return false;
		}
		#endregion



		#endregion

		#region Cas aktualizace
		private void plnaAktualizace()
		{
			stav.AktualniStav = StavAktualizace.Probiha_PlnaAktualizace;
			try
			{
				// The force flag is cleared before any server call, so the update after a failure
				// goes through the server checks again.
				vynutitPlnouAktualizaci = false;
				stav.Prubeh_AktualniPozice = 0;
				// Five steps: identifiers, time modes, permission synchronization, download of
				// non-standard days, and storing those days.
				stav.Prubeh_Pocet = 5;

				Boolean snimacOtisku = false; //protoze aperio nemá (snad nemá? doufam!)
				Boolean podmineneKarty = this.Info.Snimac[0].PodmineneKarty;
				GetIdentifiersResult centralDBData = Linka.ServerConnector.GetIdentifiersForAP(this.Id, false, podmineneKarty, snimacOtisku, null);
				stav.Prubeh_AktualniPozice++;
				
				TempDBWorker.AktualizujCasoveMody(Linka.ServerConnector.DejCasoveMody(CasovyModTyp.CasovaZona), CasovyModTyp.CasovaZona);
				
				stav.Prubeh_AktualniPozice++;
				TempDBWorker.PlnaSynchronizacePovoleni(centralDBData, this.Id);
				
				stav.Prubeh_AktualniPozice++;
				NestandardniDenInfo[] nds = Linka.ServerConnector.Dej10NestandardnichDnu(Info.Parametry_PristupovyKalendar);
				
				stav.Prubeh_AktualniPozice++;
				TempDBWorker.AktualizujNestandardniDny(nds, Info.Parametry_PristupovyKalendar);

				stav.Prubeh_AktualniPozice++;

				stav.AktualniStav = StavAktualizace.OK;
				stav.CasPosledniAktualizace = DateTime.Now;

				ZapisDiagnostickeUdalosti(DiagnostickyStav.PlnaAktualizace, true);
			}
			catch (Exception e)
			{
				ZapisDiagnostickeUdalosti(DiagnostickyStav.PlnaAktualizace, false);
				throw;
			}
		}
		#endregion
		#endregion
	}
}
