<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektSkupinaSnimacuCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<dxwtl:ASPxTreeList ID="treePravoPristup" runat="server" Width="100%" OnNodeUpdated="treePravoPristup_NodeUpdated">
<Columns>
<dxwtl:TreeListCommandColumn Name="CONTROLS" />
<dxwtl:TreeListDataColumn Name="SkupinaSnimacu" FieldName="SkupinaSnimacuDescription" />
<dxwtl:TreeListDataColumn Name="Access" FieldName="Access" />
<dxwtl:TreeListDataColumn Name="ModPristupu" FieldName="ModPristupDescription" ReadOnly="true" />
<dxwtl:TreeListDataColumn Name="PlatiOd" FieldName="PlatnostOd" />
<dxwtl:TreeListDataColumn Name="PlatiDo" FieldName="PlatnostDo" />
<dxwtl:TreeListComboBoxColumn Name="RezimOtisku" FieldName="Rezim" />
</Columns>
</dxwtl:ASPxTreeList>
