<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoHwCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<dxe:ASPxButton ID="btnNastavit" runat="server" />
