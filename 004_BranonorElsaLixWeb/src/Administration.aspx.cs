using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// The administration page: one panel at a time, chosen by the administrationPanel query value
	/// (the users panel by default). Only system administrators can use it.
	/// </summary>
	public class Administration : AdministrationBase
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Administration::";

		protected System.Web.UI.WebControls.Label lblMessage;
		protected Branonor.ElsaLix.Web.UserControls.GlobalNavigation tstGlobalNavigation;

		//Projects panel
		protected System.Web.UI.WebControls.Panel pnlViewEditProjects;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdProjectList;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewProjectName;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewProjectDescription;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewProjectWebsite;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlNewProjectActive;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnInsertProject;
		protected Branonor.ElsaLix.DataSets.ProjectData projectDataSet;

		//Users panel
		protected System.Web.UI.WebControls.Panel pnlViewEditUsers;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdUserList;
		protected Branonor.ElsaLix.DataSets.UserData userDataSet;

		//Project membership panel
		protected System.Web.UI.WebControls.Panel pnlProjectMembership;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdProjectMembership;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlNewMember;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlNewMemberRole;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddMember;
		protected Branonor.ElsaLix.DataSets.ProjectData membershipDataSet;
		protected DataSet activeUserLookup;
		protected DataSet projectRoleDataSet;

		//Active users panel
		protected System.Web.UI.WebControls.Panel pnlActiveUsers;
		protected System.Web.UI.WebControls.DataGrid grdActiveUsers;
		protected Branonor.ElsaLix.DataSets.UserData activeUserDataSet;

		//License details panel
		protected System.Web.UI.WebControls.Panel pnlLicenseDetails;
		protected System.Web.UI.WebControls.Label lblLicenseType;
		protected System.Web.UI.WebControls.Label lblLicenseProductName;
		protected System.Web.UI.WebControls.Label lblLicenseNumber;
		protected System.Web.UI.WebControls.Label lblLicenseExpiration;

		protected SortedList flagList;
		protected int projectId = -1;
		protected string administrationPanel;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//Call the base method first: the login and session checks, and the filters handed over by a transfer
			base.Page_Load(sender, e);

			//Clear the message label each time
			this.lblMessage.Text = "";

			//Find the panel to show, the users panel by default
			this.administrationPanel = Request.QueryString[PARAMETER_ADMINISTRATION_PANEL];
			if (this.administrationPanel == null || this.administrationPanel == "")
			{
				this.administrationPanel = ADMINISTRATION_PANEL_VIEW_EDIT_USERS;
			}
			if (Session[SESSION_PROJECT_ID] != null)
			{
				this.projectId = (int)Session[SESSION_PROJECT_ID];
			}
			this.flagList = new Project().RetrieveFlagLookup();

			//Show only the chosen panel, and only to system administrators
			bool isAdmin = (bool)Session[SESSION_USER_IS_ADMIN];
			foreach (Control control in this.Form.Controls)
			{
				if (control is Panel)
				{
					control.Visible = (isAdmin && control.ID == this.administrationPanel);
				}
			}
			if (!isAdmin)
			{
				this.lblMessage.Text = "Only system administrators can use the administration pages.";
				return;
			}

			//Event handlers, attached on every request since the control events are raised after Load
			this.grdProjectList.ItemCommand += new DataGridCommandEventHandler(this.grdProjectList_ItemCommand);
			this.grdProjectList.EditCommand += new DataGridCommandEventHandler(this.grdProjectList_Edit);
			this.grdProjectList.CancelCommand += new DataGridCommandEventHandler(this.grdProjectList_Cancel);
			this.grdProjectList.UpdateCommand += new DataGridCommandEventHandler(this.grdProjectList_Update);
			this.grdProjectList.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdProjectList_PageIndexChanged);
			this.btnInsertProject.Click += new ImageClickEventHandler(this.btnInsertProject_Click);
			this.grdUserList.ItemCommand += new DataGridCommandEventHandler(this.grdUserList_ItemCommand);
			this.grdUserList.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdUserList_PageIndexChanged);
			this.grdProjectMembership.ItemCommand += new DataGridCommandEventHandler(this.grdProjectMembership_ItemCommand);
			this.grdProjectMembership.EditCommand += new DataGridCommandEventHandler(this.grdProjectMembership_Edit);
			this.grdProjectMembership.CancelCommand += new DataGridCommandEventHandler(this.grdProjectMembership_Cancel);
			this.grdProjectMembership.UpdateCommand += new DataGridCommandEventHandler(this.grdProjectMembership_Update);
			this.btnAddMember.Click += new ImageClickEventHandler(this.btnAddMember_Click);

			//The project-level panels work on the project in session
			if (this.administrationPanel == ADMINISTRATION_PANEL_PROJECT_MEMBERSHIP && this.projectId == -1)
			{
				this.lblMessage.Text = "Please choose a project from the Project list at the top of the page first.";
				this.pnlProjectMembership.Visible = false;
			}
			else if (!IsPostBack)
			{
				LoadAndBindPanel();
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the data of the panel shown and binds it
		/// </summary>
		private void LoadAndBindPanel()
		{
			switch (this.administrationPanel)
			{
				case ADMINISTRATION_PANEL_VIEW_EDIT_PROJECTS:
					LoadAndBindProjects();
					break;
				case ADMINISTRATION_PANEL_VIEW_EDIT_USERS:
					LoadAndBindUsers();
					break;
				case ADMINISTRATION_PANEL_PROJECT_MEMBERSHIP:
					LoadAndBindMembership();
					break;
				case ADMINISTRATION_PANEL_ACTIVE_USERS:
					LoadAndBindActiveUsers();
					break;
				case ADMINISTRATION_PANEL_LICENSE_DETAILS:
					LoadLicenseDetails();
					break;
				default:
					this.lblMessage.Text = "This administration panel is not available.";
					break;
			}
		}

		#region Projects

		/// <summary>
		/// Loads the filtered projects, shows the page that the start row falls on, and restores the filters
		/// </summary>
		private void LoadAndBindProjects()
		{
			this.projectDataSet = new Project().Retrieve(this.ProjectListFilter, -1);
			this.grdProjectList.CurrentPageIndex = this.ProjectPaginationStartRow / this.grdProjectList.PageSize;
			this.pnlViewEditProjects.DataBind();
			this.grdProjectList.PopulateFilters(this.ProjectListFilter, 0, 2, 2);
		}

		private void grdProjectList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdProjectList_ItemCommand");

			if (e.CommandName.ToLower() == "filter")
			{
				Hashtable filters = this.grdProjectList.GetFilters(0, 2, 2);
				if (filters != null && filters["CreationDate"] != null && !IsValidDate((string)filters["CreationDate"]))
				{
					this.lblMessage.Text = "You need to enter a valid creation date!";
					return;
				}
				if (filters != null && filters["ProjectId"] != null && !IsNumeric((string)filters["ProjectId"]))
				{
					this.lblMessage.Text = "You need to enter a numeric project id to filter on!";
					return;
				}
				this.ProjectListFilter = filters;
				this.ProjectPaginationStartRow = 0;
				this.grdProjectList.EditItemIndex = -1;
				LoadAndBindProjects();
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectList_ItemCommand");
			Logger.Flush();
		}

		private void grdProjectList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			this.ProjectPaginationStartRow = e.NewPageIndex * this.grdProjectList.PageSize;
			this.grdProjectList.EditItemIndex = -1;
			LoadAndBindProjects();
		}

		private void grdProjectList_Edit(object source, DataGridCommandEventArgs e)
		{
			this.grdProjectList.EditItemIndex = e.Item.ItemIndex;
			LoadAndBindProjects();
		}

		private void grdProjectList_Cancel(object source, DataGridCommandEventArgs e)
		{
			this.grdProjectList.EditItemIndex = -1;
			LoadAndBindProjects();
		}

		private void grdProjectList_Update(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdProjectList_Update");

			string name = ((TextBox)e.Item.FindControl("txtName")).Text.Trim();
			if (name == "")
			{
				this.lblMessage.Text = "You need to enter a project name";
				return;
			}

			//Get the current project and update it from the grid
			Project project = new Project();
			ProjectData projectData = project.RetrieveById(Int32.Parse((string)e.CommandArgument));
			projectData.Project[0].Name = name;
			string description = ((TextBox)e.Item.FindControl("txtDescription")).Text;
			string website = ((TextBox)e.Item.FindControl("txtWebsite")).Text;
			if (description == "")
			{
				projectData.Project[0].SetDescriptionNull();
			}
			else
			{
				projectData.Project[0].Description = description;
			}
			if (website == "")
			{
				projectData.Project[0].SetWebsiteNull();
			}
			else
			{
				projectData.Project[0].Website = website;
			}
			projectData.Project[0].ActiveYn = ((DropDownList)e.Item.FindControl("ddlActive")).SelectedValue;
			project.Update(projectData);

			//The project list at the top shows the new name
			this.tstGlobalNavigation.LoadAndBind(true);
			this.grdProjectList.EditItemIndex = -1;
			LoadAndBindProjects();

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectList_Update");
			Logger.Flush();
		}

		private void btnInsertProject_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnInsertProject_Click");

			if (this.txtNewProjectName.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a project name";
			}
			else
			{
				//The new project has the default statuses, workflow, types and priorities, and the administrator as its owner
				new Project().Insert(this.txtNewProjectName.Text.Trim(), this.txtNewProjectDescription.Text, this.txtNewProjectWebsite.Text, this.ddlNewProjectActive.SelectedValue == "Y");
				this.lblMessage.Text = "The project was added.";
				this.txtNewProjectName.Text = "";
				this.txtNewProjectDescription.Text = "";
				this.txtNewProjectWebsite.Text = "";
				this.tstGlobalNavigation.LoadAndBind(true);
			}
			LoadAndBindProjects();

			Logger.LogExitingEvent(CLASS_NAME + "btnInsertProject_Click");
			Logger.Flush();
		}

		#endregion

		#region Users

		/// <summary>
		/// Loads the filtered users, shows the page that the start row falls on, and restores the filters
		/// </summary>
		private void LoadAndBindUsers()
		{
			this.userDataSet = new User().Retrieve(this.UserListFilter);
			this.grdUserList.CurrentPageIndex = this.UserPaginationStartRow / this.grdUserList.PageSize;
			this.pnlViewEditUsers.DataBind();
			this.grdUserList.PopulateFilters(this.UserListFilter, 0, 1, 2);
		}

		private void grdUserList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdUserList_ItemCommand");

			if (e.CommandName.ToLower() == "filter")
			{
				Hashtable filters = this.grdUserList.GetFilters(0, 1, 2);
				if (filters != null && filters["UserId"] != null && !IsNumeric((string)filters["UserId"]))
				{
					this.lblMessage.Text = "You need to enter a numeric user id to filter on!";
					return;
				}
				this.UserListFilter = filters;
				this.UserPaginationStartRow = 0;
				LoadAndBindUsers();
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdUserList_ItemCommand");
			Logger.Flush();
		}

		private void grdUserList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			this.UserPaginationStartRow = e.NewPageIndex * this.grdUserList.PageSize;
			LoadAndBindUsers();
		}

		#endregion

		#region Project Membership

		/// <summary>
		/// Loads the members of the project in session with their roles, and the users and roles to add
		/// </summary>
		private void LoadAndBindMembership()
		{
			Project project = new Project();
			this.membershipDataSet = project.RetrieveUserMembershipById(this.projectId);
			this.projectRoleDataSet = project.RetrieveProjectRoles();
			this.activeUserLookup = new User().RetrieveActiveLookup();
			this.pnlProjectMembership.DataBind();
		}

		private void grdProjectMembership_Edit(object source, DataGridCommandEventArgs e)
		{
			this.grdProjectMembership.EditItemIndex = e.Item.ItemIndex;
			LoadAndBindMembership();
		}

		private void grdProjectMembership_Cancel(object source, DataGridCommandEventArgs e)
		{
			this.grdProjectMembership.EditItemIndex = -1;
			LoadAndBindMembership();
		}

		private void grdProjectMembership_Update(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdProjectMembership_Update");

			//Change the member's role (the built-in administrator's membership stays as it is)
			int userId = Int32.Parse((string)e.CommandArgument);
			Project project = new Project();
			ProjectData projectData = project.RetrieveUserMembershipById(this.projectId, userId);
			projectData.ProjectUser[0].ProjectRoleId = Int32.Parse(((DropDownList)e.Item.FindControl("ddlProjectRole")).SelectedValue);
			project.Update(projectData);

			this.grdProjectMembership.EditItemIndex = -1;
			LoadAndBindMembership();

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectMembership_Update");
			Logger.Flush();
		}

		private void grdProjectMembership_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdProjectMembership_ItemCommand");

			if (e.CommandName.ToLower() == "remove")
			{
				new Project().DeleteUserMembership(Int32.Parse((string)e.CommandArgument), this.projectId);
				this.grdProjectMembership.EditItemIndex = -1;
				LoadAndBindMembership();
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectMembership_ItemCommand");
			Logger.Flush();
		}

		private void btnAddMember_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddMember_Click");

			if (this.ddlNewMember.SelectedValue == "" || this.ddlNewMemberRole.SelectedValue == "")
			{
				this.lblMessage.Text = "You need to choose a user and a role";
			}
			else
			{
				try
				{
					new Project().InsertUserMembership(Int32.Parse(this.ddlNewMember.SelectedValue), this.projectId, Int32.Parse(this.ddlNewMemberRole.SelectedValue));
				}
				catch (ProjectDuplicateMembershipRecordException)
				{
					this.lblMessage.Text = "That user is already a member of the project!";
				}
			}
			LoadAndBindMembership();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddMember_Click");
			Logger.Flush();
		}

		#endregion

		#region Active Users and License Details

		/// <summary>
		/// Lists the users that have a session, by name
		/// </summary>
		private void LoadAndBindActiveUsers()
		{
			User user = new User();
			this.activeUserDataSet = new UserData();
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];
			if (userSessions != null)
			{
				ArrayList userIds = new ArrayList(userSessions.Values);
				foreach (int userId in userIds)
				{
					if (this.activeUserDataSet.User.FindByUserId(userId) == null)
					{
						this.activeUserDataSet.Merge(user.RetrieveById(userId));
					}
				}
			}
			this.pnlActiveUsers.DataBind();
		}

		/// <summary>
		/// Shows what the installed license holds
		/// </summary>
		private void LoadLicenseDetails()
		{
			Common.License license = new Common.License();
			license.Load();
			this.lblLicenseType.Text = license.LicenseType.ToString();
			this.lblLicenseProductName.Text = license.LicenseProductName.ToString();
			this.lblLicenseNumber.Text = license.Number.ToString();
			this.lblLicenseExpiration.Text = String.Format(FORMAT_DATE, license.Expiration);
		}

		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
