<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaPrintReport" %>
<%@ Register Assembly="DevExpress.Common" Namespace="DevExpress.XtraReports.Web" TagPrefix="dxxr" %>
<dxxr:ReportToolbar ID="reportToolbar" runat="server" />
<dxxr:ReportViewer ID="reportViewer" runat="server" />
