/*
 * Lets the user pick one of the supplied list or edit layouts from a drop-down and delete it
 * through FormManagerClient. The constructor fills the combo box in the order of currentItems, and
 * the draw handler relies on that same order to grey out layouts owned by another user. Clicking
 * OK runs Execute, which warns if nothing is selected, sends the delete for the selected layout
 * and current user, and sets DialogResult from the returned result.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public partial class frmDialogListOrEditLayoutDelete : frmDialog
    {

        #region    PRIVATE PROPERTIES

        private FormLayoutInfo layoutInfo;
        /// <summary>
        /// Its indexes must stay aligned with the combo box items, since cbeNazev_DrawItem looks
        /// entries up by the drawn item's position.
        /// </summary>
        private List<ListOrEditLayoutItem> currentItems;

        #endregion PRIVATE PROPERTIES

        #region    PROPERTIES

        protected override Type Type { get { return typeof(frmDialogListOrEditLayoutDelete); } }

        #endregion PROPERTIES.

        #region    CONSTRUCTORS

        public frmDialogListOrEditLayoutDelete(int iconImageIndex, FormLayoutInfo layoutInfo, List<ListOrEditLayoutItem> currentItems)
        {
            InitializeComponent();

            this.IconImageIndex = iconImageIndex;
            this.layoutInfo = layoutInfo;
            this.currentItems = currentItems;
            foreach (ListOrEditLayoutItem layoutItem in this.currentItems)
                this.cbeName.Properties.Items.Add(layoutItem);

            OnConstructor();
        }

        #endregion CONSTRUCTORS

        #region     PRIVATE METHODS

        private bool DataInserted()
        {
            // SelectedItem stays null until the user picks an entry, because the text editor is
            // hidden and no item is preselected.
            return !(cbeName.SelectedItem == null);
        }

        private void Execute()
        {
            if (DataInserted() == false)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutDelete"),
                                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Returns without setting DialogResult, so the dialog stays open for another
                // choice.
                return;
            }

            ExecListOrEditLayoutResult result = ExecListOrEditLayoutResult.Exec;
                
            FormManagerClient fmClient = new FormManagerClient();
            // Deletes by the selected item's IdLayout on behalf of the current user; the returned
            // result tells whether deletion was allowed.
            result = fmClient.DeleteListOrEditLayoutItem(((ListOrEditLayoutItem)cbeName.SelectedItem).IdLayout, AppManager.ObjectAM.IdUser); 
           
            // Setting DialogResult on a modal form closes it; OK is the default, so any result
            // without a case closes the dialog as a success.
            DialogResult = DialogResult.OK;

            switch (result)
            {
                case ExecListOrEditLayoutResult.ExecNotEditable:
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableDelete"),
                                            ResourceManager.ObjectRM.GetString("ApplicationName"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // A layout that cannot be edited is reported and the dialog closes with Cancel
                    // instead.
                    DialogResult = DialogResult.Cancel;
                    break;

                case ExecListOrEditLayoutResult.Exec:
                    DialogResult = DialogResult.OK;
                    break;
            }
        }

        #endregion PRIVATE METHODS.

        #region    EVENTS

        private void cbeNazev_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // A negative index means no real item is being drawn, so there is nothing to look up.
            if (e.Index < 0) return;
            // Items owned by another user are drawn in silver but remain selectable.
            if (this.currentItems[e.Index].IdUzivatel != AppManager.ObjectAM.IdUser)
                e.Appearance.ForeColor = Color.Silver;            
        }

        private void sbtOK_Click(object sender, EventArgs e)
        {
            Execute();
        }

        #endregion EVENTS
    }
}
