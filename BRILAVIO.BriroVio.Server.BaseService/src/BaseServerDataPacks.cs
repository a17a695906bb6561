/*
 * Server-side data packs that load and save the sub-lists attached to an edit record. Each class
 * reads the rows for ParentRecord into Data in LoadData and writes Data back in Save, mostly by
 * deleting the parent's rows and inserting the current list again. The base class turns name/value
 * argument lists into parameterised commands. Reads go through the shared
 * BaseDataAccess.DataAccess, and writes go through the access object passed to Save. Two abstract
 * middle classes each share one link table between two pack kinds, keyed from either side of the
 * link or split by the JeVedouci flag. The object-rights packs build a structure tree with
 * inherited options and merge a user's rights with those of the user's roles, and a licence check
 * compares person and vehicle counts with their limits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    /// <summary>
    /// Společný základ serverových datových balíků modulu Base (data prvku PrvekAlias navázaná na ParentRecord).
    /// </summary>
    public abstract class BaseServerDataPack : IServerEmbeddedDataPack
    {
        /// <summary>
        /// Shared access object used by Cist for every read. Writes instead use the dataAccess
        /// argument that Save receives, so a pack can read and write through different access
        /// objects.
        /// </summary>
        protected BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public abstract string PrvekAlias { get; }

        public object Data { get; set; }

        public EditRecord ParentRecord { get; set; }

        public abstract void LoadData();

        public abstract void Save(BaseDataAccess dataAccess, Guid idZmenil);

        /// <summary>
        /// Data balíku odcházejí se záznamem (cizí klíče ON DELETE CASCADE).
        /// </summary>
        public virtual bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            return true;
        }

        public List<string> GetSubitems()
        {
            return new List<string>();
        }

        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            throw new NotImplementedException();
        }

        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs a write through the caller's access object, built by Command from the same
        /// name/value list as Cist.
        /// </summary>
        protected void Prikaz(BaseDataAccess dataAccess, string sql, params object[] parametry)
        {
            dataAccess.ExecuteNonQuery(Command(dataAccess, sql, parametry));
        }

        /// <summary>
        /// Reads through the field dataAccess and calls radek once per returned row, so a callback
        /// that assigns a result keeps the values of the last row read.
        /// </summary>
        protected void Cist(string sql, RowDataReaderCallback radek, params object[] parametry)
        {
            dataAccess.ExecuteReader(Command(dataAccess, sql, parametry), radek);
        }

        /// <summary>
        /// parametry must hold name/value pairs, for example ("id", guid, "typ", 2). An odd count
        /// makes parametry[i + 1] run past the end, and a name that is not a string fails the cast.
        /// </summary>
        private static DbCommand Command(BaseDataAccess dataAccess, string sql, object[] parametry)
        {
            DbCommand command = dataAccess.CreateCommandText(sql);
            // Steps by two so that index i is always a parameter name and i + 1 is its value.
            for (int i = 0; i < parametry.Length; i += 2)
            {
                dataAccess.CreateParameter(command, (string)parametry[i], parametry[i + 1]);
            }
            return command;
        }
    }

    /// <summary>
    /// Fotografie osoby nebo vozidla (prvek "Fotografie").
    /// </summary>
    public class FotografieServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "Fotografie"; } }

        public override void LoadData()
        {
            // Loads by owner object, while GetDataById loads the same shape by photo id. Both
            // share Nacist and differ only in the filter column.
            Data = Nacist("f.ID_Objekt", ParentRecord.IdRecordForDataLoad);
        }

        /// <summary>
        /// Id a čas změny fotografie záznamu bez obrázku; Id je null, když záznam fotografii nemá.
        /// </summary>
        public FotografieId GetFotografieId()
        {
            FotografieId result = new FotografieId();
            // Reads the id and timestamp without the Foto column, so the image bytes are not
            // fetched. If the query returns no row, result keeps its defaults.
            Cist("SELECT f.ID_Fotografie, f.CasAktualizace FROM Fotografie f WHERE f.ID_Objekt = @id", delegate(RowDataReader r)
            {
                result.Id = r.Get<Guid>("ID_Fotografie");
                result.CasAktualizace = r.Get<DateTime?>("CasAktualizace");
            }, "id", ParentRecord.IdRecordForDataLoad);
            return result;
        }

        public Fotografie GetDataById(Guid idFotografie)
        {
            return Nacist("f.ID_Fotografie", idFotografie);
        }

        /// <summary>
        /// sloupec is concatenated into the SQL, so callers pass only fixed column names; the id
        /// value itself goes in as a parameter. Returns null when no row matches.
        /// </summary>
        private Fotografie Nacist(string sloupec, Guid id)
        {
            Fotografie result = null;
            // The object is created inside the callback, so null means nothing was found rather
            // than an empty photo.
            Cist("SELECT f.Foto, f.CasAktualizace FROM Fotografie f WHERE " + sloupec + " = @id", delegate(RowDataReader r)
            {
                result = new Fotografie();
                result.Foto = r.Get<byte[]>("Foto");
                result.CasAktualizace = r.Get<DateTime?>("CasAktualizace");
                // Freshly loaded data is marked unchanged, so only later edits count as changes.
                result.Changed = false;
            }, "id", id);
            return result;
        }

        /// <summary>
        /// Fotografie bez obrázku se smaže; jinak se uloží s novým časem aktualizace.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            Fotografie foto = (Fotografie)Data;
            // A missing pack value and a photo without bytes are treated alike: both remove the
            // stored photo.
            if (foto == null || foto.Foto == null)
            {
                Prikaz(dataAccess, "DELETE FROM Fotografie WHERE ID_Objekt = @id", "id", ParentRecord.IdRecord);
                return;
            }
            // A single upsert keeps one photo per object. When the insert hits an existing key,
            // the row is updated in place instead, and the new UUID() is used only for a fresh
            // row.
            Prikaz(dataAccess, @"INSERT INTO Fotografie (ID_Fotografie, ID_Objekt, Foto, CasAktualizace, ID_Zmenil) VALUES (UUID(), @id, @foto, NOW(3), @zmenil)
ON DUPLICATE KEY UPDATE Foto = @foto, CasAktualizace = NOW(3), ID_Zmenil = @zmenil", "id", ParentRecord.IdRecord, "foto", foto.Foto, "zmenil", idZmenil);
        }
    }

    /// <summary>
    /// Společné čtení a zápis vazeb činnost - objekt (tabulka CinnostObjekt); Storno činnosti je
    /// nastaveno, když má objekty a všechny jsou stornované.
    /// </summary>
    public abstract class CinnostObjektVazbaServerDataPack : BaseServerDataPack
    {
        protected void NacistVazby(string sloupec, Guid id, Action<RowDataReader> radek)
        {
            // GetZmenil turns ID_Stornoval into the Stornoval display text. sloupec selects which
            // side of the link (ID_Cinnost or ID_Objekt) filters the rows.
            Cist(@"SELECT co.ID_Cinnost, co.ID_Objekt, co.Agenda, co.ID_Stornoval, GetZmenil(co.ID_Stornoval) AS Stornoval, co.StornoCas, co.StornoDuvod
FROM CinnostObjekt co WHERE co." + sloupec + " = @id", delegate(RowDataReader r) { radek(r); }, "id", id);
        }

        /// <summary>
        /// Each vazby array must be ordered as { cinnost, objekt, agenda, stornoval, cas, duvod }.
        /// For example, a row with stornoval and cas null but duvod "x" gets ID_Stornoval =
        /// idZmenil and StornoCas = NOW(). A row with duvod null keeps both null.
        /// </summary>
        protected void UlozitVazby(BaseDataAccess dataAccess, string sloupec, Guid id, IEnumerable<object[]> vazby, Guid idZmenil)
        {
            // Replaces every link on this side of the parent, so links missing from Data are
            // dropped.
            Prikaz(dataAccess, "DELETE FROM CinnostObjekt WHERE " + sloupec + " = @id", "id", id);
            foreach (object[] v in vazby)
            {
                // objekt stornovaný ve formuláři činnosti nese jen důvod: stornoval ho ukládající uživatel, teď
                Prikaz(dataAccess, @"INSERT INTO CinnostObjekt (ID_Cinnost, ID_Objekt, Agenda, ID_Stornoval, StornoCas, StornoDuvod, ID_Zmenil, CasZmeny)
VALUES (@cinnost, @objekt, @agenda, COALESCE(@stornoval, IF(@duvod IS NULL, NULL, @zmenil)), COALESCE(@cas, IF(@duvod IS NULL, NULL, NOW())), @duvod, @zmenil, NOW(3))",
                    "cinnost", v[0], "objekt", v[1], "agenda", v[2], "stornoval", v[3], "cas", v[4], "duvod", v[5], "zmenil", idZmenil);
            }
            // Runs after the inserts and has no WHERE clause, so it recomputes Storno for every
            // Cinnost row. Three links that are all cancelled give 1, one live link gives 0, and
            // no links give 0.
            Prikaz(dataAccess, @"UPDATE Cinnost c SET c.Storno = EXISTS (SELECT 1 FROM CinnostObjekt co WHERE co.ID_Cinnost = c.ID_Cinnost)
	AND NOT EXISTS (SELECT 1 FROM CinnostObjekt co WHERE co.ID_Cinnost = c.ID_Cinnost AND co.ID_Stornoval IS NULL)");
        }
    }

    /// <summary>
    /// Objekty činnosti (prvek "CinnostObjekt" záznamu Cinnost).
    /// </summary>
    public class CinnostObjektServerDataPack : CinnostObjektVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "CinnostObjekt"; } }

        public override void LoadData()
        {
            List<CinnostObjekt> data = new List<CinnostObjekt>();
            // Each link row's Agenda number and ID_Objekt pick the matching edit record from the
            // object register, so objects of different kinds can share one list.
            NacistVazby("ID_Cinnost", ParentRecord.IdRecordForDataLoad, delegate(RowDataReader r)
            {
                EditRecord objekt = GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEditRecord(r.Get<int>("Agenda"), r.Get<Guid>("ID_Objekt"));
                CinnostObjekt item = new CinnostObjekt(objekt, r.Get<Guid?>("ID_Stornoval"), r.Get<string>("StornoDuvod"), r.Get<DateTime?>("StornoCas"), r.Get<string>("Stornoval"));
                item.Changed = false;
                data.Add(item);
            });
            Data = data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Here the parent is the activity, so it fills position 0 and each object fills
            // positions 1 and 2.
            UlozitVazby(dataAccess, "ID_Cinnost", ParentRecord.IdRecord, ((List<CinnostObjekt>)Data).Select(o =>
                new object[] { ParentRecord.IdRecord, o.Objekt.IdRecord, o.Objekt.IdAgenda, o.IdStornoval, o.StornoCas, o.StornoDuvod }), idZmenil);
        }
    }

    /// <summary>
    /// Činnosti objektu - osoby, vozidla nebo struktury (prvek "ObjektCinnost").
    /// </summary>
    public class ObjektCinnostServerDataPack : CinnostObjektVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "ObjektCinnost"; } }

        public override void LoadData()
        {
            List<ObjektCinnost> data = new List<ObjektCinnost>();
            NacistVazby("ID_Objekt", ParentRecord.IdRecordForDataLoad, delegate(RowDataReader r)
            {
                // Loads the whole activity record through CinnostService for each link row, then
                // copies the cancellation fields from the link row.
                ObjektCinnost item = new ObjektCinnost(new CinnostService().Get(r.Get<Guid>("ID_Cinnost"), Guid.Empty, false));
                item.IdStornoval = r.Get<Guid?>("ID_Stornoval");
                item.StornoCas = r.Get<DateTime?>("StornoCas");
                item.StornoDuvod = r.Get<string>("StornoDuvod");
                item.Stornoval = r.Get<string>("Stornoval");
                item.Changed = false;
                data.Add(item);
            });
            Data = data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Mirrors CinnostObjekt: the parent record is the object, so its id and agenda fill
            // positions 1 and 2, and each item supplies the activity id.
            UlozitVazby(dataAccess, "ID_Objekt", ParentRecord.IdRecord, ((List<ObjektCinnost>)Data).Select(o =>
                new object[] { o.IdCinnost, ParentRecord.IdRecord, ParentRecord.IdAgenda, o.IdStornoval, o.StornoCas, o.StornoDuvod }), idZmenil);
        }
    }

    /// <summary>
    /// Nákladové okruhy osoby (prvek "DpOsobaNakladovyOkruh").
    /// </summary>
    public class OsobaNakladovyOkruhServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "DpOsobaNakladovyOkruh"; } }

        public override void LoadData()
        {
            List<OsobaNakladovyOkruh> data = new List<OsobaNakladovyOkruh>();
            // Rows come back ordered by PlatnostOd, so the list is in time order. Each cost circle
            // is loaded in full through NakladovyOkruhService.
            Cist("SELECT o.ID_NakladovyOkruh, o.PlatnostOd FROM OsobaNakladovyOkruh o WHERE o.ID_Osoba = @id ORDER BY o.PlatnostOd", delegate(RowDataReader r)
            {
                OsobaNakladovyOkruh item = new OsobaNakladovyOkruh();
                item.NakladovyOkruh = new NakladovyOkruhService().Get(r.Get<Guid>("ID_NakladovyOkruh"), Guid.Empty, false);
                item.PlatnostOd = r.Get<DateTime>("PlatnostOd");
                item.Changed = false;
                data.Add(item);
            }, "id", ParentRecord.IdRecordForDataLoad);
            Data = data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Full replace: deletes every row of this person, then inserts each list item. An
            // empty list leaves the person with none.
            Prikaz(dataAccess, "DELETE FROM OsobaNakladovyOkruh WHERE ID_Osoba = @id", "id", ParentRecord.IdRecord);
            foreach (OsobaNakladovyOkruh item in (List<OsobaNakladovyOkruh>)Data)
            {
                Prikaz(dataAccess, "INSERT INTO OsobaNakladovyOkruh (ID_Osoba, ID_NakladovyOkruh, PlatnostOd, ID_Zmenil) VALUES (@id, @okruh, @od, @zmenil)",
                    "id", ParentRecord.IdRecord, "okruh", item.NakladovyOkruh.IdRecord, "od", item.PlatnostOd, "zmenil", idZmenil);
            }
        }
    }

    /// <summary>
    /// Členství osob v pracovních jednotkách (tabulka OsobaPracovniJednotka, JeVedouci odlišuje vedoucí).
    /// </summary>
    public abstract class PracovniJednotkaVazbaServerDataPack : BaseServerDataPack
    {
        protected void NacistVazby(string sloupec, bool vedouci, Action<RowDataReader> radek)
        {
            // Always filters by ParentRecord.IdRecordForDataLoad and by the JeVedouci flag, so
            // member rows and leader rows of the same unit never mix.
            Cist("SELECT o.ID_Osoba, o.ID_PracovniJednotka, o.PlatnostOd, o.PlatnostDo FROM OsobaPracovniJednotka o WHERE o." + sloupec + " = @id AND o.JeVedouci = @vedouci ORDER BY o.PlatnostOd",
                delegate(RowDataReader r) { radek(r); }, "id", ParentRecord.IdRecordForDataLoad, "vedouci", vedouci);
        }

        protected void UlozitVazby(BaseDataAccess dataAccess, string sloupec, bool vedouci, IEnumerable<object[]> vazby, Guid idZmenil)
        {
            // The delete is limited to the same JeVedouci value, so saving members leaves leader
            // rows untouched and the other way round. Each vazby array is { osoba, jednotka, od,
            // do }.
            Prikaz(dataAccess, "DELETE FROM OsobaPracovniJednotka WHERE " + sloupec + " = @id AND JeVedouci = @vedouci", "id", ParentRecord.IdRecord, "vedouci", vedouci);
            foreach (object[] v in vazby)
            {
                Prikaz(dataAccess, @"INSERT INTO OsobaPracovniJednotka (ID_Osoba, ID_PracovniJednotka, JeVedouci, PlatnostOd, PlatnostDo, ID_Zmenil)
VALUES (@osoba, @jednotka, @vedouci, @od, @do, @zmenil)", "osoba", v[0], "jednotka", v[1], "vedouci", vedouci, "od", v[2], "do", v[3], "zmenil", idZmenil);
            }
        }
    }

    /// <summary>
    /// Pracovní jednotky osoby (prvek "DpOsobaPracovniJednotka"): její členství, ne vedení.
    /// </summary>
    public class OsobaPracovniJednotkaServerDataPack : PracovniJednotkaVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "DpOsobaPracovniJednotka"; } }

        public override void LoadData()
        {
            List<OsobaPracovniJednotka> data = new List<OsobaPracovniJednotka>();
            NacistVazby("ID_Osoba", false, delegate(RowDataReader r)
            {
                data.Add(new OsobaPracovniJednotka(new PracovniJednotkaService().Get(r.Get<Guid>("ID_PracovniJednotka"), Guid.Empty, false),
                    r.Get<DateTime>("PlatnostOd"), r.Get<DateTime?>("PlatnostDo")));
            });
            Data = data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            UlozitVazby(dataAccess, "ID_Osoba", false, ((List<OsobaPracovniJednotka>)Data).Select(o =>
                new object[] { ParentRecord.IdRecord, o.PracovniJednotka.IdRecord, o.PlatnostOd, o.PlatnostDo }), idZmenil);
        }
    }

    /// <summary>
    /// Členové pracovní jednotky (prvek "dpClenJednotky").
    /// </summary>
    public class PracovniJednotkaOsobaServerDataPack : PracovniJednotkaVazbaServerDataPack
    {
        /// <summary>
        /// The only difference between the member pack and the leader pack. It decides which
        /// JeVedouci rows LoadData reads and which ones Save replaces.
        /// </summary>
        protected virtual bool Vedouci { get { return false; } }

        public override string PrvekAlias { get { return "dpClenJednotky"; } }

        public override void LoadData()
        {
            List<PracovniJednotkaOsoba> data = new List<PracovniJednotkaOsoba>();
            // Vedouci is also passed into each PracovniJednotkaOsoba, so the loaded items carry
            // the same flag the rows were filtered by.
            NacistVazby("ID_PracovniJednotka", Vedouci, delegate(RowDataReader r)
            {
                data.Add(new PracovniJednotkaOsoba(new OsobaService().Get(r.Get<Guid>("ID_Osoba"), Guid.Empty, false), Vedouci,
                    r.Get<DateTime>("PlatnostOd"), r.Get<DateTime?>("PlatnostDo")));
            });
            Data = data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            UlozitVazby(dataAccess, "ID_PracovniJednotka", Vedouci, ((List<PracovniJednotkaOsoba>)Data).Select(o =>
                new object[] { o.Osoba.IdRecord, ParentRecord.IdRecord, o.PlatnostOd, o.PlatnostDo }), idZmenil);
        }
    }

    /// <summary>
    /// Vedoucí pracovní jednotky (prvek "dpVedouciJednotky").
    /// </summary>
    public class PracovniJednotkaVedouciServerDataPack : PracovniJednotkaOsobaServerDataPack
    {
        /// <summary>
        /// Inherits the member pack's load and save unchanged; only the flag and the alias differ.
        /// </summary>
        protected override bool Vedouci { get { return true; } }

        public override string PrvekAlias { get { return "dpVedouciJednotky"; } }
    }

    /// <summary>
    /// Osoba uživatele (prvek "UzivatelOsoba").
    /// </summary>
    public class UzivatelOsobaServerDataPack : BaseServerDataPack
    {
        public override string PrvekAlias { get { return "UzivatelOsoba"; } }

        public override void LoadData()
        {
            Osoba osoba = null;
            // With no row, osoba stays null. With several rows, the last one read wins.
            Cist("SELECT uo.ID_Osoba FROM UzivatelOsoba uo WHERE uo.ID_Uzivatel = @id", delegate(RowDataReader r)
            {
                osoba = new OsobaService().Get(r.Get<Guid>("ID_Osoba"), Guid.Empty, false);
            }, "id", ParentRecord.IdRecordForDataLoad);
            // Data is always a UzivatelOsoba, even without a linked person, so Save must check
            // data.Osoba as well as data.
            Data = new UzivatelOsoba(osoba);
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // The delete comes first, so a null Osoba clears the link and a set Osoba replaces it.
            Prikaz(dataAccess, "DELETE FROM UzivatelOsoba WHERE ID_Uzivatel = @id", "id", ParentRecord.IdRecord);
            UzivatelOsoba data = (UzivatelOsoba)Data;
            if (data != null && data.Osoba != null)
            {
                Prikaz(dataAccess, "INSERT INTO UzivatelOsoba (ID_Uzivatel, ID_Osoba, ID_Zmenil) VALUES (@id, @osoba, @zmenil)",
                    "id", ParentRecord.IdRecord, "osoba", data.Osoba.IdRecord, "zmenil", idZmenil);
            }
        }
    }

    /// <summary>
    /// Práva uživatele nebo role k objektům druhu Typ (tabulka ObjektPravo: řádek na volbu, hodnota 0 až 3).
    /// </summary>
    public abstract class ObjektPravoServerDataPack : BaseServerDataPack
    {
        /// <summary>
        /// Option order here must match the order of the hodnoty array in Save, because both are
        /// walked by the same index i.
        /// </summary>
        private static readonly ObjektPravoType[] volby = { ObjektPravoType.Show, ObjektPravoType.New, ObjektPravoType.Edit, ObjektPravoType.Delete,
            ObjektPravoType.EditStructure, ObjektPravoType.EditAccess, ObjektPravoType.WatchData };

        protected abstract PravoObjektType Typ { get; }

        /// <summary>
        /// Strom k zadání práv: uzly organizační struktury a pod nimi objekty druhu Typ s uloženými volbami;
        /// volba bez řádku dědí (2/3 podle nadřízeného, viz ObjektPravoItem.SetByParent).
        /// </summary>
        public override void LoadData()
        {
            // The LEFT JOIN returns one row per stored option of an object, and this map folds
            // those rows into one item per ID.
            Dictionary<Guid, ObjektPravoItem> items = new Dictionary<Guid, ObjektPravoItem>();
            ObjektPravo data = new ObjektPravo();
            // Structure nodes always appear, and object rows come only from the branch whose
            // literal equals @typ. Sorting structures first, then by name and ID, fixes the order
            // of DirectOptions.
            Cist(@"SELECT t.ID, t.ID_Parent, t.Nazev, t.IsStructure, p.Volba, p.Hodnota FROM (
SELECT s.ID_OrganizacniStruktura AS ID, s.ID_NadStruktura AS ID_Parent, s.Nazev, 1 AS IsStructure FROM OrganizacniStruktura s
UNION ALL SELECT o.ID_Osoba, o.ID_OrganizacniStruktura, CONCAT(o.Prijmeni, ' ', o.Jmeno), 0 FROM Osoba o WHERE @typ = 2
UNION ALL SELECT v.ID_Vozidlo, v.ID_OrganizacniStruktura, v.SPZ, 0 FROM Vozidlo v WHERE @typ = 3) t
LEFT JOIN ObjektPravo p ON p.ID_Objekt = t.ID AND p.ID_Subjekt = @id AND p.ObjektTyp = @typ
ORDER BY t.IsStructure DESC, t.Nazev, t.ID", delegate(RowDataReader r)
            {
                Guid id = r.Get<Guid>("ID");
                ObjektPravoItem item;
                if (!items.TryGetValue(id, out item))
                {
                    // A new item starts with every option at 2. Only options that have an
                    // ObjektPravo row are overwritten by Nastavit.
                    items[id] = item = new ObjektPravoItem(id, r.Get<string>("Nazev")) { IdParent = r.Get<Guid?>("ID_Parent"), IsStructure = r.Get<int>("IsStructure") == 1,
                        OptionShow = 2, OptionNew = 2, OptionEdit = 2, OptionDelete = 2, OptionEditStructure = 2, OptionEditAccess = 2, OptionWatchData = 2 };
                    data.DirectOptions.Add(item);
                }
                // A null Volba means the LEFT JOIN found no rights row for this node, so the item
                // keeps its defaults.
                if (r.Get<int?>("Volba") != null)
                {
                    Nastavit(item, r.Get<int>("Volba"), r.Get<int>("Hodnota"));
                }
            }, "id", ParentRecord.IdRecordForDataLoad, "typ", (int)Typ);
            // Groups items by IdParent. Items with a null parent become the roots walked below.
            ILookup<Guid?, ObjektPravoItem> deti = data.DirectOptions.ToLookup(i => i.IdParent);
            Action<ObjektPravoItem> zdedit = null;
            // Recursive walk: each child is set from its parent before its own children are
            // visited, so settings flow down the tree level by level. Items whose parent is not in
            // the list are never visited.
            zdedit = rodic =>
            {
                foreach (ObjektPravoItem dite in deti[rodic.IdRecord])
                {
                    dite.SetByParent(rodic);
                    zdedit(dite);
                }
            };
            // Starts from every root node, meaning structures without a parent and objects without
            // a structure.
            foreach (ObjektPravoItem item in deti[null])
            {
                zdedit(item);
            }
            // The inheritance pass changes option values, so the flags are reset afterwards and
            // the loaded state counts as unchanged.
            data.DirectOptions.ForEach(i => i.Changed = false);
            data.Changed = false;
            Data = data;
        }

        /// <summary>
        /// Výsledná práva: role má svá přímá práva; uživatel svá přímá práva (z balíku záznamu, nese-li ho)
        /// sloučená s právy svých rolí (BaseSupportService.MergeObjektPravo).
        /// </summary>
        public List<ObjektPravoItem> GetObjektPravaReal()
        {
            // Only a user merges rights with roles. Any other parent record, such as a role,
            // returns its own stored rights.
            Uzivatel uzivatel = ParentRecord as Uzivatel;
            if (uzivatel == null)
            {
                return Nacist(new List<Guid> { ParentRecord.IdRecordForDataLoad });
            }
            BaseSupportService support = new BaseSupportService();
            // If the user record carries this pack, its direct rights come through
            // BaseSupportService from the record. Otherwise they are read from the database.
            List<ObjektPravoItem> prima = uzivatel.EmbeddedDataPacks.Exists(d => d.PrvekAlias == PrvekAlias)
                ? support.GetActualUzivatelPravoObject(uzivatel, Typ)
                : Nacist(new List<Guid> { uzivatel.IdRecordForDataLoad });
            // The role ids are passed to Nacist in the order GetRole returns them.
            List<Guid> role = new UzivatelService(dataAccess).GetRole(uzivatel).Select(r => r.IdRecord).ToList();
            // The user's direct rights are merged with the combined rights of all the user's
            // roles.
            return support.MergeObjektPravo(prima, Nacist(role));
        }

        private List<ObjektPravoItem> Nacist(List<Guid> subjekty)
        {
            // Results are ordered by each subject's position in the list, so when several subjects
            // set the same option of one object, the later subject's value overwrites the earlier
            // one in this map.
            Dictionary<Guid, ObjektPravoItem> items = new Dictionary<Guid, ObjektPravoItem>();
            List<ObjektPravoItem> result = new List<ObjektPravoItem>();
            // Ids are joined with commas and matched with FIND_IN_SET. The name is taken from
            // whichever of the structure, person or vehicle tables holds the object.
            Cist(@"SELECT p.ID_Objekt, COALESCE(s.Nazev, CONCAT(o.Prijmeni, ' ', o.Jmeno), v.SPZ) AS Nazev, p.Volba, p.Hodnota
FROM ObjektPravo p
LEFT JOIN OrganizacniStruktura s ON s.ID_OrganizacniStruktura = p.ID_Objekt
LEFT JOIN Osoba o ON o.ID_Osoba = p.ID_Objekt
LEFT JOIN Vozidlo v ON v.ID_Vozidlo = p.ID_Objekt
WHERE FIND_IN_SET(p.ID_Subjekt, @subjekty) > 0 AND p.ObjektTyp = @typ ORDER BY FIND_IN_SET(p.ID_Subjekt, @subjekty), p.ID_Objekt", delegate(RowDataReader r)
            {
                Guid id = r.Get<Guid>("ID_Objekt");
                ObjektPravoItem item;
                // Only objects with at least one stored row appear in the result. Unlike LoadData,
                // nothing is inherited here.
                if (!items.TryGetValue(id, out item))
                {
                    items[id] = item = new ObjektPravoItem(id, r.Get<string>("Nazev"));
                    result.Add(item);
                }
                // Applies the stored value and marks the item unchanged, since these items are
                // read-only results.
                Nastavit(item, r.Get<int>("Volba"), r.Get<int>("Hodnota"));
                item.Changed = false;
            }, "subjekty", string.Join(",", subjekty), "typ", (int)Typ);
            return result;
        }

        /// <summary>
        /// Volba numbers that match no listed ObjektPravoType are ignored, and the item keeps its
        /// previous value.
        /// </summary>
        private static void Nastavit(ObjektPravoItem item, int volba, int hodnota)
        {
            switch ((ObjektPravoType)volba)
            {
                case ObjektPravoType.Show: item.OptionShow = hodnota; break;
                case ObjektPravoType.New: item.OptionNew = hodnota; break;
                case ObjektPravoType.Edit: item.OptionEdit = hodnota; break;
                case ObjektPravoType.Delete: item.OptionDelete = hodnota; break;
                case ObjektPravoType.EditStructure: item.OptionEditStructure = hodnota; break;
                case ObjektPravoType.EditAccess: item.OptionEditAccess = hodnota; break;
                case ObjektPravoType.WatchData: item.OptionWatchData = hodnota; break;
            }
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Clears this subject's rights for the current Typ only; rights of the other object
            // type are kept.
            Prikaz(dataAccess, "DELETE FROM ObjektPravo WHERE ID_Subjekt = @id AND ObjektTyp = @typ", "id", ParentRecord.IdRecord, "typ", (int)Typ);
            foreach (ObjektPravoItem item in ((ObjektPravo)Data).DirectOptions)
            {
                // Must stay in the same order as volby.
                int[] hodnoty = { item.OptionShow, item.OptionNew, item.OptionEdit, item.OptionDelete, item.OptionEditStructure, item.OptionEditAccess, item.OptionWatchData };
                for (int i = 0; i < volby.Length; i++)
                {
                    // Only values 0 and 1 are stored. Values above 1 are inherited and are rebuilt
                    // by LoadData from the defaults and SetByParent.
                    if (hodnoty[i] > 1)
                    {
                        continue; // zděděná volba se neukládá
                    }
                    Prikaz(dataAccess, "INSERT INTO ObjektPravo (ID_Subjekt, ObjektTyp, ID_Objekt, Volba, Hodnota, ID_Zmenil) VALUES (@id, @typ, @objekt, @volba, @hodnota, @zmenil)",
                        "id", ParentRecord.IdRecord, "typ", (int)Typ, "objekt", item.IdRecord, "volba", (int)volby[i], "hodnota", hodnoty[i], "zmenil", idZmenil);
                }
            }
        }
    }

    /// <summary>
    /// Práva k osobám (prvek "ObjektPravoOsoba" uživatele a role).
    /// </summary>
    public class ObjektPravoOsobaServerDataPack : ObjektPravoServerDataPack
    {
        public override string PrvekAlias { get { return "ObjektPravoOsoba"; } }

        /// <summary>
        /// Selects person rows in the tree query and ObjektPravo rows of this type.
        /// </summary>
        protected override PravoObjektType Typ { get { return PravoObjektType.Osoba; } }
    }

    /// <summary>
    /// Práva k vozidlům (prvek "ObjektPravoVozidlo" uživatele a role).
    /// </summary>
    public class ObjektPravoVozidloServerDataPack : ObjektPravoServerDataPack
    {
        public override string PrvekAlias { get { return "ObjektPravoVozidlo"; } }

        protected override PravoObjektType Typ { get { return PravoObjektType.Vozidlo; } }
    }

    /// <summary>
    /// Licenční parametry modulu Base: počet osob a vozidel v databázi nesmí překročit hodnotu z licence.
    /// </summary>
    public class BaseLicenceCheckParams : ILicenceCheckParams
    {
        /// <summary>
        /// The keys are the licence parameters this module checks. Check handles exactly these two
        /// names.
        /// </summary>
        private Dictionary<string, bool> parameters = new Dictionary<string, bool> { { "PeopleCount", false }, { "CarCount", false } };
        private BaseDataAccess dataAccess;

        public BaseLicenceCheckParams()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public BaseLicenceCheckParams(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        public Dictionary<string, bool> Parameters { get { return parameters; } }

        public string ModuleName { get { return "Base"; } }

        /// <summary>
        /// Returns true when the current count is at most the licensed value. For example, 40
        /// persons against "50" pass, and 51 fail. A non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        public bool Check(string parameterName, string value)
        {
            switch (parameterName)
            {
                case "PeopleCount":
                    return Convert.ToInt32(new OsobaService(dataAccess).GetPeopleCount()) <= Convert.ToInt32(value);
                case "CarCount":
                    return Convert.ToInt32(new VozidloService(dataAccess).GetCarCount()) <= Convert.ToInt32(value);
            }
            // Parameter names other than the two handled above always pass.
            return true;
        }
    }
}
