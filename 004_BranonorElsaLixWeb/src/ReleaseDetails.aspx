<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ReleaseDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%@ Register TagPrefix="uc" TagName="TestCaseSelector" Src="UserControls/TestCaseSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="AttachmentPanel" Src="UserControls/AttachmentPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="HistoryPanel" Src="UserControls/HistoryPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropertyPanel" Src="UserControls/CustomPropertyPanel.ascx" %>
<html>
<head>
	<title>ElsaLix | Release Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmReleaseDetails" method="post" enctype="multipart/form-data" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Releases" />
		<table width="100%">
			<tr>
				<td valign="top" width="200">
					<cc:LinkButtonEx id="btnReleaseList" runat="server" CausesValidation="False">&lt; Back to the releases</cc:LinkButtonEx>
					<asp:DataList id="lstReleases" runat="server" DataSource='<%# releaseDataSet %>' DataMember="Release">
						<ItemTemplate>
							<cc:LinkButtonEx id="btnRelease" runat="server" CausesValidation="False" CommandName="ReleaseDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "ReleaseId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
						</ItemTemplate>
					</asp:DataList>
				</td>
				<td valign="top">
					<h2><asp:Label id="lblReleaseName" runat="server" /></h2>
					<asp:Label id="lblMessage" runat="server" CssClass="Message" />
					<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
					<table>
						<tr><td>Name:</td><td colspan="3">
							<cc:TextBoxEx id="txtName" runat="server" CssClass="TextBox" MaxLength="50" Columns="50" />
							<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="You need to enter a name" Text="*" />
						</td></tr>
						<tr>
							<td><asp:Label id="lblVersionNumber" runat="server">Version #:</asp:Label></td><td><cc:TextBoxEx id="txtVersionNumber" runat="server" CssClass="TextBox" MaxLength="10" /></td>
							<td>Created On:</td><td><asp:Label id="lblCreationDate" runat="server" /></td>
						</tr>
						<tr>
							<td>Creator:</td><td><cc:DropDownListEx id="ddlCreator" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" /></td>
							<td>Active:</td><td><cc:DropDownListEx id="ddlActive" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" /></td>
						</tr>
						<tr><td valign="top">Description:</td><td colspan="3"><cc:TextBoxEx id="txtDescription" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="5" Columns="60" RichText="True" /></td></tr>
					</table>
					<p>
						<cc:ImageButtonEx id="btnDetailsUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" />
						<cc:ImageButtonEx id="btnDetailsCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
					</p>
					<p>
						<asp:RadioButton id="radViewIncidents" runat="server" GroupName="ReleaseView" AutoPostBack="True" Text="Incidents" />
						<asp:RadioButton id="radViewTestCases" runat="server" GroupName="ReleaseView" AutoPostBack="True" Text="Test Cases" />
						<asp:RadioButton id="radViewAttachments" runat="server" GroupName="ReleaseView" AutoPostBack="True" Text="Attachments" />
						<asp:RadioButton id="radViewHistory" runat="server" GroupName="ReleaseView" AutoPostBack="True" Text="History" />
						<asp:RadioButton id="radViewCustomProperties" runat="server" GroupName="ReleaseView" AutoPostBack="True" Text="Custom Properties" />
					</p>
					<asp:Panel id="pnlIncidents" runat="server">
						<cc:DataGridEx id="grdIncidentList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="Incident">
							<HeaderStyle CssClass="Header" />
							<AlternatingItemStyle CssClass="AlternatingItem" />
							<Columns>
								<asp:BoundColumn DataField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
								<asp:TemplateColumn HeaderText="Name">
									<ItemTemplate>
										<asp:LinkButton id="btnIncident" runat="server" CausesValidation="False" CommandName="ViewIncident" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
									</ItemTemplate>
								</asp:TemplateColumn>
								<asp:BoundColumn DataField="IncidentTypeName" HeaderText="Type" />
								<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
								<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
								<asp:BoundColumn DataField="OwnerName" HeaderText="Owned By" />
								<asp:TemplateColumn>
									<HeaderTemplate>
										<cc:DropDownListEx id="ddlIncidentReleaseFilterType" runat="server" CssClass="DropDownList" AutoPostBack="True" OnSelectedIndexChanged="ddlIncidentReleaseFilterType_SelectedIndexChanged">
											<asp:ListItem Value="1">Detected in this release</asp:ListItem>
											<asp:ListItem Value="2">Resolved in this release</asp:ListItem>
											<asp:ListItem Value="3">Verified in this release</asp:ListItem>
										</cc:DropDownListEx>
									</HeaderTemplate>
									<ItemTemplate>
										<%# DataBinder.Eval(Container.DataItem, "CreationDate", FORMAT_DATE) %>
									</ItemTemplate>
								</asp:TemplateColumn>
							</Columns>
						</cc:DataGridEx>
						<p>
							<asp:LinkButton id="btnPrevious" runat="server" CausesValidation="False">&lt; Previous</asp:LinkButton>
							<asp:Repeater id="rptPaginationLinks" runat="server">
								<HeaderTemplate><%# paginationLegend %></HeaderTemplate>
								<ItemTemplate>
									<asp:LinkButton id="btnPage" runat="server" CausesValidation="False" OnCommand="grdIncidentList_Paginate" CommandArgument='<%# Container.DataItem %>' Text='<%# Container.ItemIndex + 1 %>' />
								</ItemTemplate>
							</asp:Repeater>
							<asp:LinkButton id="btnNext" runat="server" CausesValidation="False">Next &gt;</asp:LinkButton>
							| Rows per page: <cc:DropDownListEx id="ddlPaginationOptions" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# paginationOptionsList %>' DataTextField="Value" DataValueField="Key" />
						</p>
					</asp:Panel>
					<asp:Panel id="pnlTestCases" runat="server">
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
