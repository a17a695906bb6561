using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Agenda klienta WinForms: kód, obrázek a druh seznamu, její formuláře (seznam, editace),
    /// záznamy (čtení, nový, uložení, mazání, obnovení), položky s jejich editačními prvky a práva
    /// přihlášeného uživatele. Potomci v modulech dodávají služby své agendy; ModuleRegister je
    /// najde v sestaveních modulů.
    /// </summary>
    public abstract class Agenda : IComparable<Agenda>
    {
        private List<AgendaPrvekItem> items;
        private List<AgendaPravoApplyItem> pravoApplyItems;
        // uložení uživatelského sloupce zvýší verzi; položky starší verze se při dalším čtení načtou znovu
        private static int userColumnsVersion;
        private int itemsVersion;

        protected Agenda(KodAgenda kodAgenda, int imageIndex, ListControlType listControlType)
        {
            KodAgenda = kodAgenda;
            ImageIndex = imageIndex;
            PresentListType = listControlType;
        }

        public KodAgenda KodAgenda { get; private set; }
        public int ImageIndex { get; private set; }
        public ListControlType PresentListType { get; private set; }
        public string PresentCaption { get { return GetPresentCaption(); } }
        public string HistoryCaption { get { return GetHistoryCaption(); } }
        public string PresentCaptionRecord { get { return GetPresentCaptionRecord(); } }

        /// <summary>
        /// Pohled a klíče agendy pro načtení seznamu; null = podle kódu agendy na serveru.
        /// </summary>
        public AgendaInfoStruct? AgendaInfo { get; set; }

        protected static GlobalWin.ResourceManager ObjectRM { get { return GlobalWin.ResourceManager.ObjectRM; } }

        /// <summary>
        /// Vyvolá se, když se změní práva uživatele k agendě (formuláře je znovu použijí).
        /// </summary>
        public event EventHandler CompetenceDataChanged;

        protected virtual void ConstructorExtend() { }

        /// <summary>
        /// Pořadí agend v nabídkách (List.Sort): podle názvu.
        /// </summary>
        public int CompareTo(Agenda other)
        {
            return string.Compare(PresentCaption, other == null ? null : other.PresentCaption, StringComparison.CurrentCulture);
        }

        protected abstract string GetPresentCaption();
        protected abstract string GetHistoryCaption();
        protected abstract string GetPresentCaptionRecord();

        /// <summary>
        /// Název záznamu agendy, u daného záznamu doplněný jeho popisem.
        /// </summary>
        public string GetPresentCaptionRecord(EditRecord record)
        {
            return record == null ? PresentCaptionRecord : string.Format("{0} - {1}", PresentCaptionRecord, record.GetDescription());
        }

        #region Formuláře

        public virtual object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            frmList list = new frmList(this, showState, startingLayoutId);
            list.Show();
            return list;
        }

        /// <summary>
        /// Seznam historie záznamu.
        /// </summary>
        public virtual object ShowAgendaHistory(Guid idRecord)
        {
            frmList list = new frmList(this, idRecord);
            list.Show();
            return list;
        }

        public virtual frmList GetFormList(Agenda agenda, ListFormShowState showState, string condition)
        {
            return new frmList(agenda, showState, condition);
        }

        public virtual frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEdit(agenda, lastHistoryRecord);
        }

        #endregion

        #region Záznamy

        public abstract EditRecord GetNewRecord();
        public abstract EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history);
        public abstract EditRecord GetEditRecordFromListRecord(ListRecord listRecord);
        public abstract string GetRecordDescriptionFromListRecord(ListRecord listRecord);
        protected abstract List<EditRecord> GetEditRecords(List<Guid> idRecords);
        protected abstract void DeleteById(Guid id, Guid idUzivatel);
        protected abstract void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response);
        protected abstract void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems);
        protected abstract object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty);

        protected virtual EditRecord GetNewRecordSpecial(EditRecord result) { return result; }
        protected virtual EditRecord GetEditRecordSpecial(EditRecord result) { return result; }
        protected virtual EditRecord GetEditRecordFromListRecordExtentd(ListRecord listRecord, EditRecord editRecord) { return editRecord; }
        protected virtual string SpecialDescription(ListRecord listRecord, string description) { return description; }
        /// <summary>
        /// Doplní načtený řádek seznamu o údaje agendy (např. podle zvoleného období); základ nic nedoplní.
        /// </summary>
        public virtual void LoadDataListRecordSpecial(ListRecord listRecord, object param) { }

        /// <summary>
        /// Název sloupce seznamu, pod kterým je vlastnost záznamu.
        /// </summary>
        protected virtual string PropertyAlias(string propertyName) { return "BASE|" + propertyName; }

        public virtual bool ValidateRecord(EditRecord record) { return true; }

        /// <summary>
        /// Kontrola vložených datových balíků záznamu jejich klienty (ValidateData ukáže důvod sám).
        /// </summary>
        public virtual bool ValidateEmbeddedData(EditRecord record)
        {
            foreach (EmbeddedDataPack dataPack in record.EmbeddedDataPacks)
            {
                EmbeddedDataPackClient client = GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedDataPackClient(dataPack.PrvekAlias);
                if (client == null)
                    continue;
                client.DataPack = dataPack;
                if (!client.ValidateData())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Agenda, která umí potíže při uložení vyřešit, vrací true (záznam se uloží znovu).
        /// </summary>
        public virtual bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles) { return false; }

        /// <summary>
        /// Uloží záznam; false, když služba vyhodila výjimku (uživatel ji vidí ve zprávě).
        /// </summary>
        public bool ExecRecordTry(ExecRecordRequest request, out ExecRecordResponse response)
        {
            try
            {
                ExecRecord(request, out response);
                if (KodAgenda == KodAgenda.UzivatelskySloupec)
                    userColumnsVersion++;
                return true;
            }
            catch (Exception err)
            {
                response = null;
                DevExpress.XtraEditors.XtraMessageBox.Show(ObjectRM.GetString("Echo_Error_BaseError") + "\n\n" + err.Message,
                    ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        public bool DeleteRecordById(Guid id, Guid idUzivatel, out Exception exception)
        {
            exception = null;
            try
            {
                DeleteById(id, idUzivatel);
                return true;
            }
            catch (Exception err)
            {
                exception = err;
                return false;
            }
        }

        public void RestoreRecordById(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Obnoví smazaný záznam; chybu vrátí v exception místo vyhození.
        /// </summary>
        public bool TryRestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems, out Exception exception)
        {
            exception = null;
            restoreResult = default(ExecRestoreRecordResult);
            subItems = null;
            try
            {
                RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
                return true;
            }
            catch (Exception err)
            {
                exception = err;
                return false;
            }
        }

        /// <summary>
        /// Výchozí šablona tiskové sestavy agendy: prázdná sestava.
        /// </summary>
        public virtual Report GetPrintOutTemplate()
        {
            return new Report();
        }

        /// <summary>
        /// Data pro návrh tiskové sestavy: položky seznamu agendy (sloupce pod svými aliasy, jak je tisk
        /// seznamu hledá), záznamy žádné.
        /// </summary>
        public virtual object GetPrintOutDataSource()
        {
            ReportDataSource result = new ReportDataSource();
            foreach (AgendaPrvekItem item in GetItems(true) ?? new List<AgendaPrvekItem>())
            {
                if (item.ShowInPresentList) { result.AddDataMember(new ReportDataMember(item)); }
            }
            return result;
        }

        public List<EditRecord> GetEditRecordsById(List<Guid> idRecords)
        {
            return GetEditRecords(idRecords);
        }

        /// <summary>
        /// Záznam seznamu s hodnotami položek agendy vzatými z editačního záznamu.
        /// </summary>
        public ListRecord GetListRecordFromEditRecord(EditRecord editRecord)
        {
            ListRecord result = new ListRecord((int)KodAgenda, editRecord.IdRecord, ImageIndex);
            bool hasProperty;
            foreach (AgendaPrvekItem item in GetItems(false))
            {
                object value = GetPropertyValue(editRecord, item.AliasColumn, out hasProperty);
                if (hasProperty)
                    result.AddColValue(item.AliasColumn, value);
            }
            return result;
        }

        protected virtual bool CheckRequiredProperty(EditRecord record, string aliasColumn)
        {
            bool hasProperty;
            object value = GetPropertyValue(record, aliasColumn, out hasProperty);
            return !hasProperty || !(value == null || (value is string && ((string)value).Length == 0) || (value is Guid && (Guid)value == Guid.Empty));
        }

        /// <summary>
        /// Povinné položky, které se u záznamu kontrolují (agenda může některé vynechat).
        /// </summary>
        protected virtual List<AgendaPrvekItem> FilterRequiredItems(List<AgendaPrvekItem> items, EditRecord record)
        {
            return items;
        }

        /// <summary>
        /// Názvy povinných položek agendy, které záznam nemá vyplněné.
        /// </summary>
        public List<string> CheckRequiredProperties(EditRecord record)
        {
            List<string> losing = new List<string>();
            foreach (AgendaPrvekItem item in FilterRequiredItems(GetItems(false).FindAll(i => i.Required), record))
            {
                if (!CheckRequiredProperty(record, item.AliasColumn))
                    losing.Add(item.AliasColumn);
            }
            return losing;
        }

        #endregion

        #region Položky a jejich prvky

        /// <summary>
        /// Položky agendy ze služby; onlyColumns vynechá ty, které nejsou sloupcem seznamu.
        /// </summary>
        public List<AgendaPrvekItem> GetItems(bool onlyColumns)
        {
            if (items == null || itemsVersion != userColumnsVersion)
            {
                itemsVersion = userColumnsVersion;
                items = new CommonClient().GetAgendaSloupecAll((int)KodAgenda, AppManager.ObjectAM.IdUser);
            }
            if (items == null)
                return null;
            return onlyColumns ? items.FindAll(item => item.IsColumn) : items;
        }

        protected abstract IEditAble CreateControl(string aliasColumn);

        protected virtual IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn) { return resultControl; }

        protected virtual RepositoryItem CreateRepository(string aliasColumn) { return null; }

        /// <summary>
        /// Editační prvek položky; uživatelský sloupec bez vlastního prvku agendy dostane editor podle své definice
        /// (text s max. délkou, číslo v rozsahu svých číslic a desetinných míst, datum v rozsahu, zaškrtávátko;
        /// seznam textové pole s max. délkou).
        /// </summary>
        public IEditAble GetControl(string aliasColumn, UzivatelskySloupecDefinice userColumnDefinition)
        {
            IEditAble control = CreateControl(aliasColumn);
            if (control == null && userColumnDefinition != null)
            {
                switch (userColumnDefinition.EditorType)
                {
                    case UzivatelskySloupecEditorType.Number:
                        BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spin = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
                        decimal max = userColumnDefinition.GetNumberMax();
                        spin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                        spin.Properties.IsFloatValue = userColumnDefinition.NumberDecimalPlaces > 0;
                        spin.Properties.MinValue = userColumnDefinition.NumberMinValue ?? -max;
                        spin.Properties.MaxValue = userColumnDefinition.NumberMaxValue ?? max;
                        spin.EditValue = null;
                        control = spin;
                        break;
                    case UzivatelskySloupecEditorType.Datetime:
                        BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit date = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
                        date.Properties.MinValue = userColumnDefinition.DatetimeMinValue ?? DateTime.MinValue;
                        date.Properties.MaxValue = userColumnDefinition.DatetimeMaxValue ?? DateTime.MaxValue;
                        control = date;
                        break;
                    case UzivatelskySloupecEditorType.Check:
                        control = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
                        break;
                    default:
                        BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit text = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                        text.Properties.MaxLength = userColumnDefinition.EditorType == UzivatelskySloupecEditorType.Text ? userColumnDefinition.TextMaxLength : userColumnDefinition.ComboMaxLength;
                        control = text;
                        break;
                }
                control.UserControl.Name = aliasColumn;
            }
            return control;
        }

        public RepositoryItem GetRepository(string aliasColumn)
        {
            return CreateRepository(aliasColumn);
        }

        public virtual EmbeddedControl GetEmbeddedControl(string aliasColumn)
        {
            return GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedControl(aliasColumn);
        }

        /// <summary>
        /// Popisek prvku položky z prostředků: "AgendaItem_{agenda}_{položka}".
        /// </summary>
        public virtual void LocalizeControl(string aliasColumn, Control control)
        {
        }

        /// <summary>
        /// Formát zobrazení hodnoty položky (datum a čas změny se ukazují celé).
        /// </summary>
        public virtual DevExpress.Utils.FormatInfo GetFormat(string aliasColumn)
        {
            DevExpress.Utils.FormatInfo format = new DevExpress.Utils.FormatInfo();
            format.FormatType = DevExpress.Utils.FormatType.DateTime;
            format.FormatString = "d.M.yyyy HH:mm:ss";
            return format;
        }

        /// <summary>
        /// Naváže editační prvek každé položky formuláře na vlastnost záznamu se jménem aliasu položky
        /// (uživatelský sloupec vlastnost nemá, jeho hodnotu dává a bere frmEdit.BindCustomControls).
        /// </summary>
        public virtual void BindControlsToEditRecord(LayoutControl layoutControl, EditRecord editRecord)
        {
            foreach (BaseLayoutItem layoutItem in layoutControl.Items)
            {
                LayoutControlEditItem item = layoutItem as LayoutControlEditItem;
                if (item == null || item.Prvek.UserColumnDefinition != null || !(item.Control.UserControl is DevExpress.XtraEditors.BaseEdit || item.Control.UserControl is SpecialControl))
                    continue;
                // Stará vazba se zahodí, aby nová na jiný záznam nepřidala druhou vazbu EditValue; Mono ji i pak nechá
                // poslouchat změny prvku, proto už nic nezapíše do starého záznamu.
                foreach (Binding old in item.Control.UserControl.DataBindings)
                    old.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                item.Control.UserControl.DataBindings.Clear();
                Binding binding = new Binding("EditValue", editRecord, item.Prvek.AliasColumn, true, DataSourceUpdateMode.OnPropertyChanged);
                // Prázdný prvek dává vlastnosti null (DBNull se do vlastnosti zapsat nedá), vlastnosti hodnotového typu jeho
                // výchozí hodnotu (prázdný Den jídelníčku je DateTime.MinValue, ten odmítne kontrola agendy); číslo (spin dává
                // decimal) se převede na číselný typ vlastnosti, i když je nullable (int?): to Mono samo nepřevede.
                binding.DataSourceNullValue = null;
                binding.Parse += (sender, e) =>
                {
                    Type typ = e.DesiredType == null ? null : Nullable.GetUnderlyingType(e.DesiredType);
                    if (e.Value == null || e.Value == DBNull.Value)
                        e.Value = e.DesiredType != null && e.DesiredType.IsValueType && typ == null ? Activator.CreateInstance(e.DesiredType) : null;
                    else if (typ != null && (typ.IsPrimitive || typ == typeof(decimal)) && e.Value is IConvertible && !(e.Value is string))
                        e.Value = Convert.ChangeType(e.Value, typ, System.Globalization.CultureInfo.CurrentCulture);
                };
                item.Control.UserControl.DataBindings.Add(binding);
            }
        }

        public virtual void DisplayCellFormat(GridView view, RowCellCustomDrawEventArgs e) { }

        public virtual object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // uživatelský sloupec (datum je na serveru text) ukáže seznam jako jeho formulář
            object value = listRecord.GetColValue(prvek.Alias);
            return prvek.UserColumnDefinition == null ? value : prvek.UserColumnDefinition.GetListValue(value);
        }

        public virtual bool GetAllowSort(string aliasColumn) { return true; }
        public virtual bool GetAllowGroup(string aliasColumn) { return true; }
        public virtual bool GetAllowFilter(string aliasColumn) { return true; }

        #endregion

        #region Práva

        /// <summary>
        /// Práva přihlášeného uživatele k agendě (výsledná práva z jeho rolí a přímých práv), načtená
        /// ze služby při prvním čtení.
        /// </summary>
        public List<AgendaPravoApplyItem> PravoApplyItems
        {
            get
            {
                if (pravoApplyItems == null)
                {
                    pravoApplyItems = new List<AgendaPravoApplyItem>();
                    foreach (Core.AgendaPravoRealItem item in new Core.UzivatelClient().GetAgendaPravoReal(new Core.Uzivatel(AppManager.ObjectAM.IdUser)))
                    {
                        if (item.IsPravo && item.IdAgenda == (int)KodAgenda && item.IdPravoTyp.HasValue && item.ResultState.HasValue)
                            pravoApplyItems.Add(new AgendaPravoApplyItem(item.IdPravoTyp.Value, item.ResultState.Value));
                    }
                }
                return pravoApplyItems;
            }
        }

        /// <summary>
        /// Právo daného druhu: null, když agenda takové právo uživateli nedává ani neodnímá.
        /// </summary>
        public bool? GetPravoApplyType(OptionTypeAgenda optionType)
        {
            AgendaPravoApplyItem item = PravoApplyItems.Find(pravo => pravo.IdPravoTyp == (int)optionType);
            return item == null ? (bool?)null : item.Option;
        }

        /// <summary>
        /// Zahodí načtená práva a oznámí formulářům, že se změnila.
        /// </summary>
        public void RefreshCompetenceData()
        {
            pravoApplyItems = null;
            if (CompetenceDataChanged != null)
                CompetenceDataChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
