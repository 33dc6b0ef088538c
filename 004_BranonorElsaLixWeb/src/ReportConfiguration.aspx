<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ReportConfiguration" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%-- The rows the report type needs are made visible by the code; it reads the check boxes of
     tblReportElements (cell 1), the filters of tblReportFilters (cell 2, MetaData = column name, dates
     with Start/End) and the format of tblReportFormats (cell 1, group ReportFormat). --%>
<html>
<head>
	<title>ElsaLix | Report Configuration</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body id="htmlBody" runat="server">
	<form id="frmReportConfiguration" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Reports" />
		<p><asp:HyperLink id="lnkReportsHome" runat="server" NavigateUrl="Reports.aspx">&lt; Back to the reports</asp:HyperLink></p>
		<h2><%# captionTitle %></h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<h3>Include</h3>
		<table id="tblReportElements" runat="server">
			<tr id="trDisplayTestCoverage" runat="server" visible="false"><td>Test coverage:</td><td><cc:CheckBoxEx id="chkDisplayTestCoverage" runat="server" Checked="True" MetaData="TestCoverage" /></td></tr>
			<tr id="trDisplayTestSteps" runat="server" visible="false"><td>Test steps:</td><td><cc:CheckBoxEx id="chkDisplayTestSteps" runat="server" Checked="True" MetaData="TestSteps" /></td></tr>
			<tr id="trDisplayTestRuns" runat="server" visible="false"><td>Test runs:</td><td><cc:CheckBoxEx id="chkDisplayTestRuns" runat="server" Checked="True" MetaData="TestRuns" /></td></tr>
			<tr id="trDisplayIncidents" runat="server" visible="false"><td>Open incidents:</td><td><cc:CheckBoxEx id="chkDisplayIncidents" runat="server" Checked="True" MetaData="Incidents" /></td></tr>
			<tr id="trDisplayAttachments" runat="server" visible="false"><td>Attachments:</td><td><cc:CheckBoxEx id="chkDisplayAttachments" runat="server" Checked="True" MetaData="Attachments" /></td></tr>
			<tr id="trDisplayHistory" runat="server" visible="false"><td>Change history:</td><td><cc:CheckBoxEx id="chkDisplayHistory" runat="server" Checked="True" MetaData="History" /></td></tr>
		</table>
		<h3>Filters</h3>
		<table id="tblReportFilters" runat="server">
			<tr id="trRelease" runat="server" visible="false"><td>Release</td><td>is</td><td><cc:DropDownListEx id="ddlReleaseFilter" runat="server" CssClass="DropDownList" MetaData="ReleaseId" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trImportance" runat="server" visible="false"><td>Importance</td><td>is</td><td><cc:DropDownListEx id="ddlImportanceFilter" runat="server" CssClass="DropDownList" MetaData="ImportanceId" DataSource='<%# importanceDataSet %>' DataMember="Importance" DataTextField="Name" DataValueField="ImportanceId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trScopeLevel" runat="server" visible="false"><td>Scope</td><td>is</td><td><cc:DropDownListEx id="ddlScopeLevelFilter" runat="server" CssClass="DropDownList" MetaData="ScopeLevelId" DataSource='<%# scopeLevelDataSet %>' DataMember="ScopeLevel" DataTextField="Name" DataValueField="ScopeLevelId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trAuthor" runat="server" visible="false"><td>Author</td><td>is</td><td><cc:DropDownListEx id="ddlAuthorFilter" runat="server" CssClass="DropDownList" MetaData="AuthorId" DataSource='<%# authorDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trOwner" runat="server" visible="false"><td>Owner</td><td>is</td><td><cc:DropDownListEx id="ddlOwnerFilter" runat="server" CssClass="DropDownList" MetaData="OwnerId" DataSource='<%# authorDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trOpener" runat="server" visible="false"><td>Detected By</td><td>is</td><td><cc:DropDownListEx id="ddlOpenerFilter" runat="server" CssClass="DropDownList" MetaData="OpenerId" DataSource='<%# authorDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trExecutionStatus" runat="server" visible="false"><td>Execution Status</td><td>is</td><td><cc:DropDownListEx id="ddlExecutionStatusFilter" runat="server" CssClass="DropDownList" MetaData="ExecutionStatusId" DataSource='<%# executionStatusDataSet %>' DataMember="ExecutionStatus" DataTextField="Name" DataValueField="ExecutionStatusId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trDetectedRelease" runat="server" visible="false"><td>Detected Release</td><td>is</td><td><cc:DropDownListEx id="ddlDetectedReleaseFilter" runat="server" CssClass="DropDownList" MetaData="DetectedReleaseId" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trResolvedRelease" runat="server" visible="false"><td>Resolved Release</td><td>is</td><td><cc:DropDownListEx id="ddlResolvedReleaseFilter" runat="server" CssClass="DropDownList" MetaData="ResolvedReleaseId" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trVerifiedRelease" runat="server" visible="false"><td>Verified Release</td><td>is</td><td><cc:DropDownListEx id="ddlVerifiedReleaseFilter" runat="server" CssClass="DropDownList" MetaData="VerifiedReleaseId" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trPriority" runat="server" visible="false"><td>Priority</td><td>is</td><td><cc:DropDownListEx id="ddlPriorityFilter" runat="server" CssClass="DropDownList" MetaData="PriorityId" DataSource='<%# incidentPriorityDataSet %>' DataMember="IncidentPriority" DataTextField="Name" DataValueField="PriorityId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trSeverity" runat="server" visible="false"><td>Severity</td><td>is</td><td><cc:DropDownListEx id="ddlSeverityFilter" runat="server" CssClass="DropDownList" MetaData="SeverityId" DataSource='<%# incidentSeverityDataSet %>' DataMember="IncidentSeverity" DataTextField="Name" DataValueField="SeverityId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trIncidentType" runat="server" visible="false"><td>Type</td><td>is</td><td><cc:DropDownListEx id="ddlIncidentTypeFilter" runat="server" CssClass="DropDownList" MetaData="IncidentTypeId" DataSource='<%# incidentTypeDataSet %>' DataMember="IncidentType" DataTextField="Name" DataValueField="IncidentTypeId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trIncidentStatus" runat="server" visible="false"><td>Status</td><td>is</td><td><cc:DropDownListEx id="ddlIncidentStatusFilter" runat="server" CssClass="DropDownList" MetaData="IncidentStatusId" DataSource='<%# incidentStatusDataSet %>' DataMember="IncidentStatus" DataTextField="Name" DataValueField="IncidentStatusId" NoValueItem="True" NoValueItemText="-- Any --" /></td></tr>
			<tr id="trCreationDate" runat="server" visible="false"><td>Created</td><td>between</td><td><cc:TextBoxEx id="txtCreatedOnStartDate" runat="server" CssClass="TextBox" Columns="10" MetaData="CreationDateStart" /> and <cc:TextBoxEx id="txtCreatedOnEndDate" runat="server" CssClass="TextBox" Columns="10" MetaData="CreationDateEnd" /></td></tr>
			<tr id="trLastUpdateDate" runat="server" visible="false"><td>Last Updated</td><td>between</td><td><cc:TextBoxEx id="txtLastUpdatedStartDate" runat="server" CssClass="TextBox" Columns="10" MetaData="LastUpdateDateStart" /> and <cc:TextBoxEx id="txtLastUpdatedEndDate" runat="server" CssClass="TextBox" Columns="10" MetaData="LastUpdateDateEnd" /></td></tr>
			<tr id="trExecutionDate" runat="server" visible="false"><td>Executed</td><td>between</td><td><cc:TextBoxEx id="txtExecutionStartDate" runat="server" CssClass="TextBox" Columns="10" MetaData="ExecutionDateStart" /> and <cc:TextBoxEx id="txtExecutionEndDate" runat="server" CssClass="TextBox" Columns="10" MetaData="ExecutionDateEnd" /></td></tr>
			<tr id="trClosedDate" runat="server" visible="false"><td>Closed</td><td>between</td><td><cc:TextBoxEx id="txtClosedOnStartDate" runat="server" CssClass="TextBox" Columns="10" MetaData="ClosedDateStart" /> and <cc:TextBoxEx id="txtClosedOnEndDate" runat="server" CssClass="TextBox" Columns="10" MetaData="ClosedDateEnd" /></td></tr>
		</table>
		<h3>Format</h3>
		<table id="tblReportFormats" runat="server">
			<tr id="trHtmlNarrative" runat="server"><td>Web page, narrative:</td><td><asp:RadioButton id="radFormatHtmlNarrative" runat="server" GroupName="ReportFormat" AutoPostBack="True" Checked="True" /></td></tr>
			<tr id="trWordNarrative" runat="server"><td>Word document, narrative:</td><td><asp:RadioButton id="radFormatWordNarrative" runat="server" GroupName="ReportFormat" AutoPostBack="True" /></td></tr>
			<tr id="trHtmlTabular" runat="server"><td>Web page, table:</td><td><asp:RadioButton id="radFormatHtmlTabular" runat="server" GroupName="ReportFormat" AutoPostBack="True" /></td></tr>
			<tr id="trExcelTabular" runat="server"><td>Excel sheet, table:</td><td><asp:RadioButton id="radFormatExcelTabular" runat="server" GroupName="ReportFormat" AutoPostBack="True" /></td></tr>
		</table>
		<p>
			<cc:ImageButtonEx id="btnCreate" runat="server" ImageUrl="Images/ButtonCreate.gif" AlternateText="Create Report" />
			<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
