<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.BaseWeb.Controls.CinnostObjektDPCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxPopupControl" TagPrefix="dxpc" %>
<dxpc:ASPxPopupControl ID="popupStornoPromt" runat="server" Modal="true">
<dxpc:PopupControlContentControl ID="pccStorno" runat="server">
<dxe:ASPxLabel ID="lblPromt" runat="server" />
<dxe:ASPxTextBox ID="txtPromt" runat="server" />
<dxe:ASPxButton ID="btnPromt" runat="server" OnClick="btnPromt_Click" />
<dxe:ASPxButton ID="btnCancel" runat="server" AutoPostBack="false" />
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
<dxe:ASPxButton ID="btnRefreshCinnosti" runat="server" ClientInstanceName="btnRefreshCinnosti" ClientVisible="false" />
