<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.WebControls.NavigationTreeUserControl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<dxwtl:ASPxTreeList ID="treeList" runat="server" />
