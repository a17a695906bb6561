<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaTree" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList.Export" TagPrefix="dxwtle" %>
<asp:PlaceHolder ID="phMenu" runat="server" />
<dxwtl:ASPxTreeList ID="treeList" runat="server" SettingsSelection-Enabled="true" />
<dxwtle:ASPxTreeListExporter ID="treeListExporter" runat="server" TreeListID="treeList" />
