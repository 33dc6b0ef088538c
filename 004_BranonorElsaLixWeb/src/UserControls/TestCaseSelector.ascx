<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.TestCaseSelector" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<table>
	<tr>
		<td>
			Available Test Cases:<br />
			<cc:ListBoxEx id="lstAvailableTestCases" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# availableTestCasesDataSet %>' DataMember="TestCase" DataTextField="Name" DataValueField="TestCaseId" />
		</td>
		<td>
			<cc:ImageButtonEx id="btnAdd" runat="server" ImageUrl="~/Images/ButtonAdd.gif" AlternateText="Add" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemove" runat="server" ImageUrl="~/Images/ButtonRemove.gif" AlternateText="Remove" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemoveAll" runat="server" ImageUrl="~/Images/ButtonRemoveAll.gif" AlternateText="Remove All" CausesValidation="False" />
		</td>
		<td>
			Selected Test Cases:<br />
			<cc:ListBoxEx id="lstTestCoverage" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# coveredTestCasesDataSet %>' DataMember="TestCase" DataTextField="Name" DataValueField="TestCaseId" />
		</td>
	</tr>
</table>
<div id="divRequirementLegend" runat="server" visible="false">
	Double-click a test case to open it. Status:
	<span class="ExecutionStatusPassed">Passed</span> <span class="ExecutionStatusFailed">Failed</span> <span class="ExecutionStatusNotRun">Not Run</span>
</div>
<div id="divReleaseLegend" runat="server" visible="false">Double-click a test case to open it.</div>
