using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Zaklad schemat modulu (MariaDB, sql_mode MSSQL): zalozeni objektu podle verze a tabulky agend
    /// s historii a jejich procedurami.
    /// </summary>
    public abstract class UpdateAgendaObjects : UpdateDataObjects
    {
        protected UpdateAgendaObjects(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        protected void DbCommandText(string sql, params object[] parametry)
        {
            System.Data.Common.DbCommand command = DataAccess.CreateCommandText(sql);
            for (int i = 0; i < parametry.Length; i += 2)
            {
                DataAccess.CreateParameter(command, (string)parametry[i], parametry[i + 1]);
            }
            DataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Zalozi objekt, ktery dosud nema verzi (procedura nebo funkce se nejdriv zrusi).
        /// </summary>
        protected void Zalozit(string jmeno, string sql)
        {
            if (GetObjectVersion(jmeno) >= 0)
            {
                return;
            }
            if (sql.StartsWith("CREATE PROCEDURE"))
            {
                DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS " + jmeno);
            }
            else if (sql.StartsWith("CREATE FUNCTION"))
            {
                DataAccess.ExecuteNonQuery("DROP FUNCTION IF EXISTS " + jmeno);
            }
            DataAccess.ExecuteNonQuery(sql);
            UpdateObjectVersion(jmeno, 0);
        }

        /// <summary>
        /// Tabulka agendy T a její historie HistT (každá verze záznamu, smazání s příznakem Storno) a procedury
        /// proc_TSelect, proc_TSelectList, proc_TInsert (i s ObnovaZaznamu při obnově), proc_TUpdate, proc_TDelete
        /// (-2: záznam již neexistuje; odkazovaný záznam 547). Vložení, změna, smazání
        /// a obnova zapíší řádek žurnálu (Zurnal). Navic: sloupce výběru navíc, pripojeni: JOIN k nim.
        /// </summary>
        protected static IEnumerable<KeyValuePair<string, string>> AgendaObjekty(string t, string[] sloupce, string ddl, string navic = "", string pripojeni = "")
        {
            string id = "ID_" + t;
            string[] jmena = sloupce.Select(s => s.Split(' ')[0]).ToArray();
            string seznam = string.Join(", ", jmena);
            string seznamT = string.Join(", ", jmena.Select(j => "t." + j));
            string parametry = string.Join(", ", sloupce.Select(s => "IN " + s.Split(' ')[0] + " " + s.Split(' ')[1]));
            string doHistorie = string.Format("INSERT INTO Hist{0} (ID_Hist{0}, {1}, {2}, ID_Zmenil, CasZmeny, Storno) SELECT {{0}}, t.{1}, {3}, {{1}}, {{2}}, {{3}} FROM {0} t WHERE t.{1} = {1};",
                t, id, seznam, seznamT);
            // t.* naposled: sloupce přidané uživatelskými sloupci agendy (jejich hodnoty čte služba podle jména)
            string vyber = string.Format("t.{0}, {1}, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny{2}, t.*", id, seznamT, navic);
            // radek zurnalu (Operace 1 vlozeni, 2 zmena, 3 smazani, 4 obnova) s agendou zaznamu (Oblast; casove mody, agendy 10 az 13,
            // maji jednu tabulku CasovyMod a agendu podle ID_Typ) a jeho popisem jako u klienta (nazev; osoba "Prijmeni Jmeno",
            // vozidlo SPZ, cinnost cislo); zurnal sam sebe nezapisuje
            string oblast = t == "CasovyMod" ? "10 + t.ID_Typ" : ((int)System.Enum.Parse(typeof(KodAgenda), t)).ToString();
            string popis = jmena.Contains("Nazev") ? "t.Nazev" : t == "Osoba" ? "CONCAT(t.Prijmeni, ' ', t.Jmeno)" : t == "Vozidlo" ? "t.SPZ" : t == "Cinnost" ? "t.Cislo"
                : jmena.Contains("Jmeno") ? "t.Jmeno" : "''";
            string doZurnalu = t == "Zurnal" ? "" : string.Format("INSERT INTO Zurnal (ID_Zurnal, IdZaznam, Operace, Oblast, PopisZaznam, ID_Zmenil, CasZmeny) SELECT {{0}}, t.{1}, {{1}}, {2}, {3}, {{2}}, {{3}} FROM {0} t WHERE t.{1} = {1};",
                t, id, oblast, popis);

            yield return Pair(t, string.Format("CREATE TABLE {0} ({1} CHAR(36) NOT NULL PRIMARY KEY, {2}, ID_Zmenil CHAR(36) NOT NULL, CasZmeny datetime(3) NOT NULL{3})",
                t, id, string.Join(", ", sloupce), ddl == null ? "" : ", " + ddl));
            yield return Pair("Hist" + t, string.Format("CREATE TABLE Hist{0} (ID_Hist{0} CHAR(36) NOT NULL PRIMARY KEY, {1} CHAR(36) NOT NULL, {2}, ID_Zmenil CHAR(36) NOT NULL, CasZmeny datetime(3) NOT NULL, Storno BOOLEAN NOT NULL DEFAULT 0, INDEX IX_Hist{0} ({1}, CasZmeny))",
                t, id, string.Join(", ", sloupce.Select(s => s.Replace(" NOT NULL", " NULL")))));
            yield return Pair("proc_" + t + "Select", string.Format(@"CREATE PROCEDURE proc_{0}Select(IN {1} CHAR(36), IN ID_Zmenil CHAR(36), IN History BOOLEAN)
BEGIN
	IF History THEN
		SELECT t.ID_Hist{0}, {2}{4} FROM Hist{0} t{3} WHERE t.ID_Hist{0} = {1};
	ELSE
		SELECT {2} FROM {0} t{3} WHERE t.{1} = {1};
	END IF;
END", t, id, vyber, pripojeni, navic.Contains("t.Storno") ? "" : ", t.Storno"));
            yield return Pair("proc_" + t + "SelectList", string.Format(@"CREATE PROCEDURE proc_{0}SelectList(IN Podminka LONGTEXT)
SELECT {2} FROM {0} t{3} WHERE Podminka IS NULL OR FIND_IN_SET(t.{1}, Podminka) > 0", t, id, vyber, pripojeni));
            yield return Pair("proc_" + t + "Insert", string.Format(@"CREATE PROCEDURE proc_{0}Insert(IN {1} CHAR(36), IN ID_Zmenil CHAR(36), {2}, IN ObnovaZaznamu BOOLEAN, INOUT RETURN_VALUE int)
BEGIN
	INSERT INTO {0} ({1}, {3}, ID_Zmenil, CasZmeny) VALUES ({1}, {3}, ID_Zmenil, NOW(3));
	{4}
	{5}
	SET RETURN_VALUE = 0;
END", t, id, parametry, seznam, string.Format(doHistorie, "UUID()", "t.ID_Zmenil", "t.CasZmeny", "0"), string.Format(doZurnalu, "UUID()", "IF(ObnovaZaznamu, 4, 1)", "t.ID_Zmenil", "t.CasZmeny")));
            yield return Pair("proc_" + t + "Update", string.Format(@"CREATE PROCEDURE proc_{0}Update(IN {1} CHAR(36), IN ID_Zmenil CHAR(36), {2}, INOUT RETURN_VALUE int)
BEGIN
	IF NOT EXISTS (SELECT 1 FROM {0} t WHERE t.{1} = {1}) THEN
		SET RETURN_VALUE = -2;
	ELSE
		UPDATE {0} t SET {3}, t.ID_Zmenil = ID_Zmenil, t.CasZmeny = NOW(3) WHERE t.{1} = {1};
		{4}
		{5}
		SET RETURN_VALUE = 0;
	END IF;
END", t, id, parametry, string.Join(", ", jmena.Select(j => "t." + j + " = " + j)), string.Format(doHistorie, "UUID()", "t.ID_Zmenil", "t.CasZmeny", "0"),
                string.Format(doZurnalu, "UUID()", "2", "t.ID_Zmenil", "t.CasZmeny")));
            yield return Pair("proc_" + t + "Delete", string.Format(@"CREATE PROCEDURE proc_{0}Delete(IN {1} CHAR(36), IN ID_Zmenil CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	DECLARE vHist CHAR(36) DEFAULT UUID();
	DECLARE vZurnal CHAR(36) DEFAULT UUID();
	DECLARE EXIT HANDLER FOR SQLEXCEPTION
	BEGIN
		DELETE h FROM Hist{0} h WHERE h.ID_Hist{0} = vHist;
		{4}
		RESIGNAL;
	END;
	IF NOT EXISTS (SELECT 1 FROM {0} t WHERE t.{1} = {1}) THEN
		SET RETURN_VALUE = -2;
	ELSE
		{2}
		{3}
		DELETE t FROM {0} t WHERE t.{1} = {1};
		SET RETURN_VALUE = 0;
	END IF;
END", t, id, string.Format(doHistorie, "vHist", "ID_Zmenil", "NOW(3)", "1"), string.Format(doZurnalu, "vZurnal", "3", "ID_Zmenil", "NOW(3)"),
                t == "Zurnal" ? "" : "DELETE z FROM Zurnal z WHERE z.ID_Zurnal = vZurnal;"));
        }

        /// <summary>
        /// Strom agend modulu (jednou): radek skupiny "S{skupina}", pod ni kazda agenda "A{id}" zadana jako
        /// "Agenda Prvek ..." (prvek je sloupec tabulky agendy, "Join|Sloupec" nebo alias datoveho balicku)
        /// s prvky "A{id}|{prvek}" a pravy "A{id}#{druh}" (kazdy druh OptionTypeAgenda zavisi na Prohlizet).
        /// Prvek, ktery je sloupcem tabulky agendy, dostane typ (Enums.EAttrTyp) podle SQL typu sloupce.
        /// Povinny (RequireSystem, zaroven vychozi RequireCustom) je nazev agendy (Nazev) a prvek zadany s hvezdickou ("Login*").
        /// </summary>
        protected void AgendaStromZalozit(string modul, int skupina, params string[] agendy)
        {
            if (GetObjectVersion("AgendaStrom" + modul) >= 0)
            {
                return;
            }
            string sql = @"INSERT IGNORE INTO AgendaStrom (KeyField, ParentField, ColumnAlias, Sort, IsPrvek, IsPravo, IsAgenda, IsSkupina, IdSkupina, IdAgenda, IdPravoTyp, IdPrvek, Zavislost,
	RequireSystem, RequireCustom, CheckDuplicity, Typ)
VALUES (@key, @parent, @alias, @sort, @prvek, @pravo, @agenda, @isSkupina, @skupina, @idAgenda, @typ, @idPrvek, @zavislost,
	IF(@prvek, @povinny, NULL), IF(@prvek, @povinny, NULL), IF(@prvek, 0, NULL),
	(SELECT CASE WHEN c.COLUMN_TYPE = 'tinyint(1)' THEN 3 WHEN c.DATA_TYPE IN ('int', 'bigint', 'smallint', 'mediumint', 'tinyint') THEN 1
		WHEN c.DATA_TYPE IN ('decimal', 'float', 'double') THEN 4 WHEN c.DATA_TYPE IN ('datetime', 'date', 'time', 'timestamp') THEN 5 ELSE 2 END
	FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = @tabulka AND c.COLUMN_NAME = @alias AND @prvek))";
            string[] prava = { "Prohlizet", "Novy", "Editovat", "Mazat", "Tisk", "ObnovitZaznam", "EditovatZobrazeni" }; // OptionTypeAgenda 1..7
            string tabulka = null;
            System.Action<string, string, string, int, int, int?, int?, int?> radek = (key, parent, alias, sort, druh, idAgenda, typ, idPrvek) =>
                DbCommandText(sql, "key", key, "parent", parent, "alias", alias.TrimEnd('*'), "sort", sort, "prvek", druh == 0, "pravo", druh == 1, "agenda", druh == 2, "isSkupina", druh == 3,
                    "skupina", skupina, "idAgenda", idAgenda, "typ", typ, "idPrvek", idPrvek, "zavislost", typ > 1 ? (object)(1 << 1) : null, "tabulka", tabulka,
                    "povinny", alias == "Nazev" || alias.EndsWith("*"));
            radek("S" + skupina, null, modul, skupina, 3, null, null, null);
            foreach (string agenda in agendy)
            {
                string[] prvky = agenda.Split(' ');
                int id = (int)System.Enum.Parse(typeof(KodAgenda), prvky[0]);
                tabulka = prvky[0];
                radek("A" + id, "S" + skupina, prvky[0], id, 2, id, null, null);
                for (int i = 1; i < prvky.Length; i++)
                {
                    radek("A" + id + "|" + prvky[i].TrimEnd('*'), "A" + id, prvky[i], i, 0, id, null, i);
                }
                for (int typ = 1; typ <= prava.Length; typ++)
                {
                    radek("A" + id + "#" + typ, "A" + id, prava[typ - 1], typ, 1, id, typ, null);
                }
            }
            UpdateObjectVersion("AgendaStrom" + modul, 0);
        }

        /// <summary>
        /// Prvky modulu (datove balicky) pod agendami jineho modulu (jednou): kazda agenda zadana jako "Agenda Prvek ..."
        /// dostane prvky "A{id}|{prvek}" za svymi prvky; agenda, kterou strom nema, se preskoci.
        /// </summary>
        protected void AgendaPrvkyPridat(string modul, params string[] agendy)
        {
            if (GetObjectVersion("AgendaPrvky" + modul) >= 0)
            {
                return;
            }
            foreach (string agenda in agendy)
            {
                string[] prvky = agenda.Split(' ');
                string parent = "A" + (int)System.Enum.Parse(typeof(KodAgenda), prvky[0]);
                for (int i = 1; i < prvky.Length; i++)
                {
                    DbCommandText(@"INSERT IGNORE INTO AgendaStrom (KeyField, ParentField, ColumnAlias, Sort, IsPrvek, IdSkupina, IdAgenda, IdPrvek, RequireSystem, RequireCustom, CheckDuplicity)
SELECT @key, a.KeyField, @alias, MAX(p.Sort) + 1, 1, a.IdSkupina, a.IdAgenda, MAX(p.IdPrvek) + 1, 0, 0, 0
FROM AgendaStrom a JOIN AgendaStrom p ON p.ParentField = a.KeyField AND p.IsPrvek = 1 WHERE a.KeyField = @parent GROUP BY a.KeyField, a.IdSkupina, a.IdAgenda",
                        "key", parent + "|" + prvky[i], "alias", prvky[i], "parent", parent);
                }
            }
            UpdateObjectVersion("AgendaPrvky" + modul, 0);
        }

        protected static KeyValuePair<string, string> Pair(string jmeno, string sql)
        {
            return new KeyValuePair<string, string>(jmeno, sql);
        }
    }
}
