<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.AdministrationBase" %>
<%@ Import Namespace="Branonor.ElsaLix.Business" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdministrationNavigation" Src="UserControls/AdministrationNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%-- Administration home: the users panel (administrationPanel=pnlViewEditUsers, also the default),
     where AdministrationUserDetails returns to. The other panels are not part of this version. --%>
<script runat="server">
	protected System.Data.DataSet userDataSet;

	protected override void OnInit(EventArgs e)
	{
		//The login, session and project checks of AdministrationBase/PageLayout
		this.Load += new EventHandler(this.Page_Load);
		base.OnInit(e);
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		string panel = Request.QueryString[PARAMETER_ADMINISTRATION_PANEL];
		if (!(bool)Session[SESSION_USER_IS_ADMIN])
		{
			lblMessage.Text = "Only system administrators can use the administration pages.";
			pnlViewEditUsers.Visible = false;
		}
		else if (panel != null && panel != "" && panel != ADMINISTRATION_PANEL_VIEW_EDIT_USERS)
		{
			lblMessage.Text = "This administration panel is not available.";
			pnlViewEditUsers.Visible = false;
		}
		else if (!IsPostBack)
		{
			userDataSet = new User().RetrieveActiveLookup();
			grdUserList.DataBind();
		}
	}
</script>
<html>
<head>
	<title>ElsaLix | Administration</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmAdministration" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Administration" />
		<uc:AdministrationNavigation id="tstAdministrationNavigation" runat="server" />
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<asp:Panel id="pnlViewEditUsers" runat="server">
			<h2>Users</h2>
			<p><a href="AdministrationUserDetails.aspx">Add a new user</a></p>
			<asp:DataGrid id="grdUserList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# userDataSet %>' DataMember="User">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:HyperLinkColumn HeaderText="Name" DataTextField="Name" DataNavigateUrlField="UserId" DataNavigateUrlFormatString="AdministrationUserDetails.aspx?userId={0}" />
					<asp:BoundColumn DataField="UserId" HeaderText="User #" DataFormatString="US{0:000000}" />
				</Columns>
			</asp:DataGrid>
		</asp:Panel>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
