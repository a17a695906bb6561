/*
 * Creates and upgrades the access module's database objects in one pass of UpdateDbObject.
 * Generated history tables and procedures come first for each agenda, some with hand-written text
 * from nahrady and the messenger ones renamed. Then come the extra tables, functions, views and
 * procedures, the per-type views over CasovyMod and the agenda trees, and after them the messenger
 * wrappers and the objects read for the device managers. Later statements refer to objects made
 * earlier, so both the array order and the step order matter. Version-checked blocks at the end
 * rebuild objects whose recorded version is below that of their current text.
 */
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Schema modulu Přístup (MariaDB, sql_mode MSSQL): tabulky agend s historií (Hist*) a jejich procedury,
    /// práva, průchody, vlastnosti, položky a procedury navíc; zakládá se při startu serveru (AutoCreateDb),
    /// po schématu Core (GetZmenil) a Base (Osoba, OrganizacniStruktura).
    /// </summary>
    public class UpdateAccessService : UpdateAgendaObjects
    {
        /// <summary>
        /// Shared column definitions: within an agendy entry, every column is one '|'-separated
        /// part, and its name, the first word, is also what the agenda tree lists. Agendas that
        /// need a nullable or shorter Poznamka write it inline, as KomunikacniLinka, CasovyMod and
        /// Messenger do.
        /// </summary>
        private const string Poznamka = "Poznamka varchar(4000) NOT NULL";
        /// <summary>
        /// Required name of at most 100 characters; Messenger spells out the same text inline.
        /// </summary>
        private const string Nazev = "Nazev varchar(100) NOT NULL";

        /// <summary>
        /// Agendy s historií: tabulka, sloupce dat (jméno = parametr procedur) a omezení navíc.
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "SpravceZarizeni", Poznamka + "|" + Nazev + "|IpAddress varchar(255) NOT NULL|RemoteAdminPort int NULL|RemoteAdminNet BOOLEAN NULL", null },
            new[] { "KomunikacniLinka", "Poznamka varchar(4000) NULL|ID_SpravceZarizeni CHAR(36) NULL|ID_ModAktualizace CHAR(36) NULL|Typ int NULL|Com int NULL|Speed int NULL|IpAddress varchar(255) NULL|Port int NULL|IpAddressRouter varchar(255) NULL|PortRouter int NULL|CBC BOOLEAN NULL|PartialUpdating BOOLEAN NOT NULL DEFAULT 0|Refresh varchar(100) NOT NULL DEFAULT ''|UpdatingInterval varchar(100) NOT NULL DEFAULT ''", null },
            new[] { "AdresovyBod", Nazev + "|" + Poznamka + "|ID_KomunikacniLinka CHAR(36) NULL", null },
            new[] { "CasovyMod", "Poznamka varchar(4000) NULL|" + Nazev + "|Hodnota varchar(1056) NULL|ID_Typ int NULL", null },
            new[] { "HwStrukturaTyp", Nazev + "|" + Poznamka + "|ImageIndex int NOT NULL", null },
            new[] { "HwStruktura", Nazev + "|" + Poznamka + "|ID_AdresovyBod CHAR(36) NULL|ID_HwNadStruktura CHAR(36) NULL|ID_HwStrukturaTyp CHAR(36) NULL|Snimac1 BOOLEAN NULL", null },
            new[] { "HwStrukturaFyzicka", Nazev + "|" + Poznamka, null },
            new[] { "Zona", Poznamka + "|" + Nazev + "|Antipassback BOOLEAN NOT NULL", null },
            new[] { "Hlaseni", Nazev + "|" + Poznamka + "|Jazyk int NOT NULL|Vychozi BOOLEAN NOT NULL|Grafika int NOT NULL", null },
            new[] { "GlobalniHlaseni", "CZText varchar(20) NOT NULL|SKText varchar(20) NOT NULL|ENText varchar(20) NOT NULL|DEText varchar(20) NOT NULL|HUText varchar(20) NOT NULL|" + Poznamka, null },
            new[] { "Identifikator", "InterniCislo varchar(13) NOT NULL|" + Poznamka + "|EvidencniCislo varchar(13) NOT NULL|Technologie int NOT NULL|Stav int NOT NULL|Typ int NOT NULL|PlatnostOd datetime NULL|PlatnostDo datetime NULL|Blokace BOOLEAN NOT NULL|ID_Drzitel CHAR(36) NULL", null },
            new[] { "ParametrSnimaceOtisku", Nazev + "|" + Poznamka + "|Vychozi BOOLEAN NOT NULL|Timeout int NULL|TemplateSize int NULL|EnrollMode int NULL|SecurityLevel int NULL|EncryptionMode int NULL|SensorType int NULL|BaudRate int NULL|ImageFormat int NULL|BaudRate2 int NULL|SendScanSuccess int NULL|AsciiPacket int NULL|RotateImage int NULL|Rotation int NULL|Sensitivity int NULL|ImageQuality int NULL|AutoResponse int NULL|NetworkMode int NULL|FreeScan int NULL|ProvisionalEnroll int NULL|PassWhenEmpty int NULL|ResponseDelay int NULL|MatchingTimeout int NULL|EnrollDisplacement int NULL|LightingCondition int NULL|FreeScanDelay int NULL|FastMode int NULL|OpticalMatchingTimeout int NULL|OpticalSensitivity int NULL|OpticalSecurityLevel int NULL|OpticalBritghtness int NULL", null },
            new[] { "PristupovyKalendar", Poznamka + "|" + Nazev + "|Vychozi BOOLEAN NOT NULL", null },
            new[] { "SkupinaOpravneni", Nazev + "|" + Poznamka, null },
            new[] { "SkupinaSnimacu", Nazev + "|" + Poznamka, null },
            new[] { "Demo", "Textovy varchar(100) NOT NULL|Cislo int NOT NULL|Pravdivost BOOLEAN NOT NULL", null },
            new[] { "Messenger", "Nazev varchar(100) NOT NULL|Aktivni BOOLEAN NOT NULL DEFAULT 0|Poznamka varchar(1000) NOT NULL", null },
        };

        /// <summary>
        /// Procedury agend, které čtou víc než sloupce tabulky (jméno a příkaz nahradí vygenerovaný).
        /// </summary>
        private static readonly Dictionary<string, string> nahrady = new Dictionary<string, string>
        {
            // uzel HW struktury s obrázkem a názvem svého typu
            { "proc_HwStrukturaSelect", @"CREATE PROCEDURE proc_HwStrukturaSelect(IN ID_HwStruktura CHAR(36), IN ID_Zmenil CHAR(36), IN History BOOLEAN)
BEGIN
	IF History THEN
		SELECT t.ID_HistHwStruktura, t.ID_HwStruktura, t.Nazev, t.Poznamka, t.ID_AdresovyBod, t.ID_HwNadStruktura, t.ID_HwStrukturaTyp, t.Snimac1, HwImageIndex(t.ID_HwStrukturaTyp) AS ImageIndex, COALESCE(ht.Nazev, '') AS Typ,
			t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny, t.Storno FROM HistHwStruktura t LEFT JOIN HwStrukturaTyp ht ON ht.ID_HwStrukturaTyp = t.ID_HwStrukturaTyp WHERE t.ID_HistHwStruktura = ID_HwStruktura;
	ELSE
		SELECT t.ID_HwStruktura, t.Nazev, t.Poznamka, t.ID_AdresovyBod, t.ID_HwNadStruktura, t.ID_HwStrukturaTyp, t.Snimac1, HwImageIndex(t.ID_HwStrukturaTyp) AS ImageIndex, COALESCE(ht.Nazev, '') AS Typ,
			t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM HwStruktura t LEFT JOIN HwStrukturaTyp ht ON ht.ID_HwStrukturaTyp = t.ID_HwStrukturaTyp WHERE t.ID_HwStruktura = ID_HwStruktura;
	END IF;
END" },
            { "proc_HwStrukturaSelectList", @"CREATE PROCEDURE proc_HwStrukturaSelectList(IN Podminka LONGTEXT)
SELECT t.ID_HwStruktura, t.Nazev, t.Poznamka, t.ID_AdresovyBod, t.ID_HwNadStruktura, t.ID_HwStrukturaTyp, t.Snimac1, HwImageIndex(t.ID_HwStrukturaTyp) AS ImageIndex, COALESCE(ht.Nazev, '') AS Typ,
	t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM HwStruktura t LEFT JOIN HwStrukturaTyp ht ON ht.ID_HwStrukturaTyp = t.ID_HwStrukturaTyp
WHERE Podminka IS NULL OR FIND_IN_SET(t.ID_HwStruktura, Podminka) > 0" },
            // fyzická HW struktura: správci zařízení, pod nimi jejich linky a pod linkami adresové body (seznam otevírá záznam té agendy, která ho najde)
            { "HwStrukturaFyzicka", @"CREATE VIEW HwStrukturaFyzicka AS
SELECT s.ID_SpravceZarizeni AS ID_HwStrukturaFyzicka, CAST(NULL AS CHAR(36)) AS ID_HwNadStrukturaFyzicka, s.Nazev, s.Poznamka, s.ID_Zmenil, s.CasZmeny FROM SpravceZarizeni s
UNION ALL SELECT k.ID_KomunikacniLinka, k.ID_SpravceZarizeni, COALESCE(NULLIF(k.IpAddress, ''), CONCAT('COM', k.Com)), k.Poznamka, k.ID_Zmenil, k.CasZmeny FROM KomunikacniLinka k
UNION ALL SELECT a.ID_AdresovyBod, a.ID_KomunikacniLinka, a.Nazev, a.Poznamka, a.ID_Zmenil, a.CasZmeny FROM AdresovyBod a" },
            // fyzická HW struktura s obrázkem své agendy (HwStrukturaFyzickaService.AfterSelect)
            { "proc_HwStrukturaFyzickaSelect", @"CREATE PROCEDURE proc_HwStrukturaFyzickaSelect(IN ID_HwStrukturaFyzicka CHAR(36), IN ID_Zmenil CHAR(36), IN History BOOLEAN)
BEGIN
	IF History THEN
		SELECT t.ID_HistHwStrukturaFyzicka, t.ID_HwStrukturaFyzicka, t.Nazev, t.Poznamka, 80 AS ImageIndex, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny, t.Storno FROM HistHwStrukturaFyzicka t WHERE t.ID_HistHwStrukturaFyzicka = ID_HwStrukturaFyzicka;
	ELSE
		SELECT t.ID_HwStrukturaFyzicka, t.Nazev, t.Poznamka, 80 AS ImageIndex, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM HwStrukturaFyzicka t WHERE t.ID_HwStrukturaFyzicka = ID_HwStrukturaFyzicka;
	END IF;
END" },
            { "proc_HwStrukturaFyzickaSelectList", @"CREATE PROCEDURE proc_HwStrukturaFyzickaSelectList(IN Podminka LONGTEXT)
SELECT t.ID_HwStrukturaFyzicka, t.Nazev, t.Poznamka, 80 AS ImageIndex, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM HwStrukturaFyzicka t WHERE Podminka IS NULL OR FIND_IN_SET(t.ID_HwStrukturaFyzicka, Podminka) > 0" },
            // identifikátor s druhem držitele (2 osoba, 3 vozidlo)
            { "proc_IdentifikatorSelect", @"CREATE PROCEDURE proc_IdentifikatorSelect(IN ID_Identifikator CHAR(36), IN ID_Zmenil CHAR(36), IN History BOOLEAN)
BEGIN
	IF History THEN
		SELECT t.ID_HistIdentifikator, t.ID_Identifikator, t.InterniCislo, t.Poznamka, t.EvidencniCislo, t.Technologie, t.Stav, t.Typ, t.PlatnostOd, t.PlatnostDo, t.Blokace, t.ID_Drzitel, DrzitelTyp(t.ID_Drzitel) AS DrzitelTyp,
			t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny, t.Storno FROM HistIdentifikator t WHERE t.ID_HistIdentifikator = ID_Identifikator;
	ELSE
		SELECT t.ID_Identifikator, t.InterniCislo, t.Poznamka, t.EvidencniCislo, t.Technologie, t.Stav, t.Typ, t.PlatnostOd, t.PlatnostDo, t.Blokace, t.ID_Drzitel, DrzitelTyp(t.ID_Drzitel) AS DrzitelTyp,
			t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM Identifikator t WHERE t.ID_Identifikator = ID_Identifikator;
	END IF;
END" },
            { "proc_IdentifikatorSelectList", @"CREATE PROCEDURE proc_IdentifikatorSelectList(IN Podminka LONGTEXT)
SELECT t.ID_Identifikator, t.InterniCislo, t.Poznamka, t.EvidencniCislo, t.Technologie, t.Stav, t.Typ, t.PlatnostOd, t.PlatnostDo, t.Blokace, t.ID_Drzitel, DrzitelTyp(t.ID_Drzitel) AS DrzitelTyp,
	t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM Identifikator t WHERE Podminka IS NULL OR FIND_IN_SET(t.ID_Identifikator, Podminka) > 0" },
        };

        /// <summary>
        /// Tabulky, pohledy a procedury navíc (jméno a příkaz), v pořadí závislostí.
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "DrzitelTyp", @"CREATE FUNCTION DrzitelTyp(qId CHAR(36)) RETURNS int
RETURN CASE WHEN qId IS NULL THEN 0 WHEN EXISTS (SELECT 1 FROM Osoba o WHERE o.ID_Osoba = qId) OR EXISTS (SELECT 1 FROM HistOsoba o WHERE o.ID_Osoba = qId) THEN 2
	WHEN EXISTS (SELECT 1 FROM Vozidlo v WHERE v.ID_Vozidlo = qId) OR EXISTS (SELECT 1 FROM HistVozidlo v WHERE v.ID_Vozidlo = qId) THEN 3 ELSE 0 END" },
            // obrázek uzlu HW struktury podle jeho typu (bez typu 0)
            new[] { "HwImageIndex", @"CREATE FUNCTION HwImageIndex(qId CHAR(36)) RETURNS int
RETURN COALESCE((SELECT t.ImageIndex FROM HwStrukturaTyp t WHERE t.ID_HwStrukturaTyp = qId), 0)" },
            // strom HW struktury: rodič, obrázek typu a kód uzlu (cesta od kořene)
            new[] { "HwStrukturaStrom", @"CREATE VIEW HwStrukturaStrom AS
WITH RECURSIVE s (ID_HwStruktura, StructNodeCode) AS (
	SELECT h.ID_HwStruktura, CAST(h.ID_HwStruktura AS CHAR(3700)) FROM HwStruktura h WHERE h.ID_HwNadStruktura IS NULL
	UNION ALL
	SELECT h.ID_HwStruktura, CONCAT(s.StructNodeCode, '/', h.ID_HwStruktura) FROM HwStruktura h JOIN s ON h.ID_HwNadStruktura = s.ID_HwStruktura)
SELECT h.ID_HwStruktura, h.ID_HwNadStruktura AS ID_Parent, h.Nazev, HwImageIndex(h.ID_HwStrukturaTyp) AS ImageIndex, h.ID_AdresovyBod, s.StructNodeCode
FROM HwStruktura h JOIN s ON s.ID_HwStruktura = h.ID_HwStruktura" },
            new[] { "PravoPristup", @"CREATE TABLE PravoPristup (ID_Objekt CHAR(36) NOT NULL, ID_HwStruktura CHAR(36) NOT NULL, OptionAccess int NOT NULL, OptionAttendance int NOT NULL, OptionProduction int NOT NULL,
	ID_ModPristup CHAR(36) NULL, PlatnostOd datetime NULL, PlatnostDo datetime NULL, Rezim int NULL, ID_Zmenil CHAR(36) NOT NULL, CasZmeny datetime(3) NOT NULL, PRIMARY KEY (ID_Objekt, ID_HwStruktura))" },
            new[] { "PravoHw", "CREATE TABLE PravoHw (ID_Objekt CHAR(36) NOT NULL, ID_HwStruktura CHAR(36) NOT NULL, OptionWatchData int NOT NULL, OptionEditAccess int NOT NULL, OptionDirectControl int NOT NULL, PRIMARY KEY (ID_Objekt, ID_HwStruktura))" },
            // druh práv přístupu objektu (0 dle nadřízené úrovně, 1 vlastní, 2 skupina oprávnění, 3 skupiny snímačů)
            new[] { "ObjektPravoPristup", "CREATE TABLE ObjektPravoPristup (ID_Objekt CHAR(36) NOT NULL PRIMARY KEY, TypPristup int NOT NULL, ID_SkupinaOpravneni CHAR(36) NULL)" },
            new[] { "PravoPristupSkupinaSnimacu", "CREATE TABLE PravoPristupSkupinaSnimacu (ID_Objekt CHAR(36) NOT NULL, ID_SkupinaSnimacu CHAR(36) NOT NULL, ID_ModPristup CHAR(36) NULL, PlatnostOd datetime NULL, PlatnostDo datetime NULL, Rezim int NULL, ID_Zmenil CHAR(36) NULL, PRIMARY KEY (ID_Objekt, ID_SkupinaSnimacu))" },
            new[] { "SkupinaSnimacuHwStruktura", "CREATE TABLE SkupinaSnimacuHwStruktura (ID_SkupinaSnimacu CHAR(36) NOT NULL, ID_HwStruktura CHAR(36) NOT NULL, PRIMARY KEY (ID_SkupinaSnimacu, ID_HwStruktura))" },
            new[] { "PruchodPravo", @"CREATE TABLE PruchodPravo (ID_Vlastnik CHAR(36) NOT NULL, Typ int NOT NULL, ID_Objekt CHAR(36) NOT NULL, ID_Oblast CHAR(36) NOT NULL, StavObjekt int NOT NULL, StavOblast int NOT NULL,
	TypObjekt int NOT NULL, TypOblast int NOT NULL, TypObjektPodmineni int NOT NULL, INDEX IX_PruchodPravo (ID_Vlastnik, Typ))" },
            // průchody vlastníka: vlastní řádky a zděděné z jeho organizační struktury a nadřízených struktur
            new[] { "PruchodPravoObjektView", @"CREATE VIEW PruchodPravoObjektView AS
WITH RECURSIVE v (ID_Vlastnik, ID_Zdroj, Inherited) AS (
	SELECT x.ID, x.ID, 0 FROM (SELECT o.ID_Osoba AS ID FROM Osoba o UNION SELECT vo.ID_Vozidlo FROM Vozidlo vo UNION SELECT s.ID_OrganizacniStruktura FROM OrganizacniStruktura s) x
	UNION ALL
	SELECT v.ID_Vlastnik, COALESCE(o.ID_OrganizacniStruktura, vo.ID_OrganizacniStruktura, s.ID_NadStruktura), 1 FROM v
		LEFT JOIN Osoba o ON o.ID_Osoba = v.ID_Zdroj LEFT JOIN Vozidlo vo ON vo.ID_Vozidlo = v.ID_Zdroj LEFT JOIN OrganizacniStruktura s ON s.ID_OrganizacniStruktura = v.ID_Zdroj
	WHERE COALESCE(o.ID_OrganizacniStruktura, vo.ID_OrganizacniStruktura, s.ID_NadStruktura) IS NOT NULL)
SELECT v.ID_Vlastnik, p.Typ, p.ID_Objekt, p.ID_Oblast, COALESCE(CONCAT(o.Prijmeni, ' ', o.Jmeno), vo.SPZ, ob.Nazev, '') AS NazevObjekt, COALESCE(h.Nazev, ss.Nazev, '') AS NazevOblast,
	CAST(p.ID_Objekt AS CHAR(100)) AS StructNodeCodeObjekt, COALESCE(h.StructNodeCode, '') AS StructNodeCodeOblast, 0 AS ImageIndexObjekt, COALESCE(h.ImageIndex, 0) AS ImageIndexOblast,
	p.StavObjekt, p.StavOblast, p.TypObjekt, p.TypOblast, p.TypObjektPodmineni, v.Inherited
FROM v JOIN PruchodPravo p ON p.ID_Vlastnik = v.ID_Zdroj
	LEFT JOIN Osoba o ON o.ID_Osoba = p.ID_Objekt LEFT JOIN Vozidlo vo ON vo.ID_Vozidlo = p.ID_Objekt LEFT JOIN OrganizacniStruktura ob ON ob.ID_OrganizacniStruktura = p.ID_Objekt
	LEFT JOIN HwStrukturaStrom h ON h.ID_HwStruktura = p.ID_Oblast LEFT JOIN SkupinaSnimacu ss ON ss.ID_SkupinaSnimacu = p.ID_Oblast" },
            new[] { "ZonaPristup", "CREATE TABLE ZonaPristup (ID_Zona CHAR(36) NOT NULL, ID_HwStruktura CHAR(36) NOT NULL, Vstup BOOLEAN NOT NULL, Vystup BOOLEAN NOT NULL, PRIMARY KEY (ID_Zona, ID_HwStruktura))" },
            new[] { "PristupovyKalendarPolozka", "CREATE TABLE PristupovyKalendarPolozka (ID_PristupovyKalendar CHAR(36) NOT NULL, Datum datetime NOT NULL, Typ int NOT NULL, Popis varchar(1000) NULL, Kod int NULL, INDEX IX_PristupovyKalendarPolozka (ID_PristupovyKalendar))" },
            new[] { "HlaseniPolozka", "CREATE TABLE HlaseniPolozka (ID_Hlaseni CHAR(36) NOT NULL, Klavesa int NOT NULL, Typ int NOT NULL, Popis varchar(1000) NULL, Zarovnani int NOT NULL, Smer int NOT NULL, ID_GlobalniHlaseni CHAR(36) NULL, INDEX IX_HlaseniPolozka (ID_Hlaseni))" },
            new[] { "AdresovyBodVlastnost", @"CREATE TABLE AdresovyBodVlastnost (ID_AdresovyBodVlastnost CHAR(36) NOT NULL, ID_AdresovyBod CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, Kod varchar(10) NOT NULL, Typy varchar(400) NULL,
	TypHodnoty varchar(400) NULL, Hodnota varchar(4000) NULL, HodnotaVychozi varchar(4000) NULL, Sort int NOT NULL, PRIMARY KEY (ID_AdresovyBod, ID_AdresovyBodVlastnost))" },
            new[] { "OsobaBiometrie", "CREATE TABLE OsobaBiometrie (ID_Osoba CHAR(36) NOT NULL PRIMARY KEY, PlatnostOd datetime NULL, PlatnostDo datetime NULL, Blokace BOOLEAN NOT NULL)" },
            new[] { "OsobaOtisk", "CREATE TABLE OsobaOtisk (ID_Osoba CHAR(36) NOT NULL, FingerType int NOT NULL, MarkA BLOB NULL, MarkB BLOB NULL, MarkC BLOB NULL, QualityA int NOT NULL, QualityB int NOT NULL, QualityC int NOT NULL, PRIMARY KEY (ID_Osoba, FingerType))" },
            new[] { "GlobalConfigAccess", @"CREATE TABLE GlobalConfigAccess (SnimacOtiskMinKvalita int NOT NULL, SnimacOtiskPouzeNej BOOLEAN NOT NULL, Citlivost int NOT NULL, Jas int NOT NULL, FormatAPR int NOT NULL, VlastniFormatAPR varchar(100) NULL,
	ProgramovatHS BOOLEAN NOT NULL, ZakazkyHS varchar(1000) NULL, FormatTWN int NOT NULL, VlastniFormatTWN varchar(100) NULL, CardReaderLastNumber int NOT NULL)" },
            new[] { "PrijataData", @"CREATE TABLE PrijataData (ID_PrijataData CHAR(36) NOT NULL PRIMARY KEY, CasZmeny datetime(3) NOT NULL, HwStruktura varchar(100) NULL, AdresovyBod varchar(100) NULL, KomunikacniLinka varchar(100) NULL,
	SpravceZarizeni varchar(100) NULL, Identifikator varchar(100) NULL, Drzitel varchar(200) NULL, Hlaseni varchar(100) NULL, Smer int NULL, Udalost int NULL, CasUdalosti datetime NULL, UdalostText varchar(1000) NULL, Zona varchar(100) NULL)" },
            new[] { "proc_PrijataDataSelect", @"CREATE PROCEDURE proc_PrijataDataSelect(IN qIdPrijataData CHAR(36), IN qIdZmenil CHAR(36), IN bHistory BOOLEAN)
SELECT p.ID_PrijataData, p.CasZmeny, p.HwStruktura, p.AdresovyBod, p.KomunikacniLinka, p.SpravceZarizeni, p.Identifikator, p.Drzitel, p.Hlaseni, p.Smer, p.Udalost, p.CasUdalosti, p.UdalostText, p.Zona
FROM PrijataData p WHERE p.ID_PrijataData = qIdPrijataData" },
            new[] { "proc_PrijataDataSelectList", @"CREATE PROCEDURE proc_PrijataDataSelectList(IN sPodminka LONGTEXT)
SELECT p.ID_PrijataData, p.CasZmeny, p.HwStruktura, p.AdresovyBod, p.KomunikacniLinka, p.SpravceZarizeni, p.Identifikator, p.Drzitel, p.Hlaseni, p.Smer, p.Udalost, p.CasUdalosti, p.UdalostText, p.Zona
FROM PrijataData p WHERE sPodminka IS NULL OR FIND_IN_SET(p.ID_PrijataData, sPodminka) > 0" },
            // počítadla pro licenci: aktivní přístupový bod má vlastnost v1020 zapnutou, aktivní identifikátor Stav 1
            new[] { "proc_AccessPointCount", @"CREATE PROCEDURE proc_AccessPointCount(IN Aktivni BOOLEAN)
SELECT CAST(COUNT(*) AS CHAR) AS AccessPointCount FROM AdresovyBod a
WHERE NOT Aktivni OR EXISTS (SELECT 1 FROM AdresovyBodVlastnost v WHERE v.ID_AdresovyBod = a.ID_AdresovyBod AND v.Kod = 'v1020' AND v.Hodnota = 'True')" },
            new[] { "proc_IdentifikatorCount", @"CREATE PROCEDURE proc_IdentifikatorCount(IN Aktivni BOOLEAN)
SELECT CAST(COUNT(*) AS CHAR) AS IDCount FROM Identifikator i WHERE NOT Aktivni OR i.Stav = 1" },
            new[] { "proc_IdentifikatorSelectIntCislo", "CREATE PROCEDURE proc_IdentifikatorSelectIntCislo(IN sInterniCislo varchar(100)) SELECT i.ID_Identifikator FROM Identifikator i WHERE i.InterniCislo = sInterniCislo" },
            // uzel HW struktury pro adresový bod (pod kořen), pokud ho bod ještě nemá
            new[] { "proc_AdresovyBod_SetHwStruktura", @"CREATE PROCEDURE proc_AdresovyBod_SetHwStruktura(IN qIdAdresovyBod CHAR(36), IN qIdZmenil CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	IF NOT EXISTS (SELECT 1 FROM HwStruktura h WHERE h.ID_AdresovyBod = qIdAdresovyBod) THEN
		INSERT INTO HwStruktura (ID_HwStruktura, Nazev, Poznamka, ID_AdresovyBod, ID_HwNadStruktura, ID_HwStrukturaTyp, Snimac1, ID_Zmenil, CasZmeny)
		SELECT UUID(), a.Nazev, '', a.ID_AdresovyBod, (SELECT r.ID_HwStruktura FROM HwStruktura r WHERE r.ID_HwNadStruktura IS NULL LIMIT 1), NULL, 0, qIdZmenil, NOW(3) FROM AdresovyBod a WHERE a.ID_AdresovyBod = qIdAdresovyBod;
	ELSE
		UPDATE HwStruktura h JOIN AdresovyBod a ON a.ID_AdresovyBod = h.ID_AdresovyBod SET h.Nazev = a.Nazev WHERE h.ID_AdresovyBod = qIdAdresovyBod;
	END IF;
	SET RETURN_VALUE = 0;
END" },
            new[] { "proc_IsSnimac", "CREATE PROCEDURE proc_IsSnimac(IN qIdVrchol CHAR(36)) SELECT EXISTS (SELECT 1 FROM HwStruktura h WHERE h.ID_HwStruktura = qIdVrchol AND h.ID_AdresovyBod IS NOT NULL) AS IsSnimac" },
            new[] { "proc_HwStrukturaSelectPodstrukturyList", @"CREATE PROCEDURE proc_HwStrukturaSelectPodstrukturyList(IN qIdHwStruktura CHAR(36))
WITH RECURSIVE p (idHwPodstruktura) AS (
	SELECT qIdHwStruktura
	UNION
	SELECT h.ID_HwStruktura FROM HwStruktura h JOIN p ON h.ID_HwNadStruktura = p.idHwPodstruktura)
SELECT p.idHwPodstruktura FROM p" },
            new[] { "proc_SpravceZarizeniSelectAll", "CREATE PROCEDURE proc_SpravceZarizeniSelectAll() SELECT s.ID_SpravceZarizeni, s.Nazev FROM SpravceZarizeni s ORDER BY s.Nazev" },
            new[] { "proc_SpravceZarizeniInfoSelect", "CREATE PROCEDURE proc_SpravceZarizeniInfoSelect(IN ID_Zmenil CHAR(36)) SELECT s.ID_SpravceZarizeni AS Id FROM SpravceZarizeni s" },
            // otisky s osobou, jíž patří (identifikace otiskem: UzivatelService.LoadOtisky)
            new[] { "proc_BiometrieSelectAll", "CREATE PROCEDURE proc_BiometrieSelectAll() SELECT o.MarkA AS Template, o.ID_Osoba FROM OsobaOtisk o WHERE o.MarkA IS NOT NULL" },
            // přihlášení otiskem osoby qIdOsoba: její uživatel; -4 biometrie blokovaná nebo mimo platnost
            new[] { "proc_UzivatelLogInOutFP", @"CREATE PROCEDURE proc_UzivatelLogInOutFP(IN sDetail varchar(1000), INOUT qIdUzivatel CHAR(36), INOUT qIdOsoba CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	SET qIdUzivatel = (SELECT u.ID_Uzivatel FROM UzivatelOsoba u WHERE u.ID_Osoba = qIdOsoba LIMIT 1);
	IF EXISTS (SELECT 1 FROM OsobaBiometrie b WHERE b.ID_Osoba = qIdOsoba AND (b.Blokace = 1 OR b.PlatnostOd > NOW() OR b.PlatnostDo < NOW())) THEN
		SET RETURN_VALUE = -4;
	ELSE
		CALL proc_UzivatelLogInCheck(qIdUzivatel, sDetail, RETURN_VALUE);
	END IF;
END" },
            // přihlášení kartou (identifikátor s interním číslem sCard přidělený osobě, Stav 1, jak držitele najde seznam osob) a PINem
            // její osoby: její uživatel; -1 neznámá karta nebo špatný PIN, -5 karta blokovaná nebo mimo platnost
            new[] { "proc_UzivatelLogInOutCard", @"CREATE PROCEDURE proc_UzivatelLogInOutCard(IN sCard varchar(100), IN sPin varchar(4), IN sDetail varchar(1000), INOUT qIdUzivatel CHAR(36), OUT qIdOsoba CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	SET qIdOsoba = (SELECT o.ID_Osoba FROM Identifikator i JOIN Osoba o ON o.ID_Osoba = i.ID_Drzitel WHERE i.InterniCislo = sCard AND i.Stav = 1 AND o.PIN = sPin LIMIT 1);
	SET qIdUzivatel = (SELECT u.ID_Uzivatel FROM UzivatelOsoba u WHERE u.ID_Osoba = qIdOsoba LIMIT 1);
	IF EXISTS (SELECT 1 FROM Identifikator i WHERE i.InterniCislo = sCard AND i.Stav = 1 AND i.ID_Drzitel = qIdOsoba AND (i.Blokace = 1 OR i.PlatnostOd > NOW() OR i.PlatnostDo < NOW())) THEN
		SET RETURN_VALUE = -5;
	ELSE
		CALL proc_UzivatelLogInCheck(qIdUzivatel, sDetail, RETURN_VALUE);
	END IF;
END" },
            new[] { "proc_PeopleWithFPCount", "CREATE PROCEDURE proc_PeopleWithFPCount() SELECT COUNT(DISTINCT o.ID_Osoba) AS PeopleWithFPCount FROM OsobaOtisk o" },
            // číslo karty čtečky: větší z uloženého a zadaného, uloží se
            new[] { "proc_GlobalConfigAccessUpdateLastCardNumber", @"CREATE PROCEDURE proc_GlobalConfigAccessUpdateLastCardNumber(IN CardNumber int, OUT UsedCardNumber int)
BEGIN
	IF NOT EXISTS (SELECT 1 FROM GlobalConfigAccess) THEN
		INSERT INTO GlobalConfigAccess (SnimacOtiskMinKvalita, SnimacOtiskPouzeNej, Citlivost, Jas, FormatAPR, ProgramovatHS, FormatTWN, CardReaderLastNumber) VALUES (0, 0, 0, 0, 0, 0, 0, 0);
	END IF;
	UPDATE GlobalConfigAccess g SET g.CardReaderLastNumber = GREATEST(g.CardReaderLastNumber, CardNumber);
	SET UsedCardNumber = (SELECT g.CardReaderLastNumber FROM GlobalConfigAccess g LIMIT 1);
END" },
            // práva přístupu objektu: druh a skupina oprávnění (bez řádku: dle nadřízené úrovně)
            new[] { "proc_ObjektPravoPristupSelect", @"CREATE PROCEDURE proc_ObjektPravoPristupSelect(IN qIdObjekt CHAR(36), IN bPouzeKonkretniPravo BOOLEAN, INOUT RETURN_VALUE int)
BEGIN
	SELECT COALESCE(p.TypPristup, 0) AS TypPristup, s.Nazev AS OrganizacniStruktura, p.ID_SkupinaOpravneni
	FROM (SELECT qIdObjekt AS ID) x LEFT JOIN ObjektPravoPristup p ON p.ID_Objekt = x.ID LEFT JOIN OrganizacniStruktura s ON s.ID_OrganizacniStruktura = x.ID;
	SET RETURN_VALUE = 0;
END" },
            new[] { "proc_ObjektPravoPristupUpdate", @"CREATE PROCEDURE proc_ObjektPravoPristupUpdate(IN qIdObjekt CHAR(36), IN iTypPristup int, IN qIdSkupinaOpravneni CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	INSERT INTO ObjektPravoPristup (ID_Objekt, TypPristup, ID_SkupinaOpravneni) VALUES (qIdObjekt, iTypPristup, qIdSkupinaOpravneni)
	ON DUPLICATE KEY UPDATE TypPristup = iTypPristup, ID_SkupinaOpravneni = qIdSkupinaOpravneni;
	SET RETURN_VALUE = 0;
END" },
            // nadřízená organizační struktura objektu (osoba, vozidlo: jejich struktura)
            new[] { "proc_PravoPristupIdNadsturukturaSelect", @"CREATE PROCEDURE proc_PravoPristupIdNadsturukturaSelect(IN qIdObjekt CHAR(36))
SELECT COALESCE((SELECT s.ID_NadStruktura FROM OrganizacniStruktura s WHERE s.ID_OrganizacniStruktura = qIdObjekt),
	(SELECT o.ID_OrganizacniStruktura FROM Osoba o WHERE o.ID_Osoba = qIdObjekt), (SELECT v.ID_OrganizacniStruktura FROM Vozidlo v WHERE v.ID_Vozidlo = qIdObjekt)) AS IdNadStruktura" },
            new[] { "proc_PravoPristupSkupinSnimacSelect", @"CREATE PROCEDURE proc_PravoPristupSkupinSnimacSelect(IN qIdObjekt CHAR(36))
SELECT s.ID_SkupinaSnimacu, s.Nazev, p.ID_SkupinaSnimacu IS NOT NULL AS SkupinaSnimac, p.ID_ModPristup AS IdModPristup, p.PlatnostOd, p.PlatnostDo, p.Rezim
FROM SkupinaSnimacu s LEFT JOIN PravoPristupSkupinaSnimacu p ON p.ID_SkupinaSnimacu = s.ID_SkupinaSnimacu AND p.ID_Objekt = qIdObjekt ORDER BY s.Nazev" },
            new[] { "proc_PravoPristupSkupinSnimacInsert", @"CREATE PROCEDURE proc_PravoPristupSkupinSnimacInsert(IN qIdObjekt CHAR(36), IN qIdZmenil CHAR(36), IN qIdSkupinaSnimac CHAR(36), IN qIdModPristup CHAR(36), IN dPlatnostOd datetime, IN dPlatnostDo datetime, IN iRezim int, INOUT RETURN_VALUE int)
BEGIN
	INSERT INTO PravoPristupSkupinaSnimacu (ID_Objekt, ID_SkupinaSnimacu, ID_ModPristup, PlatnostOd, PlatnostDo, Rezim, ID_Zmenil) VALUES (qIdObjekt, qIdSkupinaSnimac, qIdModPristup, dPlatnostOd, dPlatnostDo, iRezim, qIdZmenil);
	SET RETURN_VALUE = 0;
END" },
            new[] { "proc_PravoPristupSkupinaSnimacDelete", @"CREATE PROCEDURE proc_PravoPristupSkupinaSnimacDelete(IN ID_Objekt CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	DELETE p FROM PravoPristupSkupinaSnimacu p WHERE p.ID_Objekt = ID_Objekt;
	SET RETURN_VALUE = 0;
END" },
            new[] { "proc_PravoPruchodSkSnimHwStrSelectList", "CREATE PROCEDURE proc_PravoPruchodSkSnimHwStrSelectList() SELECT s.ID_SkupinaSnimacu, s.ID_HwStruktura FROM SkupinaSnimacuHwStruktura s" },
            new[] { "proc_PravoPruchodSkSnimSelectList", "CREATE PROCEDURE proc_PravoPruchodSkSnimSelectList() SELECT s.ID_SkupinaSnimacu, s.Nazev, 0 AS ImageIndex, 0 AS Stav FROM SkupinaSnimacu s ORDER BY s.Nazev" },
            new[] { "proc_PravoPruchodHwStrSelectList", @"CREATE PROCEDURE proc_PravoPruchodHwStrSelectList()
SELECT h.ID_HwStruktura, h.ID_Parent AS ID_HwNadStruktura, h.Nazev, h.ImageIndex, h.StructNodeCode AS HwStructNodeCode, LENGTH(h.StructNodeCode) AS HwStructNodeCodeLength, 0 AS Stav FROM HwStrukturaStrom h ORDER BY h.StructNodeCode" },
            // organizační struktura (typ objektu 1) s osobami (2) a vozidly (3) pod ní
            new[] { "proc_PravoPruchodOrgStrSelectList", @"CREATE PROCEDURE proc_PravoPruchodOrgStrSelectList(IN qIdOwner CHAR(36))
SELECT s.ID_OrganizacniStruktura AS ID_Objekt, s.ID_NadStruktura AS ParentID, s.Nazev, 0 AS ImageIndex, CAST(s.ID_OrganizacniStruktura AS CHAR(100)) AS StructNodeCode, 0 AS Stav, 1 AS TypObjekt FROM OrganizacniStruktura s
UNION ALL SELECT o.ID_Osoba, o.ID_OrganizacniStruktura, CONCAT(o.Prijmeni, ' ', o.Jmeno), 0, o.ID_Osoba, 0, 2 FROM Osoba o WHERE o.ID_Osoba <> COALESCE(qIdOwner, '')
UNION ALL SELECT v.ID_Vozidlo, v.ID_OrganizacniStruktura, v.SPZ, 0, v.ID_Vozidlo, 0, 3 FROM Vozidlo v WHERE v.ID_Vozidlo <> COALESCE(qIdOwner, '')" },
            new[] { "MessengerDefiniceGlobal", @"CREATE TABLE MessengerDefiniceGlobal (ID_Messenger CHAR(36) NOT NULL PRIMARY KEY, Akce varchar(1000) NULL, AkceAdbAkce varchar(100) NOT NULL DEFAULT '0', AkceAdbVystup int NOT NULL DEFAULT 0, AkceAdbVz CHAR(36) NULL,
	AkceAplikace TEXT NULL, AkceEmail TEXT NULL, AkcePC TEXT NULL, AkceTcpIp TEXT NULL, CoCas BOOLEAN NOT NULL DEFAULT 0, CoCasOd datetime NULL, CoCasDo datetime NULL, CoDatum BOOLEAN NOT NULL DEFAULT 0,
	CoDatumOd datetime NULL, CoDatumDo datetime NULL, CoDenTyden BOOLEAN NOT NULL DEFAULT 0, CoDenTydenValue varchar(100) NULL, HwsTyp int NOT NULL DEFAULT 0, LvvMultiCon CHAR(36) NULL, ObjTyp int NOT NULL DEFAULT 0, Zzp BOOLEAN NOT NULL DEFAULT 0)" },
            new[] { "MessengerDefiniceUdalost", "CREATE TABLE MessengerDefiniceUdalost (ID_Messenger CHAR(36) NOT NULL, ID_Polozka CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, Nazev varchar(100) NULL, Typ int NOT NULL, Kod int NULL, Oblast int NULL, NodeCode varchar(400) NULL, IsList BOOLEAN NOT NULL, OptionValue BOOLEAN NULL, INDEX IX_MessengerDefiniceUdalost (ID_Messenger))" },
            new[] { "MessengerDefiniceLvv", "CREATE TABLE MessengerDefiniceLvv (ID_Messenger CHAR(36) NOT NULL, ID_AdresovyBod CHAR(36) NOT NULL, Vstup int NULL, Negace BOOLEAN NOT NULL, INDEX IX_MessengerDefiniceLvv (ID_Messenger))" },
            new[] { "MessengerDefiniceObjekt", "CREATE TABLE MessengerDefiniceObjekt (ID_Messenger CHAR(36) NOT NULL, ID_Polozka CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, ImageIndex int NULL, Nazev varchar(200) NULL, Typ int NOT NULL, OptionValue int NULL, INDEX IX_MessengerDefiniceObjekt (ID_Messenger))" },
            new[] { "MessengerDefiniceZona", "CREATE TABLE MessengerDefiniceZona (ID_Messenger CHAR(36) NOT NULL, ID_Zona CHAR(36) NOT NULL, Vstup BOOLEAN NOT NULL, Vystup BOOLEAN NOT NULL, Operator int NULL, Pocet int NOT NULL, INDEX IX_MessengerDefiniceZona (ID_Messenger))" },
            new[] { "MessengerDefiniceHw", "CREATE TABLE MessengerDefiniceHw (ID_Messenger CHAR(36) NOT NULL, ID_Polozka CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, ImageIndex int NULL, Nazev varchar(100) NULL, Typ int NOT NULL, OptionValue int NULL, INDEX IX_MessengerDefiniceHw (ID_Messenger))" },
            new[] { "MessengerDefiniceAdresovyBod", "CREATE TABLE MessengerDefiniceAdresovyBod (ID_Messenger CHAR(36) NOT NULL, ID_Polozka CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, Nazev varchar(100) NULL, Typ int NOT NULL, TypSnimac int NULL, OptionValue int NULL, INDEX IX_MessengerDefiniceAdresovyBod (ID_Messenger))" },
            new[] { "MessengerDefiniceSpravceZarizeni", "CREATE TABLE MessengerDefiniceSpravceZarizeni (ID_Messenger CHAR(36) NOT NULL, ID_Polozka CHAR(36) NOT NULL, ID_Parent CHAR(36) NULL, ImageIndex int NOT NULL, Nazev varchar(100) NULL, OptionValue int NULL, INDEX IX_MessengerDefiniceSpravceZarizeni (ID_Messenger))" },
            new[] { "proc_MessengerDefiniceGlobalSelect", @"CREATE PROCEDURE proc_MessengerDefiniceGlobalSelect(IN qIdMessenger CHAR(36))
SELECT g.Akce, g.AkceAdbAkce, g.AkceAdbVystup, g.AkceAdbVz, g.AkceAplikace, g.AkceEmail, g.AkcePC, g.AkceTcpIp, g.CoCas, g.CoCasOd, g.CoCasDo, g.CoDatum, g.CoDatumOd, g.CoDatumDo, g.CoDenTyden, g.CoDenTydenValue, g.HwsTyp, g.LvvMultiCon, g.ObjTyp, g.Zzp
FROM MessengerDefiniceGlobal g WHERE g.ID_Messenger = qIdMessenger" },
        };

        /// <summary>
        /// Procedury agendy Messenger s parametry q/s/b (nahradí vygenerované).
        /// </summary>
        private static readonly string[][] messenger =
        {
            new[] { "proc_MessengerSelect", @"CREATE PROCEDURE proc_MessengerSelect(IN qIdMessenger CHAR(36), IN qIdZmenil CHAR(36), IN bHistory BOOLEAN)
BEGIN
	IF bHistory THEN
		SELECT t.ID_HistMessenger, t.ID_Messenger, t.Nazev, t.Aktivni, t.Poznamka, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny, t.Storno FROM HistMessenger t WHERE t.ID_HistMessenger = qIdMessenger;
	ELSE
		SELECT t.ID_Messenger, t.Nazev, t.Aktivni, t.Poznamka, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM Messenger t WHERE t.ID_Messenger = qIdMessenger;
	END IF;
END" },
            new[] { "proc_MessengerSelectList", @"CREATE PROCEDURE proc_MessengerSelectList(IN sPodminka LONGTEXT)
SELECT t.ID_Messenger, t.Nazev, t.Aktivni, t.Poznamka, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.CasZmeny FROM Messenger t WHERE sPodminka IS NULL OR FIND_IN_SET(t.ID_Messenger, sPodminka) > 0" },
            new[] { "proc_MessengerInsert", @"CREATE PROCEDURE proc_MessengerInsert(IN qIdMessenger CHAR(36), IN sNazev varchar(100), IN bAktivni BOOLEAN, IN sPoznamka varchar(1000), IN qIdZmenil CHAR(36), IN bObnovaZaznamu BOOLEAN, INOUT RETURN_VALUE int)
BEGIN
	CALL proc_MessengerInsertGen(qIdMessenger, qIdZmenil, sNazev, COALESCE(bAktivni, 0), sPoznamka, bObnovaZaznamu, RETURN_VALUE);
END" },
            new[] { "proc_MessengerUpdate", @"CREATE PROCEDURE proc_MessengerUpdate(IN qIdMessenger CHAR(36), IN sNazev varchar(100), IN bAktivni BOOLEAN, IN sPoznamka varchar(1000), IN qIdZmenil CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	CALL proc_MessengerUpdateGen(qIdMessenger, qIdZmenil, sNazev, COALESCE(bAktivni, 0), sPoznamka, RETURN_VALUE);
END" },
            new[] { "proc_MessengerDelete", @"CREATE PROCEDURE proc_MessengerDelete(IN qIdMessenger CHAR(36), IN qIdZmenil CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	CALL proc_MessengerDeleteGen(qIdMessenger, qIdZmenil, RETURN_VALUE);
END" },
        };

        /// <summary>
        /// Objekty, které čte DataProSpravce (data pro komunikační server): vlastnosti adresového bodu po sloupcích
        /// (v + kód, typ podle čtení: b bool, i int, t text, g id), identifikátory bodu nebo celé linky (sloty s1..sN),
        /// přijatá data, položky hlášení a jména sloupců, pod kterými je čte.
        /// </summary>
        private static readonly string[][] spravce =
        {
            new[] { "AbvText", @"CREATE FUNCTION AbvText(qId CHAR(36), sKod varchar(10)) RETURNS varchar(4000)
RETURN (SELECT COALESCE(v.Hodnota, v.HodnotaVychozi) FROM AdresovyBodVlastnost v WHERE v.ID_AdresovyBod = qId AND v.Kod = sKod LIMIT 1)" },
            new[] { "AbvInt", "CREATE FUNCTION AbvInt(qId CHAR(36), sKod varchar(10)) RETURNS int RETURN CAST(AbvText(qId, sKod) AS SIGNED)" },
            new[] { "AbvBool", "CREATE FUNCTION AbvBool(qId CHAR(36), sKod varchar(10)) RETURNS BOOLEAN RETURN AbvText(qId, sKod) IN ('True', '1')" },
            new[] { "AbvGuid", "CREATE FUNCTION AbvGuid(qId CHAR(36), sKod varchar(10)) RETURNS CHAR(36) RETURN NULLIF(AbvText(qId, sKod), '')" },
            new[] { "view_AdresovyBodVlastnost", "CREATE VIEW view_AdresovyBodVlastnost AS SELECT a.ID_AdresovyBod{0} FROM AdresovyBod a WHERE EXISTS (SELECT 1 FROM AdresovyBodVlastnost v WHERE v.ID_AdresovyBod = a.ID_AdresovyBod)" },
            new[] { "view_PresList_AdresovyBod", @"CREATE VIEW view_PresList_AdresovyBod AS SELECT a.ID_AdresovyBod, a.Nazev, a.CasZmeny, a.ID_KomunikacniLinka, v.v1010, v.v1020, v.v2010
FROM AdresovyBod a JOIN view_AdresovyBodVlastnost v ON v.ID_AdresovyBod = a.ID_AdresovyBod" },
            new[] { "CasovyModTyp", "ALTER TABLE CasovyMod ADD COLUMN Typ int AS (ID_Typ) VIRTUAL" },
            new[] { "PristupovyKalendarPolozkaKalendar", "ALTER TABLE PristupovyKalendarPolozka ADD COLUMN ID_Kalendar CHAR(36) AS (ID_PristupovyKalendar) VIRTUAL" },
            new[] { "proc_JeTrebaAktualizovat", @"CREATE PROCEDURE proc_JeTrebaAktualizovat(IN dCasAkt datetime)
BEGIN
	DECLARE bZmena BOOLEAN DEFAULT EXISTS (SELECT 1 FROM HistIdentifikator t WHERE t.CasZmeny > dCasAkt) OR EXISTS (SELECT 1 FROM PravoPristup t WHERE t.CasZmeny > dCasAkt)
		OR EXISTS (SELECT 1 FROM HistCasovyMod t WHERE t.CasZmeny > dCasAkt) OR EXISTS (SELECT 1 FROM HistAdresovyBod t WHERE t.CasZmeny > dCasAkt);
	SELECT bZmena AS JeTrebaAktualizovat;
END" },
            new[] { "proc_GetIdentifiersForAP", @"CREATE PROCEDURE proc_GetIdentifiersForAP(IN qIdAdresovyBod CHAR(36), IN bCelaLinka BOOLEAN, IN bPodmineni BOOLEAN, IN bOtisky BOOLEAN, IN dUtcOdKdy datetime)
BEGIN
	DECLARE i int DEFAULT 1;
	SELECT NOW(3) AS CasZmeny;
	DROP TEMPORARY TABLE IF EXISTS tmpIdentifikatorAP;
	CREATE TEMPORARY TABLE tmpIdentifikatorAP (ID_Drzitel CHAR(36) NULL, InterniCislo varchar(13) NULL, Drzitel varchar(200) NULL, PIN varchar(20) NULL, Platny BOOLEAN NOT NULL);
	INSERT INTO tmpIdentifikatorAP SELECT i.ID_Drzitel, i.InterniCislo, TRIM(CONCAT(COALESCE(o.Prijmeni, ''), ' ', COALESCE(o.Jmeno, ''))), o.PIN, i.Stav = 1 AND NOT i.Blokace
	FROM Identifikator i LEFT JOIN Osoba o ON o.ID_Osoba = i.ID_Drzitel
	WHERE dUtcOdKdy IS NULL OR i.CasZmeny > dUtcOdKdy OR EXISTS (SELECT 1 FROM PravoPristup p WHERE p.ID_Objekt = i.ID_Drzitel AND p.CasZmeny > dUtcOdKdy);
	-- slot bodu: čtečka 1 a 2; celá linka: (HW adresa % 16) * 2 + čtečka
	WHILE i <= IF(bCelaLinka, 32, 2) DO
		EXECUTE IMMEDIATE CONCAT('ALTER TABLE tmpIdentifikatorAP ADD s', i, '_Pristup BOOLEAN NOT NULL DEFAULT 0, ADD s', i, '_IdMod CHAR(36) NULL, ADD s', i, '_PlatnostOd datetime NULL, ADD s', i, '_PlatnostDo datetime NULL, ADD s', i, '_Rezim int NULL');
		EXECUTE IMMEDIATE CONCAT('UPDATE tmpIdentifikatorAP t JOIN Osoba o ON o.ID_Osoba = t.ID_Drzitel JOIN PravoPristup p ON p.ID_Objekt IN (o.ID_Osoba, o.ID_OrganizacniStruktura) AND p.OptionAccess <> 0
			JOIN HwStruktura h ON h.ID_HwStruktura = p.ID_HwStruktura JOIN AdresovyBod a ON a.ID_AdresovyBod = h.ID_AdresovyBod
			SET t.s', i, '_Pristup = t.Platny, t.s', i, '_IdMod = p.ID_ModPristup, t.s', i, '_PlatnostOd = p.PlatnostOd, t.s', i, '_PlatnostDo = p.PlatnostDo, t.s', i, '_Rezim = p.Rezim
			WHERE IF(?, a.ID_KomunikacniLinka = (SELECT b.ID_KomunikacniLinka FROM AdresovyBod b WHERE b.ID_AdresovyBod = ?) AND MOD(AbvInt(a.ID_AdresovyBod, ''v2010''), 16) = ?, a.ID_AdresovyBod = ?)')
			USING bCelaLinka, qIdAdresovyBod, (i - 1) DIV 2, qIdAdresovyBod;
		SET i = i + 1;
	END WHILE;
	SELECT * FROM tmpIdentifikatorAP;
	SELECT o.ID_Osoba AS ID_Drzitel, o.MarkA AS Template FROM OsobaOtisk o WHERE bOtisky AND o.MarkA IS NOT NULL;
	DROP TEMPORARY TABLE tmpIdentifikatorAP;
END" },
            new[] { "proc_PrijataDataInsert", @"CREATE PROCEDURE proc_PrijataDataInsert(IN qIdAdresovyBod CHAR(36), IN qIdIdentifikator CHAR(36), IN qIdDrzitel CHAR(36), IN sIdentifikator varchar(20), IN iUdalost int, IN iSmer int, IN dCas datetime)
INSERT INTO PrijataData (ID_PrijataData, CasZmeny, HwStruktura, AdresovyBod, KomunikacniLinka, SpravceZarizeni, Identifikator, Drzitel, Smer, Udalost, CasUdalosti)
SELECT UUID(), NOW(3), (SELECT h.Nazev FROM HwStruktura h WHERE h.ID_AdresovyBod = x.ID LIMIT 1), a.Nazev, COALESCE(k.IpAddress, CONCAT('COM', k.Com)), s.Nazev, sIdentifikator,
	(SELECT TRIM(CONCAT(COALESCE(o.Prijmeni, ''), ' ', COALESCE(o.Jmeno, ''))) FROM Identifikator i JOIN Osoba o ON o.ID_Osoba = i.ID_Drzitel
	 WHERE i.ID_Identifikator = qIdIdentifikator OR (qIdIdentifikator IS NULL AND i.InterniCislo IN (sIdentifikator, LPAD(sIdentifikator, 13, '0'))) OR o.ID_Osoba = qIdDrzitel LIMIT 1), iSmer, iUdalost, dCas
FROM (SELECT qIdAdresovyBod AS ID) x LEFT JOIN AdresovyBod a ON a.ID_AdresovyBod = x.ID LEFT JOIN KomunikacniLinka k ON k.ID_KomunikacniLinka = a.ID_KomunikacniLinka
	LEFT JOIN SpravceZarizeni s ON s.ID_SpravceZarizeni = k.ID_SpravceZarizeni" },
            // funkce s tabulkou (MariaDB: pohled se sloupcem Parametr): identifikátory s právem přístupu na bod
            new[] { "uf_GetSpecialIdentifiers", @"CREATE VIEW uf_GetSpecialIdentifiers AS SELECT DISTINCT h.ID_AdresovyBod AS Parametr, i.InterniCislo
FROM Identifikator i JOIN Osoba o ON o.ID_Osoba = i.ID_Drzitel JOIN PravoPristup p ON p.ID_Objekt IN (o.ID_Osoba, o.ID_OrganizacniStruktura) AND p.OptionAccess <> 0
	JOIN HwStruktura h ON h.ID_HwStruktura = p.ID_HwStruktura WHERE i.Stav = 1 AND NOT i.Blokace AND h.ID_AdresovyBod IS NOT NULL" },
            new[] { "proc_HlaseniPolozkaSelectListAP", "CREATE PROCEDURE proc_HlaseniPolozkaSelectListAP(IN qIdHlaseni CHAR(36)) SELECT p.Popis, p.Typ, p.Klavesa FROM HlaseniPolozka p WHERE p.ID_Hlaseni = qIdHlaseni ORDER BY p.Klavesa" },
        };

        /// <summary>
        /// Sloupce view_AdresovyBodVlastnost: kód vlastnosti a typ; čtečka 1 (3000) a 2 (4000) mají stejné posuny.
        /// </summary>
        private static string VlastnostiSloupce()
        {
            // Each code is the property number followed by the letter of its reader function.
            // 1010, 1020 and 2010 must stay, because view_PresList_AdresovyBod selects v1010,
            // v1020 and v2010 from this view.
            List<string> kody = new List<string>("1010i 1020b 2010i 2020i 2021t 2030t 2040b 2060b 2065b 2080b 2090b 2100b 2110i 2120g 5010b 5020b 5030b 7010b 7020b 7030b 7040b 7050b 7060b 7070b 8010b 8015t 8020b 8022i 8024i".Split(' '));
            // Adds the boolean codes 6010, 6020 and so on up to 6190, nineteen in all.
            for (int kod = 6010; kod <= 6190; kod += 10)
                kody.Add(kod + "b");
            // Each entry is an offset from a reader's base plus a type letter; it is added once
            // for reader 1 at 3000 and once for reader 2 at 4000.
            foreach (string snimac in "0b 20i 30g 40b 50b 60b 65i 70t 80t 90g 100g 110g 120i 140b 145g 147b 150b 160b 170b 175g".Split(' '))
            {
                // The offset is everything before the last character: "65i" gives 65 and the codes
                // 3065i and 4065i, and "0b" gives the reader flags 3000b and 4000b.
                int posun = int.Parse(snimac.Substring(0, snimac.Length - 1));
                kody.Add((3000 + posun) + snimac.Substring(snimac.Length - 1));
                kody.Add((4000 + posun) + snimac.Substring(snimac.Length - 1));
            }
            // A type letter missing from this map would throw while the columns are built.
            Dictionary<char, string> funkce = new Dictionary<char, string> { { 'b', "AbvBool" }, { 'i', "AbvInt" }, { 't', "AbvText" }, { 'g', "AbvGuid" } };
            // Each code becomes one column text such as ", AbvInt(a.ID_AdresovyBod, 'v1010') AS
            // v1010". The leading comma lets the list follow a.ID_AdresovyBod in the view text. A
            // code listed twice would give two columns with one name, which a view cannot have.
            return string.Concat(kody.Select(k => string.Format(", {0}(a.ID_AdresovyBod, 'v{1}') AS v{1}", funkce[k[k.Length - 1]], k.Substring(0, k.Length - 1))));
        }

        /// <summary>
        /// Only hands the data access to the base class, whose Zalozit, DataAccess and version
        /// helpers the update uses.
        /// </summary>
        public UpdateAccessService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// The steps depend on each other's objects. The mode views and the trigger need CasovyMod
        /// from agendy, the messenger wrappers call the Gen procedures made in the first loop, and
        /// view_PresList_AdresovyBod reads view_AdresovyBodVlastnost, made just before it in
        /// spravce. Between these steps the agenda trees are built from agendy, listing only names
        /// defined in KodAgenda, each with its column names, CasZmeny and its data packages. In
        /// them ID_HwStrukturaTyp is shown as Typ and other ID_ prefixes are dropped, and the four
        /// mode views and PrijataData are added.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // Each entry is a name, the column definitions and extra constraints, the last being
            // null in every entry. The order counts: the HwStrukturaFyzicka entry gets a view over
            // SpravceZarizeni, KomunikacniLinka and AdresovyBod, all listed before it. Generated
            // and replaced SelectList procedures filter by a comma list of ids through
            // FIND_IN_SET: 'a,b' returns rows a and b, and NULL returns all rows.
            foreach (string[] agenda in agendy)
            {
                // AgendaObjekty yields the generated objects of one agenda as pairs of name and
                // SQL; the column text is split on '|' back into single definitions.
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), agenda[2]))
                {
                    // Receives the nahrady text when the object's name has one.
                    string sql;
                    // Only Messenger's generated procedures take this branch. The Replace needs
                    // the exact text 'PROCEDURE name(' in the generated SQL; where it does not
                    // match, the statement keeps the name without the Gen suffix. Insert, Update
                    // and Delete in messenger call these Gen procedures, while Select and
                    // SelectList there are written out in full.
                    if (agenda[0] == "Messenger" && objekt.Key.StartsWith("proc_Messenger"))
                    {
                        // vygenerované procedury volají procedury agendy s vlastními jmény parametrů
                        Zalozit(objekt.Key + "Gen", objekt.Value.Replace("PROCEDURE " + objekt.Key + "(", "PROCEDURE " + objekt.Key + "Gen("));
                        // Skips the nahrady lookup, so no replacement applies to a Messenger
                        // procedure; the plain names are left for the messenger array.
                        continue;
                    }
                    // A nahrady entry replaces the whole statement under its key.
                    // proc_HwStrukturaSelect and SelectList add ImageIndex through HwImageIndex
                    // and the type's name, '' when there is no type. The Identifikator ones add
                    // DrzitelTyp: 2 for an id in Osoba or HistOsoba, 3 for Vozidlo or HistVozidlo,
                    // else 0. The HwStrukturaFyzicka key becomes a view of managers, their lines
                    // and the lines' address points. A line is named by its IpAddress or, when
                    // that is empty or null, by COM followed by Com, e.g. COM3.
                    Zalozit(objekt.Key, nahrady.TryGetValue(objekt.Key, out sql) ? sql : objekt.Value);
                }
            }
            // objekty comes after every agenda because it reads the agenda tables, and it keeps
            // its own order: HwImageIndex comes before HwStrukturaStrom, which
            // PruchodPravoObjektView and proc_PravoPruchodHwStrSelectList read.
            // PruchodPravoObjektView starts each person, vehicle and structure as its own source
            // (Inherited 0). It then climbs from a person or vehicle to its structure, and from a
            // structure to its parent (Inherited 1). So a person in structure B under A gets the
            // PruchodPravo rows owned by itself, by B and by A.
            foreach (string[] objekt in objekty)
            {
                // HwStrukturaStrom joins ids from the root with '/': root R and child C give R/C.
                // The anchor's CHAR(3700) sets the width of the recursive column, room for 100
                // levels of a 36-character id plus separator. proc_PravoPruchodHwStrSelectList
                // sorts by that path, so a parent precedes its children, and the path length grows
                // with depth: 36 for the root, 73 one level down.
                // proc_GlobalConfigAccessUpdateLastCardNumber first adds the settings row if it is
                // missing. With 120 stored, input 100 keeps and returns 120, while input 150
                // stores and returns 150.
                Zalozit(objekt[0], objekt[1]);
            }
            // časové módy (agendy 10 až 13) mají záznamy v jedné tabulce CasovyMod s druhem ID_Typ 0 až 3 (přístup i bez druhu);
            // agenda čte pohled svého jména (Tabulka agendy) a Hist pohled se svými módy, založené před stromem agend (typy prvků)
            string[] mody = { "ModPristup", "ModAktualizace", "ModOtevirani", "ModDochazka" };
            // Type numbers follow the array order: ModPristup 0, ModAktualizace 1, ModOtevirani 2,
            // ModDochazka 3.
            for (int typ = 0; typ < mody.Length; typ++)
            {
                // Type 0 also takes rows whose ID_Typ is null; any other type must match exactly,
                // e.g. typ 2 gives t.ID_Typ = 2.
                string podminka = typ == 0 ? "COALESCE(t.ID_Typ, 0) = 0" : "t.ID_Typ = " + typ;
                // The view renames ID_CasovyMod to its own key name, e.g. ID_ModDochazka, and
                // keeps the other columns.
                Zalozit(mody[typ], string.Format("CREATE VIEW {0} AS SELECT t.ID_CasovyMod AS ID_{0}, t.Poznamka, t.Nazev, t.Hodnota, t.ID_Typ, t.ID_Zmenil, t.CasZmeny FROM CasovyMod t WHERE {1}", mody[typ], podminka));
                // The history view exposes ID_HistCasovyMod under the Hist name, e.g.
                // ID_HistModPristup, keeps Storno and filters with the same condition.
                Zalozit("Hist" + mody[typ], string.Format("CREATE VIEW Hist{0} AS SELECT t.ID_HistCasovyMod AS ID_Hist{0}, t.ID_CasovyMod AS ID_{0}, t.Poznamka, t.Nazev, t.Hodnota, t.ID_Typ, t.ID_Zmenil, t.CasZmeny, t.Storno FROM HistCasovyMod t WHERE {1}", mody[typ], podminka));
            }
            // změna módu (služby druh neposílají) druh ponechá
            Zalozit("trg_CasovyModUpdate", "CREATE TRIGGER trg_CasovyModUpdate BEFORE UPDATE ON CasovyMod FOR EACH ROW SET NEW.ID_Typ = COALESCE(NEW.ID_Typ, OLD.ID_Typ)");
            // strom agend: sloupce tabulky agendy, CasZmeny a datove balicky agendy
            AgendaStromZalozit("Access", 13, agendy.Where(a => System.Enum.IsDefined(typeof(KodAgenda), a[0]))
                .Select(a => a[0] + " " + string.Join(" ", a[1].Split('|').Select(s => s.Split(' ')[0])) + " CasZmeny" + (a[0] == "SpravceZarizeni" ? " SpravceLinky" : a[0] == "Zona" ? " ZonaPristup" : a[0] == "PristupovyKalendar" ? " PristupovyKalendarPolozka" : a[0] == "Hlaseni" ? " HlaseniPolozka" : a[0] == "AdresovyBod" ? " AdresovyBodVlastnost" : a[0] == "SkupinaSnimacu" ? " PristupPravoSkupinaSnimacu" : a[0] == "SkupinaOpravneni" ? " PristupPravoSkupinaOpravneni" : a[0] == "Identifikator" ? " PristupPravoIdentifikator" : a[0] == "Messenger" ? " MessengerDefinice" : "")).Select(a => a.Replace(" ID_HwStrukturaTyp ", " Typ ").Replace(" ID_", " ")) // prvek odkazu je vlastnost záznamu (ID_Drzitel -> Drzitel)
                .Concat(mody.Select(m => m + " Poznamka Nazev Hodnota ID_Typ CasZmeny"))
                .Concat(new[] { "PrijataData CasZmeny HwStruktura AdresovyBod KomunikacniLinka SpravceZarizeni Identifikator Drzitel Hlaseni Smer Udalost CasUdalosti UdalostText Zona" }).ToArray());
            // monitor správců zařízení (agenda 80): jen prvek ovládacího prvku monitoru
            AgendaStromZalozit("AccessMonitor", 13, "Monitor dpMonitor");
            // datové balíčky přístupu u agend modulů Base a Core
            AgendaPrvkyPridat("Access", "Osoba OsobaBiometrie ObjektIdentifikator PristupPravoObjekt PodminenePruchody SoucasnePruchody",
                "Vozidlo ObjektIdentifikator PristupPravoObjekt PodminenePruchody SoucasnePruchody", "OrganizacniStruktura PristupPravoObjekt PodminenePruchody",
                "Uzivatel PristupPravoHW", "Role PristupPravoHW", "GlobalniKonfigurace GlobalConfigAccess");
            // The wrappers call the Gen procedures made in the first loop, with the changer moved
            // right after the id. They pass COALESCE(bAktivni, 0), so a null from the caller
            // stores false in the NOT NULL Aktivni column.
            foreach (string[] objekt in messenger)
            {
                // Only Insert and Update contain bAktivni, so only they can go through the rebuild
                // below; Select, SelectList and Delete are only passed to Zalozit.
                Zalozit(objekt[0], objekt[1]);
                // vložení a změna s Aktivni (verze 1) nahradí procedury bez něj
                if (objekt[1].Contains("bAktivni") && GetObjectVersion(objekt[0]) < 1)
                {
                    // Dropped first because CREATE PROCEDURE fails on an existing name; IF EXISTS
                    // keeps the drop quiet when the procedure is missing.
                    DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS " + objekt[0]);
                    DataAccess.ExecuteNonQuery(objekt[1]);
                    // Recording version 1 makes later runs skip the rebuild.
                    UpdateObjectVersion(objekt[0], 1);
                }
            }
            // proc_GetIdentifiersForAP adds five columns per slot: 2 slots for one point, 32 for
            // its whole line. On a line, slot i takes the rights of the points whose v2010 address
            // mod 16 equals (i - 1) DIV 2, so slots 5 and 6 both match addresses 2 and 18. A slot
            // is filled from a PravoPristup row with OptionAccess <> 0 on a HW node of that point,
            // held by the person or the person's structure. Its Pristup copies Platny (Stav 1 and
            // not blocked); other slots keep Pristup 0. With dUtcOdKdy set, only identifiers
            // changed since then, or whose holder's rights changed, are listed.
            foreach (string[] objekt in spravce)
            {
                // Only view_AdresovyBodVlastnost carries a {0} placeholder, filled with one column
                // per property code; the view lists just the points that have at least one
                // property row. AbvText reads the value, or else the default, of one matching row.
                // AbvInt casts it, AbvBool is true for 'True' or '1', and AbvGuid turns '' into
                // NULL. The ALTER entries add virtual columns Typ and ID_Kalendar that mirror
                // ID_Typ and ID_PristupovyKalendar. proc_PrijataDataInsert names the holder
                // matching the identifier id or the holder id. When no identifier id is given, it
                // also matches the number as sent or zero-padded to 13 digits, e.g. 1234 as
                // 0000000001234.
                Zalozit(objekt[0], objekt[0] == "view_AdresovyBodVlastnost" ? string.Format(objekt[1], VlastnostiSloupce()) : objekt[1]);
            }
            // dveřní vstup v5020 (verze 1; verze 0 ho neměla)
            if (GetObjectVersion("view_AdresovyBodVlastnost") < 1)
            {
                // Databases whose view lacks v5020 get it rebuilt once from the same text and
                // column list. CREATE OR REPLACE swaps the view in place, which the plain CREATE
                // VIEW text cannot do on an existing view.
                DataAccess.ExecuteNonQuery(string.Format(spravce.First(o => o[0] == "view_AdresovyBodVlastnost")[1], VlastnostiSloupce()).Replace("CREATE VIEW", "CREATE OR REPLACE VIEW"));
                // Version 1 makes the replace run only once.
                UpdateObjectVersion("view_AdresovyBodVlastnost", 1);
            }
            // časové módy: Tabulka agendy je její pohled (databáze z verze 0 ji měla na celé tabulce CasovyMod)
            if (GetObjectVersion("AgendaCasovyMod") < 1)
            {
                // Agenda ids 10 to 13 get the view names in array order: 10 ModPristup, 11
                // ModAktualizace, 12 ModOtevirani, 13 ModDochazka.
                for (int typ = 0; typ < mody.Length; typ++)
                    DbCommandText("UPDATE Agenda SET Tabulka = @tabulka WHERE ID_Agenda = @id", "tabulka", mody[typ], "id", 10 + typ);
                UpdateObjectVersion("AgendaCasovyMod", 1);
            }
            // kořen stromové agendy: HW struktura (agenda 14) vedle organizační struktury modulu Base
            if (GetObjectVersion("proc_IsRoot") < 1)
            {
                // proc_IsRoot is dropped and recreated here, so this text replaces any earlier
                // procedure of that name.
                DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS proc_IsRoot");
                // For agenda 14, a vertex is a root when it is a HW node without a parent. For any
                // other agenda id the check looks in OrganizacniStruktura, so an id from the wrong
                // table gives 0.
                DataAccess.ExecuteNonQuery(@"CREATE PROCEDURE proc_IsRoot(IN iIdAgenda int, IN qIdVrchol CHAR(36))
SELECT CASE WHEN iIdAgenda = 14 THEN EXISTS (SELECT 1 FROM HwStruktura h WHERE h.ID_HwStruktura = qIdVrchol AND h.ID_HwNadStruktura IS NULL)
	ELSE EXISTS (SELECT 1 FROM OrganizacniStruktura s WHERE s.ID_OrganizacniStruktura = qIdVrchol AND s.ID_NadStruktura IS NULL) END AS IsRoot");
                UpdateObjectVersion("proc_IsRoot", 1);
            }
            // otisky s osobou (verze 1; verze 0 dávala jen šablonu)
            if (GetObjectVersion("proc_BiometrieSelectAll") < 1)
            {
                // Rebuilt from the objekty text, which returns each MarkA template with its
                // ID_Osoba and skips rows without a template.
                DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS proc_BiometrieSelectAll");
                DataAccess.ExecuteNonQuery(objekty.First(o => o[0] == "proc_BiometrieSelectAll")[1]);
                UpdateObjectVersion("proc_BiometrieSelectAll", 1);
            }
            // kořen HW struktury (jediný uzel bez nadřízeného; HwStrukturaService.GetRoot, nové uzly a adresové body jdou pod něj)
            if (GetObjectVersion("HwStrukturaKoren") < 0)
            {
                // The NOT EXISTS guard adds nothing when any parentless node exists, so a second
                // root never appears. The root is named Hardware and stamped with the system user
                // and NOW(3), with no address point or type.
                DbCommandText(@"INSERT INTO HwStruktura (ID_HwStruktura, Nazev, Poznamka, ID_AdresovyBod, ID_HwNadStruktura, ID_HwStrukturaTyp, Snimac1, ID_Zmenil, CasZmeny)
SELECT UUID(), @nazev, '', NULL, NULL, NULL, 0, @zmenil, NOW(3) FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM HwStruktura h WHERE h.ID_HwNadStruktura IS NULL)", "nazev", "Hardware", "zmenil", SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel));
                // Recording version 0 ends the block, which runs only while the recorded version
                // is below 0.
                UpdateObjectVersion("HwStrukturaKoren", 0);
            }
        }
    }
}
