/*
 * A popup page for attaching an identifier medium to a parent record. It shows the free media in a
 * combo box, and the user either picks one or types a new number. Page_Load reads the query
 * parameters and resolves the parent agenda and record from them. It then checks that editing is
 * allowed, builds the breadcrumb and menu, loads the data pack and prepares the editors. Saving
 * goes through a hidden button: it fills an Identifikator from the editors and adds it to the
 * parent's assigned list. It then re-saves the parent and the embedded data pack, and on success
 * it closes the popup and refreshes the opener.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class ObjektIdentifikatorEdit : PopupWindowDPPage
    {
        /// <summary>
        /// The editors below are the form controls, and these lists are separate from the lists
        /// inside objektIdentifikator.
        /// </summary>
        private List<Identifikator> identifikatoryPrirazene = new List<Identifikator>();
        private List<Identifikator> identifikatoryNePrirazene = new List<Identifikator>();
        /// <summary>
        /// Menu item names, which menuGrid_ItemClick switches on.
        /// </summary>
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";

        /// <summary>
        /// Read from the "pop" query parameter in CreateControlControls.
        /// </summary>
        private string popupWindowName = null;
        private bool isNew = false;
        /// <summary>
        /// Parsed from the "idr" query parameter, where Guid.Empty means a new record.
        /// </summary>
        private Guid idRecord = System.Guid.Empty;
        /// <summary>
        /// Filled by GatData on every request from a data pack bound to ParentRecord, and read by
        /// SetControls and both event handlers.
        /// </summary>
        protected ObjektIdentifikator objektIdentifikator;
        protected ASPxButton btnIdentifikatorSave;
        /// <summary>
        /// Resolved once per page instance from the module register. It supplies the combo lists,
        /// the icon and the record validation.
        /// </summary>
        private Agenda agenda = WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Identifikator);
        /// <summary>
        /// Stays null until GetParams succeeds, so the tracer, data loading and saving may only run
        /// after it.
        /// </summary>
        private Agenda parentAgenda = null;
        private EditRecord parentRecord = null;

        protected HtmlHead head;
        protected Literal ltrScript;
        protected HtmlGenericControl tagBody;
        protected HtmlForm form1;
        protected DevExpress.Web.ASPxHiddenField.ASPxHiddenField hdnUniversal;
        protected PlaceHolder phBeforeControls;
        protected HtmlTable tblFoto;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblCislo;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox cmbCislo;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblTechnologie;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox cmbTechnologie;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblInterniCislo;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox txtInterniCislo;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblTyp;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox cmbTyp;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblDatumOd;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit dateDatumOd;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblDatumDo;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit dateDatumDo;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblBlokace;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox chckBlokace;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblPoznamka;
        protected BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit txtPoznamka;
        protected PlaceHolder placeAgendaList;
        protected PlaceHolder phAfterControls;
        protected PlaceHolder phMenu;

        /// <summary>
        /// These overrides hand the markup-bound controls to the base page, which uses them for
        /// head scripts, placeholders and the body tag.
        /// </summary>
        public override HtmlGenericControl Head
        {
            get { return head; }
        }

        public override Literal ScriptHead
        {
            get { return ltrScript; }
        }

        public override PlaceHolder phBeforeCtrls
        {
            get { return phBeforeControls; }

        }

        public override PlaceHolder phAfterCtrls
        {
            get { return phAfterControls; }
        }

        public override HtmlGenericControl BodyControl
        {
            get { return tagBody; }
        }

        public Agenda Agenda
        {
            get { return agenda; }
        }

        /// <summary>
        /// Key used to fetch the server embedded data pack when saving, and part of the caption
        /// resource key.
        /// </summary>
        protected override string PrvekAlias
        {
            get { return "ObjektIdentifikator"; }
        }

        protected override Agenda ParentAgenda
        {
            get { return parentAgenda; }
        }

        protected override EditRecord ParentRecord
        {
            get { return parentRecord; }
        }
                
        protected void Page_Load(object sender, EventArgs e)
        {
            // The call order matters here. The hidden save button is created before anything else,
            // so that its Click can still be matched on a postback. The parameters must resolve
            // before the menu or the data is touched, because both need ParentAgenda and
            // ParentRecord.
            AutoHideParentModal = true;
            // the editors' client events mark the record changed in the page's hdnUniversal
            HdnUniversal = hdnUniversal;
            this.CreateControlControls();

            if (GetParams())
            {
                ApplyEditable();

                if (!Editable)
                {
                    PravoManager.RedirectError(this, PravoManagerErrorType.EditNotEnabled, true);
                }
                CreateMenu();
                // Loaded on postbacks too, because the save and selection handlers look
                // identifiers up in objektIdentifikator.
                GatData();
                SetControls();
            }
            else
            {
                // Any missing or malformed query parameter ends here, and nothing else on the page
                // is built.
                GlobalWeb.Controls.WebMessageBox.Show("Neplatné parametry");
            }
        }

        protected override string GetTitle()
        {
            return GetCaption();
        }

        protected string GetCaption()
        {
            // The key becomes "AgendaItemPrvek_Osoba_" plus the alias. With the alias
            // "ObjektIdentifikator" the lookup key is "AgendaItemPrvek_Osoba_ObjektIdentifikator",
            // and the alias itself is used when the resource is missing.
            string title = string.Format(
                "AgendaItemPrvek_Osoba_{1}", this.Agenda.ToString(), this.GetPrvekAlias());

            title = WebResourceManager.GetString(title);
            if (title == null) title = this.GetPrvekAlias();
            return title;
        }

        private void GatData()
        {
            ObjektIdentifikatorDataPack dtp = new ObjektIdentifikatorDataPack();
            dtp.ParentRecord = ParentRecord;
            dtp.ReLoadData(this.UserID);
            objektIdentifikator = (ObjektIdentifikator)dtp.Data;
        }
        
        private void SetControls()
        {            
            LocalizeControls();
            #region Validace

            // The postback and the handler are wired on every request, because the event
            // subscription is not kept between requests. MaxLength 13 matches the padding width in
            // txtInterniCislo_TextChanged.
            txtInterniCislo.AutoPostBack = true;
            txtInterniCislo.MaxLength = 13;
            txtInterniCislo.TextChanged += new EventHandler(txtInterniCislo_TextChanged);
            #endregion

            // The lists are filled only on the first load, with the first entry preselected. On
            // postbacks the combo boxes keep the items they already hold, so adding them again
            // would duplicate entries.
            if (!Page.IsPostBack && !Page.IsCallback)
            {
                cmbTyp.Items.AddRange(Agenda.CreateListCollection("Typ"));
                cmbTyp.SelectedIndex = 0;
                cmbTechnologie.Items.AddRange(Agenda.CreateListCollection("Technologie"));
                cmbTechnologie.SelectedIndex = 0;

                foreach(Identifikator idf in objektIdentifikator.IdentifikatoryNeprirazene)        
                {
                    // only free cards (Stav 0) are offered, as in the Windows tab: a lost one is not
                    if (idf.Stav != 0) continue;
                    // The item text is the registration number and the internal number joined by a
                    // space. The value is the record Guid, which the save and selection handlers
                    // match against IdRecord.
                    cmbCislo.Items.Add(new ListEditItem(idf.EvidencniCislo + " " + idf.InterniCislo, idf.IdRecord));
                }
            }
        }

        void txtInterniCislo_TextChanged(object sender, EventArgs e)
        {
            int cislo;
            // A whole number is padded with zeros to 13 characters, so "42" becomes
            // "0000000000042". Text that does not parse as an int is left as typed, and this
            // includes numbers above int.MaxValue.
            if (int.TryParse((string)((BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox)sender).EditValue, out cislo))
            {
                ((BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox)sender).Text = cislo.ToString().PadLeft(13, '0');
            }
        }
        
        private void SetEnabledControls()
        {
        }

        /// <summary>
        /// Builds a breadcrumb table: the agenda icon, then the parent agenda caption, then the
        /// parent record description, then this page's caption. It needs ParentAgenda and
        /// ParentRecord to be set already.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string titulekPrvku = GetCaption();
            LiteralControl ltrAgendaEditItem;

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));

            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));

            Image img = new Image();
            img.ID = "imgH";
            img.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(this.Agenda.ImageIndex);
            place.Controls.Add(img);

            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            ltrAgendaEditItem = new LiteralControl();
            ltrAgendaEditItem.Text = ParentAgenda.PresentCaption;
            place.Controls.Add(ltrAgendaEditItem);

            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\"> >"));
            ltrAgendaEditItem = new LiteralControl();
            // The record description is HTML-encoded before it is written into the literal markup.
            ltrAgendaEditItem.Text = System.Web.HttpUtility.HtmlEncode(ParentRecord.GetDescription());
            place.Controls.Add(ltrAgendaEditItem);

            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\"> >"));
            ltrAgendaEditItem = new LiteralControl();
            ltrAgendaEditItem.Text = titulekPrvku;
            place.Controls.Add(ltrAgendaEditItem);

            place.Controls.Add(new LiteralControl("</td></tr></table>"));
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        private void CreateMenu()
        {
            phMenu.Controls.Clear();
            // The placeholder is cleared first so the breadcrumb and menu appear once. The
            // breadcrumb goes in before the menu.
            this.CreateTracer(phMenu);

            #region Vytvoreni menu
            BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menuEditor = new BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu() { 
                ID = "menuEditor", 
                EnableViewState = false,
                ClientInstanceName = "menuGrid" };
            menuEditor.Width = Unit.Percentage(100);
            menuEditor.ItemAutoWidth = false;
            phMenu.Controls.Add(menuEditor);

            #region Polozky menu
            menuEditor.Items.Clear();
            // With AutoPostBack, a server-side click reaches menuGrid_ItemClick. Items with a
            // javascript NavigateUrl act in the browser instead.
            menuEditor.AutoPostBack = true;
            menuEditor.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            #region Polozka uloz zavrit
            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem itemSaveAndClose = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            itemSaveAndClose.Image.Url = WebResourceManager.GetIconWithRelativeUrl(25);
            itemSaveAndClose.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozitZavrit");
            itemSaveAndClose.Name = MI_SAVECLOSE;
            // Saving is done by clicking the hidden server button through its client instance
            // name, so the save logic lives in btnCinnostSave_Click.
            itemSaveAndClose.NavigateUrl = "javascript:btnIdentifikatorSave.DoClick();";
            menuEditor.Items.Add(itemSaveAndClose);
            #endregion

            #region Polozka close
            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem itemMenuClose = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            itemMenuClose.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171);
            itemMenuClose.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            itemMenuClose.BeginGroup = true;
            itemMenuClose.NavigateUrl = "javascript:window.close();";
            itemMenuClose.Name = MI_CLOSE;
            menuEditor.Items.Add(itemMenuClose);

            #endregion

            #endregion
            #endregion

            #region Oddelujici cara
            phMenu.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            #endregion
        }

        private void CreateControlControls()
        {
            #region Schovane buttony

            // The button must be recreated with the same ID on every request so that ASP.NET can
            // route its postback to btnCinnostSave_Click.
            popupWindowName = Request.Params.Get("pop");
            // The button is hidden on the client but still rendered, so script can call DoClick on
            // it.
            btnIdentifikatorSave = new ASPxButton() { ClientVisible = false,
                ID = "btnIdentifikatorSave", ClientInstanceName = "btnIdentifikatorSave"};
            btnIdentifikatorSave.Click += new EventHandler(btnCinnostSave_Click);
            btnIdentifikatorSave.Text = WebResourceManager.GetString("Web_Dialog_Save");
            this.placeAgendaList.Controls.Add(btnIdentifikatorSave);            
            #endregion
        }
        
        private void LocalizeControls()
        {
            lblBlokace.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_Blokace");
            lblCislo.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_EvidencniCislo");
            lblDatumOd.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostOd");
            lblDatumDo.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostDo");
            lblInterniCislo.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_InterniCislo");
            lblPoznamka.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_Poznamka");
            lblTechnologie.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_Technologie");
            lblTyp.Text = WebResourceManager.GetString("AgendaItemPrvek_Identifikator_Typ");
        }
        
        #region Ovladace

        private bool GetParams()
        {
            // The Guid constructor, int.Parse or the agenda lookup throw on a missing or malformed
            // value. The catch turns any such failure into false, and Page_Load reports it as
            // invalid parameters.
            try
            {
                this.idRecord = new Guid(this.Request.Params.Get("idr"));
                isNew = (this.idRecord == System.Guid.Empty);

                Guid idRecParent = new Guid(this.Request.Params.Get("idpr"));
                // "idpa" carries the numeric code of the parent agenda, which is cast to
                // KodAgenda.
                KodAgenda kodAgenda = (KodAgenda)int.Parse(Request.Params.Get("idpa"));

                // načtení vlastních parametrů                
                this.parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)kodAgenda);
                this.parentRecord = this.ParentAgenda.GetEditRecord(idRecParent, this.UserID, false);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void Refresh()
        {
            // The same page path is rebuilt with the original query string, so the reload sees the
            // same idr, idpr and idpa.
            string redirectUrl = String.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath,
                Request.Url.Query);

            // During a callback a normal Response.Redirect cannot reach the browser, so the
            // DevExpress callback redirect is used instead.
            if (!this.Page.IsCallback)
            {
                Response.Redirect(redirectUrl);
            }
            else
            {
                ASPxWebControl.RedirectOnCallback(redirectUrl);
            }
        }
        #endregion
        #region Udalosti

        void btnCinnostSave_Click(object sender, EventArgs e)
        {
            Identifikator identifikator = null;
            // A selected index means an existing free identifier. No selection means the user
            // typed a number that is not in the list.
            if (cmbCislo.SelectedIndex >= 0)
            {
                Guid idRecord = Guid.Empty;

                // After a round trip the item value may come back as a string instead of the Guid
                // it was added with, so both forms are accepted.
                if (cmbCislo.SelectedItem.Value is string)
                {
                    idRecord = new Guid((string)cmbCislo.SelectedItem.Value);
                }
                else if (cmbCislo.SelectedItem.Value is Guid)
                {
                    idRecord = (Guid)cmbCislo.SelectedItem.Value;
                }

                // The loop scans the whole list, and if several records matched, the last one
                // would win.
                foreach (Identifikator idf in objektIdentifikator.IdentifikatoryNeprirazene)
                {
                    if (idf.IdRecord == idRecord)
                    {
                        identifikator = idf;
                    }
                }
            }
            else
            {
                // A typed number gets a new record with a fresh Guid, and the typed text becomes
                // its registration number.
                identifikator = new Identifikator(Guid.NewGuid());
                identifikator.EvidencniCislo = (string)cmbCislo.EditValue;
            }

            // The editor values are copied onto the identifier whether it was picked or newly
            // created, so the form overrides any stored values.
            identifikator.Drzitel = ParentRecord;
            identifikator.Blokace = chckBlokace.Checked;
            identifikator.InterniCislo = txtInterniCislo.Text;
            identifikator.PlatnostDo = (DateTime?)dateDatumDo.EditValue;
            identifikator.PlatnostOd = (DateTime?)dateDatumOd.EditValue;
            identifikator.Poznamka = txtPoznamka.Text;
            // The combo values are converted to the integer codes stored on the identifier.
            identifikator.Typ = Convert.ToInt32(cmbTyp.Value);
            identifikator.Technologie = Convert.ToInt32(cmbTechnologie.Value);

            // If validation fails, nothing is added or saved, the popup stays open, and this
            // handler shows no message.
            if (Agenda.ValidateRecord(identifikator))
            {
                // The identifier is added to the in-memory assigned list before any save. The
                // parent gets a change timestamp and is saved first, and only then is the embedded
                // data pack saved with the same ParentRecord.
                objektIdentifikator.IdentifikatoryPrirazene.Add(identifikator);
                ParentRecord.CasZmeny = DateTime.Now;
                 if (ParentReSave(ParentRecord))
                 {
                     BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack srvDtp = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                     srvDtp.Data = objektIdentifikator;
                     srvDtp.ParentRecord = ParentRecord;
                     try
                     {
                         srvDtp.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)this.Page).UserID);
                     }
                     catch (ExecTroublesException)
                     {
                         // a new medium refused by the identifier service: nothing is saved and the popup stays open
                         WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_Error"));
                         return;
                     }
                 }
                 else
                 {
                     // the holder was refused: nothing is saved and the popup stays open
                     WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_Error"));
                     return;
                 }
                 // The close script runs in the browser when the button initializes on the
                 // returned page: it asks the opener to refresh and then closes the popup.
                 btnIdentifikatorSave.ClientSideEvents.Init = "function(s,e){ window.opener.PopupWindowRefreshParent(window); window.close(); }";
            }
        }

        /// <summary>
        /// This handler loads the editors from the chosen free identifier, so the user starts from
        /// its stored type, technology, dates, note, block flag and internal number. The type and
        /// technology items carry numeric strings. The first item whose parsed value equals the
        /// stored code is selected, and the selection stays unchanged when none matches.
        /// </summary>
        protected void cmbCislo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCislo.SelectedIndex >= 0)
            {
                Guid idRecord = Guid.Empty;

                if (cmbCislo.SelectedItem.Value is string)
                {
                    idRecord = new Guid((string)cmbCislo.SelectedItem.Value);
                }
                else if (cmbCislo.SelectedItem.Value is Guid)
                {
                    idRecord = (Guid)cmbCislo.SelectedItem.Value;
                }

                foreach (Identifikator idf in objektIdentifikator.IdentifikatoryNeprirazene)
                {
                    if (idf.IdRecord == idRecord)
                    {
                        foreach (ListEditItem itTyp in cmbTyp.Items )
                        {
                            if (int.Parse((string)itTyp.Value) == idf.Typ)
                            {
                                cmbTyp.SelectedItem = itTyp;
                                break;
                            }
                        }
                        foreach (ListEditItem itTechno in cmbTechnologie.Items)
                        {
                            if (int.Parse((string)itTechno.Value) == idf.Technologie)
                            {
                                cmbTechnologie.SelectedItem = itTechno;
                                break;
                            }
                        }
                        txtPoznamka.Text = idf.Poznamka;
                        chckBlokace.Checked = idf.Blokace;
                        txtInterniCislo.Text = idf.InterniCislo;
                        dateDatumDo.EditValue = idf.PlatnostDo;
                        dateDatumOd.EditValue = idf.PlatnostOd;
                        // The loop stops at the first match, since each IdRecord identifies one
                        // identifier.
                        break;
                    }
                }
            }
        }
        
        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            // Only MI_REFRESH is handled on the server, by reloading the page with its current
            // query string. The save and close items run their own javascript.
            switch (e.Item.Name)
            {
                case MI_REFRESH: this.Refresh(); break;
            }
        }
        #endregion
    }
}
