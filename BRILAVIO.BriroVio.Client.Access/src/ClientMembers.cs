/*
 * Declares the client-side members of the access agenda clients as virtual methods, grouped into
 * partial classes, so that each query the server services answer has a typed signature here. Every
 * member declared without a body here throws NotImplementedException, so callers get data only
 * from an override. The one computed part is PristupPravoObjektClient's effective-rights trio.
 * Each overload asks the virtual GetPristupPravoObjekt for the object, with a null info argument,
 * and passes the result to RealPristup, which turns any missing level into an empty list. Because
 * they go through that virtual call, the trio throws too unless GetPristupPravoObjekt is
 * overridden.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Členy klientů agend přístupu, které přepisují služby na serveru (AccessCommonService, HlaseniService, ...).
    /// </summary>
    public partial class AccessCommonClient
    {
        /// <summary>
        /// Takes the raw fingerprint template bytes and answers only yes or no. GetFpOsobaId below
        /// takes the same bytes and returns the matching person's id.
        /// </summary>
        public virtual bool ExistsFingerPrint(byte[] template) { throw new NotImplementedException(); }
        /// <summary>
        /// The nullable Guid return type leaves room for a template that matches no person, so
        /// callers must handle null instead of assuming an id.
        /// </summary>
        public virtual Guid? GetFpOsobaId(byte[] template) { throw new NotImplementedException(); }
        /// <summary>
        /// Returns the same GlobalniKonfigurace type as PristupPravoClient.GetGlobalConfig below,
        /// but through the common client and without an argument.
        /// </summary>
        public virtual GlobalniKonfigurace GetAccessGlobalConfig() { throw new NotImplementedException(); }
        /// <summary>
        /// Takes a reader number and returns an int. The signature alone does not say whether the
        /// result is the stored number before or after the update.
        /// </summary>
        public virtual int UpdateCardReaderLastNumber(int readerNumber) { throw new NotImplementedException(); }
    }

    public partial class AccessBaseClient
    {
        /// <summary>
        /// The person and vehicle overloads return the same ObjektIdentifikator type. The compiler
        /// picks the overload from the static type of the argument.
        /// </summary>
        public virtual ObjektIdentifikator GetObjektIdentifikator(Osoba osoba) { throw new NotImplementedException(); }
        public virtual ObjektIdentifikator GetObjektIdentifikator(Vozidlo vozidlo) { throw new NotImplementedException(); }
    }

    public partial class AccessCoreClient
    {
        /// <summary>
        /// GetPristupPravoHW has a user overload and a role overload. The Real variant below exists
        /// only for a user, so no effective-rights call is declared for a role.
        /// </summary>
        public virtual List<PristupPravoHwItem> GetPristupPravoHW(Uzivatel uzivatel) { throw new NotImplementedException(); }
        public virtual List<PristupPravoHwItem> GetPristupPravoHW(Role role) { throw new NotImplementedException(); }
        public virtual List<PristupPravoHwItem> GetRealPristupPravoHW(Uzivatel uzivatel) { throw new NotImplementedException(); }
    }

    public partial class DemoClient
    {
        public virtual DateTime GetServerAktualniCas() { throw new NotImplementedException(); }
    }

    public partial class AdresovyBodClient
    {
        /// <summary>
        /// Reads the properties of one address point. The result is the same AdresovyBodVlastnost
        /// list that the property editor control binds.
        /// </summary>
        public virtual List<AdresovyBodVlastnost> GetVlastnosti(AdresovyBod adresovyBod) { throw new NotImplementedException(); }
    }

    public partial class HlaseniClient
    {
        public virtual List<HlaseniPolozka> GetPolozky(Hlaseni hlaseni) { throw new NotImplementedException(); }
    }

    public partial class HwStrukturaClient
    {
        public virtual HwStruktura GetRoot() { throw new NotImplementedException(); }
    }

    public partial class IdentifikatorClient
    {
        /// <summary>
        /// Looks an identifier up by its string number, not by Guid.
        /// </summary>
        public virtual Identifikator Get(string interniCislo) { throw new NotImplementedException(); }
    }

    public partial class MessengerClient
    {
        /// <summary>
        /// GetDefinice takes the Messenger object, while the list queries below take only its Guid.
        /// Every one of them also takes the user's id, so an override is always given both keys.
        /// </summary>
        public virtual MessengerDefinice GetDefinice(Messenger messenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceUdalostItem> GetDefiniceUdalosti(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceLogickeVazbyVstupuItem> GetDefiniceLogickeVazbyVstupu(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceObjektItem> GetDefiniceObjekty(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceZonaItem> GetDefiniceZony(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceHwItem> GetDefiniceHw(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceAdresovyBodItem> GetDefiniceAdresoveBody(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<MessengerDefiniceSpravceZarizeniItem> GetDefiniceSpravciZarizeni(Guid idMessenger, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// Unlike the definition queries above, this takes only the user id and no messenger.
        /// </summary>
        public virtual List<MessengerAbRecord> GetAbRecords(Guid idUzivatel) { throw new NotImplementedException(); }
    }

    public partial class PristupovyKalendarClient
    {
        public virtual List<PristupovyKalendarPolozka> GetPolozky(PristupovyKalendar pristupovyKalendar) { throw new NotImplementedException(); }
    }

    public partial class SpravceZarizeniClient
    {
        public virtual List<KomunikacniLinka> GetLinky(SpravceZarizeni spravceZarizeni) { throw new NotImplementedException(); }
        /// <summary>
        /// Takes no argument and returns all device managers, while GetLinky above returns the
        /// lines of one manager.
        /// </summary>
        public virtual List<SpravceZarizeni> GetAllSpravce() { throw new NotImplementedException(); }
    }

    public partial class ZonaClient
    {
        /// <summary>
        /// ZonaPristupDataPack calls this with its parent record to fill the zone access rows.
        /// </summary>
        public virtual List<ZonaPristupItem> GetPristup(Zona zona) { throw new NotImplementedException(); }
    }

    public partial class PristupPravoClient
    {
        public virtual List<PristupPravoItem> GetPristupPravo(SkupinaSnimacu skupinaSnimacu) { throw new NotImplementedException(); }
        public virtual List<PristupPravoItem> GetPristupPravo(SkupinaOpravneni skupinaOpravneni) { throw new NotImplementedException(); }
        public virtual List<PristupPravoItem> GetPristupPravo(Identifikator identifikator) { throw new NotImplementedException(); }
        public virtual OsobaOtisky GetBiometrie(Osoba osoba) { throw new NotImplementedException(); }
        /// <summary>
        /// The parameter is written with the Core namespace while the return type is not. A
        /// parameterless overload follows.
        /// </summary>
        public virtual GlobalniKonfigurace GetGlobalConfig(Core.GlobalniKonfigurace globalniKonfigurace) { throw new NotImplementedException(); }
        public virtual GlobalniKonfigurace GetGlobalConfig() { throw new NotImplementedException(); }
    }

    public partial class PristupPravoObjektClient
    {
        /// <summary>
        /// One overload per owner kind: person, vehicle and organisational unit. Each takes a
        /// PristupPravoObjektInfo, and the Real variants below always pass null for it.
        /// </summary>
        public virtual PristupPravoObjekt GetPristupPravoObjekt(Osoba osoba, PristupPravoObjektInfo info) { throw new NotImplementedException(); }
        public virtual PristupPravoObjekt GetPristupPravoObjekt(Vozidlo vozidlo, PristupPravoObjektInfo info) { throw new NotImplementedException(); }
        public virtual PristupPravoObjekt GetPristupPravoObjekt(OrganizacniStruktura organizacniStruktura, PristupPravoObjektInfo info) { throw new NotImplementedException(); }

        /// <summary>
        /// Výsledná přístupová práva objektu: práva, která objekt nese po dědění z nadřazené úrovně
        /// (dědění řeší GetPristupPravoObjekt); objekt bez práv dává prázdný seznam.
        /// </summary>
        public virtual List<PristupPravoItem> GetRealPristupPravoObjekt(Osoba osoba) { return RealPristup(GetPristupPravoObjekt(osoba, null)); }
        public virtual List<PristupPravoItem> GetRealPristupPravoObjekt(Vozidlo vozidlo) { return RealPristup(GetPristupPravoObjekt(vozidlo, null)); }
        public virtual List<PristupPravoItem> GetRealPristupPravoObjekt(OrganizacniStruktura organizacniStruktura) { return RealPristup(GetPristupPravoObjekt(organizacniStruktura, null)); }

        /// <summary>
        /// Static helper shared by the three Real overloads. It returns the Pristup list that the
        /// fetched object holds, not a new list. A null object, null Data or null Pristup each give
        /// a fresh empty list, so callers need no null check. Example: an object whose Data is null
        /// yields a list with Count 0.
        /// </summary>
        static List<PristupPravoItem> RealPristup(PristupPravoObjekt pravo)
        {
            if (pravo == null || pravo.Data == null || pravo.Data.Pristup == null)
                return new List<PristupPravoItem>();
            return pravo.Data.Pristup;
        }
    }

    public partial class PruchodPravoClient
    {
        /// <summary>
        /// idObjekt is nullable while idUzivatel is not, so edit data can be asked for with no
        /// object chosen but always for a known user.
        /// </summary>
        public virtual PruchodPravoEditData GetEditData(PruchodPravoTyp typ, Guid? idObjekt, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<PruchodPravoSkupinaSnimacuHwStrukturaItem> GetSkupinaSnimacuHwStruktura() { throw new NotImplementedException(); }
        /// <summary>
        /// Conditional passages have overloads for all three owner kinds.
        /// </summary>
        public virtual List<PruchodPravoItem> GetPodminenePruchody(Osoba osoba, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<PruchodPravoItem> GetPodminenePruchody(Vozidlo vozidlo, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<PruchodPravoItem> GetPodminenePruchody(OrganizacniStruktura organizacniStruktura, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// Current passages are declared only for a person and a vehicle, not for an organisational
        /// unit.
        /// </summary>
        public virtual List<PruchodPravoItem> GetSoucasnePruchody(Osoba osoba, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<PruchodPravoItem> GetSoucasnePruchody(Vozidlo vozidlo, Guid idUzivatel) { throw new NotImplementedException(); }
    }
}
