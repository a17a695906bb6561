<%@ Control Language="C#" AutoEventWireup="true" Inherits="BRILAVIO.BriroVio.Client.GlobalWeb.EditRecordTimeCompare" %>
<asp:PlaceHolder ID="phControls" runat="server" />
