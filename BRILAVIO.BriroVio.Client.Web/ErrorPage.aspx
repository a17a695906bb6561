<%@ Page Language="C#" MasterPageFile="~/Main.Master" Inherits="BRILAVIO.BriroVio.Client.Web.ErrorPage" %>
<asp:Content ContentPlaceHolderID="phContent" runat="server"><asp:PlaceHolder ID="phContent" runat="server" /></asp:Content>
