/*
 * Creates the GlobalService database objects on MariaDB: tables for licence, agendas, per-user
 * configuration, navigator and layouts, plus the stored procedures over them. UpdateDbObject walks
 * a fixed list, drops and recreates each object whose stored version is still negative, and then
 * records version 0. The Agenda table is filled from KodAgenda right after it is created. Several
 * procedures read the agenda's table name from Agenda and build SQL with EXECUTE IMMEDIATE, so
 * they depend on that table naming.
 */
using System;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Schéma GlobalService (MariaDB): licence, agendy (modul, tabulka, pravidlo duplicity) a procedury
    /// CommonService, EditOperations, LicenseChecker a FormManagerService. Tabulka agendy T má klíč ID_T, historie HistT
    /// má ID_HistT, ID_T a CasZmeny; uživatelské sloupce jsou sloupce T.
    /// </summary>
    public class UpdateGlobalService : UpdateDataObjects
    {
        /// <summary>
        /// Each entry holds a name, a drop statement and a create statement; the name is the key
        /// for the stored version. Licence procedures keep a single row with ID 1, and ON DUPLICATE
        /// KEY makes the first save an insert and later saves updates. proc_DuplicitaSelect returns
        /// an empty result with the same ID column when there is no condition, so callers always
        /// get one shape. In proc_ListOrEditLayoutUlozit, a non-null bBasic first clears Basic on
        /// the author's other layouts of that agenda, list and history flag, so only the saved
        /// layout keeps one.
        /// </summary>
        private static readonly string[][] objects = new string[][]
        {
            new string[] { "Licence", "DROP TABLE IF EXISTS Licence", @"CREATE TABLE Licence
(
	ID int NOT NULL,
	Licence longtext NULL,
	AktivacniCislo nvarchar(100) NULL,
	ID_Zmenil char(36) NULL,
	CasZmeny datetime NULL,
	CONSTRAINT PK_Licence PRIMARY KEY (ID)
)" },
            new string[] { "Agenda", "DROP TABLE IF EXISTS Agenda", @"CREATE TABLE Agenda
(
	ID_Agenda int NOT NULL,
	Modul nvarchar(50) NOT NULL,
	Tabulka nvarchar(128) NULL,
	DuplicitaPodminka nvarchar(1000) NULL, -- podmínka nad d (jiný záznam) a z (ukládaný záznam), např. d.Login = z.Login
	CONSTRAINT PK_Agenda PRIMARY KEY (ID_Agenda)
)" },
            new string[] { "proc_LicenceSelect", "DROP PROCEDURE IF EXISTS proc_LicenceSelect", @"CREATE PROCEDURE proc_LicenceSelect()
SELECT l.Licence, l.AktivacniCislo FROM Licence l WHERE l.ID = 1" },
            new string[] { "proc_LicenceAktivacniCisloSet", "DROP PROCEDURE IF EXISTS proc_LicenceAktivacniCisloSet", @"CREATE PROCEDURE proc_LicenceAktivacniCisloSet(IN qIdZmenil char(36), IN sAktivacniCislo nvarchar(100))
INSERT INTO Licence (ID, AktivacniCislo, ID_Zmenil, CasZmeny) VALUES (1, sAktivacniCislo, qIdZmenil, NOW())
ON DUPLICATE KEY UPDATE AktivacniCislo = sAktivacniCislo, ID_Zmenil = qIdZmenil, CasZmeny = NOW()" },
            new string[] { "proc_LicenceDelete", "DROP PROCEDURE IF EXISTS proc_LicenceDelete", @"CREATE PROCEDURE proc_LicenceDelete()
UPDATE Licence SET Licence = NULL WHERE ID = 1" },
            new string[] { "proc_AgendaLicenceSelect", "DROP PROCEDURE IF EXISTS proc_AgendaLicenceSelect", @"CREATE PROCEDURE proc_AgendaLicenceSelect(IN sModuly nvarchar(4000))
SELECT a.ID_Agenda FROM Agenda a WHERE sModuly IS NULL OR FIND_IN_SET(a.Modul, sModuly) > 0 ORDER BY a.ID_Agenda" },
            new string[] { "proc_GetViewPresListAliases", "DROP PROCEDURE IF EXISTS proc_GetViewPresListAliases", @"CREATE PROCEDURE proc_GetViewPresListAliases(IN iAgenda int, IN bHistory bit)
SELECT 'BASE' AS Alias, CASE WHEN bHistory THEN CONCAT('Hist', a.Tabulka) ELSE a.Tabulka END AS ViewName FROM Agenda a WHERE a.ID_Agenda = iAgenda" },
            new string[] { "proc_UzivatelskeSloupceAgendySelect", "DROP PROCEDURE IF EXISTS proc_UzivatelskeSloupceAgendySelect", @"CREATE PROCEDURE proc_UzivatelskeSloupceAgendySelect(IN iAgenda int)
SELECT us.NazevSystem, us.Externi FROM UzivatelskySloupec us WHERE us.Agenda = iAgenda" },
            new string[] { "proc_UzivatelskaHodnotaUlozit", "DROP PROCEDURE IF EXISTS proc_UzivatelskaHodnotaUlozit", @"CREATE PROCEDURE proc_UzivatelskaHodnotaUlozit(IN iAgenda int, IN qIdRecord char(36), IN sSloupec nvarchar(128), IN sHodnota nvarchar(4000))
BEGIN
	DECLARE vTabulka nvarchar(128);
	SET vTabulka = (SELECT a.Tabulka FROM Agenda a WHERE a.ID_Agenda = iAgenda);
	EXECUTE IMMEDIATE CONCAT('UPDATE ', vTabulka, ' SET ', sSloupec, ' = ? WHERE ID_', vTabulka, ' = ?') USING sHodnota, qIdRecord;
END" },
            new string[] { "proc_DuplicitaSelect", "DROP PROCEDURE IF EXISTS proc_DuplicitaSelect", @"CREATE PROCEDURE proc_DuplicitaSelect(IN iAgenda int, IN qIdRecord char(36))
BEGIN
	DECLARE vTabulka nvarchar(128);
	DECLARE vPodminka nvarchar(1000);
	SELECT a.Tabulka, a.DuplicitaPodminka INTO vTabulka, vPodminka FROM Agenda a WHERE a.ID_Agenda = iAgenda;
	IF vPodminka IS NULL OR vPodminka = '' THEN
		SELECT CAST(NULL AS char(36)) AS ID FROM DUAL WHERE 1 = 0;
	ELSE
		EXECUTE IMMEDIATE CONCAT('SELECT d.ID_', vTabulka, ' AS ID FROM ', vTabulka, ' d JOIN ', vTabulka, ' z ON z.ID_', vTabulka, ' = ? WHERE d.ID_', vTabulka, ' <> z.ID_', vTabulka, ' AND (', vPodminka, ')') USING qIdRecord;
	END IF;
END" },
            new string[] { "proc_ObnovaZaznamuKontrola", "DROP PROCEDURE IF EXISTS proc_ObnovaZaznamuKontrola", @"CREATE PROCEDURE proc_ObnovaZaznamuKontrola(IN iAgenda int, IN qIdRecord char(36))
BEGIN
	-- Stav 1: záznam ještě existuje; 0: poslední verze v historii (ID_Historie); žádný řádek: v historii není
	DECLARE vTabulka nvarchar(128);
	SET vTabulka = (SELECT a.Tabulka FROM Agenda a WHERE a.ID_Agenda = iAgenda);
	EXECUTE IMMEDIATE CONCAT('(SELECT 1 AS Stav, CAST(NULL AS char(36)) AS ID_Historie, CAST(NULL AS datetime) AS CasZmeny FROM ', vTabulka, ' WHERE ID_', vTabulka, ' = ?)',
		' UNION ALL (SELECT 0, ID_Hist', vTabulka, ', CasZmeny FROM Hist', vTabulka, ' WHERE ID_', vTabulka, ' = ?) ORDER BY Stav DESC, CasZmeny DESC LIMIT 1') USING qIdRecord, qIdRecord;
END" },
            new string[] { "proc_LicenceUlozit", "DROP PROCEDURE IF EXISTS proc_LicenceUlozit", @"CREATE PROCEDURE proc_LicenceUlozit(IN qIdZmenil char(36), IN sLicence longtext)
INSERT INTO Licence (ID, Licence, ID_Zmenil, CasZmeny) VALUES (1, sLicence, qIdZmenil, NOW())
ON DUPLICATE KEY UPDATE Licence = sLicence, ID_Zmenil = qIdZmenil, CasZmeny = NOW()" },
            new string[] { "proc_UzivatelConfigUlozit", "DROP PROCEDURE IF EXISTS proc_UzivatelConfigUlozit", @"CREATE PROCEDURE proc_UzivatelConfigUlozit(IN qIdUzivatel char(36), IN sParameter varchar(100), IN sValue varchar(4000))
INSERT INTO UzivatelConfig (ID_Uzivatel, Parameter, Value) VALUES (qIdUzivatel, sParameter, sValue)
ON DUPLICATE KEY UPDATE Value = sValue" },
            new string[] { "proc_UzivatelHesloZmena", "DROP PROCEDURE IF EXISTS proc_UzivatelHesloZmena", @"CREATE PROCEDURE proc_UzivatelHesloZmena(IN qIdUzivatel char(36), IN sPassword varchar(1024), IN sPasswordNew varchar(1024))
BEGIN
	-- prázdné uložené heslo je heslo '' (jako při přihlášení); změna jde do historie
	UPDATE Uzivatel u SET u.Password = sPasswordNew, u.ID_Zmenil = qIdUzivatel, u.CasZmeny = NOW(3)
	WHERE u.ID_Uzivatel = qIdUzivatel AND (u.Password = sPassword OR (u.Password = '' AND sPassword = UPPER(SHA2('', 256))));
	IF ROW_COUNT() > 0 THEN
		INSERT INTO HistUzivatel (ID_HistUzivatel, ID_Uzivatel, Jmeno, Login, Password, Overovani_NT, PlatnostOd, PlatnostDo, Poznamka, SystemTyp, AutoLogin, Blokace, ID_Zmenil, CasZmeny)
		SELECT UUID(), u.ID_Uzivatel, u.Jmeno, u.Login, u.Password, u.Overovani_NT, u.PlatnostOd, u.PlatnostDo, u.Poznamka, u.SystemTyp, u.AutoLogin, u.Blokace, u.ID_Zmenil, u.CasZmeny FROM Uzivatel u WHERE u.ID_Uzivatel = qIdUzivatel;
		SELECT 1 AS Zmeneno;
	ELSE
		SELECT 0 AS Zmeneno;
	END IF;
END" },
            new string[] { "proc_AgendaPrvekSelect", "DROP PROCEDURE IF EXISTS proc_AgendaPrvekSelect", @"CREATE PROCEDURE proc_AgendaPrvekSelect(IN iAgenda int)
SELECT s.ColumnAlias, s.ParentField, s.IdPrvek, s.Sort, s.Typ, s.RequireSystem, s.RequireCustom, us.Definice AS UzivSloupecDefinice, us.NazevUzivatel AS UzivSloupecCaption, us.Externi AS UzivSloupecExterni
FROM AgendaStrom s LEFT JOIN UzivatelskySloupec us ON us.Agenda = s.IdAgenda AND us.NazevSystem = s.ColumnAlias WHERE s.IsPrvek = 1 AND s.IdAgenda = iAgenda ORDER BY s.Sort" },
            new string[] { "proc_AgendaKorenSelect", "DROP PROCEDURE IF EXISTS proc_AgendaKorenSelect", @"CREATE PROCEDURE proc_AgendaKorenSelect(IN iAgenda int)
BEGIN
	-- kořen stromové agendy T: záznam, jehož odkaz na nadřízený záznam (sloupec ID_...Nad...) je prázdný
	DECLARE vTabulka nvarchar(128);
	DECLARE vSloupec nvarchar(128);
	SET vTabulka = (SELECT a.Tabulka FROM Agenda a WHERE a.ID_Agenda = iAgenda);
	SET vSloupec = (SELECT c.COLUMN_NAME FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = vTabulka AND c.COLUMN_NAME LIKE 'ID\_%Nad%' LIMIT 1);
	EXECUTE IMMEDIATE CONCAT('SELECT ID_', vTabulka, ' AS ID FROM ', vTabulka, ' WHERE ', vSloupec, ' IS NULL LIMIT 1');
END" },
            new string[] { "ConfigItem", "DROP TABLE IF EXISTS ConfigItem", @"CREATE TABLE ConfigItem
(
	ID_Uzivatel char(36) NOT NULL,
	Identifier nvarchar(200) NOT NULL,
	ItemValue nvarchar(4000) NULL,
	CONSTRAINT PK_ConfigItem PRIMARY KEY (ID_Uzivatel, Identifier)
)" },
            new string[] { "proc_ConfigItemSelect", "DROP PROCEDURE IF EXISTS proc_ConfigItemSelect", @"CREATE PROCEDURE proc_ConfigItemSelect(IN qIdUzivatel char(36))
SELECT c.Identifier, c.ItemValue FROM ConfigItem c WHERE c.ID_Uzivatel = qIdUzivatel" },
            new string[] { "proc_ConfigItemUlozit", "DROP PROCEDURE IF EXISTS proc_ConfigItemUlozit", @"CREATE PROCEDURE proc_ConfigItemUlozit(IN qIdUzivatel char(36), IN sIdentifier nvarchar(200), IN sItemValue nvarchar(4000))
INSERT INTO ConfigItem (ID_Uzivatel, Identifier, ItemValue) VALUES (qIdUzivatel, sIdentifier, sItemValue)
ON DUPLICATE KEY UPDATE ItemValue = sItemValue" },
            new string[] { "NavigatorNaposledy", "DROP TABLE IF EXISTS NavigatorNaposledy", @"CREATE TABLE NavigatorNaposledy
(
	ID_Uzivatel char(36) NOT NULL,
	ID_Agenda int NOT NULL,
	Pocet int NOT NULL,
	CasZmeny datetime NOT NULL,
	CONSTRAINT PK_NavigatorNaposledy PRIMARY KEY (ID_Uzivatel, ID_Agenda)
)" },
            new string[] { "proc_NavigatorSelect", "DROP PROCEDURE IF EXISTS proc_NavigatorSelect", @"CREATE PROCEDURE proc_NavigatorSelect(IN qIdUzivatel char(36))
(SELECT s.KeyField, s.ParentField, s.ColumnAlias, s.ImageIndex, s.Sort, s.IsSkupina, s.IdSkupina, s.IdAgenda, CAST(NULL AS datetime) AS CasZmeny, CAST(NULL AS SIGNED) AS Pocet
FROM AgendaStrom s WHERE s.IsSkupina = 1 OR s.IsAgenda = 1)
UNION ALL
(SELECT CONCAT('L', n.ID_Agenda), NULL, s.ColumnAlias, s.ImageIndex, 0, 0, 103, n.ID_Agenda, n.CasZmeny, n.Pocet
FROM NavigatorNaposledy n JOIN AgendaStrom s ON s.IsAgenda = 1 AND s.IdAgenda = n.ID_Agenda WHERE n.ID_Uzivatel = qIdUzivatel)
ORDER BY IsSkupina DESC, Sort" },
            new string[] { "NavigatorPolozka", "DROP TABLE IF EXISTS NavigatorPolozka", @"CREATE TABLE NavigatorPolozka
(
	ID_Uzivatel char(36) NOT NULL,
	Id varchar(100) NOT NULL,
	IdParent varchar(100) NULL,
	ID_Layout char(36) NULL,
	ID_Agenda int NULL,
	IdSkupina int NULL,
	IdGroup int NOT NULL,
	ViewType int NOT NULL,
	Nazev nvarchar(200) NULL,
	ImageIndex int NULL,
	Expand BOOLEAN NOT NULL,
	Poradi int NOT NULL,
	CONSTRAINT PK_NavigatorPolozka PRIMARY KEY (ID_Uzivatel, Id)
)" },
            new string[] { "proc_NavigatorNaposledyDelete", "DROP PROCEDURE IF EXISTS proc_NavigatorNaposledyDelete", @"CREATE PROCEDURE proc_NavigatorNaposledyDelete(IN qIdUzivatel char(36))
DELETE FROM NavigatorNaposledy WHERE ID_Uzivatel = qIdUzivatel" },
            new string[] { "ListOrEditLayout", "DROP TABLE IF EXISTS ListOrEditLayout", @"CREATE TABLE ListOrEditLayout
(
	ID_Layout char(36) NOT NULL,
	ID_Agenda int NOT NULL,
	List BOOLEAN NOT NULL,
	History BOOLEAN NOT NULL,
	Name nvarchar(1000) NOT NULL,
	VisibleForAll BOOLEAN NOT NULL,
	Basic BOOLEAN NULL, -- NULL: není základní, 0: základní pro autora, 1: pro každého, kdo pohled vidí
	ID_Uzivatel char(36) NOT NULL,
	Value longblob NULL,
	CasZmeny datetime NOT NULL,
	CONSTRAINT PK_ListOrEditLayout PRIMARY KEY (ID_Layout)
)" },
            new string[] { "proc_ListOrEditLayoutSelect", "DROP PROCEDURE IF EXISTS proc_ListOrEditLayoutSelect", @"CREATE PROCEDURE proc_ListOrEditLayoutSelect(IN iAgenda int, IN bList BOOLEAN, IN bHistory BOOLEAN, IN qIdUzivatel char(36))
SELECT l.ID_Layout, l.Name, l.VisibleForAll, l.Basic, l.ID_Uzivatel FROM ListOrEditLayout l
WHERE l.ID_Agenda = iAgenda AND l.List = bList AND l.History = bHistory AND (l.ID_Uzivatel = qIdUzivatel OR l.VisibleForAll = 1)
ORDER BY l.ID_Uzivatel = qIdUzivatel DESC, l.Name" },
            new string[] { "proc_ListOrEditLayoutValueSelect", "DROP PROCEDURE IF EXISTS proc_ListOrEditLayoutValueSelect", @"CREATE PROCEDURE proc_ListOrEditLayoutValueSelect(IN qIdLayout char(36))
SELECT l.Value FROM ListOrEditLayout l WHERE l.ID_Layout = qIdLayout" },
            new string[] { "proc_ListOrEditLayoutUlozit", "DROP PROCEDURE IF EXISTS proc_ListOrEditLayoutUlozit", @"CREATE PROCEDURE proc_ListOrEditLayoutUlozit(IN qIdLayout char(36), IN qIdLayoutEdit char(36), IN iAgenda int, IN bList BOOLEAN, IN bHistory BOOLEAN,
	IN sName nvarchar(1000), IN bVisibleForAll BOOLEAN, IN bBasic BOOLEAN, IN qIdUzivatel char(36), IN bValue longblob, INOUT RETURN_VALUE int)
BEGIN
	-- cizí pohled přepsat nelze (-100); jiný vlastní pohled téhož jména už je (2627); základní je jen jeden pohled autora
	IF EXISTS (SELECT 1 FROM ListOrEditLayout l WHERE l.ID_Layout = qIdLayoutEdit AND l.ID_Uzivatel <> qIdUzivatel) THEN
		SET RETURN_VALUE = -100;
	ELSEIF EXISTS (SELECT 1 FROM ListOrEditLayout l WHERE l.ID_Agenda = iAgenda AND l.List = bList AND l.History = bHistory AND l.ID_Uzivatel = qIdUzivatel
		AND l.Name = sName AND l.ID_Layout <> COALESCE(qIdLayoutEdit, '')) THEN
		SET RETURN_VALUE = 2627;
	ELSE
		IF bBasic IS NOT NULL THEN
			UPDATE ListOrEditLayout l SET l.Basic = NULL WHERE l.ID_Agenda = iAgenda AND l.List = bList AND l.History = bHistory AND l.ID_Uzivatel = qIdUzivatel;
		END IF;
		IF EXISTS (SELECT 1 FROM ListOrEditLayout l WHERE l.ID_Layout = qIdLayoutEdit) THEN
			UPDATE ListOrEditLayout l SET l.Name = sName, l.VisibleForAll = bVisibleForAll, l.Basic = bBasic, l.Value = bValue, l.CasZmeny = NOW()
			WHERE l.ID_Layout = qIdLayoutEdit;
		ELSE
			INSERT INTO ListOrEditLayout (ID_Layout, ID_Agenda, List, History, Name, VisibleForAll, Basic, ID_Uzivatel, Value, CasZmeny)
			VALUES (qIdLayout, iAgenda, bList, bHistory, sName, bVisibleForAll, bBasic, qIdUzivatel, bValue, NOW());
		END IF;
	END IF;
END" },
            new string[] { "proc_ListOrEditLayoutDelete", "DROP PROCEDURE IF EXISTS proc_ListOrEditLayoutDelete", @"CREATE PROCEDURE proc_ListOrEditLayoutDelete(IN qIdLayout char(36), IN qIdUzivatel char(36), INOUT RETURN_VALUE int)
BEGIN
	-- cizí pohled smazat nelze (-100)
	IF EXISTS (SELECT 1 FROM ListOrEditLayout l WHERE l.ID_Layout = qIdLayout AND l.ID_Uzivatel <> qIdUzivatel) THEN
		SET RETURN_VALUE = -100;
	ELSE
		DELETE FROM ListOrEditLayout WHERE ID_Layout = qIdLayout;
	END IF;
END" },
            new string[] { "proc_TiskovaSestavaAgendaSelect", "DROP PROCEDURE IF EXISTS proc_TiskovaSestavaAgendaSelect", @"CREATE PROCEDURE proc_TiskovaSestavaAgendaSelect(IN iAgenda int)
SELECT t.ID_TiskovaSestava, t.Nazev FROM TiskovaSestava t WHERE t.Agenda = iAgenda ORDER BY t.Nazev" },
            new string[] { "DialogLayout", "DROP TABLE IF EXISTS DialogLayout", @"CREATE TABLE DialogLayout
(
	ID_Uzivatel char(36) NOT NULL,
	LayoutType nvarchar(200) NOT NULL,
	Value longblob NULL,
	CONSTRAINT PK_DialogLayout PRIMARY KEY (ID_Uzivatel, LayoutType)
)" },
            new string[] { "proc_DialogLayoutSelect", "DROP PROCEDURE IF EXISTS proc_DialogLayoutSelect", @"CREATE PROCEDURE proc_DialogLayoutSelect(IN qIdUzivatel char(36), IN sLayoutType nvarchar(200))
SELECT d.Value FROM DialogLayout d WHERE d.ID_Uzivatel = qIdUzivatel AND d.LayoutType = sLayoutType" },
            new string[] { "proc_DialogLayoutUlozit", "DROP PROCEDURE IF EXISTS proc_DialogLayoutUlozit", @"CREATE PROCEDURE proc_DialogLayoutUlozit(IN qIdUzivatel char(36), IN sLayoutType nvarchar(200), IN bValue longblob)
INSERT INTO DialogLayout (ID_Uzivatel, LayoutType, Value) VALUES (qIdUzivatel, sLayoutType, bValue)
ON DUPLICATE KEY UPDATE Value = bValue" },
            new string[] { "FormOption", "DROP TABLE IF EXISTS FormOption", @"CREATE TABLE FormOption
(
	ID_Uzivatel char(36) NOT NULL,
	Identifier nvarchar(200) NOT NULL,
	WindowState int NOT NULL,
	X int NOT NULL,
	Y int NOT NULL,
	Width int NOT NULL,
	Height int NOT NULL,
	CONSTRAINT PK_FormOption PRIMARY KEY (ID_Uzivatel, Identifier)
)" },
            new string[] { "proc_FormOptionSelect", "DROP PROCEDURE IF EXISTS proc_FormOptionSelect", @"CREATE PROCEDURE proc_FormOptionSelect(IN qIdUzivatel char(36), IN sIdentifier nvarchar(200))
SELECT f.WindowState, f.X, f.Y, f.Width, f.Height FROM FormOption f WHERE f.ID_Uzivatel = qIdUzivatel AND f.Identifier = sIdentifier" },
            new string[] { "proc_FormOptionUlozit", "DROP PROCEDURE IF EXISTS proc_FormOptionUlozit", @"CREATE PROCEDURE proc_FormOptionUlozit(IN qIdUzivatel char(36), IN sIdentifier nvarchar(200), IN iWindowState int, IN iX int, IN iY int, IN iWidth int, IN iHeight int)
INSERT INTO FormOption (ID_Uzivatel, Identifier, WindowState, X, Y, Width, Height) VALUES (qIdUzivatel, sIdentifier, iWindowState, iX, iY, iWidth, iHeight)
ON DUPLICATE KEY UPDATE WindowState = iWindowState, X = iX, Y = iY, Width = iWidth, Height = iHeight" },
            new string[] { "proc_FormOptionDelete", "DROP PROCEDURE IF EXISTS proc_FormOptionDelete", @"CREATE PROCEDURE proc_FormOptionDelete(IN qIdUzivatel char(36))
DELETE FROM FormOption WHERE ID_Uzivatel = qIdUzivatel" },
        };

        public UpdateGlobalService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Each object is created only when GetObjectVersion reports a negative version. It is then
        /// marked 0, so a second run changes nothing.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            foreach (string[] item in objects)
            {
                // The check is per object, so a run interrupted midway resumes at the first object
                // still marked negative.
                if (GetObjectVersion(item[0]) >= 0)
                {
                    continue;
                }
                // Drop first, because CREATE fails on an existing object. For tables this also
                // discards their rows.
                DataAccess.ExecuteNonQuery(item[1]);
                // Each create statement, including procedures with BEGIN…END, is sent as one
                // command, so no delimiter change is needed.
                DataAccess.ExecuteNonQuery(item[2]);
                // Rows are inserted before the version is recorded, so a failure while inserting
                // leaves Agenda unmarked and it is rebuilt on the next run.
                if (item[0] == "Agenda")
                {
                    InsertAgendy();
                }
                // Version 0 is the value the check above treats as created.
                UpdateObjectVersion(item[0], 0);
            }
        }

        /// <summary>
        /// Agendy podle modulů; tabulka agendy nese jméno agendy (KodAgenda).
        /// </summary>
        private void InsertAgendy()
        {
            // Every KodAgenda value that maps to a module gets one row, with the enum member's
            // name as Tabulka. A member with value 4 becomes (4, Core, member name).
            foreach (int id in Enum.GetValues(typeof(KodAgenda)))
            {
                string modul = GetModul(id);
                if (modul == null)
                {
                    continue;
                }
                // INSERT IGNORE skips ids that already exist, so rows already present, including
                // their DuplicitaPodminka, stay untouched.
                DbCommand command = DataAccess.CreateCommandText("INSERT IGNORE INTO Agenda (ID_Agenda, Modul, Tabulka) VALUES (@id, @modul, @tabulka)");
                DataAccess.CreateParameter(command, "id", id);
                DataAccess.CreateParameter(command, "modul", modul);
                DataAccess.CreateParameter(command, "tabulka", ((KodAgenda)id).ToString());
                DataAccess.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Module names match those filtered by proc_AgendaLicenceSelect. The explicit cases are
        /// checked before the ranges and win over them: 20, 25 and 28 fall in the Access range 7–30
        /// but return Core, 26 and 27 return Base, and 81 and 82 return Base despite 80–88.
        /// </summary>
        private static string GetModul(int id)
        {
            switch (id)
            {
                case 4: case 5: case 6: case 20: case 25: case 28:
                    return "Core";
                case 0: case 1: case 2: case 3: case 26: case 27: case 81: case 82:
                    return "Base";
            }
            // Traced: 7 and 80 give Access, 31 gives Catering, 55 gives Attendance, and 72 gives
            // ImportExport. Ids such as 40–49, 61–70, 74–79 or negative ones return null and get
            // no Agenda row.
            if ((id >= 7 && id <= 30) || (id >= 80 && id <= 88)) return "Access";
            if (id >= 31 && id <= 39) return "Catering";
            if (id >= 50 && id <= 60) return "Attendance";
            if (id >= 71 && id <= 73) return "ImportExport";
            return null;
        }
    }
}
