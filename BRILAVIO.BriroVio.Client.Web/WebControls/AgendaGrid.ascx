<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaGrid" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView.Export" TagPrefix="dxwgve" %>
<asp:PlaceHolder ID="phMenu" runat="server" />
<dxwgv:ASPxGridView ID="gridView" runat="server" />
<dxwgve:ASPxGridViewExporter ID="gridExporter" runat="server" GridViewID="gridView" />
