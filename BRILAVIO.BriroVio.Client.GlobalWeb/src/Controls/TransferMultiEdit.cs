/*
 * A multi-value link editor: a button edit with one button per agenda code opens a selection
 * window, chosen records collect in a list box, and the list box items are turned into EditRecords
 * through EditValue. OnLoad builds the child controls and the client click script from IdTransfer
 * and KodAgenda, so both must be set before load. Render writes the JavaScript functions
 * Transfer{id}, TransferEditMulti{id} and Clear{id}, which add items, skip items already present,
 * or remove the selected ones. When AutoPostBack is set, those functions post back with the
 * argument "@Transfer" plus IdTransfer, and the next OnLoad raises EditRecordChanged for it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxClasses;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class TransferMultiEdit : PlaceHolder, IEditAble
    {

        /// <summary>
        /// Událost která nastane při změně vazby
        /// </summary>
        public event EventHandler EditRecordChanged;

        /// <summary>
        /// Volání post backu po uzavření modálního okna
        /// </summary>
        public bool AutoPostBack { get; set; }

        /// <summary>
        /// Volání klientské operace po vybrání
        /// </summary>
        public string ClientOperationAfterChange { get; set; }

        /// <summary>
        /// ButtonEdit obsahující tlačítko pro výběr vazby a zobrazení aktuálního titulku.
        /// </summary>
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit ButtonEdit
        {
            get { return buttonEdit; }
        }

        /// <summary>
        /// Popup control pro zobrazení otevření modální okno pro výběr vazby
        /// </summary>
        protected ASPxPopupControl PopupCtrl
        {
            get { return popupCtrl; }
        }

        /// <summary>
        /// Povolit smazání
        /// </summary>
        public bool EnableDeleteAgendaPrvek { get; set; }

        /// <summary>
        /// Starts empty. With no codes, no agenda buttons are created, and the EditValue getter
        /// returns an empty list even when the list box has items.
        /// </summary>
        private List<KodAgenda> kodAgenda = new List<KodAgenda>();
        /// <summary>
        /// Kody agend na které se má vyhodnotit vazba.
        /// </summary>
        public List<KodAgenda> KodAgenda
        {
            get { return kodAgenda; }
            set { kodAgenda = value; }
        }

        /// <summary>
        /// Child controls are created once per instance. Their IDs and settings are applied in
        /// OnLoad.
        /// </summary>
        private ASPxHiddenField hidden = new ASPxHiddenField();
        private ASPxPopupControl popupCtrl = new ASPxPopupControl();
        private BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit buttonEdit = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit();
        private BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxListBox listBox = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxListBox();
        /// <summary>
        /// Read only by ValidateControl.
        /// </summary>
        private bool required;

        /// <summary>
        /// Unikátní identifikátor vazby.
        /// </summary>
        public string IdTransfer { get; set; }

        /// <summary>
        /// Šířka modálního okna v pixelech.
        /// </summary>
        public Unit? WidthPop { get; set; }

        /// <summary>
        /// Výška modálního okna v pixelech.
        /// </summary>
        public Unit? HeightPop { get; set; }

        /// <summary>
        /// Stínování modálního okna
        /// </summary>
        public int? OpacityPop { get; set; }

        /// <summary>
        /// Kriteria která jsou předaná na lištu odkazu
        /// </summary>
        public string ListCondition { get; set; }

        /// <summary>
        /// Each child's ClientInstanceName equals its ID ("hdn", "lst" or "ptr" plus IdTransfer),
        /// so the script written in Render reaches the list box as lst{IdTransfer}.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            hidden.ID = "hdn" + IdTransfer;
            hidden.ClientInstanceName = hidden.ID;
            Controls.Add(hidden);

            listBox.ID = "lst" + IdTransfer;
            listBox.ClientInstanceName = listBox.ID;
            listBox.SelectionMode = ListEditSelectionMode.Multiple;
            listBox.BorderTop.BorderStyle = BorderStyle.None;
            Controls.Add(listBox);

            popupCtrl.ID = "ptr" + IdTransfer;
            popupCtrl.ClientInstanceName = popupCtrl.ID;
            popupCtrl.CloseAction = CloseAction.CloseButton;
            popupCtrl.PopupAction = PopupAction.LeftMouseClick;
            // Falls back to 980 x 450 pixels when no size is given. With no OpacityPop, the
            // control's own opacity is kept.
            popupCtrl.Width = WidthPop ?? Unit.Pixel(980);
            popupCtrl.Height = HeightPop ?? Unit.Pixel(450);
            popupCtrl.ModalBackgroundStyle.Opacity = OpacityPop ?? popupCtrl.ModalBackgroundStyle.Opacity;
            popupCtrl.ResizingMode = ResizingMode.Postponed;
            popupCtrl.AllowResize = true;
            popupCtrl.AllowDragging = true;
            popupCtrl.ShowCloseButton = true;
            popupCtrl.PopupHorizontalAlign = PopupHorizontalAlign.WindowCenter;
            popupCtrl.PopupVerticalAlign = PopupVerticalAlign.WindowCenter;
            popupCtrl.Modal = true;

            Controls.Add(popupCtrl);

            // Inserted at index 0 so that Render's child loop writes the button edit before the
            // hidden field and the list box.
            this.Controls.AddAt(0, ButtonEdit);

            // Starts from an empty button collection so the col counter below, starting at 0,
            // matches each button's index.
            buttonEdit.Buttons.Clear();
            buttonEdit.ClientInstanceName = "txt" + IdTransfer;
            // Disable border.
            buttonEdit.BorderBottom.BorderStyle = BorderStyle.None;
            int col = 0;
            // The click handler is built as one function string. This opening brace is closed
            // after the loop and the delete button.
            buttonEdit.ClientSideEvents.ButtonClick = "function(s,e){";
            // One left-side button per agenda code. For example, with two codes, buttons 0 and 1
            // open the selection page for the first and second agenda, and an enabled delete
            // button is added last with index 2.
            foreach (KodAgenda ka in KodAgenda)
            {
                // The agenda supplies the button's icon index and tooltip caption.
                Agenda agenda = WebModuleRegister.ObjectRegister.GetAgenda(ka);
                // Create edit button.
                EditButton editButton1 = new EditButton();
                editButton1.Image.Url = WebResourceManager.GetIconWithRelativeUrl(agenda.ImageIndex);
                editButton1.Image.Width = Unit.Pixel(16);
                editButton1.Image.Height = Unit.Pixel(16);
                editButton1.Image.UrlDisabled = editButton1.Image.Url;
                editButton1.Image.UrlHottracked = editButton1.Image.Url;
                editButton1.Image.UrlPressed = editButton1.Image.Url;
                editButton1.ToolTip = agenda.PresentCaption;
                editButton1.Position = ButtonsPosition.Left;
                buttonEdit.Buttons.Add(editButton1);

                // The selection page receives the agenda code as an integer, type=multiedt,
                // IdTransfer and the URL-encoded ListCondition.
                string linkHref = this.Page.ResolveClientUrl(string.Format("~/TransferAgenda.aspx?ida={0}&type=multiedt&idt={1}&cnd={2}", (int)ka, IdTransfer, this.Page.Server.UrlEncode(ListCondition)));
                // Doubled braces are literal braces in string.Format. col++ uses the current index
                // and then advances it, so after the loop col equals the number of agenda buttons.
                // The window size passed here is 1200 x 600, not WidthPop and HeightPop.
                buttonEdit.ClientSideEvents.ButtonClick += string
                   .Format("if (e.buttonIndex == {0}){{ PopupWindowOpen('{2}', '{1}', 1200, 600, false);}}", col++, popupCtrl.ClientInstanceName, linkHref);
            }


            // The delete button's index is the final col value, and clicking it calls
            // Clear{IdTransfer}, which removes only the selected list items.
            if (EnableDeleteAgendaPrvek)
            {
                // Create edit button.
                EditButton delButton = new EditButton();
                delButton.Position = ButtonsPosition.Right;
                delButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(30);
                delButton.Image.UrlDisabled = delButton.Image.Url;
                delButton.Image.UrlHottracked = delButton.Image.Url;
                delButton.Image.UrlPressed = delButton.Image.Url;
                delButton.Image.Width = Unit.Pixel(8);
                delButton.Image.Height = Unit.Pixel(8);
                buttonEdit.Buttons.Add(delButton);
                buttonEdit.ClientSideEvents.ButtonClick += "if (e.buttonIndex == " + col + "){ Clear" + IdTransfer + "();}";
            }
            // Closes the function opened before the loop.
            buttonEdit.ClientSideEvents.ButtonClick += "}";            

            // Called after the child controls have been added to this placeholder.
            base.OnLoad(e);

            // Matches the event argument produced by GetPostBackEventReference in Render. Any
            // other postback leaves the event unraised. The handler receives null EventArgs.
            string postBackArg = Page.Request["__EVENTARGUMENT"];
            if (postBackArg != null && postBackArg == ("@Transfer" + IdTransfer))
            {
                OnEditRecordChanged(this, null);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // In the script, {0} is IdTransfer, {1} is ClientOperationAfterChange or nothing, and
            // {2} sets EditRecordChanged on the client object hdnUniversal, followed by the
            // postback call when AutoPostBack is set. Transfer adds one item only if its guid is
            // not already in the list. TransferEditMulti re-checks the list for each guid, so with
            // guids [A, B, A] and A already present only B is added. Clear re-reads the selection
            // after each removal because indexes shift, and it runs {2} but not {1}.
            string scriptTransferSelectedValue = string.Format(
@"<script language=""JavaScript"">
                                             function Transfer{0}(id,guid,caption)
                                             {{ 
                                                var bIsIn = false;
                                                for (i = 0; i < lst{0}.GetItemCount(); i++) {{ if (lst{0}.GetItem(i).value == guid) {{ bIsIn = true; break; }} }}
                                                if (!bIsIn) lst{0}.AddItem(caption,guid);
                                                windows['ptr{0}'].close(); {1}; {2};}}
                                             function TransferEditMulti{0}(guids,captions)
                                             {{ for (i = 0; i < guids.length; i++) {{ 
                                                var bIsIn = false;
                                                for (idx = 0; idx < lst{0}.GetItemCount(); idx++) {{ if (lst{0}.GetItem(idx).value == guids[i]) {{ bIsIn = true; break; }} ; }}
                                                if (!bIsIn) lst{0}.AddItem(captions[i],guids[i]); 
                                                }}; windows['ptr{0}'].close(); {1}; {2};}}
                                             function Clear{0}() 
                                             {{ while(lst{0}.GetSelectedItems().length > 0) {{ lst{0}.RemoveItem(lst{0}.GetSelectedItems()[0].index)  }} ; {2};}}
                                            </script>", IdTransfer,
                                            (String.IsNullOrEmpty(ClientOperationAfterChange) ? "" : ClientOperationAfterChange), "hdnUniversal.Set('EditRecordChanged',true); " +
                                            (AutoPostBack ? Page.ClientScript.GetPostBackEventReference(this, "@Transfer" + IdTransfer) : ""));

            // The script is written first so the functions exist before the controls that call
            // them.
            writer.Write(scriptTransferSelectedValue);
            // The popup receives the page's skin before it is rendered.
            popupCtrl.ApplyStyleSheetSkin(Page);
            popupCtrl.RenderControl(writer);
            // The popup was already rendered above, so it is skipped here to avoid writing it
            // twice.
            foreach (Control child in Controls)
            {
                if (child != popupCtrl)
                {
                    child.RenderControl(writer);
                }
            }
        }

        #region IControl Members

        /// <summary>
        /// Je editovatelný
        /// </summary>
        public bool EditAble
        {
            get
            {
                return ButtonEdit.ClientEnabled;
            }
            // The setter switches all three controls, but the getter reads only the button edit's
            // ClientEnabled.
            set { ButtonEdit.ClientEnabled = value; popupCtrl.Enabled = value; listBox.Enabled = value; }
        }

        /// <summary>
        /// Je povinný
        /// </summary>
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }

        /// <summary>
        /// Vrací objekt tohoto controlu.
        /// </summary>
        public System.Web.UI.Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Hodnota controlu
        /// </summary>
        public object EditValue
        {
            // Returns null, not an empty list, when the list box has no items. An item value may
            // be a Guid or a string, and a string that is not a valid Guid throws FormatException.
            // Any other type leaves Guid.Empty. Every agenda code is asked for the record, and
            // each non-null result is added, so a guid found in two agendas yields two records and
            // one found in none is dropped.
            get
            {
                if (listBox.Items.Count == 0)
                {
                    return null;
                }
                List<EditRecord> res = new List<EditRecord>();

                foreach (ListEditItem item in listBox.Items)
                {
                    object p = item.Value;
                    if (p != null)
                    {
                        Guid guid = Guid.Empty;
                        if (p is Guid)
                        {
                            guid = (Guid)p;
                        }
                        else if (p is string)
                            guid = new Guid(p as string);

                        foreach (KodAgenda ka in KodAgenda)
                        {
                            Agenda agenda = WebModuleRegister.ObjectRegister.GetAgenda(ka);
                            EditRecord record = agenda.GetEditRecord(guid, WebUser.IdUser, false);
                            if (record != null)
                            {
                                res.Add(record);
                            }
                        }
                    }
                }
                return res;
            }
            set
            {
                if (value == null)
                {
                    listBox.Items.Clear();
                    return;
                }
                
                // Any value other than null or a List<EditRecord> throws InvalidCastException. The
                // list is replaced, not merged.
                List<EditRecord> record = (List<EditRecord>)value;
                
                listBox.Items.Clear();
                foreach (EditRecord rc in record)
                {
                    // The item text is the record's ToString and the value is IdRecord as a
                    // string, so values read back go through the getter's string branch.
                    listBox.Items.Add(new ListEditItem(((object)rc).ToString(), rc.IdRecord.ToString()));
                }
            }
        }

        /// <summary>
        /// Alias zadanéhu sloupec. Property kvůli tomu aby mohla jít vazba použít v Agendovém panelu.
        /// Není potřeba nastavovat.
        /// </summary>
        public string AliasColumn { get; set; }

        /// <summary>
        /// Validace controlu, je volaná ze systému controlu.
        /// </summary>
        /// <returns></returns>
        public bool ValidateControl()
        {
            // Runs the list box's own validation first, then adds the Required rule. For example,
            // with Required true and zero items the result is false even if the list box passed.
            listBox.Validate();
            listBox.IsValid = listBox.IsValid && (!required || listBox.Items.Count > 0);
            return listBox.IsValid;
        }

        /// <summary>
        /// Šířka buttonEditu.
        /// </summary>
        public Unit Width
        {
            get { return buttonEdit.Width; }
            // Sets the same width on the button edit and the list box so the two line up.
            set { buttonEdit.Width = value; listBox.Width = value; }
        }

        #endregion IControl Members

        /// <summary>
        /// Validation group used to validation in panel - EditPanel.
        /// </summary>
        public string ValidationGroupName
        {
            get
            {
                return listBox.ValidationSettings.ValidationGroup;
            }
            set
            {
                listBox.ValidationSettings.ValidationGroup = value;

            }
        }

        /// <summary>
        /// Event handler změny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnEditRecordChanged(object sender, EventArgs e)
        {
            // The check avoids calling a handler when nobody has subscribed.
            if (EditRecordChanged != null)
            {
                EditRecordChanged(sender, e);
            }
        }

    }
}
