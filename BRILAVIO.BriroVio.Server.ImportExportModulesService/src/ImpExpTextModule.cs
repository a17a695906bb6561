using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using System.IO;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using System.Globalization;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Třída reprezentující modul pro import/export dat daného formátu, v tomto případě do textového souboru (csv).
    /// </summary>
    public class ImpExpTextModule : SemiBaseImportExport
    {

        /// <summary>
        /// objekt, který zapisuje data do souboru.
        /// </summary>
        private StreamWriter writer;
        /// <summary>
        /// objekt, který načítá data ze souboru.
        /// </summary>
        private StreamReader reader;
        /// <summary>
        /// Nastavení importu exportu dat.
        /// </summary>
        private ImpExpTextParametry parametry;
        /// <summary>
        /// Hlavička souboru.
        /// </summary>
        private List<MapovaniSloupcuItem> hlavicka;

        /// <summary>
        /// Získává text popisující tento modul.
        /// </summary>
        public override string Description
        {
            // This is a resource key, not display text.
            get { return "ImportExport_ModuleTextName"; }
        }
        /// <summary>
        /// Vrací typ doplňku, který je pro tento modul platný.
        /// </summary>
        public override Type DoplnekType
        {
            get { return typeof(ImpExpTextDoplnek); }
        }
        /// <summary>
        /// Vrací typ parametrů, které jsou pro tento modul platné.
        /// </summary>
        public override Type ParametryType
        {
            get { return typeof(ImpExpTextParametry); }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ImpExpTextModule() { }
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="definice">Nastavení importu/exportu.</param>
        /// <param name="dataAccess">Instance třídy poskytující přístup do databáze.</param>
        /// <param name="user">Objekt aplikace, který provádí daný import/export.</param>
        public ImpExpTextModule(ImpExpDefinice definice, BaseDataAccess dataAccess, Guid user)
            : base(definice, dataAccess, user)
        {
            // definice bez nastavení (mapování a parametrů souboru) se nespustí; chyba ji jmenuje
            if (definice.Setting == null || string.IsNullOrEmpty(definice.Setting.ParametryClassName))
                throw new Exception(string.Format(Properties.Resources.DefiniceBezNastaveni, definice.Nazev));
            // The 'as' cast gives null when the parameters are of another type.
            parametry = definice.Setting.Parametry as ImpExpTextParametry;
        }

        /// <summary>
        /// Vrací hlavičku souboru, který je této třídě namapováván.
        /// </summary>
        /// <returns>Hlavička souboru.</returns>
        public override List<MapovaniSloupcuItem> GetHlavicka()
        {
            // This may be called with or without an open reader. It closes only a reader it opened
            // itself.
            bool loaded = reader != null;
            if (reader == null)
            {
                OpenImport(false);
            }
            List<MapovaniSloupcuItem> list = new List<MapovaniSloupcuItem>();
            if (definice.Setting.VcetneHlavicky)
            {
                // Rewinds so the header line is read even when the reader has already moved.
                reader.BaseStream.Seek(0, SeekOrigin.Begin);
                string hlava = reader.ReadLine();
                MapovaniSloupcuItem newItem;
                // Empty names are skipped. For example, "a;b;" with ';' gives two columns.
                foreach (string sloupec in hlava.Split(parametry.Oddelovac))
                {
                    if (!string.IsNullOrEmpty(sloupec))
                    {
                        newItem = new MapovaniSloupcuItem(BaseImportExport.GetTypeName(typeof(ImpExpTextDoplnek)));
                        newItem.IEName = sloupec.Trim();
                        newItem.Typ = (byte)TypSloupce.Data;

                        list.Add(newItem);
                    }
                }
            }
            if (!loaded)
            {
                CloseImport();
            }
            return list;
        }
        /// <summary>
        /// Naplňuje modul daty, které čte.
        /// </summary>
        /// <returns>Uid další nutné operace.</returns>
        protected override string FillImportMap()
        {
            // Values are cleared first, so columns missing from this line do not keep the previous
            // line's values.
            foreach (MapovaniSloupcuItem map in definice.Setting.Data)
            {
                map.TempValue = null;
            }
            string line;

            // The line read is returned. Null marks the end of the file.
            if ((line = reader.ReadLine()) != null)
            {
                int i = 0;
                MapovaniSloupcuItem item;
                string[] bunky = line.Split(parametry.Oddelovac);
                foreach (string bunka in bunky)
                {
                    // i counts every cell, so an empty cell keeps its column's position and leaves
                    // its value null.
                    if (!string.IsNullOrEmpty(bunka))
                    {
                        // The header name is matched first. The same-position mapping is used when
                        // the header name is empty or no mapping matches. SingleOrDefault throws
                        // when two mappings share the name.
                        item = (string.IsNullOrEmpty(hlavicka[i].IEName) ? definice.Setting.Data[i] :
                            definice.Setting.Data.SingleOrDefault(o => o.IEName == hlavicka[i].IEName)) ?? definice.Setting.Data[i];

                        // Columns with a null Typ are read past without storing a value.
                        if (item.Typ != null)
                        {
                            ImpExpTextDoplnek doplnek = item.Doplnek as ImpExpTextDoplnek;
                            string txt = bunka.Trim();
                            if (item.Vicenasobny)
                            {
                                List<object> list = new List<object>();
                                foreach (string val in txt.Split(doplnek.OddelovacVicenasobny))
                                {
                                    list.Add(SemiBaseImportExport.ConvertValue(val, item.PropertyType));
                                }
                                item.TempValue = list;
                            }
                            else
                            {
                                switch ((TypSloupce)item.Typ)
                                {
                                    case TypSloupce.Data:
                                        item.TempValue = SemiBaseImportExport.ConvertValue(txt, item.PropertyType);
                                        break;
                                    case TypSloupce.TypZaznamu:
                                        item.TempValue = txt;
                                        break;
                                }
                            }
                        }
                    }

                    i++;
                }
            }

            return line;
        }
        /// <summary>
        /// Otvírá zdrojový soubor pro čtení.
        /// </summary>
        /// <param name="loadHeader">Je-li true, tak se načte i hlavička.</param>
        protected override void OpenImport(bool loadHeader)
        {
            // The last argument lets a byte order mark in the file override the Kodovani encoding.
            reader = new StreamReader(definice.Cesta, Encoding.GetEncoding(parametry.Kodovani), true);
            if (loadHeader)
            {
                hlavicka = GetHlavicka();
                // A file without a header falls back to the mapping order as its header.
                if (hlavicka.Count == 0)
                {
                    hlavicka = definice.Setting.Data;
                }
            }
        }
        /// <summary>
        /// Uzavře objekt čtecí objekt.
        /// </summary>
        protected override void CloseImport()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }
        /// <summary>
        /// Provádí export dat do cílového souboru formátu csv.
        /// </summary>
        /// <param name="data">Data k exportu.</param>
        /// <param name="ieResult">Odkaz na objekt, který značí stav importu/expotřu. Tento objekt je naplňován v metodě, která načítá jednotlivé záznamy.</param>
        /// <returns>Reference (klíč) k záznamu.</returns>
        protected override string InnerExport(ListRecord data, out ImpExpResult ieResult)
        {
            ieResult = new ImpExpResult();
            StringBuilder sb = new StringBuilder();
            foreach (MapovaniSloupcuItem map in definice.Setting.Data)
            {
                ImpExpTextDoplnek doplnek = map.Doplnek as ImpExpTextDoplnek;
                // A column with a null Typ is pure padding: Delka copies of Vypln.
                if (map.Typ == null)
                {
                    sb.Append(doplnek.Vypln, doplnek.Delka);
                }
                else
                {
                    switch ((TypSloupce)map.Typ)
                    {
                        case TypSloupce.Data:
                            object val = data.GetColValue(map.Alias);
                            if (val == null)
                            {
                                sb.Append(doplnek.Vypln, doplnek.Delka);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(map.IEDataType))
                                {
                                    val = Convert.ChangeType(val, Type.GetType(map.IEDataType));
                                }
                                if (map.Vicenasobny && val is System.Collections.IList)
                                {
                                    bool first = true;
                                    foreach (object item in (System.Collections.IList)val)
                                    {
                                        if (!first)
                                        {
                                            sb.Append(doplnek.OddelovacVicenasobny);
                                        }
                                        AppendData(sb, item, doplnek);
                                        first = false;
                                    }
                                }
                                else
                                {
                                    AppendData(sb, val, doplnek);
                                }
                            }
                            break;
                        case TypSloupce.TypZaznamu:
                            if (data.IsNew)
                            {
                                // TypValues indexes are 0 unchanged, 1 new, 2 changed, 3 deleted.
                                // New is checked before deleted, and deleted before changed.
                                sb.Append(map.TypValues[1]);
                            }
                            else if (data.ForDelete)
                            {
                                sb.Append(map.TypValues[3]);
                            }
                            else if(data.Changed)
                            {
                                sb.Append(map.TypValues[2]);
                            }
                            else
                            {
                                sb.Append(map.TypValues[0]);
                            }
                            break;
                        default:
                            throw new Exception(string.Format(Properties.Resources.UndefinedTyp, map.PropertyName));
                    }
                }
                // The delimiter follows every column, including the last, matching the header
                // written in OpenExport.
                sb.Append(parametry.Oddelovac);
            }
            writer.WriteLine(sb.ToString());
            // The written line itself serves as the record reference.
            return sb.ToString();
        }
        /// <summary>
        /// Přidává data do řádku exportu na toho daného typu.
        /// </summary>
        /// <param name="sb">String builder s aktuálním řádkem pro export. Metoda do něj přidá data, s kterými je inicializována.</param>
        /// <param name="obj">Hodnota/data k přidání do řádku exportu.</param>
        /// <param name="doplnek">Doplněk daného modulu.</param>
        private void AppendData(StringBuilder sb, object obj, ImpExpTextDoplnek doplnek)
        {
            // Jestli format není niky nastavený, tak se string získá přímo z objektu.
            string result = string.IsNullOrEmpty(doplnek.Format) ? obj.ToString() : string.Format(doplnek.Format, obj);
            // kód pro některé nastavení datových typů.
            if (obj is decimal || obj is float || obj is double)
            {
                if (doplnek.Desetina != '\0' && doplnek.Desetina != ' ')
                {
                    // The current culture's separator is replaced. For example, "3,14" under a
                    // culture using ',' with Desetina '.' gives "3.14".
                    result = result.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, doplnek.Desetina.ToString());
                }
            }
            // The value is truncated to Delka. For example, "ABCDEF" with Delka 4 gives "ABCD".
            if (doplnek.Delka > 0 && doplnek.Delka < result.Length)
            {
                result = result.Remove(doplnek.Delka);
            }
            int appendSpace = 0;
            // Stred puts half the padding in front. For example, Delka 6 with "ab" gives 2 fill
            // characters before and 2 after.
            if (doplnek.Zarovnani == Zarovnani.Stred && doplnek.Delka > result.Length)
            {
                appendSpace = (doplnek.Delka - result.Length) / 2;
            }
            else if (doplnek.Zarovnani == Zarovnani.Napravo)
            {
                // Napravo puts all the padding in front, aligning the value to the right.
                appendSpace = doplnek.Delka - result.Length;
            }
            if (appendSpace > 0)
            {
                sb.Append(doplnek.Vypln, appendSpace);
            }
            sb.Append(result);
            // Whatever remains up to Delka is filled after the value.
            if (result.Length + appendSpace < doplnek.Delka)
            {
                sb.Append(doplnek.Vypln, doplnek.Delka - result.Length - appendSpace);
            }
        }
        /// <summary>
        /// Otvírá cílový soubor pro export dat.
        /// </summary>
        protected override void OpenExport()
        {
            if (!Directory.Exists(Path.GetDirectoryName(definice.Cesta)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(definice.Cesta));
            }
            // An existing file is overwritten.
            writer = new StreamWriter(definice.Cesta, false, Encoding.GetEncoding(parametry.Kodovani));
            if (definice.Setting.VcetneHlavicky)
            {
                foreach (MapovaniSloupcuItem sloupec in definice.Setting.Data)
                {
                    writer.Write(sloupec.IEName);
                    writer.Write(parametry.Oddelovac);
                }
                writer.WriteLine();
            }
        }
        /// <summary>
        /// Uzavírá cílový soubor.
        /// </summary>
        protected override void CloseExport()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
        /// <summary>
        /// Vrátí zpět export do cílového souboru. Odstraní ho.
        /// </summary>
        internal override void RollbackExport()
        {
            // Rollback removes the whole file, not just the rows of this batch.
            if (File.Exists(definice.Cesta))
            {
                File.Delete(definice.Cesta);
            }
        }
    }
}
