namespace BRILAVIO.BriroVio.Client.Web
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.Literal ltrTitle;
        protected global::System.Web.UI.WebControls.Literal ltrHead;
        protected global::System.Web.UI.HtmlControls.HtmlForm formLogin;
        protected global::System.Web.UI.WebControls.MultiView mltView;
        protected global::System.Web.UI.WebControls.View viewLogin;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField hiddenLoginType;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popupLoginNamePass;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl pnlNamePass;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel pnlLogin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBeta;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ltrLoginLabel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtLogin;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ltrPasswordLabel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtPassword;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ltrDomain;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cmbDomain;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox chckTrvalePrihlasit;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage imgSwitchNamePass;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage imgSwitchPIN;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnLogin;
    }
}
