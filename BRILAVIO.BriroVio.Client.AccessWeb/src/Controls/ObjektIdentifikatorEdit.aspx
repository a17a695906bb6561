<%@ Page Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorEdit" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="BRILAVIO.WebControls.DevExpr" Namespace="BRILAVIO.WebControls.DevExpr.ASPxEditors" TagPrefix="bwe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxHiddenField" TagPrefix="dxhf" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="tagBody" runat="server">
<form id="form1" runat="server">
<dxhf:ASPxHiddenField ID="hdnUniversal" runat="server" ClientInstanceName="hdnUniversal" />
<asp:PlaceHolder ID="phBeforeControls" runat="server" />
<asp:PlaceHolder ID="phMenu" runat="server" />
<table id="tblFoto" runat="server">
<tr><td><dxe:ASPxLabel ID="lblCislo" runat="server" /></td><td><bwe:ASPxComboBox ID="cmbCislo" runat="server" DropDownStyle="DropDown" AutoPostBack="True" OnSelectedIndexChanged="cmbCislo_SelectedIndexChanged" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblTechnologie" runat="server" /></td><td><bwe:ASPxComboBox ID="cmbTechnologie" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblInterniCislo" runat="server" /></td><td><bwe:ASPxTextBox ID="txtInterniCislo" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblTyp" runat="server" /></td><td><bwe:ASPxComboBox ID="cmbTyp" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblDatumOd" runat="server" /></td><td><bwe:ASPxDateEdit ID="dateDatumOd" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblDatumDo" runat="server" /></td><td><bwe:ASPxDateEdit ID="dateDatumDo" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblBlokace" runat="server" /></td><td><bwe:ASPxCheckBox ID="chckBlokace" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblPoznamka" runat="server" /></td><td><bwe:ASPxMemoEdit ID="txtPoznamka" runat="server" /></td></tr>
</table>
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
<asp:PlaceHolder ID="phAfterControls" runat="server" />
</form>
</body>
</html>
