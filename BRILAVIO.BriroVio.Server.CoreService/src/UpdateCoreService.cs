/*
 * Creates the Core module's database objects and then seeds their first rows. For each
 * history-tracked agenda in agendy, AgendaObjekty builds the named creation commands, and these
 * run before the extra objects in objekty. That order matters because later objects use earlier
 * ones, for example UzivatelRole's foreign keys need the Uzivatel and Role tables. Every object
 * goes through Zalozit by name, and AgendaStromZalozit then registers the agenda tree items.
 * Seeding runs only for tables that had no version before this run, and each seeded row is written
 * together with a matching history row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    /// <summary>
    /// Schema modulu Core (MariaDB, sql_mode MSSQL): tabulky agend s historii (Hist*), jejich procedury
    /// a vychozi data; zaklada se pri startu serveru (AutoCreateDb). Verze objektu jsou v ObjectVersion.
    /// </summary>
    public class UpdateCoreService : UpdateAgendaObjects
    {
        /// <summary>
        /// Agendy s historii: tabulka, sloupce dat (jmeno = parametr procedur) a omezeni navic.
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "Uzivatel", "Jmeno varchar(100) NOT NULL|Login varchar(100) NOT NULL|Password varchar(100) NOT NULL|Overovani_NT BOOLEAN NOT NULL|PlatnostOd datetime NULL|PlatnostDo datetime NULL|Poznamka varchar(4000) NOT NULL|SystemTyp int NULL|AutoLogin BOOLEAN NOT NULL|Blokace BOOLEAN NOT NULL", "UNIQUE (Login)" },
            new[] { "Role", "Nazev varchar(100) NOT NULL|PlatnostOd datetime NULL|PlatnostDo datetime NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "Zurnal", "IdZaznam CHAR(36) NOT NULL|Operace int NOT NULL|Oblast int NOT NULL|PopisZaznam varchar(1000) NOT NULL", null },
            new[] { "TiskovaSestava", "Nazev varchar(100) NOT NULL|Agenda int NOT NULL|Definice LONGBLOB NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "GlobalniKonfigurace", "DBVerze varchar(30) NOT NULL", null },
            new[] { "UzivatelskySloupec", "Agenda int NOT NULL|Externi BOOLEAN NOT NULL|NazevSystem varchar(100) NULL|NazevUzivatel varchar(100) NOT NULL|Definice varchar(4000) NOT NULL|Poznamka varchar(4000) NOT NULL", "UNIQUE (Agenda, NazevSystem)" }
        };

        /// <summary>
        /// Ostatni objekty: jmeno a prikazy (procedury a funkce se pred zalozenim ruseji).
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "GetZmenil", @"CREATE FUNCTION GetZmenil(qId CHAR(36)) RETURNS varchar(100)
READS SQL DATA
RETURN COALESCE((SELECT u.Jmeno FROM Uzivatel u WHERE u.ID_Uzivatel = qId),
	(SELECT h.Jmeno FROM HistUzivatel h WHERE h.ID_Uzivatel = qId ORDER BY h.CasZmeny DESC LIMIT 1), '')" },
            new[] { "UzivatelRole", @"CREATE TABLE UzivatelRole (
	ID_Uzivatel CHAR(36) NOT NULL,
	ID_Role CHAR(36) NOT NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	CasZmeny datetime(3) NOT NULL,
	PRIMARY KEY (ID_Uzivatel, ID_Role),
	CONSTRAINT FK_UzivatelRole_Uzivatel FOREIGN KEY (ID_Uzivatel) REFERENCES Uzivatel (ID_Uzivatel) ON DELETE CASCADE,
	CONSTRAINT FK_UzivatelRole_Role FOREIGN KEY (ID_Role) REFERENCES Role (ID_Role) ON DELETE CASCADE)" },
            new[] { "UzivatelConfig", @"CREATE TABLE UzivatelConfig (
	ID_Uzivatel CHAR(36) NOT NULL,
	Parameter varchar(100) NOT NULL,
	Value varchar(4000) NULL,
	PRIMARY KEY (ID_Uzivatel, Parameter),
	CONSTRAINT FK_UzivatelConfig_Uzivatel FOREIGN KEY (ID_Uzivatel) REFERENCES Uzivatel (ID_Uzivatel) ON DELETE CASCADE)" },
            new[] { "GlobalniKonfiguraceConfig", @"CREATE TABLE GlobalniKonfiguraceConfig (
	ID_GlobalniKonfigurace CHAR(36) NOT NULL,
	Parameter varchar(100) NOT NULL,
	Value varchar(4000) NULL,
	PRIMARY KEY (ID_GlobalniKonfigurace, Parameter))" },
            new[] { "GlobalConfigSystem", @"CREATE TABLE GlobalConfigSystem (
	ID_GlobalniKonfigurace CHAR(36) NOT NULL PRIMARY KEY,
	DomainLoginName varchar(100) NULL,
	DomainAttribute varchar(100) NULL,
	BravavelAttribute varchar(100) NULL)" },
            new[] { "GlobalniKonfiguraceLicence", @"CREATE TABLE GlobalniKonfiguraceLicence (
	ID_GlobalniKonfigurace CHAR(36) NOT NULL PRIMARY KEY,
	LicenseType varchar(100) NOT NULL,
	LicenseVersion varchar(100) NOT NULL,
	LicenseNumber int NOT NULL,
	Type int NOT NULL,
	Owner varchar(200) NOT NULL,
	ProductExpiration datetime NULL,
	UpdatesExpiration datetime NULL,
	SupportExpiration datetime NULL)" },
            new[] { "UzivatelLog", @"CREATE TABLE UzivatelLog (
	ID_UzivatelLog int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ID_Uzivatel CHAR(36) NOT NULL,
	Cas datetime(3) NOT NULL,
	Prihlaseni BOOLEAN NOT NULL,
	Detail varchar(1000) NULL,
	INDEX IX_UzivatelLog_Uzivatel (ID_Uzivatel))" },
            // strom agend (skupina, agenda, prvek, pravo) a prava k nemu prirazena roli nebo uzivateli
            new[] { "AgendaStrom", @"CREATE TABLE AgendaStrom (
	KeyField varchar(100) NOT NULL PRIMARY KEY,
	ParentField varchar(100) NULL,
	ColumnAlias varchar(200) NOT NULL,
	ImageIndex int NOT NULL DEFAULT 0,
	Sort int NOT NULL DEFAULT 0,
	IsPrvek BOOLEAN NOT NULL DEFAULT 0,
	IsPravo BOOLEAN NOT NULL DEFAULT 0,
	IsAgenda BOOLEAN NOT NULL DEFAULT 0,
	IsSkupina BOOLEAN NOT NULL DEFAULT 0,
	IdSkupina int NOT NULL,
	IdAgenda int NULL,
	IdPravoTyp int NULL,
	IdPrvek int NULL,
	Typ int NULL,
	Zavislost int NULL,
	RequireSystem BOOLEAN NULL,
	CheckDuplicity BOOLEAN NULL,
	RequireCustom BOOLEAN NULL)" },
            new[] { "AgendaPravo", @"CREATE TABLE AgendaPravo (
	ID_Objekt CHAR(36) NOT NULL,
	KeyField varchar(100) NOT NULL,
	OptionDirect BOOLEAN NULL,
	EditableDirect BOOLEAN NULL,
	VisibleDirect BOOLEAN NULL,
	ID_Zmenil CHAR(36) NOT NULL,
	CasZmeny datetime(3) NOT NULL,
	PRIMARY KEY (ID_Objekt, KeyField))" },
            // vysledny stav: pravo prima hodnota, prvek viditelnost shodna s editovatelnosti; agenda z prav a prvku,
            // skupina z agend (jako AgendaPravoControl.SetResultState: neurceny podrizeny nebo smes null, zadny povoleny false)
            // bPrima: hodnoty ulozene primo (bez ulozene hodnoty null); jinak zdedene z roli, kde zadna role hodnotu neuklada, zakazano (0)
            new[] { "proc_AgendaPravoRoleSelectByIDList", @"CREATE PROCEDURE proc_AgendaPravoRoleSelectByIDList(IN sSeznamRoli LONGTEXT, IN bPrima BOOLEAN)
WITH v AS (SELECT s.KeyField, s.ParentField, s.ColumnAlias, s.ImageIndex, s.Sort, s.IsPrvek, s.IsPravo, s.IsAgenda, s.IsSkupina, s.IdSkupina,
	s.IdAgenda, s.IdPravoTyp, s.IdPrvek, s.Zavislost, IF(bPrima, MAX(p.OptionDirect), COALESCE(MAX(p.OptionDirect), 0)) AS OptionDirect,
	IF(bPrima, MAX(p.EditableDirect), COALESCE(MAX(p.EditableDirect), 0)) AS EditableDirect, IF(bPrima, MAX(p.VisibleDirect), COALESCE(MAX(p.VisibleDirect), 0)) AS VisibleDirect
FROM AgendaStrom s LEFT JOIN AgendaPravo p ON p.KeyField = s.KeyField AND LOCATE(p.ID_Objekt, sSeznamRoli) > 0
GROUP BY s.KeyField),
st AS (SELECT v.*, CASE WHEN v.IsPravo = 1 THEN v.OptionDirect WHEN v.IsPrvek = 1 AND v.VisibleDirect = v.EditableDirect THEN v.VisibleDirect END AS Stav FROM v),
ag AS (SELECT a.KeyField, a.IdSkupina, CASE WHEN SUM(c.KeyField IS NOT NULL AND c.Stav IS NULL) > 0 THEN NULL WHEN COALESCE(SUM(c.Stav), 0) = 0 THEN 0
	WHEN SUM(c.Stav) = COUNT(c.KeyField) THEN 1 END AS Stav
FROM st a LEFT JOIN st c ON (c.IsPravo = 1 OR c.IsPrvek = 1) AND c.IdAgenda = a.IdAgenda WHERE a.IsAgenda = 1 GROUP BY a.KeyField, a.IdSkupina),
sk AS (SELECT g.KeyField, CASE WHEN SUM(c.KeyField IS NOT NULL AND c.Stav IS NULL) > 0 THEN NULL WHEN COALESCE(SUM(c.Stav), 0) = 0 THEN 0
	WHEN SUM(c.Stav) = COUNT(c.KeyField) THEN 1 END AS Stav
FROM st g LEFT JOIN ag c ON c.IdSkupina = g.IdSkupina WHERE g.IsSkupina = 1 GROUP BY g.KeyField)
SELECT st.KeyField, st.ParentField, st.ColumnAlias, st.ImageIndex AS Imageindex, st.Sort, st.IsPrvek, st.IsPravo, st.IsAgenda, st.IsSkupina, st.IdSkupina,
	st.IdAgenda, st.IdPravoTyp, st.IdPrvek, st.Zavislost, CASE WHEN st.IsAgenda = 1 THEN ag.Stav WHEN st.IsSkupina = 1 THEN sk.Stav ELSE st.Stav END AS ResultState,
	st.OptionDirect, st.EditableDirect, st.VisibleDirect
FROM st LEFT JOIN ag ON ag.KeyField = st.KeyField LEFT JOIN sk ON sk.KeyField = st.KeyField
ORDER BY st.Sort" },
            new[] { "proc_AgendaPrvekConfigSelectList", @"CREATE PROCEDURE proc_AgendaPrvekConfigSelectList(IN qIdUzivatel CHAR(36), IN bHistory BOOLEAN, IN qIdGlobalniKonfigurace CHAR(36))
SELECT s.KeyField, s.ParentField, s.ColumnAlias, s.ImageIndex, s.Sort, s.IsPrvek, s.IsAgenda, s.IsSkupina, s.IdSkupina, s.IdAgenda, s.IdPrvek,
	s.RequireSystem, us.Definice AS UzivSloupecDefinice, us.NazevUzivatel AS UzivSloupecCaption, s.CheckDuplicity, s.RequireCustom
FROM AgendaStrom s LEFT JOIN UzivatelskySloupec us ON s.IsPrvek = 1 AND us.Agenda = s.IdAgenda AND us.NazevSystem = s.ColumnAlias
WHERE s.IsPravo = 0 ORDER BY s.Sort" },
            new[] { "proc_UzivatelIsUniqueLogin", @"CREATE PROCEDURE proc_UzivatelIsUniqueLogin(IN sLoginName varchar(100), IN qIdRecord CHAR(36))
SELECT NOT EXISTS (SELECT 1 FROM Uzivatel u WHERE u.Login = sLoginName AND u.ID_Uzivatel <> qIdRecord) AS isUnique" },
            new[] { "proc_UzivatelCheckLogin", @"CREATE PROCEDURE proc_UzivatelCheckLogin(IN Login varchar(100), INOUT RETURN_VALUE int)
SELECT u.ID_Uzivatel, u.Overovani_NT, u.AutoLogin FROM Uzivatel u WHERE u.Login = Login" },
            // prihlaseni jmenem a heslem (sLogin zadan; prazdne ulozene heslo je heslo ""), jinak odhlaseni qIdUzivatel; -1 spatne jmeno/heslo, -2 blokace/platnost
            new[] { "proc_UzivatelLogInOut", @"CREATE PROCEDURE proc_UzivatelLogInOut(IN sLogin varchar(100), IN sPassword varchar(1024), IN sDetail varchar(1000), INOUT qIdUzivatel CHAR(36), OUT qIdOsoba CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	SET qIdOsoba = NULL;
	IF sLogin IS NOT NULL THEN
		SET qIdUzivatel = (SELECT u.ID_Uzivatel FROM Uzivatel u WHERE u.Login = sLogin AND u.Overovani_NT = 0
			AND (u.Password = sPassword OR (u.Password = '' AND sPassword = UPPER(SHA2('', 256)))));
		CALL proc_UzivatelLogInCheck(qIdUzivatel, sDetail, RETURN_VALUE);
	ELSE
		INSERT INTO UzivatelLog (ID_Uzivatel, Cas, Prihlaseni, Detail) VALUES (qIdUzivatel, NOW(3), 0, sDetail);
		INSERT INTO Zurnal (ID_Zurnal, IdZaznam, Operace, Oblast, PopisZaznam, ID_Zmenil, CasZmeny) SELECT UUID(), u.ID_Uzivatel, 6, 4, u.Jmeno, u.ID_Uzivatel, NOW(3) FROM Uzivatel u WHERE u.ID_Uzivatel = qIdUzivatel;
		SET RETURN_VALUE = 0;
	END IF;
END" },
            new[] { "proc_UzivatelLogInOutNTDomain", @"CREATE PROCEDURE proc_UzivatelLogInOutNTDomain(IN sLogin varchar(100), IN sDetail varchar(1000), INOUT qIdUzivatel CHAR(36), OUT qIdOsoba CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	SET qIdOsoba = NULL;
	SET qIdUzivatel = (SELECT u.ID_Uzivatel FROM Uzivatel u WHERE u.Login = sLogin AND u.Overovani_NT = 1);
	CALL proc_UzivatelLogInCheck(qIdUzivatel, sDetail, RETURN_VALUE);
END" },
            // prihlaseni osobnim cislem a PINem osoby (Osoba, UzivatelOsoba: schema Base): uzivatel osoby; -1 nezname cislo nebo spatny PIN, -2 blokace/platnost
            new[] { "proc_UzivatelLogInIdPin", @"CREATE PROCEDURE proc_UzivatelLogInIdPin(IN sId varchar(100), IN sPin varchar(4), IN sDetail varchar(1000), INOUT qIdUzivatel CHAR(36), OUT qIdOsoba CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	SET qIdOsoba = (SELECT o.ID_Osoba FROM Osoba o WHERE o.OsobniCislo = sId AND o.OsobniCislo <> '' AND o.PIN = sPin LIMIT 1);
	SET qIdUzivatel = (SELECT u.ID_Uzivatel FROM UzivatelOsoba u WHERE u.ID_Osoba = qIdOsoba LIMIT 1);
	CALL proc_UzivatelLogInCheck(qIdUzivatel, sDetail, RETURN_VALUE);
END" },
            new[] { "proc_UzivatelLogInCheck", @"CREATE PROCEDURE proc_UzivatelLogInCheck(IN qIdUzivatel CHAR(36), IN sDetail varchar(1000), INOUT RETURN_VALUE int)
BEGIN
	IF qIdUzivatel IS NULL THEN
		SET RETURN_VALUE = -1;
	ELSEIF EXISTS (SELECT 1 FROM Uzivatel u WHERE u.ID_Uzivatel = qIdUzivatel
		AND (u.Blokace = 1 OR u.PlatnostOd > NOW() OR u.PlatnostDo < NOW())) THEN
		SET RETURN_VALUE = -2;
	ELSE
		INSERT INTO UzivatelLog (ID_Uzivatel, Cas, Prihlaseni, Detail) VALUES (qIdUzivatel, NOW(3), 1, sDetail);
		INSERT INTO Zurnal (ID_Zurnal, IdZaznam, Operace, Oblast, PopisZaznam, ID_Zmenil, CasZmeny) SELECT UUID(), u.ID_Uzivatel, 5, 4, u.Jmeno, u.ID_Uzivatel, NOW(3) FROM Uzivatel u WHERE u.ID_Uzivatel = qIdUzivatel;
		SET RETURN_VALUE = 0;
	END IF;
END" },
            new[] { "proc_UzivatelConfigSelect", @"CREATE PROCEDURE proc_UzivatelConfigSelect(IN ID_Uzivatel CHAR(36), IN History BOOLEAN, IN CasZmeny datetime)
SELECT c.Parameter, c.Value FROM UzivatelConfig c
WHERE c.ID_Uzivatel = IF(History, (SELECT h.ID_Uzivatel FROM HistUzivatel h WHERE h.ID_HistUzivatel = ID_Uzivatel), ID_Uzivatel)" },
            new[] { "proc_UzivatelRoleSelect", @"CREATE PROCEDURE proc_UzivatelRoleSelect(IN qIdUzivatel CHAR(36), IN qIdRole CHAR(36))
SELECT ur.ID_Uzivatel, ur.ID_Role FROM UzivatelRole ur
WHERE (qIdUzivatel IS NULL OR ur.ID_Uzivatel = qIdUzivatel) AND (qIdRole IS NULL OR ur.ID_Role = qIdRole)" },
            new[] { "proc_UzivatelRoleDelete", @"CREATE PROCEDURE proc_UzivatelRoleDelete(IN qIdUzivatel CHAR(36), IN qIdRole CHAR(36))
DELETE ur FROM UzivatelRole ur WHERE (qIdUzivatel IS NULL OR ur.ID_Uzivatel = qIdUzivatel) AND (qIdRole IS NULL OR ur.ID_Role = qIdRole)" },
            new[] { "proc_UzivatelRoleInsert", @"CREATE PROCEDURE proc_UzivatelRoleInsert(IN qIdUzivatel CHAR(36), IN qIdRole CHAR(36), IN qIdZmenil CHAR(36))
INSERT INTO UzivatelRole (ID_Uzivatel, ID_Role, ID_Zmenil, CasZmeny) VALUES (qIdUzivatel, qIdRole, qIdZmenil, NOW(3))" },
            new[] { "proc_GlobalniKonfiguraceUzivatelConfigSelect", @"CREATE PROCEDURE proc_GlobalniKonfiguraceUzivatelConfigSelect(IN ID_GlobalniKonfigurace CHAR(36), IN History BOOLEAN, IN CasZmeny datetime)
SELECT c.Parameter, c.Value FROM GlobalniKonfiguraceConfig c
WHERE c.ID_GlobalniKonfigurace = IF(History, (SELECT h.ID_GlobalniKonfigurace FROM HistGlobalniKonfigurace h WHERE h.ID_HistGlobalniKonfigurace = ID_GlobalniKonfigurace), ID_GlobalniKonfigurace)" },
            new[] { "proc_GlobalConfigSystemSelect", @"CREATE PROCEDURE proc_GlobalConfigSystemSelect(IN ID_GlobalConfig CHAR(36), IN History BOOLEAN)
SELECT s.DomainLoginName, s.DomainAttribute, s.BravavelAttribute FROM GlobalConfigSystem s
WHERE s.ID_GlobalniKonfigurace = IF(History, (SELECT h.ID_GlobalniKonfigurace FROM HistGlobalniKonfigurace h WHERE h.ID_HistGlobalniKonfigurace = ID_GlobalConfig), ID_GlobalConfig)" },
            new[] { "proc_GlobalniKonfiguraceLicenceInfoSelect", @"CREATE PROCEDURE proc_GlobalniKonfiguraceLicenceInfoSelect(IN qIdGlobalniKonfigurace CHAR(36), IN qIdZmenil CHAR(36), IN bHistory BOOLEAN)
SELECT l.LicenseType, l.LicenseVersion, l.LicenseNumber, l.Type, l.Owner, l.ProductExpiration, l.UpdatesExpiration, l.SupportExpiration
FROM GlobalniKonfiguraceLicence l
WHERE l.ID_GlobalniKonfigurace = IF(bHistory, (SELECT h.ID_GlobalniKonfigurace FROM HistGlobalniKonfigurace h WHERE h.ID_HistGlobalniKonfigurace = qIdGlobalniKonfigurace), qIdGlobalniKonfigurace)" }
        };

        /// <summary>
        /// Only passes the data access on to UpdateAgendaObjects; all schema work happens in
        /// UpdateDbObject.
        /// </summary>
        public UpdateCoreService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Whether to seed is decided per table from ObjectVersion rather than from newDb. Running
        /// this again, once Uzivatel and GlobalniKonfigurace have versions, adds no second copy of
        /// the system users or of the configuration row.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // Both versions are read before anything is created, because after the creation loops
            // the tables exist and the check could no longer tell a fresh table from an old one.
            // The code treats a negative version as a table that did not exist yet.
            bool novaTabulkaUzivatel = GetObjectVersion("Uzivatel") < 0;
            bool novaKonfigurace = GetObjectVersion("GlobalniKonfigurace") < 0;

            // Each agendy row holds the table name, its column definitions separated by '|', and
            // an extra constraint or null. For example, the Uzivatel row splits into ten column
            // definitions plus UNIQUE (Login).
            foreach (string[] agenda in agendy)
            {
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), agenda[2]))
                {
                    Zalozit(objekt.Key, objekt.Value);
                }
            }
            // Runs only after every agenda table exists: UzivatelRole and UzivatelConfig reference
            // Uzivatel and Role with ON DELETE CASCADE, and GetZmenil falls back from Uzivatel to
            // the newest HistUzivatel name and then to ''. The three login procedures differ only
            // in how they find the user id: login plus password hash with Overovani_NT 0, login
            // alone with Overovani_NT 1, or personal number and PIN through Osoba and
            // UzivatelOsoba. All three then hand that id to proc_UzivatelLogInCheck.
            foreach (string[] objekt in objekty)
            {
                // proc_AgendaPravoRoleSelectByIDList takes the MAX of each flag per tree node over
                // rows whose ID_Objekt occurs in sSeznamRoli, so one allowing role wins. A right's
                // state is its option flag, and an element's state is its visibility when that
                // equals its editability, otherwise NULL. An agenda is NULL if any child is NULL,
                // 0 if no child is 1 (or it has none), and 1 if all children are 1. A mix also
                // gives NULL: states 1,1,0 sum to 2 against a count of 3. Groups apply the same
                // rule to their agendas.
                Zalozit(objekt[0], objekt[1]);
            }

            // povinné (*): jméno a přihlašovací jméno uživatele, jeho heslo a jeho kontrola (AgendaUzivatel.FilterRequiredItems), název uživatelského sloupce
            AgendaStromZalozit("Core", 12, "Uzivatel Jmeno* Login* Password* PasswordCheck* Overovani_NT PlatnostOd PlatnostDo Poznamka AutoLogin Blokace CasZmeny sRole AgendaPravo UzivatelOsoba ObjektPravoOsoba ObjektPravoVozidlo Konfigurace",
                "Role Nazev PlatnostOd PlatnostDo Poznamka CasZmeny sUzivatele AgendaPravo ObjektPravoOsoba ObjektPravoVozidlo", "Zurnal Operace Oblast PopisZaznam CasZmeny",
                "TiskovaSestava Nazev Agenda Definice Poznamka CasZmeny", "GlobalniKonfigurace DBVerze CasZmeny GlobalConfigSystem Konfigurace Licence Columns",
                "UzivatelskySloupec Agenda Externi NazevSystem NazevUzivatel* Definice Poznamka CasZmeny");

            // Seeds users only when Uzivatel was new before this run. On an existing table these
            // rows would collide with the stored ids and with UNIQUE (Login).
            if (novaTabulkaUzivatel)
            {
                // The system user gets SystemTyp 1 and stays unblocked. Its id from SystemUsers is
                // also written as ID_Zmenil of the seeded configuration row.
                VlozitUzivatele(SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel), "Systémový uživatel", "admin", 1, false);
                // The import/export user is inserted with Blokace set, so proc_UzivatelLogInCheck
                // answers -2 for it. That check returns -1 when no user id was found, and -2 when
                // the user is blocked or NOW() lies before PlatnostOd or after PlatnostDo.
                // Otherwise it writes a UzivatelLog row and a Zurnal entry and returns 0.
                VlozitUzivatele(SystemUsers.GetSystemUserId(UzivatelTypSystem.ImpExp), "Import/export", "impexp", 2, true);
            }
            // Decided independently of the user seeding, since either table can be new without the
            // other.
            if (novaKonfigurace)
            {
                // The configuration row gets a fixed id and the version text "1.0". The
                // proc_GlobalniKonfiguraceUzivatelConfigSelect, proc_GlobalConfigSystemSelect and
                // proc_GlobalniKonfiguraceLicenceInfoSelect procedures take this id directly. With
                // the history flag set, they instead take a HistGlobalniKonfigurace id and look up
                // its ID_GlobalniKonfigurace.
                DbCommandText("INSERT INTO GlobalniKonfigurace (ID_GlobalniKonfigurace, DBVerze, ID_Zmenil, CasZmeny) VALUES (@id, @verze, @zmenil, NOW(3))",
                    "id", new Guid("11111111-1111-1111-1111-111111111111"), "verze", "1.0", "zmenil", SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel));
                // Copies every GlobalniKonfigurace row into history under a new UUID, so it relies
                // on the table having been new, where that is only the row above. Copying via
                // SELECT keeps DBVerze, ID_Zmenil and CasZmeny identical in both rows.
                DbCommandText("INSERT INTO HistGlobalniKonfigurace (ID_HistGlobalniKonfigurace, ID_GlobalniKonfigurace, DBVerze, ID_Zmenil, CasZmeny) SELECT UUID(), g.ID_GlobalniKonfigurace, g.DBVerze, g.ID_Zmenil, g.CasZmeny FROM GlobalniKonfigurace g");
            }
        }

        /// <summary>
        /// Systemovy uzivatel bez hesla (heslo se uklada jako prazdny retezec, viz UzivatelService.ParameterModify).
        /// </summary>
        private void VlozitUzivatele(Guid id, string jmeno, string login, int systemTyp, bool blokace)
        {
            // The password is stored as an empty string. proc_UzivatelLogInOut accepts such a
            // user, with Overovani_NT 0 as set here, when the sent password equals the upper-case
            // SHA-256 hex of an empty string, which is what CreatePassHash yields for null or
            // empty input. ID_Zmenil is the user's own id, so the row names itself as its author.
            DbCommandText(@"INSERT INTO Uzivatel (ID_Uzivatel, Jmeno, Login, Password, Overovani_NT, PlatnostOd, PlatnostDo, Poznamka, SystemTyp, AutoLogin, Blokace, ID_Zmenil, CasZmeny)
VALUES (@id, @jmeno, @login, '', 0, NULL, NULL, '', @typ, 0, @blokace, @id, NOW(3))", "id", id, "jmeno", jmeno, "login", login, "typ", systemTyp, "blokace", blokace);
            // The history row is copied from the stored row rather than built from the parameters,
            // so it carries the same NOW(3) timestamp and values, the empty password included.
            DbCommandText(@"INSERT INTO HistUzivatel (ID_HistUzivatel, ID_Uzivatel, Jmeno, Login, Password, Overovani_NT, PlatnostOd, PlatnostDo, Poznamka, SystemTyp, AutoLogin, Blokace, ID_Zmenil, CasZmeny)
SELECT UUID(), u.ID_Uzivatel, u.Jmeno, u.Login, u.Password, u.Overovani_NT, u.PlatnostOd, u.PlatnostDo, u.Poznamka, u.SystemTyp, u.AutoLogin, u.Blokace, u.ID_Zmenil, u.CasZmeny FROM Uzivatel u WHERE u.ID_Uzivatel = @id", "id", id);
        }

    }
}
