using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// The static constructor registers the editor, so the type name can be resolved as soon as the
    /// class is first touched.
    /// </summary>
    [UserRepositoryItem("RegisterTransferEdit")]
    public class RepositoryItemTransferEdit : RepositoryItemComboBox
    {
        public const string TransferEditName = "TransferEdit";
        static RepositoryItemTransferEdit()
        {
            RegisterTransferEdit();
        }
        public RepositoryItemTransferEdit()
        {

        }
        public override string EditorTypeName { get { return TransferEditName; } }

        public static void RegisterTransferEdit()
        {
            // Adding the same name twice would collide; both static constructors call this method,
            // so each call adds another entry.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(TransferEditName,
                typeof(TransferEdit), typeof(RepositoryItemTransferEdit), typeof(ComboBoxViewInfo),
                new ButtonEditPainter(), true, null, typeof(PopupEditAccessible)));
        }
    }

    /// <summary>
    /// serazeni agendy pro prepinani: -1, a vsechny
    /// </summary>
    public class TransferEdit : BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds everything for one record category: the agenda, its list form and a cached record
        /// set. It is created lazily per category.
        /// </summary>
        private class TransferEditAgendaPack
        {
            KodAgenda kodAgenda;
            public Agenda Agenda
            {
                get
                {
                    if (agenda == null)
                        agenda = ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(kodAgenda);
                    return agenda;
                }
            }
            private Agenda agenda;
            public frmList List
            {
                get
                {
                    if (list == null)
                        InitList();
                    return list;
                }
            }
            private frmList list;
            List<ListRecord> records;
            private List<ListRecord> Records
            {
                get
                {
                    if (records == null)
                        records = new List<ListRecord>();
                    return records;
                }
            }
            // podminka pro List
            private string listCondition;
            private bool refreshed;
            public TransferEditAgendaPack(KodAgenda kodAgenda, string listCondition)
            {
                this.kodAgenda = kodAgenda;
                this.listCondition = listCondition;
            }
            // metoda inicializuje objekt List
            private void InitList()
            {
                // The list form may come back null; the DataChanged hook is attached only when it
                // exists.
                list = Agenda.GetFormList(Agenda, ListFormShowState.Considerate, listCondition);
                if (list != null)
                {
                    list.DataChanged += new EventHandler(List_DataChanged);
                    // the list starts loading when it is made: one loaded before this hook has already told its change
                    if (!list.DataLoading)
                        RefreshRecords();
                }
            }

            void List_DataChanged(object sender, EventArgs e)
            {
                RefreshRecords();
            }

            /// <summary>
            /// The record cache is replaced with the list data and marked refreshed, which releases
            /// the wait in GetEditorRecords.
            /// </summary>
            private void RefreshRecords()
            {
                Records.Clear();
                records = List.GetData();
                refreshed = true;
            }

            public List<ListRecord> GetEditorRecords(int Count)
            {
                return GetEditorRecords(Count, string.Empty, false);
            }
            public List<ListRecord> GetEditorRecords(int Count, string Description)
            {
                return GetEditorRecords(Count, Description, true);
            }

            private List<ListRecord> GetEditorRecords(int count, string description, bool acceptDescription)
            {
                if (list == null) // pokud je to null, tak inicializujeme
                    InitList();
                // Blocks the calling thread in 200 ms steps until DataChanged has fired at least
                // once. If the list never raises it, this loop never ends.
                while (!refreshed)
                    System.Threading.Thread.Sleep(200);

                List<ListRecord> result;
                // Prefix match ignoring case, e.g. "ab" matches "Abc" but not "xAb". Results are
                // sorted by description and cut to count.
                if (acceptDescription)
                    result = Records
                        .Where(item => item.GetDescription().ToUpper().IndexOf(description.ToUpper()) == 0)
                        .OrderBy(item => item.GetDescription()).Take(count).ToList();
                else result = Records.OrderBy(item => item.GetDescription()).Take(count).ToList();
                return result;
            }
        }

        /// <summary>
        /// At most 10 suggestions are offered in the drop-down.
        /// </summary>
        private const int iItemsCount = 10;
        /// <summary>
        /// Suggestions load 1000 ms after the last key press, so typing quickly triggers a single
        /// lookup.
        /// </summary>
        private const int iKeyPressInterval = 1000;

        // obsahuje vsechny objekty tridy TransferEditAgendaPack indexovatelne podle Agendy
        private Dictionary<KodAgenda, TransferEditAgendaPack> agendaPacks;

        // hodnota pro transfer editor
        private EditRecord editValue;
        public event PropertyChangedEventHandler PropertyChanged;

        // seznam vsech agend, ktere se objevuji v editoru. vychozi hodnota je -1, to znamena vsechny
        private List<KodAgenda> listKodAgenda;

        // priznaky zadani textu uzivatelem
        private bool keyPressedTotal;
        private bool keyPressed;

        // tlacitka editoru
        private EditorButton ButtonAgenda;
        private EditorButton ButtonCombo;
        private EditorButton ButtonList;
        private EditorButton ButtonDelete;
        private EditorButton ButtonItemImage;

        // casovac pro zpozdene nacteni polozek po stisku klavesy
        private System.Windows.Forms.Timer keyPressTimer;

        // API Property
        /// <summary>
        /// get name of Transfer-Edit
        /// </summary>
        public override string EditorTypeName { get { return "TransferEdit"; } }
        /// <summary>
        /// condition for evidence list
        /// </summary>
        public string ListCondition { get; set; }
        /// <summary>
        /// get Properties
        /// </summary>  
        public new RepositoryItemTransferEdit Properties { get { return (RepositoryItemTransferEdit)base.Properties; } }

        /// <summary>
        /// false: agenda button visible only for more agendas, true: agenda button always visible
        /// </summary>
        private bool buttonAgendaVisibleAlways=false;
        private bool drawItemImage = true;
        private bool enableDeleteAgendaPrvek = true;
        private bool enableDeleteSystem = true;


        /// <summary>
        /// get or set edited object. implicitly end edit
        /// </summary>
        public EditRecord EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                // Assigning the same reference returns early, so no change event is raised and no
                // binding edit is ended.
                if (editValue == value)
                    return;
                editValue = value;

                Text = value == null ? string.Empty : value.GetDescription();

                // Clearing this flag means validation no longer re-checks the text until the user
                // types again.
                keyPressedTotal = false;
                SetButtonItemImage();

                if (editValue != null)
                {
                    // Switches to the category of the new record. The setter ignores it when that
                    // category is not in ListKodAgenda.
                    CurrentAgenda = (KodAgenda)editValue.IdAgenda;
                }
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("EditValue"));
                // The value is pushed to the bound source at once rather than waiting for
                // validation.
                if (BindingManager != null)
                    BindingManager.EndCurrentEdit();
            }
        }
        private void SetButtonItemImage()
        {
            if (EditValue == null)
            {
                ButtonItemImage.Image = null;
                return;
            }
            // A negative index means the record has no image.
            if (EditValue.ImageIndex < 0)
            {
                ButtonItemImage.Image = null;
                return;
            }
            ButtonItemImage.Image = ResourceManager.ObjectRM.SmallImages.Images[EditValue.ImageIndex];
        }

        /// <summary>
        /// get or set kody agendy, ktere je mozno v editoru prepinat
        /// </summary>
        public List<KodAgenda> ListKodAgenda
        {
            get
            {
                return listKodAgenda;
            }
            set
            {
                // Only a new list reference counts; changing the current list in place neither
                // resets the packs nor changes the category.
                if (value == ListKodAgenda)
                    return;

                listKodAgenda = value;

                // An empty list falls back to -1, which means all categories. Passing null throws
                // here.
                CurrentAgenda = value.Count == 0 ? (KodAgenda)(-1) : value[0];

                // Packs belong to the old category set, so they are rebuilt on next access.
                agendaPacks = null; // pokud se menni ListKodAgend, tak resetuje vsechny packy
            }
        }
        // zde se pristupuje na agendaPacks, pokud je null, tak se vytvori a obnovi podle ListKodAEgenda
        private Dictionary<KodAgenda, TransferEditAgendaPack> AgendaPacks
        {
            get
            {
                // Creating the packs is also where the form closing hook and the agenda button are
                // set up, because FindForm only works once the control is placed on a form.
                if (agendaPacks == null)
                {
                    agendaPacks = new Dictionary<KodAgenda, TransferEditAgendaPack>();

                    // vyhrazeni udalosti FormClosing, aby se TransferEditor korektne zavrel
                    Form f = this.FindForm();
                    if (f != null)
                    {
                        // Removing the handler before adding it keeps a single subscription when
                        // packs are rebuilt.
                        f.FormClosing -= new FormClosingEventHandler(TransferEdit_FormClosing);
                        f.FormClosing += new FormClosingEventHandler(TransferEdit_FormClosing);
                    }
                    SetButtonAgendaImage();
                    SetButtonAgendaVisibility();
                }
                return agendaPacks;
            }
        }

        // urcuje pripojeny seznam a evidenci  
        private KodAgenda currentAgenda = (KodAgenda)(-1); // -1, vsechny
        private KodAgenda CurrentAgenda
        {
            get
            {
                return currentAgenda;
            }
            set
            {
                if (value == currentAgenda)
                    return;
                // Any category outside ListKodAgenda is silently ignored. The list must be set
                // before this is used.
                if (!ListKodAgenda.Contains(value))
                    return;

                currentAgenda = value;

                if (keyPressedTotal)
                    RefreshEditorItems(false); // pokud uz nekdy zadal data, a je neco v editoru item, tak se to aktualizuje

                SetButtonAgendaImage();
                this.Focus();
            }
        }
        private TransferEditAgendaPack AgendaPack
        {
            get
            {
                // The pack picks up ListCondition when it is first created; later changes to
                // ListCondition do not reach existing packs.
                if (!AgendaPacks.ContainsKey(CurrentAgenda))
                    AgendaPacks.Add(CurrentAgenda, new TransferEditAgendaPack(CurrentAgenda, ListCondition));
                return AgendaPacks[CurrentAgenda];
            }
        }
        private Agenda Agenda
        {
            get
            {
                return AgendaPack.Agenda;
            }
        }
        private frmList List
        {
            get
            {
                // Handlers are detached and then attached again on every access, so repeated use
                // of List keeps exactly one subscription.
                AgendaPack.List.OnRecordTransfer -= new RecordTransferEventHandler(List_RecordTransfered);
                AgendaPack.List.VisibleChanged -= new EventHandler(List_VisibleChanged);

                AgendaPack.List.OnRecordTransfer += new RecordTransferEventHandler(List_RecordTransfered);
                AgendaPack.List.VisibleChanged += new EventHandler(List_VisibleChanged);
                return AgendaPack.List;
            }
        }

        // urcuje, zda bude mozno na editaci smazat prirazeni objektu
        public bool EnableDelete
        {
            get
            {
                // Deleting is allowed only when both the item-level flag and the system-level flag
                // permit it.
                return EnableDeleteAgendaPrvek && EnableDeleteSystem;
            }
        }

        public bool EnableDeleteAgendaPrvek
        {
            get { return enableDeleteAgendaPrvek; }
            set
            {
                if (enableDeleteAgendaPrvek == value)
                    return;
                enableDeleteAgendaPrvek = value;
                ButtonDelete.Visible = EnableDelete;
            }
        }
        public bool EnableDeleteSystem
        {
            get { return enableDeleteSystem; }
            set
            {
                if (enableDeleteSystem == value)
                    return;
                enableDeleteSystem = value;
                ButtonDelete.Visible = EnableDelete;
            }
        }
        public bool ButtonAgendaVisibleAlways { get { return buttonAgendaVisibleAlways; } set { buttonAgendaVisibleAlways = value; SetButtonAgendaVisibility(); } }
        public bool DrawItemImage { get { return drawItemImage; } set { drawItemImage = value; ButtonItemImage.Visible = value; } }
        public new bool EndEditOnTextChange { get { return base.EndEditOnTextChange; } set { base.EndEditOnTextChange = value; } }
        public new bool EndEditOnSelectedValueChange { get { return base.EndEditOnSelectedValueChange; } set { base.EndEditOnSelectedValueChange = value; } }


        /// <summary>
        /// default constructor
        /// </summary>
        public TransferEdit()
        {
            // nstaveni klavesoveho timeru
            keyPressTimer = new System.Windows.Forms.Timer();
            // Disabled until a key is pressed; it is restarted on every key press.
            keyPressTimer.Interval = iKeyPressInterval;
            keyPressTimer.Enabled = false;
            keyPressTimer.Tick += new EventHandler(_KeyPressTimer_Tick);

            // nejdulezitejsi vlastnost TransferEdit, trida zavedena pro nasledujici dve vlastnosti
            Properties.ValidateOnEnterKey = true;

            // dalsi vlastnosti, ktere se nastavi na zacatku
            Properties.AutoComplete = false; // nastavuje se false, aby se u teto instance DevExpress zbytecne nwevyhledaval ve View
            EndEditOnTextChange = false;
            // Text edits do not commit on their own; only picking an item ends the edit.
            EndEditOnSelectedValueChange = true;

            // vytvareni tlacitek
            ButtonAgenda = new EditorButton(ButtonPredefines.Glyph);
            ButtonAgenda.IsLeft = true;
            ButtonCombo = new EditorButton(ButtonPredefines.DropDown);
            ButtonList = new EditorButton(ButtonPredefines.Ellipsis);
            ButtonDelete = new EditorButton(ButtonPredefines.Delete);
            ButtonItemImage = new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, true, HorzAlignment.Center, null);
            // pridavani tlacitek k editoru
            Properties.Buttons.Clear();
            Properties.Buttons.Add(ButtonCombo);
            Properties.Buttons.Add(ButtonAgenda);
            Properties.Buttons.Add(ButtonList);
            Properties.Buttons.Add(ButtonDelete);
            Properties.Buttons.Add(ButtonItemImage);


            // nastaveni privatnich promennych
            EditValue = null;
            // The default of -1 means all categories, and it also becomes the current category.
            ListKodAgenda = new List<KodAgenda>() { (KodAgenda)(-1) };

            // prirazeni eventu
            KeyPress += new KeyPressEventHandler(TransferEdit_KeyPress);
            TextChanged += new EventHandler(TransferEditNew_TextChanged);
            ButtonClick += new ButtonPressedEventHandler(TransferEdit_ButtonClick);
            CloseUp += new CloseUpEventHandler(TransferEdit_CloseUp);
            DrawItem += new ListBoxDrawItemEventHandler(TransferEditNew_DrawItem);
        }

        static TransferEdit()
        {
            RepositoryItemTransferEdit.RegisterTransferEdit();
        }


        // metoda nastavuje objekt, ktery je zadan jako editor objekt. pokud je keyPressed nastaveno na false, pak je nastaven i message na false
        private void SetItem(EditRecord record, bool keyPressed)
        {
            // The timer restarts only when the user cleared the value by typing, so suggestions
            // reload for the empty text.
            keyPressTimer.Enabled = keyPressed && record == null;
            EditValue = record; // nejlepsi bude set

            // Text is set again because EditValue skips the update when the record is unchanged.
            Text = record == null ? string.Empty : record.GetDescription();
        }

        /// <summary>
        /// Empty text clears the value when deletion is allowed. An exact description match selects
        /// that record. Otherwise the full list dialog opens and validation fails.
        /// </summary>
        protected bool CheckValue()
        {
            // pokud se muze smazat a je prazdny, tak se nastavi hodnota null
            if (EnableDelete && Text.Trim().Length == 0)
            {
                SetItem(null, true); // akceptuje se, ze nema zadny zaznam
                return true;
            }

            ListRecord item = null;

            item = List.FindRecordByDescription(Text);

            if (item == null)
            {
                ShowTransferEditor(Guid.Empty, Text);
                return false;
            }

            // jinak se nastavi hodnota
            SetItem(item.EditRecord(), true);
            return true;
        }

        // metoda nastavuje obrazek v tlacitku pro cimz se odlisuji agendy
        private void SetButtonAgendaImage()
        {
            // Index 0 is treated like no image, and so are indexes outside the image list.
            if (this.Agenda.ImageIndex > 0 && this.Agenda.ImageIndex < ResourceManager.ObjectRM.SmallImages.Images.Count)
                ButtonAgenda.Image = ResourceManager.ObjectRM.SmallImages.Images[this.Agenda.ImageIndex];
            else ButtonAgenda.Image = null;
        }
        // nastavi visibility pro tlacitko Agenda
        private void SetButtonAgendaVisibility()
        {
            if (ButtonAgendaVisibleAlways)
            {
                ButtonAgenda.Visible = true;
                return;
            }
            // Cycling categories makes sense only when there is more than one.
            ButtonAgenda.Visible = ListKodAgenda.Count > 1;
        }

        private void RefreshEditorItems(bool OnKeyPress)
        {
            Properties.Items.Clear(); // nejdriv se vymaze predchozi obsah comboEditor

            string s = Text.Trim(); // polozka, kterou zada uzivatel
            var list = new List<ListRecord>();

            // pokud je aktualni klavesa onkeypress, tak se hleda 
            if (OnKeyPress && s.Length > 0)
            {
                list = AgendaPack.GetEditorRecords(iItemsCount, s);
            }
            else
                list = AgendaPack.GetEditorRecords(iItemsCount);
            foreach (ListRecord item in list)
                Properties.Items.Add(item.EditRecord());


            // nastaveni tlacitka
            ButtonCombo.Visible = true;
            Properties.TextEditStyle = TextEditStyles.Standard;
        }
        private void SetNextAgenda()
        {
            // nastaveni prepinani se provede jen pokud je v ListKodAgenda vic jak jedna agendy
            if (ListKodAgenda.Count > 1)
                keyPressed = keyPressedTotal = true;

            // Steps to the next category, wrapping back to the first after the last one.
            if (ListKodAgenda.IndexOf(CurrentAgenda) < ListKodAgenda.Count - 1)
                CurrentAgenda = ListKodAgenda[ListKodAgenda.IndexOf(CurrentAgenda) + 1];
            else CurrentAgenda = ListKodAgenda[0];
        }
        private void PopUp()
        {
            if (IsPopupOpen) ClosePopup(); else ShowPopup();
        }

        private void ShowTransferEditor(Guid id, string description)
        {
            // Opens with the given record preselected and the text used as the search description;
            // Guid.Empty preselects nothing.
            List.ShowTransferDialog(FindForm(), id, description);
            List.Focus();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            DoValidate();
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Text is checked only after the user has typed. Values set in code pass without
            // checking.
            e.Cancel = (keyPressedTotal) ? !CheckValue() : false;
            base.OnValidating(e);
        }

        private void TransferEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // List is never null once touched, because the getter creates the form; closing it
            // here keeps it from staying open past its owner. A close that was cancelled (a field
            // that failed its check) leaves the owner open, and the list stays for its picking.
            if (List == null || e.Cancel)
                return;
            List.Close();
        }

        private void TransferEditNew_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // kontroluje, jestli je povoleno malovani obrazku
            if (!DrawItemImage)
                return;

            // kontroluje se vstup do metody
            if (e.Item == null)
                return;
            EditRecord record = (EditRecord)e.Item;
            // Returning without setting Handled leaves default drawing for items without an image.
            if (record.ImageIndex < 0)
                return;

            // barvy pozadi a textu podle stavu polozky
            Color brushColor = (e.State == DrawItemState.Selected) ? SystemColors.MenuHighlight : Color.White;
            Color penColor = (e.State == DrawItemState.Selected) ? Color.White : Color.Black;
            // The image is drawn as it is, so no icon handle is created on a draw.
            Image image = ResourceManager.ObjectRM.SmallImages.Images[record.ImageIndex];


            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(brushColor), e.Bounds);
            e.Graphics.DrawImage(image, e.Bounds.X + 3, e.Bounds.Y, image.Width, image.Height);
            // The text starts 23 px in, leaving room for the icon drawn 3 px from the left edge.
            e.Graphics.DrawString(record.GetDescription(), e.Appearance.Font, e.Cache.GetSolidBrush(penColor), e.Bounds.X + 23, e.Bounds.Y);
            e.Handled = true;
        }

        private void TransferEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // pokud je enter (tj. prijet prvek) nebo je styl uzivatelsky, tak se neude udalost KeyPress
            if (e.KeyChar != '\r' && Properties.TextEditStyle == TextEditStyles.Standard)
            {
                keyPressed = true;
                keyPressedTotal = true;

                // Disabling and then enabling the timer restarts the 1000 ms countdown.
                keyPressTimer.Enabled = false;
                keyPressTimer.Enabled = true; // start odpocitavani
            }
        }
        private void TransferEditNew_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text when deletion is allowed removes the value immediately through
            // validation.
            if (EnableDelete && Text.Trim().Length == 0) // pokud se muze smazat
            {
                DoValidate(); // tady se vyvola vymazani hodnoty
            }
        }
        // reakce na kliknuti na tlacitka editoru
        private void TransferEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // ve zvlstnim pripade nejsou nactene polozky v editoru, a je nutne popnout, pak se nactou a zobrazi
            if (e.Button == this.ButtonCombo && Properties.Items.Count == 0)
            {
                RefreshEditorItems(false);
                ShowPopup();
            }
            if (e.Button == ButtonAgenda)
            {
                SetNextAgenda();
            }

            if (e.Button == ButtonList)
            {
                ShowTransferEditor(
                    (EditValue == null) ? Guid.Empty : EditValue.IdRecord,
                    Text);
            }
            if (e.Button == ButtonDelete)
            {
                SetItem(null, false); // setnuti hodnoty
            }
        }

        /// <summary>
        /// This handler is not attached in the constructor.
        /// </summary>
        private void TransferEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndex == -1)
                return;

            EditRecord item = (EditRecord)SelectedItem;
            SetItem(item, false);
        }
        private void TransferEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (!(e.Value is EditRecord)) return;
            SetItem(e.Value as EditRecord, false);
        }

        private void List_RecordTransfered(object sender, RecordTransferEventArgs e)
        {
            // pokud je zaznamu vic jak jeden, tak se vraci
            if (e.Records.Count != 1)
                return;

            SetItem(e.Records[0].EditRecord(), false);
        }

        // pri zmene viditelnosti se spusti refresh item
        private void List_VisibleChanged(object sender, EventArgs e)
        {
            // refresh se pouze provede pro zmeneny invisible, kdy to znamena, ze se mohly data zpracovat
            if (!List.Visible)
                RefreshEditorItems(true);
        }

        private void _KeyPressTimer_Tick(object sender, EventArgs e)
        {
            RefreshEditorItems(true);

            // The timer is one-shot: it stops after one load and then opens the popup.
            keyPressTimer.Enabled = false;
            ShowPopup();
        }

    }

}
