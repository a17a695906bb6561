/*
 * Event handlers and helper checks for a tabbed wizard dialog that edits a messenger definition
 * held in DataSource. Switching tabs builds pages through InitPage, and GetChangedDefPartTypes
 * later maps the built page indexes to the definition parts they cover. Change notifications from
 * the data model arrive in DataSource_ChangedData, which toggles editors, refreshes trees and
 * spreads tree option choices to related nodes. The shared bGroupEdit and bClick flags keep that
 * spreading from re-entering itself. Checkbox handlers for the address-point action write the
 * chosen output and action into DataSource.Global, and the finish button closes with OK only when
 * GetIncorrectPages returns empty text, which also lets FormClosing skip its confirmation.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using BRILAVIO.BriroVio.Client.Access;
    using BRILAVIO.BriroVio.Client.Access.Events;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using BRILAVIO.BriroVio.Client.GlobalWin.Events;
    using BRILAVIO.Controls.DevExpr.XtraEditors;
    using BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid;
    using BRILAVIO.Controls.DevExpr.XtraTab;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

    public partial class frmDialogMessengerDefinice : frmDialog
    {
        /// <summary>
        /// True when at least one Hw item of the currently selected DataSource.Global.TypHw has
        /// Option 1 or 3; items with Option 0 or 2, or of another type, do not count.
        /// </summary>
        private bool GetHW()
        {
            return DataSource.Hw.Where(item => item.Typ == DataSource.Global.TypHw && (item.Option == 1 || item.Option == 3)).ToList().Count > 0;
        }

        /// <summary>
        /// True when any address point has Option 1 or 3, the same test GetHW uses but without a
        /// type filter; an empty collection gives false.
        /// </summary>
        private bool GetAdresovyBod()
        {
            return DataSource.AdresoveBody.Where(item => item.Option == 1 || item.Option == 3).ToList().Count > 0;
        }

        /// <summary>
        /// True when any device manager has Option 1 or 3; an empty collection gives false.
        /// </summary>
        private bool GetSpravceZarizeni()
        {
            return DataSource.SpravciZarizeni.Where(item => item.Option == 1 || item.Option == 3).ToList().Count > 0;
        }

        /// <summary>
        /// True when at least one logical input binding has a non-null Negace value.
        /// </summary>
        private bool GetLogickeVazbyVstupu()
        {
            return DataSource.LogickeVazbyVstupu.Where(item => item.Negace != null).ToList().Count > 0;
        }

        /// <summary>
        /// Akce.DbValue is a flag string with one character per action, indexed by the enum's
        /// integer value; for example DbValue "01000" with an action whose value is 1 reads "1" and
        /// returns true. The string must be at least (int)typAkce + 1 characters long, or Substring
        /// throws.
        /// </summary>
        private bool GetAkce(Akce typAkce)
        {
            return DataSource.Global.Akce.DbValue.Substring((int)typAkce, 1) == "1";
        }

        /// <summary>
        /// Tells whether the settings of one action are complete: the address-point action needs an
        /// output device id, and the other listed actions rely on their own Valid property. Any
        /// enum value not listed returns false.
        /// </summary>
        private bool CheckAkce(Akce typAkce)
        {
            bool isValid = false;
            switch (typAkce)
            {
                case Akce.AkceNaAdresovyBod:
                    isValid = DataSource.Global.AkceAdresovyBodIdVystupniZarizeni != null;
                    break;
                case Akce.SpustitAplikaci:
                    isValid = DataSource.Global.AkceAplikace.Valid;
                    break;
                case Akce.ZaslatEmail:
                    isValid = DataSource.Global.AkceEmail.Valid;
                    break;
                case Akce.ZaslatZpravuNaPC:
                    isValid = DataSource.Global.AkceZpravaPc.Valid;
                    break;
                case Akce.PoslatDataTcpIp:
                    isValid = DataSource.Global.AkceDataTcpIp.Valid;
                    break;
            }
            return isValid;
        }
        /// <summary>
        /// Turns the indexes of pages built so far into the definition parts that need saving.
        /// Pages 1 and 8 give both the events/logical-bindings part and the Akce part, and page 7
        /// also gives the events part, so a part can appear more than once. For example, built
        /// pages {0, 7, 8} give ZpusobZpracovani, Udalosti_LogickeVazbyVstupu,
        /// Udalosti_LogickeVazbyVstupu, Akce. Page 3 adds nothing.
        /// </summary>
        public List<MessengerDefiniceDefPartType> GetChangedDefPartTypes()
        {
            List<MessengerDefiniceDefPartType> defTypes = new List<MessengerDefiniceDefPartType>();
            if (InitializedPageIndexes.Contains(0))
            {
                defTypes.Add(MessengerDefiniceDefPartType.ZpusobZpracovani);
            }
            if (InitializedPageIndexes.Contains(1) || InitializedPageIndexes.Contains(8))
            {
                defTypes.Add(MessengerDefiniceDefPartType.Udalosti_LogickeVazbyVstupu);
            }
            if (InitializedPageIndexes.Contains(2))
            {
                defTypes.Add(MessengerDefiniceDefPartType.Objekty);
            }
            if (InitializedPageIndexes.Contains(4))
            {
                defTypes.Add(MessengerDefiniceDefPartType.AdresoveBody);
            }
            if (InitializedPageIndexes.Contains(5))
            {
                defTypes.Add(MessengerDefiniceDefPartType.SpravciZarizeni);
            }
            if (InitializedPageIndexes.Contains(6))
            {
                defTypes.Add(MessengerDefiniceDefPartType.Zony);
            }
            if (InitializedPageIndexes.Contains(7))
            {
                defTypes.Add(MessengerDefiniceDefPartType.Udalosti_LogickeVazbyVstupu);
            }
            if (InitializedPageIndexes.Contains(1) || InitializedPageIndexes.Contains(8))
            {
                defTypes.Add(MessengerDefiniceDefPartType.Akce);
            }
            return defTypes;
        }

        private void CleanData()
        {
        }

        private void CleanData(int PageIndex)
        {
        }
        /// <summary>
        /// Scans the checkboxes in gpAkceAbVystup, keeping the last checked one and the first
        /// enabled one. If the checked output has become disabled, the first enabled output is
        /// checked instead. The code expects the group to hold at least one checked and one enabled
        /// checkbox.
        /// </summary>
        private void CheckAkceAdresovyBodVystup()
        {
            BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAdresovyBodVystup = null;
            BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAdresovyBodVystupCheck = null;
            BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAdresovyBodVystupEnable = null;
            foreach (Control cnt in gpAkceAbVystup.Controls)
            {
                if (cnt is BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)
                {
                    cheAkceAdresovyBodVystup = (BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)cnt;
                    if (cheAkceAdresovyBodVystup.Checked)
                    {
                        cheAkceAdresovyBodVystupCheck = cheAkceAdresovyBodVystup;
                    }
                    if (cheAkceAdresovyBodVystupEnable == null && cheAkceAdresovyBodVystup.Enabled)
                    {
                        cheAkceAdresovyBodVystupEnable = cheAkceAdresovyBodVystup;
                    }
                }
            }
            if (cheAkceAdresovyBodVystupCheck.Enabled == false)
            {
                cheAkceAdresovyBodVystupEnable.Checked = true;
            }
        }

        /// <summary>
        /// Dispatches on the dotted property path of the change. Global.* paths enable editors or
        /// refresh dependent trees and pages. *.Option paths spread a tree selection to related
        /// nodes.
        /// </summary>
        private void DataSource_ChangedData(object sender, MessengeDefinicePropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Global.TypObjekt")
            {
                RefreshTreeObjekt();
            }

            if (e.PropertyName == "Global.TypHw")
            {
                RefreshTreeHw();
            }

            if (e.PropertyName == "Global.CasoveOmezeniDatum")
            {
                dteCoDatumOd.Enabled = dteCoDatumDo.Enabled = (bool)DataSource.Global.CasoveOmezeniDatum;
            }

            if (e.PropertyName == "Global.CasoveOmezeniCas")
            {
                tmeCoCasOd.Enabled = tmeCoCasDo.Enabled = (bool)DataSource.Global.CasoveOmezeniCas;
            }

            if (e.PropertyName == "Global.CasoveOmezeniDenTyden")
            {
                clbCoDen.Enabled = (bool)DataSource.Global.CasoveOmezeniDenTyden;
            }

            if (e.PropertyName == "Global.IdRidiciMulticon")
            {
                RefresPage_LogickeVazbyVstupu();
            }

            if (e.PropertyName == "Global.AkceAdresovyBodIdVystupniZarizeni")
            {
                RefresPage_AkceAdresovyBod();
            }

            // Spreading runs only for a change made by a click in trlUdalost, because
            // trlUdalost_Click sets bClick. bGroupEdit stays set while SetUdalostChilds and
            // SetUdalostParents change other items, so their own notifications re-enter this
            // handler and return at once. bClick is cleared afterwards so changes made by code do
            // not spread. Returning early also skips the RefreshButtons call at the end.
            if (e.PropertyName == "Udalost.Option")
            {
                if (bGroupEdit || !bClick)
                    return;

                bGroupEdit = true;
                Cursor.Current = Cursors.WaitCursor;
                trlUdalost.BeginUpdate();

                SetUdalostChilds((MessengerDefiniceUdalostItem)e.Propertydata);
                SetUdalostParents((MessengerDefiniceUdalostItem)e.Propertydata);
                trlUdalost.EndUpdate();

                bGroupEdit = false;
                bClick = false;
            }

            // The same guard pattern is used for the four option trees: the focused node's new
            // option is passed on through SetOptionNode, inside BeginUpdate/EndUpdate so the tree
            // repaints once.
            if (e.PropertyName == "Objekt.Option")
            {
                if (bGroupEdit)
                    return;

                bGroupEdit = true;
                Cursor.Current = Cursors.WaitCursor;

                trlObjekt.BeginUpdate();
                SetOptionNode(trlObjekt.FocusedNode);
                trlObjekt.EndUpdate();

                bGroupEdit = false;
            }

            if (e.PropertyName == "Hw.Option")
            {
                if (bGroupEdit)
                    return;

                bGroupEdit = true;
                Cursor.Current = Cursors.WaitCursor;

                trlHW.BeginUpdate();
                SetOptionNode(trlHW.FocusedNode);
                trlHW.EndUpdate();

                bGroupEdit = false;
            }

            if (e.PropertyName == "AdresovyBod.Option")
            {
                if (bGroupEdit)
                    return;

                bGroupEdit = true;
                Cursor.Current = Cursors.WaitCursor;

                trlAdresovyBod.BeginUpdate();
                SetOptionNode(trlAdresovyBod.FocusedNode);
                trlAdresovyBod.EndUpdate();

                bGroupEdit = false;
            }
            if (e.PropertyName == "SpravceZarizeni.Option")
            {
                if (bGroupEdit)
                    return;

                bGroupEdit = true;
                Cursor.Current = Cursors.WaitCursor;

                trlSpravceZarizeni.BeginUpdate();
                SetOptionNode(trlSpravceZarizeni.FocusedNode);
                trlSpravceZarizeni.EndUpdate();

                bGroupEdit = false;
            }

            // Runs after every handled or unhandled property change so the navigation buttons
            // follow the current data.
            RefreshButtons();
        }

        /// <summary>
        /// Pushes the editor value into the bound data at once, so the data model raises its change
        /// notification on each edit instead of when the cell loses focus.
        /// </summary>
        private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            trlObjekt.PostEditor();
            trlHW.PostEditor();
            trlAdresovyBod.PostEditor();
            trlSpravceZarizeni.PostEditor();
            gdvZona.PostEditor();
            gdvLogickeVazbyVstupu.PostEditor();
        }

        /// <summary>
        /// For the value column the default editor is disposed and replaced by a three-state
        /// checkbox captioned with the event's Nazev. AllowGrayed lets a null Option show as
        /// indeterminate.
        /// </summary>
        private void trlUdalost_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column == tlcUdalostValue)
            {
                e.RepositoryItem.Dispose();
                e.RepositoryItem = new RepositoryItemCheckEdit();
                ((RepositoryItemCheckEdit)e.RepositoryItem).Caption = ((MessengerDefiniceUdalostItem)trlUdalost.GetDataRecordByNode(e.Node)).Nazev;
                ((RepositoryItemCheckEdit)e.RepositoryItem).AllowGrayed = true;
                ((RepositoryItemCheckEdit)e.RepositoryItem).AutoHeight = false;
                ((RepositoryItemCheckEdit)e.RepositoryItem).GlyphAlignment = HorzAlignment.Near;
            }
        }

        /// <summary>
        /// Only a click on a node's state image or cell changes the value. Option cycles null →
        /// true → false → true. bClick is set before the assignment so the change notification it
        /// raises is treated as a user click and spread through the tree.
        /// </summary>
        private void trlUdalost_Click(object sender, EventArgs e)
        {
            TreeListHitInfo hitInfo = trlUdalost.CalcHitInfo(trlUdalost.PointToClient(MousePosition));
            if (hitInfo.Node == null)
                return;

            if (hitInfo.HitInfoType != HitInfoType.StateImage && hitInfo.HitInfoType != HitInfoType.Cell)
                return;


            MessengerDefiniceUdalostItem udalostItem = (MessengerDefiniceUdalostItem)trlUdalost.GetDataRecordByNode(hitInfo.Node);
            bClick = true;
            if (!udalostItem.Option.HasValue)
            {
                udalostItem.Option = true;
                return;
            }

            udalostItem.Option = !udalostItem.Option;
        }

        /// <summary>
        /// Trims the option combo of the four option trees before it is shown. On a root node,
        /// items at index 2 are removed twice, which drops the third and fourth items. On a child
        /// node the parent's option is folded to 0 or 1 (2 becomes 0, 3 becomes 1). A result of 0
        /// removes item 3, otherwise item 2 is removed. For example, a parent Option of 3 folds to
        /// 1 and removes item 2. The combo must hold at least four items.
        /// </summary>
        private void Tree_ShownEditor(object sender, EventArgs e)
        {
            EditControlTree tree = (EditControlTree)sender;
            if (tree.FocusedColumn.FieldName != "Option")
                return;

            DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit = (DevExpress.XtraEditors.ImageComboBoxEdit)tree.ActiveEditor;
            if (tree.FocusedNode.ParentNode == null)
            {
                imageComboBoxEdit.Properties.Items.RemoveAt(2);
                imageComboBoxEdit.Properties.Items.RemoveAt(2);
                return;
            }

            Object record = tree.GetDataRecordByNode(tree.FocusedNode.ParentNode);
            int option = 0;
            if (tree == trlObjekt)
            {
                option = ((MessengerDefiniceObjektItem)record).Option;
            }
            else if (tree == trlHW)
            {
                option = ((MessengerDefiniceHwItem)record).Option;
            }
            else if (tree == trlAdresovyBod)
            {
                option = ((MessengerDefiniceAdresovyBodItem)record).Option;
            }
            else if (tree == trlSpravceZarizeni)
            {
                option = ((MessengerDefiniceSpravceZarizeniItem)record).Option;
            }

            if (option > 1)
                option -= 2;

            imageComboBoxEdit.Properties.Items.RemoveAt(option == 0 ? 3 : 2);
        }

        /// <summary>
        /// The second button (index 1) of each date editor clears its bound date to null.
        /// </summary>
        private void dteCoDatum_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button == ((RepositoryItemButtonEdit)dteCoDatumOd.Properties).Buttons[1])
                DataSource.Global.CasoveOmezeniDatumOd = null;
            if (e.Button == ((RepositoryItemButtonEdit)dteCoDatumDo.Properties).Buttons[1])
                DataSource.Global.CasoveOmezeniDatumDo = null;
        }

        /// <summary>
        /// Rows with a handle above 0 get the resource caption. Handle 0 and negative handles show
        /// nothing.
        /// </summary>
        private void gdvLogickeVazbyVstupu_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.DisplayText = e.RowHandle > 0 ? ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LogickeVazbyVstupuRowIndicator") : string.Empty;
        }

        /// <summary>
        /// Choosing an antipassback door output disables switch-off, switch-on and toggle and
        /// enables the automatic-mode actions; other outputs do the reverse. The duration editor is
        /// enabled only for a switch-off, switch-on or toggle action without antipassback. The
        /// output matching the sender is then written to the definition.
        /// </summary>
        private void AkceAb_Vystup_CheckedChanged(object sender, EventArgs e)
        {
            bool bApb = cheAkceAb_ApbDr1.Checked || cheAkceAb_ApbDr2.Checked;
            cheAkceAb_Vypnout.Enabled = cheAkceAb_Zapnout.Enabled = cheAkceAb_Prepnout.Enabled = !bApb;
            cheAkceAb_ArVypnout.Enabled = cheAkceAb_ArZapnout.Enabled = bApb;
            tmeAkceAbDelka.Enabled = (cheAkceAb_Vypnout.Checked || cheAkceAb_Zapnout.Checked ||
                cheAkceAb_Prepnout.Checked) && !bApb;

            if (sender == cheAkceAb_Rele1)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.Rele1;
            }
            else if (sender == cheAkceAb_Rele2)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.Rele2;
            }
            else if (sender == cheAkceAb_Rele3)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.Rele3;
            }
            else if (sender == cheAkceAb_Ok1)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.Ok1;
            }
            else if (sender == cheAkceAb_Ok2)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.Ok2;
            }
            else if (sender == cheAkceAb_ApbDr1)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.AntipassbackDvere1;
            }
            else if (sender == cheAkceAb_ApbDr2)
            {
                DataSource.Global.AkceAdresovyBodVystup = MessengerDefiniceAkceAdresovyBodVystup.AntipassbackDvere2;
            }
        }

        /// <summary>
        /// Recomputes whether the duration applies and reports it to the definition through
        /// SetAdresovyBodAkceDelkaEnabled before recording the chosen action.
        /// </summary>
        private void AkceAb_Akce_CheckedChanged(object sender, EventArgs e)
        {
            bool bApb = cheAkceAb_ApbDr1.Checked || cheAkceAb_ApbDr2.Checked;
            tmeAkceAbDelka.Enabled = (cheAkceAb_Vypnout.Checked || cheAkceAb_Zapnout.Checked ||
                cheAkceAb_Prepnout.Checked) && !bApb;
            DataSource.Global.SetAdresovyBodAkceDelkaEnabled(tmeAkceAbDelka.Enabled);

            if (sender == cheAkceAb_Vypnout)
            {
                DataSource.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.Vypnout;
            }
            else if (sender == cheAkceAb_Zapnout)
            {
                DataSource.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.Zapnout;
            }
            else if (sender == cheAkceAb_Prepnout)
            {
                DataSource.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.Prepnout;
            }
            else if (sender == cheAkceAb_ArVypnout)
            {
                DataSource.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.AutomatickyRezimVypnout;
            }
            else if (sender == cheAkceAb_ArZapnout)
            {
                DataSource.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.AutomatickyRezimZapnout;
            }
        }

        /// <summary>
        /// Cancelling the file dialog leaves the current target unchanged.
        /// </summary>
        private void bteAkceAplikaceCil_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                DataSource.Global.AkceAplikace.Cil = FileDialog.FileName;
            }
        }

        /// <summary>
        /// Remembers the last text editor pressed with the mouse, so a tag chosen later can be
        /// inserted there.
        /// </summary>
        private void TextControl_MouseDown(object sender, MouseEventArgs e)
        {
            LastTextControlMouseUp = (DevExpress.XtraEditors.TextEdit)sender;
        }

        /// <summary>
        /// Appends the tag item's caption to the end of the remembered editor's text. Nothing
        /// happens until some text editor has been clicked.
        /// </summary>
        private void TagItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (LastTextControlMouseUp != null)
            {
                LastTextControlMouseUp.Text += e.Item.Caption;
            }
        }

        private void tbcDefinice_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // a page is built (its editors bound to the definition) when it is first shown
            InitPage(tbcDefinice.SelectedTabPageIndex);
            // The layout group caption and image mirror the selected tab.
            lcgDefinice.Text = e.Page.Text;
            lcgDefinice.CaptionImageIndex = e.Page.ImageIndex;
            if (e.Page == tbpAkce)
            {
                // The first action can be cleared only when conditions are processed as
                // GlobalniMessenger. In any other mode it is disabled and forced checked.
                clbAkce.Items[0].Enabled = DataSource.Global.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger;
                if (clbAkce.Items[0].Enabled == false)
                {
                    clbAkce.Items[0].CheckState = CheckState.Checked;
                }
            }
            // Button states depend on the page now shown.
            RefreshButtons();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == sbtStorno)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (sender == sbtPredchozi)
            {
                // Both navigation helpers return -1 when there is no page in that direction, and
                // the current page is then kept.
                int nowPageIndex = GetPageIndexPredchozi();
                if (nowPageIndex != -1)
                {
                    tbcDefinice.SelectedTabPageIndex = nowPageIndex;
                }
            }
            if (sender == sbtDalsi)
            {
                int nowPageIndex = GetPageIndexDalsi();
                if (nowPageIndex != -1)
                {
                    tbcDefinice.SelectedTabPageIndex = nowPageIndex;
                }
            }
            if (sender == sbtDokoncit)
            {
                // GetIncorrectPages returns text naming pages that are not ready. Any non-empty
                // text blocks finishing and is appended to the warning message.
                String wasNotInitializePageText = GetIncorrectPages();
                if (wasNotInitializePageText.Length > 0)
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ErrorFinish") + wasNotInitializePageText, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                CleanData();

                // DialogResult is set to OK before Close so FormClosing lets the form close
                // without asking.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Any close without OK, including Storno and the window's close box, asks a Yes/No/Cancel
        /// question that defaults to the second button. Any answer other than Yes keeps the form
        /// open.
        /// </summary>
        private void frmDialogMessengerDefinice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                return;
            
            if (XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_QuestionVizardClosing"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called through Dispose, not from a
        /// finalizer, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
