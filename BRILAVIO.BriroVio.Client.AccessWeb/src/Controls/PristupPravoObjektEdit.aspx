<%@ Page Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektEdit" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<%@ Register Assembly="GlobalWeb" Namespace="BRILAVIO.BriroVio.Client.GlobalWeb.Controls" TagPrefix="gwc" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxHiddenField" TagPrefix="dxhf" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="tagBody" runat="server">
<form id="form1" runat="server">
<dxhf:ASPxHiddenField ID="hdnUniversal" runat="server" ClientInstanceName="hdnUniversal" />
<asp:PlaceHolder ID="phBeforeControls" runat="server" />
<dxm:ASPxMenu ID="menuDataPack" runat="server" />
<asp:MultiView ID="mltControls" runat="server">
<asp:View ID="viVlastni" runat="server"><dxe:ASPxLabel ID="lblVlastni" runat="server" /></asp:View>
<asp:View ID="viDleNU" runat="server"><dxe:ASPxLabel ID="lblNadrazenaUroven" runat="server" /></asp:View>
<asp:View ID="viSkupinySnimacu" runat="server"><dxe:ASPxLabel ID="lblSkupinySnimacu" runat="server" /></asp:View>
<asp:View ID="viSkupinyOpravneni" runat="server"><dxe:ASPxLabel ID="lblSkupinyOpr" runat="server" /> <gwc:TransferEdit ID="transferSkupinaOpravneni" runat="server" /></asp:View>
</asp:MultiView>
<asp:PlaceHolder ID="phGrid" runat="server" />
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
<asp:PlaceHolder ID="phAfterControls" runat="server" />
</form>
</body>
</html>
