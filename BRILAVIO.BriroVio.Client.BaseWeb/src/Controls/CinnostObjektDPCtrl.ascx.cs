/*
 * Shows the rows of the CinnostObjekt embedded data pack in a DevExpress grid and lets the user
 * add records through a transfer popup or remove selected rows. Page_Load recreates the grid, then
 * the popup and its script, then the menu on every request. The script needs the grid's client
 * name and the Add item needs the popup's URL, which is why that order matters. Records picked in
 * the popup come back as a grid callback carrying bracketed GUIDs. Every change runs SaveDataPack,
 * then a database reload and a rebind, so the grid shows what was stored.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Collections.Generic;
using System.Collections;

using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxPopupControl;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public class CinnostObjektDPCtrl : WebEmbeddedControl
    {
        private const string MI_ADD = @"MI_ADD";
        private const string MI_REMOVE = @"MI_REMOVE";
        /// <summary>
        /// Backs EditAble and starts false, so Add and Remove stay disabled unless EditAble is set
        /// true before CreateMenu calls ApplyEditable.
        /// </summary>
        private bool editable = false;
        private System.Web.UI.WebControls.Unit width;

        private MenuItem miAdd;
        private MenuItem miRemove;

        protected ASPxButton btnRefreshCinnosti;
        protected ASPxPopupControl popupStornoPromt;
        protected ASPxLabel lblPromt;
        protected ASPxTextBox txtPromt;
        protected ASPxButton btnPromt;
        protected ASPxButton btnCancel;

        public bool ShowDesc { get; set; }

        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }
        
        public override System.Web.UI.WebControls.Unit Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Always reports false and discards assignments, so this control is never treated as
        /// mandatory.
        /// </summary>
        public override bool Required
        {
            get
            {
                return false;
            }
            set
            {

            }
        }
        
        private List<AgendaPrvekItem> listItems = null;
        private ASPxCallback callback = new ASPxCallback();
        private ASPxHiddenField hidden = new ASPxHiddenField();
        private ASPxPopupControl popupCtrl = new ASPxPopupControl();
        protected ASPxGridView gridDataPack = new ASPxGridView();
        protected ASPxMenu menuDataPack = new ASPxMenu();
       

        /// <summary>
        /// Runs on every request, callbacks and postbacks included, because the grid, popup and
        /// menu are built in code and must exist again before ASP.NET can route their events.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateGrid();
            CreateLogic();
            CreateMenu();
            // Binds the current Data without touching the database.
            GridDataLoad(false);
            Controls.Add(gridDataPack);
            gridDataPack.DataBind();
        }
        
        // rebind Data
        private void GridDataLoad(bool withDBRebind)
        {
            // With withDBRebind set, the pack reloads for the page's user and Data is replaced by
            // the reloaded list. Otherwise the existing Data is reused, and callers call DataBind
            // afterwards.
            if (withDBRebind)
            {
                ((EmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
                // znovu zkopiruje data
                Data = ((EmbeddedDataPack)DataPack).Data;
            }
            // bindovani provadim vzdycky
            gridDataPack.DataSource = Data;
        }

        private void CreateLogic()
        {
            // The grid's custom callback is the channel through which the popup script delivers
            // picked records.
            gridDataPack.CustomCallback += new ASPxGridViewCustomCallbackEventHandler(gridsRole_CustomCallback);
           
            // IDs carry the AliasColumn suffix so that several such controls on one page get
            // distinct client names.
            hidden.ID = "hdn" + AliasColumn;
            hidden.ClientInstanceName = hidden.ID;
            Controls.Add(hidden);
            // popupControl
            popupCtrl.ID = "ptr"+this.AliasColumn;
            popupCtrl.ClientInstanceName = this.popupCtrl.ID;
            // The transfer page gets the agenda code as a number and the column alias, and is
            // asked for multi-selection. CreateMenu reuses this URL for the Add item.
            popupCtrl.ContentUrl = string.Format("~/TransferAgenda.aspx?ida={0}&idt={1}&type=multi", (int)KodAgenda, AliasColumn);
            popupCtrl.CloseAction = CloseAction.CloseButton;
            // The popup never opens on its own; the Add item's script opens it.
            popupCtrl.PopupAction = PopupAction.None;
            popupCtrl.Width = new System.Web.UI.WebControls.Unit(980);
            popupCtrl.Height = new System.Web.UI.WebControls.Unit(450);
            popupCtrl.HeaderText = " ";
            popupCtrl.ResizingMode = ResizingMode.Live;
            popupCtrl.AllowResize = true;
            popupCtrl.AllowDragging = true;
            popupCtrl.ShowCloseButton = true;
            popupCtrl.PopupHorizontalAlign = PopupHorizontalAlign.WindowCenter;
            popupCtrl.PopupVerticalAlign = PopupVerticalAlign.WindowCenter;
            popupCtrl.Modal = true;
            this.Controls.Add(popupCtrl);
            // Defines two page functions named after AliasColumn, e.g. TransferX and
            // TransferMultiX for alias X. Both close the popup and send text as the grid's
            // callback parameter; the single-pick one wraps its one GUID in brackets so the
            // callback parser sees the same format as the multi version.
            string jsScript =
                string.Format(@"<script language=""JavaScript"">
                                             function Transfer{0}(id,guid,caption) 
                                             {{ windows['ptr{0}'].close(); {1}.PerformCallback('['+guid+']');}}
                                             function TransferMulti{0}(s)
                                             {{ windows['ptr{0}'].close(); {1}.PerformCallback(s);}}
                                            </script>", AliasColumn, gridDataPack.ClientInstanceName);
            this.Controls.Add(new LiteralControl(jsScript));
        }

        /// <summary>
        /// Receives a parameter listing GUIDs in square brackets, e.g. "[g1][g2]", and appends the
        /// records that are not yet in Data.
        /// </summary>
        void gridsRole_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            try
            {
                

                List<Guid> ids = new List<Guid>();
                int nState = 0;string sId = "";
                // A two-state scanner. State 0 skips text until '[', and state 1 collects
                // characters until ']' and then parses them as a Guid. Text outside brackets is
                // ignored and a trailing unclosed bracket is dropped, so "x[g1]y[g2" yields only
                // g1.
                foreach(char c in e.Parameters)
                {
                    switch(nState)
                    {
                        case 0:
                            if (c == '[')
                            {
                                sId = "";
                                nState = 1;
                            }
                            break;
                        case 1:
                            
                            if (c == ']')
                            {
                                nState = 0;
                                ids.Add(new Guid(sId));
                            }
                            // The closing ']' is appended only after the Guid was built, and sId
                            // is cleared at the next '[', so it never reaches a later id.
                            sId += c;
                            break;

                    }
                }
                bool added = false;
                // An id already matching some row's IdRecord is skipped, so picking a record that
                // is already listed adds nothing.
                foreach (Guid g in ids)
                {
                    bool hell = false;
                    for (int i = 0; i < ((IList)Data).Count; i++)
                    {
                        if (((EditRecord)((IList)Data)[i]).IdRecord == g)
                        {
                            hell = true;
                            break;
                        }
                    }
                    if (!hell)
                    {
                        added = true;
                        ((IList)Data).Add(Agenda.GetEditRecord(g, ((BasePage)Page).UserID, false));
                    }
                }
                // Saving and reloading happen only if at least one row was appended; a callback
                // containing only known ids changes nothing.
                if (added)
                {
                    SaveDataPack();
                    GridDataLoad(true);
                    gridDataPack.DataBind();
                }

            }
            catch
            {
                // Any exception, such as bracketed text that is not a valid Guid, is swallowed and
                // reported with a localized message.
                WebMessageBox.Show(WebResourceManager.GetString("Web_Transfer_Err"));
            }


        }

        protected override string GetPrvekAlias()
        {
            return "CinnostObjekt";
        }

        protected override string GetCaption()
        {
            // Looks up AgendaItemPrvek_Cinnost_CinnostObjekt and falls back to the alias text when
            // the lookup returns null.
            string caption=string.Format("AgendaItemPrvek_Cinnost_{0}",GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            if (caption == null)
                caption = GetPrvekAlias();
            return caption;
        }

        public override string PathOfASCX
        {
            get
            {
                return @"BRILAVIO.BriroVio.Client.BaseWeb.Controls.CinnostObjektDPCtrl.ascx";
            }
        }

        /// <summary>
        /// Always passes; this control adds no validation of its own.
        /// </summary>
        public override bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// Field names of the text columns in display order; CreateGrid builds one column per entry
        /// from a fresh list.
        /// </summary>
        protected List<string> GetSloupceAliases()
        {
            return new List<string>(new string[]{"ObjektDescription","Stornoval","StornoCas","StornoDuvod"});
        }

        /// <summary>
        /// Runs first in Page_Load so the grid's ID and ClientInstanceName exist before CreateLogic
        /// writes them into the script.
        /// </summary>
        private void CreateGrid()
        {
            // nastaveni 
            gridDataPack.Settings.ShowHorizontalScrollBar = true;
            gridDataPack.Settings.ShowGroupPanel = false;
            gridDataPack.SettingsBehavior.AllowGroup = false;
            gridDataPack.SettingsBehavior.ColumnResizeMode = ColumnResizeMode.Control;
            gridDataPack.SettingsPager.PageSize = 10;
            gridDataPack.ID = "gridDataPack" + AliasColumn;
            gridDataPack.ClientInstanceName = gridDataPack.ID;
            // The row key is the id of the assigned object (a CinnostObjekt row has none of its own);
            // RemoveRecords compares against it.
            gridDataPack.KeyFieldName = "Objekt.IdRecord";
            gridDataPack.Width = System.Web.UI.WebControls.Unit.Percentage(100);

            // Requests for unbound column values are forwarded to the virtual
            // CustomUnboundColumnData hook.
            gridDataPack.CustomUnboundColumnData += new ASPxGridViewColumnDataEventHandler(gridView_CustomUnboundColumnData);


            // defaultni sloupce
            GridViewCommandColumn colCheck = new GridViewCommandColumn();
            colCheck.Name = @"CHECKS";
            // The selection column has a select-all header tied to this grid's client name; its
            // selection feeds RemoveRecords.
            colCheck.HeaderTemplate = new GridColumnHeadSelectAll(gridDataPack.ClientInstanceName);
            colCheck.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            colCheck.ShowInCustomizationForm = false;
            colCheck.AllowDragDrop = DefaultBoolean.False;
            colCheck.ShowSelectCheckbox = true;
            colCheck.VisibleIndex = 0;
            colCheck.Width = System.Web.UI.WebControls.Unit.Pixel(35);
            colCheck.Visible = true;
            gridDataPack.Columns.Add(colCheck);

            // specificke sloupce
            GridViewDataColumn col = null;
            List<string> listGridColumns = GetSloupceAliases();
            foreach (string item in listGridColumns)
            {
                col = new GridViewDataTextColumn();
                col.Caption = GetLocalizeCaption(item);
                col.ToolTip = col.Caption;
                col.FieldName = item;
                col.Name = col.FieldName;
                // Marking the columns unbound makes the grid ask the CustomUnboundColumnData hook
                // for their values. The base hook is empty, so a derived control has to fill them.
                col.UnboundType = DevExpress.Data.UnboundColumnType.String;
                col.ShowInCustomizationForm = true;
                gridDataPack.Columns.Add(col);
            }
        }

        private string GetLocalizeCaption(string sItemName)
        {
            // The key is the prefix plus the field name, e.g. Web_CinnostObjekt_ColStornoDuvod.
            return WebResourceManager.GetString(@"Web_CinnostObjekt_Col" + sItemName);
        }

        /// <summary>
        /// Stamps the parent's change time and re-saves the parent. Only if that returns true are
        /// Data and ParentRecord handed to the server-side embedded pack registered for this alias
        /// and saved for the page's user; otherwise nothing of Data is stored.
        /// </summary>
        public void SaveDataPack()
        {
            this.ParentRecord.CasZmeny = DateTime.Now;
            if(ParentReSave(ParentRecord,((BasePage)this.Page).UserID))
            {
                BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack iSED = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.
                    GetServerEmbeddedDataPack(this.PrvekAlias);
                iSED.Data = Data;
                iSED.ParentRecord = ParentRecord;
                iSED.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess,((BasePage)this.Page).UserID);
            }
        }

        /// <summary>
        /// Must follow CreateLogic, because the Add item's script reads the popup's client name and
        /// content URL.
        /// </summary>
        private void CreateMenu()
        {
            //menu  
            ((BasePage)Page).JScripts.Add("gridmenu.js");
            menuDataPack.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            menuDataPack.ItemAutoWidth = false;


            // udalost ItemClick
            // define script for MenuItem confirmation
            string confirmMessage = string.Format(WebResourceManager.GetString(@"Web_Echo_Exec_DeleteMulti"));

            string errorMessage = string.Format(WebResourceManager.GetString(@"Web_Echo_Exec_DeleteMulti_ErrSelect"));
            // The client handler receives the delete-confirmation and no-selection messages plus
            // the agenda code. AutoPostBack then lets menuGrid_ItemClick handle the item on the
            // server.
            menuDataPack.ClientSideEvents.ItemClick = string.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}", confirmMessage, errorMessage, (int)KodAgenda);
            menuDataPack.Items.Clear();
            menuDataPack.AutoPostBack = true;
            menuDataPack.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            /// polozky menu
            MenuItem item;
            // pridat polozky menu
            item = new MenuItem();
            item.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(120);
            item.Text = WebResourceManager.GetString(@"Web_Embedded_Add");
            item.BeginGroup = true;
            menuDataPack.Items.Add(item);
            miAdd = item;
            miAdd.Name = MI_ADD;
            // Add opens the transfer popup on the client through PopupWindowOpen with the resolved
            // content URL and a size of 1200 by 600.
            miAdd.NavigateUrl = string.Format(@"javascript:PopupWindowOpen('{1}', '{0}', {2}, {3}, false);", popupCtrl.ClientInstanceName, Page.ResolveClientUrl(popupCtrl.ContentUrl), @"1200", @"600");

            /// pridat polozky menu
            item = new MenuItem();
            item.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(121);
            item.Text = WebResourceManager.GetString(@"Web_Embedded_Remove");
            menuDataPack.Items.Add(item);
            miRemove = item;
            // ApplyEditable has to come after both item fields are set, since it reads them.
            miRemove.Name = MI_REMOVE;
            // povoleni
            ApplyEditable();
        }

        /// <summary>
        /// Copies EditAble as it is at this moment; a later change reaches the menu only when
        /// CreateMenu runs again.
        /// </summary>
        private void ApplyEditable()
        {
            miAdd.Enabled = EditAble;
            miRemove.Enabled = EditAble;
        }

        /// <summary>
        /// Matches selected grid keys against each row's Objekt.IdRecord, removes those rows, then
        /// saves, reloads and rebinds. An empty selection returns before anything is saved.
        /// </summary>
        private void RemoveRecords()
        {
            // vygeneruju seznam serialu, ktere mam smazat
            List<object> v = gridDataPack.GetSelectedFieldValues(new string[] { gridDataPack.KeyFieldName });
            if (v.Count == 0)
                return;
            // Indices are gathered in ascending order and removed from the highest down, so each
            // removal leaves the remaining indices valid. With rows 1 and 3 selected, row 3 goes
            // first, then row 1.
            List<int> ripList = new List<int>();
            for (int i = 0; i < ((IList)Data).Count; i++)
            {
                if (v.Contains(((CinnostObjekt)((IList)Data)[i]).Objekt.IdRecord))
                    ripList.Add(i);
            }
            for (int i = ripList.Count - 1; i >= 0; i--)
            {
                    ((IList)Data).RemoveAt(ripList[i]);
            }
            SaveDataPack();
            GridDataLoad(true);
            gridDataPack.DataBind();
        }

        /// <summary>
        /// Empty by default; an override supplies values for the unbound text columns.
        /// </summary>
        protected virtual void CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e)
        {

        }

        void gridView_CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e)
        {
            CustomUnboundColumnData(sender, e);
        }

        void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {

            // Only Remove does server work; for Add, the client script has already opened the
            // popup.
            switch (e.Item.Name)
            {
                case MI_REMOVE:
                    {
                        RemoveRecords();
                        break;
                    }
                case MI_ADD:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// For each selected IdCinnost, finds the first matching row in Data. A row with StornoCas
        /// set has its CinnostCislo collected, and any other row gets the reason typed in txtPromt.
        /// With no selection the handler does nothing at all, not even hiding the popup.
        /// </summary>
        protected void btnPromt_Click(object sender, EventArgs e)
        {
            string cislaStornovanych = string.Empty;
            List<object> sel = gridDataPack.GetSelectedFieldValues(new string[] { "IdCinnost" });
            if (sel.Count > 0)
            {
                ObjektCinnost item = null;
                Guid id;
                foreach (object o in sel)
                {
                    id = (Guid)o;
                    foreach (ObjektCinnost itemOC in (List<ObjektCinnost>)Data)
                    {
                        if (itemOC.IdCinnost == id)
                        {
                            item = itemOC;
                            if (item.StornoCas.HasValue)
                            {
                                // Builds a comma-separated list, e.g. numbers 12 then 15 give "12,
                                // 15", for the already-cancelled message.
                                if (cislaStornovanych != string.Empty) cislaStornovanych += ", ";
                                cislaStornovanych += item.CinnostCislo;
                                break;
                            }
                            else
                            {
                                item.StornoDuvod = txtPromt.Text;
                                break;
                            }
                        }
                    }
                }
                this.popupStornoPromt.ShowOnPageLoad = false;

                if (cislaStornovanych != string.Empty)
                    WebMessageBox.Show(string.Format(WebResourceManager.GetString("WebBase_ObjektCinnost_ZaznamJizStornovan"), cislaStornovanych));
                // Saving runs even when every selected row was already cancelled.
                SaveDataPack();
                GridDataLoad(true);
                gridDataPack.DataBind();
            }
        }
        
    }
}
