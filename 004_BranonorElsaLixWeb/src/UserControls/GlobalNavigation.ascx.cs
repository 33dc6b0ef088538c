using S=Branonor.ElsaLix.Common;
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Business=Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	/// This is the code behind for the global navigation bar that goes at the top of every page.
	/// It allows for highlighting of specific links and also provides for switching of user projects
	/// </summary>
	public class GlobalNavigation : System.Web.UI.UserControl
	{
		//Highlighted Link Constants
		protected internal const string HighlightedLinkRequirements = "Requirements";
		protected internal const string HighlightedLinkTestCases = "Test Cases";
		protected internal const string HighlightedLinkIncidents = "Incidents";
		protected internal const string HighlightedLinkReleases = "Releases";
		protected internal const string HighlightedLinkReports = "Reports";
		protected const string HighlightedLinkMyProfile = "My Profile";
		protected const string HighlightedLinkMyPage = "My Page";
		protected const string HighlightedLinkAdministration = "Administration";
		protected const string HighlightedLinkErrorPage = "Error Page";
		protected const string HighlightedLinkProjectHome = "Project Home";

        protected System.Web.UI.WebControls.HyperLink lnkRequirements;
        protected System.Web.UI.WebControls.HyperLink lnkTestCases;
        protected System.Web.UI.WebControls.HyperLink lnkIncidents;
        protected System.Web.UI.WebControls.HyperLink lnkProjectHome;
		protected System.Web.UI.WebControls.HyperLink lnkMyProfile;
		protected System.Web.UI.WebControls.HyperLink lnkMyPage;
		protected System.Web.UI.WebControls.HyperLink lnkHelp;
		protected System.Web.UI.WebControls.HyperLink lnkAdministration;
		protected System.Web.UI.WebControls.HyperLink lnkReleases;
		protected System.Web.UI.WebControls.HyperLink lnkReports;
		protected System.Web.UI.WebControls.Label lblAdminDivider;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlChooseProject;
		protected System.Web.UI.WebControls.Label lblPageName;
		protected System.Web.UI.WebControls.Label lblRoleName;
		protected System.Web.UI.WebControls.Label lblUserFullName;
		protected System.Web.UI.WebControls.Table tblHeader;

        private string breadcrumbText = "";
        private string helpUrl = "";
        private string helpJumpTag = "";

        private string highlightedLink;

		protected const string ViewState_ProjectList = "ProjectList";

		/// <summary>
		/// Holds the project list
		/// </summary>
        protected ProjectData ProjectListDataSet
		{
			get
			{
				// The project list is kept in ViewState so it survives postbacks. The ProjectData
				// stored here must therefore be serializable.
				return (ProjectData)ViewState[ViewState_ProjectList];
			}
			set
			{
				ViewState[ViewState_ProjectList] = value;
			}
		}

		//Public Properties
		public string HighlightedLink
		{
			get
			{
				return highlightedLink;
			}
			set
			{
				highlightedLink = value;
			}
		}
        public string BreadcrumbText
        {
            get
            {
                return breadcrumbText;
            }
            set
            {
                breadcrumbText = value;
            }
        }
        public string HelpUrl
        {
            get
            {
                return helpUrl;
            }
            set
            {
                helpUrl = value;
            }
        }
        public string HelpJumpTag
        {
            get
            {
                return helpJumpTag;
            }
            set
            {
                helpJumpTag = value;
            }
        }
		
		/// <summary>
		/// Runs on every request without forcing, so the project list is fetched only on the first
		/// request and is otherwise restored from ViewState.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Do the initial load
			this.LoadAndBind(false);
		}

		/// <summary>
		/// Loads the data safely and rebinds the various dropdowns. Reloads if the project breadcrumb is changed/other navigation options change.
		/// </summary>
        internal void LoadAndBind(bool forceProjectUpdate)
		{
			//See which title to set
			if (highlightedLink == HighlightedLinkMyProfile)
			{
				//Just set the name
				lblPageName.Text = highlightedLink;
			}
			else
			{
				if (highlightedLink == HighlightedLinkAdministration)
				{
					//Set the name and project
					lblPageName.Text = highlightedLink + " > " + (string)Session["projectName"];
				}
				else
				{
					if (highlightedLink == HighlightedLinkMyPage)
					{
						//Set the name and user instead of project
						lblPageName.Text = highlightedLink + " > " + (string)Session["userFullName"];
					}
					else
					{
						//Set the project name and page name
						lblPageName.Text = (string)Session["projectName"] + " > " + highlightedLink;
					}
				}
			}
            // The breadcrumb is appended after whichever title form was chosen above; null or
            // empty adds nothing.
            if (breadcrumbText != null && breadcrumbText != "")
            {
                lblPageName.Text += " > " + breadcrumbText;
            }

			//Now set the user name
			lblUserFullName.Text = (string)Session["userFullName"];

			//Now set the role name, only if in project context and the project role name
            //is not null
            if (Session["projectRoleName"] != null)
            {
			    // When no project role is in session, the label keeps whatever text it already
			    // had.
			    lblRoleName.Text = "Role: " + (string)Session["projectRoleName"];
            }

			//See which tab/link is highlighted
			switch (highlightedLink)
			{
				case HighlightedLinkMyProfile:
					// Clearing NavigateUrl makes the current page's link render without a target,
					// so it cannot be re-clicked. A value matching no case, including "Error Page"
					// or null, selects nothing.
					lnkMyProfile.NavigateUrl="";
					lnkMyProfile.CssClass="Selected";
					break;

				case HighlightedLinkAdministration:
					lnkAdministration.NavigateUrl="";
					lnkAdministration.CssClass="Selected";
					break;

				case HighlightedLinkMyPage:
					//Select the tab
					((TableCell)this.FindControl("tdMyPage")).CssClass = "TabControlSelected";					
					lnkMyPage.NavigateUrl="";
					break;

				case HighlightedLinkRequirements:
					//Select the tab
					((TableCell)this.FindControl("tdRequirements")).CssClass="TabControlSelected";
					lnkRequirements.NavigateUrl="";
					break;
	
				case HighlightedLinkTestCases:
					//Select the tab
					((TableCell)this.FindControl("tdTestCases")).CssClass="TabControlSelected";
					lnkTestCases.NavigateUrl="";
					break;

				case HighlightedLinkIncidents:
					//Select the tab
					((TableCell)this.FindControl("tdIncidents")).CssClass="TabControlSelected";
					lnkIncidents.NavigateUrl="";
					break;

				case HighlightedLinkReleases:
					//Select the tab
					((TableCell)this.FindControl("tdReleases")).CssClass="TabControlSelected";
					lnkReleases.NavigateUrl="";
					break;

				case HighlightedLinkReports:
					//Select the tab
					((TableCell)this.FindControl("tdReports")).CssClass="TabControlSelected";
					lnkReports.NavigateUrl="";
					break;

				case HighlightedLinkProjectHome:
					//Select the tab
					((TableCell)this.FindControl("tdProjectHome")).CssClass="TabControlSelected";
					lnkProjectHome.NavigateUrl="";
					break;
			}

            //Set the help link - popup window with the current help
            //open up a new window
            string parameterString = "";
            // Builds the help query string. The first parameter takes "?" and a second one takes
            // "&". Given HelpUrl "a.htm" and HelpJumpTag "s2", the result is
            // "?helpUrl=a.htm&section=s2". With only the jump tag, the result is "?section=s2".
            if (HelpUrl != null && HelpUrl != "")
            {
                parameterString += "?helpUrl=" + HelpUrl;
            }
            if (HelpJumpTag != null && HelpJumpTag != "")
            {
                if (HelpUrl == null || HelpUrl == "")
                {
                    parameterString += "?";
                }
                else
                {
                    parameterString += "&";
                }
                parameterString += "section=" + HelpJumpTag;
            }
            string script = "window.open('Help/Frameset.aspx" + parameterString + "', 'HelpCenter', 'height=500, width=850, resizable=yes, left=300, top=50');";
			lnkHelp.Attributes.Add("onclick", script);
			// With href "#" a click stays on this page, and only the onclick script opens the help
			// popup.
			lnkHelp.Attributes.Add("href", "#");

			//Determine if they can access administration
			bool isProjectAdmin = false;

			//If the project role is admin, don't do the check
            if (Session["projectRoleId"] != null)
            {
                // Project role id 1 is treated as project administrator. Without a project role in
                // session, only the system-admin flag below can show the Administration link.
                if ((int)Session["projectRoleId"] == 1)
                {
                    isProjectAdmin = true;
                }
            }
			// Session["userIsAdmin"] must hold a bool on every request; a missing value fails the
			// unboxing cast.
			if ((bool)Session["userIsAdmin"])
			{
				//Increase the project role if system administrator
				isProjectAdmin = true;
			}
			
			//Display the administration link if the user can access		
			lnkAdministration.Visible = isProjectAdmin;
			lblAdminDivider.Visible = isProjectAdmin;
			
			//Now disable any modules that should not be included in this project template
			PageBase myPage = new PageBase();
			// The hidden-module string is semicolon-separated, and each entry must equal a tab
			// constant exactly, case included. For example, "Requirements;Reports" greys out those
			// two tabs. An empty string splits into one empty entry, which matches nothing.
			string hiddenString = myPage.GetHiddenModules();
			string[] hiddenList = hiddenString.Split(';');
			for (int i=0; i<hiddenList.Length; i++)
			{
				//Disable the associated control
				if (hiddenList[i] == GlobalNavigation.HighlightedLinkRequirements)
				{
					((TableCell)tblHeader.FindControl("tdRequirements")).CssClass="TabControlHidden";
					lnkRequirements.Enabled = false;
					lnkRequirements.ToolTip = "Requirements Tab Disabled";
				}
				if (hiddenList[i] == GlobalNavigation.HighlightedLinkTestCases)
				{
					((TableCell)tblHeader.FindControl("tdTestCases")).CssClass="TabControlHidden";
					lnkTestCases.Enabled = false;
					lnkTestCases.ToolTip = "Test Cases Tab Disabled";
				}
				if (hiddenList[i] == GlobalNavigation.HighlightedLinkIncidents)
				{
					((TableCell)tblHeader.FindControl("tdIncidents")).CssClass="TabControlHidden";
					lnkIncidents.Enabled = false;
					lnkIncidents.ToolTip = "Incidents Tab Disabled";
				}
				if (hiddenList[i] == GlobalNavigation.HighlightedLinkReleases)
				{
					((TableCell)tblHeader.FindControl("tdReleases")).CssClass="TabControlHidden";
					lnkReleases.Enabled = false;
					lnkReleases.ToolTip = "Releases Tab Disabled";
				}
				if (hiddenList[i] == GlobalNavigation.HighlightedLinkReports)
				{
					((TableCell)tblHeader.FindControl("tdReports")).CssClass="TabControlHidden";
					lnkReports.Enabled = false;
					lnkReports.ToolTip = "Reports Tab Disabled";
				}
			}

			//Attach the event handler
			ddlChooseProject.SelectedIndexChanged += new EventHandler(ddlChooseProject_SelectedIndexChanged);

			//Load and databind the project list
			if (!IsPostBack || forceProjectUpdate)
			{
				//Create collection
				Business.Project projectsAdapter = new Business.Project();
				// Session["userId"] must be set before this control loads on a first request or a
				// forced update.
				ProjectListDataSet = projectsAdapter.RetrieveForUser((int)Session["userId"]);

				// Set the DataSource to the project list.
				ddlChooseProject.DataSource = ProjectListDataSet;

				// Bind the DropDownList.
				ddlChooseProject.DataBind();

                //Set the selected item
                if (Session["projectId"] != null)
                {
				    try
				    {
					    // Assigning a value that is not in the bound list throws, and the dropdown
					    // then keeps its default selection.
					    ddlChooseProject.SelectedValue = Session["projectId"].ToString();
				    }
				    catch (Exception)
                    {
                        //Just ignore this, it means that the user doesn't belong to this
                        //project which the cookie thinks it does
                    }
                }
			}
		}

		/// <summary>
		/// This event handler logs the user out of the system
		/// </summary>
		public void btnLogOut_Click(object sender, System.EventArgs e)
		{
			//Handle any clear-up
			KillAllSessionsForUser();

			//Log user out of the system
			FormsAuthentication.SignOut();
			Session.Abandon();
		
			//Redirect to the login screen
			Response.Redirect("Login.aspx", true);
		}

		/// <summary>
		/// This is called when the project dropdown is changed.
		/// If it is called on a non-admin screen, it takes the user to the 
		/// project home page which requires no extra parameters.
		/// If called on the admin page, we have to redirect to the list administration home
		/// page which also does not require any extra parameters. This is the same
		/// behavior as the previous versions
		/// </summary>
		private void ddlChooseProject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Make sure the user selected something!
			if (ddlChooseProject.SelectedValue != "")
			{
                //Save this setting to the user-profile
                //Get the data
                int userId = (int)Session["userId"];
                // Dropdown values are integer project ids; the empty check above prevents parsing
                // "".
                int projectId = int.Parse(ddlChooseProject.SelectedValue);

                string projectName = ddlChooseProject.SelectedItem.Text;
                // The session and the last-opened project are updated before the redirect, because
                // Response.Redirect ends the response and nothing after it runs.
                PutProjectIntoSession(userId, projectId, projectName);

                //See if we're on the administration page
                if (HighlightedLink == HighlightedLinkAdministration)
                {
                    Response.Redirect("Administration.aspx");
                }
                else
                {
                    Response.Redirect("ProjectHome.aspx");
                }
			}
		}

        /// <summary>
        /// Puts the project settings into the session
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="projectId">The project id</param>
        /// <param name="projectName">The project name</param>
        protected void PutProjectIntoSession(int userId, int projectId, string projectName)
        {
            //Get the Database objects
            Business.User userAdapter = new Business.User();
            Business.Project projectAdapter = new Business.Project();

            //Save the values to the session
            Session["projectId"] = projectId;
            Session["projectName"] = projectName;

            //Save the user's role in this project to the session
            ProjectData projectMembership = projectAdapter.RetrieveUserMembershipById(projectId, userId);
            // The user must be a member of the chosen project; with no membership row the [0]
            // index throws.
            Session["projectRoleId"] = projectMembership.ProjectUser[0].ProjectRoleId;
            Session["projectRoleName"] = projectMembership.ProjectUser[0].ProjectRoleName;

            //Save this also as the last opened project
            userAdapter.UpdateLastOpenedProject(userId, projectId);
        }

        /// <summary>
        /// Kills all the existing sessions for this user
        /// </summary>
        protected void KillAllSessionsForUser()
        {
            // The application-wide map is created on first use, so the lookup below never sees
            // null.
            if (Application["userSessionMapping"] == null)
            {
                Application["userSessionMapping"] = new Hashtable();
            }

            //First we clear out the mapping for this user since they are logging out
            //There is only ever going to be one session for each user mapped
            Hashtable userSessionMapping = (Hashtable)Application["userSessionMapping"];
            ArrayList sessionsToKill = new ArrayList();
            // Matching keys are collected first and removed in a second loop, because changing a
            // Hashtable while enumerating it throws InvalidOperationException.
            foreach (DictionaryEntry sessionUserMap in userSessionMapping)
            {
                // Map values are user ids stored as ints; every entry for this user is dropped,
                // not only the first.
                if ((int)sessionUserMap.Value == (int)Session["userId"])
                {
                    sessionsToKill.Add(sessionUserMap.Key);
                }
            }
            //Now remove the sessions from the collection
            for (int i = 0; i < sessionsToKill.Count; i++)
            {
                userSessionMapping.Remove(sessionsToKill[i]);
            }
        }

		#region Web Form Designer generated code
		/// <summary>
		///		This code is Required for ASP.NET Web Designer Support
		/// </summary>
		protected override void OnInit(EventArgs e)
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
