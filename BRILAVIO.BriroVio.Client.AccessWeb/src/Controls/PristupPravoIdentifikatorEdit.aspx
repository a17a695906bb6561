<%@ Page Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoIdentifikatorEdit" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="tagBody" runat="server">
<form id="form1" runat="server">
<asp:PlaceHolder ID="phBeforeControls" runat="server" />
<dxm:ASPxMenu ID="menuDataPack" runat="server" />
<asp:PlaceHolder ID="phGrid" runat="server" />
<asp:PlaceHolder ID="phAfterControls" runat="server" />
</form>
</body>
</html>
