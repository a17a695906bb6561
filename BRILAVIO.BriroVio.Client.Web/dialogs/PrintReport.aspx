<%@ Page Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.PrintReport" %>
<%@ Register Assembly="DevExpress.Common" Namespace="DevExpress.XtraReports.Web" TagPrefix="dxxr" %>
<%@ Register TagPrefix="uc" TagName="AgendaPrintReport" Src="~/WebControls/AgendaPrintReport.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title><asp:Literal ID="ltrScript" runat="server" /></head>
<body>
<form id="formPrint" runat="server">
<dxxr:ReportToolbar ID="ReportToolbar1" runat="server" />
<uc:AgendaPrintReport ID="printReportA" runat="server" />
<asp:PlaceHolder ID="placeAgendaList" runat="server" />
</form>
</body>
</html>
