<%@ Page Language="C#" MasterPageFile="~/Main.Master" Inherits="BRILAVIO.BriroVio.Client.Web.EditPage" %>
<asp:Content ContentPlaceHolderID="phContent" runat="server"><asp:PlaceHolder ID="phContent" runat="server" /><asp:PlaceHolder ID="phEditCtrl" runat="server" /></asp:Content>
