/*
 * Shows the signed-in user's projects, their open incidents and the test cases they own in three
 * grids, and turns a click on any row into a switch to that row's project. On the first request
 * Page_Load fetches the data for the user id in session, skips the incident or test case grid when
 * that module is hidden, binds everything and highlights the project already held in session. Each
 * click handler fetches its data again, because the dataset fields are not kept between requests.
 * It then finds the row's project, stores it through PutProjectIntoSession and redirects to the
 * page for that row.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Branonor.ElsaLix.Web.ServerControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Common.Exceptions;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// This is the main project list page
	/// </summary>
	public class ProjectList : PageLayout
	{
        /// <summary>
        /// Prefix for the method names passed to Logger, so each log entry names this page and the
        /// method.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.ProjectList::";

        protected System.Web.UI.WebControls.Label lblMessage;

        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdProjectList;

        /// <summary>
        /// The three dataset fields start out as the empty sets built in InitializeComponent on
        /// every request. Page_Load or a click handler replaces them before they are used.
        /// </summary>
        protected Branonor.ElsaLix.DataSets.ProjectData projectDataSet;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentList;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentsDataSet;
		protected Branonor.ElsaLix.DataSets.TestCaseData testCaseDataSet;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdTestCases;

	    /// <summary>
		/// Populate the list of projects
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//Call the base class
			base.Page_Load(sender, e);

            // The handlers are attached on every request, postbacks included, because a postback
            // is the request on which the grid raises ItemCommand.
            grdProjectList.ItemCommand += new DataGridCommandEventHandler(this.grdProjectList_ItemCommand);
            grdIncidentList.ItemDataBound += new DataGridItemEventHandler(grdIncidentList_ItemDataBound);
            grdIncidentList.ItemCommand += new DataGridCommandEventHandler(this.grdIncidentList_ItemCommand);
            grdTestCases.ItemDataBound += new DataGridItemEventHandler(grdTestCases_ItemDataBound);
            grdTestCases.ItemCommand += new DataGridCommandEventHandler(this.grdTestCases_ItemCommand);

            // Binding happens only on the first request. On a postback the grids are not rebound
            // here.
            if (!IsPostBack)
            {
                // Fill the tables with data
                int userId = (int)(Session["userId"]);
                Project project = new Project();
                Incident incident = new Incident();
				TestCase testCase = new TestCase();

                projectDataSet = project.RetrieveForUser(userId);
                string hiddenModules = this.GetHiddenModules();
                // This is a substring test on the hidden-modules string, so any occurrence of
                // "Incidents" hides the grid. A hidden grid keeps its empty dataset and is not
                // shown.
                if (hiddenModules.IndexOf("Incidents") == -1)
                {
                    incidentsDataSet = incident.RetrieveOpenByOwnerId(userId);
                }
                else
                {
                    grdIncidentList.Visible = false;
                }
				if (hiddenModules.IndexOf("Test Cases") == -1)
				{
					testCaseDataSet = testCase.RetrieveByOwnerId(userId);
                }
                else
                {
                    grdTestCases.Visible = false;
                }
                DataBind();

                //Check for the error message
                if (Request.QueryString[PARAMETER_ERROR_MESSAGE] != null)
                {
                    // The message is HTML-encoded so that text taken from the query string shows
                    // as literal text and not as markup.
                    lblMessage.Text = Server.HtmlEncode(Request.QueryString[PARAMETER_ERROR_MESSAGE]);
                }

                // Set the project list selection to the current project
                if (Session["projectId"] != null)
                {
                    // The loop does not stop at a match, so the last matching row wins. For
                    // example, with session project 7 and rows holding ids 3, 7 and 9,
                    // SelectedIndex becomes 1.
                    for (int i = 0; i < projectDataSet.Project.Count; i++)
                    {
						if ((int)Session["projectId"] == projectDataSet.Project[i].ProjectId)
                        {
                            grdProjectList.SelectedIndex = i;
                        }
                    }
                }
            }

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
		}

        #region Event Handlers

        private void grdIncidentList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only data rows are coloured. Header, footer and other item types are skipped because
            // they have no DataItem.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                //Priority
                Color ctrlColor = Color.White;
                // DataItem is a DataRowView here, so its Row is cast back to the typed incident
                // row. A null priority leaves the cell white. Otherwise the row's PriorityColor is
                // used with "#" in front.
                if (!((DataSets.IncidentData.IncidentRow)((System.Data.DataRowView)(e.Item.DataItem)).Row).IsPriorityIdNull())
                {
                    ctrlColor = Color.FromName("#" + ((DataSets.IncidentData.IncidentRow)((System.Data.DataRowView)(e.Item.DataItem)).Row).PriorityColor);
                }
                ((WebControl)((System.Web.UI.WebControls.TableRow)e.Item).Cells[3]).BackColor = ctrlColor;
            }
        }

        /// <summary>
        /// This sets the CSS class of column 2 from the row's execution status, using the same
        /// data-row filter as the incident grid.
        /// </summary>
        private void grdTestCases_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                //Execution status
                string ctrlCssClass = GetExecutionStatusCssClass(((DataSets.TestCaseData.TestCaseRow)((System.Data.DataRowView)(e.Item.DataItem)).Row).ExecutionStatusId);
                ((WebControl)((System.Web.UI.WebControls.TableRow)e.Item).Cells[2]).CssClass = ctrlCssClass;
            }
        }

        private void grdProjectList_ItemCommand(object sender, DataGridCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdProjectList_ItemCommand");

            //Indicate the current project
			int userId = (int)(Session["userId"]);
            Project project = new Project();

            // The list is fetched again and indexed by the clicked item's position. This only
            // picks the right project if RetrieveForUser returns rows in the same order as when
            // the grid was bound. For example, a click on the third row gives ItemIndex 2, which
            // reads Project[2].
            projectDataSet = project.RetrieveForUser(userId);
            int selectedProjectId = projectDataSet.Project[e.Item.ItemIndex].ProjectId;
            string projectName = projectDataSet.Project[e.Item.ItemIndex].Name;

            PutProjectIntoSession(userId, selectedProjectId, projectName);
            //Redirect to project home page.
            Response.Redirect("ProjectHome.aspx");

            Logger.LogExitingEvent(CLASS_NAME + "grdProjectList_ItemCommand");
            Logger.Flush();
        }

        private void grdIncidentList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdIncidentList_ItemCommand");

            int userId = (int)(Session["userId"]);
            // The command argument carries the incident id as text. int.Parse throws if it is not
            // a whole number.
            int incidentId = int.Parse((string)((CommandEventArgs)e).CommandArgument);

            //Retrieve the incident row
            Incident incident = new Incident();

            incidentsDataSet = incident.RetrieveOpenByOwnerId(userId);
            // The project is found by looking up incidentId in a freshly fetched open-incident
            // list; if the incident is no longer open, the list page is shown again.
            IncidentData.IncidentRow incidentRow = incidentsDataSet.Incident.FindByIncidentId(incidentId);
            if (incidentRow == null)
            {
                Response.Redirect("ProjectList.aspx", true);
            }
            int projectId = incidentRow.ProjectId;

            //Now get the project details
            Project project = new Project();
            // Project[0] assumes RetrieveById returns a row for the incident's project.
            projectDataSet = project.RetrieveById(projectId);
            string projectName = projectDataSet.Project[0].Name;

            //Place into session object
            PutProjectIntoSession(userId, projectId, projectName);

            //Set the filter to the current owner in the target project
            ProjectSettingsCollection projectSettings = GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
            // The saved incident filters are cleared before OwnerId is added. After Save, the
            // incident list for the target project is filtered by this owner only, and any earlier
            // filter is dropped.
            projectSettings.Clear();
            projectSettings.Add("OwnerId", userId);
            projectSettings.Save();

            //Now set the order by to PriorityName, so they can see the top incidents
            SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

            // Pass the incident id to the incident details screen
            Response.Redirect("IncidentDetails.aspx?incidentId="+incidentId.ToString(), true);

            Logger.LogExitingEvent(CLASS_NAME + "grdIncidentList_ItemCommand");
            Logger.Flush();
        }

        private void grdTestCases_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdTestCases_ItemCommand");

            int userId = (int)(Session["userId"]);
            // The command argument gives the test case id for the redirect. The project, however,
            // comes from the row at the clicked item's position in the freshly fetched list.
            int testCaseId = int.Parse((string)((CommandEventArgs)e).CommandArgument);

            //Retrieve the test case row
            TestCase testCase = new TestCase();

            testCaseDataSet = testCase.RetrieveByOwnerId(userId);
			int projectId = testCaseDataSet.TestCase[e.Item.ItemIndex].ProjectId;

            //Now get the project details
            Project project = new Project();
            projectDataSet = project.RetrieveById(projectId);
            string projectName = projectDataSet.Project[0].Name;

            //Place into session object
            PutProjectIntoSession(userId, projectId, projectName);

			// Redirect to the details page
			if (((CommandEventArgs)e).CommandName.ToLower() == "viewtest")
			{
				Response.Redirect("TestCaseDetails.aspx?testCaseId=" + testCaseId.ToString());
			}
			if (((CommandEventArgs)e).CommandName.ToLower() == "executetest")
			{
				Response.Redirect("TestCaseExecution.aspx?testCaseId=" + testCaseId.ToString()); 
			}

            Logger.LogExitingEvent(CLASS_NAME + "grdTestCases_ItemCommand");
            Logger.Flush();
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Sets the necessary session objects
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="projectId"></param>
        /// <param name="projectName"></param>
        protected void PutProjectIntoSession(int userId, int projectId, string projectName)
        {
            //Get user and membership objects
            User userAdapter = new User();

            Project projectAdapter = new Project();

            // The project id and name are written to session before the membership lookup below.
            Session["projectId"] = projectId;
            Session[SESSION_PROJECT_NAME] = projectName;

            // ProjectUser[0] needs the user to have a membership row in this project. That row
            // gives the role id and name cached in session.
            ProjectData projectData = projectAdapter.RetrieveUserMembershipById(projectId, userId);

            //Get role id and name
            Session[SESSION_PROJECT_ROLE_ID] = projectData.ProjectUser[0].ProjectRoleId;
            Session[SESSION_PROJECT_ROLE_NAME] = projectData.ProjectUser[0].ProjectRoleName;

            // Update the database so that this project becomes the 'last used' for next login time.			
            userAdapter.UpdateLastOpenedProject(userId, projectId);

        }

		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the datasets exist and Page_Load is
			// attached to Load before the base class continues.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{   
            this.projectDataSet = new Branonor.ElsaLix.DataSets.ProjectData();
            this.incidentsDataSet = new Branonor.ElsaLix.DataSets.IncidentData();
            this.testCaseDataSet = new Branonor.ElsaLix.DataSets.TestCaseData();
            ((System.ComponentModel.ISupportInitialize)(this.projectDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incidentsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseDataSet)).BeginInit();
            // 
            // projectDataSet
            // 
            this.projectDataSet.DataSetName = "ProjectData";
            this.projectDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // incidentsDataSet
            // 
            this.incidentsDataSet.DataSetName = "IncidentData";
            this.incidentsDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // testCaseDataSet
            // 
            this.testCaseDataSet.DataSetName = "TestCaseData";
            this.testCaseDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.projectDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incidentsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseDataSet)).EndInit();

        }
		#endregion
	}
}
