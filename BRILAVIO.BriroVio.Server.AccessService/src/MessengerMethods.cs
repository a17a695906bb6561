/*
 * Reads the saved parts of one messenger definition and the address points offered for its
 * actions, turning each row into a client item keyed by the messenger id. The event, object and HW
 * parts fall back to a freshly built tree with nothing chosen when the messenger has no stored
 * rows, so a new definition opens on the current announcements, organisational structure or
 * hardware. Stored parts go through Cist, which binds the id and maps rows, and through Option,
 * which copies a row's stored state onto its item. Every read uses the one shared dataAccess.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Čtení částí definice messengeru (události, logické vazby vstupů, objekty, zóny, HW, adresové body,
    /// správci zařízení) a adresových bodů pro akce; tabulky MessengerDefinice* podle ID_Messenger. Typ, adresa, čtečky,
    /// společné dveře a relé 3 adresového bodu jsou jeho vlastnosti (v1010, v2010, v3000, v4000, v2070, v6170/v6190).
    /// </summary>
    public class MessengerMethods
    {
        /// <summary>
        /// Shared data access for every read; the class keeps no other state, so each call returns
        /// a new list.
        /// </summary>
        private BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        /// <summary>
        /// Returns the stored event tree of the messenger, or the default tree built from all
        /// announcements.
        /// </summary>
        public List<MessengerDefiniceUdalostItem> GetDefiniceUdalosti(Guid idMessenger, Guid idUzivatel)
        {
            List<MessengerDefiniceUdalostItem> udalosti = CistUdalosti(idMessenger);
            // Zero stored rows selects the default tree, whether the definition was never saved or
            // was saved empty, so such a definition always opens on the full list.
            return udalosti.Count > 0 ? udalosti : GetUdalostiHlaseni();
        }

        /// <summary>
        /// Strom událostí definice bez uložených událostí: hlášení (uzel) a jejich položky (listy), nic nevybráno.
        /// </summary>
        private List<MessengerDefiniceUdalostItem> GetUdalostiHlaseni()
        {
            List<MessengerDefiniceUdalostItem> list = new List<MessengerDefiniceUdalostItem>();
            // Maps a database announcement id to its tree node, so all the rows the join gives for
            // one announcement, one per item, hang under one node.
            Dictionary<Guid, MessengerDefiniceUdalostItem> hlaseni = new Dictionary<Guid, MessengerDefiniceUdalostItem>();
            // The LEFT JOIN keeps an announcement without items as one row with a null key, which
            // yields a bare node. Ordering by name, id and key keeps each announcement's rows
            // together and its items in ascending key order.
            dataAccess.ExecuteReader(dataAccess.CreateCommandText(@"SELECT h.ID_Hlaseni, h.Nazev, p.Klavesa, p.Popis FROM Hlaseni h
LEFT JOIN HlaseniPolozka p ON p.ID_Hlaseni = h.ID_Hlaseni ORDER BY h.Nazev, h.ID_Hlaseni, p.Klavesa"),
                delegate(RowDataReader r)
                {
                    Guid idHlaseni = r.Get<Guid>("ID_Hlaseni");
                    MessengerDefiniceUdalostItem uzel;
                    if (!hlaseni.TryGetValue(idHlaseni, out uzel))
                    {
                        // Nodes get a new random id on each call and a code from their position,
                        // taken before Add: the first announcement becomes 001, the second 002.
                        uzel = new MessengerDefiniceUdalostItem(Guid.NewGuid(), null, r.Get<string>("Nazev"), MessengerDefiniceUdalostTyp.Hlaseni, null, null, (hlaseni.Count + 1).ToString("000"), false, false);
                        hlaseni.Add(idHlaseni, uzel);
                        list.Add(uzel);
                    }
                    int? klavesa = r.Get<int?>("Klavesa");
                    // Items are leaves under their node's IdRecord, with the key padded to three
                    // digits: key 5 under node 002 gives 002.005. An item without text is named by
                    // its key, e.g. 5.
                    if (klavesa.HasValue)
                        list.Add(new MessengerDefiniceUdalostItem(Guid.NewGuid(), uzel.IdRecord, r.Get<string>("Popis") ?? klavesa.ToString(), MessengerDefiniceUdalostTyp.HlaseniPolozka, null, null,
                            uzel.NodeCode + "." + klavesa.Value.ToString("000"), true, false));
                });
            return list;
        }

        private List<MessengerDefiniceUdalostItem> CistUdalosti(Guid idMessenger)
        {
            // The query has no ORDER BY, so rows come in the database's order; parents are linked
            // by ID_Parent, not by their position in the list.
            return Cist(idMessenger, "SELECT d.ID_Polozka, d.ID_Parent, d.Nazev, d.Typ, d.Kod, d.Oblast, d.NodeCode, d.IsList, d.OptionValue FROM MessengerDefiniceUdalost d WHERE d.ID_Messenger = @id",
                // the item's area is stored for every type but given only for an event (the other types derive theirs)
                r => new MessengerDefiniceUdalostItem(r.Get<Guid>("ID_Polozka"), r.Get<Guid?>("ID_Parent"), r.Get<string>("Nazev"), (MessengerDefiniceUdalostTyp)r.Get<int>("Typ"),
                    r.Get<int?>("Kod"), r.Get<int>("Typ") == (int)MessengerDefiniceUdalostTyp.Udalost ? (MessengerDefiniceUdalostOblast?)r.Get<int?>("Oblast") : null, r.Get<string>("NodeCode"), r.Get<bool>("IsList"), r.Get<bool?>("OptionValue")));
        }

        public List<MessengerDefiniceLogickeVazbyVstupuItem> GetDefiniceLogickeVazbyVstupu(Guid idMessenger, Guid idUzivatel)
        {
            // One item per stored address point row, with its input and negation; a null Vstup
            // stays null.
            return Cist(idMessenger, "SELECT d.ID_AdresovyBod, d.Vstup, d.Negace FROM MessengerDefiniceLvv d WHERE d.ID_Messenger = @id",
                r => new MessengerDefiniceLogickeVazbyVstupuItem(r.Get<Guid>("ID_AdresovyBod"), (MessengerDefiniceLvvVstup?)r.Get<int?>("Vstup"), r.Get<bool>("Negace")));
        }

        public List<MessengerDefiniceObjektItem> GetDefiniceObjekty(Guid idMessenger, Guid idUzivatel)
        {
            List<MessengerDefiniceObjektItem> objekty = CistObjekty(idMessenger);
            // Same fallback as for events: with no stored object rows, the organisational
            // structure with its persons and vehicles is returned.
            return objekty.Count > 0 ? objekty : GetObjektyStruktura();
        }

        /// <summary>
        /// Strom objektů definice bez uložených objektů: organizační struktura s osobami a vozidly pod ní (typy objektu
        /// průchodů, číslované jako MessengerDefiniceTypObjekt), nic nevybráno.
        /// </summary>
        private List<MessengerDefiniceObjektItem> GetObjektyStruktura()
        {
            List<MessengerDefiniceObjektItem> list = new List<MessengerDefiniceObjektItem>();
            dataAccess.ExecuteReader(dataAccess.CreateCommandProc("proc_PravoPruchodOrgStrSelectList"),
                delegate(RowDataReader r)
                {
                    // TypObjekt comes from the procedure as a number. Only the VseStruktura type
                    // takes the ImageIndex column; other types get null.
                    MessengerDefiniceTypObjekt typ = (MessengerDefiniceTypObjekt)r.Get<int>("TypObjekt");
                    MessengerDefiniceObjektItem item = new MessengerDefiniceObjektItem(r.Get<Guid>("ID_Objekt"), r.Get<Guid?>("ParentID"),
                        typ == MessengerDefiniceTypObjekt.VseStruktura ? (int?)r.Get<int>("ImageIndex") : null, r.Get<string>("Nazev"), typ);
                    // a node under another takes its state from it (2: not chosen as its parent)
                    if (item.IdParent.HasValue)
                        item.Option = 2;
                    list.Add(item);
                });
            return list;
        }

        private List<MessengerDefiniceObjektItem> CistObjekty(Guid idMessenger)
        {
            return Cist(idMessenger, "SELECT d.ID_Polozka, d.ID_Parent, d.ImageIndex, d.Nazev, d.Typ, d.OptionValue FROM MessengerDefiniceObjekt d WHERE d.ID_Messenger = @id",
                r => Option(new MessengerDefiniceObjektItem(r.Get<Guid>("ID_Polozka"), r.Get<Guid?>("ID_Parent"), r.Get<int?>("ImageIndex"), r.Get<string>("Nazev"), (MessengerDefiniceTypObjekt)r.Get<int>("Typ")),
                    (i, o) => i.Option = o, r));
        }

        public List<MessengerDefiniceZonaItem> GetDefiniceZony(Guid idMessenger, Guid idUzivatel)
        {
            // The inner join with Zona drops stored rows whose zone no longer exists, and the name
            // shown is the zone's current one.
            return Cist(idMessenger, "SELECT d.ID_Zona, z.Nazev, d.Vstup, d.Vystup, d.Operator, d.Pocet FROM MessengerDefiniceZona d JOIN Zona z ON z.ID_Zona = d.ID_Zona WHERE d.ID_Messenger = @id",
                r => new MessengerDefiniceZonaItem(r.Get<Guid>("ID_Zona"), r.Get<string>("Nazev"), r.Get<bool>("Vstup"), r.Get<bool>("Vystup"), (MessengerDefiniceZonaOperator?)r.Get<int?>("Operator"), r.Get<int>("Pocet")));
        }

        public List<MessengerDefiniceHwItem> GetDefiniceHw(Guid idMessenger, Guid idUzivatel)
        {
            List<MessengerDefiniceHwItem> hw = CistHw(idMessenger);
            // Same fallback for the HW part, built from the HW tree and both group lists.
            return hw.Count > 0 ? hw : GetHwStruktura();
        }

        /// <summary>
        /// Strom HW definice bez uložené HW: hardwarová struktura (uzly s obrázkem), skupiny snímačů a skupiny oprávnění
        /// (kořeny bez obrázku), nic nevybráno.
        /// </summary>
        private List<MessengerDefiniceHwItem> GetHwStruktura()
        {
            List<MessengerDefiniceHwItem> list = new List<MessengerDefiniceHwItem>();
            // Three reads append in a fixed order. First come the HW nodes in the order the tree
            // procedure sorts them by path, so parents come first; then sensor groups and
            // permission groups, each by name. Root HW nodes start at state 0 and nodes under a
            // parent at 2. Group rows have no parent or image and keep the item's default state.
            dataAccess.ExecuteReader(dataAccess.CreateCommandProc("proc_PravoPruchodHwStrSelectList"),
                r => list.Add(new MessengerDefiniceHwItem(r.Get<Guid>("ID_HwStruktura"), r.Get<Guid?>("ID_HwNadStruktura"), r.Get<int>("ImageIndex"), r.Get<string>("Nazev"), MessengerDefiniceHwStrukturaTyp.HwStruktura)
                    { Option = r.Get<Guid?>("ID_HwNadStruktura").HasValue ? 2 : 0 }));
            dataAccess.ExecuteReader(dataAccess.CreateCommandProc("proc_PravoPruchodSkSnimSelectList"),
                r => list.Add(new MessengerDefiniceHwItem(r.Get<Guid>("ID_SkupinaSnimacu"), null, null, r.Get<string>("Nazev"), MessengerDefiniceHwStrukturaTyp.SkupinaSnimacu)));
            dataAccess.ExecuteReader(dataAccess.CreateCommandText("SELECT s.ID_SkupinaOpravneni, s.Nazev FROM SkupinaOpravneni s ORDER BY s.Nazev"),
                r => list.Add(new MessengerDefiniceHwItem(r.Get<Guid>("ID_SkupinaOpravneni"), null, null, r.Get<string>("Nazev"), MessengerDefiniceHwStrukturaTyp.SkupinaOpravneni)));
            return list;
        }

        private List<MessengerDefiniceHwItem> CistHw(Guid idMessenger)
        {
            return Cist(idMessenger, "SELECT d.ID_Polozka, d.ID_Parent, d.ImageIndex, d.Nazev, d.Typ, d.OptionValue FROM MessengerDefiniceHw d WHERE d.ID_Messenger = @id",
                r => Option(new MessengerDefiniceHwItem(r.Get<Guid>("ID_Polozka"), r.Get<Guid?>("ID_Parent"), r.Get<int?>("ImageIndex"), r.Get<string>("Nazev"), (MessengerDefiniceHwStrukturaTyp)r.Get<int>("Typ")),
                    (i, o) => i.Option = o, r));
        }

        public List<MessengerDefiniceAdresovyBodItem> GetDefiniceAdresoveBody(Guid idMessenger, Guid idUzivatel)
        {
            // Address points have no fallback: a messenger without stored rows gets an empty list.
            return Cist(idMessenger, "SELECT d.ID_Polozka, d.ID_Parent, d.Nazev, d.Typ, d.TypSnimac, d.OptionValue FROM MessengerDefiniceAdresovyBod d WHERE d.ID_Messenger = @id",
                r => Option(new MessengerDefiniceAdresovyBodItem(r.Get<Guid>("ID_Polozka"), r.Get<Guid?>("ID_Parent"), r.Get<string>("Nazev"), (MessengerDefiniceAdresovyBodTyp)r.Get<int>("Typ"), (SnimacTyp?)r.Get<int?>("TypSnimac")),
                    (i, o) => i.Option = o, r));
        }

        public List<MessengerDefiniceSpravceZarizeniItem> GetDefiniceSpravciZarizeni(Guid idMessenger, Guid idUzivatel)
        {
            return Cist(idMessenger, "SELECT d.ID_Polozka, d.ID_Parent, d.ImageIndex, d.Nazev, d.OptionValue FROM MessengerDefiniceSpravceZarizeni d WHERE d.ID_Messenger = @id",
                r => Option(new MessengerDefiniceSpravceZarizeniItem(r.Get<Guid>("ID_Polozka"), r.Get<Guid?>("ID_Parent"), r.Get<int>("ImageIndex"), r.Get<string>("Nazev")),
                    (i, o) => i.Option = o, r));
        }

        public List<MessengerAbRecord> GetAbRecords(Guid idUzivatel)
        {
            List<MessengerAbRecord> list = new List<MessengerAbRecord>();
            // Lists every address point by name, with settings read through the Abv functions,
            // each taking the property's value or else its default. The flags are COALESCEd to 0
            // and never come back null. Vvr3 is true when v6170 or v6190 is true, a missing one
            // counting as false. Typ and Adresa stay null when the point has no such value.
            dataAccess.ExecuteReader(dataAccess.CreateCommandText(@"SELECT a.ID_AdresovyBod, a.ID_KomunikacniLinka, a.Nazev, AbvInt(a.ID_AdresovyBod, 'v1010') AS Typ, AbvInt(a.ID_AdresovyBod, 'v2010') AS Adresa,
    COALESCE(AbvBool(a.ID_AdresovyBod, 'v2070'), 0) AS SpolecneDvere, COALESCE(AbvBool(a.ID_AdresovyBod, 'v3000'), 0) AS Snimac1, COALESCE(AbvBool(a.ID_AdresovyBod, 'v4000'), 0) AS Snimac2,
    COALESCE(AbvBool(a.ID_AdresovyBod, 'v6170') OR AbvBool(a.ID_AdresovyBod, 'v6190'), 0) AS Vvr3
FROM AdresovyBod a ORDER BY a.Nazev"),
                delegate(RowDataReader r)
                {
                    list.Add(new MessengerAbRecord(r.Get<Guid>("ID_AdresovyBod"), r.Get<Guid?>("ID_KomunikacniLinka"), r.Get<string>("Nazev"), (AdresovyBodTyp?)r.Get<int?>("Typ"),
                        r.Get<int?>("Adresa"), r.Get<bool>("SpolecneDvere"), r.Get<bool>("Snimac1"), r.Get<bool>("Snimac2"), r.Get<bool>("Vvr3")));
                });
            return list;
        }

        /// <summary>
        /// The item classes share no setter, so the caller passes one. The row must carry an
        /// OptionValue column, and a null there leaves the item's default state.
        /// </summary>
        private static T Option<T>(T item, Action<T, int> nastavit, RowDataReader r)
        {
            int? option = r.Get<int?>("OptionValue");
            if (option.HasValue)
                nastavit(item, option.Value);
            return item;
        }

        private List<T> Cist<T>(Guid idMessenger, string sql, Func<RowDataReader, T> radek)
        {
            List<T> list = new List<T>();
            System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
            // Every statement passed in must use @id, which is bound here to the messenger id;
            // each row is mapped by radek and appended in reader order.
            dataAccess.CreateParameter(command, "id", idMessenger);
            dataAccess.ExecuteReader(command, delegate(RowDataReader r) { list.Add(radek(r)); });
            return list;
        }
    }
}
