/*
 * Maps each client proxy class to a server endpoint URL so that creating one of these classes with
 * new connects to a remote object instead of building a local one. One configured mask string is
 * combined with a fixed name for each class. Register must run once at startup, before any of the
 * 74 listed client types is instantiated; a type created before that stays a local object.
 */
using System.Configuration;
using System.Runtime.Remoting;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;

namespace BRILAVIO.BriroVio.Remoting
{
    /// <summary>
    /// Holds no state; everything it does happens inside Register, and the registrations it makes
    /// are kept by the remoting runtime for the whole application domain.
    /// </summary>
    public static class ClientRemoting
    {
        /// <summary>
        /// Reads the URL mask once, then registers each client type in turn under a URL built from
        /// that mask. Nothing is contacted over the network here; a server is reached only when a
        /// method is first called on a proxy. A second call in the same application domain is
        /// rejected by the remoting runtime, because each type may be redirected only once.
        /// </summary>
        public static void Register()
        {
            // AppSettings returns null when the RemoteMask key is absent, and the first
            // string.Format then throws ArgumentNullException before anything is registered. The
            // mask must hold a {0} placeholder, and any literal braces must be doubled. For
            // example, the mask "X{0}Y" formats to "XRecordY" for the first entry. A mask without
            // {0} gives every type the same URL, and a placeholder such as {1} raises a
            // FormatException.
            string mask = ConfigurationManager.AppSettings["RemoteMask"];
            // Global
            RemotingConfiguration.RegisterWellKnownClientType(typeof(RecordClient), string.Format(mask, "Record"));
            // Each name passed to string.Format has to match exactly the name under which the
            // server publishes that object. A mismatch does not fail here. It fails only on the
            // first remote call through the proxy.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(NavigatorClient), string.Format(mask, "Navigator"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(CommonClient), string.Format(mask, "Common"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(FormManagerClient), string.Format(mask, "FormManager"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ConfigManagerClient), string.Format(mask, "ConfigManager"));
            // Core
            RemotingConfiguration.RegisterWellKnownClientType(typeof(UzivatelskySloupecClient), string.Format(mask, "UzivatelskySloupec"));
            // The comment headings only group the lines. Registration order has no effect, so a
            // new client type can be added anywhere in the method, as long as it gets its own line
            // with its own endpoint name.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(UzivatelClient), string.Format(mask, "Uzivatel"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(RoleClient), string.Format(mask, "Role"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ZurnalClient), string.Format(mask, "Zurnal"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(TiskovaSestavaClient), string.Format(mask, "TiskovaSestava"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(GlobalniKonfiguraceClient), string.Format(mask, "GlobalniKonfigurace"));
            // Base
            RemotingConfiguration.RegisterWellKnownClientType(typeof(CinnostClient), string.Format(mask, "Cinnost"));
            // Each typeof argument must be the proxy class that calling code creates with new.
            // Registering a different class leaves the one actually used unredirected, so it runs
            // locally.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(CinnostTypClient), string.Format(mask, "CinnostTyp"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(OrganizacniStrukturaClient), string.Format(mask, "OrganizacniStruktura"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(OrganizacniStrukturaTypClient), string.Format(mask, "OrganizacniStrukturaTyp"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(VozidloClient), string.Format(mask, "Vozidlo"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(OsobaClient), string.Format(mask, "Osoba"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ObjektPravoClient), string.Format(mask, "ObjektPravo"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(BaseUzivatelClient), string.Format(mask, "BaseUzivatel"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PracovniJednotkaClient), string.Format(mask, "PracovniJednotka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(NakladovyOkruhClient), string.Format(mask, "NakladovyOkruh"));
            // Access
            RemotingConfiguration.RegisterWellKnownClientType(typeof(HlaseniClient), string.Format(mask, "Hlaseni"));
            // Each type is registered as a well-known, server-activated object. The client never
            // controls the server object's lifetime. Whether calls share one server instance or
            // get a fresh one depends on how the server publishes the name.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(HwStrukturaTypClient), string.Format(mask, "HwStrukturaTyp"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ModAktualizaceClient), string.Format(mask, "ModAktualizace"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ModDochazkaClient), string.Format(mask, "ModDochazka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ModOteviraniClient), string.Format(mask, "ModOtevirani"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ModPristupClient), string.Format(mask, "ModPristup"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ParametrSnimaceOtiskuClient), string.Format(mask, "ParametrSnimaceOtisku"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PristupovyKalendarClient), string.Format(mask, "PristupovyKalendar"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ZonaClient), string.Format(mask, "Zona"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SpravceZarizeniClient), string.Format(mask, "SpravceZarizeni"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(KomunikacniLinkaClient), string.Format(mask, "KomunikacniLinka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(AdresovyBodClient), string.Format(mask, "AdresovyBod"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SkupinaOpravneniClient), string.Format(mask, "SkupinaOpravneni"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SkupinaSnimacuClient), string.Format(mask, "SkupinaSnimacu"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PrijataDataClient), string.Format(mask, "PrijataData"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(IdentifikatorClient), string.Format(mask, "Identifikator"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(HwStrukturaClient), string.Format(mask, "HwStruktura"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(HwStrukturaFyzickaClient), string.Format(mask, "HwStrukturaFyzicka"));
            // Like every other line, this entry only sets the endpoint for the type. A failure of
            // the server or the network shows up later as an exception from the proxy call, not
            // from this registration.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(MessengerClient), string.Format(mask, "Messenger"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PristupPravoClient), string.Format(mask, "PristupPravo"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(AccessBaseClient), string.Format(mask, "AccessBase"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PristupPravoObjektClient), string.Format(mask, "PristupPravoObjekt"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(AccessCoreClient), string.Format(mask, "AccessCore"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PruchodPravoClient), string.Format(mask, "PruchodPravo"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(MonitorClient), string.Format(mask, "Monitor"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(AccessCommonClient), string.Format(mask, "AccessCommon"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(GlobalniHlaseniClient), string.Format(mask, "GlobalniHlaseni"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(DemoClient), string.Format(mask, "Demo"));
            // Catering
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SkupinaPokrmuClient), string.Format(mask, "SkupinaPokrmu"));
            // Renaming an endpoint string on this side alone breaks the link to the server. The
            // name has to change in both places together.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(DruhJidlaClient), string.Format(mask, "DruhJidla"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PokrmClient), string.Format(mask, "Pokrm"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(VydejnaClient), string.Format(mask, "Vydejna"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(TypJidlaClient), string.Format(mask, "TypJidla"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(VydejniMistoClient), string.Format(mask, "VydejniMisto"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(JidelnicekClient), string.Format(mask, "Jidelnicek"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(KategorieClient), string.Format(mask, "Kategorie"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ObjednaciMistoClient), string.Format(mask, "ObjednaciMisto"));
            // Attendance
            RemotingConfiguration.RegisterWellKnownClientType(typeof(MistniKalendarClient), string.Format(mask, "MistniKalendar"));
            // An exception from any registration stops the method there, so the types on the lines
            // after it stay unregistered and would be created locally.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SvatekClient), string.Format(mask, "Svatek"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SablonaKalendareClient), string.Format(mask, "SablonaKalendare"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(TypSmenyClient), string.Format(mask, "TypSmeny"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ModelPracovniDobyClient), string.Format(mask, "ModelPracovniDoby"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(SmenaClient), string.Format(mask, "Smena"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(MzdovaSlozkaClient), string.Format(mask, "MzdovaSlozka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PolozkaSablonyClient), string.Format(mask, "PolozkaSablony"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(PlanovanaSmenaClient), string.Format(mask, "PlanovanaSmena"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(OsobaDochazkaClient), string.Format(mask, "OsobaDochazka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ZamestnanecClient), string.Format(mask, "Zamestnanec"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(AttendanceCommonClient), string.Format(mask, "AttendanceCommon"));
            // ImportExport
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ImpExpDefiniceClient), string.Format(mask, "ImpExpDefinice"));
            // The name is inserted into the mask as given, with no escaping. It must therefore be
            // a valid URL segment, which these plain alphanumeric names are.
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ImpExpDavkaClient), string.Format(mask, "ImpExpDavka"));
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ImpExpLogClient), string.Format(mask, "ImpExpLog"));
            // ImportExportModules
            RemotingConfiguration.RegisterWellKnownClientType(typeof(ImpExpModuleClient), string.Format(mask, "ImpExpModule"));
        }
    }
}
