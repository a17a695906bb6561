<%@ Page Language="C#" MasterPageFile="~/Main.Master" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaPage" %>
<asp:Content ContentPlaceHolderID="phContent" runat="server"><asp:PlaceHolder ID="phContent" runat="server" /><asp:PlaceHolder ID="placeAgendaList" runat="server" /></asp:Content>
