/*
 * Creates or updates the Base module's database objects each time the server starts.
 * UpdateDbObject first asks the inherited AgendaObjekty for each agenda row's table, history table
 * and procedures, and creates each of them with Zalozit. It then creates the link, photo and
 * rights tables and the structure and rights procedures listed in objekty. Finally it registers
 * the agenda tree with AgendaStromZalozit. The agendas go first because the later tables hold
 * foreign keys to Osoba, Cinnost, NakladovyOkruh, PracovniJednotka and OrganizacniStruktura. The
 * organisation root and its first history row are inserted only on the run in which the structure
 * table did not yet exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    /// <summary>
    /// Schéma modulu Base (MariaDB, sql_mode MSSQL): tabulky agend s historií (Hist*), jejich procedury,
    /// vazební tabulky datových balíků, procedury struktury a práv k objektům a kořen organizační
    /// struktury; zakládá se při startu serveru (AutoCreateDb). Verze objektů jsou v ObjectVersion.
    /// </summary>
    public class UpdateBaseService : UpdateAgendaObjects
    {
        /// <summary>
        /// Id of the root organisation node that UpdateDbObject inserts. Because it is a constant,
        /// every database built by this code gets its root under the same id.
        /// </summary>
        private static readonly Guid korenStruktury = new Guid("22222222-2222-2222-2222-222222222222");

        /// <summary>
        /// Agendy s historií: tabulka, sloupce dat (jméno = parametr procedur), DDL navíc (omezení, sloupce mimo historii),
        /// sloupce navíc do výběrů (t je řádek agendy nebo historie) a připojení k nim.
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "OrganizacniStrukturaTyp", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|ImageIndex int NOT NULL", null, "", "" },
            new[] { "OrganizacniStruktura", "ID_NadStruktura CHAR(36) NULL|Nazev varchar(100) NOT NULL|ID_OrganizacniStrukturaTyp CHAR(36) NULL|Poznamka varchar(4000) NOT NULL|Zkratka varchar(100) NOT NULL",
                "CONSTRAINT FK_OrganizacniStruktura_Nad FOREIGN KEY (ID_NadStruktura) REFERENCES OrganizacniStruktura (ID_OrganizacniStruktura), CONSTRAINT FK_OrganizacniStruktura_Typ FOREIGN KEY (ID_OrganizacniStrukturaTyp) REFERENCES OrganizacniStrukturaTyp (ID_OrganizacniStrukturaTyp)",
                ", st.ImageIndex", " LEFT JOIN OrganizacniStrukturaTyp st ON st.ID_OrganizacniStrukturaTyp = t.ID_OrganizacniStrukturaTyp" },
            new[] { "Osoba", "Jmeno varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|Prijmeni varchar(100) NOT NULL|PrijmeniRodne varchar(100) NOT NULL|TitulPred varchar(30) NOT NULL|TitulZa varchar(30) NOT NULL|DatumNarozeni date NULL|RodneCislo varchar(10) NOT NULL|OsobniCislo varchar(10) NOT NULL|Pohlavi int NOT NULL|PIN varchar(4) NOT NULL|ID_OrganizacniStruktura CHAR(36) NULL|CisloUctu varchar(30) NOT NULL|KodBanky varchar(10) NOT NULL|VariabilniSymbol varchar(30) NOT NULL|SpecifickySymbol varchar(30) NOT NULL|Ulice varchar(100) NOT NULL|Obec varchar(100) NOT NULL|PSC varchar(30) NOT NULL|CisloPopisne varchar(30) NOT NULL|Stat varchar(100) NOT NULL",
                "CONSTRAINT FK_Osoba_OrganizacniStruktura FOREIGN KEY (ID_OrganizacniStruktura) REFERENCES OrganizacniStruktura (ID_OrganizacniStruktura)", ", NULL AS ImageIndex", "" },
            new[] { "Vozidlo", "SPZ varchar(30) NOT NULL|Poznamka varchar(4000) NOT NULL|TovarniZnacka varchar(100) NOT NULL|PIN varchar(4) NOT NULL|ID_OrganizacniStruktura CHAR(36) NULL",
                "UNIQUE (SPZ), CONSTRAINT FK_Vozidlo_OrganizacniStruktura FOREIGN KEY (ID_OrganizacniStruktura) REFERENCES OrganizacniStruktura (ID_OrganizacniStruktura)", ", NULL AS ImageIndex", "" },
            // DatumOd, DatumDo: činnost tohoto typu má datum od, do (klienti podle nich povolí data činnosti)
            new[] { "CinnostTyp", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|DatumOd BOOLEAN NOT NULL|DatumDo BOOLEAN NOT NULL", null, "", "" },
            // Storno činnosti (všechny její objekty stornované) nastavují balíky vazeb; v historii je Storno příznak smazání
            new[] { "Cinnost", "Cislo varchar(18) NOT NULL|Popis varchar(1000) NULL|DatumOd datetime NULL|DatumDo datetime NULL|ID_CinnostTyp CHAR(36) NULL|Poznamka varchar(4000) NOT NULL",
                "Storno BOOLEAN NOT NULL DEFAULT 0, UNIQUE (Cislo), CONSTRAINT FK_Cinnost_CinnostTyp FOREIGN KEY (ID_CinnostTyp) REFERENCES CinnostTyp (ID_CinnostTyp)", ", t.Storno", "" },
            new[] { "NakladovyOkruh", "Nazev varchar(100) NOT NULL|Kod varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL", "UNIQUE (Kod)", "", "" },
            new[] { "PracovniJednotka", "Nazev varchar(100) NOT NULL|Kod varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL", "UNIQUE (Kod)", "", "" },
        };

        /// <summary>
        /// Ostatní objekty: jméno a příkaz (procedura se před založením ruší).
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "CinnostObjekt", @"CREATE TABLE CinnostObjekt (
	ID_Cinnost CHAR(36) NOT NULL,
	ID_Objekt CHAR(36) NOT NULL,
	Agenda int NOT NULL,
	ID_Stornoval CHAR(36) NULL,
	StornoCas datetime NULL,
	StornoDuvod varchar(1000) NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	CasZmeny datetime(3) NOT NULL,
	PRIMARY KEY (ID_Cinnost, ID_Objekt),
	INDEX IX_CinnostObjekt_Objekt (ID_Objekt),
	CONSTRAINT FK_CinnostObjekt_Cinnost FOREIGN KEY (ID_Cinnost) REFERENCES Cinnost (ID_Cinnost) ON DELETE CASCADE)" },
            new[] { "Fotografie", @"CREATE TABLE Fotografie (
	ID_Fotografie CHAR(36) NOT NULL PRIMARY KEY,
	ID_Objekt CHAR(36) NOT NULL UNIQUE,
	Foto LONGBLOB NOT NULL,
	CasAktualizace datetime(3) NOT NULL,
	ID_Zmenil CHAR(36) NOT NULL)" },
            new[] { "OsobaNakladovyOkruh", @"CREATE TABLE OsobaNakladovyOkruh (
	ID_Osoba CHAR(36) NOT NULL,
	ID_NakladovyOkruh CHAR(36) NOT NULL,
	PlatnostOd datetime NOT NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	PRIMARY KEY (ID_Osoba, ID_NakladovyOkruh, PlatnostOd),
	CONSTRAINT FK_OsobaNakladovyOkruh_Osoba FOREIGN KEY (ID_Osoba) REFERENCES Osoba (ID_Osoba) ON DELETE CASCADE,
	CONSTRAINT FK_OsobaNakladovyOkruh_Okruh FOREIGN KEY (ID_NakladovyOkruh) REFERENCES NakladovyOkruh (ID_NakladovyOkruh))" },
            new[] { "OsobaPracovniJednotka", @"CREATE TABLE OsobaPracovniJednotka (
	ID_OsobaPracovniJednotka int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ID_Osoba CHAR(36) NOT NULL,
	ID_PracovniJednotka CHAR(36) NOT NULL,
	JeVedouci BOOLEAN NOT NULL,
	PlatnostOd datetime NOT NULL,
	PlatnostDo datetime NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	CONSTRAINT FK_OsobaPracovniJednotka_Osoba FOREIGN KEY (ID_Osoba) REFERENCES Osoba (ID_Osoba) ON DELETE CASCADE,
	CONSTRAINT FK_OsobaPracovniJednotka_Jednotka FOREIGN KEY (ID_PracovniJednotka) REFERENCES PracovniJednotka (ID_PracovniJednotka) ON DELETE CASCADE)" },
            new[] { "UzivatelOsoba", @"CREATE TABLE UzivatelOsoba (
	ID_Uzivatel CHAR(36) NOT NULL PRIMARY KEY,
	ID_Osoba CHAR(36) NOT NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	CONSTRAINT FK_UzivatelOsoba_Uzivatel FOREIGN KEY (ID_Uzivatel) REFERENCES Uzivatel (ID_Uzivatel) ON DELETE CASCADE,
	CONSTRAINT FK_UzivatelOsoba_Osoba FOREIGN KEY (ID_Osoba) REFERENCES Osoba (ID_Osoba) ON DELETE CASCADE)" },
            // práva uživatele nebo role (ID_Subjekt) k objektu nebo uzlu struktury: řádek na volbu (ObjektPravoType), hodnota 0 až 3
            new[] { "ObjektPravo", @"CREATE TABLE ObjektPravo (
	ID_Subjekt CHAR(36) NOT NULL,
	ObjektTyp int NOT NULL,
	ID_Objekt CHAR(36) NOT NULL,
	Volba int NOT NULL,
	Hodnota int NOT NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	PRIMARY KEY (ID_Subjekt, ObjektTyp, ID_Objekt, Volba))" },
            new[] { "proc_IsRoot", @"CREATE PROCEDURE proc_IsRoot(IN iIdAgenda int, IN qIdVrchol CHAR(36))
SELECT EXISTS (SELECT 1 FROM OrganizacniStruktura s WHERE s.ID_OrganizacniStruktura = qIdVrchol AND s.ID_NadStruktura IS NULL) AS IsRoot" },
            // struktura sama a všechny její podstruktury
            new[] { "proc_StrukturaSelectPodstrukturyList", @"CREATE PROCEDURE proc_StrukturaSelectPodstrukturyList(IN qIdStruktura CHAR(36))
WITH RECURSIVE p (idPodstruktura) AS (
	SELECT qIdStruktura
	UNION
	SELECT s.ID_OrganizacniStruktura FROM OrganizacniStruktura s JOIN p ON s.ID_NadStruktura = p.idPodstruktura)
SELECT p.idPodstruktura FROM p" },
            new[] { "proc_ObjektStruktura", @"CREATE PROCEDURE proc_ObjektStruktura()
SELECT s.ID_OrganizacniStruktura, s.ID_NadStruktura AS ID_Parent, st.Nazev AS OrganizacniStruktura, s.Nazev, st.ImageIndex, 1 AS ChildNodesApply
FROM OrganizacniStruktura s LEFT JOIN OrganizacniStrukturaTyp st ON st.ID_OrganizacniStrukturaTyp = s.ID_OrganizacniStrukturaTyp" },
            // Výsledná práva uživatele k objektu: platí nejbližší řádek (objekt sám, jeho struktura, nadřízené struktury),
            // zvlášť přímý (U) a rolí uživatele (R); U 1 = ano, 0 = ne, 2 = jen když role má 1, 3 = když role nemá 0 ani nic;
            // bez U rozhoduje role (1). Systémový uživatel má všechna práva.
            new[] { "proc_ObjektPravoApply", @"CREATE PROCEDURE proc_ObjektPravoApply(IN qIdUzivatel CHAR(36), IN qIdObjekt CHAR(36))
BEGIN
	DECLARE vSystem BOOLEAN;
	SET vSystem = EXISTS (SELECT 1 FROM Uzivatel u WHERE u.ID_Uzivatel = qIdUzivatel AND u.SystemTyp = 1);
	WITH RECURSIVE uzly (ID, Hloubka) AS (
		SELECT qIdObjekt, 0
		UNION ALL
		SELECT COALESCE((SELECT o.ID_OrganizacniStruktura FROM Osoba o WHERE o.ID_Osoba = uz.ID),
			(SELECT v.ID_OrganizacniStruktura FROM Vozidlo v WHERE v.ID_Vozidlo = uz.ID),
			(SELECT s.ID_NadStruktura FROM OrganizacniStruktura s WHERE s.ID_OrganizacniStruktura = uz.ID)), uz.Hloubka + 1
		FROM uzly uz WHERE uz.ID IS NOT NULL AND uz.Hloubka < 100),
	prava AS (SELECT p.Volba, p.Hodnota, p.ID_Subjekt = qIdUzivatel AS Primo, uz.Hloubka
		FROM ObjektPravo p JOIN uzly uz ON uz.ID = p.ID_Objekt
		WHERE p.ID_Subjekt = qIdUzivatel OR p.ID_Subjekt IN (SELECT ur.ID_Role FROM UzivatelRole ur WHERE ur.ID_Uzivatel = qIdUzivatel)),
	nejblizsi AS (SELECT p.Volba, p.Primo, p.Hodnota FROM prava p
		WHERE p.Hloubka = (SELECT MIN(p2.Hloubka) FROM prava p2 WHERE p2.Volba = p.Volba AND p2.Primo = p.Primo)),
	volby AS (SELECT v.Volba,
			(SELECT MIN(n.Hodnota) FROM nejblizsi n WHERE n.Volba = v.Volba AND n.Primo) AS U,
			COALESCE((SELECT MAX(n.Hodnota = 1) FROM nejblizsi n WHERE n.Volba = v.Volba AND NOT n.Primo), 0) AS R1,
			COALESCE((SELECT MAX(n.Hodnota > 0) FROM nejblizsi n WHERE n.Volba = v.Volba AND NOT n.Primo), 0) AS RX
		FROM (SELECT 1 AS Volba UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 5 UNION SELECT 6 UNION SELECT 7) v),
	vysledek AS (SELECT vo.Volba, vSystem OR CASE vo.U WHEN 1 THEN 1 WHEN 0 THEN 0 WHEN 3 THEN vo.RX ELSE vo.R1 END AS Pravo FROM volby vo)
	SELECT qIdObjekt AS ID_Objekt,
		MAX(IF(Volba = 1, Pravo, 0)) AS OptionShow, MAX(IF(Volba = 2, Pravo, 0)) AS OptionNew, MAX(IF(Volba = 3, Pravo, 0)) AS OptionEdit,
		MAX(IF(Volba = 4, Pravo, 0)) AS OptionDelete, MAX(IF(Volba = 5, Pravo, 0)) AS OptionEditStructure,
		MAX(IF(Volba = 6, Pravo, 0)) AS OptionEditAccess, MAX(IF(Volba = 7, Pravo, 0)) AS OptionWatchData
	FROM vysledek;
END" },
        };

        public UpdateBaseService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Every object in both arrays goes through Zalozit on every run, not only on a new
        /// database. Whether the root node must be inserted is decided from the recorded object
        /// version, not from newDb.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // This is read before any Zalozit call, so it reflects the database as it was when
            // this update began. A negative version is what makes the root insert at the end run.
            bool novaStruktura = GetObjectVersion("OrganizacniStruktura") < 0;

            // číslo nové činnosti (klienti ho nezadávají, služba posílá prázdné) je další číslo po největším dosud daném (i smazané činnosti v historii)
            string cisloCinnosti = "BEGIN\n\tIF Cislo IS NULL OR Cislo = '' THEN SET Cislo = (SELECT CAST(COALESCE(MAX(CAST(h.Cislo AS UNSIGNED)), 0) + 1 AS char(18)) FROM HistCinnost h); END IF;";
            // Rows are processed in array order, which creates referenced tables first:
            // OrganizacniStrukturaTyp before OrganizacniStruktura, that before Osoba and Vozidlo,
            // and CinnostTyp before Cinnost.
            foreach (string[] agenda in agendy)
            {
                // The column definitions are split on '|' into one string per column. The returned
                // pairs are an object name and its creation text, and they are created in the
                // order they come.
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), agenda[2], agenda[3], agenda[4]))
                {
                    // Only proc_CinnostInsert is altered. Every BEGIN in its text is replaced by
                    // the numbering block, which itself starts with BEGIN, so the body still opens
                    // and a null or empty Cislo is set before the rest runs. Example: history
                    // numbers "7" and "12" cast to 7 and 12, MAX gives 12, and the new Cislo is
                    // "13". With an empty HistCinnost, COALESCE gives 0 and the first number is
                    // "1".
                    Zalozit(objekt.Key, objekt.Key == "proc_CinnostInsert" ? objekt.Value.Replace("BEGIN", cisloCinnosti) : objekt.Value);
                }
            }
            // These are created after the agendas because of the foreign keys they reference.
            // proc_ObjektPravoApply walks from the object to its structure node (through Osoba or
            // Vozidlo), then up through parent nodes for at most 100 steps. For each of the seven
            // options it takes the nearest direct row and the nearest role rows separately.
            // Example: a direct 3 on the parent node plus a role 2 on the object gives RX = 1, so
            // the option is granted. A direct 2 with that same role row gives R1 = 0, so it is
            // refused.
            foreach (string[] objekt in objekty)
            {
                Zalozit(objekt[0], objekt[1]);
            }
            // strom agend: sloupce tabulky agendy (odkaz ID_X pod vlastností záznamu, kterou čte klient), CasZmeny a datove balicky agendy
            Dictionary<string, string> odkazy = new Dictionary<string, string> { { "ID_OrganizacniStruktura", "OrganizacniStruktura" }, { "ID_NadStruktura", "NadStruktura" }, { "ID_OrganizacniStrukturaTyp", "Typ" }, { "ID_CinnostTyp", "Typ*" } }; // činnost bez typu klienti neuloží (ObjektCinnostDataPackClient)
            // Only agendas whose name is a KodAgenda member are listed. Each entry is the table
            // name, then the first word of every column with ID_ links renamed through odkazy,
            // then CasZmeny and the agenda's data pack names. Example: Vozidlo gives "Vozidlo SPZ
            // Poznamka TovarniZnacka PIN OrganizacniStruktura CasZmeny Fotografie ObjektCinnost".
            AgendaStromZalozit("Base", 1, agendy.Where(a => System.Enum.IsDefined(typeof(KodAgenda), a[0]))
                .Select(a => a[0] + " " + string.Join(" ", a[1].Split('|').Select(s => s.Split(' ')[0]).Select(s => odkazy.ContainsKey(s) ? odkazy[s] : s)) + " CasZmeny" + (a[0] == "Osoba" ? " Fotografie ObjektCinnost DpOsobaNakladovyOkruh DpOsobaPracovniJednotka" : a[0] == "Vozidlo" ? " Fotografie ObjektCinnost" : a[0] == "OrganizacniStruktura" ? " ObjektCinnost" : a[0] == "Cinnost" ? " CinnostObjekt" : a[0] == "PracovniJednotka" ? " dpClenJednotky dpVedouciJednotky" : "")).ToArray());

            // kořen organizační struktury (jediný uzel bez nadřízeného; jen pod něj se zakládají další)
            if (novaStruktura)
            {
                // The root gets no parent and no type and is recorded as changed by the system
                // user. NOW(3) supplies the time with milliseconds.
                DbCommandText(@"INSERT INTO OrganizacniStruktura (ID_OrganizacniStruktura, ID_NadStruktura, Nazev, ID_OrganizacniStrukturaTyp, Poznamka, Zkratka, ID_Zmenil, CasZmeny)
VALUES (@id, NULL, 'Organizace', NULL, '', '', @zmenil, NOW(3))", "id", korenStruktury, "zmenil", SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel));
                // Copies the rows of OrganizacniStruktura into the history table under new UUIDs.
                // On the run that has just created the table, this is the root alone, so the root
                // starts with exactly one history entry.
                DbCommandText(@"INSERT INTO HistOrganizacniStruktura (ID_HistOrganizacniStruktura, ID_OrganizacniStruktura, ID_NadStruktura, Nazev, ID_OrganizacniStrukturaTyp, Poznamka, Zkratka, ID_Zmenil, CasZmeny)
SELECT UUID(), s.ID_OrganizacniStruktura, s.ID_NadStruktura, s.Nazev, s.ID_OrganizacniStrukturaTyp, s.Poznamka, s.Zkratka, s.ID_Zmenil, s.CasZmeny FROM OrganizacniStruktura s");
            }
        }
    }
}
