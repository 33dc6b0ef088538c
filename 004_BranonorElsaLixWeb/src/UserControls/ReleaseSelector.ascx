<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.ReleaseSelector" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<table>
	<tr>
		<td>
			Available Releases:<br />
			<cc:ListBoxEx id="lstAvailableReleases" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# availableReleasesDataSet %>' DataMember="Release" DataTextField="Name" DataValueField="ReleaseId" />
		</td>
		<td>
			<cc:ImageButtonEx id="btnAdd" runat="server" ImageUrl="~/Images/ButtonAdd.gif" AlternateText="Add" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemove" runat="server" ImageUrl="~/Images/ButtonRemove.gif" AlternateText="Remove" CausesValidation="False" /><br />
			<cc:ImageButtonEx id="btnRemoveAll" runat="server" ImageUrl="~/Images/ButtonRemoveAll.gif" AlternateText="Remove All" CausesValidation="False" />
		</td>
		<td>
			Mapped Releases:<br />
			<cc:ListBoxEx id="lstMappedReleases" runat="server" SelectionMode="Multiple" Rows="12" DataSource='<%# mappedReleasesDataSet %>' DataMember="Release" DataTextField="Name" DataValueField="ReleaseId" />
		</td>
	</tr>
</table>
<div id="divTestCaseLegend" runat="server" visible="false">Double-click a mapped release to open it.</div>
