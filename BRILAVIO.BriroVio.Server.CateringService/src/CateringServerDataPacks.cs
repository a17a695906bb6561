/*
 * Server-side data packs that load and save the child data of catering records (meal kinds, meal
 * types, serving places, dishes, menus and categories) together with their parent. Each subclass
 * names its parent type and client alias, fills Data in Load from the parent's id, and writes Data
 * back in Save through the data access it is handed. The abstract base supplies the command
 * helpers: link-table replacement, column assignment, structured price upsert and read, and
 * reading of child ids through proc_{link}Select. Loads that need further lookups per row first
 * collect the referenced ids and resolve them only after the reader has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientDataPacks;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using Global = BRILAVIO.BriroVio.Server.Global;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Serverové balíky stravování: podřízené záznamy rodiče načtené procedurou proc_{vazba}Select(ID rodiče);
    /// data prvku PrvekAlias, která klient změnil, uloží Save v transakci uložení rodiče.
    /// </summary>
    abstract class CateringServerDataPack : ServerBlockDataPack, IServerEmbeddedDataPack
    {
        /// <summary>
        /// Shared data access used by Load and by the reading helpers Cist, NacistCenu and Vazby.
        /// Save and the writing helpers take a dataAccess parameter that hides this field, so every
        /// write goes through the caller's data access.
        /// </summary>
        protected BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public override Global.ServerDataPack.Direction LoadDirection { get { return Global.ServerDataPack.Direction.Detail; } }

        public abstract string PrvekAlias { get; }

        public abstract void Save(BaseDataAccess dataAccess, Guid idZmenil);

        /// <summary>
        /// Data balíku zůstávají u id smazaného rodiče; obnova rodiče je vrátí.
        /// </summary>
        public bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            return true;
        }

        /// <summary>
        /// Always an empty list; these packs report no sub-items.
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
            DbCommand command = dataAccess.CreateCommandText(sql);
            for (int i = 0; i < parametry.Length; i += 2)
            {
                dataAccess.CreateParameter(command, (string)parametry[i], parametry[i + 1]);
            }
            dataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Uses the same name, value pairing as Prikaz but runs on the shared field and calls radek
        /// once for each returned row. With no rows, radek is never called.
        /// </summary>
        protected void Cist(string sql, RowDataReaderCallback radek, params object[] parametry)
        {
            DbCommand command = dataAccess.CreateCommandText(sql);
            for (int i = 0; i < parametry.Length; i += 2)
            {
                dataAccess.CreateParameter(command, (string)parametry[i], parametry[i + 1]);
            }
            dataAccess.ExecuteReader(command, radek);
        }

        /// <summary>
        /// Vazby rodiče v tabulce vazby (sloupec rodiče, sloupec záznamu) nahradí záznamy seznamu.
        /// </summary>
        protected void UlozitVazby(BaseDataAccess dataAccess, string tabulka, string sloupecRodice, string sloupec)
        {
            Prikaz(dataAccess, "DELETE FROM " + tabulka + " WHERE " + sloupecRodice + " = @id", "id", ParentRecord.IdRecord);
            foreach (EditRecord zaznam in ((System.Collections.IEnumerable)Data ?? new object[0]).Cast<EditRecord>())
            {
                Prikaz(dataAccess, "INSERT IGNORE INTO " + tabulka + " (" + sloupecRodice + ", " + sloupec + ") VALUES (@id, @zaznam)", "id", ParentRecord.IdRecord, "zaznam", zaznam.IdRecord);
            }
        }

        /// <summary>
        /// Záznamy tabulky, jejichž sloupec odkazuje na rodiče: záznamy seznamu rodiči přiřadí, ostatním přiřazení zruší.
        /// </summary>
        protected void Priradit(BaseDataAccess dataAccess, string tabulka, string sloupec)
        {
            // The ids are joined with commas for FIND_IN_SET, which matches whole items only. The
            // first update frees rows that point to the parent but are not listed; the second
            // points every listed row at the parent, taking it from any other parent. Example:
            // parent D holding T1 and T2, given a list of T2 and T3, leaves T1 NULL and T2 and T3
            // on D. Null or empty Data gives an empty string, so every row is freed and nothing is
            // assigned. The key column must be named ID_ plus the table name.
            string ids = string.Join(",", ((System.Collections.IEnumerable)Data ?? new object[0]).Cast<EditRecord>().Select(z => z.IdRecord.ToString()));
            Prikaz(dataAccess, "UPDATE " + tabulka + " t SET t." + sloupec + " = NULL WHERE t." + sloupec + " = @id AND FIND_IN_SET(t.ID_" + tabulka + ", @ids) = 0", "id", ParentRecord.IdRecord, "ids", ids);
            Prikaz(dataAccess, "UPDATE " + tabulka + " t SET t." + sloupec + " = @id WHERE FIND_IN_SET(t.ID_" + tabulka + ", @ids) > 0", "id", ParentRecord.IdRecord, "ids", ids);
        }

        /// <summary>
        /// Vloží nebo přepíše strukturovanou cenu (podle jejího id); bez ceny null.
        /// </summary>
        protected Guid? UlozitCenu(BaseDataAccess dataAccess, CenaStrukturovana cena)
        {
            // This is an upsert keyed on ID_Cena: a new id inserts a row, and a known id
            // overwrites every amount. The returned id is what callers store in their own ID_Cena
            // column. With no price nothing is written and null is returned, so a caller storing
            // it clears its reference.
            if (cena == null)
            {
                return null;
            }
            Prikaz(dataAccess, @"INSERT INTO Cena (ID_Cena, PlnaCena, SazbaDPH, CastkaDPH, ZakladDPH, CastkaPotraviny, CastkaRezie1, CastkaRezie2, IsUse)
VALUES (@id, @plna, @sazba, @dph, @zaklad, @potraviny, @rezie1, @rezie2, @use)
ON DUPLICATE KEY UPDATE PlnaCena = @plna, SazbaDPH = @sazba, CastkaDPH = @dph, ZakladDPH = @zaklad, CastkaPotraviny = @potraviny, CastkaRezie1 = @rezie1, CastkaRezie2 = @rezie2, IsUse = @use",
                "id", cena.IdRecord, "plna", cena.PlnaCena, "sazba", cena.SazbaDPH, "dph", cena.CastkaDPH, "zaklad", cena.ZakladDPH,
                "potraviny", cena.CastkaPotraviny, "rezie1", cena.CastkaRezie1, "rezie2", cena.CastkaRezie2, "use", cena.IsUse);
            return cena.IdRecord;
        }

        /// <summary>
        /// Strukturovaná cena id, bez ní null.
        /// </summary>
        protected CenaStrukturovana NacistCenu(Guid? idCena)
        {
            // A null idCena is passed through as the parameter value, and when no row comes back
            // the result stays null. If several rows came back, the last one would be kept.
            // SetChangedFalse makes the freshly read price start in an unchanged state.
            CenaStrukturovana cena = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_CenaSelect");
            dataAccess.CreateParameter(command, "ID_Cena", BaseDbType.Guid, ParameterDirection.Input, true, idCena);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                cena = new CenaStrukturovana(reader.Get<Guid>("ID_Cena"));
                cena.PlnaCena = reader.Get<decimal>("PlnaCena");
                cena.SazbaDPH = reader.Get<decimal>("SazbaDPH");
                cena.CastkaDPH = reader.Get<decimal>("CastkaDPH");
                cena.ZakladDPH = reader.Get<decimal>("ZakladDPH");
                cena.CastkaPotraviny = reader.Get<decimal>("CastkaPotraviny");
                cena.CastkaRezie1 = reader.Get<decimal>("CastkaRezie1");
                cena.CastkaRezie2 = reader.Get<decimal>("CastkaRezie2");
                cena.IsUse = reader.Get<bool>("IsUse");
                cena.SetChangedFalse();
            });
            return cena;
        }

        /// <summary>
        /// Id podřízených záznamů (sloupec sloupec) rodiče podle vazby.
        /// </summary>
        protected List<Guid> Vazby(string vazba, string sloupec)
        {
            // The procedure name is built from the link name. For example,
            // Vazby("TypJidlaVydejna", "ID_Vydejna") calls proc_TypJidlaVydejnaSelect with
            // ID_Parent set to the parent's id and collects the ID_Vydejna column of every row in
            // the order returned. No rows give an empty list.
            List<Guid> ids = new List<Guid>();
            DbCommand command = dataAccess.CreateCommandProc("proc_" + vazba + "Select");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader) { ids.Add(reader.Get<Guid>(sloupec)); });
            return ids;
        }
    }

    /// <summary>
    /// Meal types are loaded through a link procedure but saved by writing ID_DruhJidla on
    /// TypJidla. Each meal type therefore belongs to at most one meal kind, and saving moves it
    /// away from any other kind.
    /// </summary>
    class DruhJidlaTypyJidelServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(DruhJidla); } }
        public override string PrvekAlias { get { return "DpDruhJidlaTypy"; } }
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { Priradit(dataAccess, "TypJidla", "ID_DruhJidla"); }
        protected override void Load() { Data = new TypJidlaService(dataAccess).GetRecords(Vazby("DruhJidlaTypJidla", "ID_TypJidla")); }
    }

    class TypJidlaVydejnyServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(TypJidla); } }
        public override string PrvekAlias { get { return "DpTypJidlaVydejny"; } }
        /// <summary>
        /// This pack and the serving-place pack below write the same table, VydejnaTypyJidel, with
        /// the two columns swapped. Saving from either side replaces only that side's links.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { UlozitVazby(dataAccess, "VydejnaTypyJidel", "ID_TypJidla", "ID_Vydejna"); }
        protected override void Load() { Data = new VydejnaService(dataAccess).GetRecords(Vazby("TypJidlaVydejna", "ID_Vydejna")); }
    }

    class VydejnyTypyJidelServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Vydejna); } }
        public override string PrvekAlias { get { return "DpVydejnaTypyJidel"; } }
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { UlozitVazby(dataAccess, "VydejnaTypyJidel", "ID_Vydejna", "ID_TypJidla"); }
        protected override void Load() { Data = new TypJidlaService(dataAccess).GetRecords(Vazby("VydejnaTypJidla", "ID_TypJidla")); }
    }

    class VydejnyVydejniMistaServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Vydejna); } }
        public override string PrvekAlias { get { return "DpVydejnaVydejniMista"; } }
        /// <summary>
        /// Serving places are assigned through their own ID_Vydejna column, so a serving place
        /// belongs to one Vydejna at a time.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { Priradit(dataAccess, "VydejniMisto", "ID_Vydejna"); }
        protected override void Load() { Data = new VydejniMistoService(dataAccess).GetRecords(Vazby("VydejnaVydejniMisto", "ID_VydejniMisto")); }
    }

    class PokrmSkupinyPokrmuServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Pokrm); } }
        public override string PrvekAlias { get { return "DpPokrmSkupinyPokrmu"; } }
        /// <summary>
        /// Replaces this dish's rows in SkupinaPokrmuPokrm with the groups held in Data.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { UlozitVazby(dataAccess, "SkupinaPokrmuPokrm", "ID_Pokrm", "ID_SkupinaPokrmu"); }
        protected override void Load() { Data = new SkupinaPokrmuService(dataAccess).GetRecords(Vazby("PokrmSkupinaPokrmu", "ID_SkupinaPokrmu")); }
    }

    /// <summary>
    /// Strukturovaná cena typu jídla nebo pokrmu (podle jeho ID_Cena); bez ceny null.
    /// </summary>
    class CenaStrukturovanaServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(CenaStrukturovana); } }
        public override string PrvekAlias { get { return "DpCateringCenaStrukturovana"; } }

        protected override void Load()
        {
            // Any parent that is not a Pokrm is cast to TypJidla, so a parent of a third type
            // throws InvalidCastException. A parent without ID_Cena loads null.
            Data = NacistCenu(ParentRecord is Pokrm ? ((Pokrm)ParentRecord).ID_Cena : ((TypJidla)ParentRecord).ID_Cena);
        }

        /// <summary>
        /// Uloží cenu a rodič (pokrm nebo typ jídla) na ni odkáže.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // With Data null, UlozitCenu returns null and the update sets the parent's ID_Cena to
            // NULL, detaching the price. Otherwise the price is written first, so the parent
            // points at a row already written.
            Guid? idCena = UlozitCenu(dataAccess, (CenaStrukturovana)Data);
            string tabulka = ParentRecord is Pokrm ? "Pokrm" : "TypJidla";
            Prikaz(dataAccess, "UPDATE " + tabulka + " t SET t.ID_Cena = @cena WHERE t.ID_" + tabulka + " = @id", "cena", idCena, "id", ParentRecord.IdRecord);
        }
    }

    class FotografieCateringServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Pokrm); } }
        public override string PrvekAlias { get { return "DpCateringFotografie"; } }

        /// <summary>
        /// Fotografie bez obrázku se smaže; jinak se uloží s novým časem aktualizace.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            Fotografie fotografie = (Fotografie)Data;
            // Both null Data and a Fotografie without Foto remove the dish's photo row.
            if (fotografie == null || fotografie.Foto == null)
            {
                Prikaz(dataAccess, "DELETE FROM PokrmFotografie WHERE ID_Pokrm = @id", "id", ParentRecord.IdRecord);
                return;
            }
            // This is an upsert on the dish id: every save replaces the photo and resets
            // CasAktualizace to the database's current time.
            Prikaz(dataAccess, "INSERT INTO PokrmFotografie (ID_Pokrm, Foto, CasAktualizace) VALUES (@id, @foto, NOW()) ON DUPLICATE KEY UPDATE Foto = @foto, CasAktualizace = NOW()",
                "id", ParentRecord.IdRecord, "foto", fotografie.Foto);
        }

        protected override void Load()
        {
            Fotografie fotografie = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_PokrmFotografieSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            // With no row, Data stays null; with several rows, the last one is kept.
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                fotografie = new Fotografie(reader.Get<byte[]>("Foto"), reader.Get<DateTime?>("CasAktualizace"));
            });
            Data = fotografie;
        }
    }

    /// <summary>
    /// Jídla jídelníčku: pokrm, typ jídla, porce a objednací kód.
    /// </summary>
    class JidelnicekJidloServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Jidelnicek); } }
        public override string PrvekAlias { get { return "DpCateringJidelnicekJidlo"; } }

        /// <summary>
        /// Jídla jídelníčku s jejich cenami; jídla označená ke smazání a jídla, která detail už nemá, se smažou.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Null Data is taken as an empty detail, so the save removes every meal and supplement
            // of the menu. Meals flagged IsDelete are left out of the kept list and are therefore
            // deleted below.
            JidelnicekDetail detail = (JidelnicekDetail)Data ?? new JidelnicekDetail();
            List<Jidlo> jidla = detail.Jidla == null ? new List<Jidlo>() : detail.Jidla.Where(j => !j.IsDelete).ToList();
            // Deletes this menu's meals whose ids are not in the kept list. With no meals the list
            // is an empty string, FIND_IN_SET returns 0 for every row, and all of them are
            // deleted.
            Prikaz(dataAccess, "DELETE FROM JidelnicekJidlo WHERE ID_Jidelnicek = @id AND FIND_IN_SET(ID_JidelnicekJidlo, @ids) = 0",
                "id", ParentRecord.IdRecord, "ids", string.Join(",", jidla.Select(j => j.IdRecord.ToString())));
            foreach (Jidlo jidlo in jidla)
            {
                // Upserts each meal on ID_JidelnicekJidlo. UlozitCenu runs while the argument list
                // is built, before the meal command, so ID_Cena refers to a price already written.
                // A meal without a price gets NULL.
                Prikaz(dataAccess, @"INSERT INTO JidelnicekJidlo (ID_JidelnicekJidlo, ID_Jidelnicek, ID_Pokrm, ID_TypJidla, MaxPorci, RezervaPorci, ObjednavaciKod, NazevJidla, PopisJidla, ID_Cena)
VALUES (@jidlo, @id, @pokrm, @typ, @max, @rezerva, @kod, @nazev, @popis, @cena)
ON DUPLICATE KEY UPDATE ID_Pokrm = @pokrm, ID_TypJidla = @typ, MaxPorci = @max, RezervaPorci = @rezerva, ObjednavaciKod = @kod, NazevJidla = @nazev, PopisJidla = @popis, ID_Cena = @cena",
                    "jidlo", jidlo.IdRecord, "id", ParentRecord.IdRecord, "pokrm", jidlo.Pokrm == null ? (Guid?)null : jidlo.Pokrm.IdRecord,
                    "typ", jidlo.TypJidla == null ? (Guid?)null : jidlo.TypJidla.IdRecord, "max", jidlo.MaxPorci, "rezerva", jidlo.RezervaPorci,
                    "kod", jidlo.ObjednavaciKod, "nazev", jidlo.NazevJidla, "popis", jidlo.PopisJidla, "cena", UlozitCenu(dataAccess, jidlo.Cena));
            }
            // přílohy jídel (s id jídla) a doplňky jídelníčku (bez něj)
            List<KeyValuePair<Guid?, DoplnekJidla>> doplnky = jidla.SelectMany(j => (j.Prilohy ?? new List<DoplnekJidla>()).Select(d => new KeyValuePair<Guid?, DoplnekJidla>(j.IdRecord, d)))
                .Concat((detail.DoplnkyJidla ?? new List<DoplnekJidla>()).Select(d => new KeyValuePair<Guid?, DoplnekJidla>(null, d))).Where(p => !p.Value.IsDelete).ToList();
            // Supplements are collected only from kept meals and from the menu itself, so those of
            // deleted meals are not listed and their rows are deleted here too. Key is the owning
            // meal's id for a side dish and null for a menu-level supplement, and it is stored in
            // ID_JidelnicekJidlo. Example: meal J with side dish S1 plus menu supplement S2 writes
            // (S1, J) and (S2, NULL).
            Prikaz(dataAccess, "DELETE FROM JidelnicekDoplnek WHERE ID_Jidelnicek = @id AND FIND_IN_SET(ID_JidelnicekDoplnek, @ids) = 0",
                "id", ParentRecord.IdRecord, "ids", string.Join(",", doplnky.Select(p => p.Value.IdRecord.ToString())));
            foreach (KeyValuePair<Guid?, DoplnekJidla> p in doplnky)
            {
                DoplnekJidla d = p.Value;
                Prikaz(dataAccess, @"INSERT INTO JidelnicekDoplnek (ID_JidelnicekDoplnek, ID_Jidelnicek, ID_JidelnicekJidlo, ID_Pokrm, MaxPorci, NazevDoplnku, PopisDoplnku, ObjednavaciKod, ID_Cena, JePovinnaSoucastJidla)
VALUES (@doplnek, @id, @jidlo, @pokrm, @max, @nazev, @popis, @kod, @cena, @povinna)
ON DUPLICATE KEY UPDATE ID_JidelnicekJidlo = @jidlo, ID_Pokrm = @pokrm, MaxPorci = @max, NazevDoplnku = @nazev, PopisDoplnku = @popis, ObjednavaciKod = @kod, ID_Cena = @cena, JePovinnaSoucastJidla = @povinna",
                    "doplnek", d.IdRecord, "id", ParentRecord.IdRecord, "jidlo", p.Key, "pokrm", d.Pokrm == null ? (Guid?)null : d.Pokrm.IdRecord, "max", d.MaxPorci,
                    "nazev", d.NazevDoplnku, "popis", d.PopisJidla, "kod", d.ObjednavaciKod, "cena", UlozitCenu(dataAccess, d.Cena), "povinna", d.JePovinnaSoucastJidla);
            }
        }

        protected override void Load()
        {
            JidelnicekDetail detail = new JidelnicekDetail(ParentRecord.IdRecord);
            detail.Jidla = new List<Jidlo>();
            DbCommand command = dataAccess.CreateCommandProc("proc_JidelnicekJidloSelect");
            // kopie záznamu čte jídla svého zdroje (IdRecordForDataLoad)
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecordForDataLoad);
            // pokrm, typ a cena se čtou až po zavření čtení jídel (jedno spojení nenese dvě čtení)
            List<Guid?[]> odkazy = new List<Guid?[]>();
            // Each row adds one meal and one odkazy entry in the same callback, so odkazy[i]
            // always belongs to detail.Jidla[i].
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                Jidlo jidlo = new Jidlo(reader.Get<Guid>("ID_JidelnicekJidlo"));
                odkazy.Add(new[] { reader.Get<Guid?>("ID_Pokrm"), reader.Get<Guid?>("ID_TypJidla"), reader.Get<Guid?>("ID_Cena") });
                jidlo.MaxPorci = reader.Get<int>("MaxPorci");
                jidlo.RezervaPorci = reader.Get<int>("RezervaPorci");
                jidlo.ObjednavaciKod = reader.Get<string>("ObjednavaciKod");
                jidlo.NazevJidla = reader.Get<string>("NazevJidla");
                jidlo.PopisJidla = reader.Get<string>("PopisJidla");
                jidlo.NyniObjednano = reader.Get<int>("Objednano");
                detail.Jidla.Add(jidlo);
            });
            for (int i = 0; i < detail.Jidla.Count; i++)
            {
                Jidlo jidlo = detail.Jidla[i];
                // The referenced dish, meal type and price are read one meal at a time, and a null
                // reference leaves the property null. Prilohy starts empty and is filled from the
                // supplements below.
                jidlo.Pokrm = odkazy[i][0] == null ? null : new PokrmService(dataAccess).Get(odkazy[i][0].Value, Guid.Empty, false);
                jidlo.TypJidla = odkazy[i][1] == null ? null : new TypJidlaService(dataAccess).Get(odkazy[i][1].Value, Guid.Empty, false);
                jidlo.Cena = NacistCenu(odkazy[i][2]);
                jidlo.Prilohy = new List<DoplnekJidla>();
                jidlo.SetChangedFalse();
            }
            detail.DoplnkyJidla = new List<DoplnekJidla>();
            List<KeyValuePair<Guid?, Guid?[]>> doplnky = new List<KeyValuePair<Guid?, Guid?[]>>();
            List<DoplnekJidla> nactene = new List<DoplnekJidla>();
            // This also reads by the source record's id, so a copy receives the source's
            // supplements.
            Cist("SELECT d.ID_JidelnicekDoplnek, d.ID_JidelnicekJidlo, d.ID_Pokrm, d.MaxPorci, d.Objednano, d.NazevDoplnku, d.PopisDoplnku, d.ObjednavaciKod, d.ID_Cena, d.JePovinnaSoucastJidla FROM JidelnicekDoplnek d WHERE d.ID_Jidelnicek = @id",
                delegate(RowDataReader r)
                {
                    DoplnekJidla d = new DoplnekJidla(r.Get<Guid>("ID_JidelnicekDoplnek"));
                    d.MaxPorci = r.Get<int>("MaxPorci");
                    d.NyniObjednano = r.Get<int>("Objednano");
                    d.NazevDoplnku = r.Get<string>("NazevDoplnku");
                    d.PopisJidla = r.Get<string>("PopisDoplnku");
                    d.ObjednavaciKod = r.Get<string>("ObjednavaciKod");
                    d.JePovinnaSoucastJidla = r.Get<bool>("JePovinnaSoucastJidla");
                    nactene.Add(d);
                    doplnky.Add(new KeyValuePair<Guid?, Guid?[]>(r.Get<Guid?>("ID_JidelnicekJidlo"), new[] { r.Get<Guid?>("ID_Pokrm"), r.Get<Guid?>("ID_Cena") }));
                }, "id", ParentRecord.IdRecordForDataLoad);
            // nactene[i] and doplnky[i] were added together, so index i pairs a supplement with
            // its references and its owning meal id.
            for (int i = 0; i < nactene.Count; i++)
            {
                DoplnekJidla d = nactene[i];
                d.Pokrm = doplnky[i].Value[0] == null ? null : new PokrmService(dataAccess).Get(doplnky[i].Value[0].Value, Guid.Empty, false);
                d.Cena = NacistCenu(doplnky[i].Value[1]);
                d.SetChangedFalse();
                // Matching uses the ids as read. The copy step below renews them, and doing that
                // first would leave every side dish without its meal. A supplement with a null
                // meal id, or one whose meal is not among the loaded meals, becomes a menu-level
                // supplement.
                Jidlo jidlo = detail.Jidla.Find(j => j.IdRecord == doplnky[i].Key);
                (jidlo == null ? detail.DoplnkyJidla : jidlo.Prilohy).Add(d);
            }
            // jídla a doplňky kopie dostanou nová id (i jejich ceny), aby uložení kopie nevzalo zdroji jeho vlastní
            if (ParentRecord.IdRecordForDataLoad != ParentRecord.IdRecord)
            {
                foreach (Jidlo jidlo in detail.Jidla)
                {
                    // A copy also starts with nothing ordered. Giving its prices new ids makes
                    // UlozitCenu insert new Cena rows instead of overwriting the source's prices.
                    jidlo.IdRecord = Guid.NewGuid();
                    jidlo.NyniObjednano = 0;
                    if (jidlo.Cena != null)
                        jidlo.Cena.IdRecord = Guid.NewGuid();
                }
                foreach (DoplnekJidla d in nactene)
                {
                    d.IdRecord = Guid.NewGuid();
                    d.NyniObjednano = 0;
                    if (d.Cena != null)
                        d.Cena.IdRecord = Guid.NewGuid();
                }
            }
            Data = detail;
        }
    }

    /// <summary>
    /// Platné parametry kategorie (od data PlatnostOd) s cenami a příspěvky.
    /// </summary>
    class SeznamParametruKategorieServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Kategorie); } }
        public override string PrvekAlias { get { return "DpSeznamParametruKategorie"; } }

        protected override void Load()
        {
            // Each enum is read as an int and cast, the reverse of the int casts in Save. Every
            // parameter set points back to its category through Parent.
            List<SeznamParmetruKategorie> seznam = new List<SeznamParmetruKategorie>();
            DbCommand command = dataAccess.CreateCommandProc("proc_KategorieParametrSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                SeznamParmetruKategorie parametry = new SeznamParmetruKategorie(reader.Get<Guid>("ID_KategorieParametr"));
                parametry.PlatnostOd = reader.Get<DateTime>("PlatnostOd");
                parametry.KoeficientPorce = reader.Get<decimal>("KoeficientPorce");
                parametry.SazbaDPH = reader.Get<decimal>("SazbaDPH");
                parametry.MaxPorciJidla = reader.Get<int>("MaxPorciJidla");
                parametry.ZakazRuseniObj = reader.Get<bool>("ZakazRuseniObj");
                parametry.ZdrojCenyJidla = (EZpusobVypoctuCeny)reader.Get<int>("ZdrojCenyJidla");
                parametry.ZdrojPrispevku = (EZdrojPrispevku)reader.Get<int>("ZdrojPrispevku");
                parametry.ZpusobPlatby = (EZpusobPlatby)reader.Get<int>("ZpusobPlatby");
                parametry.DruhKonta = (EDruhKonta)reader.Get<int>("DruhKonta");
                parametry.ZpusobUctovani = (EZpusobUctovani)reader.Get<int>("ZpusobUctovani");
                parametry.MinZustatekKonta = reader.Get<decimal>("MinZustatekKonta");
                parametry.ZaokrDesMist = reader.Get<decimal>("ZaokrDesMist");
                parametry.ZustatekProHlaseni = reader.Get<decimal>("ZustatekProHlaseni");
                parametry.LimitDotaciDenDruh = reader.Get<int>("LimitDotaciDenDruh");
                parametry.LimitDotaciRok = reader.Get<int>("LimitDotaciRok");
                parametry.PovolenoAutObj = reader.Get<bool>("PovolenoAutObj");
                parametry.Parent = (Kategorie)ParentRecord;
                seznam.Add(parametry);
            });
            // Meal kinds are read per parameter set only after the parameter reader has finished,
            // and each set is then marked unchanged.
            foreach (SeznamParmetruKategorie parametry in seznam)
            {
                parametry.ColDruhJidlaKategorie = NacistDruhy(parametry.IdRecord);
                parametry.SetChangedFalse();
            }
            Data = seznam;
        }

        /// <summary>
        /// Druhy jídla parametrů kategorie s jejich typy jídla a druhy doplňků.
        /// </summary>
        private List<DruhJidlaKategorie> NacistDruhy(Guid idParametr)
        {
            // For each meal kind, three levels are read: its own row, then its meal types and its
            // supplement kinds, each followed by lookups of type, price and contribution. Every
            // lookup is a separate query, so the number of queries grows with the rows at each
            // level.
            List<DruhJidlaKategorie> druhy = new List<DruhJidlaKategorie>();
            List<Guid?[]> odkazy = new List<Guid?[]>();
            Cist("SELECT d.ID_KategorieDruhJidla, d.ID_DruhJidla, d.ID_VychoziTyp, d.ID_Cena, d.PrispevekProDoplnkyZvlast FROM KategorieDruhJidla d WHERE d.ID_KategorieParametr = @id",
                delegate(RowDataReader r)
                {
                    DruhJidlaKategorie druh = new DruhJidlaKategorie(r.Get<Guid>("ID_KategorieDruhJidla"));
                    druh.PrispevekProDoplnkyZvlast = r.Get<bool>("PrispevekProDoplnkyZvlast");
                    druhy.Add(druh);
                    odkazy.Add(new[] { r.Get<Guid?>("ID_DruhJidla"), r.Get<Guid?>("ID_VychoziTyp"), r.Get<Guid?>("ID_Cena") });
                }, "id", idParametr);
            // odkazy[i] pairs with druhy[i] because both were filled in the same callback; the
            // same holds for typy and ceny below.
            for (int i = 0; i < druhy.Count; i++)
            {
                DruhJidlaKategorie druh = druhy[i];
                druh.DruhJidla = odkazy[i][0] == null ? null : new DruhJidlaService(dataAccess).Get(odkazy[i][0].Value, Guid.Empty, false);
                druh.VychoziTyp = odkazy[i][1] == null ? null : new TypJidlaService(dataAccess).Get(odkazy[i][1].Value, Guid.Empty, false);
                druh.Cena = NacistCenu(odkazy[i][2]);
                // The contribution is looked up by this meal kind's own id.
                druh.Prispevek = NacistPrispevek(druh.IdRecord);
                List<Guid?[]> typy = new List<Guid?[]>();
                druh.ColTypJidlaKategorie = new List<TypJidlaKategorie>();
                Cist("SELECT t.ID_KategorieTypJidla, t.ID_TypJidla, t.ID_Cena, t.PrispevekJeNaCeleMenu, t.ObjNaVydeji FROM KategorieTypJidla t WHERE t.ID_KategorieDruhJidla = @id",
                    delegate(RowDataReader r)
                    {
                        TypJidlaKategorie typ = new TypJidlaKategorie(r.Get<Guid>("ID_KategorieTypJidla"));
                        typ.PrispevekJeNaCeleMenu = r.Get<bool>("PrispevekJeNaCeleMenu");
                        typ.ObjNaVydeji = r.Get<bool>("ObjNaVydeji");
                        druh.ColTypJidlaKategorie.Add(typ);
                        typy.Add(new[] { r.Get<Guid?>("ID_TypJidla"), r.Get<Guid?>("ID_Cena") });
                    }, "id", druh.IdRecord);
                for (int j = 0; j < typy.Count; j++)
                {
                    druh.ColTypJidlaKategorie[j].TypJidla = typy[j][0] == null ? null : new TypJidlaService(dataAccess).Get(typy[j][0].Value, Guid.Empty, false);
                    druh.ColTypJidlaKategorie[j].Cena = NacistCenu(typy[j][1]);
                    druh.ColTypJidlaKategorie[j].Prispevek = NacistPrispevek(druh.ColTypJidlaKategorie[j].IdRecord);
                    druh.ColTypJidlaKategorie[j].SetChangedFalse();
                }
                List<Guid?> ceny = new List<Guid?>();
                druh.ColDruhDoplnkuDruhuJidlaKategorie = new List<DruhDoplnkuDruhuJidlaKategorie>();
                Cist("SELECT p.ID_KategorieDruhDoplnku, p.DruhDoplnku, p.ID_Cena FROM KategorieDruhDoplnku p WHERE p.ID_KategorieDruhJidla = @id",
                    delegate(RowDataReader r)
                    {
                        DruhDoplnkuDruhuJidlaKategorie doplnek = new DruhDoplnkuDruhuJidlaKategorie(r.Get<Guid>("ID_KategorieDruhDoplnku"));
                        doplnek.DruhDoplnku = (DruhPokrmuEnum)r.Get<int>("DruhDoplnku");
                        druh.ColDruhDoplnkuDruhuJidlaKategorie.Add(doplnek);
                        ceny.Add(r.Get<Guid?>("ID_Cena"));
                    }, "id", druh.IdRecord);
                for (int j = 0; j < ceny.Count; j++)
                {
                    // Rows of KategorieDruhDoplnku carry no meal kind of their own, so each
                    // supplement kind gets the owning kind's DruhJidla.
                    druh.ColDruhDoplnkuDruhuJidlaKategorie[j].DruhJidla = druh.DruhJidla;
                    druh.ColDruhDoplnkuDruhuJidlaKategorie[j].Cena = NacistCenu(ceny[j]);
                    druh.ColDruhDoplnkuDruhuJidlaKategorie[j].Prispevek = NacistPrispevek(druh.ColDruhDoplnkuDruhuJidlaKategorie[j].IdRecord);
                    druh.ColDruhDoplnkuDruhuJidlaKategorie[j].SetChangedFalse();
                }
                druh.SetChangedFalse();
            }
            return druhy;
        }

        /// <summary>
        /// Strukturovaný příspěvek druhu jídla, typu jídla nebo druhu doplňku kategorie (podle jeho id), bez něj null.
        /// </summary>
        private PrispevekStrukturovany NacistPrispevek(Guid idVlastnik)
        {
            // Looks up KategoriePrispevek by ID_Vlastnik, which is the id of a meal kind, meal
            // type or supplement kind record of the category. No row gives null, and with several
            // rows the last one is kept.
            PrispevekStrukturovany prispevek = null;
            Cist("SELECT p.ID_PrispevekStrukturovany, p.PrispCelkemCastka, p.PrispCelkemProc, p.PrispFKSPCastka, p.PrispFKSPProc, p.IsUse FROM KategoriePrispevek p WHERE p.ID_Vlastnik = @id",
                delegate(RowDataReader r)
                {
                    prispevek = new PrispevekStrukturovany(r.Get<Guid>("ID_PrispevekStrukturovany"));
                    prispevek.PrispCelkemCastka = r.Get<decimal>("PrispCelkemCastka");
                    prispevek.PrispCelkemProc = r.Get<decimal>("PrispCelkemProc");
                    prispevek.PrispFKSPCastka = r.Get<decimal>("PrispFKSPCastka");
                    prispevek.PrispFKSPProc = r.Get<decimal>("PrispFKSPProc");
                    prispevek.IsUse = r.Get<bool>("IsUse");
                    prispevek.SetChangedFalse();
                }, "id", idVlastnik);
            return prispevek;
        }

        /// <summary>
        /// A null contribution writes nothing. ID_Kategorie is set to the parent's id, which is the
        /// column that Save's bulk delete of contributions matches.
        /// </summary>
        private void UlozitPrispevek(BaseDataAccess dataAccess, Guid idVlastnik, PrispevekStrukturovany prispevek)
        {
            if (prispevek != null)
            {
                Prikaz(dataAccess, @"INSERT INTO KategoriePrispevek (ID_Vlastnik, ID_Kategorie, ID_PrispevekStrukturovany, PrispCelkemCastka, PrispCelkemProc, PrispFKSPCastka, PrispFKSPProc, IsUse)
VALUES (@v, @id, @p, @castka, @proc, @fksp, @fkspProc, @use)", "v", idVlastnik, "id", ParentRecord.IdRecord, "p", prispevek.IdRecord, "castka", prispevek.PrispCelkemCastka,
                    "proc", prispevek.PrispCelkemProc, "fksp", prispevek.PrispFKSPCastka, "fkspProc", prispevek.PrispFKSPProc, "use", prispevek.IsUse);
            }
        }

        /// <summary>
        /// Parametry kategorie (bez smazaných) s druhy jídla, jejich typy jídla a druhy doplňků nahradí uložené.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Save rewrites everything. The multi-table DELETE removes the category's parameter
            // sets together with their meal kinds, meal types and supplement kinds. The LEFT JOINs
            // also catch sets without kinds and kinds without children. Contributions are deleted
            // next by ID_Kategorie. Because these rows are gone, the inserts below can use plain
            // INSERT with the kept ids. Prices are not deleted; UlozitCenu overwrites them by id.
            Prikaz(dataAccess, @"DELETE t, d, p, k FROM KategorieParametr k LEFT JOIN KategorieDruhJidla d ON d.ID_KategorieParametr = k.ID_KategorieParametr
LEFT JOIN KategorieTypJidla t ON t.ID_KategorieDruhJidla = d.ID_KategorieDruhJidla LEFT JOIN KategorieDruhDoplnku p ON p.ID_KategorieDruhJidla = d.ID_KategorieDruhJidla
WHERE k.ID_Kategorie = @id", "id", ParentRecord.IdRecord);
            Prikaz(dataAccess, "DELETE FROM KategoriePrispevek WHERE ID_Kategorie = @id", "id", ParentRecord.IdRecord);
            // Null Data deletes everything and inserts nothing. Items flagged ISDelete are skipped
            // at every level, and the children of a skipped item are skipped with it.
            foreach (SeznamParmetruKategorie parametry in ((List<SeznamParmetruKategorie>)Data ?? new List<SeznamParmetruKategorie>()).Where(x => !x.ISDelete))
            {
                Prikaz(dataAccess, @"INSERT INTO KategorieParametr (ID_KategorieParametr, ID_Kategorie, PlatnostOd, KoeficientPorce, SazbaDPH, MaxPorciJidla, ZakazRuseniObj, ZdrojCenyJidla, ZdrojPrispevku,
	ZpusobPlatby, DruhKonta, ZpusobUctovani, MinZustatekKonta, ZaokrDesMist, ZustatekProHlaseni, LimitDotaciDenDruh, LimitDotaciRok, PovolenoAutObj)
VALUES (@p, @id, @od, @koef, @dph, @max, @zakaz, @cena, @prispevek, @platba, @konto, @uctovani, @min, @zaokr, @hlaseni, @den, @rok, @aut)",
                    "p", parametry.IdRecord, "id", ParentRecord.IdRecord, "od", parametry.PlatnostOd, "koef", parametry.KoeficientPorce, "dph", parametry.SazbaDPH,
                    "max", parametry.MaxPorciJidla, "zakaz", parametry.ZakazRuseniObj, "cena", (int)parametry.ZdrojCenyJidla, "prispevek", (int)parametry.ZdrojPrispevku,
                    "platba", (int)parametry.ZpusobPlatby, "konto", (int)parametry.DruhKonta, "uctovani", (int)parametry.ZpusobUctovani, "min", parametry.MinZustatekKonta,
                    "zaokr", parametry.ZaokrDesMist, "hlaseni", parametry.ZustatekProHlaseni, "den", parametry.LimitDotaciDenDruh, "rok", parametry.LimitDotaciRok, "aut", parametry.PovolenoAutObj);
                foreach (DruhJidlaKategorie druh in (parametry.ColDruhJidlaKategorie ?? new List<DruhJidlaKategorie>()).Where(x => !x.ISDelete))
                {
                    // The kind's price is written while the arguments are built, so ID_Cena holds
                    // its id or NULL. A missing meal kind or default type is stored as NULL.
                    Prikaz(dataAccess, @"INSERT INTO KategorieDruhJidla (ID_KategorieDruhJidla, ID_KategorieParametr, ID_DruhJidla, ID_VychoziTyp, ID_Cena, PrispevekProDoplnkyZvlast)
VALUES (@d, @p, @druh, @typ, @cena, @zvlast)", "d", druh.IdRecord, "p", parametry.IdRecord, "druh", druh.DruhJidla == null ? (Guid?)null : druh.DruhJidla.IdRecord,
                        "typ", druh.VychoziTyp == null ? (Guid?)null : druh.VychoziTyp.IdRecord, "cena", UlozitCenu(dataAccess, druh.Cena), "zvlast", druh.PrispevekProDoplnkyZvlast);
                    // The contribution is keyed by the kind's id, which is what NacistPrispevek
                    // looks up.
                    UlozitPrispevek(dataAccess, druh.IdRecord, druh.Prispevek);
                    foreach (TypJidlaKategorie typ in (druh.ColTypJidlaKategorie ?? new List<TypJidlaKategorie>()).Where(x => !x.ISDelete))
                    {
                        Prikaz(dataAccess, @"INSERT INTO KategorieTypJidla (ID_KategorieTypJidla, ID_KategorieDruhJidla, ID_TypJidla, ID_Cena, PrispevekJeNaCeleMenu, ObjNaVydeji)
VALUES (@t, @d, @typ, @cena, @menu, @vydej)", "t", typ.IdRecord, "d", druh.IdRecord, "typ", typ.TypJidla == null ? (Guid?)null : typ.TypJidla.IdRecord,
                            "cena", UlozitCenu(dataAccess, typ.Cena), "menu", typ.PrispevekJeNaCeleMenu, "vydej", typ.ObjNaVydeji);
                        UlozitPrispevek(dataAccess, typ.IdRecord, typ.Prispevek);
                    }
                    foreach (DruhDoplnkuDruhuJidlaKategorie doplnek in (druh.ColDruhDoplnkuDruhuJidlaKategorie ?? new List<DruhDoplnkuDruhuJidlaKategorie>()).Where(x => !x.ISDelete))
                    {
                        // DruhDoplnku is stored as an int and cast back to DruhPokrmuEnum in
                        // NacistDruhy.
                        Prikaz(dataAccess, "INSERT INTO KategorieDruhDoplnku (ID_KategorieDruhDoplnku, ID_KategorieDruhJidla, DruhDoplnku, ID_Cena) VALUES (@p, @d, @druh, @cena)",
                            "p", doplnek.IdRecord, "d", druh.IdRecord, "druh", (int)doplnek.DruhDoplnku, "cena", UlozitCenu(dataAccess, doplnek.Cena));
                        UlozitPrispevek(dataAccess, doplnek.IdRecord, doplnek.Prispevek);
                    }
                }
            }
        }
    }
}
