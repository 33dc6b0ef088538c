<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.IncidentList" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Incidents</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmIncidentList" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Incidents" />
		<h2>Incident List</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<p>
			<cc:ImageButtonEx id="btnNewIncident" runat="server" ImageUrl="Images/ButtonNewIncident.gif" AlternateText="New Incident" />
			<cc:ImageButtonEx id="btnDelete" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnRefresh" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" />
			<cc:ImageButtonEx id="btnApplyFilters" runat="server" ImageUrl="Images/ButtonApplyFilters.gif" AlternateText="Apply Filters" />
			<cc:ImageButtonEx id="btnClearFilters" runat="server" ImageUrl="Images/ButtonClearFilters.gif" AlternateText="Clear Filters" />
			<cc:DropDownListEx id="ddlShowHideColumns" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# showHideColumnDataSet %>' DataMember="ArtifactFields" DataTextField="Legend" DataValueField="Name" NoValueItem="True" NoValueItemText="-- Show/Hide Columns --" />
		</p>
		<%-- Paging is switched on only for the row layout the code expects (pager, header, filter row);
		     the page size is chosen above it, so all rows the code fetches show. --%>
		<cc:DataGridEx id="grdIncidentList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" AllowPaging="True" PageSize="1000" DataSource='<%# incidentDataSet %>' DataMember="Incident">
			<PagerStyle Visible="False" />
			<HeaderStyle CssClass="Header" />
			<SubHeaderStyle CssClass="SubHeader" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<Columns>
				<cc:TemplateColumn>
					<ItemTemplate>
						<cc:CheckBoxEx id="chkIncident" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' />
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:FilterSortColumn DataField="IncidentId" FilterField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
				<cc:TemplateColumn HeaderText="Name">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtNameFilter" runat="server" CssClass="TextBox" MetaData="Name" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<asp:LinkButton id="btnIncidentDetails" runat="server" CommandName="IncidentDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' OnCommand="grdIncidentList_HyperLink" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</cc:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<p>
			<%# paginationLegend %>
			<asp:LinkButton id="btnPrevious" runat="server">&lt; Previous</asp:LinkButton>
			<asp:Repeater id="rptPaginationLinks" runat="server">
				<ItemTemplate>
					<asp:LinkButton id="btnPage" runat="server" OnCommand="grdIncidentList_Paginate" CommandArgument='<%# Container.DataItem %>' Text='<%# Container.ItemIndex + 1 %>' />
				</ItemTemplate>
			</asp:Repeater>
			<asp:LinkButton id="btnNext" runat="server">Next &gt;</asp:LinkButton>
			| Rows per page: <cc:DropDownListEx id="ddlPaginationOptions" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# paginationOptionsList %>' DataTextField="Value" DataValueField="Key" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
