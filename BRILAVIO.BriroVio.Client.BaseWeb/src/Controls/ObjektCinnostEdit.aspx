<%@ Page Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektCinnostEdit" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="BRILAVIO.WebControls.DevExpr" Namespace="BRILAVIO.WebControls.DevExpr.ASPxEditors" TagPrefix="bwe" %>
<%@ Register Assembly="GlobalWeb" Namespace="BRILAVIO.BriroVio.Client.GlobalWeb.Controls" TagPrefix="gwc" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="tagBody" runat="server">
<form id="form1" runat="server">
<asp:PlaceHolder ID="phBeforeControls" runat="server" />
<table id="tblFoto" runat="server">
<tr><td><dxe:ASPxLabel ID="lblCislo" runat="server" /></td><td><bwe:ASPxTextBox ID="txtCislo" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblTyp" runat="server" /></td><td><gwc:TransferEdit ID="tranferTypCinnosti" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblDatumOd" runat="server" /></td><td><bwe:ASPxDateEdit ID="dataDatumOd" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblDatumDo" runat="server" /></td><td><bwe:ASPxDateEdit ID="dateDatumDo" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblPopis" runat="server" /></td><td><bwe:ASPxMemoEdit ID="txtPopis" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblPoznamka" runat="server" /></td><td><bwe:ASPxMemoEdit ID="txtPoznamka" runat="server" /></td></tr>
</table>
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
<dxe:ASPxButton ID="btnPostBackTyp" runat="server" ClientInstanceName="btnPostBackTyp" ClientVisible="false" OnClick="btnPostBackTyp_Click" />
<asp:PlaceHolder ID="phAfterControls" runat="server" />
</form>
</body>
</html>
