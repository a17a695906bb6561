/*
 * Embedded data packs that load and save the records attached to one parent record of the
 * attendance module. The abstract base holds a shared data access, the user id, the parent record
 * and the loaded Data object, and offers two helpers: Prikaz runs a parameterised statement and
 * CistId reads a list of ids for one parent id. The generic link pack reads item ids from a
 * two-column link table and turns each id into a record through a service lookup. On save, it
 * deletes every row of the parent and inserts one row per item in Data. The caller sets IdUzivatel
 * and ParentRecord before LoadData, and Save reads whatever Data then holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Společný základ serverových datových balíků docházky (data prvku PrvekAlias navázaná na ParentRecord).
    /// </summary>
    public abstract class AttendanceServerDataPack : IServerEmbeddedDataPack
    {
        /// <summary>
        /// Shared default access used on the read side (CistId and the report-item LoadData). Save
        /// methods take their own dataAccess parameter, which shadows this field inside Save, so
        /// writes go through the caller's access.
        /// </summary>
        protected BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        /// <summary>
        /// Passed to every service Get in the Polozka overrides, so it must be set before LoadData
        /// runs.
        /// </summary>
        public Guid IdUzivatel { get; set; }

        public abstract string PrvekAlias { get; }

        /// <summary>
        /// After LoadData this holds the concrete List of the pack's item type. Save casts it back
        /// to that List type, so any other type throws InvalidCastException, while null is treated
        /// as an empty list.
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// LoadData filters by ParentRecord.IdRecordForDataLoad, while Save and its deletes always
        /// write under ParentRecord.IdRecord.
        /// </summary>
        public EditRecord ParentRecord { get; set; }

        public abstract void LoadData();

        public abstract void Save(BaseDataAccess dataAccess, Guid idZmenil);

        /// <summary>
        /// Vazby odcházejí se záznamem, podřízené záznamy zůstávají ve svých agendách.
        /// </summary>
        public virtual bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            return true;
        }

        /// <summary>
        /// Returns a new empty list on every call, so callers may modify it freely.
        /// </summary>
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

        protected void Prikaz(BaseDataAccess dataAccess, string sql, params object[] parametry)
        {
            dataAccess.ExecuteNonQuery(Command(dataAccess, sql, parametry));
        }

        /// <summary>
        /// Binds the single parameter "id" and collects the first column of each row as a Guid, in
        /// the order the reader returns them. A query with no rows yields an empty list, never
        /// null.
        /// </summary>
        protected List<Guid> CistId(string sql, Guid id)
        {
            List<Guid> result = new List<Guid>();
            dataAccess.ExecuteReader(Command(dataAccess, sql, new object[] { "id", id }), delegate(RowDataReader r) { result.Add(r.Get<Guid>(0)); });
            return result;
        }

        /// <summary>
        /// Walks parametry two at a time, taking index i as the name and i + 1 as the value. An odd
        /// count makes parametry[i + 1] throw IndexOutOfRangeException, and a non-string name
        /// throws InvalidCastException on the cast.
        /// </summary>
        private static DbCommand Command(BaseDataAccess dataAccess, string sql, object[] parametry)
        {
            DbCommand command = dataAccess.CreateCommandText(sql);
            for (int i = 0; i < parametry.Length; i += 2)
            {
                dataAccess.CreateParameter(command, (string)parametry[i], parametry[i + 1]);
            }
            return command;
        }
    }

    /// <summary>
    /// Vazby záznamu na jiné záznamy v tabulce Tabulka (SloupecRodic = záznam, SloupecPolozka = připojený záznam).
    /// </summary>
    public abstract class VazbaServerDataPack<T> : AttendanceServerDataPack
    {
        /// <summary>
        /// These names are spliced into the SQL by string.Format, not bound as parameters, so they
        /// must be plain identifiers; every subclass returns a constant.
        /// </summary>
        protected abstract string Tabulka { get; }
        protected abstract string SloupecRodic { get; }
        protected abstract string SloupecPolozka { get; }
        /// <summary>
        /// Returning null drops the id from Data, so a link whose target record the service cannot
        /// return is left out of the loaded list.
        /// </summary>
        protected abstract T Polozka(Guid id);
        protected abstract Guid IdPolozky(T polozka);

        public override void LoadData()
        {
            Data = CistId(string.Format("SELECT v.{0} FROM {1} v WHERE v.{2} = @id", SloupecPolozka, Tabulka, SloupecRodic), ParentRecord.IdRecordForDataLoad)
                .Select(Polozka).Where(p => p != null).ToList();
        }

        /// <summary>
        /// Replaces rather than merges: all rows of the parent are deleted, then one row is
        /// inserted per item. With Data = [A, B] for parent P, the table ends with exactly (P, A)
        /// and (P, B). The Vazba tables key on both columns, so the same item twice in Data fails
        /// on the second insert.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            Prikaz(dataAccess, string.Format("DELETE FROM {0} WHERE {1} = @id", Tabulka, SloupecRodic), "id", ParentRecord.IdRecord);
            // A null Data deletes every link of the parent and inserts nothing.
            foreach (T polozka in (List<T>)Data ?? new List<T>())
            {
                Prikaz(dataAccess, string.Format("INSERT INTO {0} ({1}, {2}) VALUES (@id, @polozka)", Tabulka, SloupecRodic, SloupecPolozka),
                    "id", ParentRecord.IdRecord, "polozka", IdPolozky(polozka));
            }
        }
    }

    /// <summary>
    /// Mzdové složky připojené k záznamu (směna, položka šablony, plánovaná směna, model).
    /// </summary>
    public abstract class MzdovaSlozkaVazbaServerDataPack : VazbaServerDataPack<DataPropojeniMzdovaSlozka>
    {
        protected override string SloupecPolozka { get { return "ID_MzdovaSlozka"; } }

        /// <summary>
        /// Looks up the wage component under the pack's IdUzivatel and wraps it in a
        /// DataPropojeniMzdovaSlozka; a null lookup returns null so LoadData skips it.
        /// </summary>
        protected override DataPropojeniMzdovaSlozka Polozka(Guid id)
        {
            MzdovaSlozka ms = new MzdovaSlozkaService().Get(id, IdUzivatel, false);
            return ms == null ? null : new DataPropojeniMzdovaSlozka { MzdovaSlozka = ms };
        }

        protected override Guid IdPolozky(DataPropojeniMzdovaSlozka polozka)
        {
            // Reads the id from the wrapped component, so every item in Data must have
            // MzdovaSlozka set or Save throws NullReferenceException.
            return polozka.MzdovaSlozka.IdRecord;
        }
    }

    /// <summary>
    /// The aliases of these four subclasses are the pack names that UpdateAttendanceService appends
    /// to the agenda tree of Smena, ModelPracovniDoby, PolozkaSablony and PlanovanaSmena.
    /// </summary>
    public class SmenaMzdovaSlozkaServerDataPack : MzdovaSlozkaVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "DpSmenaMzdovaSlozka"; } }
        protected override string Tabulka { get { return "SmenaMzdovaSlozka"; } }
        protected override string SloupecRodic { get { return "ID_Smena"; } }
    }

    public class ModelMzdovaSlozkaServerDataPack : MzdovaSlozkaVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "DpModelMzdovaSlozka"; } }
        protected override string Tabulka { get { return "ModelPracovniDobyMzdovaSlozka"; } }
        protected override string SloupecRodic { get { return "ID_ModelPracovniDoby"; } }
    }

    public class PolozkaSablonyMzdovaSlozkaServerDataPack : MzdovaSlozkaVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "DpPolozkaSablonyMzdovaSlozka"; } }
        protected override string Tabulka { get { return "PolozkaSablonyMzdovaSlozka"; } }
        protected override string SloupecRodic { get { return "ID_PolozkaSablony"; } }
    }

    public class PlanovanaSmenaMzdovaSlozkaServerDataPack : MzdovaSlozkaVazbaServerDataPack
    {
        public override string PrvekAlias { get { return "DpPlanovanaSmenaMzdovaSlozka"; } }
        protected override string Tabulka { get { return "PlanovanaSmenaMzdovaSlozka"; } }
        protected override string SloupecRodic { get { return "ID_PlanovanaSmena"; } }
    }

    /// <summary>
    /// Směny modelu pracovní doby (tabulka ModelPracovniDobySmena).
    /// </summary>
    public class ModelSmenaServerDataPack : VazbaServerDataPack<ModelSmena>
    {
        /// <summary>
        /// This pack and SmenaModelServerDataPack write the same table from opposite sides. Saving
        /// a model replaces its rows by ID_ModelPracovniDoby, and saving a shift replaces its rows
        /// by ID_Smena, so the last save wins for rows where the two overlap.
        /// </summary>
        public override string PrvekAlias { get { return "DpModelSmena"; } }
        protected override string Tabulka { get { return "ModelPracovniDobySmena"; } }
        protected override string SloupecRodic { get { return "ID_ModelPracovniDoby"; } }
        protected override string SloupecPolozka { get { return "ID_Smena"; } }

        protected override ModelSmena Polozka(Guid id)
        {
            Smena smena = new SmenaService().Get(id, IdUzivatel, false);
            return smena == null ? null : new ModelSmena { Smena = smena };
        }

        protected override Guid IdPolozky(ModelSmena polozka)
        {
            return polozka.Smena.IdRecord;
        }
    }

    /// <summary>
    /// Modely pracovní doby, ve kterých je směna (tatáž tabulka ModelPracovniDobySmena ze strany směny).
    /// </summary>
    public class SmenaModelServerDataPack : VazbaServerDataPack<SmenaModel>
    {
        /// <summary>
        /// This alias is the one the schema lists among the Smena agenda's packs, next to
        /// DpSmenaMzdovaSlozka.
        /// </summary>
        public override string PrvekAlias { get { return "DpModelPracovniDoby"; } }
        protected override string Tabulka { get { return "ModelPracovniDobySmena"; } }
        protected override string SloupecRodic { get { return "ID_Smena"; } }
        protected override string SloupecPolozka { get { return "ID_ModelPracovniDoby"; } }

        protected override SmenaModel Polozka(Guid id)
        {
            ModelPracovniDoby model = new ModelPracovniDobyService().Get(id, IdUzivatel, false);
            return model == null ? null : new SmenaModel { Model = model };
        }

        protected override Guid IdPolozky(SmenaModel polozka)
        {
            return polozka.Model.IdRecord;
        }
    }

    /// <summary>
    /// Místní kalendáře osoby (tabulka OsobaMistniKalendar).
    /// </summary>
    public class OsobaMistniKalendarServerDataPack : VazbaServerDataPack<OsobaMistniKalendar>
    {
        /// <summary>
        /// The three Osoba packs use the aliases the schema adds to the Osoba agenda of the Base
        /// module; their link tables have a composite primary key, so a duplicate item in Data
        /// fails the insert.
        /// </summary>
        public override string PrvekAlias { get { return "DpOsobaKalendar"; } }
        protected override string Tabulka { get { return "OsobaMistniKalendar"; } }
        protected override string SloupecRodic { get { return "ID_Osoba"; } }
        protected override string SloupecPolozka { get { return "ID_MistniKalendar"; } }

        protected override OsobaMistniKalendar Polozka(Guid id)
        {
            MistniKalendar kalendar = new MistniKalendarService().Get(id, IdUzivatel, false);
            return kalendar == null ? null : new OsobaMistniKalendar { MistniKalendar = kalendar };
        }

        protected override Guid IdPolozky(OsobaMistniKalendar polozka)
        {
            return polozka.MistniKalendar.IdRecord;
        }
    }

    /// <summary>
    /// Šablony kalendáře osoby (tabulka OsobaSablonaKalendare).
    /// </summary>
    public class OsobaSablonaKalendareServerDataPack : VazbaServerDataPack<OsobaSablonaKalendare>
    {
        public override string PrvekAlias { get { return "DpOsobaSablonaKalendare"; } }
        protected override string Tabulka { get { return "OsobaSablonaKalendare"; } }
        protected override string SloupecRodic { get { return "ID_Osoba"; } }
        protected override string SloupecPolozka { get { return "ID_SablonaKalendare"; } }

        protected override OsobaSablonaKalendare Polozka(Guid id)
        {
            SablonaKalendare sablona = new SablonaKalendareService().Get(id, IdUzivatel, false);
            return sablona == null ? null : new OsobaSablonaKalendare { SablonaKalendare = sablona };
        }

        protected override Guid IdPolozky(OsobaSablonaKalendare polozka)
        {
            return polozka.SablonaKalendare.IdRecord;
        }
    }

    /// <summary>
    /// Modely pracovní doby osoby (tabulka OsobaModelPracovniDoby).
    /// </summary>
    public class OsobaModelServerDataPack : VazbaServerDataPack<OsobaModelPracovniDoby>
    {
        public override string PrvekAlias { get { return "DpOsobaModelPracovniDoby"; } }
        protected override string Tabulka { get { return "OsobaModelPracovniDoby"; } }
        protected override string SloupecRodic { get { return "ID_Osoba"; } }
        protected override string SloupecPolozka { get { return "ID_ModelPracovniDoby"; } }

        protected override OsobaModelPracovniDoby Polozka(Guid id)
        {
            ModelPracovniDoby model = new ModelPracovniDobyService().Get(id, IdUzivatel, false);
            return model == null ? null : new OsobaModelPracovniDoby { Model = model };
        }

        protected override Guid IdPolozky(OsobaModelPracovniDoby polozka)
        {
            return polozka.Model.IdRecord;
        }
    }

    /// <summary>
    /// Položky šablony kalendáře (záznamy agendy PolozkaSablony s ID_SablonaKalendare šablony); uloží se jim šablona
    /// a pořadí, odebrané položky zůstanou bez šablony.
    /// </summary>
    public class SablonaPolozkaSablonyServerDataPack : AttendanceServerDataPack
    {
        public override string PrvekAlias { get { return "DpSablonaPolozkaSablony"; } }

        /// <summary>
        /// The ids come from PolozkaSablony itself, not from a link table, and the service loads
        /// the full records for them.
        /// </summary>
        public override void LoadData()
        {
            Data = new PolozkaSablonyService().GetRecords(CistId("SELECT p.ID_PolozkaSablony FROM PolozkaSablony p WHERE p.ID_SablonaKalendare = @id", ParentRecord.IdRecordForDataLoad));
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Clearing first is what detaches items removed from the list. Example: with X and Y
            // stored and Data = [Y], both lose template and Poradi, then only Y gets them back.
            Prikaz(dataAccess, "UPDATE PolozkaSablony SET ID_SablonaKalendare = NULL, Poradi = NULL WHERE ID_SablonaKalendare = @id", "id", ParentRecord.IdRecord);
            foreach (PolozkaSablony polozka in (List<PolozkaSablony>)Data ?? new List<PolozkaSablony>())
            {
                // Updates by item id, so an item that currently belongs to another template is
                // moved to this one. Its Poradi comes from the record in Data, not from its
                // position in the list.
                Prikaz(dataAccess, "UPDATE PolozkaSablony SET ID_SablonaKalendare = @id, Poradi = @poradi WHERE ID_PolozkaSablony = @polozka",
                    "id", ParentRecord.IdRecord, "poradi", polozka.Poradi, "polozka", polozka.IdRecord);
            }
        }
    }

    /// <summary>
    /// Plánované směny šablony kalendáře (záznamy agendy PlanovanaSmena s ID_SablonaKalendare šablony); uloží se jim
    /// šablona, odebrané směny zůstanou bez šablony.
    /// </summary>
    public class SablonaPlanovanaSmenaServerDataPack : AttendanceServerDataPack
    {
        public override string PrvekAlias { get { return "DpSablonaPlanovanaSmena"; } }

        /// <summary>
        /// OrderBy is a stable sort, so shifts with equal Zacatek keep the order the service
        /// returned them in.
        /// </summary>
        public override void LoadData()
        {
            // seznam záznamů služby nedrží pořadí id: směny se řadí podle začátku zde
            Data = new PlanovanaSmenaService().GetRecords(CistId("SELECT p.ID_PlanovanaSmena FROM PlanovanaSmena p WHERE p.ID_SablonaKalendare = @id", ParentRecord.IdRecordForDataLoad))
                .OrderBy(s => s.Zacatek).ToList();
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Only the template column is written here; Zacatek, Konec and the other shift fields
            // are left as they are in the table.
            Prikaz(dataAccess, "UPDATE PlanovanaSmena SET ID_SablonaKalendare = NULL WHERE ID_SablonaKalendare = @id", "id", ParentRecord.IdRecord);
            foreach (PlanovanaSmena smena in (List<PlanovanaSmena>)Data ?? new List<PlanovanaSmena>())
            {
                Prikaz(dataAccess, "UPDATE PlanovanaSmena SET ID_SablonaKalendare = @id WHERE ID_PlanovanaSmena = @smena", "id", ParentRecord.IdRecord, "smena", smena.IdRecord);
            }
        }
    }

    /// <summary>
    /// Položky hlášení (klávesy terminálu) připojené k mzdové složce (tabulka MzdovaSlozkaHlaseniPolozka).
    /// </summary>
    public class MzdovaSlozkaHlaseniPolozkaServerDataPack : AttendanceServerDataPack
    {
        public override string PrvekAlias { get { return "DpMzdovaSlozkaHlaseniPolozka"; } }

        /// <summary>
        /// Both joins are inner joins, so a link whose report or report item (matching ID_Hlaseni
        /// and Klavesa) no longer exists is left out of Data. Each remaining link row yields one
        /// HlaseniHlaseniPolozka.
        /// </summary>
        public override void LoadData()
        {
            List<HlaseniHlaseniPolozka> result = new List<HlaseniHlaseniPolozka>();
            dataAccess.ExecuteReader(CommandText(dataAccess, @"SELECT h.ID_Hlaseni, h.Nazev, h.Jazyk, h.Poznamka, p.Klavesa, p.Typ, p.Popis
FROM MzdovaSlozkaHlaseniPolozka m JOIN Hlaseni h ON h.ID_Hlaseni = m.ID_Hlaseni JOIN HlaseniPolozka p ON p.ID_Hlaseni = m.ID_Hlaseni AND p.Klavesa = m.Klavesa
WHERE m.ID_MzdovaSlozka = @id", ParentRecord.IdRecordForDataLoad), delegate(RowDataReader r)
            {
                // Columns are read by name, matching the aliases in the SELECT above; renaming a
                // column in the query requires the same change here.
                result.Add(new HlaseniHlaseniPolozka(r.Get<Guid>("ID_Hlaseni"), r.Get<string>("Nazev"), r.Get<int>("Jazyk"), r.Get<string>("Poznamka"),
                    r.Get<int>("Klavesa"), r.Get<int>("Typ"), r.Get<string>("Popis")));
            });
            Data = result;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Delete-then-insert replaces the parent's links. Each row stores the report id with
            // the key number, and the table's primary key (ID_MzdovaSlozka, ID_Hlaseni, Klavesa)
            // rejects a repeated pair in Data.
            Prikaz(dataAccess, "DELETE FROM MzdovaSlozkaHlaseniPolozka WHERE ID_MzdovaSlozka = @id", "id", ParentRecord.IdRecord);
            foreach (HlaseniHlaseniPolozka polozka in (List<HlaseniHlaseniPolozka>)Data ?? new List<HlaseniHlaseniPolozka>())
            {
                Prikaz(dataAccess, "INSERT INTO MzdovaSlozkaHlaseniPolozka (ID_MzdovaSlozka, ID_Hlaseni, Klavesa) VALUES (@id, @hlaseni, @klavesa)",
                    "id", ParentRecord.IdRecord, "hlaseni", polozka.HlaseniItem.IdRecord, "klavesa", polozka.HlaseniPolozkaItem.Klavesa);
            }
        }

        /// <summary>
        /// Builds a command with the single "id" parameter, the same result Command gives for the
        /// pair ("id", id).
        /// </summary>
        private static DbCommand CommandText(BaseDataAccess dataAccess, string sql, Guid id)
        {
            DbCommand command = dataAccess.CreateCommandText(sql);
            dataAccess.CreateParameter(command, "id", id);
            return command;
        }
    }
}
