<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.ZonaPristupStromCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<dxwtl:ASPxTreeList ID="treeZonaPristup" runat="server" Width="100%">
<Columns>
<dxwtl:TreeListDataColumn Name="Nazev" FieldName="Nazev" />
<dxwtl:TreeListDataColumn Name="Vstup" FieldName="Vstup" />
<dxwtl:TreeListDataColumn Name="Vystup" FieldName="Vystup" />
</Columns>
</dxwtl:ASPxTreeList>
