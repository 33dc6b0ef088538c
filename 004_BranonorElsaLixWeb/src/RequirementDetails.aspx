<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.RequirementDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%@ Register TagPrefix="uc" TagName="TestCaseSelector" Src="UserControls/TestCaseSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="AttachmentPanel" Src="UserControls/AttachmentPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="HistoryPanel" Src="UserControls/HistoryPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropertyPanel" Src="UserControls/CustomPropertyPanel.ascx" %>
<html>
<head>
	<title>ElsaLix | Requirement Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmRequirementDetails" method="post" enctype="multipart/form-data" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Requirements" />
		<table width="100%">
			<tr>
				<td valign="top" width="220">
					<cc:LinkButtonEx id="btnRequirementsList" runat="server" CausesValidation="False">&lt; Back to the requirements</cc:LinkButtonEx>
					<asp:DataList id="lstRequirements" runat="server" DataSource='<%# requirementDataSet %>' DataMember="Requirement">
						<ItemTemplate>
							<asp:Label id="lblIndent" runat="server" Text='<%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %>' />
							<cc:LinkButtonEx id="btnRequirement" runat="server" CausesValidation="False" CommandName="RequirementDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
						</ItemTemplate>
					</asp:DataList>
				</td>
				<td valign="top">
					<h2><asp:Label id="lblRequirementName" runat="server" /></h2>
					<asp:Label id="lblMessage" runat="server" CssClass="Message" />
					<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
					<table>
						<tr><td>Name:</td><td colspan="3">
							<cc:TextBoxEx id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Columns="60" />
							<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="You need to enter a name" Text="*" />
						</td></tr>
						<tr>
							<td>Importance:</td><td><cc:DropDownListEx id="ddlImportance" runat="server" CssClass="DropDownList" DataSource='<%# importanceDataSet %>' DataMember="Importance" DataTextField="Name" DataValueField="ImportanceId" NoValueItem="True" NoValueItemText="-- None --" /></td>
							<td>Scope:</td><td><cc:DropDownListEx id="ddlScopeLevel" runat="server" CssClass="DropDownList" DataSource='<%# scopeLevelDataSet %>' DataMember="ScopeLevel" DataTextField="Name" DataValueField="ScopeLevelId" /></td>
						</tr>
						<tr>
							<td>Author:</td><td><cc:DropDownListEx id="ddlAuthor" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" /></td>
							<td>Release:</td><td><cc:DropDownListEx id="ddlRelease" runat="server" CssClass="DropDownList" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- None --" /></td>
						</tr>
						<tr>
							<td>Created On:</td><td><asp:Label id="lblCreationDate" runat="server" /></td>
							<td>Last Modified:</td><td><asp:Label id="lblLastUpdateDate" runat="server" /></td>
						</tr>
						<tr><td valign="top">Description:</td><td colspan="3"><cc:TextBoxEx id="txtDescription" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="6" Columns="70" RichText="True" /></td></tr>
					</table>
					<p>
						<cc:ImageButtonEx id="btnDetailsUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" />
						<cc:ImageButtonEx id="btnDetailsCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
					</p>
					<p>
						<asp:RadioButton id="radViewCoverage" runat="server" GroupName="RequirementView" AutoPostBack="True" Text="Test Coverage" />
						<asp:RadioButton id="radViewAttachments" runat="server" GroupName="RequirementView" AutoPostBack="True" Text="Attachments" />
						<asp:RadioButton id="radViewHistory" runat="server" GroupName="RequirementView" AutoPostBack="True" Text="History" />
						<asp:RadioButton id="radViewCustomProperties" runat="server" GroupName="RequirementView" AutoPostBack="True" Text="Custom Properties" />
					</p>
					<asp:Panel id="pnlCoverage" runat="server">
						<uc:TestCaseSelector id="tstTestCaseSelector" runat="server" />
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
				</td>
			</tr>
		</table>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
