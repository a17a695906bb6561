/*
 * Server-side data packs that load and store detail data of access-module records. They cover
 * rights to HW structure nodes, held identifiers, fingerprints, access settings, zone passages,
 * communication lines, calendar days, message items, address-point properties and passages.
 * LoadData reads rows for ParentRecord.IdRecordForDataLoad into Data through Cist, which takes
 * SQL, a row callback and name/value parameter pairs. Save mostly deletes every row of
 * ParentRecord.IdRecord and inserts Data again through Prikaz, so the stored rows mirror Data;
 * Delete removes those rows. Linked records are loaded through their services. AccessUtils
 * normalises IP address text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Práva přístupu objektu (skupina oprávnění, organizační struktura, identifikátor, skupina snímačů)
    /// k uzlům HW struktury (tabulka PravoPristup); Data = strom HW struktury s volbami objektu.
    /// </summary>
    public abstract class PristupPravoServerDataPack : BaseServerDataPack
    {
        public override void LoadData()
        {
            List<PristupPravoItem> list = new List<PristupPravoItem>();
            Dictionary<Guid, ModPristup> mody = new Dictionary<Guid, ModPristup>();
            // The LEFT JOIN returns every HW structure node, with null rights where the object has
            // no row. Data is therefore the whole tree sorted by name, not only the stored rows.
            Cist(@"SELECT h.ID_HwStruktura, h.ID_Parent, h.ImageIndex AS Typ, h.Nazev, p.OptionAccess, p.OptionAttendance, p.OptionProduction, p.ID_ModPristup, p.PlatnostOd, p.PlatnostDo, p.Rezim
FROM HwStrukturaStrom h LEFT JOIN PravoPristup p ON p.ID_HwStruktura = h.ID_HwStruktura AND p.ID_Objekt = @id ORDER BY h.Nazev", delegate(RowDataReader r)
            {
                PristupPravoItem item = new PristupPravoItem(r.Get<Guid>("ID_HwStruktura"), r.Get<Guid?>("ID_Parent"), r.Get<int>("Typ"), r.Get<string>("Nazev"), true, true, true);
                // Missing options read as 0, the same value Save treats as no option.
                item.OptionAccess = r.Get<int?>("OptionAccess") ?? 0;
                item.OptionAttendance = r.Get<int?>("OptionAttendance") ?? 0;
                item.OptionProduction = r.Get<int?>("OptionProduction") ?? 0;
                Guid? idMod = r.Get<Guid?>("ID_ModPristup");
                if (idMod.HasValue)
                {
                    // Each access mode is fetched once per load and shared by all nodes that point
                    // to it.
                    if (!mody.ContainsKey(idMod.Value))
                        mody[idMod.Value] = new ModPristupService().Get(idMod.Value, Guid.Empty, false);
                    item.ModPristup = mody[idMod.Value];
                    item.DirectModPristup = true;
                }
                item.PlatnostOd = r.Get<DateTime?>("PlatnostOd");
                // A Direct flag is true only when the node's own row holds the value. A null
                // column leaves the value null and the flag false.
                item.DirectPlatnostOd = item.PlatnostOd.HasValue;
                item.PlatnostDo = r.Get<DateTime?>("PlatnostDo");
                item.DirectPlatnostDo = item.PlatnostDo.HasValue;
                int? rezim = r.Get<int?>("Rezim");
                item.Rezim = rezim.HasValue ? (PristupPravoRezim?)rezim.Value : null;
                item.DirectRezim = rezim.HasValue;
                // Marks the filled item as unchanged.
                item.Changed = false;
                list.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            Data = list;
        }

        /// <summary>
        /// Uloží jen uzly s volbou nebo vlastním údajem (ostatní dědí od nadřízeného).
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Rewrites the object's whole set: all its rows are deleted, then one row is inserted
            // per item that has something of its own.
            Prikaz(dataAccess, "DELETE FROM PravoPristup WHERE ID_Objekt = @id", "id", ParentRecord.IdRecord);
            foreach (PristupPravoItem item in (List<PristupPravoItem>)Data ?? new List<PristupPravoItem>())
            {
                // Example: a node with all three options at 0 and no Direct flag gets no row. On
                // the next load it comes back from the LEFT JOIN with zeros and nulls.
                if (item.OptionAccess == 0 && item.OptionAttendance == 0 && item.OptionProduction == 0 && !item.DirectModPristup && !item.DirectPlatnostOd && !item.DirectPlatnostDo && !item.DirectRezim)
                    continue;
                // A mode, date or regime is written only when its Direct flag is set, otherwise
                // NULL. The (object) casts give the conditional operator a type shared with null,
                // and NOW(3) lets the database fill in the change time.
                Prikaz(dataAccess, @"INSERT INTO PravoPristup (ID_Objekt, ID_HwStruktura, OptionAccess, OptionAttendance, OptionProduction, ID_ModPristup, PlatnostOd, PlatnostDo, Rezim, ID_Zmenil, CasZmeny)
VALUES (@id, @hw, @a, @d, @v, @mod, @od, @do, @rezim, @zmenil, NOW(3))", "id", ParentRecord.IdRecord, "hw", item.IdRecord, "a", item.OptionAccess, "d", item.OptionAttendance, "v", item.OptionProduction,
                    "mod", item.DirectModPristup && item.ModPristup != null ? (object)item.ModPristup.IdRecord : null, "od", item.DirectPlatnostOd ? item.PlatnostOd : null,
                    "do", item.DirectPlatnostDo ? item.PlatnostDo : null, "rezim", item.DirectRezim && item.Rezim.HasValue ? (object)(int)item.Rezim.Value : null, "zmenil", idZmenil);
            }
        }

        /// <summary>
        /// Removes all the object's rights rows and always reports success.
        /// </summary>
        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM PravoPristup WHERE ID_Objekt = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// These packs differ only in PrvekAlias. The rows belong to whatever parent record the pack is
    /// attached to.
    /// </summary>
    public class PristupPravoSkupinaOpravneniServerDataPack : PristupPravoServerDataPack
    {
        public override string PrvekAlias { get { return "PristupPravoSkupinaOpravneni"; } }
    }

    public class PristupPravoSkupinaSnimacuServerDataPack : PristupPravoServerDataPack
    {
        public override string PrvekAlias { get { return "PristupPravoSkupinaSnimacu"; } }
    }

    public class PristupPravoIdentifikatorServerDataPack : PristupPravoServerDataPack
    {
        public override string PrvekAlias { get { return "PristupPravoIdentifikator"; } }
    }

    /// <summary>
    /// Práva uživatele nebo role ke HW struktuře (sledování dat, editace přístupu, přímé ovládání).
    /// Skutečná práva uživatele (Real) doplní volby, které uživatel nemá, z jeho rolí.
    /// </summary>
    public class PristupPravoHwServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "PristupPravoHW"; } }

        public override void LoadData()
        {
            // Data holds only the record's own rows; role rights are not merged here.
            Data = Nacist(false);
        }

        /// <summary>
        /// Returns the same tree, but each option that the parent record leaves at 0 is filled from
        /// the roles linked to it through UzivatelRole.
        /// </summary>
        public List<PristupPravoHwItem> GetHwStructPravaReal()
        {
            return Nacist(true);
        }

        private List<PristupPravoHwItem> Nacist(bool real)
        {
            // Indexes nodes by id so the role query below can find the item for each of its rows.
            Dictionary<Guid, PristupPravoHwItem> items = new Dictionary<Guid, PristupPravoHwItem>();
            List<PristupPravoHwItem> list = new List<PristupPravoHwItem>();
            // Reads the record's own rows only; options with no row read as 0.
            Cist(@"SELECT h.ID_HwStruktura, h.ID_Parent, h.ImageIndex AS Typ, h.Nazev, p.OptionWatchData, p.OptionEditAccess, p.OptionDirectControl
FROM HwStrukturaStrom h LEFT JOIN PravoHw p ON p.ID_HwStruktura = h.ID_HwStruktura AND p.ID_Objekt = @id ORDER BY h.Nazev", delegate(RowDataReader r)
            {
                PristupPravoHwItem item = new PristupPravoHwItem(r.Get<Guid>("ID_HwStruktura"), r.Get<Guid?>("ID_Parent"), r.Get<int>("Typ"), r.Get<string>("Nazev"));
                item.OptionWatchData = r.Get<int?>("OptionWatchData") ?? 0;
                item.OptionEditAccess = r.Get<int?>("OptionEditAccess") ?? 0;
                item.OptionDirectControl = r.Get<int?>("OptionDirectControl") ?? 0;
                items[item.IdRecord] = item;
                list.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            if (real)
            {
                // Takes, per node, the highest value of each option over all the record's roles.
                // Example: own OptionWatchData 0 with roles holding 1 and 2 gives 2; own 1 stays 1
                // even if a role has 2.
                Cist(@"SELECT p.ID_HwStruktura, MAX(p.OptionWatchData) AS OptionWatchData, MAX(p.OptionEditAccess) AS OptionEditAccess, MAX(p.OptionDirectControl) AS OptionDirectControl
FROM PravoHw p JOIN UzivatelRole ur ON ur.ID_Role = p.ID_Objekt WHERE ur.ID_Uzivatel = @id GROUP BY p.ID_HwStruktura", delegate(RowDataReader r)
                {
                    PristupPravoHwItem item;
                    // Role rows for a node not in the tree are skipped.
                    if (!items.TryGetValue(r.Get<Guid>("ID_HwStruktura"), out item)) return;
                    if (item.OptionWatchData == 0) item.OptionWatchData = r.Get<int>("OptionWatchData");
                    if (item.OptionEditAccess == 0) item.OptionEditAccess = r.Get<int>("OptionEditAccess");
                    if (item.OptionDirectControl == 0) item.OptionDirectControl = r.Get<int>("OptionDirectControl");
                }, "id", ParentRecord.IdRecordForDataLoad);
            }
            // Clears Changed after both queries, so values filled from roles start unchanged.
            list.ForEach(i => i.Changed = false);
            return list;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Rewrites the whole set: all rows of the record are deleted, then nodes with at least
            // one nonzero option are inserted.
            Prikaz(dataAccess, "DELETE FROM PravoHw WHERE ID_Objekt = @id", "id", ParentRecord.IdRecord);
            foreach (PristupPravoHwItem item in (List<PristupPravoHwItem>)Data ?? new List<PristupPravoHwItem>())
            {
                if (item.OptionWatchData == 0 && item.OptionEditAccess == 0 && item.OptionDirectControl == 0)
                    continue;
                Prikaz(dataAccess, @"INSERT INTO PravoHw (ID_Objekt, ID_HwStruktura, OptionWatchData, OptionEditAccess, OptionDirectControl) VALUES (@id, @hw, @w, @e, @c)",
                    "id", ParentRecord.IdRecord, "hw", item.IdRecord, "w", item.OptionWatchData, "e", item.OptionEditAccess, "c", item.OptionDirectControl);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM PravoHw WHERE ID_Objekt = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Identifikátory osoby nebo vozidla: přiřazené (držitel = objekt) a volné (bez držitele).
    /// </summary>
    public class ObjektIdentifikatorServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "ObjektIdentifikator"; } }

        public override void LoadData()
        {
            List<Guid> prirazene = new List<Guid>();
            List<Guid> neprirazene = new List<Guid>();
            // The WHERE keeps identifiers held by this object and free ones, so a non-null holder
            // here always means this object; the two lists are split on that.
            Cist("SELECT i.ID_Identifikator, i.ID_Drzitel FROM Identifikator i WHERE i.ID_Drzitel = @id OR i.ID_Drzitel IS NULL", delegate(RowDataReader r)
            {
                (r.Get<Guid?>("ID_Drzitel").HasValue ? prirazene : neprirazene).Add(r.Get<Guid>("ID_Identifikator"));
            }, "id", ParentRecord.IdRecordForDataLoad);
            IdentifikatorService service = new IdentifikatorService();
            // GetRecords is called only for non-empty id lists; an empty side gets an empty list.
            Data = new ObjektIdentifikator(prirazene.Count == 0 ? new List<Identifikator>() : service.GetRecords(prirazene),
                neprirazene.Count == 0 ? new List<Identifikator>() : service.GetRecords(neprirazene));
        }

        /// <summary>
        /// Nové a změněné identifikátory zapíše služba identifikátorů; přiřazené dostanou držitele, ostatní dříve přiřazené ho ztratí.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            ObjektIdentifikator data = (ObjektIdentifikator)Data;
            if (data == null) return;
            // Goes through the assigned identifiers plus the unassigned ones already stored, and
            // Distinct drops repeats by the type's equality. A new identifier left unassigned is
            // not created.
            foreach (Identifikator identifikator in data.IdentifikatoryPrirazene.Concat(data.IdentifikatoryNeprirazene.Where(i => !i.IsNew)).Distinct())
            {
                // nová karta (přečtená snímačem) se zakládá službou identifikátorů s jejími kontrolami (vnitřní číslo, licence),
                // karta, které záložka dala stav (přiřazená, odebraná, ztracená), platnost, poznámku ap., se jí mění;
                // odmítnutá dává potíže služby dřív, než se držitelé změní
                if (identifikator.IsNew || identifikator.Changed)
                {
                    ExecRecordResponse odpoved;
                    // This service is built on the given dataAccess, unlike the parameterless one
                    // used while loading.
                    new IdentifikatorService(dataAccess).ExecRecord(new ExecRecordRequest(identifikator, identifikator.IsNew ? ExecRecordType.etInsert : ExecRecordType.etUpdate, idZmenil), out odpoved);
                    // A non-OK response throws ExecTroublesException with the troubles and the
                    // result name, ending Save before the holder updates below. A null response
                    // does not throw.
                    if (odpoved != null && odpoved.ExecResult != ExecRecordResult.erOK)
                        throw new ExecTroublesException(odpoved.ExecTroubles, odpoved.ExecResult.ToString());
                }
            }
            // Holders are reset and then set: every identifier held by the object is released, and
            // each assigned one gets it. Example: with A and B held and B and C now assigned, A
            // ends up free while B and C are held.
            Prikaz(dataAccess, "UPDATE Identifikator SET ID_Drzitel = NULL WHERE ID_Drzitel = @id", "id", ParentRecord.IdRecord);
            foreach (Identifikator identifikator in data.IdentifikatoryPrirazene)
            {
                Prikaz(dataAccess, "UPDATE Identifikator SET ID_Drzitel = @id WHERE ID_Identifikator = @ident", "id", ParentRecord.IdRecord, "ident", identifikator.IdRecord);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            // Only the holder link is removed; the identifier records remain.
            Prikaz(dataAccess, "UPDATE Identifikator SET ID_Drzitel = NULL WHERE ID_Drzitel = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Otisky prstů osoby s platností a blokací (tabulka OsobaOtisk, jeden řádek na prst).
    /// </summary>
    public class OsobaBiometrieServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "OsobaBiometrie"; } }

        public override void LoadData()
        {
            OsobaOtisky otisky = null;
            // Only one header is kept: with several rows the last one wins, and with none a
            // default OsobaOtisky is used.
            Cist("SELECT o.PlatnostOd, o.PlatnostDo, o.Blokace FROM OsobaBiometrie o WHERE o.ID_Osoba = @id", delegate(RowDataReader r)
            {
                otisky = new OsobaOtisky(r.Get<DateTime?>("PlatnostOd"), r.Get<DateTime?>("PlatnostDo"), r.Get<bool>("Blokace"));
            }, "id", ParentRecord.IdRecordForDataLoad);
            otisky = otisky ?? new OsobaOtisky();
            // The finger list is always non-null after load, even with no fingerprints stored.
            otisky.FingerMarkItems = new List<FingerMarkItem>();
            Cist("SELECT o.FingerType, o.MarkA, o.MarkB, o.MarkC, o.QualityA, o.QualityB, o.QualityC FROM OsobaOtisk o WHERE o.ID_Osoba = @id ORDER BY o.FingerType", delegate(RowDataReader r)
            {
                // FingerType is stored as an int and cast back, and rows come ordered by it.
                FingerMarkItem item = new FingerMarkItem((FingerType)r.Get<int>("FingerType"));
                item.MarkA = r.Get<byte[]>("MarkA");
                item.MarkB = r.Get<byte[]>("MarkB");
                item.MarkC = r.Get<byte[]>("MarkC");
                item.QualityA = r.Get<int>("QualityA");
                item.QualityB = r.Get<int>("QualityB");
                item.QualityC = r.Get<int>("QualityC");
                otisky.FingerMarkItems.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            Data = otisky;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            OsobaOtisky otisky = (OsobaOtisky)Data;
            // Null Data leaves the stored rows alone.
            if (otisky == null) return;
            // Delete clears both tables first. The header row is then always written, even with no
            // fingers, followed by one row per finger.
            Delete(dataAccess, idZmenil, null);
            Prikaz(dataAccess, "INSERT INTO OsobaBiometrie (ID_Osoba, PlatnostOd, PlatnostDo, Blokace) VALUES (@id, @od, @do, @blokace)",
                "id", ParentRecord.IdRecord, "od", otisky.PlatnostOd, "do", otisky.PlatnostDo, "blokace", otisky.Blokace);
            foreach (FingerMarkItem item in otisky.FingerMarkItems ?? new List<FingerMarkItem>())
            {
                Prikaz(dataAccess, @"INSERT INTO OsobaOtisk (ID_Osoba, FingerType, MarkA, MarkB, MarkC, QualityA, QualityB, QualityC) VALUES (@id, @typ, @a, @b, @c, @qa, @qb, @qc)",
                    "id", ParentRecord.IdRecord, "typ", (int)item.FingerType, "a", item.MarkA, "b", item.MarkB, "c", item.MarkC, "qa", item.QualityA, "qb", item.QualityB, "qc", item.QualityC);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM OsobaOtisk WHERE ID_Osoba = @id", "id", ParentRecord.IdRecord);
            Prikaz(dataAccess, "DELETE FROM OsobaBiometrie WHERE ID_Osoba = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Nastavení modulu Přístup v globální konfiguraci (jeden řádek tabulky GlobalConfigAccess).
    /// </summary>
    public class GlobalConfigAccessServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "GlobalConfigAccess"; } }

        public override void LoadData()
        {
            GlobalniKonfigurace config = new GlobalniKonfigurace();
            // With no WHERE and no parameter, the whole table is read. With no row the defaults of
            // a new GlobalniKonfigurace stay; with several rows the last one wins.
            Cist(@"SELECT g.SnimacOtiskMinKvalita, g.SnimacOtiskPouzeNej, g.Citlivost, g.Jas, g.FormatAPR, g.VlastniFormatAPR, g.ProgramovatHS, g.ZakazkyHS, g.FormatTWN, g.VlastniFormatTWN, g.CardReaderLastNumber
FROM GlobalConfigAccess g", delegate(RowDataReader r)
            {
                config.SnimacOtiskMinKvalita = r.Get<int>("SnimacOtiskMinKvalita");
                config.SnimacOtiskPouzeNej = r.Get<bool>("SnimacOtiskPouzeNej");
                config.Citlivost = r.Get<int>("Citlivost");
                config.Jas = r.Get<int>("Jas");
                config.FormatAPR = r.Get<int>("FormatAPR");
                config.VlastniFormatAPR = r.Get<string>("VlastniFormatAPR");
                config.ProgramovatHS = r.Get<bool>("ProgramovatHS");
                config.ZakazkyHS = r.Get<string>("ZakazkyHS");
                config.FormatTWN = r.Get<int>("FormatTWN");
                config.VlastniFormatTWN = r.Get<string>("VlastniFormatTWN");
                config.CardReaderLastNumber = r.Get<int>("CardReaderLastNumber");
            });
            config.Changed = false;
            Data = config;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            GlobalniKonfigurace c = (GlobalniKonfigurace)Data;
            if (c == null) return;
            // Empties the table and inserts one row, so it holds exactly the current settings.
            Prikaz(dataAccess, "DELETE FROM GlobalConfigAccess");
            Prikaz(dataAccess, @"INSERT INTO GlobalConfigAccess (SnimacOtiskMinKvalita, SnimacOtiskPouzeNej, Citlivost, Jas, FormatAPR, VlastniFormatAPR, ProgramovatHS, ZakazkyHS, FormatTWN, VlastniFormatTWN, CardReaderLastNumber)
VALUES (@k, @n, @c, @j, @fa, @va, @p, @z, @ft, @vt, @card)", "k", c.SnimacOtiskMinKvalita, "n", c.SnimacOtiskPouzeNej, "c", c.Citlivost, "j", c.Jas, "fa", c.FormatAPR, "va", c.VlastniFormatAPR,
                "p", c.ProgramovatHS, "z", c.ZakazkyHS, "ft", c.FormatTWN, "vt", c.VlastniFormatTWN, "card", c.CardReaderLastNumber);
        }

        /// <summary>
        /// Nastavení patří celé databázi; se záznamem konfigurace se nemaže.
        /// </summary>
        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            return true;
        }
    }

    /// <summary>
    /// Průchody mezi zónami: uzly HW struktury s adresovým bodem a příznakem vstupu/výstupu zóny.
    /// </summary>
    public class ZonaPristupServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "ZonaPristup"; } }

        public override void LoadData()
        {
            List<ZonaPristupItem> list = new List<ZonaPristupItem>();
            // SpolecneDvere comes from a constant FALSE column, so every item is built with false.
            Cist(@"SELECT h.ID_HwStruktura, h.ID_Parent, h.ImageIndex AS Typ, h.Nazev, h.StructNodeCode, h.ID_AdresovyBod, FALSE AS SpolecneDvere, z.Vstup, z.Vystup
FROM HwStrukturaStrom h LEFT JOIN ZonaPristup z ON z.ID_HwStruktura = h.ID_HwStruktura AND z.ID_Zona = @id ORDER BY h.Nazev", delegate(RowDataReader r)
            {
                ZonaPristupItem item = new ZonaPristupItem(r.Get<Guid>("ID_HwStruktura"), r.Get<Guid?>("ID_Parent"), r.Get<int>("Typ"), r.Get<string>("Nazev"),
                    r.Get<string>("StructNodeCode"), r.Get<Guid?>("ID_AdresovyBod"), r.Get<bool>("SpolecneDvere"));
                // A node without a row for this zone reads as neither entry nor exit.
                item.Vstup = r.Get<bool?>("Vstup") ?? false;
                item.Vystup = r.Get<bool?>("Vystup") ?? false;
                item.Changed = false;
                list.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            Data = list;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            Delete(dataAccess, idZmenil, null);
            // Only nodes marked as entry or exit are stored; the rest go back to having no row.
            foreach (ZonaPristupItem item in ((List<ZonaPristupItem>)Data ?? new List<ZonaPristupItem>()).Where(i => i.Vstup || i.Vystup))
            {
                Prikaz(dataAccess, "INSERT INTO ZonaPristup (ID_Zona, ID_HwStruktura, Vstup, Vystup) VALUES (@id, @hw, @vstup, @vystup)",
                    "id", ParentRecord.IdRecord, "hw", item.IdRecord, "vstup", item.Vstup, "vystup", item.Vystup);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM ZonaPristup WHERE ID_Zona = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Komunikační linky správce zařízení (jejich záznamy mají vlastní agendu).
    /// </summary>
    public class SpravceLinkyServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "SpravceLinky"; } }

        public override void LoadData()
        {
            List<Guid> ids = new List<Guid>();
            Cist("SELECT k.ID_KomunikacniLinka FROM KomunikacniLinka k WHERE k.ID_SpravceZarizeni = @id", delegate(RowDataReader r)
            {
                ids.Add(r.Get<Guid>("ID_KomunikacniLinka"));
            }, "id", ParentRecord.IdRecordForDataLoad);
            // Lines are loaded as full records through their service; the service is skipped when
            // there are none.
            Data = ids.Count == 0 ? new List<KomunikacniLinka>() : new KomunikacniLinkaService().GetRecords(ids);
        }

        /// <summary>
        /// Writes nothing, so edits to the lines are not stored through this pack.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
        }
    }

    /// <summary>
    /// Dny přístupového kalendáře (svátky a výjimky) s typem dne.
    /// </summary>
    public class PristupovyKalendarPolozkaServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "PristupovyKalendarPolozka"; } }

        public override void LoadData()
        {
            List<PristupovyKalendarPolozka> list = new List<PristupovyKalendarPolozka>();
            Cist("SELECT p.Datum, p.Typ, p.Popis, p.Kod FROM PristupovyKalendarPolozka p WHERE p.ID_PristupovyKalendar = @id ORDER BY p.Datum", delegate(RowDataReader r)
            {
                list.Add(new PristupovyKalendarPolozka(r.Get<DateTime>("Datum"), r.Get<int>("Typ"), r.Get<string>("Popis"), r.Get<int?>("Kod")));
            }, "id", ParentRecord.IdRecordForDataLoad);
            Data = list;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Rewrites all days of the calendar: the old rows are deleted, then each item of Data
            // is inserted.
            Delete(dataAccess, idZmenil, null);
            foreach (PristupovyKalendarPolozka item in (List<PristupovyKalendarPolozka>)Data ?? new List<PristupovyKalendarPolozka>())
            {
                Prikaz(dataAccess, "INSERT INTO PristupovyKalendarPolozka (ID_PristupovyKalendar, Datum, Typ, Popis, Kod) VALUES (@id, @datum, @typ, @popis, @kod)",
                    "id", ParentRecord.IdRecord, "datum", item.Datum, "typ", item.Typ, "popis", item.Popis, "kod", item.Kod);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM PristupovyKalendarPolozka WHERE ID_PristupovyKalendar = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Položky hlášení (klávesa, typ, popis, zarovnání, směr, globální hlášení).
    /// </summary>
    public class HlaseniPolozkaServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "HlaseniPolozka"; } }

        public override void LoadData()
        {
            List<HlaseniPolozka> list = new List<HlaseniPolozka>();
            Cist("SELECT p.Klavesa, p.Typ, p.Popis, p.Zarovnani, p.Smer, p.ID_GlobalniHlaseni FROM HlaseniPolozka p WHERE p.ID_Hlaseni = @id ORDER BY p.Klavesa", delegate(RowDataReader r)
            {
                Guid? idGlobalni = r.Get<Guid?>("ID_GlobalniHlaseni");
                // The linked global message is loaded for each row through its service, with no
                // cache.
                HlaseniPolozka item = new HlaseniPolozka(r.Get<int>("Klavesa"), r.Get<int>("Typ"), r.Get<string>("Popis"),
                    idGlobalni.HasValue ? new GlobalniHlaseniService().Get(idGlobalni.Value, Guid.Empty, false) : null);
                item.Changed = false;
                list.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            // nové hlášení dostane položku pro každou klávesu terminálu: řádky informace 1 až 3, přerušení 49 až 66 a 90 až 107
            if (list.Count == 0)
                list = Enumerable.Range(1, 3).Concat(Enumerable.Range(49, 18)).Concat(Enumerable.Range(90, 18)).Select(klavesa => new HlaseniPolozka(klavesa, 0, string.Empty, null)).ToList();
            // Example: with no stored rows, Data becomes 39 default items (3 + 18 + 18 keys, type
            // 0, empty text, no global message). Changed is then cleared for every item, defaults
            // included, so all start unchanged.
            list.ForEach(item => item.Changed = false);
            Data = list;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            Delete(dataAccess, idZmenil, null);
            foreach (HlaseniPolozka item in (List<HlaseniPolozka>)Data ?? new List<HlaseniPolozka>())
            {
                // Zarovnani and Smer are stored as ints, and the global message as its id or NULL.
                Prikaz(dataAccess, "INSERT INTO HlaseniPolozka (ID_Hlaseni, Klavesa, Typ, Popis, Zarovnani, Smer, ID_GlobalniHlaseni) VALUES (@id, @klavesa, @typ, @popis, @zarovnani, @smer, @globalni)",
                    "id", ParentRecord.IdRecord, "klavesa", item.Klavesa, "typ", item.Typ, "popis", item.Popis, "zarovnani", (int)item.Zarovnani, "smer", (int)item.Smer,
                    "globalni", item.GHlaseni != null ? (object)item.GHlaseni.IdRecord : null);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM HlaseniPolozka WHERE ID_Hlaseni = @id", "id", ParentRecord.IdRecord);
            return true;
        }
    }

    /// <summary>
    /// Vlastnosti adresového bodu (kód, hodnota svého typu, výchozí hodnota, typy bodů, pořadí).
    /// Hodnoty se ukládají jako text s typem hodnoty.
    /// </summary>
    public class AdresovyBodVlastnostServerDataPack : Global.ServerDataPack, IServerEmbeddedDataPack
    {
        /// <summary>
        /// Used by Load. Save and Delete use their dataAccess parameter, which hides this field
        /// inside them.
        /// </summary>
        private BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public string PrvekAlias { get { return "AdresovyBodVlastnost"; } }

        public override Type ParentType { get { return typeof(AdresovyBod); } }

        public override Direction LoadDirection { get { return Direction.Detail; } }

        protected override void Load()
        {
            List<AdresovyBodVlastnost> list = new List<AdresovyBodVlastnost>();
            System.Data.Common.DbCommand command = dataAccess.CreateCommandText("SELECT v.ID_AdresovyBodVlastnost, v.ID_Parent, v.Kod, v.Typy, v.TypHodnoty, v.Hodnota, v.HodnotaVychozi, v.Sort FROM AdresovyBodVlastnost v WHERE v.ID_AdresovyBod = @id ORDER BY v.Sort");
            dataAccess.CreateParameter(command, "id", ParentRecord.IdRecordForDataLoad);
            dataAccess.ExecuteReader(command, delegate(RowDataReader r)
            {
                // TypHodnoty holds the assembly-qualified type name that Save writes. An empty
                // name, or one Type.GetType cannot resolve, gives a null type and therefore null
                // values.
                Type typ = string.IsNullOrEmpty(r.Get<string>("TypHodnoty")) ? null : Type.GetType(r.Get<string>("TypHodnoty"));
                string typy = r.Get<string>("Typy");
                // Typy is a comma-separated int list: for example "1,3" becomes [1, 3], empty
                // gives an empty list, and a non-number makes int.Parse throw.
                AdresovyBodVlastnost item = new AdresovyBodVlastnost(r.Get<Guid>("ID_AdresovyBodVlastnost"), r.Get<Guid?>("ID_Parent"), r.Get<string>("Kod"),
                    string.IsNullOrEmpty(typy) ? new List<int>() : typy.Split(',').Select(int.Parse).ToList(), Hodnota(typ, r.Get<string>("Hodnota")), Hodnota(typ, r.Get<string>("HodnotaVychozi")), r.Get<int>("Sort"));
                item.Changed = false;
                list.Add(item);
            });
            // a property that the point does not store yet (every one for a new point) comes with its default value,
            // under its group (v2000 ... v8000; v3000 and v4000 are the readers)
            foreach (int kod in Kody.Split(' ').Select(int.Parse).OrderBy(k => k))
            {
                string nazev = "v" + kod;
                // Properties already stored keep their saved values and ids.
                if (list.Exists(i => i.Kod == nazev)) continue;
                // Codes below 2000 and whole thousands get no parent; the others take the item of
                // their thousand. Example: 2010 looks for v2000, while 1010 and 3000 get none.
                // Because codes run in ascending order, a missing group item is added before its
                // members, so Find sees it.
                AdresovyBodVlastnost skupina = kod < 2000 || kod % 1000 == 0 ? null : list.Find(i => i.Kod == "v" + (kod / 1000 * 1000));
                list.Add(new AdresovyBodVlastnost(Guid.NewGuid(), skupina == null ? (Guid?)null : skupina.IdRecord, nazev, new List<int>(), null, kod));
            }
            Data = list;
        }

        /// <summary>
        /// Codes are separated by single spaces. Every part must parse as an int, since Load splits
        /// on ' ' and calls int.Parse.
        /// </summary>
        private const string Kody = "1010 1020 2000 2010 2020 2021 2030 2040 2060 2065 2070 2080 2090 2100 2110 2120 "
            + "3000 3010 3020 3030 3040 3050 3060 3065 3070 3080 3090 3100 3110 3120 3130 3140 3145 3147 3150 3160 3170 3175 3180 "
            + "4000 4010 4020 4030 4040 4050 4060 4065 4070 4080 4090 4100 4110 4120 4130 4140 4145 4147 4150 4160 4170 4175 4180 "
            + "5000 5010 5020 5030 6000 6010 6020 6030 6040 6050 6060 6070 6080 6090 6100 6110 6120 6130 6140 6150 6160 6170 6180 6190 "
            + "7000 7010 7020 7030 7040 7050 7060 7070 8000 8010 8015 8020 8022 8024";

        /// <summary>
        /// Forwards the interface call to the inherited LoadData.
        /// </summary>
        void IServerEmbeddedDataPack.LoadData()
        {
            LoadData();
        }

        public void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Deletes all properties of the point, then inserts every item of Data, including
            // defaults added by Load, so each save stores the full list.
            Delete(dataAccess, idZmenil, null);
            foreach (AdresovyBodVlastnost item in (List<AdresovyBodVlastnost>)Data ?? new List<AdresovyBodVlastnost>())
            {
                // The stored type comes from Hodnota, or from HodnotaVychozi when Hodnota is null.
                // Load parses both texts with this one type. With both null, no type is stored and
                // both load as null.
                object hodnota = item.Hodnota ?? item.HodnotaVychozi;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(@"INSERT INTO AdresovyBodVlastnost (ID_AdresovyBodVlastnost, ID_AdresovyBod, ID_Parent, Kod, Typy, TypHodnoty, Hodnota, HodnotaVychozi, Sort)
VALUES (@idv, @id, @parent, @kod, @typy, @typ, @hodnota, @vychozi, @sort)");
                dataAccess.CreateParameter(command, "idv", item.IdRecord);
                dataAccess.CreateParameter(command, "id", ParentRecord.IdRecord);
                dataAccess.CreateParameter(command, "parent", item.IdParent);
                dataAccess.CreateParameter(command, "kod", item.Kod);
                // Null Typy is stored as an empty string, which Load reads back as an empty list.
                dataAccess.CreateParameter(command, "typy", item.Typy == null ? "" : string.Join(",", item.Typy));
                dataAccess.CreateParameter(command, "typ", hodnota == null ? null : hodnota.GetType().AssemblyQualifiedName);
                dataAccess.CreateParameter(command, "hodnota", Text(item.Hodnota));
                dataAccess.CreateParameter(command, "vychozi", Text(item.HodnotaVychozi));
                dataAccess.CreateParameter(command, "sort", item.Sort);
                dataAccess.ExecuteNonQuery(command);
            }
        }

        public bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            System.Data.Common.DbCommand command = dataAccess.CreateCommandText("DELETE FROM AdresovyBodVlastnost WHERE ID_AdresovyBod = @id");
            dataAccess.CreateParameter(command, "id", ParentRecord.IdRecord);
            dataAccess.ExecuteNonQuery(command);
            return true;
        }

        /// <summary>
        /// Reports no subitems.
        /// </summary>
        public List<string> GetSubitems()
        {
            return new List<string>();
        }

        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            // List data pack records are not supported by this pack; both methods throw
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Inverse of Hodnota: enums are written as their int, other values by invariant
        /// Convert.ToString. Example: 1.5 becomes "1.5" whatever the server culture.
        /// </summary>
        private static string Text(object hodnota)
        {
            if (hodnota == null) return null;
            // záznam (hlášení, zóna, kalendář, ...) se ukládá svým Id (pohled view_AdresovyBodVlastnost ho čte jako Guid)
            if (hodnota is EditRecord) return ((EditRecord)hodnota).IdRecord.ToString();
            return hodnota is Enum ? Convert.ToInt32(hodnota).ToString(CultureInfo.InvariantCulture) : Convert.ToString(hodnota, CultureInfo.InvariantCulture);
        }

        private static object Hodnota(Type typ, string text)
        {
            if (typ == null || text == null) return null;
            if (typ.IsEnum) return Enum.ToObject(typ, int.Parse(text, CultureInfo.InvariantCulture));
            // Perioda values are rebuilt from their text through the Perioda constructor.
            if (typ == typeof(Perioda)) return new Perioda(text);
            if (typeof(EditRecord).IsAssignableFrom(typ))
            {
                // The record type must have a constructor taking the Guid. That instance only
                // supplies IdAgenda; the record itself is fetched through the server module
                // register.
                Guid id = new Guid(text);
                return BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEditRecord(((EditRecord)Activator.CreateInstance(typ, id)).IdAgenda, id);
            }
            // Any other type is converted with invariant culture. Example: "1.5" with double gives
            // 1.5, and text that does not fit the type throws.
            return Convert.ChangeType(text, typ, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Podmíněné průchody osoby nebo vozidla (tabulka PruchodPravo, Typ = Podmineny).
    /// </summary>
    public class PodminenePruchodyServerDataPack : PruchodyServerDataPack
    {
        public override string PrvekAlias { get { return "PodminenePruchody"; } }

        /// <summary>
        /// The Typ value keeps conditional rows apart from concurrent ones in the shared
        /// PruchodPravo table; Load, Save and Delete all filter on it.
        /// </summary>
        protected override PruchodPravoTyp Typ { get { return PruchodPravoTyp.Podmineny; } }
    }

    /// <summary>
    /// Současné průchody osoby nebo vozidla (tabulka PruchodPravo, Typ = Soucasny).
    /// </summary>
    public class SoucasnePruchodyServerDataPack : PruchodyServerDataPack
    {
        public override string PrvekAlias { get { return "SoucasnePruchody"; } }

        protected override PruchodPravoTyp Typ { get { return PruchodPravoTyp.Soucasny; } }
    }

    /// <summary>
    /// Průchody objektu (osoba, vozidlo, organizační struktura) přes oblasti (HW struktura nebo skupina
    /// snímačů) podmíněné jiným objektem; vlastní řádky objektu a zděděné z nadřízených uzlů organizace.
    /// </summary>
    public abstract class PruchodyServerDataPack : BaseServerDataPack
    {
        protected abstract PruchodPravoTyp Typ { get; }

        public override void LoadData()
        {
            List<PruchodPravoItem> list = new List<PruchodPravoItem>();
            // The view returns the owner's own rows and inherited ones, told apart by Inherited.
            Cist(@"SELECT p.ID_Objekt, p.ID_Oblast, p.NazevObjekt, p.NazevOblast, p.StructNodeCodeObjekt, p.StructNodeCodeOblast, p.ImageIndexObjekt, p.ImageIndexOblast,
p.StavObjekt, p.StavOblast, p.TypObjekt, p.TypOblast, p.TypObjektPodmineni, p.Inherited FROM PruchodPravoObjektView p WHERE p.ID_Vlastnik = @id AND p.Typ = @typ", delegate(RowDataReader r)
            {
                list.Add(new PruchodPravoItem(r.Get<Guid>("ID_Objekt"), r.Get<Guid>("ID_Oblast"), r.Get<string>("NazevObjekt"), r.Get<string>("NazevOblast"),
                    r.Get<string>("StructNodeCodeObjekt"), r.Get<string>("StructNodeCodeOblast"), r.Get<int>("ImageIndexObjekt"), r.Get<int>("ImageIndexOblast"),
                    r.Get<int>("StavObjekt"), r.Get<int>("StavOblast"), (PruchodPravoTypObjekt)r.Get<int>("TypObjekt"), (PruchodPravoTypOblast)r.Get<int>("TypOblast"),
                    (PruchodPravoTypObjekt)r.Get<int>("TypObjektPodmineni"), r.Get<bool>("Inherited")));
            }, "id", ParentRecord.IdRecordForDataLoad, "typ", (int)Typ);
            Data = list;
        }

        /// <summary>
        /// Ukládají se jen vlastní (nezděděné) řádky objektu.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Delete removes only rows of this Typ, so saving one kind of passage leaves the other
            // kind intact. Inherited items are never inserted.
            Delete(dataAccess, idZmenil, null);
            foreach (PruchodPravoItem item in ((List<PruchodPravoItem>)Data ?? new List<PruchodPravoItem>()).Where(i => !i.Inherited))
            {
                Prikaz(dataAccess, @"INSERT INTO PruchodPravo (ID_Vlastnik, Typ, ID_Objekt, ID_Oblast, StavObjekt, StavOblast, TypObjekt, TypOblast, TypObjektPodmineni)
VALUES (@id, @typ, @objekt, @oblast, @stavObjekt, @stavOblast, @typObjekt, @typOblast, @podmineni)", "id", ParentRecord.IdRecord, "typ", (int)Typ, "objekt", item.IdObjekt, "oblast", item.IdOblast,
                    "stavObjekt", item.StavObjekt, "stavOblast", item.StavOblast, "typObjekt", (int)item.TypObjekt, "typOblast", (int)item.TypOblast, "podmineni", (int)item.TypObjektPodmineni);
            }
        }

        public override bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            Prikaz(dataAccess, "DELETE FROM PruchodPravo WHERE ID_Vlastnik = @id AND Typ = @typ", "id", ParentRecord.IdRecord, "typ", (int)Typ);
            return true;
        }
    }

    /// <summary>
    /// Převod IP adresy zadané uživatelem na tvar, který se ukládá (desítková čísla bez úvodních nul);
    /// prázdná adresa zůstává prázdná.
    /// </summary>
    public static class AccessUtils
    {
        public static string ParseIpAddress(string text)
        {
            // Null, empty or whitespace-only text gives an empty string.
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;
            string[] casti = text.Trim().Split('.');
            // Text that does not split into four parts, such as an IPv6 address, goes to
            // IPAddress.Parse and comes back in its standard form. Invalid text throws
            // FormatException.
            if (casti.Length != 4)
                return System.Net.IPAddress.Parse(text.Trim()).ToString();
            return string.Join(".", casti.Select(c => byte.Parse(c, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }
    }
}
