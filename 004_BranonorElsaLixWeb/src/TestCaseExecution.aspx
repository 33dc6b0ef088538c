<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.TestCaseExecution" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Test Case Execution</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmTestCaseExecution" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Test Cases" />
		<p><cc:LinkButtonEx id="btnTestCaseList" runat="server" CausesValidation="False">&lt; Back to the test cases</cc:LinkButtonEx></p>
		<h2>Test Case Execution</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<asp:Panel id="pnlChooseVersion" runat="server">
			<p>Choose the release you are testing:
				<cc:DropDownListEx id="ddlRelease" runat="server" CssClass="DropDownList" DataTextField="VersionNumber" DataValueField="ReleaseId" />
				<cc:ImageButtonEx id="btnSubmitRelease" runat="server" ImageUrl="Images/ButtonSelect.gif" AlternateText="Select" CausesValidation="False" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlTestExecution" runat="server">
			<p>
				<asp:Label id="lblRelease" runat="server" />
				Test run: <asp:DropDownList id="ddlTestRunId" runat="server" CssClass="DropDownList" DataSource='<%# testRunDataSet %>' DataMember="TestRun" DataTextField="Name" DataValueField="TestRunId" />
				<cc:ImageButtonEx id="btnSelect" runat="server" ImageUrl="Images/ButtonSelect.gif" AlternateText="Select" CausesValidation="False" />
				<cc:ImageButtonEx id="btnFirst" runat="server" ImageUrl="Images/ButtonFirst.gif" AlternateText="First" CausesValidation="False" />
				<cc:ImageButtonEx id="btnPrevious" runat="server" ImageUrl="Images/ButtonPrevious.gif" AlternateText="Previous" CausesValidation="False" />
				<cc:ImageButtonEx id="btnNext" runat="server" ImageUrl="Images/ButtonNext.gif" AlternateText="Next" CausesValidation="False" />
				<cc:ImageButtonEx id="btnLast" runat="server" ImageUrl="Images/ButtonLast.gif" AlternateText="Last" CausesValidation="False" />
			</p>
			<h3>
				<asp:Image id="imgTestRunExecutionStatusNotRun" runat="server" ImageUrl="Images/ExecutionStatusNotRun.gif" AlternateText="Not Run" />
				<asp:Image id="imgTestRunExecutionStatusFailed" runat="server" ImageUrl="Images/ExecutionStatusFailed.gif" AlternateText="Failed" />
				<asp:Image id="imgTestRunExecutionStatusPassed" runat="server" ImageUrl="Images/ExecutionStatusPassed.gif" AlternateText="Passed" />
				<asp:Label id="lblTestRunName" runat="server" />
			</h3>
			<table>
				<tr>
					<td valign="top">
						<asp:DataList id="lstTestRunSteps" runat="server">
							<ItemTemplate>
								<asp:LinkButton id="btnTestRunStep" runat="server" CausesValidation="False" CommandName="ViewStep" Text='<%# "Step " + DataBinder.Eval(Container.DataItem, "Position") %>' />
								(<%# DataBinder.Eval(Container.DataItem, "ExecutionStatusName") %>)
							</ItemTemplate>
						</asp:DataList>
					</td>
					<td valign="top">
						<table>
							<tr><td valign="top">Description:</td><td><asp:TextBox id="txtDescription" runat="server" CssClass="ReadOnlyTextBox" TextMode="MultiLine" Rows="4" Columns="60" ReadOnly="True" /></td></tr>
							<tr><td valign="top">Expected Result:</td><td><asp:TextBox id="txtExpectedResult" runat="server" CssClass="ReadOnlyTextBox" TextMode="MultiLine" Rows="3" Columns="60" ReadOnly="True" /></td></tr>
							<tr><td valign="top">Sample Data:</td><td><asp:TextBox id="txtSampleData" runat="server" CssClass="ReadOnlyTextBox" TextMode="MultiLine" Rows="2" Columns="60" ReadOnly="True" /></td></tr>
							<tr><td valign="top">Actual Result:</td><td><cc:TextBoxEx id="txtActualResult" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
						</table>
						<p>
							<cc:ImageButtonEx id="btnPass" runat="server" ImageUrl="Images/ButtonPass.gif" AlternateText="Pass" />
							<cc:ImageButtonEx id="btnFail" runat="server" ImageUrl="Images/ButtonFail.gif" AlternateText="Fail" />
							<cc:ImageButtonEx id="btnNextTest" runat="server" ImageUrl="Images/ButtonNextTest.gif" AlternateText="Next Test" CausesValidation="False" />
							<cc:ImageButtonEx id="btnFinish" runat="server" ImageUrl="Images/ButtonFinish.gif" AlternateText="Finish" CausesValidation="False" />
							<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
						</p>
						<p><asp:CheckBox id="chkLogIncident" runat="server" AutoPostBack="True" Text="Log an incident for this step" /></p>
						<table>
							<tr><td><cc:LabelEx id="lblIncidentName" runat="server" Required="True">Incident Name:</cc:LabelEx></td><td>
								<cc:TextBoxEx id="txtIncidentName" runat="server" CssClass="ReadOnlyTextBox" MaxLength="255" Columns="50" Enabled="False" />
								<asp:RequiredFieldValidator id="vldIncidentName" runat="server" ControlToValidate="txtIncidentName" Enabled="False" ErrorMessage="You need to enter an incident name" Text="*" />
							</td></tr>
							<tr><td><cc:LabelEx id="lblIncidentType" runat="server">Type:</cc:LabelEx></td><td>
								<cc:DropDownListEx id="ddlIncidentType" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# incidentTypeDataSet %>' DataMember="IncidentType" DataTextField="Name" DataValueField="IncidentTypeId" />
							</td></tr>
							<tr><td><cc:LabelEx id="lblPriority" runat="server">Priority:</cc:LabelEx></td><td>
								<cc:DropDownListEx id="ddlPriority" runat="server" CssClass="DropDownList" DataSource='<%# incidentPriorityDataSet %>' DataMember="IncidentPriority" DataTextField="Name" DataValueField="PriorityId" NoValueItem="True" NoValueItemText="-- None --" />
								<asp:RequiredFieldValidator id="vldPriority" runat="server" ControlToValidate="ddlPriority" Enabled="False" ErrorMessage="You need to choose a priority" Text="*" />
							</td></tr>
							<tr><td><cc:LabelEx id="lblSeverity" runat="server">Severity:</cc:LabelEx></td><td>
								<cc:DropDownListEx id="ddlSeverity" runat="server" CssClass="DropDownList" DataSource='<%# incidentSeverityDataSet %>' DataMember="IncidentSeverity" DataTextField="Name" DataValueField="SeverityId" NoValueItem="True" NoValueItemText="-- None --" />
								<asp:RequiredFieldValidator id="vldSeverity" runat="server" ControlToValidate="ddlSeverity" Enabled="False" ErrorMessage="You need to choose a severity" Text="*" />
							</td></tr>
						</table>
						<cc:DataGridEx id="grdIncidentCustomProperties" runat="server" AutoGenerateColumns="False" ShowHeader="False" DataSource='<%# customPropertyDataSet %>' DataMember="ProjectCustomProperty">
							<Columns>
								<cc:TemplateColumn>
									<ItemTemplate>
										<cc:LabelEx id="lblProperty" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Alias") + ":" %>' MetaData='<%# GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) %>' />
									</ItemTemplate>
								</cc:TemplateColumn>
								<cc:TemplateColumn>
									<ItemTemplate>
										<cc:TextBoxEx id="txtProperty" runat="server" CssClass="TextBox" MaxLength="255" Visible='<%# (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 1 %>' MetaData='<%# GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) %>' />
										<cc:DropDownListEx id="ddlProperty" runat="server" CssClass="DropDownList" Visible='<%# (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 2 %>' MetaData='<%# GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) %>' DataSource='<%# new System.Data.DataView(customPropertyDataSet.CustomPropertyValue, "CustomPropertyId = " + DataBinder.Eval(Container.DataItem, "CustomPropertyId"), "", System.Data.DataViewRowState.CurrentRows) %>' DataTextField="Name" DataValueField="CustomPropertyValueId" NoValueItem="True" NoValueItemText="-- None --" />
										<asp:RequiredFieldValidator id="vldProperty" runat="server" ControlToValidate="txtProperty" Enabled="False" ErrorMessage='<%# "You need to enter a value for " + DataBinder.Eval(Container.DataItem, "Alias") %>' Text="*" />
									</ItemTemplate>
								</cc:TemplateColumn>
							</Columns>
						</cc:DataGridEx>
					</td>
				</tr>
			</table>
		</asp:Panel>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
