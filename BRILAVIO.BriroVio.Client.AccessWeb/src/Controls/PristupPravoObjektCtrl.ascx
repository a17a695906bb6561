<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="GlobalWeb" Namespace="BRILAVIO.BriroVio.Client.GlobalWeb.Controls" TagPrefix="gwc" %>
<table>
<tr><td colspan="2"><dxe:ASPxLabel ID="lblTypPristupuLabel" runat="server" /></td></tr>
<asp:MultiView ID="mltControls" runat="server">
<asp:View ID="viVlastni" runat="server"><tr><td><dxe:ASPxLabel ID="lblVlastni" runat="server" /></td><td><dxe:ASPxButton ID="btnNastavitVlastni" runat="server" /></td></tr></asp:View>
<asp:View ID="viDleNU" runat="server"><tr><td><dxe:ASPxLabel ID="lblNadrazenaUroven" runat="server" /></td><td><dxe:ASPxButton ID="btnProhlednoutUroven" runat="server" /></td></tr></asp:View>
<asp:View ID="viSkupinySnimacu" runat="server"><tr><td><dxe:ASPxLabel ID="lblSkupinySnimacu" runat="server" /></td><td><dxe:ASPxButton ID="btnSkupinySnimacu" runat="server" /></td></tr></asp:View>
<asp:View ID="viSkupinyOpravneni" runat="server"><tr><td><dxe:ASPxLabel ID="lblSkupinyOpr" runat="server" /></td><td><gwc:TransferEdit ID="transferSkupinaOpravneni" runat="server" /> <dxe:ASPxButton ID="btnSkupinaOpravneni" runat="server" /></td></tr></asp:View>
</asp:MultiView>
</table>
<dxe:ASPxButton ID="btnRefreshCinnosti" runat="server" ClientInstanceName="btnRefreshCinnosti" ClientVisible="false" />
