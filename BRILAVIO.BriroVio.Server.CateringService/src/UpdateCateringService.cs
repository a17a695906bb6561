/*
 * Builds the catering module's database schema by passing SQL text to inherited helpers.
 * UpdateDbObject first walks the agendy table, where each row names an agenda table and its
 * pipe-separated column definitions. AgendaObjekty turns each row into named statements, and each
 * statement's text is rewritten for price links and journal descriptions before Zalozit receives
 * it. Every entry of objekty then goes to Zalozit unchanged, and finally each agenda is passed to
 * AgendaStromZalozit as one space-separated description. The two static arrays are the only data,
 * and the three phases always run in that order within one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Schema modulu Stravování (MariaDB, sql_mode MSSQL): tabulky agend s historií (Hist*), jejich procedury,
    /// vazby a procedury navíc; zakládá se při startu serveru (AutoCreateDb), po schématu Core (GetZmenil).
    /// </summary>
    public class UpdateCateringService : UpdateAgendaObjects
    {
        /// <summary>
        /// Agendy s historií: tabulka, sloupce dat (jméno = parametr procedur) a omezení navíc.
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "SkupinaPokrmu", "Nazev varchar(100) NOT NULL|Popis varchar(4000) NOT NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "Pokrm", "Nazev varchar(100) NOT NULL|UpresneniNazvu varchar(1000) NOT NULL|KjNaPorci decimal(18,4) NULL|DruhPokrmu int NOT NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL|ID_Cena CHAR(36) NULL", null },
            new[] { "DruhJidla", "Nazev varchar(100) NOT NULL|PoradiDruhu int NOT NULL|VydejOd int NULL|VydejDo int NULL|ObjednaniDo int NULL|RuseniDo int NULL|ZmenaVydejnyDo int NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "TypJidla", "Kod varchar(5) NOT NULL|Popis varchar(100) NOT NULL|ID_DruhJidla CHAR(36) NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL|ID_Cena CHAR(36) NULL", null },
            new[] { "Vydejna", "Kod varchar(100) NOT NULL|Nazev varchar(100) NOT NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "VydejniMisto", "Oznaceni varchar(100) NOT NULL|Nazev varchar(100) NOT NULL|ID_Vydejna CHAR(36) NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "Kategorie", "Kod varchar(5) NOT NULL|Nazev varchar(1000) NOT NULL|Stav BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "Jidelnicek", "Den datetime NOT NULL|ID_DruhJidla CHAR(36) NULL|ID_Vydejna CHAR(36) NULL|JidelnicekJeZverejnen BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL", null },
            new[] { "ObjednaciMisto", "Poznamka varchar(4000) NOT NULL|Oznaceni varchar(100) NOT NULL|Nazev varchar(100) NOT NULL|ID_AdresovyBod CHAR(36) NULL|ID_Vydejna CHAR(36) NULL|ZobrazitVsechnyDruhyJidlaNajednou BOOLEAN NULL|ZobrazovatCenyJidel BOOLEAN NULL", null },
        };

        /// <summary>
        /// Vazby, ceny, jídla jídelníčku, parametry kategorií a procedury navíc (jméno a příkaz).
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "proc_ObjednaciMisto_CheckAdresovyBod", "CREATE PROCEDURE proc_ObjednaciMisto_CheckAdresovyBod(IN qIdObjednaciMisto CHAR(36), IN qIdAdresovyBod CHAR(36)) SELECT t.ID_ObjednaciMisto FROM ObjednaciMisto t WHERE t.ID_AdresovyBod = qIdAdresovyBod AND t.ID_ObjednaciMisto <> qIdObjednaciMisto" },
            new[] { "Cena", "CREATE TABLE Cena (ID_Cena CHAR(36) NOT NULL PRIMARY KEY, PlnaCena decimal(18,4) NOT NULL, SazbaDPH decimal(18,4) NOT NULL, CastkaDPH decimal(18,4) NOT NULL, ZakladDPH decimal(18,4) NOT NULL, CastkaPotraviny decimal(18,4) NOT NULL, CastkaRezie1 decimal(18,4) NOT NULL, CastkaRezie2 decimal(18,4) NOT NULL, IsUse BOOLEAN NOT NULL)" },
            new[] { "VydejnaTypyJidel", "CREATE TABLE VydejnaTypyJidel (ID_Vydejna CHAR(36) NOT NULL, ID_TypJidla CHAR(36) NOT NULL, PRIMARY KEY (ID_Vydejna, ID_TypJidla), FOREIGN KEY (ID_TypJidla) REFERENCES TypJidla (ID_TypJidla))" },
            new[] { "SkupinaPokrmuPokrm", "CREATE TABLE SkupinaPokrmuPokrm (ID_SkupinaPokrmu CHAR(36) NOT NULL, ID_Pokrm CHAR(36) NOT NULL, PRIMARY KEY (ID_SkupinaPokrmu, ID_Pokrm))" },
            new[] { "PokrmFotografie", "CREATE TABLE PokrmFotografie (ID_Pokrm CHAR(36) NOT NULL PRIMARY KEY, Foto LONGBLOB NULL, CasAktualizace datetime NULL)" },
            new[] { "JidelnicekJidlo", "CREATE TABLE JidelnicekJidlo (ID_JidelnicekJidlo CHAR(36) NOT NULL PRIMARY KEY, ID_Jidelnicek CHAR(36) NOT NULL, ID_Pokrm CHAR(36) NOT NULL, ID_TypJidla CHAR(36) NOT NULL, MaxPorci int NOT NULL, RezervaPorci int NOT NULL, ObjednavaciKod varchar(20) NULL, Objednano int NOT NULL DEFAULT 0, NazevJidla varchar(1000) NULL, PopisJidla varchar(4000) NULL, ID_Cena CHAR(36) NULL, INDEX IX_JidelnicekJidlo (ID_Jidelnicek))" },
            new[] { "KategorieParametr", "CREATE TABLE KategorieParametr (ID_KategorieParametr CHAR(36) NOT NULL PRIMARY KEY, ID_Kategorie CHAR(36) NOT NULL, PlatnostOd datetime NOT NULL, KoeficientPorce decimal(18,4) NOT NULL, SazbaDPH decimal(18,4) NOT NULL, MaxPorciJidla int NOT NULL, ZakazRuseniObj BOOLEAN NOT NULL, ZdrojCenyJidla int NOT NULL, ZdrojPrispevku int NOT NULL, ZpusobPlatby int NOT NULL, DruhKonta int NOT NULL, ZpusobUctovani int NOT NULL, MinZustatekKonta decimal(18,4) NOT NULL, ZaokrDesMist decimal(18,4) NOT NULL, ZustatekProHlaseni decimal(18,4) NOT NULL, LimitDotaciDenDruh int NOT NULL, LimitDotaciRok int NOT NULL, PovolenoAutObj BOOLEAN NOT NULL, INDEX IX_KategorieParametr (ID_Kategorie, PlatnostOd))" },
            new[] { "KategorieDruhJidla", "CREATE TABLE KategorieDruhJidla (ID_KategorieDruhJidla CHAR(36) NOT NULL PRIMARY KEY, ID_KategorieParametr CHAR(36) NOT NULL, ID_DruhJidla CHAR(36) NULL, ID_VychoziTyp CHAR(36) NULL, ID_Cena CHAR(36) NULL, PrispevekProDoplnkyZvlast BOOLEAN NOT NULL, INDEX IX_KategorieDruhJidla (ID_KategorieParametr))" },
            new[] { "KategorieTypJidla", "CREATE TABLE KategorieTypJidla (ID_KategorieTypJidla CHAR(36) NOT NULL PRIMARY KEY, ID_KategorieDruhJidla CHAR(36) NOT NULL, ID_TypJidla CHAR(36) NULL, ID_Cena CHAR(36) NULL, PrispevekJeNaCeleMenu BOOLEAN NOT NULL, ObjNaVydeji BOOLEAN NOT NULL, INDEX IX_KategorieTypJidla (ID_KategorieDruhJidla))" },
            new[] { "KategorieDruhDoplnku", "CREATE TABLE KategorieDruhDoplnku (ID_KategorieDruhDoplnku CHAR(36) NOT NULL PRIMARY KEY, ID_KategorieDruhJidla CHAR(36) NOT NULL, DruhDoplnku int NOT NULL, ID_Cena CHAR(36) NULL, INDEX IX_KategorieDruhDoplnku (ID_KategorieDruhJidla))" },
            new[] { "JidelnicekDoplnek", "CREATE TABLE JidelnicekDoplnek (ID_JidelnicekDoplnek CHAR(36) NOT NULL PRIMARY KEY, ID_Jidelnicek CHAR(36) NOT NULL, ID_JidelnicekJidlo CHAR(36) NULL, ID_Pokrm CHAR(36) NULL, MaxPorci int NOT NULL, Objednano int NOT NULL DEFAULT 0, NazevDoplnku varchar(1000) NULL, PopisDoplnku varchar(4000) NULL, ObjednavaciKod varchar(20) NULL, ID_Cena CHAR(36) NULL, JePovinnaSoucastJidla BOOLEAN NOT NULL, INDEX IX_JidelnicekDoplnek (ID_Jidelnicek))" },
            new[] { "KategoriePrispevek", "CREATE TABLE KategoriePrispevek (ID_Vlastnik CHAR(36) NOT NULL PRIMARY KEY, ID_Kategorie CHAR(36) NOT NULL, ID_PrispevekStrukturovany CHAR(36) NOT NULL, PrispCelkemCastka decimal(18,4) NOT NULL, PrispCelkemProc decimal(18,4) NOT NULL, PrispFKSPCastka decimal(18,4) NOT NULL, PrispFKSPProc decimal(18,4) NOT NULL, IsUse BOOLEAN NOT NULL, INDEX IX_KategoriePrispevek (ID_Kategorie))" },
            new[] { "proc_DruhJidlaTypJidlaSelect", "CREATE PROCEDURE proc_DruhJidlaTypJidlaSelect(IN ID_Parent CHAR(36)) SELECT t.ID_TypJidla FROM TypJidla t WHERE t.ID_DruhJidla = ID_Parent" },
            new[] { "proc_TypJidlaVydejnaSelect", "CREATE PROCEDURE proc_TypJidlaVydejnaSelect(IN ID_Parent CHAR(36)) SELECT v.ID_Vydejna FROM VydejnaTypyJidel v WHERE v.ID_TypJidla = ID_Parent" },
            new[] { "proc_VydejnaTypJidlaSelect", "CREATE PROCEDURE proc_VydejnaTypJidlaSelect(IN ID_Parent CHAR(36)) SELECT v.ID_TypJidla FROM VydejnaTypyJidel v WHERE v.ID_Vydejna = ID_Parent" },
            new[] { "proc_VydejnaVydejniMistoSelect", "CREATE PROCEDURE proc_VydejnaVydejniMistoSelect(IN ID_Parent CHAR(36)) SELECT m.ID_VydejniMisto FROM VydejniMisto m WHERE m.ID_Vydejna = ID_Parent" },
            new[] { "proc_PokrmSkupinaPokrmuSelect", "CREATE PROCEDURE proc_PokrmSkupinaPokrmuSelect(IN ID_Parent CHAR(36)) SELECT s.ID_SkupinaPokrmu FROM SkupinaPokrmuPokrm s WHERE s.ID_Pokrm = ID_Parent" },
            new[] { "proc_SkupinaPokrmuPokrmSelect", "CREATE PROCEDURE proc_SkupinaPokrmuPokrmSelect(IN ID_Parent CHAR(36)) SELECT s.ID_Pokrm FROM SkupinaPokrmuPokrm s WHERE s.ID_SkupinaPokrmu = ID_Parent" },
            new[] { "proc_CenaSelect", "CREATE PROCEDURE proc_CenaSelect(IN ID_Cena CHAR(36)) SELECT c.ID_Cena, c.PlnaCena, c.SazbaDPH, c.CastkaDPH, c.ZakladDPH, c.CastkaPotraviny, c.CastkaRezie1, c.CastkaRezie2, c.IsUse FROM Cena c WHERE c.ID_Cena = ID_Cena" },
            new[] { "proc_PokrmFotografieSelect", "CREATE PROCEDURE proc_PokrmFotografieSelect(IN ID_Parent CHAR(36)) SELECT f.Foto, f.CasAktualizace FROM PokrmFotografie f WHERE f.ID_Pokrm = ID_Parent" },
            new[] { "proc_JidelnicekJidloSelect", "CREATE PROCEDURE proc_JidelnicekJidloSelect(IN ID_Parent CHAR(36)) SELECT j.ID_JidelnicekJidlo, j.ID_Pokrm, j.ID_TypJidla, j.MaxPorci, j.RezervaPorci, j.ObjednavaciKod, j.Objednano, j.NazevJidla, j.PopisJidla, j.ID_Cena FROM JidelnicekJidlo j WHERE j.ID_Jidelnicek = ID_Parent" },
            new[] { "proc_KategorieParametrSelect", "CREATE PROCEDURE proc_KategorieParametrSelect(IN ID_Parent CHAR(36)) SELECT p.ID_KategorieParametr, p.PlatnostOd, p.KoeficientPorce, p.SazbaDPH, p.MaxPorciJidla, p.ZakazRuseniObj, p.ZdrojCenyJidla, p.ZdrojPrispevku, p.ZpusobPlatby, p.DruhKonta, p.ZpusobUctovani, p.MinZustatekKonta, p.ZaokrDesMist, p.ZustatekProHlaseni, p.LimitDotaciDenDruh, p.LimitDotaciRok, p.PovolenoAutObj FROM KategorieParametr p WHERE p.ID_Kategorie = ID_Parent ORDER BY p.PlatnostOd" },
            // parametry kategorie platné dnes (poslední s PlatnostOd do dneška)
            new[] { "proc_KategorieAktualniParametr", "CREATE PROCEDURE proc_KategorieAktualniParametr(IN ID_Kategorie CHAR(36)) SELECT p.ID_KategorieParametr AS ID_SeznamParametruKategorie, p.PlatnostOd FROM KategorieParametr p WHERE p.ID_Kategorie = ID_Kategorie AND p.PlatnostOd <= NOW() ORDER BY p.PlatnostOd DESC LIMIT 1" },
            new[] { "proc_KategorieIsUnique", "CREATE PROCEDURE proc_KategorieIsUnique(IN Kod varchar(5), IN ID_Kategorie CHAR(36)) SELECT COUNT(*) AS Pocet FROM Kategorie k WHERE k.Kod = Kod AND k.ID_Kategorie <> ID_Kategorie" },
            new[] { "proc_KategorieIsUniqueNazev", "CREATE PROCEDURE proc_KategorieIsUniqueNazev(IN Nazev varchar(1000), IN ID_Kategorie CHAR(36)) SELECT COUNT(*) AS Pocet FROM Kategorie k WHERE k.Nazev = Nazev AND k.ID_Kategorie <> ID_Kategorie" },
            new[] { "proc_DruhJidlaCount", "CREATE PROCEDURE proc_DruhJidlaCount() SELECT COUNT(*) AS Pocet FROM DruhJidla" },
            new[] { "proc_SelectPokrmId", "CREATE PROCEDURE proc_SelectPokrmId(IN qNazevPokrmu varchar(100)) SELECT p.ID_Pokrm, p.ID_Cena FROM Pokrm p WHERE p.Nazev = qNazevPokrmu" },
            new[] { "proc_TypJidlaIsUnique", "CREATE PROCEDURE proc_TypJidlaIsUnique(IN qKod varchar(100), IN qIdDruhJidla CHAR(36), IN qIdRecord CHAR(36)) SELECT NOT EXISTS (SELECT 1 FROM TypJidla t WHERE t.Kod = qKod AND t.ID_DruhJidla = qIdDruhJidla AND t.ID_TypJidla <> qIdRecord) AS isUnique" },
            new[] { "proc_TypJidlaIsInJidelnicek", "CREATE PROCEDURE proc_TypJidlaIsInJidelnicek(IN iIdTypJidla CHAR(36)) SELECT EXISTS (SELECT 1 FROM JidelnicekJidlo j WHERE j.ID_TypJidla = iIdTypJidla) AS IsInJidelnicek" },
            new[] { "proc_VydejnaIsUnique", "CREATE PROCEDURE proc_VydejnaIsUnique(IN qKod varchar(100), IN qNazev varchar(100), IN qIdVydejna CHAR(36)) SELECT NOT EXISTS (SELECT 1 FROM Vydejna v WHERE (v.Kod = qKod OR v.Nazev = qNazev) AND v.ID_Vydejna <> qIdVydejna) AS isUnique" },
            new[] { "proc_VydejniMistoIsUnique", "CREATE PROCEDURE proc_VydejniMistoIsUnique(IN qOznaceni varchar(100), IN qNazev varchar(100), IN qIdVydejna CHAR(36), IN qIdVydejniMisto CHAR(36)) SELECT NOT EXISTS (SELECT 1 FROM VydejniMisto m WHERE (m.Oznaceni = qOznaceni OR m.Nazev = qNazev) AND m.ID_Vydejna = qIdVydejna AND m.ID_VydejniMisto <> qIdVydejniMisto) AS isUnique" },
            new[] { "proc_JidelnicekObjedanoCount", "CREATE PROCEDURE proc_JidelnicekObjedanoCount(IN ID_Jidelnicek CHAR(36)) SELECT COALESCE(SUM(j.Objednano), 0) AS Objednano FROM JidelnicekJidlo j WHERE j.ID_Jidelnicek = ID_Jidelnicek" },
            // první den po posledním jídelníčku výdejny a druhu jídla (bez jídelníčku dnešek)
            new[] { "proc_JidelnicekGetFirstPossibleDate", @"CREATE PROCEDURE proc_JidelnicekGetFirstPossibleDate(IN ID_Vydejna CHAR(36), IN ID_DruhJidla CHAR(36))
SELECT COALESCE(DATE_ADD(MAX(j.Den), INTERVAL 1 DAY), CURDATE()) AS Datum FROM Jidelnicek j
WHERE (ID_Vydejna IS NULL OR j.ID_Vydejna = ID_Vydejna) AND (ID_DruhJidla IS NULL OR j.ID_DruhJidla = ID_DruhJidla)" },
        };

        /// <summary>
        /// Only forwards dataAccess to UpdateAgendaObjects. The class keeps no instance state of
        /// its own beyond what the base holds; everything else it uses is in the two static arrays.
        /// </summary>
        public UpdateCateringService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// The call runs in three steps: agenda objects, then the extra objects, then the agenda
        /// tree. Agenda tables come first because VydejnaTypyJidel declares a FOREIGN KEY to
        /// TypJidla, which must already exist when that CREATE TABLE runs.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // Each row has three cells: the agenda name, the column definitions joined by '|', and
            // an extra constraint, which is null in every row here. Each column definition starts
            // with the column name followed by a space, and the tree step further down depends on
            // that.
            foreach (string[] agenda in agendy)
            {
                // The Replace calls are ordinal text substitutions on each generated statement,
                // and a pattern that is not found leaves the text unchanged. Only Pokrm and
                // TypJidla have an ID_Cena column, so only their statements can contain the first
                // two patterns. Inside a procedure, the unqualified ID_Cena is the parameter and
                // t.ID_Cena is the stored column. So COALESCE(ID_Cena, t.ID_Cena) keeps the stored
                // link when a caller passes NULL. In the history insert, a NULL link is filled
                // from the newest Hist row flagged ObnovaZaznamu. For Pokrm, that subquery reads
                // HistPokrm filtered by h.ID_Pokrm = ID_Pokrm, ordered by CasZmeny descending,
                // LIMIT 1. If no such row exists, the value stays NULL. The third Replace swaps
                // the empty literal only for TypJidla and Jidelnicek and puts ", '', " back
                // unchanged for every other agenda. For a Jidelnicek with Den on 5 March 2024,
                // DATE_FORMAT with '%e.%c.%Y' yields 5.3.2024 without leading zeros.
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), agenda[2]))
                {
                    // odkaz na cenu mění jen ten, kdo ho předá (jinak ho ukládá balík ceny); obnova ho vezme z poslední verze v historii
                    Zalozit(objekt.Key, objekt.Value.Replace("t.ID_Cena = ID_Cena", "t.ID_Cena = COALESCE(ID_Cena, t.ID_Cena)")
                        .Replace(", ID_Cena, ID_Zmenil, NOW(3))", string.Format(", COALESCE(ID_Cena, (SELECT h.ID_Cena FROM Hist{0} h WHERE ObnovaZaznamu AND h.ID_{0} = ID_{0} ORDER BY h.CasZmeny DESC LIMIT 1)), ID_Zmenil, NOW(3))", agenda[0]))
                        // popis řádku žurnálu u agend bez názvu, jako popis záznamu klienta (typ jídla "Kod Popis", jídelníček den)
                        .Replace(", '', ", agenda[0] == "TypJidla" ? ", CONCAT(t.Kod, ' ', t.Popis), " : agenda[0] == "Jidelnicek" ? ", DATE_FORMAT(t.Den, '%e.%c.%Y'), " : ", '', "));
                }
            }
            // These entries are sent as written, in array order, and none of them is rewritten
            // like the agenda statements. The column names used by the tables and procedures here
            // match the agenda tables created above, for example ObjednaciMisto.ID_AdresovyBod and
            // TypJidla.ID_DruhJidla.
            foreach (string[] objekt in objekty)
            {
                // objekt[0] is the name and objekt[1] the full statement.
                // proc_JidelnicekGetFirstPossibleDate is an example: if the latest matching Den is
                // 14 May, MAX plus one day gives 15 May. With no matching menu, MAX is NULL, so
                // COALESCE falls back to CURDATE(). A NULL vydejna or druh argument drops that
                // filter. proc_KategorieAktualniParametr picks one row: with PlatnostOd values of
                // 1 January and 1 June and today 10 March, it returns the 1 January row. If every
                // PlatnostOd is in the future, it returns no row.
                Zalozit(objekt[0], objekt[1]);
            }
            // strom agend: sloupce tabulky agendy (odkaz ID_X pod vlastností záznamu, kterou čte klient, odkaz na cenu pod balíkem ceny), CasZmeny a datove balicky agendy
            Dictionary<string, string> odkazy = new Dictionary<string, string> { { "TypJidla|ID_DruhJidla", "DpDruhJidla" }, { "VydejniMisto|ID_Vydejna", "DpVydejna" }, { "Jidelnicek|ID_DruhJidla", "DpDruhJidla" },
                { "Jidelnicek|ID_Vydejna", "DPVydejna" }, { "ObjednaciMisto|ID_AdresovyBod", "AdresovyBod" }, { "ObjednaciMisto|ID_Vydejna", "Vydejna" },
                { "Pokrm|ID_Cena", "DpCateringCenaStrukturovana" }, { "TypJidla|ID_Cena", "DpCateringCenaStrukturovana" } };
            // Only agendas whose name is a defined member of KodAgenda are included. For each one,
            // the column names are the first space-separated word of every definition. A name is
            // replaced through odkazy when the key "Agenda|Column" exists, then " CasZmeny" and
            // any agenda-specific package names are appended. Example for TypJidla: "TypJidla Kod
            // Popis DpDruhJidla Stav Poznamka DpCateringCenaStrukturovana CasZmeny
            // DpTypJidlaVydejny". For Kategorie, no column is mapped, which gives "Kategorie Kod
            // Nazev Stav Poznamka CasZmeny DpSeznamParametruKategorie". Agendas without an extra
            // package, such as VydejniMisto, end at CasZmeny. Column order in these strings
            // follows the order in agendy, so reordering a definition there changes the tree
            // description too.
            AgendaStromZalozit("Catering", 15, agendy.Where(a => System.Enum.IsDefined(typeof(KodAgenda), a[0]))
                .Select(a => a[0] + " " + string.Join(" ", a[1].Split('|').Select(s => s.Split(' ')[0]).Select(s => odkazy.ContainsKey(a[0] + "|" + s) ? odkazy[a[0] + "|" + s] : s)) + " CasZmeny" + (a[0] == "DruhJidla" ? " DpDruhJidlaTypy" : a[0] == "Pokrm" ? " DpPokrmSkupinyPokrmu DpCateringFotografie" : a[0] == "SkupinaPokrmu" ? " DpSkupinaPokrmuPokrmy" : a[0] == "TypJidla" ? " DpTypJidlaVydejny" : a[0] == "Vydejna" ? " DpVydejnaTypyJidel DpVydejnaVydejniMista" : a[0] == "Jidelnicek" ? " DpCateringJidelnicekJidlo" : a[0] == "Kategorie" ? " DpSeznamParametruKategorie" : "")).ToArray());
        }

    }
}
