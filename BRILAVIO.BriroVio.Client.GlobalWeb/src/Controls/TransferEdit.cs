/*
 * A record-pointer editor in which a button edit shows the chosen record's caption, a hidden field
 * keeps its GUID, and a modal popup opens a list page for picking the record from one of several
 * agendas. OnLoad builds the three child controls and one client button per agenda. Render emits
 * the JavaScript functions Transfer{Id} and Clear{Id}, which the list page and the clear button
 * call, and EditValue turns the stored GUID back into an EditRecord. The client names hdn, ptr and
 * txt followed by IdTransfer tie the script to the controls, so IdTransfer has to be unique on the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxHiddenField;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.WebControls.DevExpr;


namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// TextEdit a prostě navíc umožňuje výběr ukazatele z číselníků pomocí page modalu.
    /// </summary>
    public class TransferEdit : PlaceHolder, IEditAble
    {
        #region Events
        public event EventHandler EditRecordChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Pokud true tak bude na hodnotu ukazatele reagovat.
        /// </summary>
        public bool AutoPostBack { get; set; }

        /// <summary>
        /// Javascriptová operace, která se provede po changeu. Zavolá se až po defaultní operaci.
        /// </summary>
        public string ClientOperationAfterChange { get; set; }
        /// <summary>
        /// Texteditor pro zobrazení ukazatele.
        /// </summary>
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit ButtonEdit
        {
            get { return buttonEdit; }
        }

        /// <summary>
        /// Popup control pro transfer z agend.
        /// </summary>
        protected ASPxPopupControl PopupCtrl
        {
            get { return popupCtrl; }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Pokud true, zaobrazí ikonu pro vyprázdnění ukazatele.
        /// </summary>
        public bool EnableDeleteAgendaPrvek { get; set; }

        /// <summary>
        /// Seznam agend, ze kterých se volí ukazatal.
        /// </summary>
        public List<KodAgenda> KodAgenda
        {
            get { return kodAgenda; }
            set { kodAgenda = value; }
        }

        /// <summary>
        /// Identifikátor transferu.
        /// </summary>
        public string IdTransfer { get; set; }

        /// <summary>
        /// Šířka PopUp Controlu
        /// </summary>
        public Unit? WidthPop { get; set; }
        /// <summary>
        /// Výška PopUp Controlu
        /// </summary>
        public Unit? HeightPop { get; set; }
        /// <summary>
        /// Průhlednost
        /// </summary>
        public int? OpacityPop { get; set; }

        /// <summary>
        /// Podmínka předaná do seznamu záznamů.
        /// </summary>
        public string ListCondition { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// Skryté pole. - pro uložení ID záznamu
        /// </summary>
        private ASPxHiddenField hidden = new ASPxHiddenField();

        /// <summary>
        /// Popup control pro transfer z agend.
        /// </summary>
        private ASPxPopupControl popupCtrl = new ASPxPopupControl();
        
        /// <summary>
        /// Texteditor pro zobrazení ukazatele.
        /// </summary>
        private BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit buttonEdit = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxButtonEdit();
        
        /// <summary>
        /// Seznam agend, ze kterých se volí hodnota ukazatele.
        /// </summary>
        private List<KodAgenda> kodAgenda = new List<KodAgenda>();
        #endregion
        
        #region EventHadling
        /// <summary>
        /// protected void OnEditRecordChanged(object sender, EventArgs e)
        /// Pokud existuje event handler, vyvoláme jej
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnEditRecordChanged(object sender, EventArgs e)
        {
            // Checking for subscribers avoids a NullReferenceException when nothing has attached
            // to EditRecordChanged.
            if (EditRecordChanged != null)
            {
                EditRecordChanged(sender, e);
            }
        }
        #endregion
        
        #region Overrides
        /// <summary>
        /// protected override void OnLoad(EventArgs e)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Child controls are configured and added here before base.OnLoad. Their IDs and
            // client names follow the hdn/ptr/txt plus IdTransfer pattern, and the script written
            // in Render addresses them by those names.
            hidden.ID = "hdn" + IdTransfer;
            hidden.ClientInstanceName = hidden.ID;
            this.Controls.Add(hidden);
            popupCtrl.ID = "ptr" + IdTransfer;
            popupCtrl.ClientInstanceName = popupCtrl.ID;
            popupCtrl.CloseAction = DevExpress.Web.ASPxClasses.CloseAction.CloseButton;
            popupCtrl.PopupAction = DevExpress.Web.ASPxClasses.PopupAction.None;
            // Without WidthPop or HeightPop the popup is 980 by 450 pixels; without OpacityPop the
            // modal background keeps its current opacity.
            popupCtrl.Width = this.WidthPop != null ? WidthPop.Value : Unit.Pixel(980);
            popupCtrl.Height = this.HeightPop != null ? HeightPop.Value : Unit.Pixel(450);
            popupCtrl.ModalBackgroundStyle.Opacity = this.OpacityPop != null ? OpacityPop.Value : popupCtrl.ModalBackgroundStyle.Opacity;
            popupCtrl.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Live;
            popupCtrl.AllowResize = true;
            popupCtrl.AllowDragging = true;
            popupCtrl.ShowCloseButton = true;
            popupCtrl.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
            popupCtrl.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
            popupCtrl.Modal = true;
            this.Controls.Add(popupCtrl);
            this.Controls.Add(ButtonEdit);
            // Clearing first makes the first agenda button index 0, which the generated
            // e.buttonIndex checks rely on.
            ButtonEdit.Buttons.Clear();
            ButtonEdit.ClientInstanceName = "txt" + IdTransfer;
            int bi = 0;
            // The click handler is built as the text of one JavaScript function. This line opens
            // it, each agenda adds a branch, the clear button may add one more, and the line after
            // the loops closes it.
            ButtonEdit.ClientSideEvents.ButtonClick = "function(s,e){";
            // With two agendas the branches test buttonIndex 0 and 1. Each opens
            // TransferAgenda.aspx with the agenda number, IdTransfer and the URL-encoded
            // ListCondition in a 1200 by 600 window bound to the popup's client name.
            foreach (KodAgenda kAgen in KodAgenda)
            {
                Agenda a = WebModuleRegister.ObjectRegister.GetAgenda(kAgen);
                DevExpress.Web.ASPxEditors.EditButton eb = new DevExpress.Web.ASPxEditors.EditButton();
                // Each button shows the agenda's 16-pixel icon in every state and uses the agenda
                // caption as its tooltip.
                eb.Image.Url = WebResourceManager.GetIconWithRelativeUrl(a.ImageIndex);
                eb.Image.Width = Unit.Pixel(16);
                eb.Image.Height = Unit.Pixel(16);
                eb.Image.UrlDisabled = eb.Image.Url;
                eb.Image.UrlHottracked = eb.Image.Url;
                eb.Image.UrlPressed = eb.Image.Url;
                eb.ToolTip = a.PresentCaption;
                eb.Position = DevExpress.Web.ASPxEditors.ButtonsPosition.Right;
                ButtonEdit.Buttons.Add(eb);
                string ds = this.Page.ResolveClientUrl(string.Format("~/TransferAgenda.aspx?ida={0}&idt={1}&cnd={2}", (int)kAgen, this.IdTransfer, Page.Server.UrlEncode(this.ListCondition)));
                ButtonEdit.ClientSideEvents.ButtonClick += string.Format("if (e.buttonIndex == {0}){{ PopupWindowOpen('{2}', '{1}', 1200, 600, false);}}", bi++, popupCtrl.ClientInstanceName, ds);
            }
            // The clear button sits on the left but is added last, so its index is bi, one past
            // the last agenda button. With two agendas it is 2, and it calls Clear{IdTransfer}.
            if (EnableDeleteAgendaPrvek)
            {
                DevExpress.Web.ASPxEditors.EditButton eb = new DevExpress.Web.ASPxEditors.EditButton();
                eb.Position = DevExpress.Web.ASPxEditors.ButtonsPosition.Left;
                eb.Image.Url = WebResourceManager.GetIconWithRelativeUrl(30);
                eb.Image.UrlDisabled = eb.Image.Url;
                eb.Image.UrlHottracked = eb.Image.Url;
                eb.Image.UrlPressed = eb.Image.Url;
                eb.Image.Width = Unit.Pixel(8);
                eb.Image.Height = Unit.Pixel(8);
                ButtonEdit.Buttons.Add(eb);
                ButtonEdit.ClientSideEvents.ButtonClick += "if (e.buttonIndex == " + bi + "){ "+"Clear"+ IdTransfer+ "();}";
            }
            ButtonEdit.ClientSideEvents.ButtonClick += "}";
            base.OnLoad(e);
            // After base.OnLoad the request's __EVENTARGUMENT is compared with "@Transfer" plus
            // IdTransfer, the argument Render passes to the postback reference. Only the matching
            // instance raises EditRecordChanged, with null event data.
            if (this.Page.Request["__EVENTARGUMENT"] != null)
            {
                string eventArgument = this.Page.Request["__EVENTARGUMENT"];
                if (eventArgument != null && eventArgument == ("@Transfer" + this.IdTransfer))
                {
                    OnEditRecordChanged(this, null);
                }
            }
        }
        /// <summary>
        /// protected override void Render(HtmlTextWriter writer)
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // When AutoPostBack is off the postback text is empty, so a transfer or clear only
            // updates the page on the client.
            string postBack = AutoPostBack ? this.Page.ClientScript.GetPostBackEventReference(this, "@Transfer" + IdTransfer) : ""; 
            // In the script {0} is IdTransfer, {1} is ClientOperationAfterChange, and {2} marks
            // EditRecordChanged in hdnUniversal and appends the postback. Transfer{Id} stores the
            // GUID, shows the caption and closes the ptr window, while Clear{Id} empties both the
            // value and the text.
            string script = string.Format(
                                             @"<script language=""JavaScript"">
                                             function Transfer{0}(id,guid,caption)
                                             {{ hdn{0}.Set('value',guid); txt{0}.SetText(caption); windows['ptr{0}'].close(); {1}; {2};}}
                                             function Clear{0}() 
                                             {{ hdn{0}.Set('value',null); txt{0}.SetText(''); {2};}}
                                            </script>", IdTransfer,
                                            string.IsNullOrEmpty(ClientOperationAfterChange)?"":ClientOperationAfterChange,"hdnUniversal.Set('EditRecordChanged',true); " + postBack);
            writer.Write(script);
            // The popup is rendered first with the page skin applied, and the loop skips it so it
            // is not written twice; the hidden field and button edit follow.
            popupCtrl.ApplyStyleSheetSkin(this.Page);
            popupCtrl.RenderControl(writer);
            foreach (Control child in Controls)
            {
                if (child != popupCtrl)
                {
                    child.RenderControl(writer);
                }
            }
        }
        #endregion

        #region IEditAble Members
        /// <summary>
        /// bool EditAble { get; set; }
        /// </summary>
        public bool EditAble
        {
            get
            {
                // Reading returns only the button edit's client state, while setting also enables
                // or disables the popup.
                return ButtonEdit.ClientEnabled;
            }
            set
            {
                ButtonEdit.ClientEnabled = value;
                popupCtrl.Enabled = value;
            }
        }

        /// <summary>
        /// bool Required { get; set; }
        /// </summary>
        public bool Required
        {
            get
            {
                return ButtonEdit.Required;
            }
            set
            {
                ButtonEdit.Required = value;
            }
        }

        /// <summary>
        /// Control UserControl get
        /// </summary>
        public Control UserControl
        {
            get { return this; }
        }

        public object EditValue
        {
            get
            {
                // The hidden value is a Guid when the EditValue setter stored it on the server, or
                // a string when the client Transfer function stored it. A string not in GUID
                // format makes the Guid constructor throw, and any other type leaves Guid.Empty.
                object o = hidden.Get("value");
                if (o == null)
                {
                    return null;
                }
                Guid valueId = Guid.Empty;
                if (o is Guid)
                {
                    valueId = (Guid)o;
                }
                else if (o is string)
                {
                    valueId = new Guid((string)o);
                }
                // The agendas are asked in KodAgenda order, and the first EditRecord found for the
                // GUID is returned; if none matches, the result is null.
                foreach (KodAgenda kAgen in KodAgenda)
                {
                    Agenda a = WebModuleRegister.ObjectRegister.GetAgenda(kAgen);
                    EditRecord er = a.GetEditRecord(valueId, WebUser.IdUser, false);
                    if (er != null)
                    {
                        return er;
                    }
                }
                return null;
            }
            set
            {
                // Setting null clears the tooltip, text and hidden value. A record sets the
                // tooltip to its agenda caption, " - " and the record text, and stores IdRecord
                // for the getter.
                EditRecord er = (EditRecord)value;
                if (er == null)
                {
                    this.buttonEdit.ToolTip = "";
                    this.buttonEdit.Text = null;
                    hidden.Set("value", null);
                    return;
                }
                this.buttonEdit.ToolTip = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)er.IdAgenda).PresentCaption + " - " + er.ToString();
                this.buttonEdit.Text = er.ToString();
                hidden.Set("value",er.IdRecord);
                
            }
        }

        public string AliasColumn { get; set; }

        /// <summary>
        /// bool ValidateControl()
        /// </summary>
        /// <returns></returns>
        public bool ValidateControl()
        {
            // Validate runs the button edit's own validation before IsValid is read.
            buttonEdit.Validate();
            return buttonEdit.IsValid;
        }

        /// <summary>
        /// Unit Width
        /// </summary>
        public Unit Width
        {
            // Width sizes only the button edit, not the popup, which uses WidthPop.
            get
            {
                return ButtonEdit.Width;
            }
            set
            {
                ButtonEdit.Width = value;
            }
        }

        /// <summary>
        /// ValidationGroupName
        /// </summary>
        public string ValidationGroupName
        {
            get
            {
                return this.buttonEdit.ValidationSettings.ValidationGroup;
            }
            set
            {
                this.buttonEdit.ValidationSettings.ValidationGroup = value;
            }
        }
        #endregion
    }
}
