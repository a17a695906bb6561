<%@ Page Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.Savelayout" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body>
<form id="form1" runat="server">
<table>
<tr><td><asp:Literal ID="ltrName" runat="server" /></td><td><dxe:ASPxComboBox ID="txtName" runat="server" OnSelectedIndexChanged="txtName_SelectedIndexChanged" /></td></tr>
<tr><td><asp:Literal ID="ltrViditelnost" runat="server" /></td><td><dxe:ASPxRadioButtonList ID="radioViditelnost" runat="server" /></td></tr>
<tr><td><asp:Literal ID="ltrVychozi" runat="server" /></td><td><dxe:ASPxRadioButtonList ID="radioVychozi" runat="server" /></td></tr>
</table>
<dxe:ASPxButton ID="btnSave" runat="server" />
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
</form>
</body>
</html>
