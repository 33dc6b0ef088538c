<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Reports" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Reports</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmReports" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Reports" />
		<h2>Reports</h2>
		<ul>
			<li><a href="ReportConfiguration.aspx?reportType=1">Requirements Coverage Report</a></li>
			<li><a href="ReportConfiguration.aspx?reportType=2">Printable Test Scripts</a></li>
			<li><a href="ReportConfiguration.aspx?reportType=3">Test Case Execution Report</a></li>
			<li><a href="ReportConfiguration.aspx?reportType=4">Incident Status Report</a></li>
		</ul>
		<h2>Charts</h2>
		<ul>
			<li><a href="ChartViewer.aspx?chartType=1">Incident Discovery Rate</a></li>
			<li><a href="ChartViewer.aspx?chartType=2">Cumulative Incident Count</a></li>
			<li><a href="ChartViewer.aspx?chartType=3">Open Incident Count By Priority</a></li>
			<li><a href="ChartViewer.aspx?chartType=4">Incident Aging By Priority</a></li>
			<li><a href="ChartViewer.aspx?chartType=5">Incident Closure Turnaround Time</a></li>
		</ul>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
