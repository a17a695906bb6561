<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoIdentifikatorStromCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<dxwtl:ASPxTreeList ID="treePravoPristup" runat="server" Width="100%">
<Columns>
<dxwtl:TreeListDataColumn Name="Nazev" FieldName="Nazev" />
</Columns>
</dxwtl:ASPxTreeList>
