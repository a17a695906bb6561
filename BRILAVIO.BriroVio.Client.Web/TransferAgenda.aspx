<%@ Page Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.TransferAgenda" %>
<%@ Register TagPrefix="uc" TagName="AgendaHeader" Src="~/WebControls/AgendaHeader.ascx" %>
<!DOCTYPE html>
<html>
<head id="HeadTag" runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body id="BodyTag" runat="server">
<form id="form1" runat="server">
<asp:PlaceHolder ID="phBefore" runat="server" />
<uc:AgendaHeader ID="agendaHeader" runat="server" />
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
<asp:PlaceHolder ID="phAfter" runat="server" />
</form>
</body>
</html>
