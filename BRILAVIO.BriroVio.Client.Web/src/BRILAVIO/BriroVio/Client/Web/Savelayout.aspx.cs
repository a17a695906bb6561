/*
 * Popup form for saving a grid layout of an agenda. Page_Load reads the agenda code, loads the
 * user's layout configuration for it and remembers the active layout id. On the first request it
 * fills the name combo with the saved layouts and builds the visibility and default radios,
 * preselecting those of the active layout. Picking another name in the combo sets the radios from
 * that layout. The save button gets its text, its icon and validation here.
 */
namespace BRILAVIO.BriroVio.Client.Web {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using DevExpress.XtraReports.UI;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using DevExpress.Web.ASPxEditors;
    using BRILAVIO.BriroVio.Client.WebDataService;
    using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

    /// <summary>
    /// Ulozeni a zruseni grid layoutu.
    /// </summary>
    public class Savelayout : PopupPage {
        KodAgenda kodAgenda;
        GridLayoutWebConfig config;        
        /// <summary>
        /// Id of the layout that is active for this user and agenda; its combo item and radio
        /// values are preselected.
        /// </summary>
        Guid IdLayoutActiveNow;

        protected Literal ltrScript;
        protected HtmlForm form1;
        protected Literal ltrName;
        protected ASPxComboBox txtName;
        protected Literal ltrViditelnost;
        protected ASPxRadioButtonList radioViditelnost;
        protected Literal ltrVychozi;
        protected ASPxRadioButtonList radioVychozi;
        protected ASPxButton btnSave;
        protected PlaceHolder placeAgendaList;

        protected void Page_Load(object sender, EventArgs e) {
            if (GetParams()) {
                // The configuration is rebuilt on every request, postbacks included, so
                // txtName_SelectedIndexChanged can search config.Layouts.
                config = new GridLayoutWebConfig(base.UserID, kodAgenda);
                if (config != null) {
                    IdLayoutActiveNow = config.LayoutAcitveId;
                }
                // Items and selections are created only on the first request; later postbacks do
                // not call CreateRadios.
                if (!IsPostBack) {
                    //nastaveni radiobuttonu
                    CreateRadios();
                }
            } else {
                WebMessageBox.Show("Neplatné parametry");
            }
        }
        
        #region Public properties

        public override Literal ScriptHead {
            get {
                return ltrScript;
            }
        }

        protected override string GetTitle() {
            return "";
        }
        #endregion Public properties
        #region Private methods


        private bool GetParams() {
            string param = Request.Params.Get("ida");
            int i;
            if (!string.IsNullOrEmpty(param) && int.TryParse(param, out i)) {
                // Any integer is cast to KodAgenda without a defined-value check; a missing or
                // non-numeric "ida" such as "abc" returns false.
                kodAgenda = (KodAgenda)i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nastavi radio buttony
        /// </summary>
        private void CreateRadios() {

            // Visibility values are "0" for the current user only and "1" for all users;
            // SetRadioByLayout selects the same indexes.
            radioViditelnost.Items.Add(new ListEditItem(WebResourceManager.GetString("Web_WebLayout_Form_VisibleForMe"), "0"));
            radioViditelnost.Items.Add(new ListEditItem(WebResourceManager.GetString("Web_WebLayout_Form_VisibleAll"), "1"));

            // Default values are "0" not default, "1" default and "2" default for all, matching
            // the indexes SetRadioByLayout sets.
            radioVychozi.Items.Add(new ListEditItem(WebResourceManager.GetString("Web_WebLayout_Form_DefaultNo"), "0"));
            radioVychozi.Items.Add(new ListEditItem(WebResourceManager.GetString("Web_WebLayout_Form_Default"), "1"));
            radioVychozi.Items.Add(new ListEditItem(WebResourceManager.GetString("Web_WebLayout_Form_DefaultAll"), "2"));

            if (!IsPostBack || !IsCallback) {
                // CreateRadios is called only from the first-request branch, so this always
                // selects the first item of each group before an active layout overrides it.
                radioViditelnost.SelectedIndex = 0;
                radioVychozi.SelectedIndex = 0;
            }

            // A name must be entered or chosen before a validating button such as btnSave submits
            // the form.
            txtName.ValidationSettings.RequiredField.IsRequired = true;
            txtName.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
            foreach (WebGridLayout gLay in config.Layouts) {
                // Each layout's id is stored as the item value, which SetRadioByLayout and the
                // change handler later match on.
                txtName.Items.Add(gLay.Name, gLay.IdLayout);
                if (gLay.IdLayout == IdLayoutActiveNow) {
                    SetRadioByLayout(gLay);                    
                }
            }

            //btn
            btnSave.CausesValidation = true;
            btnSave.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozit");
            // Icon index 23 is handed to the resource manager, which returns a relative image url
            // for it.
            btnSave.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(23);
            btnSave.ImagePosition = DevExpress.Web.ASPxClasses.ImagePosition.Left;
        }

        /// <summary>
        /// Nastaví ridiobutony
        /// </summary>
        private void SetRadioByLayout(WebGridLayout layout) {
            // Items are matched by the id itself, the same form used as item value when
            // added.
            int index = txtName.Items.IndexOfValue(layout.IdLayout);
            // A layout whose id is not among the combo items leaves every selection unchanged.
            if (index >= 0) {
                txtName.SelectedIndex = index;
                radioViditelnost.SelectedIndex = layout.IsVisibleForAll ? 1 : 0;
                radioVychozi.SelectedIndex = 0;
                // IsDefault is tested before IsDefaultForAll, so a layout with both flags selects
                // index 1, and a layout with neither stays at 0.
                if (layout.IsDefault) {
                    radioVychozi.SelectedIndex = 1;
                } else if (layout.IsDefaultForAll) {
                    radioVychozi.SelectedIndex = 2;
                }
            }
        }
        #endregion
        #region Control Events handlers

        protected void txtName_SelectedIndexChanged(object sender, EventArgs e) {
            if (txtName.SelectedIndex>=0) {
                // The item value is turned back into a Guid through its string form so it can be
                // compared with the layout ids.
                Guid idLayoutSelected = new Guid(txtName.SelectedItem.Value.ToString());
                // The loop does not stop at the first match, so every layout with that id applies
                // its radios again and the last one wins.
                foreach (WebGridLayout gLay in config.Layouts) {
                    if (gLay.IdLayout == idLayoutSelected) {
                        SetRadioByLayout(gLay);
                    } 
                }
            }
        }
        #endregion
    }
}
