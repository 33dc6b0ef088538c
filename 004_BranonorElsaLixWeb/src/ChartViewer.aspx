<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ChartViewer" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Chart Viewer</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmChartViewer" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Reports" />
		<p><asp:HyperLink id="lnkReportsHome" runat="server" NavigateUrl="Reports.aspx">&lt; Back to the reports</asp:HyperLink></p>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
		<p>
			<asp:RadioButton id="radLast60Days" runat="server" GroupName="ChartPeriod" Checked="True" Text="Last 60 days" />
			<asp:RadioButton id="radLast12Months" runat="server" GroupName="ChartPeriod" Text="Last 12 months" />
			up to <cc:TextBoxEx id="txtEndDate" runat="server" CssClass="TextBox" Columns="12" />
			<asp:Label id="lblDateFormat" runat="server" />
			<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="You need to enter a valid date" Text="*" />
			Type: <cc:DropDownListEx id="ddlIncidentType" runat="server" CssClass="DropDownList" DataSource='<%# incidentTypeDataSet %>' DataMember="IncidentType" DataTextField="Name" DataValueField="IncidentTypeId" NoValueItem="True" NoValueItemText="-- All Types --" />
			<cc:ImageButtonEx id="btnFilter" runat="server" ImageUrl="Images/ButtonApplyFilters.gif" AlternateText="Apply Filters" />
		</p>
		<cc:MultiGraph id="chtLineChart" runat="server" GraphType="LineGraph" Caption='<%# captionTitle %>' DataTextField="Date">
			<DataSeriesItems>
				<cc:DataSeries CssClass="BarChartBar" BackgroundColor="#4060c0" DataValueField="DiscoveredCount" />
				<cc:DataSeries CssClass="BarChartBar" BackgroundColor="#c04040" DataValueField="ClosedCount" />
			</DataSeriesItems>
		</cc:MultiGraph>
		<cc:MultiGraph id="chtStackedHistogram" runat="server" GraphType="StackedHistogram" Caption='<%# captionTitle %>' />
		<asp:Panel id="pnlLegend" runat="server">
			<span style="color: #4060c0">&#9632;</span> Discovered / open incidents
			<span style="color: #c04040">&#9632;</span> Closed / all incidents
		</asp:Panel>
		<asp:Panel id="pnlLegend1" runat="server">
			<asp:Repeater id="rptPriorityCaption" runat="server" DataSource='<%# incidentPriorityDataSet %>' DataMember="IncidentPriority">
				<ItemTemplate>
					<span style='color: #<%# DataBinder.Eval(Container.DataItem, "Color") %>'>&#9632;</span> <%# DataBinder.Eval(Container.DataItem, "Name") %>
				</ItemTemplate>
			</asp:Repeater>
		</asp:Panel>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
