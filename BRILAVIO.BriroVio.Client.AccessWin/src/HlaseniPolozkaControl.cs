/*
 * Embedded editor for a list of HlaseniPolozka items, shown in two grids. When the host sets Data,
 * OnDataChange hands the list to DataSource, which subscribes to each item's ChangedData and
 * splits the items by Klavesa: below 10 go to the informace grid, 10 and above go to the preruseni
 * grid. Any item change is passed to the host through ThrowDataChangeEvent. The combo editors are
 * filled on Load. In the preruseni grid, the GHlaseni cell is set by picking a record from a
 * lazily created select-mode list, or cleared with a second button.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;


namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class HlaseniPolozkaControl : EmbeddedControl
    {
        protected override System.Type Type
        {
            get { return typeof(HlaseniPolozkaControl); }
        }

        BindingSource bindingSourceInformace;
        /// <summary>
        /// Created on first access, and bound to the grid at that moment, so the grid is given its
        /// DataSource only once.
        /// </summary>
        private BindingSource BindingSourceInformace
        {
            get
            {
                if (bindingSourceInformace == null)
                {
                    bindingSourceInformace = new BindingSource();
                    gdcInformace.DataSource = bindingSourceInformace;
                }
                return bindingSourceInformace;
            }
        }

        BindingSource bindingSourcePreruseni;
        /// <summary>
        /// Same lazy pattern as BindingSourceInformace, but for the preruseni grid.
        /// </summary>
        private BindingSource BindingSourcePreruseni
        {
            get
            {
                if (bindingSourcePreruseni == null)
                {
                    bindingSourcePreruseni = new BindingSource();
                    gdcPreruseni.DataSource = bindingSourcePreruseni;
                }
                return bindingSourcePreruseni;
            }
        }

        bool editable;

        List<HlaseniPolozka> dataSource;
        private List<HlaseniPolozka> DataSource
        {
            get { return dataSource; }
            // The same reference is ignored, and the value must not be null because InitData
            // enumerates it. Handlers are attached before binding. Each grid gets a new filtered
            // list, so adding or removing rows in a grid leaves DataSource unchanged, while edits
            // reach the shared item objects. For example, Klavesa 9 goes to informace and Klavesa
            // 10 goes to preruseni.
            set
            {
                if (dataSource == value) return;
                dataSource = value;
                InitData();
                BindingSourceInformace.DataSource = DataSource.Where(item => item.Klavesa < 10).ToList();
                BindingSourcePreruseni.DataSource = DataSource.Where(item => item.Klavesa >= 10).ToList();
            }
        }

        public HlaseniPolozkaControl()
        {
            InitializeComponent();
            // The editable field starts out false, so this assignment gets past the setter's
            // equality guard and makes both grids editable.
            EditAble = true;
        }

        private void InitControls()
        {
            rpsInfoIceKlavesa.Items.Clear();
            // The informace key combo must be filled first, because the preruseni key combo below
            // copies its items from it.
            rpsInfoIceKlavesa.Items.AddRange(HlaseniPolozkaRepositories.KlavesaRepository.Items);

            rpsPreIceKlavesa.Items.Clear();
            rpsPreIceKlavesa.Items.AddRange(rpsInfoIceKlavesa.Items);

            rpsInfoIceTyp.Items.Clear();
            // Localized captions mapped to the three HlaseniPolozkaZarovnani values stored in the
            // Zarovnani column.
            rpsInfoIceTyp.Items.AddRange(new[]
                                       {
                                           new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Zarovnat0"), HlaseniPolozkaZarovnani.Vlevo),
                                           new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Zarovnat1"), HlaseniPolozkaZarovnani.Vpravo),
                                           new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Zarovnat2"), HlaseniPolozkaZarovnani.NaStred)
                                       });
            rpsPreIceTemp.Items.Clear();
            rpsPreIceTemp.Items.AddRange(HlaseniPolozkaRepositories.TypRepository.Items);

            rpsPreIceTyp.Items.Clear();
            rpsPreIceTyp.Items.AddRange(HlaseniPolozkaRepositories.SmerRepository.Items);
        }

        private void InitData()
        {
            // Every item's change event is routed to HlaseniPolozka_ChangedData, which raises the
            // control's data-change event.
            foreach (HlaseniPolozka item in DataSource)
                item.ChangedData += new BaseObjectPropertyChangeEvent(HlaseniPolozka_ChangedData);
        }

        private void HlaseniPolozkaControl_Load(object sender, System.EventArgs e)
        {
            InitControls();
        }

        void HlaseniPolozka_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            ThrowDataChangeEvent();
        }

        private void rpsHlaseniPolozka_EditValueChanged(object sender, System.EventArgs e)
        {
            // Posting both grids commits the edited value to the item at once, so ChangedData
            // fires without waiting for the cell to lose focus.
            gdvInformace.PostEditor();
            gdvPreruseni.PostEditor();
        }

        private void treGlobalHlaseni_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        protected override string GetPrvekAlias()
        {
            return "HlaseniPolozka";
        }

        protected override string GetCaption()
        {
            // With the alias "HlaseniPolozka" the key becomes
            // "AgendaItemPrvek_Hlaseni_HlaseniPolozka". If that resource is missing, the alias
            // itself is returned.
            string headerName = string.Format("AgendaItemPrvek_Hlaseni_{0}", GetPrvekAlias());
            headerName = ResourceManager.ObjectRM.GetString(headerName);
            return headerName ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Data must be a List<HlaseniPolozka>; any other type makes the cast throw.
            DataSource = (List<HlaseniPolozka>)Data;
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {

        }

        public override bool EditAble
        {
            get { return editable; }
            set
            {
                // Skipping an unchanged value avoids setting the grid options again.
                if (value == editable) return;
                editable = value;
                gdvInformace.OptionsBehavior.Editable = value;
                gdvPreruseni.OptionsBehavior.Editable = value;
            }
        }

        private void rpbGlobalHlaseni_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The focused row is read before either button is handled, because the clear branch
            // writes to it.
            HlaseniPolozka item = (HlaseniPolozka)gdvPreruseni.GetFocusedRow();
            //Transfer
            if (e.Button == ((ButtonEdit)sender).Properties.Buttons[0])
            {
                TransferList.ShowDialog(this);
                TransferList.Focus();
            }
            if (e.Button == ((ButtonEdit)sender).Properties.Buttons[1])
            {
                // After clearing, the row is updated, posted and refreshed so the grid shows the
                // empty value.
                item.GHlaseni = null;
                gdvPreruseni.UpdateCurrentRow();
                gdvPreruseni.PostEditor();
                gdvPreruseni.RefreshData();
            }
        }

        frmList transferList;
        /// <summary>
        /// A single form is kept and reused, so the transfer handler is subscribed only once for
        /// every later click.
        /// </summary>
        private frmList TransferList
        {
            get
            {
                if (transferList == null)
                {
                    transferList = new frmList(BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.GlobalniHlaseni), ListFormShowState.SelectMode);
                    transferList.OnRecordTransfer += transferList_OnRecordTransfer;
                }
                return transferList;
            }
        }
        void transferList_OnRecordTransfer(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventArgs e)
        {
            // Only a selection of exactly one record is applied; none or several is ignored.
            if (e.Records.Count != 1) return;
            HlaseniPolozka item = (HlaseniPolozka)gdvPreruseni.GetFocusedRow();
            // The picked record is turned into a GlobalniHlaseni through EditRecord and stored on
            // the row that has focus in the preruseni grid.
            item.GHlaseni = (GlobalniHlaseni)e.Records[0].EditRecord();
            gdvPreruseni.UpdateCurrentRow();
            gdvPreruseni.PostEditor();
            gdvPreruseni.RefreshData();
        }

        private void gdvPreruseni_ShowingEditor(object sender, CancelEventArgs e)
        {    // nedovol editovat info x preruseni u ztracenych klaves
            // Only the Smer column is blocked; other columns follow the grid's usual edit rules.
            if (gdvPreruseni.FocusedColumn == colPreTyp)
                e.Cancel = !((HlaseniPolozka)gdvPreruseni.GetRow(gdvPreruseni.FocusedRowHandle)).Pouzito;
        }

        private void gdvPreruseni_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {   // vyznaci neaktivni (nepouzite) kalvesy kursivou
            // A new italic Font is built from the current appearance each time such a cell is
            // drawn.
            if ((e.Column == colPrePopis) && !((HlaseniPolozka)gdvPreruseni.GetRow(e.RowHandle)).Pouzito)
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Italic);
        }

    }

}
