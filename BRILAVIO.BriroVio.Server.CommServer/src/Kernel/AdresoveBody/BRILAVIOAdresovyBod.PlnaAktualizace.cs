/*
 * Runs a full update of one address point: it zeroes the progress counters, drops the point's
 * queued commands, reloads identifiers and both kinds of time modes from the server, and then
 * queues the device configuration. Which configuration commands are queued depends on the point's
 * type and, for fingerprints and conditional cards, on its readers. The commands are queued in the
 * order they are called here, ending with the completion marker and a flush. On any exception a
 * failed diagnostic event is written and the exception is rethrown, so AktualniStav keeps the
 * in-progress value set at the start.
 */
using System;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody
{
    partial class BRILAVIOAdresovyBod
    {
        /// <summary>
        /// Plná aktualizace: identifikátory a časové zóny ze serveru nahradí lokální kopii (od ní
        /// se počítá další částečná aktualizace), uloží se časové módy otevírání a docházky a do
        /// fronty se znovu zařadí celé nastavení zařízení (stará fronta se zahodí). Značka na konci
        /// fronty orazítkuje čas plné aktualizace, až je vše odesláno.
        /// </summary>
        private void plnaAktualizace()
        {
            Stav.AktualniStav = StavAktualizace.Probiha_PlnaAktualizace;
            try
            {
                // Cleared before any work, so a request to force another full update that sets it
                // while this run is going on is not overwritten by this method.
                this.vynutitPlnouAktualizaci = false;
                this.stav.Prubeh_Pocet = 0;
                this.stav.Prubeh_AktualniPozice = 0;
                TempDBWorker.Prikazy_Vymazat(this.Id);

                // A type that no case names leaves all three flags false and takes the plain
                // branch below: nastaveniPoctuOsob and nastaveniKonfiguraceUzlu.
                bool modul = false, atc = false, kpKmc = false;
                switch (this.Info.TypAdresovehoBodu)
                {
                    case TypAdresovehoBodu.MODUL_KM:
                    case TypAdresovehoBodu.MODUL_KP:
                    case TypAdresovehoBodu.MODUL_KPA:
                    case TypAdresovehoBodu.MODUL_IO:
                        modul = true;
                        break;
                    case TypAdresovehoBodu.ATC_IO:
                    case TypAdresovehoBodu.ATC_KM:
                    case TypAdresovehoBodu.ATC_KP:
                    case TypAdresovehoBodu.ATC_KPA:
                        atc = true;
                        break;
                    case TypAdresovehoBodu.KP:
                    case TypAdresovehoBodu.KPA:
                    case TypAdresovehoBodu.KMC:
                    case TypAdresovehoBodu.KMC_KAD:
                        kpKmc = true;
                        break;
                }

                // Like the partial update: ATC points take the whole group at their address,
                // the others their own two readers.
                bool loadFP, podmineneKarty;
                if (atc)
                {
                    // The line is asked by the point's hardware address, cast to int.
                    loadFP = this.Linka.JePritomenSnimacOtisku((int)this.Info.Parametry_HWAdresa);
                    podmineneKarty = this.Linka.JsouPodmineneKarty((int)this.Info.Parametry_HWAdresa);
                }
                else
                {
                    // Only readers 0 and 1 are read, so Snimac must hold at least two entries.
                    loadFP = this.Info.Snimac[0].FingerPrint || this.Info.Snimac[1].FingerPrint;
                    podmineneKarty = this.Info.Snimac[0].PodmineneKarty || this.Info.Snimac[1].PodmineneKarty;
                }
                // The result is used twice: for the permission sync and, through PocetSnimacu, for
                // the fingerprint identifiers below.
                GetIdentifiersResult centralDBData = this.Linka.ServerConnector.GetIdentifiersForAP(this.Id, atc, podmineneKarty, loadFP, null);
                TempDBWorker.PlnaSynchronizacePovoleni(centralDBData, this.Id);
                // Both kinds of time mode are stored for every point type.
                TempDBWorker.AktualizujCasoveMody(this.Linka.ServerConnector.DejCasoveMody(CasovyModTyp.ModOtevirani), CasovyModTyp.ModOtevirani);
                TempDBWorker.AktualizujCasoveMody(this.Linka.ServerConnector.DejCasoveMody(CasovyModTyp.ModDochazky), CasovyModTyp.ModDochazky);

                // Worked cases: KMC sets kpKmc and queues the person count with conditional cards
                // and the KP/KMC node configuration. ATC_KP queues the same plus
                // definiceModuluMuticon. MODUL_IO queues only nastaveniKonfiguraceUzlu.
                if (!modul)
                {
                    if (kpKmc || atc)
                    {
                        this.nastevniPoctuOsobAPodminenychKaret();
                        this.nastaveniKonfiguraceUzluKPCaKMC();
                    }
                    else
                    {
                        this.nastaveniPoctuOsob();
                        this.nastaveniKonfiguraceUzlu();
                    }
                    if (atc)
                    {
                        this.definiceModuluMuticon();
                    }
                    // Only the first point on the line queues the reading map, so it goes out once
                    // per line.
                    if (this.Linka.JePrvniNaLince(this))
                    {
                        this.nastaveniMapyVycitani();
                    }
                }
                else
                {
                    this.nastaveniKonfiguraceUzlu();
                }
                if (this.Info.Parametry_Antipassback)
                {
                    this.nastaveniOblastiProAntipassback();
                }
                this.nahraniMapCasovychZon();
                this.command_10_a();
                this.command_10_b();
                this.nastaveniCasovychPasemPoTretinach();
                // Modules skip non-standard days and special cards.
                if (!modul)
                {
                    this.nestandardniDni();
                    this.specialniKarty();
                }
                this.nahraniOsob();
                // Fingerprint order: old templates are erased, new ones imported, cards bound to
                // them, then access modes set. Identifiers are read twice with the same reader
                // count.
                if (loadFP)
                {
                    this.vymazaniTemplatesANastaveniFingerprintu(this);
                    this.importTemplatesOtisku(TempDBWorker.DejIdentifikatory(this.Id, centralDBData.PocetSnimacu), this);
                    this.vazbaKaretNaOtisky();
                    this.modyPristupuSOtiskemPrstu(TempDBWorker.DejIdentifikatory(this.Id, centralDBData.PocetSnimacu), this);
                }

                this.SendMessageRecording(DOKONCENI_PLNE_AKTUALIZACE, new byte[0]);
                this.FlushRecords();

                Stav.AktualniStav = StavAktualizace.OK;
                // Local time, set only after the marker and the flush have been called.
                Stav.CasPosledniAktualizace = DateTime.Now;
                this.ZapisDiagnostickeUdalosti(DiagnostickyStav.PlnaAktualizace, true);
            }
            catch (Exception)
            {
                this.ZapisDiagnostickeUdalosti(DiagnostickyStav.PlnaAktualizace, false);
                // The bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
