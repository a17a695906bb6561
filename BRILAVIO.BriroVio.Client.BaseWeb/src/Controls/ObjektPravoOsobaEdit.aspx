<%@ Page Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoOsobaEdit" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="tagBody" runat="server">
<form id="form1" runat="server">
<asp:PlaceHolder ID="phBeforeControls" runat="server" />
<asp:PlaceHolder ID="phGrid" runat="server" />
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
<asp:PlaceHolder ID="phAfterControls" runat="server" />
</form>
</body>
</html>
