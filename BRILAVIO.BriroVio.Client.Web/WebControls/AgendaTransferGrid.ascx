<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaTransferGrid" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<asp:Literal ID="ltrScript" runat="server" />
<asp:PlaceHolder ID="phMenu" runat="server" />
<dxwgv:ASPxGridView ID="gridView" runat="server" ClientInstanceName="gridTransfer" />
