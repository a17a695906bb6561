/*
 * Serves the address-point agenda of the web client. It builds editors for its columns, turns list
 * rows into edit records, forwards delete, restore, exec and load calls to the access service, and
 * supplies lookup lists for coded columns. GetListRecordValue and DisplayCellFormat turn period
 * strings into descriptions. GetListRecordValue also turns the raw address in column v2010 into a
 * level-offset label. That label depends on the row's type in v1010: GetAddressGroup sorts the
 * type into group A, B or C, and GetAddressImageComboBoxItems builds that group's item list once
 * and caches it per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    /// <summary>
    /// Agenda for address points, shown as a tree list; the base Agenda supplies the shared
    /// behaviour and this class overrides the record-specific hooks.
    /// </summary>
    [Serializable]
    public class AgendaAdresovyBod : GlobalWeb.Agenda
    {
        /// <summary>
        /// Per-group cache of address item lists, keyed by 'A', 'B', 'C' or '?'. It is created
        /// lazily through AddressImageComboBoxItems and filled by GetAddressImageComboBoxItems, so
        /// each group's list is built at most once per instance.
        /// </summary>
        Dictionary<char, ListEditItem[]> addressImageComboBoxItems;
        /// <summary>
        /// Values of column v1010 that GetAddressGroup maps to groups A, B and C; a type found in
        /// none of the three arrays maps to '?'. A type listed in two arrays takes the earlier
        /// group, because GetAddressGroup checks A, then B, then C.
        /// </summary>
        int[] addressGroupA = { 0, 1, 2, 3, 12, 13 };
        int[] addressGroupB = { 4, 5, 6, 7 };
        int[] addressGroupC = { 8, 9, 10, 11 };
        /// <summary>
        /// Column aliases that hold period strings; GetListRecordValue converts their values to
        /// Perioda descriptions. DisplayCellFormat checks the same six names with a BASE+ prefix,
        /// so the two lists must be kept in step.
        /// </summary>
        string[] spinPeriodaProperties = { "v2021", "v2030", "v3070", "v4070", "v3080", "v4080" };

        public AgendaAdresovyBod()
            : base(Global.KodAgenda.AdresovyBod, 68, Global.ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Reads a property of the edit record by reflection on the AdresovyBod type, so
        /// propertyName must match a public property name exactly, including case. An unknown name
        /// sets hasProperty to false and returns null. A record that is not an AdresovyBod makes
        /// the cast throw InvalidCastException.
        /// </summary>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            global::BRILAVIO.BriroVio.Client.Access.AdresovyBod adresovyBod;
            System.Reflection.PropertyInfo propertyInfoAd;

            adresovyBod = (global::BRILAVIO.BriroVio.Client.Access.AdresovyBod)editRecord;
            propertyInfoAd = typeof(global::BRILAVIO.BriroVio.Client.Access.AdresovyBod).GetProperty(propertyName);
            hasProperty = !(propertyInfoAd == null);
            if (!hasProperty)
            {
                return null;
            }
            return propertyInfoAd.GetValue(adresovyBod, null);
        }

        /// <summary>
        /// Builds the editor for three columns only. Any other alias leaves the control null, which
        /// still passes through UpdateControlSpecial; that method returns it unchanged for those
        /// aliases.
        /// </summary>
        protected override WebControls.DevExpr.IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            BRILAVIO.WebControls.DevExpr.IEditAble resultControl = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox() { ID = aliasColumn, MaxLength = 100 };
                    break;
                case "Poznamka":
                    // The 4000-character cap is applied in the browser: the client-side Init
                    // handler passes the memo's input element to setMaxLength.
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit() { ID = aliasColumn, Rows = 5 };
                    ((DevExpress.Web.ASPxEditors.ASPxMemo)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;
                case "KomunikacniLinka":
                    resultControl = new GlobalWeb.Controls.TransferEdit { ID = aliasColumn, IdTransfer = aliasColumn, KodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.KomunikacniLinka } };
                    break;
            }
            return this.UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack); ;
        }

        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_AdresovyBod");
        }
        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_AdresovyBod");
        }
        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_AdresovyBod");
        }

        /// <summary>
        /// Each server call below creates a new AdresovyBodService instance; no service object is
        /// kept between calls.
        /// </summary>
        protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
        {
            new global::BRILAVIO.BriroVio.Server.AccessService.AdresovyBodService().DeleteById(id, idUzivatel);
        }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new global::BRILAVIO.BriroVio.Server.AccessService.AdresovyBodService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(Global.ExecRecordRequest request, out Global.ExecRecordResponse response)
        {
            new global::BRILAVIO.BriroVio.Server.AccessService.AdresovyBodService().ExecRecord(request, out response);
        }
        /// <summary>
        /// Loads the record from the service, passing the history flag through, and then runs it
        /// through GetEditRecordSpecial before returning it.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history)
        {
            EditRecord editRecord;

            editRecord = new Server.AccessService.AdresovyBodService().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(editRecord);
        }

        /// <summary>
        /// The batch load goes through the client-side AdresovyBodClient, not the server service
        /// used by the single-record methods.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new global::BRILAVIO.BriroVio.Client.Access.AdresovyBodClient().GetEditRecords(idRecords);
        }
        /// <summary>
        /// Builds an edit record from the values in a list row; a null row returns null. CasZmeny
        /// and Zmenil are cast directly, so a row without them throws. The Guid argument is
        /// Guid.Empty and the last flag is false.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
        {
            global::BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord;

            if (listRecord != null)
            {
                editRecord = new global::BRILAVIO.BriroVio.Client.Access.AdresovyBod(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
                // The extension hook runs before Nazev and Poznamka are set, so the values read
                // from the row below are applied last.
                editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
                editRecord.ImageIndex = listRecord.GetImageIndex();
                // Nazev and Poznamka are optional columns. A KeyNotFoundException for a missing
                // column is caught, and the property keeps the value it already had.
                try
                {
                    ((global::BRILAVIO.BriroVio.Client.Access.AdresovyBod)editRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
                }
                catch (KeyNotFoundException) { }
                try
                {
                    ((global::BRILAVIO.BriroVio.Client.Access.AdresovyBod)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
                }
                catch (KeyNotFoundException) { }

                return editRecord;
            }
            return null;
        }

        public override string GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
        {
            string description;

            // string.Format turns a null name into an empty string, which is then passed to
            // SpecialDescription.
            description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return this.SpecialDescription(listRecord, description);
        }
        public override BaseObjects.EditRecord GetNewRecord()
        {
            global::BRILAVIO.BriroVio.Client.Access.AdresovyBod adresovyBod;
            global::BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord;

            // Each new record gets a fresh Guid as its id.
            adresovyBod = new Client.Access.AdresovyBod(Guid.NewGuid());
            // After GetNewRecordSpecial fills the record, the changed flag is reset so the
            // untouched new record does not start out marked as modified.
            editRecord = this.GetNewRecordSpecial(adresovyBod);
            ((global::BRILAVIO.BriroVio.Client.BaseObjects.BaseObject)editRecord).SetChangedFalse();

            return editRecord;
        }

        /// <summary>
        /// Creates the cache dictionary on first access. GetAddressImageComboBoxItems reads the
        /// cache only through this property, so it never sees a null dictionary.
        /// </summary>
        Dictionary<char, ListEditItem[]> AddressImageComboBoxItems
        {
            get {
                if (this.addressImageComboBoxItems == null)
                {
                    this.addressImageComboBoxItems = new Dictionary<char, ListEditItem[]>();
                }
                return this.addressImageComboBoxItems;
            }
        }

        #region AgendaExtended

        /// <summary>
        /// Formats a list cell value. For period columns, the stored string becomes its Perioda
        /// description. For column v2010, the raw address is turned into an index into the item
        /// list of the row's type group, taken from v1010, and replaced by that item's text.
        /// </summary>
        public override object GetListRecordValue(Global.ListRecord listRecord, Global.AgendaPrvekItem prvek)
        {
            object value;

            value = base.GetListRecordValue(listRecord, prvek);

            // The value is cast to string, so period columns must hold string values.
            if (spinPeriodaProperties.Contains(prvek.AliasColumn) && value != null)
            {
                value = new Client.Access.Perioda((string)value).Description;
            }

            if (prvek.AliasColumn == "v2010")
            {
                // Any failure here is swallowed and the raw value is shown. Examples are a missing
                // v1010 column, a null or non-int value, or an index outside the item list. Type
                // 14 is in no group and gets an empty list, so it always falls back this way.
                try
                {
                    int typ;
                    int adresa;

                    typ = (int)listRecord.GetColValue(PropertyAlias("v1010"));
                    adresa = (int)value;

                    char addressGroup = GetAddressGroup(typ);

                    // Group B lists only multiples of 16, with index i holding value i*16, so
                    // dividing by 16 gives the index: 48 becomes index 3, shown as 03-00 [048].
                    if (addressGroup == 'B')
                    {
                        adresa = (int)adresa / 16;
                    }
                    else if (addressGroup == 'C')
                    {
                        // Group C lists values from 17 upward and skips multiples of 16. The index
                        // is therefore the value minus 17, minus the number of skipped multiples
                        // above 16: 33 gives 33 - (17 + 1) = 15, the item shown as 02-01 [033].
                        adresa -= 17 + (adresa - 16) / 16;
                    }
                    // Group A needs no mapping because its list index equals the address; address
                    // 0 maps to the empty first item.
                    value = this.GetAddressImageComboBoxItems(typ)[adresa].Text;
                }
                catch (Exception) { }
            }
            return value;
        }

        /// <summary>
        /// Returns the item list for a type's group, building and caching it on first request;
        /// types in the same group share one cached array.
        /// </summary>
        public ListEditItem[] GetAddressImageComboBoxItems(int typ)
        {
            char group = GetAddressGroup(typ);

            if (!AddressImageComboBoxItems.ContainsKey(group))
            {
                AddressImageComboBoxItems.Add(group, CreateAddressImageComboBoxItems(group));
            }
            return AddressImageComboBoxItems[group];
        }

        /// <summary>
        /// Checks the groups in A, B, C order and returns '?' for a type found in none of them.
        /// CreateAddressImageComboBoxItems handles exactly these four results.
        /// </summary>
        private char GetAddressGroup(int typ)
        {
            foreach (int address in addressGroupA)
            {
                if (address == typ)
                {
                    return 'A';
                }
            }
            foreach (int address in addressGroupB)
            {
                if (address == typ)
                {
                    return 'B';
                }
            }
            foreach (int address in addressGroupC)
            {
                if (address == typ)
                {
                    return 'C';
                }
            }
            return '?';
        }

        /// <summary>
        /// Builds the labelled address items for one group, each label formatted as level-offset
        /// [address], with level = address / 16 and offset = address % 16. Non-null entries are
        /// counted and the first maxRows entries are copied out. This works because only group C
        /// leaves nulls, and only at the end of its array.
        /// </summary>
        private ListEditItem[] CreateAddressImageComboBoxItems(char group)
        {
            ListEditItem[] addressItems = null;
            int address = 0;
            int uroven = 0;
            int odd = 0;
            int cislo = 0;
            int rIndex = 0;
            int maxRows = 0;

            if (group == 'A')
            {
                addressItems = new ListEditItem[251];
                for (rIndex = odd = uroven = address = 0; address < addressItems.Length; address++)
                {
                    // The integer division happens before the decimal cast, so Ceiling changes
                    // nothing and uroven equals address / 16. Address 37 gives uroven 2, odd 5 and
                    // the text 02-05 [037].
                    uroven = (int)Math.Ceiling((decimal)(address / 16));
                    odd = address - (uroven * 16);

                    addressItems[address] = new ListEditItem();
                    // Item 0 has a null value and empty text, giving an empty first entry; group
                    // A's list covers addresses 0 to 250.
                    addressItems[address].Value = address == 0 ? null : (object)address;
                    addressItems[address].Text = address == 0 ? "" : string.Format("{0}-{1} [{2}]", uroven.ToString("00"), odd.ToString("00"), address.ToString("000"));
                }
            }
            else if (group == 'B')
            {
                addressItems = new ListEditItem[16];
                for (address = 0; address < addressItems.Length; address++)
                {
                    // Group B holds 16 entries: index 0 is the empty entry and index i carries
                    // value i*16, up to 240.
                    cislo = address * 16;

                    addressItems[address] = new ListEditItem();
                    addressItems[address].Value = address == 0 ? null : (object)cislo;
                    addressItems[address].Text = address == 0 ? "" : string.Format("{0}-00 [{1}]", address.ToString("00"), cislo.ToString("000"));
                }
            }
            else if (group == 'C')
            {
                addressItems = new ListEditItem[235];
                for (rIndex = address = 0; address < addressItems.Length; address++)
                {
                    // Every multiple of 16 in the counter, 0 included, is skipped. So 15 of the
                    // 235 iterations write nothing, 220 items fill slots 0 to 219, and the address
                    // == 0 branches below never apply. Values run from 17 to 250; counter 234
                    // gives 15-10 [250].
                    if (((address + 16) % 16) == 0)
                    {
                        continue;
                    }
                    addressItems[rIndex] = new ListEditItem();
                    addressItems[rIndex].Value = address == 0 ? null : (object)(address + 16);
                    addressItems[rIndex].Text = address == 0 ? "" : string.Format("{0}-{1} [{2}]", ((address + 16) / 16).ToString("00"), ((address + 16) % 16).ToString("00"), (address + 16).ToString("000"));
                    rIndex++;
                }
            }
            else if (group == '?')
            {
                // An unknown group yields an empty list, so any index lookup into it fails.
                addressItems = new ListEditItem[0];
            }

            for (maxRows = 0, rIndex = 0; rIndex < addressItems.Length; rIndex++)
            {
                if (addressItems[rIndex] == null)
                {
                    continue;
                }
                maxRows++;
            }

            ListEditItem[] result = new ListEditItem[maxRows];
            for (rIndex = 0; rIndex < maxRows; rIndex++)
            {
                result[rIndex] = addressItems[rIndex];
            }
            return result;
        }

        /// <summary>
        /// Re-applies the KomunikacniLinka agenda restriction on the control's UserControl, so that
        /// alias needs a non-null control. Other aliases pass through untouched, null included.
        /// </summary>
        protected override WebControls.DevExpr.IEditAble UpdateControlSpecial(BRILAVIO.WebControls.DevExpr.IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
        {
            switch (aliasColumn)
            {
                case "KomunikacniLinka":
                    ((GlobalWeb.Controls.TransferEdit)resultControl.UserControl).KodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.KomunikacniLinka };
                    break;
            }
            return resultControl;
        }

        /// <summary>
        /// Supplies the fixed lookup items for coded columns, with labels taken from resources.
        /// valueType is int for every listed alias. Any other alias returns null items and leaves
        /// valueType as typeof(Nullable).
        /// </summary>
        public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
        {
            ListEditItem[] editItems = null;
            valueType = typeof(Nullable);

            switch (aliasColumn)
            {
                case "Stav":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_0"), 0),
                        new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_2"), 2),
                        new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_3"), 3)
                    };
                    break;
                // Type lookup with values 0 to 17. Only 0 to 13 belong to an address group, so the
                // v2010 cell of a row typed 14 to 17 shows its raw number.
                case "v1010":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item0"), 0),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item2"), 2),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item3"), 3),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item4"), 4),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item5"), 5),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item6"), 6),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item7"), 7),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item8"), 8),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item9"), 9),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item10"), 10),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item11"), 11),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item12"), 12),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item13"), 13),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item14"), 14),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item15"), 15),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item16"), 16),
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item17"), 17)
                    };
                    break;
                // v3020 and v4020 share the same four items and icons, as do v3120 and v4120
                // below.
                case "v3020":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item0"), 0, WebResourceManager.GetAccessIconWithRelativeUrl(84)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item1"), 1, WebResourceManager.GetAccessIconWithRelativeUrl(85)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item2"), 2, WebResourceManager.GetAccessIconWithRelativeUrl(86)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item3"), 3, WebResourceManager.GetAccessIconWithRelativeUrl(87))
                    };
                    break;
                case "v4020":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item0"), 0, WebResourceManager.GetAccessIconWithRelativeUrl(84)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item1"), 1, WebResourceManager.GetAccessIconWithRelativeUrl(85)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item2"), 2, WebResourceManager.GetAccessIconWithRelativeUrl(86)),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item3"), 3, WebResourceManager.GetAccessIconWithRelativeUrl(87))
                    };
                    break;
                case "v3120":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), 0),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), 1),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), 2)
                    };
                    break;
                case "v4120":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), 0),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), 1),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), 2)
                    };
                    break;
                case "v2110":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item0"), 0),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item1"), 1),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item2"), 2),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item3"), 3),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item4"), 4),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item5"), 5)
                    };
                    break;
                case "v2020":
                    valueType = typeof(int);
                    editItems = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodVycitani_Item0"), 0),    
                        new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodVycitani_Item1"), 1)
                    };
                    break;
            }

            return editItems;
        }

        /// <summary>
        /// Replaces the display text of the six period columns, named with a BASE+ prefix, with the
        /// Perioda description. It parses DisplayText rather than Value, and only when Value is
        /// non-null; other columns keep their text.
        /// </summary>
        public override void DisplayCellFormat(ASPxGridView view, ASPxGridViewColumnDisplayTextEventArgs e)
        {

            if (e.Column.Name == "BASE+v2021" || e.Column.Name == "BASE+v2030" || e.Column.Name == "BASE+v3070" || e.Column.Name == "BASE+v4070" || e.Column.Name == "BASE+v3080" || e.Column.Name == "BASE+v4080")
            {

                if (e.Value != null)
                {
                    e.DisplayText = PeriodaExtension.Description(new Client.Access.Perioda(e.DisplayText));
                }
            }
        }
        #endregion
    }
}
