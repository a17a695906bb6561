/*
 * Remoting object that forwards a client's control calls to the address points that the static
 * Spravce finds. Spravce must be set before the first call. Calls that take many ids act on each
 * point the lookup returns. Calls for a single terminal go through terminal, which throws
 * ArgumentException when no point is found. The object returns a null lease, so it stays alive for
 * as long as it is hosted.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody;

namespace BRILAVIO.BriroVio.Server.CommServer
{
    /// <summary>
    /// Ovládání správce zařízení pro klienty (monitor): zveřejněno remotingem pod jménem
    /// OvladaniSpravce.rem na portu RemoteAdminPort (viz CommServer.exe.config). Drží běžícího
    /// správce a adresu služby DataProSpravce na aplikačním serveru.
    /// </summary>
    public class OvladaniSpravce : MarshalByRefObject, IOvladaniSpravce
    {
        internal static SpravceZarizeni Spravce;
        internal static string DataProSpravceRemUrl;

        /// <summary>
        /// Returning null gives the remoting object an unlimited lifetime.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private static List<AdresovyBod> body(Guid[] ids)
        {
            return Spravce.NajdiAdresovyBod(ids);
        }

        private static BRILAVIOAdresovyBod terminal(Guid id)
        {
            // The first point found is returned. The cast throws InvalidCastException if that
            // point is not a BRILAVIOAdresovyBod.
            foreach (AdresovyBod ab in body(new Guid[] { id }))
                return (BRILAVIOAdresovyBod)ab;
            throw new ArgumentException("Adresový bod " + id + " správce nezná");
        }

        public StavAdresovehoBodu DejStavAdresovehoBodu(Guid adresovyBodId)
        {
            // Unlike terminal, an unknown id gives null here instead of an exception.
            foreach (AdresovyBod ab in body(new Guid[] { adresovyBodId }))
                return ab.Stav;
            return null;
        }

        public List<DateTime> DejCasAdresovehoBodu(params Guid[] adresovyBodId)
        {
            List<DateTime> l = new List<DateTime>();
            // One time per point found, in the lookup's order, so the list can be shorter than the
            // ids passed in.
            foreach (AdresovyBod ab in body(adresovyBodId))
                l.Add(ab.DejCas());
            return l;
        }

        public void NastavCasAdresovehoBodu(DateTime cas, params Guid[] adresovyBodId)
        {
            foreach (AdresovyBod ab in body(adresovyBodId))
                ab.NastavCas(cas);
        }

        public List<KonfiguraceTerminalu> DejKonfiguraciTerminalu(params Guid[] adresovyBodId)
        {
            List<KonfiguraceTerminalu> l = new List<KonfiguraceTerminalu>();
            foreach (AdresovyBod ab in body(adresovyBodId))
                l.Add(((BRILAVIOAdresovyBod)ab).DejKonfiguraci());
            return l;
        }

        public byte[] DejVypisRAM(Guid adresovyBodId)
        {
            return terminal(adresovyBodId).DejVypisRAM();
        }

        public void PlnaAktualizaceAdresovehoBodu(Guid[] ids)
        {
            foreach (AdresovyBod ab in body(ids))
                ab.VynutitPlnouAktualizaci();
        }

        public void AutomatickaAktualizaceFirmwareAdresovehoBodu(Guid[] ids)
        {
            foreach (AdresovyBod ab in body(ids))
                ((BRILAVIOAdresovyBod)ab).SpustAktualizaciFirmware();
        }

        public void ResetAdresovehoBodu(Guid[] ids)
        {
            foreach (AdresovyBod ab in body(ids))
                ab.Reset();
        }

        public void NahrajFirmware(FirmwareUpdateInfo firmware, Guid adresovyBodId)
        {
            terminal(adresovyBodId).NahrajFirmware(firmware);
        }

        public Prikaz[] DejPrubeh(Guid guid)
        {
            return terminal(guid).DejPrubeh();
        }

        /// <summary>
        /// A raw command with its data, sent through the terminal's own SendMessage.
        /// </summary>
        public byte[] SendMessage(Guid adresovyBodId, byte commandNumber, params byte[] data)
        {
            return terminal(adresovyBodId).SendMessage(commandNumber, data);
        }
    }
}
