<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaTransferTree" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxTreeList" TagPrefix="dxwtl" %>
<asp:Literal ID="ltrScript" runat="server" />
<asp:PlaceHolder ID="phMenu" runat="server" />
<dxwtl:ASPxTreeList ID="treeList" runat="server" ClientInstanceName="treeList" />
