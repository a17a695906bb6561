<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.AdresovyBodVlastnostCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<dxm:ASPxMenu ID="menuDataPack" runat="server" />
<dxwtl:ASPxTreeList ID="treeVlastnosti" runat="server" Width="100%">
<Columns><dxwtl:TreeListDataColumn Name="Nazev" FieldName="Nazev" /><dxwtl:TreeListDataColumn Name="EditValue" FieldName="EditValue" /></Columns>
</dxwtl:ASPxTreeList>
