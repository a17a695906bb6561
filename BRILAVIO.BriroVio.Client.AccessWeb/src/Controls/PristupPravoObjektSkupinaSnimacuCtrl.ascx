<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektSkupinaSnimacuCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<%@ Register Assembly="GlobalWeb" Namespace="BRILAVIO.BriroVio.Client.GlobalWeb.Controls" TagPrefix="gwc" %>
<dxwtl:ASPxTreeList ID="treePravoPristup" runat="server" Width="100%" OnNodeUpdated="treePravoPristup_NodeUpdated">
<Columns>
<dxwtl:TreeListCommandColumn Name="CONTROLS" />
<dxwtl:TreeListDataColumn Name="SkupinaSnimacu" FieldName="SkupinaSnimacuDescription" />
<dxwtl:TreeListDataColumn Name="Access" FieldName="Access" />
<dxwtl:TreeListDataColumn Name="ModPristupu" FieldName="ModPristupDescription" ReadOnly="true">
<EditCellTemplate><gwc:TransferEdit ID="transferModPristup" runat="server" IdTransfer="ModPristup" OnInit="transferModPristup_Init" EditValue='<%# Bind("ModPristup") %>' /></EditCellTemplate>
</dxwtl:TreeListDataColumn>
<dxwtl:TreeListDataColumn Name="PlatiOd" FieldName="PlatnostOd" />
<dxwtl:TreeListDataColumn Name="PlatiDo" FieldName="PlatnostDo" />
<dxwtl:TreeListComboBoxColumn Name="RezimOtisku" FieldName="Rezim" />
</Columns>
</dxwtl:ASPxTreeList>
