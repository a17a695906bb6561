<%@ Control Language="C#" LinePragmas="false" AutoEventWireup="true" Inherits="BRILAVIO.BriroVio.Client.GlobalWeb.EditRecordDuplicityCompare" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<dxe:ASPxRadioButtonList ID="radioSave" runat="server" />
<dxe:ASPxListBox ID="lstDuplicityRecords" runat="server" />
<asp:PlaceHolder ID="phControls" runat="server" />
