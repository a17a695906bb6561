<%@ Control Language="C#" LinePragmas="false" AutoEventWireup="true" Inherits="BRILAVIO.BriroVio.Client.GlobalWeb.EditRecordTimeCompare" %>
<asp:PlaceHolder ID="phControls" runat="server" />
