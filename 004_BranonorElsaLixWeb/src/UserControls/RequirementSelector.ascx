<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.RequirementSelector" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<table>
	<tr>
		<td>
			Available Requirements:<br />
			<cc:ListBoxEx id="lstAvailableRequirements" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# availableRequirementsDataSet %>' DataMember="Requirement" DataTextField="Name" DataValueField="RequirementId" />
		</td>
		<td>
			<cc:ImageButtonEx id="btnAdd" runat="server" ImageUrl="~/Images/ButtonAdd.gif" AlternateText="Add" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemove" runat="server" ImageUrl="~/Images/ButtonRemove.gif" AlternateText="Remove" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemoveAll" runat="server" ImageUrl="~/Images/ButtonRemoveAll.gif" AlternateText="Remove All" CausesValidation="False" />
		</td>
		<td>
			Covered Requirements:<br />
			<cc:ListBoxEx id="lstRequirementsCoverage" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# coveredRequirementsDataSet %>' DataMember="Requirement" DataTextField="Name" DataValueField="RequirementId" />
		</td>
	</tr>
</table>
<div id="divTestCaseLegend" runat="server" visible="false">Double-click a covered requirement to open it.</div>
