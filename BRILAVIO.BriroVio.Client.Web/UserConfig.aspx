<%@ Page Language="C#" MasterPageFile="~/Main.Master" Inherits="BRILAVIO.BriroVio.Client.Web.UserConfig" %>
<asp:Content ContentPlaceHolderID="phContent" runat="server"><asp:PlaceHolder ID="phContent" runat="server" /><asp:PlaceHolder ID="phEditCtrl" runat="server" /></asp:Content>
