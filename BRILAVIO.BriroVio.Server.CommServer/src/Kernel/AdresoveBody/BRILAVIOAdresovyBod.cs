/*
 * Drives one addressed device on a BRILAVIOKomunikacniLinka. DoWork polls it on each pass: it
 * forwards stored events on the thread pool, reads events from the device, and runs firmware
 * uploads, partial updates and full updates when they are due. Configuration and identifier
 * commands go through SendMessageRecording into a stored queue, and FlushRecords later sends that
 * queue through SendMessage; negative queue entries mark the end of a full or partial update and
 * stamp its time. Update times are saved by their property setters and reloaded on each pass. For
 * MODUL types, jeAktualizovanyKontroler holds back the opening flush and the full update until the
 * master's full update is newer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;
using BRILAVIO.BriroVio.Server.CommServer.Properties;
using System.Threading;
using System.Resources;
using System.Text.RegularExpressions;
using System.Linq;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody
{
    partial class BRILAVIOAdresovyBod : AdresovyBod
    {
        /// <summary>
        /// Negative command numbers are not sent. When FlushRecords reaches this marker in the
        /// queue, it sets casPlneAktualizace to that moment and deletes the marker. The full-update
        /// interval therefore counts from when the commands queued before the marker went out, not
        /// from when they were queued.
        /// </summary>
        private const int DOKONCENI_PLNE_AKTUALIZACE = -1;
        /// <summary>
        /// Queued by castecnaAktualizace after its own commands. When FlushRecords reaches it,
        /// casCastecneAktualizace is set, which restarts the 60-second wait in DoWork. If a flush
        /// fails before reaching the marker, the time stays as it was and the partial update runs
        /// again on the next pass.
        /// </summary>
        private const int DOKONCENI_CASTECNE_AKTUALIZACE = -2;
        /// <summary>
        /// Floor for the conditional-card capacity sent with command 32. The stored count is
        /// doubled first, so 300 cards give 600, which is raised to 1000, while 700 cards give
        /// 1400.
        /// </summary>
        private const int MIN_CONDITIONAL_CARD_COUNT = 1000;
        /// <summary>
        /// Floor for the person-record capacity in commands 32 and 22. The stored count is raised
        /// by 20 percent first, so 200 identifiers give 240, which is raised to 300, while 1000
        /// give 1200.
        /// </summary>
        private const int MIN_PERSON_RECORD_COUNT = 300;

        /// <summary>
        /// The single state object of this point. Stav returns it, so writes through stav and
        /// through Stav reach the same fields. Progress readers see Prubeh_Pocet and
        /// Prubeh_AktualniPozice as the queueing, flushing and upload loops advance them.
        /// </summary>
        private StavAdresovehoBodu stav = new StavAdresovehoBodu();

        /// <summary>
        /// Backing value of casPlneAktualizace. Writing it directly would skip the TempDBWorker
        /// save, and DoWork would load the older stored value back on its next pass.
        /// </summary>
        private DateTime casPlneAktualizace_nevolatPrimo;
        /// <summary>
        /// Set by VynutitPlnouAktualizaci. While it is true, DoWork skips both server checks before
        /// a full update, and FlushRecords returns before sending each further command.
        /// </summary>
        private bool vynutitPlnouAktualizaci = false;
        private DateTime casCastecneAktualizace_nevolatPrimo;
        /// <summary>
        /// Time of the last event read-out. Because it starts at construction time, the first
        /// read-out waits one Parametry_IntervalVycitani.
        /// </summary>
        private DateTime casVycteniUdalosti = DateTime.Now;
        private DateTime casKontrolyJeLiTrebaAktualizovat_nevolatPrimo;
        /// <summary>
        /// Time given to an event whose own time cannot be parsed or lies too far off. It follows
        /// each accepted event, so a bad event takes the time of the event before it.
        /// </summary>
        private DateTime posledniPlatnyCasUdalosti = DateTime.Now;
        /// <summary>
        /// Request flag, set by SpustAktualizaciFirmware and cleared by DoWork after the upload. If
        /// the upload throws, the clearing step is not reached, so the flag stays set and DoWork
        /// tries again on its next pass.
        /// </summary>
        private bool aktualizovatFirmware = false;
        /// <summary>
        /// Holds 0 when no event forwarding is running and 1 while one is. DoWork sets it with
        /// Interlocked.CompareExchange and synchronizaceUdalosti clears it in its finally block, so
        /// the pool never holds two forwardings of this point.
        /// </summary>
        private int probihaSynchronizaceUdalosti = 0;

        #region Trida pro predavani hlaseni na displej
        /// <summary>
        /// Code, text and type of one display message. prepareDataForCommand21 and
        /// nactiZPolozekHlaseni create these. prepareDataForCommand30a and 30b write a message's
        /// MessageCode into their data only when its MessageText is empty.
        /// </summary>
        public class DisplayMessageStructure
        {
            private int messageCode;
            private string messageText;
            private int messageType;

            public int MessageCode
            {
                get
                {
                    return this.messageCode;
                }
                set
                {
                    this.messageCode = value;
                }
            }
            public string MessageText
            {
                get
                {
                    return this.messageText;
                }
                set
                {
                    this.messageText = value;
                }
            }
            public int MessageType
            {
                get
                {
                    return this.messageType;
                }
                set
                {
                    this.messageType = value;
                }
            }

            public DisplayMessageStructure(int messageCode, string messageText, int messageType)
            {
                this.messageCode = messageCode;
                this.messageText = messageText;
                this.messageType = messageType;
            }
        }
        #endregion

        /// <summary>
        /// Field initializers have already set the event timers to the time of construction; no
        /// other set-up happens here.
        /// </summary>
        public BRILAVIOAdresovyBod(BRILAVIOKomunikacniLinka linka)
            : base(linka)
        {
        }

        #region Modelové vlastnosti
        /// <summary>
        /// Returns the same instance that the methods here update through the stav field.
        /// </summary>
        public override StavAdresovehoBodu Stav
        {
            get { return this.stav; }
        }

        /// <summary>
        /// Each write stores the value in memory and also saves it for this Id through
        /// TempDBWorker; reads use the in-memory copy. DoWork reloads the value from TempDBWorker
        /// at the start of every active pass, so only values written through this setter survive
        /// that reload.
        /// </summary>
        private DateTime casPlneAktualizace
        {
            set
            {
                this.casPlneAktualizace_nevolatPrimo = value;
                TempDBWorker.UlozCasPlneAktualizace(this.Id, value);
            }
            get
            {
                return this.casPlneAktualizace_nevolatPrimo;
            }
        }
        /// <summary>
        /// Same save-on-write pattern for the partial-update time. FlushRecords sets it on reaching
        /// the DOKONCENI_CASTECNE_AKTUALIZACE marker, and DoWork adds 60 seconds to it to decide
        /// whether a partial update is due.
        /// </summary>
        private DateTime casCastecneAktualizace
        {
            set
            {
                this.casCastecneAktualizace_nevolatPrimo = value;
                TempDBWorker.UlozCasCastecneAktualizace(this.Id, value);
            }
            get
            {
                return this.casCastecneAktualizace_nevolatPrimo;
            }
        }
        /// <summary>
        /// Same save-on-write pattern. This value is the one passed to JeTrebaAktualizovat, and
        /// DoWork moves it to the current time just before a full update starts.
        /// </summary>
        private DateTime casKontrolyJeLiTrebaAktualizovat
        {
            set
            {
                this.casKontrolyJeLiTrebaAktualizovat_nevolatPrimo = value;
                TempDBWorker.UlozCasKontrolyJeLiTrebaAktualizovat(this.Id, value);
            }
            get
            {
                return this.casKontrolyJeLiTrebaAktualizovat_nevolatPrimo;
            }
        }
        #endregion

        /// <summary>
        /// Resets the read-out timer to the current time. DoWork reads events only once this time
        /// plus Parametry_IntervalVycitani is earlier than now, so the next read-out comes one
        /// interval after this call.
        /// </summary>
        public void SpustVycteniUdalosti()
        {
            this.casVycteniUdalosti = DateTime.Now;
        }

        /// <summary>
        /// Moves the read-out timer back by the line's IntervalAktualizace. This makes a read-out
        /// due on the next pass whenever Parametry_IntervalVycitani is not longer than that
        /// interval.
        /// </summary>
        public override void VynutitPlnouAktualizaci()
        {
            this.casVycteniUdalosti = DateTime.Now - this.Linka.Info.IntervalAktualizace;

            // With the flag set, DoWork goes straight to nastaveniCasu and plnaAktualizace once
            // jeAktualizovanyKontroler allows it, without asking the server.
            this.vynutitPlnouAktualizaci = true;
            // With a one-hour interval, a call at 10:00 sets this to 9:00; 9:00 plus one hour is
            // already earlier than 10:00:01, so the full-update time check passes. Because the
            // setter saves the backdated value, the reload at the start of DoWork keeps it.
            this.casPlneAktualizace = DateTime.Now - this.Linka.Info.IntervalAktualizace;
        }
        /// <summary>
        /// Only raises the flag. The upload runs on the thread that calls DoWork, during its next
        /// active pass, after the flush and the event read-out.
        /// </summary>
        public void SpustAktualizaciFirmware()
        {
            this.aktualizovatFirmware = true;
        }
        /// <summary>
        /// One polling pass, meant to be called repeatedly; an inactive point does nothing. Times
        /// missing in TempDBWorker default to 1 January 1900, which makes a partial update due at
        /// once and lets the full-update time check pass on the first pass. Writing the loaded
        /// values through the setters saves them back unchanged. The steps run in a fixed order:
        /// stored queue, event read-out, firmware request, partial update, full update. An
        /// exception stops only the remaining steps of this pass.
        /// </summary>
        public void DoWork()
        {
            if (this.Info.Aktivni)
            {
                DateTime? _casPlneAktualizace = TempDBWorker.DejCasPlneAktualizace(this.Id);
                this.casPlneAktualizace = _casPlneAktualizace.HasValue ? _casPlneAktualizace.Value : new DateTime(1900, 1, 1);
                DateTime? _casCastecneAktualizace = TempDBWorker.DejCasCastecneAktualizace(this.Id);
                this.casCastecneAktualizace = _casCastecneAktualizace.HasValue ? _casCastecneAktualizace.Value : new DateTime(1900, 1, 1);
                DateTime? _casKontrolyJeLiTrebaAktualizovat = TempDBWorker.DejCasKontrolyJeLiTrebaAktualizovat(this.Id);
                this.casKontrolyJeLiTrebaAktualizovat = _casKontrolyJeLiTrebaAktualizovat.HasValue ? _casKontrolyJeLiTrebaAktualizovat.Value : new DateTime(1900, 1, 1);

                // Forwarding of stored events runs on the thread pool. It is independent of the
                // device work below and may overlap it, but not another forwarding: one still
                // running is left to finish and none is queued beside it.
                if (Interlocked.CompareExchange(ref this.probihaSynchronizaceUdalosti, 1, 0) == 0)
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.synchronizaceUdalosti));
                }

                try
                {
                    // For MODUL types, the stored queue is sent here only after the master's full
                    // update is newer than this point's; other types send it on every pass.
                    if (this.jeAktualizovanyKontroler())
                    {
                        this.FlushRecords();
                    }
                    // Event read-out uses the point's own Parametry_IntervalVycitani, not the
                    // line's update interval. The timer restarts only after a read-out that did
                    // not throw.
                    if (this.casVycteniUdalosti + this.Info.Parametry_IntervalVycitani < DateTime.Now)
                    {
                        this.vycteniUdalosti();
                        this.casVycteniUdalosti = DateTime.Now;
                    }
                    if (this.aktualizovatFirmware)
                    {
                        automatickaAktualizaceFirmware();
                        this.aktualizovatFirmware = false;
                    }
                    // Due once the last partial update ended more than 60 seconds ago; a time of
                    // 10:00:00 makes the update run on the first pass after 10:01:00. This time
                    // only moves when FlushRecords reaches the marker queued by
                    // castecnaAktualizace.
                    if (this.casCastecneAktualizace.AddSeconds(60) < DateTime.Now)
                    {
                        this.castecnaAktualizace();
                    }

                    //plna aktualizace
                    if (this.casPlneAktualizace + this.Linka.Info.IntervalAktualizace < DateTime.Now && this.jeAktualizovanyKontroler())
                    {
                        // The server first says whether a full update may run now for the line's
                        // ModAktualizaceId and the point's Parametry_PristupovyKalendar. If it may
                        // not, nothing changes and the server is asked again on the next pass.
                        if (vynutitPlnouAktualizaci || this.Linka.ServerConnector.JeMoznoProvestPlnouAktualizaci(this.Linka.Info.ModAktualizaceId, this.Info.Parametry_PristupovyKalendar))
                        {
                            if (vynutitPlnouAktualizaci || this.Linka.ServerConnector.JeTrebaAktualizovat(this.casKontrolyJeLiTrebaAktualizovat))
                            {
                                // The check time moves before the update starts, so later calls to
                                // JeTrebaAktualizovat get the moment this update began, even if
                                // the update throws.
                                this.casKontrolyJeLiTrebaAktualizovat = DateTime.Now;
                                // The device clock is set directly, before plnaAktualizace; for
                                // MODUL types nastaveniCasu does nothing.
                                nastaveniCasu();
                                plnaAktualizace();
                            }
                            else
                            {
                                // Marks the interval as used without an update, so neither server
                                // check is repeated until the line's interval has passed again.
                                this.casPlneAktualizace = DateTime.Now;
                            }
                        }
                    }
                }
                catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is System.Runtime.Remoting.RemotingException)
                {
                    // An error state replaces any state other than OK, such as an update in
                    // progress. A point showing OK keeps showing it, and the failure is recorded
                    // only through the diagnostic event.
                    if (this.Stav.AktualniStav != StavAktualizace.OK)
                    {
                        this.Stav.AktualniStav = StavAktualizace.Chyba_SiteSpravceServer;
                    }
                    this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSAplikacnimServerem, false);
                }
                catch (TerminalException ex)
                {
                    if (this.Stav.AktualniStav != StavAktualizace.OK)
                    {
                        this.Stav.AktualniStav = StavAktualizace.Chyba_AdresovehoBodu;
                    }
                    // The caught exception is kept as StavPosledniKomunikace; SendMessage clears
                    // it after the next successful exchange.
                    this.Stav.StavPosledniKomunikace = ex;
                    this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, false);
                }
                catch (TerminalNetworkException ex)
                {
                    if (this.Stav.AktualniStav != StavAktualizace.OK)
                    {
                        this.Stav.AktualniStav = StavAktualizace.Chyba_SiteAdresovyBodSpravce;
                    }
                    this.Stav.StavPosledniKomunikace = ex;
                    this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, false);
                }
                catch (Exception)
                {
                    // Other errors (of the server or the local database) must not end the polling
                    // thread and with it the process; a failed update has written its diagnostic
                    // event, and the next pass goes on.
                }
            }
        }
        /// <summary>
        /// Runs on a pool thread started by DoWork. Stored events are removed only after SendEvent
        /// returns, and VymazUdalosti receives the same array that was sent. If the send throws,
        /// nothing is removed and the next pass sends the events again.
        /// </summary>
        private void synchronizaceUdalosti(object o)
        {
            try
            {
                UdalostInfo[] udalosti = TempDBWorker.DejUdalosti(this.Id);
                this.Linka.ServerConnector.SendEvent(this.Id, udalosti);
                TempDBWorker.VymazUdalosti(this.Id, udalosti);
                this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSAplikacnimServerem, true);
            }
            catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is System.Runtime.Remoting.RemotingException)
            {
                if (this.Stav.AktualniStav != StavAktualizace.OK)
                {
                    this.Stav.AktualniStav = StavAktualizace.Chyba_SiteSpravceServer;
                }
                this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSAplikacnimServerem, false);
            }
            catch (Exception)
            {
                // Other errors (of the server or the local database) keep the events for the next
                // call; on the pool thread they would end the process.
            }
            finally
            {
                // Cleared in finally, so any outcome lets the next DoWork pass start a new
                // forwarding.
                Interlocked.Exchange(ref this.probihaSynchronizaceUdalosti, 0);
            }
        }
        /// <summary>
        /// Decides whether a MODUL point may flush at the start of a pass and run a full update.
        /// Its master, looked up by Parametry_HWAdresa, must be a BRILAVIOAdresovyBod whose
        /// casPlneAktualizace is later than this point's. If the master finished at 10:05 and the
        /// module at 9:00, the result is true; once the module's own update passes 10:05, it is
        /// false until the master updates again. Without such a master the result stays false.
        /// Types other than the four MODUL ones get true.
        /// </summary>
        private bool jeAktualizovanyKontroler()
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.MODUL_KM:
                case TypAdresovehoBodu.MODUL_KP:
                case TypAdresovehoBodu.MODUL_KPA:
                case TypAdresovehoBodu.MODUL_IO:

                    BRILAVIOAdresovyBod kontroler = this.Linka.GetMaster((int)this.Info.Parametry_HWAdresa) as BRILAVIOAdresovyBod;
                    if (kontroler != null && kontroler.casPlneAktualizace > this.casPlneAktualizace)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                default:
                    return true;
            }
        }
        /// <summary>
        /// Runs every 60 seconds from DoWork. Changes since the time from
        /// DejCasPosledniSynchronizace are fetched from the server and turned into queued commands
        /// by castecnaAkualizace. Without a stored time, or for types outside the two groups below,
        /// nothing is fetched, but the end marker is still queued and flushed, so the 60-second
        /// wait restarts. Any exception writes a failed diagnostic event and is passed on to the
        /// handlers in DoWork.
        /// </summary>
        private void castecnaAktualizace()
        {
            Stav.AktualniStav = StavAktualizace.Probiha_CastecnaAktualizace;
            try
            {
                bool zmena = false;
                DateTime? casPosledniSynchronizace = TempDBWorker.DejCasPosledniSynchronizace(this.Id);

                if (casPosledniSynchronizace.HasValue)
                {
                    switch (this.Info.TypAdresovehoBodu)
                    {
                        case TypAdresovehoBodu.KP:
                        case TypAdresovehoBodu.KPA:
                        case TypAdresovehoBodu.KMC:
                        case TypAdresovehoBodu.KMC_KAD:
                        case TypAdresovehoBodu.HD:
                        case TypAdresovehoBodu.HD_KAD:
                        case TypAdresovehoBodu.HD_KAD_KL:

                            // For these types the fingerprint and conditional-card flags come from
                            // the point's own two Snimac entries. false is passed as the second
                            // argument of GetIdentifiersForAP, where the ATC types pass true.
                            Boolean loadFP = this.Info.Snimac[0].FingerPrint || this.Info.Snimac[1].FingerPrint;
                            Boolean podmineneKarty = this.Info.Snimac[0].PodmineneKarty || this.Info.Snimac[1].PodmineneKarty;

                            GetIdentifiersResult centralDBData = this.Linka.ServerConnector.GetIdentifiersForAP(
                                this.Id, false, podmineneKarty, loadFP, casPosledniSynchronizace);

                            castecnaAkualizace(centralDBData, podmineneKarty, loadFP);
                            if (centralDBData.PocetDatKAktualizaci > 0)
                            {
                                zmena = true;
                            }

                            break;

                        case TypAdresovehoBodu.ATC_IO:
                        case TypAdresovehoBodu.ATC_KM:
                        case TypAdresovehoBodu.ATC_KP:
                        case TypAdresovehoBodu.ATC_KPA:

                            // ATC types ask the line for their flags by hardware address; without
                            // an address nothing is fetched on this pass.
                            if (this.Info.Parametry_HWAdresa.HasValue)
                            {
                                Boolean JePritomenSnimacOtisku = this.Linka.JePritomenSnimacOtisku((int)this.Info.Parametry_HWAdresa);
                                Boolean JsouPodmineneKarty = this.Linka.JsouPodmineneKarty((int)this.Info.Parametry_HWAdresa);

                                centralDBData = this.Linka.ServerConnector.GetIdentifiersForAP(
                                    this.Id, true, JsouPodmineneKarty, JePritomenSnimacOtisku, casPosledniSynchronizace);

                                castecnaAkualizace(centralDBData, JsouPodmineneKarty, JePritomenSnimacOtisku);
                                if (centralDBData.PocetDatKAktualizaci > 0)
                                {
                                    zmena = true;
                                }
                            }
                            break;
                    }
                }
                //poslání na AB zakončení aktualizace
                this.SendMessageRecording(DOKONCENI_CASTECNE_AKTUALIZACE, new byte[0]);
                // The flush sends the commands just queued and sets casCastecneAktualizace when it
                // reaches the marker. If the flush throws, the OK state and the update time below
                // are not set.
                this.FlushRecords();

                Stav.AktualniStav = StavAktualizace.OK;
                Stav.CasPosledniAktualizace = DateTime.Now;
                //logování diagnostické událost při změně dat
                if (zmena)
                {
                    this.ZapisDiagnostickeUdalosti(DiagnostickyStav.CastecnaAktualizace, true);
                }

            }
            catch(Exception)
            {
                this.ZapisDiagnostickeUdalosti(DiagnostickyStav.CastecnaAktualizace,false);
                throw;
            }
        }
        /// <summary>
        /// Applies one server result to the local copy in TempDBWorker and queues the matching
        /// commands, in three passes. First, fingerprint rows are stored. Second, identifier rows
        /// are queued as commands 4, 5 or 6, with new CasoveZony entries numbered on the way.
        /// Third, stored fingerprints are sent to the module Snimac entries for every ID_Drzitel
        /// that still has access. Progress counts one step per identifier row and per fingerprint
        /// row.
        /// </summary>
        private void castecnaAkualizace(GetIdentifiersResult centralDBData, bool podmineneKarty, Boolean snimacOtisku)
        {
            this.stav.Prubeh_AktualniPozice = 0;
            this.stav.Prubeh_Pocet = centralDBData.Identifikatory.Length;
            if (centralDBData.Otisky != null)
            {
                this.stav.Prubeh_Pocet += centralDBData.Otisky.Length;
            }

            Dictionary<Guid, byte> casoveZony = TempDBWorker.DejCasoveZony(this.Id);

            Guid drzitel1 = Guid.Empty;
            int cisloOtisku1 = 0;
            //otisky
            if (centralDBData.Otisky != null)
            {
                // Rows of one ID_Drzitel are expected next to each other. The stored prints of an
                // ID_Drzitel are removed only when a row starts a new ID_Drzitel, and an
                // ID_Drzitel seen again after another one is treated as new. cisloOtisku1 is
                // passed by reference, so the value VlozOtisk leaves in it carries on to the next
                // row of the same ID_Drzitel.
                foreach (OtiskRow tOtisk in centralDBData.Otisky)
                {
                    if (drzitel1 != tOtisk.Id_Drzitel)
                    {
                        cisloOtisku1 = TempDBWorker.DejCisloOtiskuProDrzitele(tOtisk.Id_Drzitel, this.Id);
                        if (cisloOtisku1 != 0)
                        {
                            TempDBWorker.VymazOtisk(tOtisk.Id_Drzitel, this.Id);
                        }
                        drzitel1 = tOtisk.Id_Drzitel;
                    }
                    TempDBWorker.VlozOtisk(tOtisk, this.Id, ref cisloOtisku1);
                    this.stav.Prubeh_AktualniPozice += 1;
                }
            }

            //identifikatory karet
            bool novaCasovaZona = false;
            // Collects each ID_Drzitel that has at least one row granting access. The later passes
            // use this list to decide which ID_Drzitel gets fingerprints and whose local data is
            // removed.
            List<Guid> aktualizaceOtisku = new List<Guid>();
            foreach (IdentifikatorRow tIdentifikator in centralDBData.Identifikatory)
            {
                if (this.maPistup(tIdentifikator))
                {
                    if (!aktualizaceOtisku.Contains(tIdentifikator.ID_Drzitel))
                    {
                        aktualizaceOtisku.Add(tIdentifikator.ID_Drzitel);
                    }
                    #region casove zony
                    foreach (Guid casovaZonaId in tIdentifikator.IdModS)
                    {
                        if (casovaZonaId != Guid.Empty && !casoveZony.ContainsKey(casovaZonaId))
                        {
                            // A new zone gets the next free number: with three numbers already
                            // stored, the next new zone gets 4. Single requires the server result
                            // to list the zone exactly once and throws otherwise, which ends the
                            // whole partial update.
                            byte idCasoveZony = (byte)(casoveZony.Count + 1);
                            casoveZony.Add(casovaZonaId, idCasoveZony);
                            String casovaZonaHodnota = centralDBData.CasoveZony.Where(z => z.CasovaZonaId == casovaZonaId).Single().Hodnota;
                            TempDBWorker.PridejCasovouZonu(casovaZonaId, idCasoveZony, this.Id, casovaZonaHodnota);
                            novaCasovaZona = true;
                        }
                    }
                    #endregion

                    // Whether TempDBWorker already lists the identifier for this point decides the
                    // command. If it does, command 5 is queued and AktualizujIdentifikator is
                    // called; if not, command 4 and VlozIdentifikator. Both commands carry the
                    // same record bytes.
                    if (TempDBWorker.JeVAdresovemBode(tIdentifikator, this.Id))
                    {
                        ZaznamOsoby zaznamOsoby = prevedIdentifikatorNaZaznamOsoby(casoveZony, tIdentifikator);
                        this.SendMessageRecording(5, zaznamOsoby.GetBytes(this.Info.Parametry_NahravatJmena, podmineneKarty, snimacOtisku));
                        TempDBWorker.AktualizujIdentifikator(tIdentifikator, this.Id);
                    }
                    else
                    {
                        ZaznamOsoby zaznamOsoby = prevedIdentifikatorNaZaznamOsoby(casoveZony, tIdentifikator);
                        this.SendMessageRecording(4, zaznamOsoby.GetBytes(this.Info.Parametry_NahravatJmena, podmineneKarty, snimacOtisku));

                        TempDBWorker.VlozIdentifikator(tIdentifikator, this.Id);
                    }
                    // Also queues per-module zone bytes on every other slave module whenever
                    // PristupS covers more than this point's two entries.
                    nastaveniPristupuVModulech(tIdentifikator, casoveZony);
                }
                else
                {
                    // A row without any access removes the identifier only if it was stored: the
                    // card number is queued with command 6 and the local row is deleted.
                    // Identifiers not stored are skipped.
                    if (TempDBWorker.JeVAdresovemBode(tIdentifikator, this.Id))
                    {
                        IDKarty idKarty = IDKarty.Parse(tIdentifikator.InterniCislo);
                        this.SendMessageRecording(6, idKarty.GetBytes());

                        TempDBWorker.VymazIdentifikator(tIdentifikator, this.Id);
                    }
                }

                this.stav.Prubeh_AktualniPozice += 1;
            }
            // Maps are resent when a zone was added in this pass or a stored zone value differs
            // from the server's. The || stops at the first true, so aktualizovatCasoveZony runs
            // only when no zone was added.
            if (novaCasovaZona || this.aktualizovatCasoveZony(centralDBData))
            {
                this.nahraniMapCasovychZon();
            }

            //nahrani otisku a modu pristupu otisku
            drzitel1 = Guid.Empty;
            cisloOtisku1 = 0;
            IEnumerable<BRILAVIOAdresovyBod> moduly;
            // HD_KAD carries its Snimac entries itself. Other types send to the slave modules
            // registered under their hardware address, and the cast there needs Parametry_HWAdresa
            // to have a value.
            if (this.Info.TypAdresovehoBodu == TypAdresovehoBodu.HD_KAD)
            {
                moduly = new List<BRILAVIOAdresovyBod> { this };
            }
            else
            {
                moduly = this.Linka.GetAddressPointSlaveList((int)this.Info.Parametry_HWAdresa);
            }

            foreach (IdentifikatorRow tIdentifikator in centralDBData.Identifikatory)
            {
                // Fingerprint work runs only if a Snimac with FingerPrint exists. For HD_KAD that
                // is checked in its own Info; for other types the line reports it for the hardware
                // address.
                if ((this.Info.TypAdresovehoBodu == TypAdresovehoBodu.HD_KAD && (this.Info.Snimac[0].FingerPrint || this.Info.Snimac[1].FingerPrint))
                    || (this.Info.TypAdresovehoBodu != TypAdresovehoBodu.HD_KAD && this.Linka.JePritomenSnimacOtisku((int)this.Info.Parametry_HWAdresa)))
                {
                    // On the first row of each ID_Drzitel, the stored number is read; the first
                    // pass has already stored the new prints by then. A nonzero number is first
                    // cleared from every fingerprint Snimac of the modules. Then, if the
                    // ID_Drzitel still has access, the card-to-number link, the prints and the
                    // modes are queued. Further rows of the same ID_Drzitel only add their own
                    // card's link and modes.
                    if (drzitel1 != tIdentifikator.ID_Drzitel)
                    {
                        cisloOtisku1 = TempDBWorker.DejCisloOtiskuProDrzitele(tIdentifikator.ID_Drzitel, this.Id);
                        if (cisloOtisku1 != 0)
                        {
                            this.vymazaniOtiskuZeSnimacu(cisloOtisku1, moduly);
                            if (aktualizaceOtisku.Contains(tIdentifikator.ID_Drzitel))
                            {
                                this.AktualizaceCislaOtisku(cisloOtisku1, tIdentifikator);
                                this.nahraniOtiskuDrzitele(cisloOtisku1, tIdentifikator, moduly);
                                this.nastaveniModuFPOsoby(tIdentifikator, moduly);
                            }
                        }
                        drzitel1 = tIdentifikator.ID_Drzitel;
                    }
                    else
                    {
                        if (cisloOtisku1 != 0 && aktualizaceOtisku.Contains(tIdentifikator.ID_Drzitel))
                        {
                            this.AktualizaceCislaOtisku(cisloOtisku1, tIdentifikator);
                            this.nastaveniModuFPOsoby(tIdentifikator, moduly);
                        }
                    }
                }
                // Rows of an ID_Drzitel without any access are removed from the local copy
                // together with its prints, whether or not fingerprints are handled.
                if (!aktualizaceOtisku.Contains(tIdentifikator.ID_Drzitel))
                {
                    TempDBWorker.VymazIdentifikator(tIdentifikator, this.Id);
                    TempDBWorker.VymazOtisk(tIdentifikator.ID_Drzitel, this.Id);
                }
            }

            //zapíše se čas aktualizace (aby se v dalším kole neopakovali záznamy)
            TempDBWorker.ZapisCasPosledniAktualizace(centralDBData.CasVygenerovani, this.Id);
        }
        /// <summary>
        /// Queues command 45 for each fingerprint Snimac of each module, into that module's own
        /// queue, so it goes out when that module flushes. The five data bytes are the Snimac
        /// number (1 or 2) and the print number, high byte first. Number 74565 (0x00012345) on
        /// Snimac 2 gives 02 00 01 23 45.
        /// </summary>
        private void vymazaniOtiskuZeSnimacu(int cisloOtisku, IEnumerable<BRILAVIOAdresovyBod> moduly)
        {
            foreach (BRILAVIOAdresovyBod modul in moduly)
            {
                byte adresaModulu;
                if (modul.Info.TypAdresovehoBodu == TypAdresovehoBodu.HD_KAD)
                {
                    adresaModulu = 0;
                }
                else
                {
                    adresaModulu = (byte)((int)modul.Info.Parametry_HWAdresa % 16);
                }
                for (int i = 0; i < 2; i++)
                {
                    if (modul.Info.Snimac[i].FingerPrint)
                    {
                        byte[] data = new byte[5];
                        data[0] = (byte)(i + 1);
                        data[1] = (byte)(cisloOtisku >> 24);
                        data[2] = (byte)(cisloOtisku >> 16);
                        data[3] = (byte)(cisloOtisku >> 8);
                        data[4] = (byte)(cisloOtisku);

                        modul.SendMessageRecording(45, data);
                    }
                }
            }
        }
        /// <summary>
        /// Only ATC_KP, ATC_KPA and HD_KAD queue anything here. The ten bytes are 1, then the card
        /// number written by IDKarty.ToBytes from index 1, then the print number high byte first in
        /// bytes 6 to 9, so the card must take five bytes. The command goes into this point's
        /// queue, not the modules'.
        /// </summary>
        private void AktualizaceCislaOtisku(int cisloOtisku, IdentifikatorRow row)
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                case TypAdresovehoBodu.HD_KAD:
                    IDKarty idKarty = IDKarty.Parse(row.InterniCislo);

                    byte[] data = new byte[10];
                    data[0] = 1;

                    int index = 1;
                    idKarty.ToBytes(data, ref index);

                    data[6] = (byte)(cisloOtisku >> 24);
                    data[7] = (byte)(cisloOtisku >> 16);
                    data[8] = (byte)(cisloOtisku >> 8);
                    data[9] = (byte)(cisloOtisku);

                    this.SendMessageRecording(47, data);

                    break;
            }
        }
        /// <summary>
        /// For the same three types, every stored print of the row's ID_Drzitel is queued with
        /// command 44 on each module Snimac that has FingerPrint set and where the row grants
        /// access with a mode. Per-module flags start at offset (Parametry_HWAdresa % 16) * 2, so a
        /// module at address 35 uses PristupS[6] and PristupS[7]. Each 389-byte packet holds the
        /// Snimac number, the print number high byte first, and the template from byte 5; a
        /// template longer than 384 bytes makes Array.Copy throw.
        /// </summary>
        private void nahraniOtiskuDrzitele(int cisloOtisku, IdentifikatorRow row, IEnumerable<BRILAVIOAdresovyBod> moduly)
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                case TypAdresovehoBodu.HD_KAD:
                    OtiskRow[] otisky = TempDBWorker.DejOtiskyDrzitele(row.ID_Drzitel, this.Id).ToArray();

                    foreach (OtiskRow otisk in otisky)
                    {
                        if (otisk != null)
                        {
                            foreach (BRILAVIOAdresovyBod modul in moduly)
                            {
                                int offset = modul.Info.TypAdresovehoBodu == TypAdresovehoBodu.HD_KAD ? 0 : ((int)modul.Info.Parametry_HWAdresa % 16) * 2;
                                for (int j = 0; j < 2; j++)
                                {
                                    if (modul.Info.Snimac[j].FingerPrint && row.PristupS[offset + j] && row.RezimS[offset + j].HasValue)
                                    {
                                        byte[] data = new byte[389];
                                        data[0] = (byte)(j + 1);
                                        data[1] = (byte)(otisk.CisloOtisku >> 24);
                                        data[2] = (byte)(otisk.CisloOtisku >> 16);
                                        data[3] = (byte)(otisk.CisloOtisku >> 8);
                                        data[4] = (byte)(otisk.CisloOtisku);

                                        Array.Copy(otisk.Template, 0, data, 5, otisk.Template.Length);

                                        modul.SendMessageRecording(44, data);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Queues command 48 on each module with a fingerprint Snimac where the row grants access
        /// with a mode. Byte 6 holds the mode of the second Snimac in the high nibble and of the
        /// first in the low nibble, so modes 3 and 5 for Snimac 1 and 2 give 0x53. A Snimac without
        /// access or without a mode contributes 0.
        /// </summary>
        private void nastaveniModuFPOsoby(IdentifikatorRow row, IEnumerable<BRILAVIOAdresovyBod> moduly)
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                case TypAdresovehoBodu.HD_KAD:
                    foreach (BRILAVIOAdresovyBod modul in moduly)
                    {
                        int offset = modul.Info.TypAdresovehoBodu == TypAdresovehoBodu.HD_KAD ? 0 : ((int)modul.Info.Parametry_HWAdresa % 16) * 2;
                        if (modul.Info.Snimac[0].FingerPrint || modul.Info.Snimac[1].FingerPrint)
                        {
                            if (row.PristupS[offset] || row.PristupS[offset + 1])
                            {
                                if (row.RezimS[offset] != null || row.RezimS[offset + 1] != null)
                                {
                                    byte[] data = new byte[7];
                                    data[0] = 1;

                                    int index = 1;
                                    IDKarty.Parse(row.InterniCislo).ToBytes(data, ref index);

                                    if (row.PristupS[offset + 1])
                                    {
                                        if (row.RezimS[offset + 1] != null)
                                        {
                                            data[6] = row.RezimS[offset + 1].Value;
                                        }
                                    }
                                    //posun binárně doleva o 4
                                    data[6] = (byte)(data[6] << 4);

                                    if (row.PristupS[offset])
                                    {
                                        if (row.RezimS[offset] != null)
                                        {
                                            data[6] += row.RezimS[offset].Value;
                                        }
                                    }
                                    modul.SendMessageRecording(48, data);
                                }
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// For rows whose PristupS reaches beyond the point's own two entries, queues command 11
        /// with the card and a zone byte on every other slave module. The high nibble is the zone
        /// number of the module's second entry and the low nibble that of its first; 15 marks an
        /// entry without access, and a granted entry whose zone has no number gives 0. A module at
        /// address 18 uses offset 4; with zone 2 on its first entry and no access on its second,
        /// the byte is 0xF2.
        /// </summary>
        private void nastaveniPristupuVModulech(IdentifikatorRow row, Dictionary<Guid, byte> casoveZony)
        {
            if (row.PristupS.Length > 2)
            {
                IDKarty k = IDKarty.Parse(row.InterniCislo);

                foreach (BRILAVIOAdresovyBod modul in this.Linka.GetAddressPointSlaveList((int)this.Info.Parametry_HWAdresa))
                {
                    if (modul != this)
                    {
                        int offset = ((int)modul.Info.Parametry_HWAdresa % 16) * 2;

                        int j = 0;

                        byte[] data = new byte[7];
                        data[j++] = 1;
                        k.ToBytes(data, ref j);

                        if (row.PristupS[offset + 1])
                        {
                            if (casoveZony.ContainsKey(row.IdModS[offset + 1]))
                            {
                                data[6] += casoveZony[row.IdModS[offset + 1]];
                            }
                        }
                        else
                        {
                            data[6] += 15;
                        }
                        //posun binárně doleva o 4
                        data[6] = (byte)(data[6] << 4);

                        if (row.PristupS[offset])
                        {
                            if (casoveZony.ContainsKey(row.IdModS[offset]))
                            {
                                data[6] += casoveZony[row.IdModS[offset]];
                            }
                        }
                        else
                        {
                            data[6] += 15;
                        }
                        modul.SendMessageRecording(11, data);
                    }
                }
            }
        }
        /// <summary>
        /// True when any PristupS entry is set; an empty array gives false.
        /// </summary>
        private bool maPistup(IdentifikatorRow row)
        {
            for (int i = 0; i < row.PristupS.Length; i++)
            {
                if (row.PristupS[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads events from the device in rounds. Command 7 returns the device state with its
        /// events; they are converted and sent straight to the server, and only then is
        /// posunUkazatele (command 16) sent, so events stay on the device if SendEvent throws.
        /// Rounds repeat while the state reports more than five events. A round with no events
        /// sends neither SendEvent nor command 16.
        /// </summary>
        private void vycteniUdalosti()
        {
            StavTerminalu stav;
            do
            {
                stav = this.dejStav();
                UdalostInfo[] udalostiInfo = new UdalostInfo[stav.Udalosti.Count];
                int index = 0;
                foreach (Udalost udalost in stav.Udalosti)
                {
                    UdalostInfo ui = new UdalostInfo();
                    #region oprava cas z uzlu
                    try
                    {
                        ui.CasUdalosti = DateTime.Parse(udalost.CasUdalosti);
                        // An event whose time differs by more than 35600 days (about 97 years)
                        // from the last accepted time takes that time instead; the same happens
                        // when the text cannot be parsed. DateTime.Parse reads the text with the
                        // current culture.
                        if (Math.Abs((ui.CasUdalosti - this.posledniPlatnyCasUdalosti).TotalDays) > 35600)
                        {
                            ui.CasUdalosti = this.posledniPlatnyCasUdalosti;
                            TempDBWorker.ZapisDoLogu(TempDBWorker.TypLogu.Warning, this.Id
                                , "Udalost s datem: {0}, IdKarty: {1}, typem: {2} přišla s datem před korekci {3}"
                                , new object[] { ui.CasUdalosti, udalost.IDKarty, udalost.TypUdalosti, udalost.CasUdalosti });
                        }
                    }
                    catch (FormatException)
                    {
                        ui.CasUdalosti = this.posledniPlatnyCasUdalosti;
                        TempDBWorker.ZapisDoLogu(TempDBWorker.TypLogu.Warning, this.Id
                            , "Udalost s datem: {0}, IdKarty: {1}, typem: {2} přišla s datem před korekci {3}"
                            , new object[] { ui.CasUdalosti, udalost.IDKarty, udalost.TypUdalosti, udalost.CasUdalosti });
                    }
                    // Every event, corrected or not, becomes the reference for the next one,
                    // across rounds and across calls.
                    this.posledniPlatnyCasUdalosti = ui.CasUdalosti;
                    #endregion
                    ui.IdKarty = udalost.IDKarty.ToString();
                    ui.TypUdalosti = (byte)udalost.TypUdalosti;
                    // Smer is converted by name, so each device value needs an Api.Smer member of
                    // the same name. Otherwise Enum.Parse throws, and command 16 is not sent for
                    // that round.
                    ui.Smer = (Api.Smer)Enum.Parse(typeof(Api.Smer), udalost.Smer.ToString());
                    udalostiInfo[index++] = ui;
                }
                if (udalostiInfo.Length > 0)
                {
                    this.Linka.ServerConnector.SendEvent(this.Id, udalostiInfo);

                    this.posunUkazatele();
                }
            } while (stav.PocetUdalosti > 5);
        }

        /// <summary>
        /// Uploads one firmware or loader image on request. Pending events are first read out to
        /// the server. Types that najdiParametryAktualizace rejects leave the device and the state
        /// untouched, and unknown types throw. After a successful upload the state returns to OK
        /// and VynutitPlnouAktualizaci backdates the update times, forcing a full update.
        /// </summary>
        public void NahrajFirmware(FirmwareUpdateInfo updateInfo)
        {
            this.stav.Prubeh_AktualniPozice = 0;
            this.stav.Prubeh_Pocet = 1;

            KonfiguraceTerminalu konfig = this.DejKonfiguraci();
            if (konfig.PocetUdalosti > 0)
            {
                vycteniUdalosti();
            }
            this.stav.Prubeh_AktualniPozice += 1;

            int zbase, bloky;
            if (this.najdiParametryAktualizace(konfig.TypZarizeni, konfig.VerzeSW, out zbase, out bloky))
            {
                this.Stav.AktualniStav = StavAktualizace.Probiha_AktualizaceFirmware;
                this.nastaveniTextu(TypTextu.Text_na_treti_radek, "Probíhá upgrade...", false);

                if (updateInfo.UpdateTyp == UpdateTyp.Firmware)
                {
                    this.firmwareUpdate(updateInfo.UpdateHexa, konfig.TypZarizeni, konfig.VerzeSW);
                }
                else
                {
                    this.zavadecUpdate(updateInfo.UpdateHexa, zbase, bloky);
                }

                this.Stav.AktualniStav = StavAktualizace.OK;

                this.VynutitPlnouAktualizaci();
            }
        }
        /// <summary>
        /// Same sequence as NahrajFirmware, but the images come from the server's plan for the
        /// device type and version.
        /// </summary>
        private void automatickaAktualizaceFirmware()
        {
            KonfiguraceTerminalu konfig = this.DejKonfiguraci();
            if (konfig.PocetUdalosti > 0)
            {
                vycteniUdalosti();
            }

            int zbase, bloky;
            if (this.najdiParametryAktualizace(konfig.TypZarizeni, konfig.VerzeSW, out zbase, out bloky))
            {
                this.automatickaAktualizaceFirmware(zbase, bloky, konfig.TypZarizeni, konfig.VerzeSW);
            }
        }
        /// <summary>
        /// Gives the loader start offset and block count for a device type, for example 0x2000 and
        /// 0x1f for the KMC and HD types. For ATC_KP_S and ATC_KP_FP the offset depends on verzeSW,
        /// read as hex after removing its character at index 1. A version such as "3.9" becomes
        /// 0x39 and selects 0x3000; "3.8" gives 0x38 and selects 0x4000. false means no upload for
        /// the type, and types not listed throw NotSupportedException.
        /// </summary>
        private bool najdiParametryAktualizace(TypZarizeni typZarizeni, string verzeSW, out int zbase, out int bloky)
        {
            switch (typZarizeni)
            {
                case TypZarizeni.KP_1:
                case TypZarizeni.KP_G:
                case TypZarizeni.ATC_IO:
                case TypZarizeni.ATC_KM:
                case TypZarizeni.KP_SK:
                case TypZarizeni.ATC_KP_G:
                    zbase = -1;
                    bloky = -1;
                    return false;
                case TypZarizeni.KMC:
                case TypZarizeni.KMC_KAD:
                case TypZarizeni.HD:
                case TypZarizeni.HD_KAD:
                    zbase = 0x2000;
                    bloky = 0x1f;
                    return true;
                case TypZarizeni.ATC_KP_S:
                case TypZarizeni.ATC_KP_FP:
                    {
                        int firmwareVersion = int.Parse(verzeSW.Remove(1, 1), System.Globalization.NumberStyles.HexNumber);
                        if (firmwareVersion >= 0x39)
                        {
                            zbase = 0x3000;
                        }
                        else
                        {
                            zbase = 0x4000;
                        }
                    }
                    bloky = 0x5f;
                    return true;
                case TypZarizeni.KF_I:
                case TypZarizeni.KF_O:
                    zbase = 0x0000;
                    bloky = 0x20;
                    return true;
                default:
                    throw new NotSupportedException(typZarizeni.ToString());
            }
        }
        /// <summary>
        /// Applies the server's plan in list order, using the same offset, block count and verzeSW
        /// for every step and showing the upgrade text before each one. An empty plan still ends
        /// with the state set to OK and a forced full update.
        /// </summary>
        private void automatickaAktualizaceFirmware(int zbase, int bloky, TypZarizeni typZarizeni, String verzeSW)
        {
            List<FirmwareUpdateInfo> upgradeInfoPlan = Linka.ServerConnector.DejUpdatovaciPlan(typZarizeni, verzeSW);
            Stav.AktualniStav = StavAktualizace.Probiha_AktualizaceFirmware;

            foreach (FirmwareUpdateInfo upgradeInfo in upgradeInfoPlan)
            {
                this.nastaveniTextu(TypTextu.Text_na_treti_radek, "Probíhá upgrade...", false);

                if (upgradeInfo.UpdateTyp == UpdateTyp.Firmware)
                {
                    this.firmwareUpdate(upgradeInfo.UpdateHexa, typZarizeni, verzeSW);
                }
                else
                {
                    this.zavadecUpdate(upgradeInfo.UpdateHexa, zbase, bloky);
                }
            }

            Stav.AktualniStav = StavAktualizace.OK;
            VynutitPlnouAktualizaci();
        }
        /// <summary>
        /// Sends the loader image from offset zbase in 64-byte blocks with command 13, each
        /// prefixed by its block number, high byte first. With zbase 0x2000 and bloky 0x1f, the
        /// blocks are numbered 128 to 158 and cover offsets 0x2000 to 0x27BF. Afterwards
        /// cekaniNaAdresovyBod polls until the device answers again.
        /// </summary>
        private void zavadecUpdate(String zavadecHexa, int zbase, int bloky)
        {
            this.stav.Prubeh_Pocet += bloky;

            MemoryStream hexastream = readFirmwareHexa(zavadecHexa);

            hexastream.Position = zbase;

            byte[] data = new byte[66];
            // Block numbers count 64-byte units from offset 0 of the image, so zbase 0x4000 starts
            // at block 256, sent as 01 00.
            int blokScitani = zbase / 64;
            for (int i = blokScitani; i < blokScitani + bloky; i++)
            {
                data[0] = (byte)(i / 256);
                data[1] = (byte)(i % 256);

                hexastream.Read(data, 2, 64);
                this.SendMessage(13, data);
                this.stav.Prubeh_AktualniPozice++;
            }
            this.cekaniNaAdresovyBod();
        }
        /// <summary>
        /// Uploads firmware according to the device type. KF_I and KF_O are sent from the converted
        /// image: on an EthernetLinka where this point is first on the line, as 32 blocks of 1024
        /// bytes with command 42; otherwise as 0x1f1 (497) blocks of 64 bytes with command 29. The
        /// other two branches send command 29 with fixed preparation bytes, then convert and check
        /// the image text. Types not listed do nothing.
        /// </summary>
        private void firmwareUpdate(String firmwareHexa, TypZarizeni typZarizeni, String verzeSWVZarizeni)
        {
            switch (typZarizeni)
            {
                case TypZarizeni.KF_I:
                case TypZarizeni.KF_O:
                    {
                        MemoryStream hexastream = readFirmwareHexa(firmwareHexa);

                        if ((Linka is EthernetLinka) && (this.Linka.JePrvniNaLince(this)))
                        {
                            this.stav.Prubeh_Pocet += 32;

                            byte[] data = new byte[1028];
                            int firmwareVersion = int.Parse(verzeSWVZarizeni.Remove(1, 1), System.Globalization.NumberStyles.HexNumber);

                            // The header's first byte is the KF_I value when the device version,
                            // read as hex after removing its character at index 1, is below 0x9,
                            // and the device's own type otherwise. Byte 1 is 0, and bytes 2 and 3
                            // are the block number.
                            data[0] = firmwareVersion < 0x9 ? (byte)TypZarizeni.KF_I : (byte)typZarizeni;
                            data[1] = 0;
                            for (int i = 0; i < 32; i++)
                            {
                                data[2] = (byte)(i / 256);
                                data[3] = (byte)(i % 256);

                                // Each block is the next 1024 image bytes behind the four header
                                // bytes, so the 32 blocks cover the first 32768 bytes.
                                hexastream.Read(data, 4, 1024);
                                this.SendMessage(42, data);

                                this.stav.Prubeh_AktualniPozice += 1;
                            }
                        }
                        else
                        {
                            this.stav.Prubeh_Pocet += 0x1f1;

                            byte[] data = new byte[66];

                            for (int i = 0; i < 0x1f1; i++)
                            {
                                data[0] = (byte)(i / 256);
                                data[1] = (byte)(i % 256);

                                // The 497 blocks of 64 bytes cover the first 31808 bytes of the
                                // image.
                                hexastream.Read(data, 2, 64);
                                this.SendMessage(29, data);

                                this.stav.Prubeh_AktualniPozice += 1;
                            }
                        }

                    }
                    break;
                case TypZarizeni.KMC:
                case TypZarizeni.KMC_KAD:
                case TypZarizeni.HD:
                case TypZarizeni.HD_KAD:
                    {
                        byte[] preparedata = new byte[] { (byte)'6', (byte)'#', (byte)'6', (byte)'\x0011', (byte)'\0', (byte)'\x0020', (byte)'8', (byte)'\x0005', (byte)'\x0000' };
                        this.SendMessage(29, preparedata);

                        MemoryStream prevedenyHexa = new MemoryStream(0x00010000);
                        TextReader reader = new StringReader(firmwareHexa);
                        int cisloSegmentu = 0;
                        byte[] segment = new byte[200];
                        string radek;
                        // The image is read as Intel HEX up to the end record ":00000001FF", which
                        // must be present as an exact line; without it ReadLine returns null and
                        // the parse throws. A type 02 record sets cisloSegmentu from the low four
                        // bits of its first data byte, so "10" there gives 0.
                        while ((radek = reader.ReadLine()) != ":00000001FF")
                        {
                            if (byte.Parse(radek.Substring(7, 2), System.Globalization.NumberStyles.HexNumber) == 0x02)
                            {
                                cisloSegmentu = int.Parse(radek.Substring(9, 2), System.Globalization.NumberStyles.HexNumber) & 0x0f;
                            }
                            else
                            {
                                byte datalength = byte.Parse(radek.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                                byte addressHigh = byte.Parse(radek.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                                byte addressLow = byte.Parse(radek.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                                segment[0] = (byte)cisloSegmentu;
                                segment[1] = addressHigh;
                                segment[2] = addressLow;

                                // The sum of the length, address and data bytes must give the
                                // file's checksum as 0x100 minus the sum, and any mismatch throws.
                                // For length 03, address 0030 and data 02 33 7A the sum is 0xE2,
                                // so the checksum byte must be 0x1E. The record type is not added,
                                // so only type 00 records can pass.
                                int kontrolniSoucet = datalength + addressHigh + addressLow;
                                for (int i = 0; i < datalength; i++)
                                {
                                    byte data = byte.Parse(radek.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                                    kontrolniSoucet += data;
                                    prevedenyHexa.WriteByte(data);
                                }
                                kontrolniSoucet = (byte)(0x100 - kontrolniSoucet);
                                byte kontrolniSoucetSouboru = byte.Parse(radek.Substring(9 + datalength * 2, 2), System.Globalization.NumberStyles.HexNumber);
                                if (kontrolniSoucet != kontrolniSoucetSouboru)
                                {
                                    throw new Exception("Chybná data firmware pro aktualizaci firmware");
                                }
                            }
                        }
                        break;
                    }
                case TypZarizeni.ATC_KP_S:
                case TypZarizeni.ATC_KP_FP:
                    {
                        byte[] preparedata = new byte[] { (byte)'6', (byte)'#', (byte)'6', (byte)'\x0011', (byte)'\0', (byte)'\x0020', (byte)'8', (byte)'\x0005', (byte)'\x0000' };
                        this.SendMessage(29, preparedata);

                        MemoryStream prevedenyHexa = new MemoryStream(0x00010000);
                        TextReader reader = new StringReader(firmwareHexa);
                        string radek;
                        while ((radek = reader.ReadLine()) != ":00000001FF")
                        {
                            byte datalength = byte.Parse(radek.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            byte addressHigh = byte.Parse(radek.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                            byte addressLow = byte.Parse(radek.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                            // Addresses are 16-bit, high byte first. The gap up to a record's
                            // address is filled with 0xFF, as in readFirmwareHexa.
                            int prrustupkAdresy = (256 * addressHigh) + addressLow;

                            int kontrolniSoucet = datalength + addressHigh + addressLow;

                            while (prevedenyHexa.Position < prrustupkAdresy)
                            {
                                prevedenyHexa.WriteByte(0xff);
                            }

                            for (int i = 0; i < datalength; i++)
                            {
                                byte data = byte.Parse(radek.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                                kontrolniSoucet += data;
                                prevedenyHexa.WriteByte(data);
                            }
                            kontrolniSoucet = (byte)(0x100 - kontrolniSoucet);
                            byte kontrolniSoucetSouboru = byte.Parse(radek.Substring(9 + datalength * 2, 2), System.Globalization.NumberStyles.HexNumber);
                            if (kontrolniSoucet != kontrolniSoucetSouboru)
                            {
                                throw new Exception("Chybná data firmware pro aktualizaci firmware");
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Converts Intel HEX text into a flat image. Each data record is written at its 16-bit
        /// address, gaps are filled with 0xFF, and the stream is returned at position 0. Records
        /// are expected in rising address order: the stream is padded forward but never moved back,
        /// so a record below the current position is written where the stream stands. The text must
        /// contain the exact end-record line.
        /// </summary>
        private static MemoryStream readFirmwareHexa(String firmawareHexa)
        {
            MemoryStream prevedenyHexa = new MemoryStream(0x00010000);
            TextReader reader = new StringReader(firmawareHexa);
            string radek;
            while ((radek = reader.ReadLine()) != ":00000001FF")
            {
                byte datalength = byte.Parse(radek.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                byte addressHigh = byte.Parse(radek.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                byte addressLow = byte.Parse(radek.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                int prrustupkAdresy = (256 * addressHigh) + addressLow;

                int kontrolniSoucet = datalength + addressHigh + addressLow;

                while (prevedenyHexa.Position < prrustupkAdresy)
                {
                    prevedenyHexa.WriteByte(0xff);
                }

                for (int i = 0; i < datalength; i++)
                {
                    byte data = byte.Parse(radek.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                    kontrolniSoucet += data;
                    prevedenyHexa.WriteByte(data);
                }
                // The cast keeps the low byte: a running sum of 0x1E2 gives 0x100 - 0x1E2 = -0xE2,
                // whose low byte is 0x1E, the same as for a sum of 0xE2.
                kontrolniSoucet = (byte)(0x100 - kontrolniSoucet);
                byte kontrolniSoucetSouboru = byte.Parse(radek.Substring(9 + datalength * 2, 2), System.Globalization.NumberStyles.HexNumber);
                if (kontrolniSoucet != kontrolniSoucetSouboru)
                {
                    throw new Exception("Chybná data firmware pro aktualizaci firmware");
                }
            }
            // Rewound so callers read from offset 0; zavadecUpdate then moves the position to
            // zbase itself.
            prevedenyHexa.Position = 0;
            return prevedenyHexa;
        }

        /// <summary>
        /// Polls with command 24 until the device answers. Each of the first 99 network failures
        /// leads straight to another try, and the 100th is thrown. Any other exception ends the
        /// wait at once.
        /// </summary>
        private void cekaniNaAdresovyBod()
        {
            int pocet = 0;
            do
            {
                try
                {
                    pocet++;
                    byte[] data = this.SendMessage(24, new byte[0]);
                }
                catch (TerminalNetworkException)
                {
                    if (pocet < 100)
                        continue;
                    else
                        throw;
                }
                break;
            }
            while (true);
        }
        /// <summary>
        /// Queues command 46 with the Snimac number for each of this point's Snimac entries that
        /// has FingerPrint set. When FingerPrint_Parametry is set, command 43 follows, carrying the
        /// parameters fetched from the server. The flags and parameters come from this point's
        /// Info, while the commands go into modul's queue.
        /// </summary>
        private void vymazaniTemplatesANastaveniFingerprintu(BRILAVIOAdresovyBod modul)
        {
            
            for(byte i=0; i<2;i++)
            {
                if (this.Info.Snimac[i].FingerPrint)
                {
                    byte cisloCtecky = (byte)(1 + i);

                    modul.SendMessageRecording(46, new byte[] { cisloCtecky });
                    
                    if (this.Info.Snimac[i].FingerPrint_Parametry != Guid.Empty)
                    {
                        ParametrySnimaceOtisku param = this.Linka.ServerConnector.DejParametrSnimaceOtisku(this.Info.Snimac[i].FingerPrint_Parametry);
                        byte[] data = param.GetBytes(cisloCtecky);
                        modul.SendMessageRecording(43, data);
                    }
                }
            }
        }
        private void nastaveniCasu()
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.MODUL_KM:
                case TypAdresovehoBodu.MODUL_KP:
                case TypAdresovehoBodu.MODUL_KPA:
                case TypAdresovehoBodu.MODUL_IO:
                    //tyto prechazi na vnitrni RTC v modulu
                    break;
                default:
                    // Other types get this process's current local time, sent at once through
                    // NastavCas rather than queued.
                    this.NastavCas(DateTime.Now);
                    break;
            }
        }
        /// <summary>
        /// Queues the zone maps from pripravDataProMapyCasovychZon with command 14. ATC_KP and
        /// ATC_KPA take each 133-byte map whole, with its zone number lowered by one. The other
        /// non-MODUL types get three 45-byte parts, each holding a part index and 44 map bytes.
        /// Zone 2, for example, goes out as parts 3, 4 and 5, carrying map bytes 1-44, 45-88 and
        /// 89-132.
        /// </summary>
        private void nahraniMapCasovychZon()
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                    foreach (byte[] data in this.pripravDataProMapyCasovychZon())
                    {
                        data[0]--;
                        this.SendMessageRecording(14, data);
                    }
                    break;
                case TypAdresovehoBodu.MODUL_KM:
                case TypAdresovehoBodu.MODUL_KP:
                case TypAdresovehoBodu.MODUL_KPA:
                case TypAdresovehoBodu.MODUL_IO:
                    break;
                default:
                    foreach (byte[] data in this.pripravDataProMapyCasovychZon())
                    {
                        byte casovaZona = data[0];
                        for (int part = 0; part < 3; part++)
                        {
                            byte[] dataPart = new byte[45];
                            dataPart[0] = (byte)(((casovaZona - 1) * 3) + part);
                            Array.Copy(data, (part * 44) + 1, dataPart, 1, 44);
                            this.SendMessageRecording(14, dataPart);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Queues command 255 with a leading 9 and then a bitmap of the hardware addresses on the
        /// line. Address a sets bit (a - 1) % 8 of byte (a - 1) / 8 + 1, so address 10 sets bit 1
        /// of byte 2. Points without an address are left out.
        /// </summary>
        private void nastaveniMapyVycitani()
        {
            byte[] data = new byte[33];
            data[0] = 9;
            foreach (AdresovyBod ab in this.Linka.DejVsechnyBodyNaLince<AdresovyBod>())
            {
                if (ab.Info.Parametry_HWAdresa.HasValue)
                {
                    byte adresa = (byte)(ab.Info.Parametry_HWAdresa.Value - 1);

                    int index = adresa / 8;
                    int shift = adresa % 8;

                    data[index + 1] += (byte)(1 << shift);
                }
            }
            this.SendMessageRecording(255, data);
        }

        /// <summary>
        /// Sends the clock at once with command 2 as eight BCD bytes. In order they are seconds,
        /// minutes, hours, day, month, the last two digits of the year, DayOfWeek with Sunday as 0,
        /// and the first two digits of the year. For 2024 the year bytes are 0x24 and 0x20.
        /// </summary>
        public override void NastavCas(DateTime time)
        {
            byte[] data = new byte[8];

            data[0] = Util.GetBCDCode(time.Second);
            data[1] = Util.GetBCDCode(time.Minute);
            data[2] = Util.GetBCDCode(time.Hour);
            data[3] = Util.GetBCDCode(time.Day);
            data[4] = Util.GetBCDCode(time.Month);
            data[5] = Util.GetBCDCode(int.Parse(time.Year.ToString().Substring(2, 2)));
            data[6] = Util.GetBCDCode((int)time.DayOfWeek);
            data[7] = Util.GetBCDCode(int.Parse(time.Year.ToString().Substring(0, 2)));

            this.SendMessage(2, data);
        }
        /// <summary>
        /// Command 7 with no data. StavTerminalu.FromBytes parses the reply, whose Udalosti and
        /// PocetUdalosti drive the rounds in vycteniUdalosti.
        /// </summary>
        private StavTerminalu dejStav()
        {
            byte[] data = this.SendMessage(7, null);
            return StavTerminalu.FromBytes(data);
        }
        /// <summary>
        /// Command 16 with no data. vycteniUdalosti sends it only after the server has taken the
        /// round's events.
        /// </summary>
        private void posunUkazatele()
        {
            this.SendMessage(16, null);
        }

        /// <summary>
        /// The text is cut or padded to exactly 20 characters and encoded with code page 852, one
        /// byte per character. That gives 22 data bytes for command 21: 1, the TypTextu value, then
        /// the text. recording chooses the queue over an immediate send, and a null text throws.
        /// </summary>
        private void nastaveniTextu(TypTextu typTextu, String text, bool recording)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            if (text.Length > 20)
            {
                text = text.Substring(0, 20);
            }

            text = text.PadRight(20);
            byte[] textbytes = Encoding.GetEncoding(852).GetBytes(text);
            byte[] data = new byte[2 + textbytes.Length];
            data[0] = 1;
            data[1] = (byte)typTextu;
            Array.Copy(textbytes, 0, data, 2, textbytes.Length);

            if (recording)
            {
                this.SendMessageRecording(21, data);
                return;
            }
            this.SendMessage(21, data);
        }

        /// <summary>
        /// Reads the configuration at once with command 24; callers use its TypZarizeni, VerzeSW
        /// and PocetUdalosti.
        /// </summary>
        public KonfiguraceTerminalu DejKonfiguraci()
        {
            byte[] data = SendMessage(24, null);
            return KonfiguraceTerminalu.FromBytes(data);
        }
        public override DateTime DejCas()
        {
            byte[] data = SendMessage(25, null);
            // The clock answers in BCD, as NastavCas writes it.
            for (int i = 0; i < data.Length; i++)
            {
                // A byte 0x59 becomes 5 * 10 + 9 = 59. Year bytes 0x20 and 0x24 become 20 and 24,
                // then 2024.
                data[i] = (byte)((data[i] >> 4) * 10 + (data[i] & 0x0F));
            }
            return new DateTime(data[7] * 100 + data[5], data[4], data[3], data[2], data[1], data[0]);
        }
        /// <summary>
        /// Reads device memory one address per command 12 and keeps the reply from byte 2 on. A
        /// network error ends the dump and is passed on to the caller (the line has made its own
        /// tries). Types without a range return null, unknown types throw. The state goes back to OK
        /// in every case.
        /// </summary>
        public byte[] DejVypisRAM()
        {
            this.stav.AktualniStav = StavAktualizace.Probiha_NacitaniRAM;
            try
            {
                int min_adresa, max_adresa;
                // The address range is chosen by the type the device reports, not by
                // TypAdresovehoBodu.
                switch (this.DejKonfiguraci().TypZarizeni)
                {
                    case TypZarizeni.KMC:
                    case TypZarizeni.HD_KAD:
                    case TypZarizeni.ATC_KP_FP:
                        min_adresa = 0x4000;
                        max_adresa = 0x4fff;
                        break;
                    case TypZarizeni.KMC_KAD:
                    case TypZarizeni.HD:
                    case TypZarizeni.ATC_KP_S:
                        min_adresa = 0x4000;
                        max_adresa = 0x7fff;
                        break;
                    case TypZarizeni.KP_1:
                    case TypZarizeni.KP_G:
                        min_adresa = 0x0000;
                        max_adresa = 0x07ff;
                        break;
                    case TypZarizeni.KF_I:
                    case TypZarizeni.KF_O:
                        min_adresa = 0x0000;
                        max_adresa = 0x1fff;
                        break;
                    case TypZarizeni.KP_2:
                    case TypZarizeni.KP_SSC:
                    case TypZarizeni.ATC_IO:
                    case TypZarizeni.ATC_KM:
                    case TypZarizeni.KP_SK:
                    case TypZarizeni.KP_PX:
                    case TypZarizeni.KP_Sem:
                    case TypZarizeni.HD_KAD_KL:
                    case TypZarizeni.KMC_KL:
                    case TypZarizeni.ATC_KP_G:
                        return null;
                    default:
                        throw new NotSupportedException();
                }

                this.stav.Prubeh_Pocet = max_adresa - min_adresa;

                MemoryStream vystupstream = new MemoryStream();
                int adresa = min_adresa;
                while (adresa <= max_adresa)
                {
                    try
                    {
                        // The address goes out high byte first, and the first two reply bytes are
                        // dropped. The progress position is the number of addresses read so far.
                        byte[] data = this.SendMessage(12, new byte[] { (byte)(adresa / 256), (byte)(adresa % 256) });
                        vystupstream.Write(data, 2, data.Length - 2);
                        adresa++;
                        this.stav.Prubeh_AktualniPozice = adresa - min_adresa;
                    }
                    catch (TerminalNetworkException)
                    {
                        throw;
                    }
                }
                return vystupstream.ToArray();
            }
            finally
            {
                this.stav.AktualniStav = StavAktualizace.OK;
            }
        }
        /// <summary>
        /// Command 20 with empty data, sent at once.
        /// </summary>
        public override void Reset()
        {
            this.SendMessage(20, new byte[0]);
        }
        /// <summary>
        /// Queues command 9 with no data, then command 8 with up to ten special cards in 50 bytes.
        /// Each decimal InterniCislo is written as ten hex digits and split into five bytes, so
        /// "255" gives 00 00 00 00 FF. A null list from the server sends 50 zero bytes.
        /// </summary>
        private void specialniKarty()
        {
            String[] identifikatory = this.Linka.ServerConnector.Read10SpecialCardsFromDB(this.Id);

            this.SendMessageRecording(9, null);

            byte[] data = new byte[50];
            if (identifikatory != null)
            {
                int index = 0;
                foreach (String interniCislo in identifikatory)
                {
                    string s = long.Parse(interniCislo).ToString("X10");
                    data[index++] = (byte)Convert.ToInt16(s.Substring(0, 2), 16);
                    data[index++] = (byte)Convert.ToInt16(s.Substring(2, 2), 16);
                    data[index++] = (byte)Convert.ToInt16(s.Substring(4, 2), 16);
                    data[index++] = (byte)Convert.ToInt16(s.Substring(6, 2), 16);
                    data[index++] = (byte)Convert.ToInt16(s.Substring(8, 2), 16);
                }
            }

            this.SendMessageRecording(8, data);
        }
        // data for command 30b
        private byte[] prepareDataForCommand30b(List<DisplayMessageStructure> displayStructure)
        {
            byte[] data = new byte[36];
            int index = 0;
            for (int i = 0; i < displayStructure.Count; i++)
            {
                if (string.IsNullOrEmpty(displayStructure[i].MessageText))
                {
                    data[index++] = (byte)(displayStructure[i].MessageCode);
                }
            }
            return data;
        }
        // data for command 30a - location of messages on display
        private byte[] prepareDataForCommand30a(List<DisplayMessageStructure> displayStructure)
        {
            byte[] data = new byte[36];
            byte xBase = 0x05;
            byte yBase = 0x10;
            for (int i = 0; i < displayStructure.Count; i++)
            {
                if (((i % 3) == 0) && ((i % 2) == 1))
                {
                    xBase = 0x03;
                    yBase = 0x0e;
                }
                else if (((i % 3) == 0) && ((i % 2) == 0))
                {
                    xBase = 0x05;
                    yBase = 0x10;
                }
                data[i * 3] = xBase;
                data[1 + (i * 3)] = yBase;
                if (string.IsNullOrEmpty(displayStructure[i].MessageText))
                {
                    data[2 + (i * 3)] = (byte)(displayStructure[i].MessageCode);
                }

                xBase = (byte)(xBase + 0x14);
                yBase = (byte)(yBase + 0x14);
            }
            return data;
        }
        // fills the message for the given code
        private DisplayMessageStructure prepareDataForCommand21(HlaseniPolozka[] polozkyHlaseni, int smer, int MessageCode)
        {
            ResourceManager _resources = new ResourceManager("BRILAVIO.BriroVio.Server.CommServer.Properties.DisplayMessages", this.GetType().Assembly);
            switch (MessageCode % 0x80)
            {
                //code 0
                case 0:
                    return (nactiZPolozekHlaseni(1, MessageCode, polozkyHlaseni));
                //code 1
                case 1:
                    return (nactiZPolozekHlaseni(2, MessageCode, polozkyHlaseni));
                //code 2
                case 2:
                    return (nactiZPolozekHlaseni(3, MessageCode, polozkyHlaseni));
                //code 17
                case 17:
                    return (nactiZPolozekHlaseni(49, MessageCode, polozkyHlaseni));
                //code 18
                case 18:
                    return (nactiZPolozekHlaseni(50, MessageCode, polozkyHlaseni));
                //code 19
                case 19:
                    return (nactiZPolozekHlaseni(51, MessageCode, polozkyHlaseni));
                //code 20
                case 20:
                    return (nactiZPolozekHlaseni(52, MessageCode, polozkyHlaseni));
                //code 21
                case 21:
                    return (nactiZPolozekHlaseni(53, MessageCode, polozkyHlaseni));
                //code 22
                case 22:
                    return (nactiZPolozekHlaseni(54, MessageCode, polozkyHlaseni));
                //code 23
                case 23:
                    return (nactiZPolozekHlaseni(55, MessageCode, polozkyHlaseni));
                //code 24
                case 24:
                    return (nactiZPolozekHlaseni(56, MessageCode, polozkyHlaseni));
                //code 25
                case 25:
                    return (nactiZPolozekHlaseni(57, MessageCode, polozkyHlaseni));
                //code 26
                case 26:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_26").ToString().AlignString(), 0));
                //code 27
                case 27:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_27").ToString().AlignString(), 0));
                //code 28
                case 28:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_28").ToString().AlignString(), 0));
                //code 29
                case 29:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_29").ToString().AlignString(), 0));
                //code 30
                case 30:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_30").ToString().AlignString(), 0));
                //code 31
                case 31:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_31").ToString().AlignString(), 0));
                //code 32
                case 32:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_32").ToString().AlignString(), 0));
                //code 33
                case 33:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_33").ToString().AlignString(), 0));
                //code 34
                case 34:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_34").ToString().AlignString(), 0));
                //code 35
                case 35:
                    if (smer == 0)
                    {
                        return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_Pruchod").ToString().AlignString(), 0));
                    }
                    else if (smer == 1)
                    {
                        return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_Prichod").ToString().AlignString(), 0));
                    }
                    else if (smer == 2)
                    {
                        return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_Odchod").ToString().AlignString(), 0));
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                //code 36
                case 36:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_36").ToString().AlignString(), 0));
                //code 37
                case 37:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_37").ToString().AlignString(), 0));
                //code 38
                case 38:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_38").ToString().AlignString(), 0));
                //code 39
                case 39:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_39").ToString().AlignString(), 0));
                //code 40
                case 40:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_40").ToString().AlignString(), 0));
                //code 41
                case 41:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_41").ToString().AlignString(), 0));
                //code 42
                case 42:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_42").ToString().AlignString(Util.AlignSmer.None), 0));
                //code 43
                case 43:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_43").ToString().AlignString(), 0));
                //code 44
                case 44:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_44").ToString().AlignString(), 0));
                //code 45
                case 45:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_45").ToString().AlignString(), 0));
                //code 46
                case 46:
                    return (nactiZPolozekHlaseni(58, MessageCode, polozkyHlaseni));
                //code 47
                case 47:
                    return (nactiZPolozekHlaseni(59, MessageCode, polozkyHlaseni));
                //code 48
                case 48:
                    return (nactiZPolozekHlaseni(60, MessageCode, polozkyHlaseni));
                //code 49
                case 49:
                    return (nactiZPolozekHlaseni(61, MessageCode, polozkyHlaseni));
                //code 50
                case 50:
                    return (nactiZPolozekHlaseni(62, MessageCode, polozkyHlaseni));
                //code 51
                case 51:
                    return (nactiZPolozekHlaseni(63, MessageCode, polozkyHlaseni));
                //code 52
                case 52:
                    return (nactiZPolozekHlaseni(64, MessageCode, polozkyHlaseni));
                //code 53
                case 53:
                    return (nactiZPolozekHlaseni(65, MessageCode, polozkyHlaseni));
                //code 54
                case 54:
                    return (nactiZPolozekHlaseni(66, MessageCode, polozkyHlaseni));
                //code 55
                case 55:
                    return (nactiZPolozekHlaseni(90, MessageCode, polozkyHlaseni));
                //code 56
                case 56:
                    return (nactiZPolozekHlaseni(91, MessageCode, polozkyHlaseni));
                //code 57
                case 57:
                    return (nactiZPolozekHlaseni(92, MessageCode, polozkyHlaseni));
                //code 58
                case 58:
                    return (nactiZPolozekHlaseni(93, MessageCode, polozkyHlaseni));
                //code 59
                case 59:
                    return (nactiZPolozekHlaseni(94, MessageCode, polozkyHlaseni));
                //code 60
                case 60:
                    return (nactiZPolozekHlaseni(95, MessageCode, polozkyHlaseni));
                //code 61
                case 61:
                    return (nactiZPolozekHlaseni(96, MessageCode, polozkyHlaseni));
                //code 62
                case 62:
                    return (nactiZPolozekHlaseni(97, MessageCode, polozkyHlaseni));
                //code 63
                case 63:
                    return (nactiZPolozekHlaseni(98, MessageCode, polozkyHlaseni));
                //code 64
                case 64:
                    return (nactiZPolozekHlaseni(99, MessageCode, polozkyHlaseni));
                //code 65
                case 65:
                    return (nactiZPolozekHlaseni(100, MessageCode, polozkyHlaseni));
                //code 66
                case 66:
                    return (nactiZPolozekHlaseni(101, MessageCode, polozkyHlaseni));
                //code 67
                case 67:
                    return (nactiZPolozekHlaseni(102, MessageCode, polozkyHlaseni));
                //code 68
                case 68:
                    return (nactiZPolozekHlaseni(103, MessageCode, polozkyHlaseni));
                //code 69
                case 69:
                    return (nactiZPolozekHlaseni(104, MessageCode, polozkyHlaseni));
                //code 70
                case 70:
                    return (nactiZPolozekHlaseni(105, MessageCode, polozkyHlaseni));
                //code 71
                case 71:
                    return (nactiZPolozekHlaseni(106, MessageCode, polozkyHlaseni));
                //code 72
                case 72:
                    return (nactiZPolozekHlaseni(107, MessageCode, polozkyHlaseni));
                //code 73
                case 73:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_73").ToString().AlignString(), 0));
                //code 74
                case 74:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_74").ToString().AlignString(), 0));
                //code 75
                case 75:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_75").ToString().AlignString(), 0));
                //code 76
                case 76:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_76").ToString().AlignString(), 0));
                //code 77
                case 77:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_77").ToString().AlignString(), 0));
                //code 78
                case 78:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_78").ToString().AlignString(), 0));
                //code 79
                case 79:
                    return (new DisplayMessageStructure(MessageCode, _resources.GetObject("CZ_TextCode_79").ToString().AlignString(), 0));
                default:
                    return (null);
            }
        }
        /// <summary>
        /// Returns the first item whose Klavesa equals klavesa. For keys 1 to 3, the item's Typ
        /// first aligns the text left (0), right (1) or centre (2), before the default alignment.
        /// Without a matching item the text is empty, so the 30a and 30b data carry the code
        /// instead.
        /// </summary>
        private DisplayMessageStructure nactiZPolozekHlaseni(int klavesa, int messageCode, HlaseniPolozka[] polozkyHlaseni)
        {
            foreach (HlaseniPolozka polozka in polozkyHlaseni)
            {
                if (polozka.Klavesa == klavesa)
                {
                    String text = polozka.Text;
                    if (klavesa == 1 || klavesa == 2 || klavesa == 3)
                    {
                        switch (polozka.Typ)
                        {
                            case 0:
                                text = text.AlignString(Util.AlignSmer.Left);
                                break;
                            case 1:
                                text = text.AlignString(Util.AlignSmer.Right);
                                break;
                            case 2:
                                text = text.AlignString(Util.AlignSmer.Center);
                                break;
                        }
                    }

                    return (new DisplayMessageStructure(messageCode, text.AlignString(), polozka.Typ));
                }
            }
            return (new DisplayMessageStructure(messageCode, "", 0));
        }
        /// <summary>
        /// Builds one 133-byte map per stored zone: byte 0 is the zone number, and the other 132
        /// bytes come from the zone's text, eight characters at a time. Every character other than
        /// '0' counts as 1, and the first character of each group becomes the lowest bit. The byte
        /// is then inverted, so '0' positions end up as set bits: "10000000" gives 0x01, inverted
        /// 0xFE. The text needs at least 1056 characters, and each zone needs a value in
        /// DejHodnotyCasovychZon.
        /// </summary>
        private List<byte[]> pripravDataProMapyCasovychZon()
        {
            Regex nulyJsouTrue = new Regex("(?:[^0])");
            int delkaMapy = 133; //casovaZona 1 B + 132 mapa
            List<byte[]> data = new List<byte[]>();
            Dictionary<Guid, String> hodnotyCasovychzon = TempDBWorker.DejHodnotyCasovychZon(this.Id);
            foreach (KeyValuePair<Guid, byte> casovaZona in TempDBWorker.DejCasoveZony(this.Id))
            {
                byte[] mapa = new byte[delkaMapy];
                String hodnota = hodnotyCasovychzon[casovaZona.Key];
                mapa[0] = casovaZona.Value;
                hodnota = nulyJsouTrue.Replace(hodnota, "1");
                for (int j = 0; j < 132; j++)
                {
                    char[] bin = hodnota.Substring(j * 8, 8).ToCharArray();
                    Array.Reverse(bin);
                    mapa[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                    mapa[j + 1] = (byte)~mapa[j + 1];
                }
                data.Add(mapa);
            }
            return data;
        }
        /// <summary>
        /// Compares each stored zone value with the server result and stores any that differ,
        /// returning true if any did. Single throws if the result lists a stored zone zero times or
        /// more than once.
        /// </summary>
        private bool aktualizovatCasoveZony(GetIdentifiersResult centralDBData)
        {
            bool zmena = false;
            foreach (KeyValuePair<Guid, String> casovaZona in TempDBWorker.DejHodnotyCasovychZon(this.Id))
            {
                String hodnotaZony = centralDBData.CasoveZony.Where(z => z.CasovaZonaId == casovaZona.Key).Single().Hodnota;
                if (hodnotaZony != casovaZona.Value)
                {
                    TempDBWorker.AktualizujHodnotuCasoveZony(casovaZona.Key, hodnotaZony);
                    zmena = true;
                }
            }

            return zmena;
        }
        /// <summary>
        /// Queues command 44 with every stored print for each row and fingerprint Snimac of
        /// adresovyBod where the row grants access with a mode. Prints are read for this point's
        /// Id, or for the master of a MODUL_KP target when one is found, and grouped by ID_Drzitel
        /// first. A MODUL_KP target reads its flags at offset (address % 16) * 2; other targets use
        /// the first two entries. Packets have the 389-byte layout of nahraniOtiskuDrzitele.
        /// </summary>
        private void importTemplatesOtisku(IEnumerable<IdentifikatorRow> identifikatorRows, BRILAVIOAdresovyBod adresovyBod)
        {
            if (adresovyBod.Info.Snimac[0].FingerPrint || adresovyBod.Info.Snimac[1].FingerPrint)
            {
                Dictionary<Guid, List<OtiskRow>> otisky = new Dictionary<Guid, List<OtiskRow>>();

                Guid nadrizenyId = this.Id;
                if (adresovyBod.Info.TypAdresovehoBodu == TypAdresovehoBodu.MODUL_KP)
                {
                    AdresovyBod nadrizenyBod = adresovyBod.Linka.GetMaster((int)adresovyBod.Info.Parametry_HWAdresa);
                    if (nadrizenyBod != null)
                    {
                        nadrizenyId = nadrizenyBod.Id;
                    }
                }
                foreach (OtiskRow otisk in TempDBWorker.DejOtisky(nadrizenyId))
                {
                    if (!otisky.ContainsKey(otisk.Id_Drzitel))
                    {
                        otisky.Add(otisk.Id_Drzitel, new List<OtiskRow>());
                    }
                    otisky[otisk.Id_Drzitel].Add(otisk);
                }

                {
                    int offset = adresovyBod.Info.TypAdresovehoBodu == TypAdresovehoBodu.MODUL_KP ? ((int)adresovyBod.Info.Parametry_HWAdresa % 16) * 2 : 0;
                    foreach (IdentifikatorRow row in identifikatorRows)
                    {
                        for (byte i = 0; i < 2; i++)
                        {
                            if (adresovyBod.Info.Snimac[i].FingerPrint && row.PristupS[offset + i] && row.RezimS[offset + i] != null && otisky.ContainsKey(row.ID_Drzitel))
                            {
                                foreach (OtiskRow otisk in otisky[row.ID_Drzitel])
                                {
                                    if (otisk != null)
                                    {
                                        byte[] data = new byte[389];
                                        data[0] = (byte)(i + 1);
                                        data[1] = (byte)(otisk.CisloOtisku >> 24);
                                        data[2] = (byte)(otisk.CisloOtisku >> 16);
                                        data[3] = (byte)(otisk.CisloOtisku >> 8);
                                        data[4] = (byte)(otisk.CisloOtisku);

                                        Array.Copy(otisk.Template, 0, data, 5, otisk.Template.Length);

                                        adresovyBod.SendMessageRecording(44, data);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Queues this point's card-to-print links with command 47, in batches. Each link is five
        /// card bytes followed by the print number, high byte first, and each batch starts with its
        /// link count. The 55-byte buffer holds six links, so eight links go out as a batch of six
        /// (55 bytes) and one of two (19 bytes).
        /// </summary>
        private void vazbaKaretNaOtisky()
        {
            List<byte[]> data = new List<byte[]>();
            foreach (IdKartyCisloOtiskuRow row in TempDBWorker.DejVazbyKaretNaOtisky(this.Id))
            {
                byte[] dataRow = new byte[9];
                int j = 0;
                row.IdKarty.ToBytes(dataRow, ref j);
                dataRow[5] = (byte)(row.CisloOtisku >> 24);
                dataRow[6] = (byte)(row.CisloOtisku >> 16);
                dataRow[7] = (byte)(row.CisloOtisku >> 8);
                dataRow[8] = (byte)(row.CisloOtisku);
                data.Add(dataRow);
            }
            if (data.Count > 0)
            {
                byte[] dataToSend = new byte[55];
                int index = 1;
                for (int i = 0; i < data.Count; i++)
                {
                    Array.Copy(data[i], 0, dataToSend, index, data[i].Length);
                    index += data[i].Length;

                    // index passes 46 after the sixth link (1 + 6 * 9 = 55), which is exactly when
                    // the buffer is full.
                    if (index > 9 * 5 + 1 || i == data.Count - 1)
                    {
                        dataToSend[0] = (byte)((index - 1) / 9);
                        byte[] sendData = new byte[index];
                        Array.Copy(dataToSend, 0, sendData, 0, index);
                        SendMessageRecording(47, sendData);
                        index = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Queues fingerprint modes with command 48, in batches of up to ten six-byte rows. Each
        /// row is the card bytes plus a mode byte, with the second entry in the high nibble and the
        /// first in the low nibble. Only rows granting access at the target's offset and whose
        /// ID_Drzitel has a print number are included. That number is read for the master of a
        /// MODUL_KP target, otherwise for the target itself.
        /// </summary>
        private void modyPristupuSOtiskemPrstu(IEnumerable<IdentifikatorRow> rows, BRILAVIOAdresovyBod adresovyBod)
        {
            List<byte[]> data = new List<byte[]>();

            int offset = adresovyBod.Info.TypAdresovehoBodu == TypAdresovehoBodu.MODUL_KP ? ((int)adresovyBod.Info.Parametry_HWAdresa % 16) * 2 : 0;

            Guid nadrizenyId = adresovyBod.Id;
            if (adresovyBod.Info.TypAdresovehoBodu == TypAdresovehoBodu.MODUL_KP)
            {
                AdresovyBod nadrizenyBod = adresovyBod.Linka.GetMaster((int)adresovyBod.Info.Parametry_HWAdresa);
                if (nadrizenyBod != null)
                {
                    nadrizenyId = nadrizenyBod.Id;
                }
            }
            foreach (IdentifikatorRow row in rows)
            {
                if (row.PristupS[offset] || row.PristupS[offset + 1])
                {
                    int cisloOtisku = TempDBWorker.DejCisloOtiskuProDrzitele(row.ID_Drzitel, nadrizenyId);
                    if (cisloOtisku != 0)
                    {
                        byte[] dataRow = new byte[6];
                        int j = 0;
                        IDKarty.Parse(row.InterniCislo).ToBytes(dataRow, ref j);

                        if (row.PristupS[offset + 1])
                        {
                            if (row.RezimS[offset + 1] != null)
                            {
                                dataRow[5] = row.RezimS[offset + 1].Value;
                            }
                        }
                        //posun binárně doleva o 4
                        dataRow[5] = (byte)(dataRow[5] << 4);

                        if (row.PristupS[offset])
                        {
                            if (row.RezimS[offset] != null)
                            {
                                dataRow[5] += row.RezimS[offset].Value;
                            }
                        }
                        data.Add(dataRow);
                    }
                }
            }
            if (data.Count > 0)
            {
                byte[] dataToSend = new byte[61];
                int index = 1;
                for (int i = 0; i < data.Count; i++)
                {
                    Array.Copy(data[i], 0, dataToSend, index, data[i].Length);
                    index += data[i].Length;

                    // index passes 55 after the tenth row (1 + 10 * 6 = 61), which is the buffer
                    // size; the first byte then gives the row count.
                    if (index > 9 * 6 + 1 || i == data.Count - 1)
                    {
                        dataToSend[0] = (byte)((index - 1) / 6);
                        byte[] sendData = new byte[index];
                        Array.Copy(dataToSend, 0, sendData, 0, index);
                        adresovyBod.SendMessageRecording(48, sendData);
                        index = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the device's person list: every branch queues command 17 with no data and then
        /// the records. KP, KPA, KMC, KMC_KAD, HD and HD_KAD use one command 27 per record. The ATC
        /// types and HD_KAD_KL use command 40: split into packets for ATC_IO, ATC_KM and HD_KAD_KL,
        /// and packed together for ATC_KP and ATC_KPA. Other types queue nothing.
        /// </summary>
        public void nahraniOsob()
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.KP:
                case TypAdresovehoBodu.KPA:
                case TypAdresovehoBodu.KMC:
                case TypAdresovehoBodu.KMC_KAD:
                case TypAdresovehoBodu.HD:
                case TypAdresovehoBodu.HD_KAD:

                    this.SendMessageRecording(17, null);

                    Boolean loadFP = this.Info.Snimac[0].FingerPrint || this.Info.Snimac[1].FingerPrint;
                    Boolean podmineneKarty = this.Info.Snimac[0].PodmineneKarty || this.Info.Snimac[1].PodmineneKarty;

                    prepareDataForCommand27(this.Info.Parametry_NahravatJmena, podmineneKarty, loadFP);

                    break;
                case TypAdresovehoBodu.ATC_IO:
                case TypAdresovehoBodu.ATC_KM:

                    this.SendMessageRecording(17, null);

                    Boolean JePritomenSnimacOtisku = this.Linka.JePritomenSnimacOtisku((int)this.Info.Parametry_HWAdresa);
                    Boolean JsouPodmineneKarty = this.Linka.JsouPodmineneKarty((int)this.Info.Parametry_HWAdresa);
                    prepareDataForCommand40(JsouPodmineneKarty, true, true, JePritomenSnimacOtisku);

                    break;
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:

                    this.SendMessageRecording(17, null);

                    Boolean JePritomenSnimacOtisku2 = this.Linka.JePritomenSnimacOtisku((int)this.Info.Parametry_HWAdresa);
                    Boolean JsouPodmineneKarty2 = this.Linka.JsouPodmineneKarty((int)this.Info.Parametry_HWAdresa);
                    prepareDataForCommand40(JsouPodmineneKarty2, false, true, JePritomenSnimacOtisku2);
                    
                    break;
                case TypAdresovehoBodu.HD_KAD_KL:

                    this.SendMessageRecording(17, null);

                    Boolean podmineneKarty1 = this.Info.Snimac[0].PodmineneKarty || this.Info.Snimac[1].PodmineneKarty;
                    prepareDataForCommand40(podmineneKarty1, true, false, false);

                    break;
            }
        }
        /// <summary>
        /// Queues one command 27 per identifier stored for this point, built by
        /// prevedIdentifikatorNaZaznamOsoby with the same zone numbers the partial update uses.
        /// </summary>
        private void prepareDataForCommand27(Boolean nahravatJmena, Boolean podmineneKarty, Boolean loadFP)
        {
            Dictionary<Guid, byte> casoveZony = TempDBWorker.DejCasoveZony(this.Id);

            foreach (IdentifikatorRow row in TempDBWorker.DejIdentifikatory(this.Id, 2))
            {
                ZaznamOsoby zaznamOsoby = prevedIdentifikatorNaZaznamOsoby(casoveZony, row);

                this.SendMessageRecording(27, zaznamOsoby.GetBytes(nahravatJmena, podmineneKarty, loadFP));
            }
        }
        /// <summary>
        /// Zone numbers for the two entries come from the zone dictionary. An entry without access
        /// gets 15, while a granted entry whose zone has no number is left unset. The PIN must be
        /// numeric and fit a ushort, and the print number is cut to its low 16 bits.
        /// </summary>
        private ZaznamOsoby prevedIdentifikatorNaZaznamOsoby(Dictionary<Guid, byte> casoveZony, IdentifikatorRow row)
        {
            ZaznamOsoby zaznamOsoby = new ZaznamOsoby();
            zaznamOsoby.IDKarty = global::BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury.IDKarty.Parse(row.InterniCislo);
            if (row.PristupS[0])
            {
                if (casoveZony.ContainsKey(row.IdModS[0]))
                {
                    zaznamOsoby.CasovePasmoS1 = casoveZony[row.IdModS[0]];
                }
            }
            else
            {
                zaznamOsoby.CasovePasmoS1 = 15;
            }
            if (row.PristupS[1])
            {
                if (casoveZony.ContainsKey(row.IdModS[1]))
                {
                    zaznamOsoby.CasovePasmoS2 = casoveZony[row.IdModS[1]];
                }
            }
            else
            {
                zaznamOsoby.CasovePasmoS2 = 15;
            }
            zaznamOsoby.Pin = ushort.Parse(row.PIN);
            zaznamOsoby.PlatnostOdS1 = row.PlatnostOdS[0];
            zaznamOsoby.PlatnostDoS1 = row.PlatnostDoS[0];
            zaznamOsoby.PlatnostOdS2 = row.PlatnostOdS[1];
            zaznamOsoby.PlatnostDoS2 = row.PlatnostDoS[1];
            zaznamOsoby.IdOtisku = (ushort)TempDBWorker.DejCisloOtiskuProDrzitele(row.ID_Drzitel, this.Id);
            zaznamOsoby.Jmeno = row.Drzitel;
            return zaznamOsoby;
        }
        /// <summary>
        /// Builds one record per identifier and queues them with command 40. A record is 0x04, five
        /// card bytes, the PIN as two BCD bytes, optionally a 19-byte name and two zero bytes, then
        /// one zone byte per module and four validity bytes per entry. For ATC types the modules
        /// are the slave addresses % 16 in rising order, and readCount is twice their count;
        /// HD_KAD_KL is a single module at 0. With names, conditional cards and four modules, a
        /// record is 1 + 5 + 2 + 19 + 2 + 4 + 32 = 65 bytes.
        /// </summary>
        private void prepareDataForCommand40(bool conditionalCard, bool dividePacket, bool celaLinka, Boolean loadFP)
        {
            List<byte[]> list = new List<byte[]>();
            Boolean nahravatJmena = this.Info.Parametry_NahravatJmena;

            int readCount = celaLinka ? 32 : 2;

            List<int> adresy = new List<int>();
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                case TypAdresovehoBodu.ATC_IO:
                case TypAdresovehoBodu.ATC_KM:
                    if (this.Info.Parametry_HWAdresa.HasValue)
                    {
                        foreach (AdresovyBod ab in this.Linka.GetAddressPointSlaveList((int)this.Info.Parametry_HWAdresa))
                        {
                            adresy.Add((int)ab.Info.Parametry_HWAdresa % 16);
                        }
                        readCount = adresy.Count * 2;
                        adresy.Sort();
                    }
                    else
                    {
                        return;
                    }
                    break;
                case TypAdresovehoBodu.HD_KAD_KL:
                    // Its own two readers, as one module at address 0.
                    adresy.Add(0);
                    break;
                default:
                    readCount = 2;
                    break;
            }


            Dictionary<Guid, byte> casoveZony = TempDBWorker.DejCasoveZony(this.Id);

            foreach (IdentifikatorRow row in TempDBWorker.DejIdentifikatory(this.Id, readCount))
            {
                MemoryStream ms = new MemoryStream();
                ms.WriteByte(0x04);
                IDKarty.Parse(row.InterniCislo).ToBytes(ms);

                string pin = row.PIN;

                // PIN "1234" gives the BCD bytes 0x12 and 0x34.
                ms.WriteByte(Util.GetBCDCode(short.Parse(pin) / 100));
                ms.WriteByte(Util.GetBCDCode(short.Parse(pin) % 100));
                // The name is padded to 19 characters and its first 19 code page 852 bytes are
                // written, so longer names are cut.
                if (this.Info.Parametry_NahravatJmena || conditionalCard || loadFP)
                {
                    String jmeno = row.Drzitel;
                    jmeno = jmeno.PadRight(19);
                    byte[] textbytes = Encoding.GetEncoding(852).GetBytes(jmeno);
                    for (int j = 0; j < 19; j++)
                    {
                        ms.WriteByte(textbytes[j]);
                    }
                }
                if (conditionalCard)
                {
                    ms.WriteByte(0);
                    ms.WriteByte(0);
                }
                if (loadFP && !conditionalCard)
                {
                    ms.WriteByte(0);
                    ms.WriteByte(0);
                }
                // One byte per module: the zone of its second entry in the high nibble and of its
                // first in the low nibble, with 15 for an entry without access.
                for (int i = 0; i < readCount / 2; i++)
                {
                    byte bajt = 0;
                    {
                        int relativeIndex = 2 * adresy[i] + 1;

                        if (row.PristupS[relativeIndex])
                        {
                            if (casoveZony.ContainsKey(row.IdModS[relativeIndex]))
                            {
                                bajt += casoveZony[row.IdModS[relativeIndex]];
                            }
                        }
                        else
                        {
                            bajt += 15;
                        }
                        //posun binárně doleva o 4
                        bajt = (byte)(bajt << 4);

                        relativeIndex = 2 * adresy[i];
                        if (row.PristupS[relativeIndex])
                        {
                            if (casoveZony.ContainsKey(row.IdModS[relativeIndex]))
                            {
                                bajt += casoveZony[row.IdModS[relativeIndex]];
                            }
                        }
                        else
                        {
                            bajt += 15;
                        }
                        ms.WriteByte(bajt);
                    }
                }
                // Validity per entry. Byte 0 holds the low three month bits in bits 5-7 and the
                // day below them; byte 1 holds the fourth month bit in bit 7 and the two-digit
                // year below it. 15 December 2025 gives 0x8F and 0x99. Missing dates or no access
                // leave zeros.
                for (int i = 0; i < readCount; i++)
                {
                    byte[] platnost = new byte[4];
                    int relativeIndex = ((2 * adresy[i / 2] + (i % 2)));

                    if (row.PristupS[relativeIndex])
                    {
                        DateTime? platnostOd = row.PlatnostOdS[relativeIndex];
                        if (platnostOd != null)
                        {
                            DateTime localPlatnostOd = platnostOd.Value;
                            platnost[0] = (byte)((localPlatnostOd.Month << 5) + localPlatnostOd.Day);
                            platnost[1] = (byte)(((localPlatnostOd.Month >> 3) << 7) + (localPlatnostOd.Year % 100));
                        }
                        DateTime? platnostDo = row.PlatnostDoS[relativeIndex];
                        if (platnostDo != null)
                        {
                            DateTime localPlatnostDo = platnostDo.Value;
                            platnost[2] = (byte)((localPlatnostDo.Month << 5) + localPlatnostDo.Day);
                            platnost[3] = (byte)(((localPlatnostDo.Month >> 3) << 7) + (localPlatnostDo.Year % 100));
                        }
                    }
                    ms.Write(platnost, 0, 4);
                }
                list.Add(ms.ToArray());
            }
            // Split mode cuts each record into up to three packets, with lengths from
            // getPacketLengthForCommand40. The first packet keeps the record's start, with its
            // leading byte replaced by 1; later packets start with 2 or 3 and continue the record.
            // With names, conditional cards and five modules, the 74-byte record becomes a 66-byte
            // first packet and a 9-byte second packet (1 header byte + 8).
            if (dividePacket)
            {
                foreach (byte[] data in list)
                {
                    int length = this.getPacketLengthForCommand40(readCount / 2, nahravatJmena, conditionalCard, 1);
                    if (length != 0 && data.Length >= length)
                    {
                        byte[] command40a = new byte[length];
                        for (int i = 0; i < length; i++)
                        {
                            command40a[i] = data[i];
                        }
                        command40a[0] = (byte)0x01;
                        this.SendMessageRecording(40, command40a);
                    }
                    int length2 = this.getPacketLengthForCommand40(readCount / 2, nahravatJmena, conditionalCard, 2);
                    if (length2 != 0 && data.Length >= (length + length2 - 1))
                    {
                        byte[] command40b = new byte[length2];
                        command40b[0] = (byte)0x02;
                        for (int i = 0; i < length2 - 1; i++)
                        {
                            command40b[i + 1] = data[i + length];
                        }
                        this.SendMessageRecording(40, command40b);
                    }
                    int length3 = this.getPacketLengthForCommand40(readCount / 2, nahravatJmena, conditionalCard, 3);
                    if (length3 != 0 && data.Length >= (length + length2 + length3 - 2))
                    {
                        byte[] command40c = new byte[length3];
                        command40c[0] = (byte)0x03;
                        for (int i = 0; i < length3 - 1; i++)
                        {
                            command40c[i + 1] = data[i + length + length2 - 1];
                        }
                        this.SendMessageRecording(40, command40c);
                    }

                    this.stav.Prubeh_AktualniPozice += 1;
                }
            }
            else
            {
                // Packed mode drops each record's leading 0x04 and joins the records behind a
                // single 0x04. A packet is queued as soon as it exceeds 1200 bytes or the last
                // record is added, and the 1600-byte buffer leaves room for one more record past
                // 1200.
                if (list.Count > 0)
                {
                    byte[] data = new byte[1600];
                    data[0] = (byte)4;
                    int index = 1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        Array.Copy(list[i], 1, data, index, list[i].Length - 1);
                        index += list[i].Length - 1;

                        if (index > 1200 || i == list.Count - 1)
                        {
                            byte[] sendData = new byte[index];
                            Array.Copy(data, 0, sendData, 0, index);
                            this.SendMessageRecording(40, sendData);
                            index = 1;
                        }
                        this.stav.Prubeh_AktualniPozice += 1;
                    }
                }
            }
        }
        /// <summary>
        /// Length of packet 1, 2 or 3 of a command 40 record for a given module count; 0 when that
        /// packet is not needed or the case is not covered. Packet 1 begins with 29 bytes with
        /// names and conditional cards (1 + 5 + 2 + 19 + 2), 27 with names only, or 8 without
        /// names. Then come one zone byte per module and as many eight-byte validity groups as fit.
        /// Packets 2 and 3 carry the rest behind one header byte: without names, 8 modules give 8 +
        /// 8 + 48 = 64 bytes and a second packet of 1 + 16 = 17.
        /// </summary>
        private int getPacketLengthForCommand40(int AddressPointCount, Boolean loadNames, Boolean loadConditionalCard, int PacketNumber)
        {
            switch (PacketNumber)
            {
                case 1:
                    if (loadNames)
                    {
                        if (loadConditionalCard)
                        {
                            if (AddressPointCount >= 1 && AddressPointCount <= 4)
                            {
                                return (29 + AddressPointCount + (AddressPointCount * 8));
                            }
                            else if (AddressPointCount == 5)
                            {
                                return (29 + AddressPointCount + (8 * 4));
                            }
                            else if (AddressPointCount >= 6 && AddressPointCount <= 13)
                            {
                                return (29 + AddressPointCount + (8 * 3));
                            }
                            else if (AddressPointCount >= 14 && AddressPointCount <= 16)
                            {
                                return (29 + AddressPointCount + (8 * 2));
                            }
                        }
                    }
                    if (loadNames && !(loadConditionalCard))
                    {
                        if (AddressPointCount >= 1 && AddressPointCount <= 4)
                        {
                            return (27 + AddressPointCount + (AddressPointCount * 8));
                        }
                        else if (AddressPointCount >= 5 && AddressPointCount <= 7)
                        {
                            return (27 + AddressPointCount + (8 * 4));
                        }
                        else if (AddressPointCount >= 8 && AddressPointCount <= 15)
                        {
                            return (27 + AddressPointCount + (8 * 3));
                        }
                        else if (AddressPointCount == 16)
                        {
                            return (27 + AddressPointCount + (8 * 2));
                        }
                    }
                    if (!(loadNames))
                    {
                        if (AddressPointCount >= 1 && AddressPointCount <= 6)
                        {
                            return (8 + AddressPointCount + (AddressPointCount * 8));
                        }
                        else if (AddressPointCount >= 7 && AddressPointCount <= 10)
                        {
                            return (8 + AddressPointCount + (8 * 6));
                        }
                        else if (AddressPointCount >= 11 && AddressPointCount <= 16)
                        {
                            return (8 + AddressPointCount + (8 * 5));
                        }
                    }
                    break;

                case 2:
                    if (loadNames)
                    {
                        if (loadConditionalCard)
                        {
                            if (AddressPointCount >= 1 && AddressPointCount <= 4)
                            {
                                return (0);
                            }
                            else if (AddressPointCount == 5)
                            {
                                return (1 + ((AddressPointCount - 4) * 8));
                            }
                            else if (AddressPointCount >= 6 && AddressPointCount <= 11)
                            {
                                return (1 + ((AddressPointCount - 3) * 8));
                            }
                            else if (AddressPointCount >= 12 && AddressPointCount <= 16)
                            {
                                return (65);
                            }
                        }
                    }
                    if (loadNames && !(loadConditionalCard))
                    {
                        if (AddressPointCount >= 1 && AddressPointCount <= 4)
                        {
                            return (0);
                        }
                        else if (AddressPointCount >= 5 && AddressPointCount <= 7)
                        {
                            return (1 + ((AddressPointCount - 4) * 8));
                        }
                        else if (AddressPointCount >= 8 && AddressPointCount <= 11)
                        {
                            return (1 + ((AddressPointCount - 3) * 8));
                        }
                        else if (AddressPointCount >= 12 && AddressPointCount <= 16)
                        {
                            return (65);
                        }
                    }
                    if (!(loadNames))
                    {
                        if (AddressPointCount >= 1 && AddressPointCount <= 6)
                        {
                            return (0);
                        }
                        else if (AddressPointCount >= 7 && AddressPointCount <= 10)
                        {
                            return (1 + ((AddressPointCount - 6) * 8));
                        }
                        else if (AddressPointCount >= 11 && AddressPointCount <= 13)
                        {
                            return (1 + ((AddressPointCount - 6) * 8));
                        }
                        else if (AddressPointCount >= 14 && AddressPointCount <= 16)
                        {
                            return (65);
                        }
                    }
                    break;
                case 3:
                    if (loadNames)
                    {
                        if (loadConditionalCard)
                        {
                            if (AddressPointCount >= 1 && AddressPointCount <= 11)
                            {
                                return (0);
                            }
                            else if (AddressPointCount >= 12 && AddressPointCount <= 13)
                            {
                                return (((AddressPointCount - 11) * 8) + 1);
                            }
                            else if (AddressPointCount >= 14 && AddressPointCount <= 16)
                            {
                                return (((AddressPointCount - 10) * 8) + 1);
                            }
                        }
                    }
                    if (loadNames && !(loadConditionalCard))
                    {
                        if (AddressPointCount >= 1 && AddressPointCount <= 11)
                        {
                            return (0);
                        }
                        else if (AddressPointCount >= 12 && AddressPointCount <= 15)
                        {
                            return (((AddressPointCount - 11) * 8) + 1);
                        }
                        else if (AddressPointCount == 16)
                        {
                            return (((AddressPointCount - 10) * 8) + 1);
                        }
                    }
                    if (!(loadNames))
                    {
                        if (AddressPointCount >= 14 && AddressPointCount <= 16)
                        {
                            return (((AddressPointCount - 13) * 8) + 1);
                        }
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// For each active Snimac, queues two 133-byte maps with command 10. They are built from
        /// its PrepinaniSmeruPruchodu_ModDochazky for Arrival and Departure, or left as zero maps
        /// when it has none. Each map goes out in thirds, with area numbers from 18 + 3j + 6i, so
        /// the second Snimac's Departure map uses areas 27, 28 and 29. Code page 28591 maps each
        /// byte to one character and back unchanged, so slicing the string keeps the map bytes.
        /// </summary>
        private void nastaveniCasovychPasemPoTretinach()
        {
            for (int i = 0; i < 2; i++)
            {
                if (this.Info.Snimac[i].Aktivni)
                {
                    byte[][] mapy = new byte[2][];

                    if (this.Info.Snimac[i].PrepinaniSmeruPruchodu_ModDochazky != Guid.Empty)
                    {
                        mapy[0] = this.PrepareDataForCommand10a(ModyDochazky.Arrival, this.Info.Snimac[i].PrepinaniSmeruPruchodu_ModDochazky);
                        mapy[1] = this.PrepareDataForCommand10a(ModyDochazky.Departure, this.Info.Snimac[i].PrepinaniSmeruPruchodu_ModDochazky);
                    }
                    else
                    {
                        mapy[0] = new byte[133];
                        mapy[1] = new byte[133];
                    }

                    mapy[0][0] = (byte)(18 + (6 * i));
                    mapy[1][0] = (byte)(21 + (6 * i));

                    for (int j = 0; j < 2; j++)
                    {
                        string mapa = Encoding.GetEncoding(28591).GetString(mapy[j]);
                        int adresaMapy = 18 + (j * 3) + (6 * i); //18, 21, 
                        for (int tretina = 0; tretina < 3; tretina++)
                        {
                            // Each third is the 45 characters from tretina * 44, with the first
                            // character overwritten by the area number. Third t therefore carries
                            // map bytes t * 44 + 1 to t * 44 + 44.
                            byte[] data = Encoding.GetEncoding(28591).GetBytes(mapa.Substring(tretina * 44, 45));
                            data[0] = (byte)(adresaMapy + tretina);
                            this.SendMessageRecording(10, data);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns a stored time-mode text into a 133-byte map, leaving byte 0 for the area number.
        /// Terminal_like marks every character other than '0' and then inverts, as the zone maps
        /// do. Arrival sets a bit only for '1'. Any other mode sets a bit where the character
        /// equals the mode's number, so for a mode of value 2 the text "0120" marks only the third
        /// position. A missing text gives a map of zeros.
        /// </summary>
        private byte[] PrepareDataForCommand10a(ModyDochazky mode, Guid timeModeID)
        {
            byte[] data = new byte[133];
            String map = TempDBWorker.DejCasovyMod(timeModeID);
            if (map != null)
            {
                switch (mode)
                {
                    case ModyDochazky.Terminal_like:
                        Regex nulyJsouTrue = new Regex("(?:[^0])");
                        map = nulyJsouTrue.Replace(map, "1");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = map.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            data[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                            data[j + 1] = (byte)~data[j + 1];
                        }
                        break;
                    case ModyDochazky.Arrival:
                        Regex jednickyJsouTrue = new Regex("(?:[^1])");
                        map = jednickyJsouTrue.Replace(map, "0");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = map.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            data[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                        }
                        break;
                    default:
                        map = System.Text.RegularExpressions.Regex.Replace(map, "(?:[^" + (int)mode + "])", "0");
                        map = System.Text.RegularExpressions.Regex.Replace(map, "(?:" + (int)mode + ")", "1");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = map.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            data[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                        }
                        break;
                }
            }
            return data;
        }
        /// <summary>
        /// Packs the node configuration into 14 bytes for command 15. Flag bits go in bytes 0, 1,
        /// 2, 6 and 7, seconds in bytes 3 to 5, the NahodnaKontrolaOsob_Pocet values in bytes 8 and
        /// 9, and the display time in byte 10. Byte 11 carries the blocking minutes in its high
        /// nibble when blocking is on and the wrong-PIN count in its low nibble, so 3 minutes and 5
        /// tries give 0x35. A four-character Bezpecnost_Pin "1234" fills bytes 12 and 13 with the
        /// binary values 12 and 34.
        /// </summary>
        private void nastaveniKonfiguraceUzlu()
        {
            byte[] data = new byte[14];

            if (this.Info.Vystup_PokusOPruchodRele2)
            {
                data[0] = (byte)(data[0] + 0x80);
            }
            if (this.Info.Vystup_ZapnutiRele2)
            {
                data[0] = (byte)(data[0] + 0x40);
            }
            if (this.Info.Vystup_OdkrytiRele2)
            {
                data[0] = (byte)(data[0] + 0x20);
            }
            if (this.Info.Vystup_TimeoutRele2)
            {
                data[0] = (byte)(data[0] + 0x10);
            }
            if (this.Info.Vystup_PrunikRele2)
            {
                data[0] = (byte)(data[0] + 0x08);
            }
            if (this.Info.Vystup_NatlakovyPinRele2)
            {
                data[0] = (byte)(data[0] + 0x04);
            }
            if (this.Info.Vystup_TlacitkoNaRele2)
            {
                data[0] = (byte)(data[0] + 0x02);
            }

            if (this.Info.Snimac[1].Aktivni)
            {
                data[0] = (byte)(data[0] + 0x01);
            }

            if (this.Info.Vystup_SpecialniKartaRele3)
            {
                data[1] = (byte)(data[1] + 0x80);
            }
            if (this.Info.Vystup_PokusOPruchodRele3)
            {
                data[1] = (byte)(data[1] + 0x40);
            }
            if (this.Info.Vystup_ZapnutiRele3)
            {
                data[1] = (byte)(data[1] + 0x20);
            }
            if (this.Info.Vystup_OdkrytiRele3)
            {
                data[1] = (byte)(data[1] + 0x10);
            }
            if (this.Info.Vystup_TimeoutRele3)
            {
                data[1] = (byte)(data[1] + 0x08);
            }
            if (this.Info.Vystup_PrunikRele3)
            {
                data[1] = (byte)(data[1] + 0x04);
            }
            if (this.Info.Vystup_NatlakovyPinRele3)
            {
                data[1] = (byte)(data[1] + 0x02);
            }
            if (this.Info.Vystup_TlacitkoNaRele3)
            {
                data[1] = (byte)(data[1] + 0x01);
            }

            if (this.Info.Parametry_NahravatJmena)
            {
                data[2] = (byte)(data[2] + 0x80);
            }

            if (this.Info.Alarmy_PlnaPamet)
            {
                data[2] = (byte)(data[2] + 0x40);
            }
            if (this.Info.Alarmy_RTC)
            {
                data[2] = (byte)(data[2] + 0x20);
            }
            if (this.Info.Alarmy_PokusOPruchod)
            {
                data[2] = (byte)(data[2] + 0x10);
            }
            if (this.Info.Alarmy_Zapnuti)
            {
                data[2] = (byte)(data[2] + 0x08);
            }
            if (this.Info.Alarmy_Odkryti)
            {
                data[2] = (byte)(data[2] + 0x04);
            }
            if (this.Info.Alarmy_TimeOut)
            {
                data[2] = (byte)(data[2] + 0x02);
            }
            if (this.Info.Alarmy_Prunik)
            {
                data[2] = (byte)(data[2] + 0x01);
            }

            data[3] = (byte)this.Info.Snimac[0].DobaSepnutiZamku.TotalSeconds;
            data[4] = (byte)this.Info.Snimac[1].DobaSepnutiZamku.TotalSeconds;
            data[5] = (byte)this.Info.Snimac[0].DobaOtevreniDveri.TotalSeconds;

            if (this.Info.Snimac[0].DvereOteviratTlacitkem)
            {
                data[6] = (byte)(data[6] + 0x80);
            }
            if (this.Info.Snimac[1].NahodnaKontrolaOsob)
            {
                data[6] = (byte)(data[6] + 0x40);
            }
            if (this.Info.Snimac[0].NahodnaKontrolaOsob)
            {
                data[6] = (byte)(data[6] + 0x20);
            }
            if (this.Info.Snimac[1].HlaseniAzPoOtevreni)
            {
                data[6] = (byte)(data[6] + 0x10);
            }
            if (this.Info.Snimac[0].HlaseniAzPoOtevreni)
            {
                data[6] = (byte)(data[6] + 0x08);
            }
            if (this.Info.Snimac[1].Aktivni)
            {
                data[6] = (byte)(data[6] + 0x04);
            }
            if (this.Info.Bezpecnost_NatlakovyPin)
            {
                data[6] = (byte)(data[6] + 0x02);
            }
            if (this.Info.Bezpecnost_BlokacePriChybnemPin)
            {
                data[6] = (byte)(data[6] + 0x01);
            }

            if (this.Info.Vystup_Rele3naSnimac2)
            {
                data[7] = (byte)(data[7] + 0x80);
            }
            if (this.Info.Vystup_Rele2naSnimac2)
            {
                data[7] = (byte)(data[7] + 0x40);
            }
            if (this.Info.Vystup_Rele3naSnimac1)
            {
                data[7] = (byte)(data[7] + 0x20);
            }
            if (this.Info.Vystup_Rele2naSnimac1)
            {
                data[7] = (byte)(data[7] + 0x10);
            }
            if (this.Info.Parametry_PouzeJedenUvnitr)
            {
                data[7] = (byte)(data[7] + 0x08);
            }
            if (this.Info.Snimac[1].AutomatickeDvere)
            {
                data[7] = (byte)(data[7] + 0x04);
            }
            if (this.Info.Parametry_Antipassback)
            {
                data[7] = (byte)(data[7] + 0x02);
            }
            if (this.Info.Snimac[0].AutomatickeDvere)
            {
                data[7] = (byte)(data[7] + 0x01);
            }

            data[8] = this.Info.Snimac[0].NahodnaKontrolaOsob_Pocet;
            data[9] = this.Info.Snimac[1].NahodnaKontrolaOsob_Pocet;
            data[10] = (byte)this.Info.Parametry_DobaZobrazeniHlaseni.TotalSeconds;
            if (this.Info.Bezpecnost_BlokacePriChybnemPin)
            {
                data[11] = (byte)this.Info.Bezpecnost_BlokacePriChybnemPin_DobaBlokovani.TotalMinutes;
                data[11] = (byte)(data[11] << 4);
            }
            data[11] = (byte)(data[11] + this.Info.Bezpecnost_BlokacePriChybnemPin_PocetChybnychZadani);
            if (this.Info.Bezpecnost_Pin != null && this.Info.Bezpecnost_Pin.Length == 4)
            {
                data[12] = Convert.ToByte(this.Info.Bezpecnost_Pin.Substring(0, 2));
                data[13] = Convert.ToByte(this.Info.Bezpecnost_Pin.Substring(2));
            }

            this.SendMessageRecording(15, data);
        }
        /// <summary>
        /// Same layout idea as nastaveniKonfiguraceUzlu, but 16 bytes for command 31. Byte 6 holds
        /// the second Snimac's door time, and the flag bytes move to 7, 8 and 9. For ATC types,
        /// byte 2 bit 7 is also set when the line reports loaded names at this address. Byte 9
        /// holds input, antipassback and conditional-card flags. Bytes 13 to 15 follow the rules of
        /// bytes 11 to 13 there.
        /// </summary>
        private void nastaveniKonfiguraceUzluKPCaKMC()
        {
            byte[] data = new byte[16];

            if (this.Info.Vystup_PokusOPruchodRele2)
            {
                data[0] = (byte)(data[0] + 0x80);
            }
            if (this.Info.Vystup_ZapnutiRele2)
            {
                data[0] = (byte)(data[0] + 0x40);
            }
            if (this.Info.Vystup_OdkrytiRele2)
            {
                data[0] = (byte)(data[0] + 0x20);
            }
            if (this.Info.Vystup_TimeoutRele2)
            {
                data[0] = (byte)(data[0] + 0x10);
            }
            if (this.Info.Vystup_PrunikRele2)
            {
                data[0] = (byte)(data[0] + 0x08);
            }
            if (this.Info.Vystup_NatlakovyPinRele2)
            {
                data[0] = (byte)(data[0] + 0x04);
            }
            if (this.Info.Vystup_TlacitkoNaRele2)
            {
                data[0] = (byte)(data[0] + 0x02);
            }

            if (this.Info.Snimac[1].Aktivni)
            {
                data[0] = (byte)(data[0] + 0x01);
            }

            if (this.Info.Vystup_SpecialniKartaRele3)
            {
                data[1] = (byte)(data[1] + 0x80);
            }
            if (this.Info.Vystup_PokusOPruchodRele3)
            {
                data[1] = (byte)(data[1] + 0x40);
            }
            if (this.Info.Vystup_ZapnutiRele3)
            {
                data[1] = (byte)(data[1] + 0x20);
            }
            if (this.Info.Vystup_OdkrytiRele3)
            {
                data[1] = (byte)(data[1] + 0x10);
            }
            if (this.Info.Vystup_TimeoutRele3)
            {
                data[1] = (byte)(data[1] + 0x08);
            }
            if (this.Info.Vystup_PrunikRele3)
            {
                data[1] = (byte)(data[1] + 0x04);
            }
            if (this.Info.Vystup_NatlakovyPinRele3)
            {
                data[1] = (byte)(data[1] + 0x02);
            }
            if (this.Info.Vystup_TlacitkoNaRele3)
            {
                data[1] = (byte)(data[1] + 0x01);
            }

            if (this.Info.Parametry_NahravatJmena)
            {
                data[2] = (byte)(data[2] + 0x80);
            }
            else
            {
                switch (this.Info.TypAdresovehoBodu)
                {
                    case TypAdresovehoBodu.ATC_KP:
                    case TypAdresovehoBodu.ATC_KPA:
                    case TypAdresovehoBodu.ATC_IO:
                    case TypAdresovehoBodu.ATC_KM:
                        if (this.Linka.JsouNahravanaJmena((int)this.Info.Parametry_HWAdresa))
                        {
                            data[2] = (byte)(data[2] + 0x80);
                        }
                        break;
                }
            }
            if (this.Info.Alarmy_PlnaPamet)
            {
                data[2] = (byte)(data[2] + 0x40);
            }
            if (this.Info.Alarmy_RTC)
            {
                data[2] = (byte)(data[2] + 0x20);
            }
            if (this.Info.Alarmy_PokusOPruchod)
            {
                data[2] = (byte)(data[2] + 0x10);
            }
            if (this.Info.Alarmy_Zapnuti)
            {
                data[2] = (byte)(data[2] + 0x08);
            }
            if (this.Info.Alarmy_Odkryti)
            {
                data[2] = (byte)(data[2] + 0x04);
            }
            if (this.Info.Alarmy_TimeOut)
            {
                data[2] = (byte)(data[2] + 0x02);
            }
            if (this.Info.Alarmy_Prunik)
            {
                data[2] = (byte)(data[2] + 0x01);
            }

            data[3] = (byte)this.Info.Snimac[0].DobaSepnutiZamku.TotalSeconds;
            data[4] = (byte)this.Info.Snimac[1].DobaSepnutiZamku.TotalSeconds;
            data[5] = (byte)this.Info.Snimac[0].DobaOtevreniDveri.TotalSeconds;
            data[6] = (byte)this.Info.Snimac[1].DobaOtevreniDveri.TotalSeconds;

            if (this.Info.Snimac[0].DvereOteviratTlacitkem)
            {
                data[7] = (byte)(data[7] + 0x80);
            }
            if (this.Info.Snimac[1].NahodnaKontrolaOsob)
            {
                data[7] = (byte)(data[7] + 0x40);
            }
            if (this.Info.Snimac[0].NahodnaKontrolaOsob)
            {
                data[7] = (byte)(data[7] + 0x20);
            }
            if (this.Info.Snimac[1].HlaseniAzPoOtevreni)
            {
                data[7] = (byte)(data[7] + 0x10);
            }
            if (this.Info.Snimac[0].HlaseniAzPoOtevreni)
            {
                data[7] = (byte)(data[7] + 0x08);
            }
            if (this.Info.Snimac[1].Aktivni)
            {
                data[7] = (byte)(data[7] + 0x04);
            }
            if (this.Info.Bezpecnost_NatlakovyPin)
            {
                data[7] = (byte)(data[7] + 0x02);
            }
            if (this.Info.Bezpecnost_BlokacePriChybnemPin)
            {
                data[7] = (byte)(data[7] + 0x01);
            }

            if (this.Info.Vystup_Rele3naSnimac2)
            {
                data[8] = (byte)(data[8] + 0x80);
            }
            if (this.Info.Vystup_Rele2naSnimac2)
            {
                data[8] = (byte)(data[8] + 0x40);
            }
            if (this.Info.Vystup_Rele3naSnimac1)
            {
                data[8] = (byte)(data[8] + 0x20);
            }
            if (this.Info.Vystup_Rele2naSnimac1)
            {
                data[8] = (byte)(data[8] + 0x10);
            }
            if (this.Info.Parametry_PouzeJedenUvnitr)
            {
                data[8] = (byte)(data[8] + 0x08);
            }
            if (this.Info.Snimac[1].AutomatickeDvere)
            {
                data[8] = (byte)(data[8] + 0x04);
            }

            // Each configured ZonaVstup costs one server call, and bit 1 is set if either answer
            // is true.
            if (this.Info.Snimac[0].ZonaVstup != Guid.Empty || this.Info.Snimac[1].ZonaVstup != Guid.Empty)
            {
                Boolean globalniNaSoucetnici = false;
                if (this.Info.Snimac[0].ZonaVstup != Guid.Empty)
                {
                    globalniNaSoucetnici = this.Linka.ServerConnector.ReadIsGlobalAntipassback(this.Linka.Id,this.Info.Snimac[0].ZonaVstup);
                }

                Boolean globalniNaSoucetnici2 = false;
                if (this.Info.Snimac[1].ZonaVstup != Guid.Empty)
                {
                    globalniNaSoucetnici2 = this.Linka.ServerConnector.ReadIsGlobalAntipassback(this.Linka.Id, this.Info.Snimac[1].ZonaVstup);
                }

                if (globalniNaSoucetnici || globalniNaSoucetnici2)
                {
                    data[8] = (byte)(data[8] + 0x02);
                }
            }

            if (this.Info.Snimac[0].AutomatickeDvere)
            {
                data[8] = (byte)(data[8] + 0x01);
            }

            if (this.Info.Vstup_TAMPER)
            {
                data[9] = (byte)(data[9] + 0x80);
            }
            if (this.Info.Vstup_BUTT)
            {
                data[9] = (byte)(data[9] + 0x40);
            }
            if (this.Info.Vstup_DOOR)
            {
                data[9] = (byte)(data[9] + 0x20);
            }
            if (this.Info.Vystup_Rele2naSnimac1)
            {
                data[9] = (byte)(data[9] + 0x10);
            }
            if (this.Info.Parametry_Antipassback)
            {
                data[9] = (byte)(data[9] + 0x08);
            }
            if (this.Info.Parametry_Antipassback_PruchodOffline)
            {
                data[9] = (byte)(data[9] + 0x04);
            }
            if (this.Info.Snimac[1].PodmineneKarty)
            {
                data[9] = (byte)(data[9] + 0x02);
            }
            if (this.Info.Snimac[0].PodmineneKarty)
            {
                data[9] = (byte)(data[9] + 0x01);
            }

            data[10] = this.Info.Snimac[0].NahodnaKontrolaOsob_Pocet;
            data[11] = this.Info.Snimac[1].NahodnaKontrolaOsob_Pocet;
            data[12] = (byte)this.Info.Parametry_DobaZobrazeniHlaseni.TotalSeconds;
            if (this.Info.Bezpecnost_BlokacePriChybnemPin)
            {
                data[13] = (byte)this.Info.Bezpecnost_BlokacePriChybnemPin_DobaBlokovani.TotalMinutes;
                data[13] = (byte)(data[13] << 4);
            }
            data[13] = (byte)(data[13] + this.Info.Bezpecnost_BlokacePriChybnemPin_PocetChybnychZadani);
            if (this.Info.Bezpecnost_Pin != null && this.Info.Bezpecnost_Pin.Length == 4)
            {
                data[14] = Convert.ToByte(this.Info.Bezpecnost_Pin.Substring(0, 2));
                data[15] = Convert.ToByte(this.Info.Bezpecnost_Pin.Substring(2));
            }

            this.SendMessageRecording(31, data);
        }
        /// <summary>
        /// Queues command 35 with one type code per module address 1 to 15, stored in data[address
        /// - 1]. A MODUL_KP at hardware address 19 (19 % 16 = 3) puts 0x05 into data[2]. Address 0
        /// within the group and unlisted types stay 0, and the MODUL_KPA code depends on this
        /// point's Parametry_SekundarniTMCL.
        /// </summary>
        private void definiceModuluMuticon()
        {
            byte[] data = new byte[15];
            foreach (AdresovyBod ab in this.Linka.GetAddressPointSlaveList((int)this.Info.Parametry_HWAdresa))
            {
                if (ab.Info.Parametry_HWAdresa.HasValue)
                {
                    int adresa = (int)ab.Info.Parametry_HWAdresa % 16;
                    if (adresa != 0)
                    {
                        switch (ab.Info.TypAdresovehoBodu)
                        {
                            case TypAdresovehoBodu.MODUL_KM:
                                data[adresa - 1] = 0x06;
                                break;
                            case TypAdresovehoBodu.MODUL_KP:
                                data[adresa - 1] = 0x05;
                                break;
                            case TypAdresovehoBodu.MODUL_KPA:
                                if (this.Info.Parametry_SekundarniTMCL)
                                {
                                    data[adresa - 1] = 0x09;
                                }
                                else
                                {
                                    data[adresa - 1] = 0x08;
                                }
                                break;
                            case TypAdresovehoBodu.MODUL_IO:
                                data[adresa - 1] = 0x07;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            this.SendMessageRecording(35, data);
        }
        /// <summary>
        /// Queues command 36 with 64 bytes, four for each of the 16 addresses starting at this
        /// point's hardware address. They hold the entry and exit areas of the first Snimac, then
        /// of the second, at (address % 16) * 4 + Snimac * 2. Only points with
        /// Parametry_Antipassback fill their slots. An empty zone gives 0, a zone the server marks
        /// as antipassback gets a number counted from 1 in order of first appearance and shared by
        /// all slots, and other zones leave 0xFF. A point at address 18 writes its second Snimac to
        /// bytes 10 and 11.
        /// </summary>
        private void nastaveniOblastiProAntipassback()
        {
            Dictionary<Guid, byte> cislaOblastiVZarizeni = new Dictionary<Guid, byte>();
            byte citac = 1;
            byte[] data = new byte[64];
            for (int i = 0; i < 64; i++)
            {
                data[i] = 0xFF;
            }
            byte adresaPrvku = (byte)this.Info.Parametry_HWAdresa;
            for (byte i = adresaPrvku, konec = (byte)(adresaPrvku + 16); i < konec; i++)
            {
                BRILAVIOAdresovyBod AdrBod = this.Linka.DejBodSAdresou<BRILAVIOAdresovyBod>(i);
                if (AdrBod != null)
                {
                    if (AdrBod.Info.Parametry_Antipassback)
                    {
                        for (int cisloSnimace = 0; cisloSnimace < 2; cisloSnimace++)
                        {
                            Snimac _snimac = AdrBod.Info.Snimac[cisloSnimace];
                            int indexVData = (i % 16) * 4 + cisloSnimace * 2;
                            if (_snimac.ZonaVstup != Guid.Empty)
                            {
                                if (this.Linka.ServerConnector.ReadZoneIsAntipassback(_snimac.ZonaVstup))
                                {
                                    if (!cislaOblastiVZarizeni.ContainsKey(_snimac.ZonaVstup))
                                    {
                                        cislaOblastiVZarizeni.Add(_snimac.ZonaVstup, citac);
                                        citac++;
                                    }
                                    data[indexVData] = cislaOblastiVZarizeni[_snimac.ZonaVstup];
                                }
                            }
                            else
                            {
                                data[indexVData] = 0;
                            }
                            if (_snimac.ZonaVystup != Guid.Empty)
                            {
                                if (this.Linka.ServerConnector.ReadZoneIsAntipassback(_snimac.ZonaVystup))
                                {
                                    if (!cislaOblastiVZarizeni.ContainsKey(_snimac.ZonaVystup))
                                    {
                                        cislaOblastiVZarizeni.Add(_snimac.ZonaVystup, citac);
                                        citac++;
                                    }
                                    data[indexVData + 1] = cislaOblastiVZarizeni[_snimac.ZonaVystup];
                                }
                            }
                            else
                            {
                                data[indexVData + 1] = 0;
                            }
                        }
                    }
                }
            }
            this.SendMessageRecording(36, data);
        }
        // timeWindow message  
        public void command_10_a()
        {
            Boolean sendingTimeWindow = true;
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.MODUL_KM:
                case TypAdresovehoBodu.MODUL_KP:
                case TypAdresovehoBodu.MODUL_KPA:
                case TypAdresovehoBodu.MODUL_IO:
                    if (this.Info.Parametry_SpolecneOpravneniOsob)
                    {
                        sendingTimeWindow = false;
                    }
                    break;
            }
            if (sendingTimeWindow == true)
            {
                for (int i = 0; i < 2; i++)
                {
                    if (this.Info.Snimac[i].Aktivni)
                    {
                        byte[][] mapasd = new byte[3][];
                        Guid modOtevirani = this.Info.Snimac[i].ModOtevirani;
                        if (modOtevirani != Guid.Empty)
                        {
                            mapasd[0] = this.prepareDataForCommand10(ModyOtevirani.Free, modOtevirani);
                            mapasd[1] = this.prepareDataForCommand10(ModyOtevirani.Restriction, modOtevirani);
                            mapasd[2] = this.prepareDataForCommand10(ModyOtevirani.PIN, modOtevirani);
                        }
                        else
                        {
                            mapasd[0] = new byte[133];
                            mapasd[1] = new byte[133];
                            mapasd[2] = new byte[133];
                        }
                        mapasd[0][0] = (byte)(3 * i);       // memory area for free opens
                        mapasd[1][0] = (byte)((6 * 1) + (3 * i)); // memory area for restriction opens
                        mapasd[2][0] = (byte)((6 * 2) + (3 * i)); // memory area for PIN opens
                        switch (this.Info.TypAdresovehoBodu)
                        {
                            case TypAdresovehoBodu.ATC_KP:
                            case TypAdresovehoBodu.ATC_KPA:
                                this.SendMessageRecording(10, mapasd[0]);
                                this.SendMessageRecording(10, mapasd[1]);
                                this.SendMessageRecording(10, mapasd[2]);
                                break;
                            default:
                                for (int j = 0; j < 3; j++)
                                {
                                    String mapa = Encoding.GetEncoding(28591).GetString(mapasd[j]);
                                    int adresaMapy = (j * 6) + (3 * i);
                                    for (int tretina = 0; tretina < 3; tretina++)
                                    {
                                        byte[] data = Encoding.GetEncoding(28591).GetBytes(mapa.Substring(tretina * 44, 45));
                                        data[0] = (byte)(adresaMapy + tretina);
                                        this.SendMessageRecording(10, data);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }
        // timeWindow message  
        private void command_10_b()
        {
            switch (this.Info.TypAdresovehoBodu)
            {
                case TypAdresovehoBodu.ATC_KP:
                case TypAdresovehoBodu.ATC_KPA:
                case TypAdresovehoBodu.MODUL_KP:
                case TypAdresovehoBodu.HD:
                case TypAdresovehoBodu.HD_KAD:
                    for (int i = 0; i < 2; i++)
                    {
                        if (this.Info.Snimac[i].Aktivni && this.Info.Snimac[i].FingerPrint)
                        {
                            byte[][] mapasd = new byte[3][];
                            Guid modOtevirani = this.Info.Snimac[i].ModOtevirani;
                            if (modOtevirani != Guid.Empty)
                            {
                                mapasd[0] = this.prepareDataForCommand10(ModyOtevirani.IdentificationCard_And_FingerPrint, modOtevirani);
                                mapasd[1] = this.prepareDataForCommand10(ModyOtevirani.FingerPrint, modOtevirani);
                                mapasd[2] = this.prepareDataForCommand10(ModyOtevirani.IdentificationCard_Or_FingerPrint, modOtevirani);
                            }
                            else
                            {
                                mapasd[0] = new byte[133];
                                mapasd[1] = new byte[133];
                                mapasd[2] = new byte[133];
                            }
                            mapasd[0][0] = (byte)(30 + (9 * i));
                            mapasd[1][0] = (byte)(33 + (9 * i));
                            mapasd[2][0] = (byte)(36 + (9 * i));
                            switch (this.Info.TypAdresovehoBodu)
                            {
                                case TypAdresovehoBodu.ATC_KP:
                                case TypAdresovehoBodu.ATC_KPA:
                                    this.SendMessageRecording(10, mapasd[0]);
                                    this.SendMessageRecording(10, mapasd[1]);
                                    this.SendMessageRecording(10, mapasd[2]);
                                    break;
                                default:
                                    for (int j = 0; j < 3; j++)
                                    {
                                        String mapa = Encoding.GetEncoding(28591).GetString(mapasd[j]);
                                        int adresaMapy = 30 + (j * 3) + (9 * i);
                                        for (int tretina = 0; tretina < 3; tretina++)
                                        {
                                            byte[] data = Encoding.GetEncoding(28591).GetBytes(mapa.Substring(tretina * 44, 45));
                                            data[0] = (byte)(adresaMapy + tretina);
                                            this.SendMessageRecording(10, data);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Same conversion as PrepareDataForCommand10a: Free plays the inverted role, Restriction
        /// takes '1' as the only set value, and other modes are matched by their number.
        /// </summary>
        private byte[] prepareDataForCommand10(ModyOtevirani mode, Guid timeModeID)
        {
            byte[] mapa = new byte[133];// index 0 is 'map area' number
            String mapaString = TempDBWorker.DejCasovyMod(timeModeID);
            if (mapaString != null)
            {
                switch (mode)
                {
                    // free access

                    case ModyOtevirani.Free:
                        Regex nulyJsouTrue = new Regex("(?:[^0])");
                        mapaString = nulyJsouTrue.Replace(mapaString, "1");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = mapaString.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            mapa[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                            mapa[j + 1] = (byte)~mapa[j + 1];
                        }
                        break;
                    // restriction access

                    case ModyOtevirani.Restriction:
                        Regex jednickyJsouTrue = new Regex("(?:[^1])");
                        mapaString = jednickyJsouTrue.Replace(mapaString, "0");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = mapaString.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            mapa[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                        }
                        break;
                    default:
                        mapaString = System.Text.RegularExpressions.Regex.Replace(mapaString, "(?:[^" + (int)mode + "])", "0");
                        mapaString = System.Text.RegularExpressions.Regex.Replace(mapaString, "(?:" + (int)mode + ")", "1");
                        for (int j = 0; j < 132; j++)
                        {
                            char[] bin = mapaString.Substring(j * 8, 8).ToCharArray();
                            Array.Reverse(bin);
                            mapa[j + 1] = Convert.ToByte(Convert.ToString(Convert.ToInt32(new string(bin), 2), 10));
                        }
                        break;
                }
            }

            return mapa;
        }
        /// <summary>
        /// With an access calendar, queues command 19 and then command 18 with the days from the
        /// server, four BCD bytes each: day, month, year minus 2000 and type. 24 December 2025 with
        /// type 1 gives 0x24, 0x12, 0x25, 0x01. The 40-byte block fits ten days, and unused slots
        /// stay zero. Without a calendar only command 19 is queued.
        /// </summary>
        private void nestandardniDni()
        {
            if (this.Info.Parametry_PristupovyKalendar != Guid.Empty)
            {
                NestandardniDenInfo[] nestandardniDny = this.Linka.ServerConnector.Dej10NestandardnichDnu(this.Info.Parametry_PristupovyKalendar);

                this.SendMessageRecording(19, null);

                byte[] data = new byte[40];
                int i = 0;
                foreach (NestandardniDenInfo info in nestandardniDny)
                {
                    data[i++] = Util.GetBCDCode(info.Datum.Day);
                    data[i++] = Util.GetBCDCode(info.Datum.Month);
                    data[i++] = Util.GetBCDCode(info.Datum.Year - 2000);
                    data[i++] = Util.GetBCDCode((int)info.Typ);
                }
                this.SendMessageRecording(18, data);
            }
            else
            {
                this.SendMessageRecording(19, null);
            }
        }
        /// <summary>
        /// Queues command 32 with two 16-bit capacities, high byte first: identifiers plus 20
        /// percent (at least 300), and twice the conditional cards (at least 1000). 1000
        /// identifiers and 700 cards give 1200 and 1400, sent as 04 B0 05 78.
        /// </summary>
        private void nastevniPoctuOsobAPodminenychKaret()
        {
            int pocetIdentifikatoru = TempDBWorker.DejPocetIdentifikatoru(this.Id);
            pocetIdentifikatoru = (int)(pocetIdentifikatoru * 1.2);
            if (pocetIdentifikatoru < MIN_PERSON_RECORD_COUNT)
            {
                pocetIdentifikatoru = MIN_PERSON_RECORD_COUNT;
            }

            int pocetPodminenychKaret = TempDBWorker.DejPocetPodminenychKaret(this.Id);
            pocetPodminenychKaret = pocetPodminenychKaret * 2;
            if (pocetPodminenychKaret < MIN_CONDITIONAL_CARD_COUNT)
            {
                pocetPodminenychKaret = MIN_CONDITIONAL_CARD_COUNT;
            }

            byte[] data = new byte[4];
            data[0] = (byte)(pocetIdentifikatoru / 256);
            data[1] = (byte)(pocetIdentifikatoru % 256);
            data[2] = (byte)(pocetPodminenychKaret / 256);
            data[3] = (byte)(pocetPodminenychKaret % 256);
            this.SendMessageRecording(32, data);
        }
        /// <summary>
        /// Queues only the identifier capacity of the method above, with command 22.
        /// </summary>
        private void nastaveniPoctuOsob()
        {
            int pocetIdentifikatoru = TempDBWorker.DejPocetIdentifikatoru(this.Id);
            pocetIdentifikatoru = (int)(pocetIdentifikatoru * 1.2);
            if (pocetIdentifikatoru < MIN_PERSON_RECORD_COUNT)
            {
                pocetIdentifikatoru = MIN_PERSON_RECORD_COUNT;
            }

            byte[] data = new byte[2];
            data[0] = (byte)(pocetIdentifikatoru / 256);
            data[1] = (byte)(pocetIdentifikatoru % 256);
            this.SendMessageRecording(22, data);
        }
        /// <summary>
        /// Asks the device directly with command 43 and a 40-byte block holding the Snimac number.
        /// Reply bytes 5 to 8 are a count, lowest byte first, so 05 01 00 00 gives 261.
        /// </summary>
        private int zjistiPocetTemplatesVzarizeni(byte cisloCtecky)
        {
            byte[] data2 = new byte[40];
            data2[0] = cisloCtecky;

            byte[] dataPocetOtisku = this.SendMessage(43, data2);
            return dataPocetOtisku[5] + (dataPocetOtisku[6] * 256) + (dataPocetOtisku[7] * 65536) + (dataPocetOtisku[8] * 16777216);
        }
        /// <summary>
        /// Sends command 50 directly with the Snimac number and the print number, high byte first;
        /// reply byte 0 is the count.
        /// </summary>
        private int zjistiPocetTemplatesProDrzitele(byte cisloCtecky, int CisloOtisku)
        {
            byte[] data2 = new byte[5];
            data2[0] = cisloCtecky;
            data2[1] = (byte)(CisloOtisku >> 24);
            data2[2] = (byte)(CisloOtisku >> 16);
            data2[3] = (byte)(CisloOtisku >> 8);
            data2[4] = (byte)(CisloOtisku);

            byte[] dataPocetOtisku = this.SendMessage(50, data2);
            return dataPocetOtisku[0];
        }
        /// <summary>
        /// Sends this point's stored commands in the order TempDBWorker returns them. Marker
        /// entries set the update times and are deleted. Other commands go through SendMessage with
        /// up to three attempts; after each success the write time is recorded and the state is
        /// restored to what it was when the flush began. A pending forced full update stops the
        /// flush before any further send. The third failure rethrows, leaving the rest of the queue
        /// for a later flush.
        /// </summary>
        protected void FlushRecords()
        {
            // Template count read before the latest attempt at command 44 or 45; the command 44
            // handler compares the count after a failure against it.
            int po4macek = -1;
            StavAktualizace puvodniStavAktualizace = this.Stav.AktualniStav;
            foreach (Prikaz prikaz in TempDBWorker.Prikazy_DejPrikazy(true, this.Id))
            {
                //dokoncovaci prikazy
                if (prikaz.CommandNumber < 0)
                {
                    if (prikaz.CommandNumber == DOKONCENI_PLNE_AKTUALIZACE)
                    {
                        this.casPlneAktualizace = DateTime.Now;
                    }
                    if (prikaz.CommandNumber == DOKONCENI_CASTECNE_AKTUALIZACE)
                    {
                        this.casCastecneAktualizace = DateTime.Now;
                    }

                    // A marker is deleted as soon as it is reached, even if later commands fail.
                    TempDBWorker.Prikazy_Vymazat(prikaz);

                    continue;
                }

                int otiskPrstuCounter = 0;

                while (true)
                {
                    otiskPrstuCounter++;

                    try
                    {
                        if (this.vynutitPlnouAktualizaci)
                        {
                            return;
                        }
                        // Before command 44, the device count for that Snimac and print number is
                        // read. The template is sent only while fewer than ten are there, but the
                        // write time is recorded either way. Command 45 reads the count too.
                        if (prikaz.CommandNumber == 44)
                        {
                            po4macek = this.zjistiPocetTemplatesProDrzitele(prikaz.Data[0],
                                prikaz.Data[1] * 16777216 + prikaz.Data[2] * 65536 + prikaz.Data[3] * 256 + prikaz.Data[4]);
                        }
                        if (prikaz.CommandNumber == 45)
                        {
                            po4macek = this.zjistiPocetTemplatesProDrzitele(prikaz.Data[0],
                                prikaz.Data[1] * 16777216 + prikaz.Data[2] * 65536 + prikaz.Data[3] * 256 + prikaz.Data[4]);
                        }

                        if (prikaz.CommandNumber != 44 || po4macek <= 9)
                        {
                            this.SendMessage((byte)prikaz.CommandNumber, prikaz.Data);
                        }
                        //pokud se podaril prikaz odeslat, aktualizuje datum vypaleni na modulu
                        TempDBWorker.Prikazy_AktualizujCasZapisu(prikaz);

                        // Pri hromadnem odesilani prikazu nemenit stav na Ceka
                        this.Stav.AktualniStav = puvodniStavAktualizace;

                        // Aktualizuje se stav posledni komunikace na OK
                        this.stav.StavPosledniKomunikace = null;

                        this.stav.Prubeh_AktualniPozice++;
                    }
                    catch (TerminalException terminalException)
                    {
                        // Some failures are checked against the device before they count. After
                        // command 46, a 5-second wait and an empty template store end the
                        // attempts. After command 44, a count one higher than before, or above
                        // nine, does the same. After command 45, a count of zero does. Leaving
                        // this way skips recording a write time for the command.
                        if (prikaz.CommandNumber == 46)
                        {
                            Thread.Sleep(5000);
                            if (this.zjistiPocetTemplatesVzarizeni(prikaz.Data[0]) == 0)
                            {
                                break;
                            }
                        }
                        if (prikaz.CommandNumber == 44)
                        {
                            Thread.Sleep(5000);
                            int novypo4macek = this.zjistiPocetTemplatesProDrzitele(
                                prikaz.Data[0],
                                prikaz.Data[1] * 16777216 + prikaz.Data[2] * 65536 + prikaz.Data[3] * 256 + prikaz.Data[4]);
                            if (novypo4macek == po4macek + 1 || novypo4macek > 9)
                            {
                                break;
                            }
                        }
                        if (prikaz.CommandNumber == 45)
                        {
                            Thread.Sleep(3500);
                            int novypo4macek = this.zjistiPocetTemplatesProDrzitele(prikaz.Data[0],
                                prikaz.Data[1] * 16777216 + prikaz.Data[2] * 65536 + prikaz.Data[3] * 256 + prikaz.Data[4]);
                            if (novypo4macek == 0)
                            {
                                break;
                            }
                        }
                        if (this.Stav.AktualniStav != StavAktualizace.OK)
                        {
                            this.Stav.AktualniStav = StavAktualizace.Chyba_AdresovehoBodu;
                        }
                        this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, false);

                        this.Stav.StavPosledniKomunikace = terminalException;
                        // Attempts 1 and 2 are repeated at once; the failure of the third is
                        // thrown to the caller.
                        if (otiskPrstuCounter < 3)
                        {
                            continue;
                        }
                        throw;
                    }
                    catch (TerminalNetworkException terminalNetworkException)
                    {
                        if (this.Stav.AktualniStav != StavAktualizace.OK)
                        {
                            this.Stav.AktualniStav = StavAktualizace.Chyba_SiteAdresovyBodSpravce;
                        }
                        this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, false);

                        this.Stav.StavPosledniKomunikace = terminalNetworkException;
                        if (otiskPrstuCounter < 3)
                        {
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Lists this point's stored commands, passing false as the first argument where
        /// FlushRecords passes true.
        /// </summary>
        internal Prikaz[] DejPrubeh()
        {
            return TempDBWorker.Prikazy_DejPrikazy(false, this.Id);
        }
        /// <summary>
        /// Stores the command for this Id instead of sending it. Progress counts two steps per
        /// command, one here and one when FlushRecords sends it, so queueing 10 commands adds 20 to
        /// Prubeh_Pocet and 10 to Prubeh_AktualniPozice.
        /// </summary>
        protected void SendMessageRecording(Int32 commandNumber, params byte[] data)
        {
            stav.Prubeh_Pocet += 2;
            TempDBWorker.Prikazy_Vygenerovani(commandNumber, data, this.Id);
            stav.Prubeh_AktualniPozice++;
        }
        /// <summary>
        /// Sends directly through the line to this point's hardware address; a point without one
        /// throws. Only a call that returns marks communication as good: it writes a success
        /// diagnostic, clears StavPosledniKomunikace and stamps CasPosledniKomunikace. Exceptions
        /// from the line pass through without these updates.
        /// </summary>
        internal byte[] SendMessage(Byte commandNumber, params byte[] data)
        {
            if (!this.Info.Parametry_HWAdresa.HasValue)
            {
                throw new Exception("SendMessage bez adresy");
            }
            byte[] result = ((BRILAVIOKomunikacniLinka)Linka).SendMessage(commandNumber, data, this.Info.Parametry_HWAdresa.Value);
            this.ZapisDiagnostickeUdalosti(DiagnostickyStav.KomunikaceSeZarizenim, true);
            this.stav.StavPosledniKomunikace = null;
            this.stav.CasPosledniKomunikace = DateTime.Now;
            return result;
        }
    }
}
