/*
 * Edit form for identifier records, the first numbered line of which opens the file. It listens to
 * the current record's ChangedData so the state combo, dependent editors and visibility follow
 * edits. It also subscribes to the shared reader manager's read event in the constructor and
 * detaches in Dispose. A card read into a new or copied record fills its internal number and
 * technology. Any other read is passed on to the owning identifier list. The constructor must fill
 * the items dictionary before OnEditRecordChange runs, because every refresh indexes into it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.BaseObjects;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;

using ImageComboBoxEdit = BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmEditIdentifikator : frmEdit
    {
        /// <summary>
        /// The record whose ChangedData is currently subscribed; it is kept so the handler can be
        /// removed when another record is loaded.
        /// </summary>
        Identifikator identifikator = null;
        /// <summary>
        /// Editor items keyed by property name; the keys are also matched against changed property
        /// names in identifikator_ChangedData.
        /// </summary>
        Dictionary<string, LayoutControlEditItem> items = null;
        /// <summary>
        /// Set only when the access-rights editor sits in an embedded group; otherwise it stays
        /// null and the group's visibility is left alone.
        /// </summary>
        LayoutEmbeddedControlGroup pristupControlTabPage = null;
        IContainer components = null;

        public frmEditIdentifikator(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            InitializeComponent();

            items = new Dictionary<string, LayoutControlEditItem>();
            items.Add("Stav", GetLayoutControlEditItemByPropertyName("Stav"));
            items.Add("PlatnostOd", GetLayoutControlEditItemByPropertyName("PlatnostOd"));
            items.Add("PlatnostDo", GetLayoutControlEditItemByPropertyName("PlatnostDo"));
            items.Add("Blokace", GetLayoutControlEditItemByPropertyName("Blokace"));
            items.Add("Drzitel", GetLayoutControlEditItemByPropertyName("Drzitel"));
            items.Add("PristupPravoIdentifikator", GetLayoutControlEditItemByPropertyName("PristupPravoIdentifikator"));
            if (items["PristupPravoIdentifikator"].Parent is LayoutEmbeddedControlGroup)
                pristupControlTabPage = (LayoutEmbeddedControlGroup)items["PristupPravoIdentifikator"].Parent;
            
            // ObjectSM is one shared manager, so this subscription must be paired with the removal
            // in Dispose.
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead += new IdentifikatorReadEventHandler(ObjectSM_OnIdentifikatorRead);
            SnimacManagerControl.ObjectSM.Start();
        }

        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            // Detaching from the previous record stops its later changes from refreshing this
            // form.
            if (identifikator != null)
                identifikator.ChangedData -= new BaseObjectPropertyChangeEvent(identifikator_ChangedData);

            identifikator = (Identifikator)editRecord;

            if (identifikator != null)
                identifikator.ChangedData += new BaseObjectPropertyChangeEvent(identifikator_ChangedData);

            // Visibility, state choices and editability are all recomputed for the new record on
            // every switch.
            RefreshVisibility();
            RefreshStavItems();
            RefreshEnabled();
        }

        private void RefreshEnabled()
        {
            // The internal number can be typed only on a new record; existing records show it
            // read-only.
            GetLayoutControlEditItemByPropertyName("InterniCislo").SetEditAbleSystem(EditRecord.IsNew);
        }

        void identifikator_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // A change of state rebuilds the combo's choices. Any other tracked property is
            // re-read into its editor unless that editor has focus, so the user's own typing is
            // not overwritten.
            if (e.PropertyName == "Stav")
                RefreshStavItems();
            // The state clears the holder, validity and block: their editors show it (Mono's binding
            // refreshes no other editor, so a state's next EndCurrentEdit wrote the old holder back).
            else if (items.ContainsKey(e.PropertyName) && items[e.PropertyName].Control.UserControl.DataBindings.Count > 0
                && !items[e.PropertyName].Control.UserControl.ContainsFocus)
                items[e.PropertyName].Control.UserControl.DataBindings[0].ReadValue();

            // Visibility is refreshed after every property change, not only after a state change.
            RefreshVisibility();
        }

        void RefreshVisibility()
        {
            // History records keep their layout untouched.
            if (identifikator.History) return;

            // Definice viditelných prvků
            items["PlatnostOd"].SetVisibleSystem(identifikator.Stav != IdentifikatorStav.Zruseno);
            items["PlatnostDo"].SetVisibleSystem(identifikator.Stav != IdentifikatorStav.Zruseno);
            items["Blokace"].SetVisibleSystem(identifikator.Stav != IdentifikatorStav.Zruseno);
            items["Drzitel"].SetVisibleSystem(identifikator.Stav != IdentifikatorStav.Zruseno);
            // The cancelled state hides validity, block and holder and shows access rights; every
            // other state does the reverse.
            items["PristupPravoIdentifikator"].SetVisibleSystem(identifikator.Stav == IdentifikatorStav.Zruseno);

            // The tab is hidden when none of its items stays visible. For example, outside the
            // cancelled state it is hidden if access rights was its only item.
            if (pristupControlTabPage != null)
                pristupControlTabPage.Visibility = (pristupControlTabPage.CountOfAlwaysVisibleLayoutControlEditItems == 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
        }

        /// <summary>
        /// Rebuilds the state choices from scratch. The issued state is offered only while the
        /// record is already in it; otherwise only normal, lost and cancelled remain, so a record
        /// cannot be moved back into issued through this combo.
        /// </summary>
        void RefreshStavItems()
        {
            ((ImageComboBoxEdit)items["Stav"].Control).Properties.Items.Clear();
            if (identifikator.Stav == IdentifikatorStav.Vydani)
                ((ImageComboBoxEdit)items["Stav"].Control).Properties.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_0"),(int)IdentifikatorStav.Normalni,-1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_1"),(int)IdentifikatorStav.Vydani,-1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_2"),(int)IdentifikatorStav.Ztraceno,-1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_3"),(int)IdentifikatorStav.Zruseno,-1)
                });
            else
                ((ImageComboBoxEdit)items["Stav"].Control).Properties.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_0"),(int)IdentifikatorStav.Normalni,-1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_2"),(int)IdentifikatorStav.Ztraceno,-1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_3"),(int)IdentifikatorStav.Zruseno,-1)
                });
        }

        #region Zpracování načítání snímače

        private void ObjectSM_OnIdentifikatorRead(object sender, IdentifikatorReadEventArgs e)
        {
            // Every open identifier form receives the same shared event, so only the active form
            // reacts.
            if (Form.ActiveForm != this) return;

            // A master card only shows its own message and fills nothing.
            if (e.IsMasterCard)
            {
                SnimacManagerControl.MasterCardMessageBox();
                return;
            }

            Identifikator id = e.Id;

            // An identifier that already exists is reported and ignored.
            if (!id.IsNew)
            {
                XtraMessageBox.Show(
                    ResourceManager.ObjectRM.GetString("Access_Identifikator_ExistInterniCislo"),
                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                return;
            }

            // Only a new or copied record takes the read values. For an existing record, the read
            // is forwarded to the parent identifier list.
            if (EditRecord.IsNew || EditRecord.IsNewCopy)
            {
                if (((BaseObject)id).IsNew)
                {
                    LayoutControlEditItem controlInterniCislo = GetLayoutControlEditItemByPropertyName("InterniCislo");
                    LayoutControlEditItem controlTechnologie = GetLayoutControlEditItemByPropertyName("Technologie");
                    // All four objects must be present before the editors are cast and written.
                    if (controlInterniCislo != null && controlInterniCislo.Control != null && controlInterniCislo.Control.UserControl != null &&
                        controlTechnologie != null && controlTechnologie.Control != null && controlTechnologie.Control.UserControl != null)
                    {
                        TextEdit textEdit = (TextEdit)controlInterniCislo.Control.UserControl;
                        ImageComboBoxEdit imageComboBoxEdit = (ImageComboBoxEdit)controlTechnologie.Control.UserControl;

                        // An empty internal number is filled without asking. A different one is
                        // replaced only after the user answers Yes. An equal one is left as is.
                        // For example, current A1 and read B2 prompts, while current B2 and read
                        // B2 does nothing.
                        if (string.IsNullOrEmpty(((EditRecord as Identifikator).InterniCislo)) || ((EditRecord as Identifikator).InterniCislo != id.InterniCislo
                            && XtraMessageBox.Show(
                            string.Format(ResourceManager.ObjectRM.GetString("Access_Identifikator_NahraditInterniCislo"), id.InterniCislo),
                            ResourceManager.ObjectRM.GetString("ApplicationName"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                        {
                            // The values are written to the editors rather than to the record
                            // directly.
                            textEdit.EditValue = id.InterniCislo;
                            imageComboBoxEdit.EditValue = id.Technologie;
                        }
                    }
                }
            }
            else
                (ParentList as frmListIdentifikator).SnimacManager_IdentifikatorRead(this, e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Without this removal the shared manager would keep calling into a disposed form.
            if (disposing)
                SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= new IdentifikatorReadEventHandler(ObjectSM_OnIdentifikatorRead);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font-based scaling and a 792 by 573 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 573);
            this.Name = "frmEditKomunikacniLinka";
            this.Text = "frmEditKomunikacniLinka";
            this.ResumeLayout(false);
        }
    }
}
