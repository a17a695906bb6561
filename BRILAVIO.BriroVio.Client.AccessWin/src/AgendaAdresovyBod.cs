/*
 * Defines the agenda for address points, which opens the list form, formats grid cells, builds
 * edit controls and coded-value lookups, and forwards record operations to AdresovyBodClient. When
 * a list cell is read, GetListRecordValue takes the base value. It turns period strings into their
 * descriptions, and it maps the v2010 number to a text item chosen by the row's v1010 type. Those
 * items come from one of four generated lists, selected by the group that GetAddressGroup assigns.
 * Each list is built the first time its group is needed and is then cached in a shared dictionary.
 * CreateControl builds editors by column alias, and every control it builds then goes through
 * UpdateControlSpecial. The delete, restore, exec and fetch operations each create a new
 * AdresovyBodClient and pass the call straight to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AgendaAdresovyBod : Agenda
    {
        #region HIDES Stock kod
        /// <summary>
        /// Cache of generated item arrays keyed by group letter ('A', 'B', 'C', 'D' or '?'). It
        /// stays null until first read through AddressImageComboBoxItems.
        /// </summary>
        private Dictionary<Char, ImageComboBoxItem[]> addressImageComboBoxItems;
        /// <summary>
        /// Creates the cache dictionary on first access, so callers never see null. Entries are
        /// added only by GetAddressImageComboBoxItems.
        /// </summary>
        private Dictionary<Char, ImageComboBoxItem[]> AddressImageComboBoxItems
        {
            get
            {
                if (addressImageComboBoxItems == null) addressImageComboBoxItems = new Dictionary<char, ImageComboBoxItem[]>();
                return addressImageComboBoxItems;
            }
        }

        /// <summary>
        /// Vystupni list pro Angendu.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            // Each call creates a new list form that is bound to this agenda instance.
            return new frmListAdresovyBod(this, showState, startingLayoutId);
        }
        #endregion

        #region HIDES Stock kod
        /// <summary>
        /// Vraci hodnotu pro zadany radek a sloupec.
        /// </summary>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // The base value is the fallback result. It is returned unchanged unless one of the
            // conversions below succeeds.
            object output = base.GetListRecordValue(listRecord, prvek);
            // The six period columns hold a string code that Perioda turns into readable text.
            // Null, DBNull and empty strings are left as they are.
            if (spinPeriodaProperties.Contains(prvek.AliasColumn))
                if (output != null && output != DBNull.Value && !String.IsNullOrEmpty((string)output))
                    output = new Perioda((string)output).Description;
            // v2010 holds a number whose meaning depends on the row's address type in v1010. The
            // type picks the item list, and the number is then converted into an index into that
            // list.
            if (prvek.AliasColumn == "v2010")
            {
                try
                {
                    // The v1010 column is looked up through PropertyAlias, so it must be present
                    // in the row. If it is missing or not an Int32, the exception lands in the
                    // catch below.
                    Int32 typAdresovehobodu = (Int32)listRecord.GetColValue(this.PropertyAlias("v1010"));
                    // A null or DBNull value makes this cast throw. The catch then leaves the cell
                    // showing the raw base value.
                    Int32 directionValue = (Int32)output;
                    Char group = GetAddressGroup(typAdresovehobodu);
                    // Group B items store their value as index × 16, so the stored value is
                    // divided back to an index. For example, 48 becomes index 3, which is the item
                    // "03-00 [048]". Group C skips the multiples of 16: 33 becomes index 15.
                    if (group == 'B') directionValue = directionValue / 16;
                    else if (group == 'C') directionValue = directionValue - 17 - (directionValue - 16) / 16;
                    // Groups A and D use the value directly as the index, because their item at
                    // index i has value i. An index beyond the list throws, and the catch keeps
                    // the raw value. Examples are 100 in group D, or any value for group '?',
                    // whose list is empty.
                    output = GetAddressImageComboBoxItems(typAdresovehobodu)[directionValue].Description;
                }
                catch (Exception)
                {

                }
            }
            return output;

        }

        /// <summary>
        /// Returns the display items for an address type. Types in the same group share one cached
        /// array, so types 4 and 7 get the same instance.
        /// </summary>
        public ImageComboBoxItem[] GetAddressImageComboBoxItems(Int32 typ)
        {
            Char group = GetAddressGroup(typ);
            // Builds the list only on the first request for a group. Later calls for any type in
            // that group reuse it.
            if (!AddressImageComboBoxItems.ContainsKey(group)) AddressImageComboBoxItems.Add(group, CreateAddressImageComboBoxItems(group));
            return AddressImageComboBoxItems[group];
        }

        /// <summary>
        /// Type-to-group tables. A type that appears in none of them falls to '?'. This includes
        /// types 16 and 17, which the v1010 editor below does offer.
        /// </summary>
        private int[] addressGroupA = new int[] { 0, 1, 2, 3, 12, 13 };
        private int[] addressGroupB = new int[] { 4, 5, 6, 7 };
        private int[] addressGroupC = new int[] { 8, 9, 10, 11 };
        private int[] addressGroupD = new int[] { 100 };

        /// <summary>
        /// Linear scan of the four tables in order A, B, C, D. Each type appears in only one table,
        /// so the order does not change the result.
        /// </summary>
        private Char GetAddressGroup(Int32 typ)
        {
            #region Control
            foreach (int i in addressGroupA) if (i == typ) return 'A';
            foreach (int i in addressGroupB) if (i == typ) return 'B';
            foreach (int i in addressGroupC) if (i == typ) return 'C';
            foreach (int i in addressGroupD) if (i == typ) return 'D';
            // Unknown types return '?', and CreateAddressImageComboBoxItems maps '?' to an empty
            // array.
            return '?';
            #endregion Control            
        }

        /// <summary>
        /// Generates the item list for one group. Any group letter other than A, B, C, D or '?'
        /// leaves result null, which is then stored in the cache as null.
        /// </summary>
        private ImageComboBoxItem[] CreateAddressImageComboBoxItems(Char group)
        {
            #region Init
            ImageComboBoxItem[] result = null;
            Int32 i = 0;
            Int32 g = 0;
            Int32 t = 0;
            Int32 d = 0;
            #endregion Init

            #region Operation
            // Group A has 251 items, indexed by value 0 to 250. Index 0 is a blank entry with a
            // null value.
            if (group == 'A')
            {
                #region BRILAVIOObrazecAdresa 0 - 250
                result = new ImageComboBoxItem[251];
                t = g = i = 0;
                for (; i < 251; i++)
                {
                    // i / 16 is integer division done before the decimal conversion, so Ceiling
                    // has nothing to round and g is simply i / 16.
                    g = (Int32)Math.Ceiling(Convert.ToDecimal(i / 16));
                    // t is the remainder i mod 16. For i = 37, g = 2 and t = 5, which gives "02-05
                    // [037]". The last item, i = 250, gives "15-10 [250]".
                    t = (i - (g * 16));

                    result[i] = new ImageComboBoxItem();
                    // The blank entry has a null value, so an unset cell can match it.
                    result[i].Value = (i == 0) ? null : (object)i;
                    result[i].Description = (i == 0) ? "" : string.Format("{0}-{1} [{2}]", g.ToString("00"), t.ToString("00"),  i.ToString("000"));
                    result[i].ImageIndex = -1;
                }
                #endregion BRILAVIOObrazecAdresa 0 - 250
            }
            else if (group == 'B')
            {
                #region BRILAVIOObrazecAdresa 1 - 15
                // Group B has 16 items. Item i holds value i × 16, so it covers only the multiples
                // of 16, from 16 up to 240.
                result = new ImageComboBoxItem[16];
                for (i = 0; i < 16; i++)
                {
                    result[i] = new ImageComboBoxItem();
                    // For example, index 15 holds value 240 and shows "15-00 [240]".
                    // GetListRecordValue divides by 16 to get back to this index.
                    result[i].Value = (i == 0) ? null : (object)(i * 16);
                    result[i].Description = (i == 0) ? "" : string.Format("{0}-00 [{1}]", i.ToString("00"), (i*16).ToString("000"));
                    result[i].ImageIndex = -1;
                }
                #endregion BRILAVIOObrazecAdresa 1 - 15
            }
            else if (group == 'C')
            {
                #region BRILAVIOObrazecAdresa 17 - 251
                // The array is sized for every i and cut to the d entries filled.
                result = new ImageComboBoxItem[235];
                // i runs from 0 to 234, so the candidate values i + 16 cover 16 to 250. The 15
                // multiples of 16 in that range are skipped, which leaves d = 220 items.
                i = d = 0;
                for (; i < 235; i++)
                {
                    // eliminace modulu
                    if ((i + 16) % 16 > 0)
                    {
                        // d counts only the kept items, so value 17 sits at index 0, value 31 at
                        // 14 and value 33 at 15. This packing is what the group C index formula in
                        // GetListRecordValue reverses.
                        result[d] = new ImageComboBoxItem();
                        result[d].Value = (i == 0) ? null : (object)(i + 16);
                        // The description splits the value into value / 16 and value mod 16. For
                        // 250 that is 15 and 10, giving "15-10 [250]".
                        result[d].Description = (i == 0) ? "" : string.Format("{0}-{1} [{2}]", ((i + 16) / 16).ToString("00"), ((i + 16) % 16).ToString("00"), (i+16).ToString("000"));
                        result[d].ImageIndex = -1;
                        d++;
                    }
                }
                // Trims the unused slots at the end, so the array length equals the number of
                // items actually filled.
                Array.Resize(ref result, d);
                #endregion BRILAVIOObrazecAdresa 17 - 251
            }
            else if (group == 'D')
            {
                #region BRILAVIOObrazecAdresa 100
                // Group D has 100 items, indexed by value 0 to 99. Index 0 is blank, and the
                // others show the bare number.
                result = new ImageComboBoxItem[100];
                i = 0;
                for (; i <= 99; i++)
                {
                    result[i] = new ImageComboBoxItem();
                    result[i].Value = (i == 0) ? null : (object)(i);
                    result[i].Description = (i == 0) ? "" : string.Format("{0}", i);
                    result[i].ImageIndex = -1;
                }
                #endregion BRILAVIOObrazecAdresa 100
            }
            else if (group == '?')
            {
                // An empty array makes every index lookup for an unknown type fail.
                // GetListRecordValue catches that failure and falls back to the raw value.
                result = new ImageComboBoxItem[0];
            }

            #endregion Operation

            #region Final
            return result;
            #endregion Final
        }


        /// <summary>
        /// Vytvoří repositoryt dle zadaného sloupce
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            #region Init
            // Columns not handled in the switch get a null repository.
            RepositoryItem result = null;
            #endregion Init

            #region Operation
            // Each coded column gets an image combo box that never opens its drop-down. It only
            // maps stored integers to localized text, taken from the ObjectRM resource strings.
            switch (aliasColumn)
            {
                // Address type column. It lists types 0 to 13, 16, 17 and 100, without icons and
                // with centered glyphs.
                case "v1010":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item0"), (int)0, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item1"), (int)1, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item2"), (int)2, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item3"), (int)3, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item4"), (int)4, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item5"), (int)5, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item6"), (int)6, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item7"), (int)7, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item8"), (int)8, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item9"), (int)9, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item10"), (int)10, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item11"), (int)11, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item12"), (int)12, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item13"), (int)13, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item16"), (int)16, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item17"), (int)17, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item100"), (int)100, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
                // v3020 and v4020 use the same four items. Their image indices refer to the shared
                // ObjectRM.SmallImages list, which is attached to the editor below.
                case "v3020":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item0"), (int)0, 84),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item1"), (int)1, 85),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item2"), (int)2, 86),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item3"), (int)3, 87)});
                    ((RepositoryItemImageComboBox)result).SmallImages = ResourceManager.ObjectRM.SmallImages;
                    break;
                // Keep this item set identical to the v3020 branch, because both columns use the
                // same resource keys.
                case "v4020":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item0"), (int)0, 84),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item1"), (int)1, 85),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item2"), (int)2, 86),
                            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item3"), (int)3, 87)});
                    ((RepositoryItemImageComboBox)result).SmallImages = ResourceManager.ObjectRM.SmallImages;
                    break;
                // v3120 and v4120 share the same three-item list, with values 0 to 2.
                case "v3120":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), (int)0, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), (int)1, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), (int)2, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
                // Keep this list identical to the v3120 branch, because both columns use the same
                // resource keys.
                case "v4120":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), (int)0, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), (int)1, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), (int)2, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
                // v2110 has six items, with values 0 to 5.
                case "v2110":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item0"), (int)0, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item1"), (int)1, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item2"), (int)2, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item3"), (int)3, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item4"), (int)4, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item5"), (int)5, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
                // v2020 has two items, values 0 and 1.
                case "v2020":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodVycitani_Item0"), (int)0, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodVycitani_Item1"), (int)1, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
            }
            #endregion Operation

            #region Final
            return result;
            #endregion Final
        }

        /// <summary>
        /// Called by CreateControl on every result, including a null one. Only KomunikacniLinka is
        /// touched, and that branch requires the control to be a TransferEdit.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            #region Operation
            switch(aliasColumn)
            {
                // Limits the transfer control to records of the KomLinka agenda.
                case "KomunikacniLinka":
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda> { KodAgenda.KomLinka };
                    break;
            }
            #endregion Operation

            #region Final
            return resultControl;
            #endregion Final
        }
        #endregion

        #region HIDES Custom kod

        /// <summary>
        /// Grid cell drawing hook. It replaces the shown text of the period columns with their
        /// Perioda description and leaves every other column untouched.
        /// </summary>
        public override void DisplayCellFormat(GridView view, RowCellCustomDrawEventArgs e)
        {
            // Grid column names carry the "BASE|" prefix. These six names match the
            // spinPeriodaProperties list, so a change to one list must be made in the other as
            // well.
            if (e.Column.Name == "BASE|v2021" || e.Column.Name == "BASE|v2030" || e.Column.Name == "BASE|v3070" || e.Column.Name == "BASE|v4070" || e.Column.Name == "BASE|v3080" || e.Column.Name == "BASE|v4080")
            {
                // The text is replaced only when the cell value is not null, and that value is
                // cast to string.
                if (e.CellValue != null)
                    e.DisplayText = new Perioda((string)e.CellValue).Description();
            }


        }

        /// <summary>
        /// Aliases of the columns that hold period codes, used by GetListRecordValue. They mirror
        /// the column names checked in DisplayCellFormat.
        /// </summary>
        private string[] spinPeriodaProperties = new string[] { "v2021", "v2030", "v3070", "v4070", "v3080", "v4080" };

        #endregion

        #region AUTOGENERATED CODE
    

        /// <summary>
        /// Constructor bez parametrů (načítá data z databáze).
        /// </summary>
        public AgendaAdresovyBod() : base(KodAgenda.AdresovyBod, 68, ListControlType.AdresovyBod)
        { 
            // Extension hook that runs after the base agenda has been initialized.
            ConstructorExtend();
        }


        /// <summary>
        /// Vrací hodnotu editační položky.
        /// </summary>
        /// <param name="editRecord">Hodnoty zobrazované v EditFormu.</param>
        /// <param name="propertyName">Název vlastnosti.</param>
        /// <param name="hasProperty">Zda je EditRecord tohoto typu.</param>
        /// <returns>Hodnota dané položky.</returns>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast requires the edit record to be an AdresovyBod. Any other type throws before
            // the lookup below.
            AdresovyBod record = (AdresovyBod)editRecord;
            // Looks up the property by its exact public name on AdresovyBod.
            System.Reflection.PropertyInfo info = typeof(AdresovyBod).GetProperty(propertyName);
            // A missing property is reported through hasProperty = false with a null result, so a
            // missing property and a property whose value is null can be told apart.
            hasProperty = (info != null);
            if (!hasProperty)
                return null;
            else
                return info.GetValue(record, null);
        }


        /// <summary>
        /// Vytvoří odpovídající typ EditControlu dle AliasColumn.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            #region Operation
            // Aliases with no case below leave the control null. The null is still passed on to
            // UpdateControlSpecial.
            IEditAble resultControl = null;
            switch (aliasColumn)
            {
                // Single-line text editor limited to 100 characters.
                case "Nazev":
                    resultControl = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;

                // Multi-line editor limited to 4000 characters.
                case "Poznamka":
                    resultControl = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;

                // The transfer editor takes its enabled and read-only state from the edit-able
                // settings, and it shows no item images.
                case "KomunikacniLinka":
                    resultControl = new GlobalWin.Controls.TransferEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda> { KodAgenda.KomLinka };
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    break;
            }
            #endregion Operation

            #region Final
            // Every created control passes through UpdateControlSpecial, so per-column adjustments
            // made there apply on top of the setup above.
            return UpdateControlSpecial(resultControl, aliasColumn);
            #endregion Final
        }

        /// <summary>
        /// Vrací nadpis z logu historie.
        /// </summary>
        /// <returns>Nadpis.</returns>
        protected override string GetHistoryCaption()
        {
            // Caption text comes from the ObjectRM resources under a fixed key, and the two
            // methods below work the same way.
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_AdresovyBod");
        }

        /// <summary>
        /// Název označující editaci agendy.
        /// </summary>
        /// <returns>Název v editaci agendy.</returns>
        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_AdresovyBod");
        }

        /// <summary>
        /// Název označující editaci jednoho záznamu agendy.
        /// </summary>
        /// <returns>Název v editaci záznamu agendy.</returns>
        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_AdresovyBod");
        }

        /// <summary>
        /// Vymazání záznamu.
        /// </summary>
        /// <param name="id">Id záznamu.</param>
        /// <param name="idUzivatel">Id uživatele.</param>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            (new AdresovyBodClient()).DeleteById(id, idUzivatel);
        }

        /// <summary>
        /// Obnovení záznamu.
        /// </summary>
        /// <param name="idRecord">Id záznamu.</param>
        /// <param name="idUser">Id uživatel.</param>
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            (new AdresovyBodClient()).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Editace/smazání/obnova záznamu.
        /// </summary>
        /// <param name="request">Reqest na akci s záznamem.</param>
        /// <param name="response">Odpověd na akci.</param>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            (new AdresovyBodClient()).ExecRecord(request, out response);
        }

        /// <summary>
        /// Vrací záznam pro editaci dle id.
        /// </summary>
        /// <param name="id">Id záznamu.</param>
        /// <param name="idUzivatel">Id uživatele.</param>
        /// <param name="history">Pokud je položka v historii (true).</param>
        /// <returns>Editační záznam.</returns>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history)
        {
            // The fetched record passes through GetEditRecordSpecial before it is returned, so
            // that hook can adjust it.
            EditRecord result = (new AdresovyBodClient()).GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }
        /// <summary>
        /// Vrací pole záznamů pro editaci dle id.
        /// </summary>
        /// <param name="idRecords">Pole id záznamů.</param>
        /// <returns>Pole editačních záznamů.</returns>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // All ids are sent to the client in a single call. Unlike GetEditRecord, the results
            // do not pass through a special hook.
            return (new AdresovyBodClient()).GetEditRecords(idRecords);
        }

        /// <summary>
        /// Převede záznam z agendy (ListRecord) na editovatelný záznam agendy (EditRecord)
        /// </summary>
        /// <param name="listRecord">Záznam agendy, který se má převést na editovatelný záznam agendy.</param>
        /// <returns>Výsledný editovatelný záznam agendy.</returns>
        public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
        {
            // A null row yields a null record instead of throwing.
            if (listRecord == null) return null;
            // The new record gets the row id, change time and changer name from the list columns,
            // Guid.Empty and false. CasZmeny is cast to DateTime, so that column must hold a
            // value.
            EditRecord result = new AdresovyBod(
                listRecord.IdRecord,
                (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                System.Guid.Empty,
                (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
                false);
            // The extension hook runs before Nazev and Poznamka are copied, so values read from
            // the row overwrite anything the hook assigned to those two fields.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            // Copies the row's icon onto the record.
            result.ImageIndex = listRecord.GetImageIndex();
            // Nazev and Poznamka are optional in the list row. When the lookup throws
            // KeyNotFoundException, the field is simply left unset.
            try {((AdresovyBod)result).Nazev = (String)listRecord.GetColValue(PropertyAlias("Nazev")); }
            catch (KeyNotFoundException) { }        
            try {((AdresovyBod)result).Poznamka = (String)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }        
            // The record built from a list row holds only the columns read above. Other fields
            // keep their constructor defaults.
            return result;
        }

        /// <summary>
        /// Popis záznamu.
        /// </summary>
        /// <param name="listRecord">Rádek ListRecord.</param>
        /// <returns>Popis.</returns>
        public override string GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
        {
            // Formatting with "{0}" turns a null Nazev into an empty string. The lookup and the
            // cast still require the column to exist and hold a string or null.
            string result = string.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));
            // SpecialDescription gets both the row and the base text, so it can extend or replace
            // the description.
            return SpecialDescription(listRecord, result);
        }
        /// <summary>
        /// Vrací nový záznam agendy pro editaci.
        /// </summary>
        /// <returns>Nový záznam agendy pro editaci.</returns>
        public override EditRecord GetNewRecord()
        {
            // Each new record gets a fresh Guid as its id.
            AdresovyBod result = new AdresovyBod(
                Guid.NewGuid());
            // The hook may replace the record, and its result must still be an AdresovyBod or this
            // cast throws.
            result = (AdresovyBod)GetNewRecordSpecial(result);
            // Clearing the change flag after the hook means that values the hook assigns do not
            // mark the new record as modified.
            result.SetChangedFalse();
            return result;
        }

        #endregion ACCEPT          
    }
}
