/*
 * Creates the database objects of the attendance module when the server starts. First, it creates
 * every agenda from the agendy table, together with its history objects, through AgendaObjekty.
 * Next come the link tables, pass tables, computed values, employee views and extra procedures
 * from objekty. It then registers the agenda tree with the element names that clients read,
 * including the data pack aliases, and adds the person packs to Osoba. On the run that first
 * creates MzdovaSlozka, it also inserts two system wage components and their history rows.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Global;
using System.Linq;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Schema modulu Docházka (MariaDB, sql_mode MSSQL): tabulky agend s historií (Hist*) a jejich procedury,
    /// vazby datových balíků, průchody a spočítané hodnoty, zaměstnanci (pohledy nad osobami) a systémové
    /// mzdové složky; zakládá se při startu serveru (AutoCreateDb), po schématu Base (Osoba).
    /// Časy směn a modelů se ukládají v minutách.
    /// </summary>
    public class UpdateAttendanceService : UpdateAgendaObjects
    {
        /// <summary>
        /// Pipe-separated "Name type" column definitions of the wage-component settings. It has no
        /// leading "|" because the MzdovaSlozka column list already ends with one. The names are
        /// also used when building the tree to leave these columns out of the MzdovaSlozka element
        /// list.
        /// </summary>
        private const string Settings = "Platnost int NULL|TypySmen LONGBLOB NULL|Schvalovat BOOLEAN NULL|PovolitPrenos BOOLEAN NULL|PrenosTrvanlivost int NULL|PrenosTyp TINYINT UNSIGNED NULL|Vyskyt BOOLEAN NULL"
            + "|MaxSPritomnosti int NULL|MaxPredSmenou int NULL|MaxPoSmene int NULL|JednotliveMin int NULL|JednotliveMax int NULL|ZaokrZacatku int NULL|ZaokrKonce int NULL|JednotliveZaokrouhleni int NULL"
            + "|SmenaZaokrouhleni int NULL|SmenaMin int NULL|SmenaMax int NULL|SmenaFond BOOLEAN NULL|SmenaPrumernyFond BOOLEAN NULL|SmenaPul BOOLEAN NULL|SmenaCela BOOLEAN NULL"
            + "|ZarovnaniPulDen BOOLEAN NULL|ZarovnaniDen BOOLEAN NULL|ZarovnaniDenPul BOOLEAN NULL|ZarovnaniPodil BOOLEAN NULL|ZarovnaniMinDelka int NULL"
            + "|DopocetDolniSmluvni BOOLEAN NULL|DopocetDolniJadro BOOLEAN NULL|DopocetDolniLimit BOOLEAN NULL|DopocetDolniPreruseni BOOLEAN NULL|DopocetDolniFond BOOLEAN NULL|DopocetDolniPrumernyFond BOOLEAN NULL|DopocetDolni int NULL|DopocetDolniPevny BOOLEAN NULL|DopocetDolniUrceny BOOLEAN NULL"
            + "|DopocetHorniSmluvni BOOLEAN NULL|DopocetHorniJadro BOOLEAN NULL|DopocetHorniLimit BOOLEAN NULL|DopocetHorniPreruseni BOOLEAN NULL|DopocetHorniFond BOOLEAN NULL|DopocetHorniPrumernyFond BOOLEAN NULL|DopocetHorni int NULL|DopocetHorniPevny BOOLEAN NULL|DopocetHorniUrceny BOOLEAN NULL"
            + "|OmezeniDleDopoctu BOOLEAN NULL|PlanFond BOOLEAN NULL|PlanPrumernyFond BOOLEAN NULL|PlanSmluvni BOOLEAN NULL|PlanJadro BOOLEAN NULL|PlanLimit BOOLEAN NULL|PlanDolniCas int NULL|PlanHorniCas int NULL"
            + "|UznaniAbsence TINYINT UNSIGNED NULL|PocitatDny BOOLEAN NULL|NulovatFond BOOLEAN NULL|ZakazatPrestavku BOOLEAN NULL|Kopirovat BOOLEAN NULL"
            + "|Zacatek int NULL|Konec int NULL|SmenaMinPred int NULL|SmenaMaxPred int NULL|SmenaMinPo int NULL|SmenaMaxPo int NULL|PredZacatkem BOOLEAN NULL|PoKonci BOOLEAN NULL|DelitDoDnu BOOLEAN NULL"
            + "|JakoSmluvni BOOLEAN NULL|JakoJadro BOOLEAN NULL|JakoLimit BOOLEAN NULL|JenSmena BOOLEAN NULL|Cas int NULL|Penize decimal(19,4) NULL|Dny int NULL"
            + "|Sledovat TINYINT UNSIGNED NULL|Kumulativni BOOLEAN NULL|CasZaokrouhleni int NULL|CasMin int NULL|CasMax int NULL|PenizeZaokrouhleni int NULL|PenizeMin decimal(19,4) NULL|PenizeMax decimal(19,4) NULL"
            + "|DnyZaokrouhleni int NULL|DnyMin FLOAT NULL|DnyMax FLOAT NULL|VyskytMin int NULL|VyskytMax int NULL|AdHocSoucet int NULL|AdHocRozliseni BOOLEAN NULL|AdHocKDatu TINYINT UNSIGNED NULL|Slozky LONGBLOB NULL";

        /// <summary>
        /// Begins with "|" so it can be appended straight after the last column of Smena,
        /// PolozkaSablony and PlanovanaSmena. All three therefore get the same six columns.
        /// </summary>
        private const string SmenaCasy = "|PrescasPred int NULL|PrescasPo int NULL|ZtratovyCasPred int NULL|ZtratovyCasPo int NULL|PrestavkyCelkem int NULL|PevnePrestavky LONGBLOB NULL";

        /// <summary>
        /// Agendy s historií: tabulka, sloupce dat (jméno = parametr procedur) a omezení navíc (v pořadí závislostí).
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "MistniKalendar", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|LCID int NOT NULL|Tyden BLOB NULL", null },
            new[] { "Svatek", "Nazev varchar(100) NOT NULL|Datum datetime NOT NULL|ID_MistniKalendar CHAR(36) NULL|Poznamka varchar(4000) NOT NULL",
                "FOREIGN KEY (ID_MistniKalendar) REFERENCES MistniKalendar (ID_MistniKalendar)" },
            new[] { "SablonaKalendare", "Nazev varchar(100) NOT NULL|ID_MistniKalendar CHAR(36) NULL|Poznamka varchar(4000) NOT NULL|DelkaCyklu int NOT NULL|PreskocitDenVTydnu int NOT NULL|VynechatDenVTydnu int NOT NULL",
                "FOREIGN KEY (ID_MistniKalendar) REFERENCES MistniKalendar (ID_MistniKalendar)" },
            new[] { "TypSmeny", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|ImageIndex int NOT NULL", null },
            new[] { "MzdovaSlozka", "Nazev varchar(100) NOT NULL|ID_NadrazenaSlozka CHAR(36) NULL|Kod1 varchar(15) NULL|Kod2 varchar(15) NULL|KodExt varchar(15) NULL|JePritomnost BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL"
                + "|DisplayBold BOOLEAN NOT NULL|DisplayItalic BOOLEAN NOT NULL|Zkratka varchar(20) NULL|EditovatelnySoucet BOOLEAN NOT NULL|Zobrazovat BOOLEAN NOT NULL|Typ int NOT NULL|TypSouctoveSlozky int NULL|Hodnota CHAR(36) NULL|DisplayColor int NULL"
                + "|ID_Smena CHAR(36) NULL|ID_ModelPracovniDoby CHAR(36) NULL|ID_PolozkaSablony CHAR(36) NULL|ID_PlanovanaSmena CHAR(36) NULL|" + Settings, null },
            new[] { "Smena", "Nazev varchar(100) NOT NULL|Dny int NOT NULL|ID_TypSmeny CHAR(36) NULL|Poznamka varchar(4000) NOT NULL|Zacatek int NULL|Konec int NULL|CelkovaDelka int NULL|DelkaProNepritomnost int NULL"
                + "|JadroZacatek int NULL|JadroKonec int NULL|LimitZacatek int NULL|LimitKonec int NULL|DopocitanyZacatek int NULL|DopocitanyKonec int NULL|DopocitanyZacatekPreruseni int NULL|DopocitanyKonecPreruseni int NULL" + SmenaCasy,
                "FOREIGN KEY (ID_TypSmeny) REFERENCES TypSmeny (ID_TypSmeny)" },
            new[] { "PolozkaSablony", "Nazev varchar(100) NOT NULL|ID_SablonaKalendare CHAR(36) NULL|ID_MzdovaSlozka CHAR(36) NULL|Poradi int NULL|PoradiDne int NOT NULL|ID_TypSmeny CHAR(36) NULL|Poznamka varchar(4000) NOT NULL|Zacatek int NULL|Konec int NULL" + SmenaCasy,
                "INDEX IX_PolozkaSablony (ID_SablonaKalendare)" },
            new[] { "PlanovanaSmena", "ID_SablonaKalendare CHAR(36) NULL|ID_TypSmeny CHAR(36) NULL|ID_PolozkaSablony CHAR(36) NULL|ID_MzdovaSlozka CHAR(36) NULL|Poznamka varchar(4000) NOT NULL|Zacatek datetime NOT NULL|Konec datetime NOT NULL" + SmenaCasy,
                "INDEX IX_PlanovanaSmena (ID_SablonaKalendare, Zacatek)" },
            new[] { "ModelPracovniDoby", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|FondSmeny int NULL|PrumernyDenniFond int NULL|MaxSmena int NULL|MinimumProZapocet int NULL"
                + "|ZaokrZacatek int NULL|ZaokrKonec int NULL|ZaokrPreruseni int NULL|ZaokrSmena int NULL|ZaokrAbsence int NULL|ZaokrPredcasnyOdchod int NULL|ZaokrPozdniPrichod int NULL|ZtratovyCasPred int NULL|ZtratovyCasPo int NULL"
                + "|NepritomnostMax int NULL|TolerancePrichodu int NULL|ToleranceOdchodu int NULL|MinimumPredPrestavkou int NULL|MaximumPredPrestavkou int NULL|PresahProPrestavku int NULL|MaxPrescasTyden int NULL|MaxPrescasMesic int NULL|Plugin LONGBLOB NULL"
                + "|SledovatTydenniFond BOOLEAN NOT NULL|NedopocitavatSmenu BOOLEAN NOT NULL|ZapocistBezSalda BOOLEAN NOT NULL|NeparovatPruchody BOOLEAN NOT NULL|DruhaSmenaJakoPrescas BOOLEAN NOT NULL|ZaokrRelativne BOOLEAN NOT NULL"
                + "|NahrazeniAbsencePred BOOLEAN NOT NULL|NahrazeniAbsencePo BOOLEAN NOT NULL|NahradaDalsiDen BOOLEAN NOT NULL|JenKrajniPruchody BOOLEAN NOT NULL|PrestavkaDleSmeny BOOLEAN NOT NULL|ZapocitatPrestavku BOOLEAN NOT NULL"
                + "|MaxPrestavek TINYINT UNSIGNED NOT NULL|ZpracovatSmenuPodle TINYINT UNSIGNED NOT NULL|ZpracovatSmenuSo TINYINT UNSIGNED NULL|ZpracovatSmenuNe TINYINT UNSIGNED NULL|ZpracovatSmenuSv TINYINT UNSIGNED NULL|ZpracovatSmenuMesic TINYINT UNSIGNED NULL", null },
        };

        /// <summary>
        /// One column list shared by Pruchod and HistPruchod, so the history copy in
        /// proc_PruchodInsertUpdate can select the same names. Duplicitni is the only column with a
        /// default. The insert procedure never sets it, so new passes store 0, and updates leave it
        /// as it was.
        /// </summary>
        private const string PruchodSloupce = "ID_Drzitel CHAR(36) NOT NULL, ID_MzdovaSlozka CHAR(36) NULL, CasUdalosti datetime NOT NULL, Smer TINYINT UNSIGNED NOT NULL, Smazany BOOLEAN NOT NULL, Neplatny BOOLEAN NOT NULL, Duplicitni BOOLEAN NOT NULL DEFAULT 0,"
            + " Dopocitany BOOLEAN NOT NULL, Rucni BOOLEAN NOT NULL, JeDochazkovy BOOLEAN NOT NULL, IgnorovatLimity BOOLEAN NOT NULL, IgnorovatZarovnani BOOLEAN NOT NULL, TypMzdoveSlozky smallint NULL, Varovani int NOT NULL,"
            + " Historie LONGBLOB NULL, Poznamka varchar(4000) NULL, ID_Smena CHAR(36) NULL, ID_Parent CHAR(36) NULL, Udalost int NOT NULL, ID_Zmenil CHAR(36) NOT NULL, CasZmeny datetime(3) NOT NULL";
        /// <summary>
        /// Ends before FROM, and every column carries the alias p. Each procedure that appends to
        /// it must name its table p, whether that is Pruchod or HistPruchod. GetZmenil adds the
        /// name of the user who made the change as Zmenil.
        /// </summary>
        private const string PruchodSelect = "SELECT p.ID_PrijataData, p.ID_Drzitel, p.ID_MzdovaSlozka, p.CasZmeny, p.CasUdalosti, p.Smer, p.Smazany, p.Neplatny, p.Duplicitni, p.Dopocitany, p.Rucni, p.JeDochazkovy,"
            + " p.IgnorovatLimity, p.IgnorovatZarovnani, p.TypMzdoveSlozky, p.Varovani, p.Historie, p.Poznamka, p.ID_Smena, p.ID_Zmenil, GetZmenil(p.ID_Zmenil) AS Zmenil, p.ID_Parent, p.Udalost";

        /// <summary>
        /// Example: Vazba("ModelPracovniDobySmena", "ID_ModelPracovniDoby", "ModelPracovniDoby",
        /// "ID_Smena", "Smena") gives a table keyed on (ID_ModelPracovniDoby, ID_Smena) with index
        /// IX_ModelPracovniDobySmena on ID_Smena. Each key column must carry the same name as the
        /// primary key column of the table it references, because the format uses one name for
        /// both.
        /// </summary>
        private static string Vazba(string t, string rodic, string rodicTabulka, string polozka, string polozkaTabulka)
        {
            // Only the parent key cascades. Deleting the parent row removes its links, while
            // deleting an item row that is still linked is rejected by the plain foreign key. The
            // index on the item column serves lookups from the item side, such as
            // SmenaModelServerDataPack.
            return string.Format("CREATE TABLE {0} ({1} CHAR(36) NOT NULL, {3} CHAR(36) NOT NULL, PRIMARY KEY ({1}, {3}), INDEX IX_{0} ({3}),"
                + " FOREIGN KEY ({1}) REFERENCES {2} ({1}) ON DELETE CASCADE, FOREIGN KEY ({3}) REFERENCES {4} ({3}))", t, rodic, rodicTabulka, polozka, polozkaTabulka);
        }

        /// <summary>
        /// Vazby datových balíků, průchody, spočítané hodnoty, zaměstnanci a procedury navíc (jméno a příkaz).
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "SmenaMzdovaSlozka", Vazba("SmenaMzdovaSlozka", "ID_Smena", "Smena", "ID_MzdovaSlozka", "MzdovaSlozka") },
            new[] { "ModelPracovniDobyMzdovaSlozka", Vazba("ModelPracovniDobyMzdovaSlozka", "ID_ModelPracovniDoby", "ModelPracovniDoby", "ID_MzdovaSlozka", "MzdovaSlozka") },
            new[] { "PolozkaSablonyMzdovaSlozka", Vazba("PolozkaSablonyMzdovaSlozka", "ID_PolozkaSablony", "PolozkaSablony", "ID_MzdovaSlozka", "MzdovaSlozka") },
            new[] { "PlanovanaSmenaMzdovaSlozka", Vazba("PlanovanaSmenaMzdovaSlozka", "ID_PlanovanaSmena", "PlanovanaSmena", "ID_MzdovaSlozka", "MzdovaSlozka") },
            new[] { "ModelPracovniDobySmena", Vazba("ModelPracovniDobySmena", "ID_ModelPracovniDoby", "ModelPracovniDoby", "ID_Smena", "Smena") },
            new[] { "OsobaMistniKalendar", "CREATE TABLE OsobaMistniKalendar (ID_Osoba CHAR(36) NOT NULL, ID_MistniKalendar CHAR(36) NOT NULL, PRIMARY KEY (ID_Osoba, ID_MistniKalendar))" },
            new[] { "OsobaSablonaKalendare", "CREATE TABLE OsobaSablonaKalendare (ID_Osoba CHAR(36) NOT NULL, ID_SablonaKalendare CHAR(36) NOT NULL, PRIMARY KEY (ID_Osoba, ID_SablonaKalendare))" },
            new[] { "OsobaModelPracovniDoby", "CREATE TABLE OsobaModelPracovniDoby (ID_Osoba CHAR(36) NOT NULL, ID_ModelPracovniDoby CHAR(36) NOT NULL, PRIMARY KEY (ID_Osoba, ID_ModelPracovniDoby))" },
            new[] { "MzdovaSlozkaHlaseniPolozka", "CREATE TABLE MzdovaSlozkaHlaseniPolozka (ID_MzdovaSlozka CHAR(36) NOT NULL, ID_Hlaseni CHAR(36) NOT NULL, Klavesa int NOT NULL, PRIMARY KEY (ID_MzdovaSlozka, ID_Hlaseni, Klavesa))" },
            new[] { "MzdovaSlozkaSouctoveSlozky", "CREATE TABLE MzdovaSlozkaSouctoveSlozky (ID_Spojeni CHAR(36) NOT NULL PRIMARY KEY, ID_MzdovaSlozka CHAR(36) NOT NULL, ID_MzdovaSlozkaNadrazena CHAR(36) NOT NULL, INDEX IX_MzdovaSlozkaSouctoveSlozky (ID_MzdovaSlozkaNadrazena))" },
            new[] { "ZamestnanecMSVisibility", "CREATE TABLE ZamestnanecMSVisibility (ID_MzdovaSlozka CHAR(36) NOT NULL PRIMARY KEY, Nazev varchar(100) NOT NULL, ZobrazovatH BOOLEAN NOT NULL, ZobrazovatD BOOLEAN NOT NULL, ZobrazovatP BOOLEAN NOT NULL, ZobrazovatV BOOLEAN NOT NULL)" },
            new[] { "Pruchod", "CREATE TABLE Pruchod (ID_PrijataData CHAR(36) NOT NULL PRIMARY KEY, " + PruchodSloupce + ", INDEX IX_Pruchod (ID_Drzitel, CasUdalosti))" },
            new[] { "HistPruchod", "CREATE TABLE HistPruchod (ID_HistPruchod CHAR(36) NOT NULL PRIMARY KEY, ID_PrijataData CHAR(36) NOT NULL, " + PruchodSloupce + ", INDEX IX_HistPruchod (ID_PrijataData, CasZmeny))" },
            new[] { "SpocitaneHodnoty", @"CREATE TABLE SpocitaneHodnoty (ID_SpocitaneHodnoty CHAR(36) NOT NULL PRIMARY KEY, CasZmeny datetime(3) NOT NULL, ID_Osoba CHAR(36) NOT NULL, ID_SeznamIntervalu CHAR(36) NULL, ID_MzdovaSlozka CHAR(36) NOT NULL,
	Spocteny BOOLEAN NOT NULL, DatumObdobi datetime NOT NULL, Datum datetime NOT NULL, Cas int NULL, Penize decimal(19,4) NULL, Dny FLOAT NULL, Vyskyt int NULL, Sledovani TINYINT UNSIGNED NOT NULL, Prenos BOOLEAN NOT NULL,
	PrenosObdobi datetime NULL, PlatnostDo datetime NULL, Preneseno BOOLEAN NULL, Kopirovat BOOLEAN NOT NULL, Neplatny BOOLEAN NOT NULL, Schvalit BOOLEAN NOT NULL, SchvalilID CHAR(36) NULL, SchvalilDne datetime NULL,
	Poznamka varchar(4000) NULL, Historie LONGBLOB NULL, INDEX IX_SpocitaneHodnoty (ID_Osoba, Datum))" },
            // zaměstnanec je osoba se stejným id; jeho historie je historie osoby
            new[] { "Zamestnanec", "CREATE VIEW Zamestnanec AS SELECT o.ID_Osoba AS ID_Zamestnanec, CONCAT(o.Prijmeni, ' ', o.Jmeno) AS Zamestnanec, o.* FROM Osoba o" },
            new[] { "HistZamestnanec", "CREATE VIEW HistZamestnanec AS SELECT h.ID_HistOsoba AS ID_HistZamestnanec, h.ID_Osoba AS ID_Zamestnanec, CONCAT(h.Prijmeni, ' ', h.Jmeno) AS Zamestnanec, h.* FROM HistOsoba h" },
            // seznam zaměstnanců období (typ období, od, do): tabulková funkce stojí jako procedura, která naplní
            // dočasnou tabulku svého jména (zaměstnanci; hodnoty období doplňuje klient)
            new[] { "uf_ZamestnanecSpocHodn", @"CREATE PROCEDURE uf_ZamestnanecSpocHodn(IN iTypObdobi int, IN dOd datetime, IN dDo datetime)
BEGIN
	DROP TEMPORARY TABLE IF EXISTS uf_ZamestnanecSpocHodn;
	CREATE TEMPORARY TABLE uf_ZamestnanecSpocHodn AS SELECT z.* FROM Zamestnanec z;
END" },
            new[] { "proc_ZamestnanecDelete", "CREATE PROCEDURE proc_ZamestnanecDelete(IN ID_Zamestnanec CHAR(36), IN ID_Zmenil CHAR(36), INOUT RETURN_VALUE int) CALL proc_OsobaDelete(ID_Zamestnanec, ID_Zmenil, RETURN_VALUE)" },
            new[] { "proc_ZamestnanecUpdateMSVisibility", @"CREATE PROCEDURE proc_ZamestnanecUpdateMSVisibility(IN qIdMzdovaSlozka CHAR(36), IN Nazev varchar(100), IN ZobrazovatH BOOLEAN, IN ZobrazovatD BOOLEAN, IN ZobrazovatP BOOLEAN, IN ZobrazovatV BOOLEAN)
INSERT INTO ZamestnanecMSVisibility (ID_MzdovaSlozka, Nazev, ZobrazovatH, ZobrazovatD, ZobrazovatP, ZobrazovatV) VALUES (qIdMzdovaSlozka, Nazev, ZobrazovatH, ZobrazovatD, ZobrazovatP, ZobrazovatV)
ON DUPLICATE KEY UPDATE Nazev = VALUES(Nazev), ZobrazovatH = VALUES(ZobrazovatH), ZobrazovatD = VALUES(ZobrazovatD), ZobrazovatP = VALUES(ZobrazovatP), ZobrazovatV = VALUES(ZobrazovatV)" },
            new[] { "proc_MzdovaSlozkaSouctoveSlozkyDelete", "CREATE PROCEDURE proc_MzdovaSlozkaSouctoveSlozkyDelete(IN qIdMzdovaSlozkaNadrazena CHAR(36), IN CasZmeny datetime) DELETE FROM MzdovaSlozkaSouctoveSlozky WHERE ID_MzdovaSlozkaNadrazena = qIdMzdovaSlozkaNadrazena" },
            new[] { "proc_MzdovaSlozkaSouctoveSlozkyInsert", @"CREATE PROCEDURE proc_MzdovaSlozkaSouctoveSlozkyInsert(IN qIdMzdovaSlozka CHAR(36), IN qIdMzdovaSlozkaNadrazena CHAR(36), IN qIdSpojeni CHAR(36))
INSERT INTO MzdovaSlozkaSouctoveSlozky (ID_Spojeni, ID_MzdovaSlozka, ID_MzdovaSlozkaNadrazena) VALUES (qIdSpojeni, qIdMzdovaSlozka, qIdMzdovaSlozkaNadrazena)" },
            // směna se po uložení nenastavuje modelům jako výchozí: modely výchozí směnu nedrží
            new[] { "proc_ModelSetVychoziSmenu", "CREATE PROCEDURE proc_ModelSetVychoziSmenu() BEGIN END" },
            new[] { "proc_SvatekGetSvatky", @"CREATE PROCEDURE proc_SvatekGetSvatky(IN idMistniKalendar CHAR(36), IN dateDatumOd datetime, IN dateDatumDo datetime)
SELECT s.ID_Svatek, s.CasZmeny, s.ID_Zmenil, GetZmenil(s.ID_Zmenil) AS Zmenil, s.Nazev, s.Datum, s.ID_MistniKalendar, s.Poznamka FROM Svatek s
WHERE s.ID_MistniKalendar = idMistniKalendar AND s.Datum >= dateDatumOd AND s.Datum <= dateDatumDo ORDER BY s.Datum" },
            new[] { "proc_SvatekIsUnique", @"CREATE PROCEDURE proc_SvatekIsUnique(IN idMistniKalendar CHAR(36), IN dateDatum datetime, IN idRecord CHAR(36))
SELECT NOT EXISTS (SELECT 1 FROM Svatek s WHERE s.ID_MistniKalendar = idMistniKalendar AND DATE(s.Datum) = DATE(dateDatum) AND s.ID_Svatek <> idRecord) AS isUnique" },
            new[] { "proc_HlaseniHlaseniPolozkaSelectList", @"CREATE PROCEDURE proc_HlaseniHlaseniPolozkaSelectList(IN Podminka LONGTEXT)
SELECT h.ID_Hlaseni, h.Nazev, h.Poznamka, h.Jazyk, h.Vychozi, h.Grafika, h.CasZmeny, h.ID_Zmenil, p.Klavesa, p.Typ, p.Popis
FROM Hlaseni h JOIN HlaseniPolozka p ON p.ID_Hlaseni = h.ID_Hlaseni WHERE Podminka IS NULL OR FIND_IN_SET(h.ID_Hlaseni, Podminka) > 0 ORDER BY h.Nazev, p.Klavesa" },
            new[] { "proc_PruchodSelect", "CREATE PROCEDURE proc_PruchodSelect(IN qIdPruchod CHAR(36)) " + PruchodSelect + " FROM Pruchod p WHERE p.ID_PrijataData = qIdPruchod" },
            new[] { "proc_PruchodObdobiSelectList", "CREATE PROCEDURE proc_PruchodObdobiSelectList(IN qIdDrzitel CHAR(36), IN qDateBegin datetime, IN qDateEnd datetime) " + PruchodSelect
                + " FROM Pruchod p WHERE p.ID_Drzitel = qIdDrzitel AND p.CasUdalosti >= qDateBegin AND p.CasUdalosti <= qDateEnd ORDER BY p.CasUdalosti" },
            new[] { "proc_PruchodHistorySelectList", "CREATE PROCEDURE proc_PruchodHistorySelectList(IN qIdPruchod CHAR(36)) " + PruchodSelect + " FROM HistPruchod p WHERE p.ID_PrijataData = qIdPruchod ORDER BY p.CasZmeny DESC" },
            new[] { "proc_PruchodInsertUpdate", @"CREATE PROCEDURE proc_PruchodInsertUpdate(IN bInsert BOOLEAN, IN qIdPrijataData CHAR(36), IN qIdMzdovaSlozka CHAR(36), IN qIdDrzitel CHAR(36), IN iUdalost int, IN iSmer int,
	IN dCasUdalosti datetime, IN bJeDochazkovy BOOLEAN, IN bDopocitany BOOLEAN, IN bRucni BOOLEAN, IN iTypMzdoveSlozky smallint, IN iVarovani int, IN qHistorie LONGBLOB, IN qPoznamka varchar(4000),
	IN qIdSmena CHAR(36), IN bNeplatny BOOLEAN, IN bSmazany BOOLEAN, IN bIgnorovatLimity BOOLEAN, IN bIgnorovatZarovnani BOOLEAN, IN qIdZmenil CHAR(36))
BEGIN
	IF bInsert THEN
		INSERT INTO Pruchod (ID_PrijataData, ID_Drzitel, ID_MzdovaSlozka, CasUdalosti, Smer, Smazany, Neplatny, Dopocitany, Rucni, JeDochazkovy, IgnorovatLimity, IgnorovatZarovnani, TypMzdoveSlozky, Varovani, Historie, Poznamka, ID_Smena, Udalost, ID_Zmenil, CasZmeny)
		VALUES (qIdPrijataData, qIdDrzitel, qIdMzdovaSlozka, dCasUdalosti, iSmer, IFNULL(bSmazany, 0), bNeplatny, bDopocitany, bRucni, bJeDochazkovy, bIgnorovatLimity, bIgnorovatZarovnani, iTypMzdoveSlozky, iVarovani, qHistorie, qPoznamka, qIdSmena, iUdalost, qIdZmenil, NOW(3));
	ELSE
		UPDATE Pruchod p SET p.ID_Drzitel = qIdDrzitel, p.ID_MzdovaSlozka = qIdMzdovaSlozka, p.CasUdalosti = dCasUdalosti, p.Smer = iSmer, p.Smazany = IFNULL(bSmazany, 0), p.Neplatny = bNeplatny, p.Dopocitany = bDopocitany,
			p.Rucni = bRucni, p.JeDochazkovy = bJeDochazkovy, p.IgnorovatLimity = bIgnorovatLimity, p.IgnorovatZarovnani = bIgnorovatZarovnani, p.TypMzdoveSlozky = iTypMzdoveSlozky, p.Varovani = iVarovani,
			p.Historie = qHistorie, p.Poznamka = qPoznamka, p.ID_Smena = qIdSmena, p.Udalost = iUdalost, p.ID_Zmenil = qIdZmenil, p.CasZmeny = NOW(3)
		WHERE p.ID_PrijataData = qIdPrijataData;
	END IF;
	INSERT INTO HistPruchod (ID_HistPruchod, ID_PrijataData, ID_Drzitel, ID_MzdovaSlozka, CasUdalosti, Smer, Smazany, Neplatny, Duplicitni, Dopocitany, Rucni, JeDochazkovy, IgnorovatLimity, IgnorovatZarovnani, TypMzdoveSlozky, Varovani, Historie, Poznamka, ID_Smena, ID_Parent, Udalost, ID_Zmenil, CasZmeny)
	SELECT UUID(), p.ID_PrijataData, p.ID_Drzitel, p.ID_MzdovaSlozka, p.CasUdalosti, p.Smer, p.Smazany, p.Neplatny, p.Duplicitni, p.Dopocitany, p.Rucni, p.JeDochazkovy, p.IgnorovatLimity, p.IgnorovatZarovnani, p.TypMzdoveSlozky, p.Varovani, p.Historie, p.Poznamka, p.ID_Smena, p.ID_Parent, p.Udalost, p.ID_Zmenil, p.CasZmeny
	FROM Pruchod p WHERE p.ID_PrijataData = qIdPrijataData;
END" },
            new[] { "proc_SpocitaneHodnotyDataSelect", @"CREATE PROCEDURE proc_SpocitaneHodnotyDataSelect(IN qIdSpocitaneHodnoty CHAR(36))
SELECT s.ID_SpocitaneHodnoty, s.CasZmeny, s.ID_Osoba, s.ID_SeznamIntervalu, s.ID_MzdovaSlozka, s.Spocteny, s.DatumObdobi, s.Datum, s.Cas, s.Penize, s.Dny, s.Vyskyt, s.Sledovani, s.Prenos, s.PrenosObdobi,
	s.PlatnostDo, s.Preneseno, s.Kopirovat, s.Neplatny, s.Schvalit, s.SchvalilID, s.SchvalilDne, s.Poznamka, s.Historie FROM SpocitaneHodnoty s WHERE s.ID_SpocitaneHodnoty = qIdSpocitaneHodnoty" },
        };

        /// <summary>
        /// Hands the data access to the base class, whose helpers (GetObjectVersion, Zalozit,
        /// DbCommandText and the tree methods) are used below.
        /// </summary>
        public UpdateAttendanceService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// The order of steps matters. Agenda tables come first, because the link tables in objekty
        /// reference Smena, MzdovaSlozka and others. The tree is registered after every table
        /// exists. The seed rows come last because they need MzdovaSlozka and HistMzdovaSlozka.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // Read before any Zalozit call, so the value reflects the database as it was before
            // this run created anything.
            bool noveSlozky = GetObjectVersion("MzdovaSlozka") < 0;
            // Each entry is a table name, a pipe-separated column list and an optional extra
            // constraint that may be null. Entries run in array order, so MistniKalendar exists
            // before Svatek and SablonaKalendare reference it, and TypSmeny exists before Smena.
            foreach (string[] agenda in agendy)
            {
                // AgendaObjekty turns one entry into named statements, which are created in the
                // order it yields them.
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), agenda[2]))
                {
                    Zalozit(objekt.Key, objekt.Value);
                }
            }
            // Each objekty entry is a name and a statement, created in array order. Entries
            // include the Vazba link tables, which need the agenda tables made above, and the
            // Zamestnanec views, which select from Osoba and HistOsoba of the Base schema. They
            // also include proc_PruchodInsertUpdate, which writes the current pass and then copies
            // it into HistPruchod under a new UUID, so every insert or update leaves one history
            // row.
            foreach (string[] objekt in objekty)
            {
                Zalozit(objekt[0], objekt[1]);
            }
            // strom agend: sloupce tabulky agendy (odkaz ID_X pod vlastností záznamu, kterou čte klient), CasZmeny a datove balicky agendy
            Dictionary<string, string> odkazy = new Dictionary<string, string> { { "Svatek|ID_MistniKalendar", "DpMistniKalendar*" }, { "SablonaKalendare|ID_MistniKalendar", "DpMistniKalendar*" },
                { "Smena|ID_TypSmeny", "DPTypSmeny" }, { "PlanovanaSmena|ID_TypSmeny", "DPTypSmeny" }, { "PolozkaSablony|ID_TypSmeny", "DpTypSmeny" },
                { "PolozkaSablony|ID_SablonaKalendare", "DpSablonaKalendare" }, { "PlanovanaSmena|ID_SablonaKalendare", "DpSablonaKalendare" }, { "PlanovanaSmena|ID_PolozkaSablony", "DpPolozkaSablony" },
                { "PolozkaSablony|ID_MzdovaSlozka", "DpMzdovaSlozka" }, { "PlanovanaSmena|ID_MzdovaSlozka", "DpMzdovaSlozka" }, { "MzdovaSlozka|ID_NadrazenaSlozka", "DpNadrazenaSlozka" } };
            // nastavení mzdové složky (sloupce Settings) je jeden prvek: SettingHolder (typ, hodnota a nastavení)
            string[] nastaveni = Settings.Split('|').Select(s => s.Split(' ')[0]).Concat(new[] { "Hodnota" }).ToArray();
            // Only agendy whose name is defined in KodAgenda get a tree entry. Each entry lists
            // column names, with ID_ columns replaced through odkazy, followed by CasZmeny and the
            // agenda's pack aliases. Example: Svatek becomes "Svatek Nazev Datum DpMistniKalendar*
            // Poznamka CasZmeny". For MzdovaSlozka, the Settings columns and Hodnota are dropped
            // and "SettingHolder DpMzdovaSlozkaHlaseniPolozka" is appended. A fixed "Zamestnanec
            // Zamestnanec CasZmeny" entry closes the list.
            AgendaStromZalozit("Attendance", 14, agendy.Where(a => System.Enum.IsDefined(typeof(KodAgenda), a[0]))
                .Select(a => a[0] + " " + string.Join(" ", a[1].Split('|').Select(s => s.Split(' ')[0]).Where(s => a[0] != "MzdovaSlozka" || !nastaveni.Contains(s)).Select(s => odkazy.ContainsKey(a[0] + "|" + s) ? odkazy[a[0] + "|" + s] : s)) + " CasZmeny" + (a[0] == "Smena" ? " DpSmenaMzdovaSlozka DpModelPracovniDoby" : a[0] == "ModelPracovniDoby" ? " DpModelMzdovaSlozka DpModelSmena" : a[0] == "PolozkaSablony" ? " DpPolozkaSablonyMzdovaSlozka" : a[0] == "PlanovanaSmena" ? " DpPlanovanaSmenaMzdovaSlozka" : a[0] == "SablonaKalendare" ? " DpSablonaPolozkaSablony DpSablonaPlanovanaSmena" : a[0] == "MzdovaSlozka" ? " SettingHolder DpMzdovaSlozkaHlaseniPolozka" : ""))
                .Concat(new[] { "Zamestnanec Zamestnanec CasZmeny" }).ToArray());
            // docházkové balíky osoby (její kalendáře, šablony a modely) u agendy osob modulu Base
            AgendaPrvkyPridat("Attendance", "Osoba DpOsobaKalendar DpOsobaSablonaKalendare DpOsobaModelPracovniDoby");

            // systémové mzdové složky: základní průchod (přítomnost) a přestávka
            if (noveSlozky)
            {
                // This id is written as ID_Zmenil of both seed rows, and through the copy below
                // also into their history rows.
                Guid zmenil = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);
                // Inserts both rows in one statement, with fixed ids taken from
                // MzdovaSlozka.MSZakladniPruchod and MzdovaSlozka.MSPrestavka. Both use Typ =
                // TypSlozky.Pruchod and TypSouctoveSlozky 0. Průchod has JePritomnost 1 and
                // Přestávka has 0. Every NOT NULL data column of MzdovaSlozka gets a value, while
                // the Settings columns and other unlisted columns stay NULL.
                DbCommandText(@"INSERT INTO MzdovaSlozka (ID_MzdovaSlozka, Nazev, JePritomnost, Poznamka, DisplayBold, DisplayItalic, EditovatelnySoucet, Zobrazovat, Typ, TypSouctoveSlozky, ID_Zmenil, CasZmeny)
VALUES (@pruchod, 'Průchod', 1, '', 0, 0, 0, 1, @typ, 0, @zmenil, NOW(3)), (@prestavka, 'Přestávka', 0, '', 0, 0, 0, 1, @typ, 0, @zmenil, NOW(3))",
                    "pruchod", MzdovaSlozka.MSZakladniPruchod, "prestavka", MzdovaSlozka.MSPrestavka, "typ", (int)TypSlozky.Pruchod, "zmenil", zmenil);
                // Must run after the insert above. It gives every row then present in MzdovaSlozka
                // one history row with a fresh UUID and the same change time and user.
                DbCommandText(@"INSERT INTO HistMzdovaSlozka (ID_HistMzdovaSlozka, ID_MzdovaSlozka, Nazev, JePritomnost, Poznamka, DisplayBold, DisplayItalic, EditovatelnySoucet, Zobrazovat, Typ, TypSouctoveSlozky, ID_Zmenil, CasZmeny)
SELECT UUID(), m.ID_MzdovaSlozka, m.Nazev, m.JePritomnost, m.Poznamka, m.DisplayBold, m.DisplayItalic, m.EditovatelnySoucet, m.Zobrazovat, m.Typ, m.TypSouctoveSlozky, m.ID_Zmenil, m.CasZmeny FROM MzdovaSlozka m");
            }
        }
    }
}
