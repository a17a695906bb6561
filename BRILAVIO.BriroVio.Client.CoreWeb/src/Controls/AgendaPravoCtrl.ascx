<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.CoreWeb.Controls.AgendaPravoCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<dxe:ASPxButton ID="btnNastavit" runat="server" />
