<%@ Page Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.Licence" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxPopupControl" TagPrefix="dxpc" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxPanel" TagPrefix="dxp" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxUploadControl" TagPrefix="dxuc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title><asp:Literal ID="ltrTitle" runat="server" /></title><asp:Literal ID="ltrHead" runat="server" /></head>
<body>
<form id="formLogin" runat="server">
<asp:MultiView ID="mltView" runat="server">
<asp:View ID="viewLicence" runat="server">
<dxpc:ASPxPopupControl ID="ASPxPopupControl1" runat="server" ShowOnPageLoad="true">
<dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
<dxp:ASPxPanel ID="ASPxPanel1" runat="server">
<asp:Label ID="lblMessage" runat="server" />
<dxe:ASPxButton ID="btnAktivovat" runat="server" OnClick="btnAktiovovatClick" />
<dxe:ASPxButton ID="btnDemo" runat="server" OnClick="btnDemoClick" />
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
</asp:View>
<asp:View ID="View1" runat="server">
<dxpc:ASPxPopupControl ID="popupActivate" runat="server" ShowOnPageLoad="true">
<dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
<dxp:ASPxPanel ID="ASPxPanel2" runat="server">
<asp:Label ID="ltrActivateText" runat="server" />
<dxe:ASPxTextBox ID="txtSN1" runat="server" MaxLength="5" /> - <dxe:ASPxTextBox ID="txtSN2" runat="server" MaxLength="5" /> -
<dxe:ASPxTextBox ID="txtSN3" runat="server" MaxLength="5" /> - <dxe:ASPxTextBox ID="txtSN4" runat="server" MaxLength="5" />
<dxe:ASPxLabel ID="lblAssistant" runat="server" /><dxe:ASPxHyperLink ID="hpAss" runat="server" />
<dxe:ASPxButton ID="btnNumCheck" runat="server" OnClick="btnNumCheckClick" />
<dxe:ASPxButton ID="btnCancelNumCheck" runat="server" OnClick="btnCancelNumCheck_Click" />
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
</asp:View>
<asp:View ID="View2" runat="server">
<dxpc:ASPxPopupControl ID="ASPxPopupControl2" runat="server" ShowOnPageLoad="true">
<dxpc:PopupControlContentControl ID="PopupControlContentControl3" runat="server">
<dxp:ASPxPanel ID="ASPxPanel3" runat="server">
<asp:Literal ID="lblNotConnected" runat="server" />
<dxe:ASPxButton ID="btnGenerovat" runat="server" OnClick="btnGenerovat_Click" />
<dxe:ASPxButton ID="btnUpload" runat="server" OnClick="btnUpload_Click" />
<dxe:ASPxButton ID="btnStorno" runat="server" OnClick="btnCancelNumCheck_Click" />
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
<dxpc:ASPxPopupControl ID="popupUpladLicence" runat="server">
<dxpc:PopupControlContentControl ID="PopupControlContentControl4" runat="server">
<dxp:ASPxPanel ID="ASPxPanel4" runat="server">
<asp:Literal ID="ltrOpenUploadFile" runat="server" />
<dxuc:ASPxUploadControl ID="upldFoto" runat="server" />
<dxe:ASPxButton ID="btnUploadFile" runat="server" OnClick="btnUploadFile_Click" />
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
</asp:View>
<asp:View ID="View3" runat="server">
<dxpc:ASPxPopupControl ID="ASPxPopupControl3" runat="server" ShowOnPageLoad="true">
<dxpc:PopupControlContentControl ID="PopupControlContentControl5" runat="server">
<dxp:ASPxPanel ID="ASPxPanel5" runat="server">
<asp:Label ID="lblMessageOK" runat="server" />
<dxe:ASPxButton ID="btnOkRedirect" runat="server" OnClick="btnOkRedirect_Click" />
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
</asp:View>
</asp:MultiView>
</form>
</body>
</html>
