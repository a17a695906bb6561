namespace BRILAVIO.BriroVio.Client.Web
{
  public partial class Licence
  {
    protected global::System.Web.UI.WebControls.Literal ltrTitle;
    protected global::System.Web.UI.WebControls.Literal ltrHead;
    protected global::System.Web.UI.HtmlControls.HtmlForm formLogin;
    protected global::System.Web.UI.WebControls.MultiView mltView;
    protected global::System.Web.UI.WebControls.View viewLicence;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ASPxPopupControl1;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
    protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel1;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnAktivovat;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnDemo;
    protected global::System.Web.UI.WebControls.View View1;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popupActivate;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
    protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel2;
    protected global::System.Web.UI.WebControls.Label ltrActivateText;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSN1;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSN2;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSN3;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSN4;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblAssistant;
    protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink hpAss;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNumCheck;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCancelNumCheck;
    protected global::System.Web.UI.WebControls.View View2;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ASPxPopupControl2;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl3;
    protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel3;
    protected global::System.Web.UI.WebControls.Literal lblNotConnected;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnGenerovat;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnUpload;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnStorno;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popupUpladLicence;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl4;
    protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel4;
    protected global::System.Web.UI.WebControls.Literal ltrOpenUploadFile;
    protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl upldFoto;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnUploadFile;
    protected global::System.Web.UI.WebControls.View View3;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ASPxPopupControl3;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl5;
    protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel5;
    protected global::System.Web.UI.WebControls.Label lblMessageOK;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOkRedirect;
  }
}
