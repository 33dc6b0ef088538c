<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.IncidentDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%@ Register TagPrefix="uc" TagName="AttachmentPanel" Src="UserControls/AttachmentPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="HistoryPanel" Src="UserControls/HistoryPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropertyPanel" Src="UserControls/CustomPropertyPanel.ascx" %>
<html>
<head>
	<title>ElsaLix | Incident Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmIncidentDetails" method="post" enctype="multipart/form-data" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Incidents" />
		<p><asp:LinkButton id="btnIncidentList" runat="server" CausesValidation="False">&lt; Back to the incident list</asp:LinkButton></p>
		<h2>Incident Details</h2>
		<cc:LabelEx id="lblMessage" runat="server" CssClass="Message" />
		<p>
			Incident #: <asp:TextBox id="txtIncidentId" runat="server" CssClass="TextBox" Columns="8" />
			<cc:ImageButtonEx id="btnFind" runat="server" ImageUrl="Images/ButtonFind.gif" AlternateText="Find" CausesValidation="False" />
			<cc:ImageButtonEx id="btnFirst" runat="server" ImageUrl="Images/ButtonFirst.gif" AlternateText="First" CausesValidation="False" />
			<cc:ImageButtonEx id="btnPrevious" runat="server" ImageUrl="Images/ButtonPrevious.gif" AlternateText="Previous" CausesValidation="False" />
			<cc:ImageButtonEx id="btnNext" runat="server" ImageUrl="Images/ButtonNext.gif" AlternateText="Next" CausesValidation="False" />
			<cc:ImageButtonEx id="btnLast" runat="server" ImageUrl="Images/ButtonLast.gif" AlternateText="Last" CausesValidation="False" />
		</p>
		<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
		<table>
			<tr>
				<td><cc:LabelEx id="lblName" runat="server" Required="True">Name:</cc:LabelEx></td>
				<td colspan="3">
					<asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Columns="60" />
					<asp:RequiredFieldValidator id="vldName" runat="server" ControlToValidate="txtName" ErrorMessage="You need to enter a name" Text="*" />
				</td>
			</tr>
			<tr>
				<td><cc:LabelEx id="lblIncidentType" runat="server">Type:</cc:LabelEx></td>
				<td><cc:DropDownListEx id="ddlIncidentType" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# incidentTypeDataSet %>' DataMember="IncidentType" DataTextField="Name" DataValueField="IncidentTypeId" /></td>
				<td><cc:LabelEx id="lblIncidentStatus" runat="server">Status:</cc:LabelEx></td>
				<td><cc:DropDownListEx id="ddlIncidentStatus" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# incidentStatusDataSet %>' DataMember="IncidentStatus" DataTextField="Name" DataValueField="IncidentStatusId" /></td>
			</tr>
			<tr>
				<td><cc:LabelEx id="lblOpener" runat="server">Detected By:</cc:LabelEx></td>
				<td><cc:DropDownListEx id="ddlOpener" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" /></td>
				<td><cc:LabelEx id="lblOwner" runat="server">Owned By:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlOwner" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldOwner" runat="server" ControlToValidate="ddlOwner" ErrorMessage="You need to choose an owner" Text="*" />
				</td>
			</tr>
			<tr>
				<td><cc:LabelEx id="lblPriority" runat="server">Priority:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlPriority" runat="server" CssClass="DropDownList" DataSource='<%# incidentPriorityDataSet %>' DataMember="IncidentPriority" DataTextField="Name" DataValueField="PriorityId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldPriority" runat="server" ControlToValidate="ddlPriority" ErrorMessage="You need to choose a priority" Text="*" />
				</td>
				<td><cc:LabelEx id="lblSeverity" runat="server">Severity:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlSeverity" runat="server" CssClass="DropDownList" DataSource='<%# incidentSeverityDataSet %>' DataMember="IncidentSeverity" DataTextField="Name" DataValueField="SeverityId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldSeverity" runat="server" ControlToValidate="ddlSeverity" ErrorMessage="You need to choose a severity" Text="*" />
				</td>
			</tr>
			<tr>
				<td><cc:LabelEx id="lblDetectedRelease" runat="server">Detected Release:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlDetectedRelease" runat="server" CssClass="DropDownList" DataSource='<%# activeReleaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldDetectedRelease" runat="server" ControlToValidate="ddlDetectedRelease" ErrorMessage="You need to choose the detected release" Text="*" />
				</td>
				<td><cc:LabelEx id="lblResolvedRelease" runat="server">Resolved Release:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlResolvedRelease" runat="server" CssClass="DropDownList" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldResolvedRelease" runat="server" ControlToValidate="ddlResolvedRelease" ErrorMessage="You need to choose the resolved release" Text="*" />
				</td>
			</tr>
			<tr>
				<td><cc:LabelEx id="lblVerifiedRelease" runat="server">Verified Release:</cc:LabelEx></td>
				<td>
					<cc:DropDownListEx id="ddlVerifiedRelease" runat="server" CssClass="DropDownList" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- None --" />
					<asp:RequiredFieldValidator id="vldVerifiedRelease" runat="server" ControlToValidate="ddlVerifiedRelease" ErrorMessage="You need to choose the verified release" Text="*" />
				</td>
				<td><cc:LabelEx id="lblClosedDate" runat="server">Closed On:</cc:LabelEx></td>
				<td>
					<asp:TextBox id="txtClosedDate" runat="server" CssClass="TextBox" Columns="12" />
					<cc:LabelEx id="lblDateFormat" runat="server" />
					<asp:RequiredFieldValidator id="vldClosedDate" runat="server" ControlToValidate="txtClosedDate" ErrorMessage="You need to enter the closed date" Text="*" />
					<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtClosedDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="You need to enter a valid closed date" Text="*" />
				</td>
			</tr>
			<tr>
				<td>Detected On:</td><td><cc:LabelEx id="lblCreationDate" runat="server" /></td>
				<td>Last Modified:</td><td><cc:LabelEx id="lblLastUpdateDate" runat="server" /></td>
			</tr>
			<tr>
				<td>Test Run Step:</td>
				<td colspan="3">
					<cc:LabelEx id="lblTestRunStep" runat="server">None</cc:LabelEx>
					<cc:LinkButtonEx id="btnTestRunStep" runat="server" CausesValidation="False" />
				</td>
			</tr>
		</table>
		<p>
			<asp:RadioButton id="radViewDescription" runat="server" GroupName="IncidentView" AutoPostBack="True" Text="Description" />
			<asp:RadioButton id="radViewAttachments" runat="server" GroupName="IncidentView" AutoPostBack="True" Text="Attachments" />
			<asp:RadioButton id="radViewHistory" runat="server" GroupName="IncidentView" AutoPostBack="True" Text="History" />
			<asp:RadioButton id="radViewCustomProperties" runat="server" GroupName="IncidentView" AutoPostBack="True" Text="Custom Properties" />
		</p>
		<asp:Panel id="pnlDescription" runat="server">
			<p>
				<cc:LabelEx id="lblDescription" runat="server" Required="True">Description:</cc:LabelEx>
				<asp:RequiredFieldValidator id="vldDescription" runat="server" ControlToValidate="txtDescription" ErrorMessage="You need to enter a description" Text="*" />
				<asp:Button id="btnPaste" runat="server" Text="Paste" CausesValidation="False" /><br />
				<cc:TextBoxEx id="txtDescription" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="8" Columns="80" RichText="True" />
			</p>
			<p>
				<cc:LabelEx id="lblResolution" runat="server">Resolution:</cc:LabelEx>
				<asp:RequiredFieldValidator id="vldResolution" runat="server" ControlToValidate="txtResolution" ErrorMessage="You need to enter a resolution" Text="*" /><br />
				<cc:TextBoxEx id="txtResolution" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="5" Columns="80" RichText="True" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlAttachments" runat="server">
			<uc:AttachmentPanel id="tstAttachmentPanel" runat="server" />
		</asp:Panel>
		<asp:Panel id="pnlHistory" runat="server">
			<uc:HistoryPanel id="tstHistoryPanel" runat="server" />
		</asp:Panel>
		<asp:Panel id="pnlCustomProperties" runat="server">
			<uc:CustomPropertyPanel id="tstCustomPropertyPanel" runat="server" />
		</asp:Panel>
		<p>
			<cc:ImageButtonEx id="btnInsert" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			<cc:ImageButtonEx id="btnUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" />
			<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
