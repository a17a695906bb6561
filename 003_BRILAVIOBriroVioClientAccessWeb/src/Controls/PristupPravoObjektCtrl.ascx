<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="GlobalWeb" Namespace="BRILAVIO.BriroVio.Client.GlobalWeb.Controls" TagPrefix="gwc" %>
<table>
<tr><td colspan="2"><dxe:ASPxLabel ID="lblTypPristupuLabel" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblVlastni" runat="server" /></td><td><dxe:ASPxButton ID="btnNastavitVlastni" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblNadrazenaUroven" runat="server" /></td><td><dxe:ASPxButton ID="btnProhlednoutUroven" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblSkupinySnimacu" runat="server" /></td><td><dxe:ASPxButton ID="btnSkupinySnimacu" runat="server" /></td></tr>
<tr><td><dxe:ASPxLabel ID="lblSkupinyOpr" runat="server" /></td><td><gwc:TransferEdit ID="transferSkupinaOpravneni" runat="server" /> <dxe:ASPxButton ID="btnSkupinaOpravneni" runat="server" /></td></tr>
</table>
<dxe:ASPxButton ID="btnRefreshCinnosti" runat="server" ClientInstanceName="btnRefreshCinnosti" ClientVisible="false" />
