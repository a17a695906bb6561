<%@ Page Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.Login" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxHiddenField" TagPrefix="dxhf" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxPopupControl" TagPrefix="dxpc" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxPanel" TagPrefix="dxp" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="ltrTitle" runat="server" /></title><asp:Literal ID="ltrHead" runat="server" /></head>
<body>
<form id="formLogin" runat="server">
<asp:MultiView ID="mltView" runat="server">
<asp:View ID="viewLogin" runat="server">
<dxhf:ASPxHiddenField ID="hiddenLoginType" runat="server" ClientInstanceName="hiddenLoginType" />
<dxpc:ASPxPopupControl ID="popupLoginNamePass" runat="server" ShowOnPageLoad="true">
<dxpc:PopupControlContentControl ID="pnlNamePass" runat="server">
<dxp:ASPxPanel ID="pnlLogin" runat="server">
<div id="divBeta" runat="server"></div>
<table>
<tr><td><dxe:ASPxLabel ID="ltrLoginLabel" runat="server" ClientInstanceName="ltrLoginLabel" /></td><td><dxe:ASPxTextBox ID="txtLogin" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="ltrPasswordLabel" runat="server" ClientInstanceName="ltrPasswordLabel" /></td><td><dxe:ASPxTextBox ID="txtPassword" runat="server" Password="true" /></td></tr>
<tr><td><dxe:ASPxLabel ID="ltrDomain" runat="server" /></td><td><dxe:ASPxComboBox ID="cmbDomain" runat="server" /></td></tr>
<tr><td colspan="2"><dxe:ASPxCheckBox ID="chckTrvalePrihlasit" runat="server" /></td></tr>
<tr><td><dxe:ASPxImage ID="imgSwitchNamePass" runat="server" /><dxe:ASPxImage ID="imgSwitchPIN" runat="server" /></td>
<td><dxe:ASPxButton ID="btnLogin" runat="server" OnClick="btnLogin_Click" /></td></tr>
</table>
</dxp:ASPxPanel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
</asp:View>
</asp:MultiView>
</form>
</body>
</html>
