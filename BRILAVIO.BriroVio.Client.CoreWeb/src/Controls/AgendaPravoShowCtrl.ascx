<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.CoreWeb.Controls.AgendaPravoShowCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<table style="width:100%"><tr><td style="vertical-align:top;width:35%">
<dxm:ASPxPopupMenu ID="popupMenu" runat="server" OnItemClick="popupMenu_ItemClick">
<Items><dxm:MenuItem Name="MIP_PRIDAT" /><dxm:MenuItem Name="MIP_ODEBRAT" /><dxm:MenuItem Name="MIP_DLEROLI" /></Items>
</dxm:ASPxPopupMenu>
<div id="treeAgendaPopUper">
<dxwtl:ASPxTreeList ID="treeAgenda" runat="server" Width="100%" KeyFieldName="KeyField" ParentFieldName="ParentField" SettingsBehavior-AllowFocusedRow="true" OnFocusedNodeChanged="btnAPPB_Click">
<Columns><dxwtl:TreeListDataColumn Name="KeyField" FieldName="KeyField" /></Columns>
</dxwtl:ASPxTreeList>
</div>
</td><td style="vertical-align:top">
<dxwgv:ASPxGridView ID="gridPravoAgenda" runat="server" Width="100%" KeyFieldName="KeyField">
<Columns><dxwgv:GridViewDataTextColumn Name="KeyField" FieldName="KeyField" /><dxwgv:GridViewDataTextColumn Name="OptionResult" FieldName="OptionResult" /></Columns>
</dxwgv:ASPxGridView>
<dxwgv:ASPxGridView ID="gridPravoSloupec" runat="server" Width="100%" KeyFieldName="KeyField">
<Columns><dxwgv:GridViewDataTextColumn Name="KeyField" FieldName="KeyField" /><dxwgv:GridViewDataTextColumn Name="EditableResult" FieldName="EditableResult" /><dxwgv:GridViewDataTextColumn Name="VisibleResult" FieldName="VisibleResult" /></Columns>
</dxwgv:ASPxGridView>
<dxe:ASPxButton ID="btnAPPB" runat="server" OnClick="btnAPPB_Click" ClientVisible="false" />
</td></tr></table>
