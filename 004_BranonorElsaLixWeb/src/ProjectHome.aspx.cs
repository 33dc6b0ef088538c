using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

using BoundColumn = Branonor.ElsaLix.Web.ServerControls.BoundColumn;
using TemplateColumn = Branonor.ElsaLix.Web.ServerControls.TemplateColumn;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Displays the summary home page of the current project.
	/// </summary>
	public class ProjectHome : PageLayout
	{
		/// <summary>
		/// Put in front of method names in log entries so they show which page they came from.
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.ProjectHome::";

		#region Page Viewstates
		//Release Id
		const string ViewStateKey_SelectedReleaseId = "SelectedReleaseId";
		/// <summary>
		/// Gets and sets the currently selected release id
		/// </summary>
		public int SelectedReleaseId
		{
			get
			{
				// -1 stands for "all releases" and is passed straight to the business calls below.
				// It is also the value before any release has been chosen.
				if (ViewState[ViewStateKey_SelectedReleaseId] == null)
				{
					return -1;
				}
				else
				{
					return (int)ViewState[ViewStateKey_SelectedReleaseId];
				}
			}
			set
			{
				ViewState[ViewStateKey_SelectedReleaseId] = value;
			}
		}
		#endregion

		protected System.Web.UI.HtmlControls.HtmlTable tblProjectOverview;
		protected Branonor.ElsaLix.DataSets.ProjectData projectDataSet;
		protected System.Web.UI.WebControls.Label lblProjectName;
		protected System.Web.UI.WebControls.Label lblProjectId;
		protected System.Web.UI.WebControls.Label lblProjectDescription;
		protected System.Web.UI.WebControls.HyperLink lnkProjectWebsite;
		protected int projectId;
		protected Branonor.ElsaLix.DataSets.IncidentData issuesDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData risksDataSet;
		protected Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIssueList;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdRiskList;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentSummary;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdRequirementSummary;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdRequirementIncidentCount;
		protected System.Data.DataSet incidentSummaryDataSet;
		protected System.Data.DataSet requirementSummaryDataSet;
		protected System.Data.DataSet requirementIncidentCountDataSet;
		protected System.Data.DataSet requirementsCoverageDataSet;
		protected System.Web.UI.HtmlControls.HtmlTable tblRequirementsCoverage;
		protected Branonor.ElsaLix.Web.ServerControls.BarChart chtRequirementsCoverage;
		protected System.Web.UI.WebControls.LinkButton btnViewRequirementsCoverage;
		protected System.Web.UI.WebControls.LinkButton btnViewTestExecutionStatus;
		protected Branonor.ElsaLix.Web.ServerControls.BarChart chtTestExecutionStatus;
		protected System.Web.UI.HtmlControls.HtmlTable tblTestExecutionStatus;
		protected System.Data.DataSet executionStatusDataSet;
		protected System.Web.UI.WebControls.DataList lstDailyRunCount;
		protected System.Data.DataSet dailyRunCountDataSet;
		protected System.Web.UI.WebControls.Label lblTotalRunCount;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentTypeDataSet;
		protected Branonor.ElsaLix.DataSets.UserData projectOwnersDataSet;
		protected System.Web.UI.WebControls.DataList lstProjectOwners;
        protected DropDownListEx ddlSelectRelease;

		protected int userId;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer4;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer5;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSpacer6;

		#region Control Event Handlers
		private void Page_Load(System.Object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //call the overridden base page_load if necessary
            base.Page_Load(sender, e);
			
			//Gets the user and project ids
			this.userId = (int)Session["userId"];
			// Both session values are cast without a check, so the page throws if no user or
			// project is set in the session.
			this.projectId = (int)Session["projectId"];

			//Add the event handlers for the command and item databound events
			this.grdIssueList.ItemDataBound += new DataGridItemEventHandler(grdIssueList_ItemDataBound);
			this.grdRiskList.ItemDataBound += new DataGridItemEventHandler(grdRiskList_ItemDataBound);
			this.grdRequirementIncidentCount.ItemDataBound += new DataGridItemEventHandler(grdRequirementIncidentCount_ItemDataBound);
			this.grdIncidentSummary.ItemCommand += new DataGridCommandEventHandler(grdIncidentSummary_ItemCommand);
			this.grdRequirementSummary.ItemCommand += new DataGridCommandEventHandler(grdRequirementSummary_ItemCommand);
			this.grdIssueList.ItemCommand += new DataGridCommandEventHandler(this.grdIssueList_ItemCommand);
			this.grdRiskList.ItemCommand += new DataGridCommandEventHandler(this.grdRiskList_ItemCommand);
			this.btnViewRequirementsCoverage.Click += new System.EventHandler(this.btnViewRequirementsCoverage_Click);
			this.btnViewTestExecutionStatus.Click += new System.EventHandler(this.btnViewTestExecutionStatus_Click);
			
			//Add the event handlers for the release drop-down
			this.ddlSelectRelease.SelectedIndexChanged += new EventHandler(ddlSelectRelease_SelectedIndexChanged);

			//Add the incident priorities as header columns
			Incident incidentManager = new Incident();
			IncidentData priorityDataSet = incidentManager.RetrieveIncidentPriorities(this.projectId, true);
			// Columns are added on every request, postbacks included, because dynamically added
			// columns are not kept in view state. They must exist before the grid restores its
			// items, or the ItemCommand events would not fire.
			for (int i=0; i<priorityDataSet.IncidentPriority.Count; i++)
			{
				BoundColumn statusColumn = new BoundColumn();
				// The data field is the priority id as text, so the summary data set must name its
				// columns by priority id. A priority with no matching column would break binding.
				statusColumn.DataField = priorityDataSet.IncidentPriority[i].PriorityId.ToString();
				statusColumn.SubHeaderText = priorityDataSet.IncidentPriority[i].Name;
				statusColumn.FooterField = priorityDataSet.IncidentPriority[i].PriorityId.ToString();
				// A span of -1 puts this column under the parent header, which spans it, so it
				// gets no header cell of its own.
				statusColumn.HeaderColumnSpan = -1;
				statusColumn.SubHeaderStyle.HorizontalAlign = HorizontalAlign.Center;
				statusColumn.FooterStyle.HorizontalAlign = HorizontalAlign.Center;
				statusColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
				this.grdIncidentSummary.Columns.Add(statusColumn);
			}

			//Now add the None column
			BoundColumn noneColumn = new BoundColumn();
			noneColumn.DataField = "None";
			noneColumn.SubHeaderText = "(None)";
			noneColumn.FooterField = "None";
			noneColumn.HeaderColumnSpan = -1;
			noneColumn.SubHeaderStyle.HorizontalAlign = HorizontalAlign.Center;
			noneColumn.FooterStyle.HorizontalAlign = HorizontalAlign.Center;
			noneColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
			this.grdIncidentSummary.Columns.Add(noneColumn);

			//Now add the Total column
			BoundColumn totalColumn = new BoundColumn();
			totalColumn.DataField = "Total";
			totalColumn.SubHeaderText = "TOTAL";
			totalColumn.FooterField = "Total";
			totalColumn.HeaderColumnSpan = -1;
			totalColumn.SubHeaderStyle.HorizontalAlign = HorizontalAlign.Center;
			totalColumn.FooterStyle.HorizontalAlign = HorizontalAlign.Center;
			totalColumn.ItemStyle.Font.Bold = true;
			totalColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
			this.grdIncidentSummary.Columns.Add(totalColumn);

			//Make sure the parent column spans all columns
			((TemplateColumn)grdIncidentSummary.Columns[0]).HeaderColumnSpan = (priorityDataSet.IncidentPriority.Count + 3);

			// Data is only loaded on the first request. On postbacks the grids are rebuilt from
			// view state and the event handlers reload what they need.
			if (!IsPostBack)
			{
				//Bind the data to controls
				LoadAndBindData();
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}

		private void grdIssueList_ItemDataBound(Object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			//Get a reference to the data-row/table
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Color priorityColor = Color.White;
				IncidentData.IncidentRow incidentRow = (IncidentData.IncidentRow)((DataRowView)e.Item.DataItem).Row;

				//Change the color of the cell depending on the priority
				if (!incidentRow.IsPriorityIdNull())
				{
					// The stored color is a hex string without the '#'. An incident with no
					// priority keeps a white cell.
					priorityColor = Color.FromName("#" + incidentRow.PriorityColor);
				}				
				// Cell 1 is the incident number column. Reordering the grid columns would move the
				// colour onto another column.
				e.Item.Cells[1].BackColor = priorityColor;			//Issue # = Priority
			}
		}

		private void grdRiskList_ItemDataBound(Object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			//Get a reference to the data-row/table
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Color priorityColor = Color.White;
				IncidentData.IncidentRow incidentRow = (IncidentData.IncidentRow)((DataRowView)e.Item.DataItem).Row;

				//Change the color of the cell depending on the priority
				if (!incidentRow.IsPriorityIdNull())
				{
					priorityColor = Color.FromName("#" + incidentRow.PriorityColor);
				}
				e.Item.Cells[1].BackColor = priorityColor;			//Issue # = Priority
			}
		}

		private void grdRequirementIncidentCount_ItemDataBound(Object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			//Get a reference to the data-row/table
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				//Check if the row is a total row
				if ((string)((DataRowView)e.Item.DataItem).Row["SummaryYn"] == "Y")
				{
					e.Item.CssClass = "Footer";
				}

				//Erase any values that are zero for layout purposes
				if ((int)((DataRowView)e.Item.DataItem).Row["IncidentOpenCount"] == 0)
				{
					e.Item.Cells[1].Text = "";
				}
				if ((int)((DataRowView)e.Item.DataItem).Row["IncidentTotalCount"] == 0)
				{
					e.Item.Cells[2].Text = "";
				}
			}
		}
		#endregion

		#region Grid Event Handlers
		private void grdIncidentSummary_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdIncidentSummary_ItemCommand");

			//Get a reference to the dropdownlist
			DropDownListEx incidentTypeDropDownList = (DropDownListEx)((DataGridItem)grdIncidentSummary.Controls[0].Controls[0]).Cells[0].Controls[3];			//Incident-Type Drop-Down
			if (e.CommandName.ToLower() == "filter")
			{
				//Get a reference to the business object
				Incident incidentManager = new Incident();

				//Make a note of the currently selected incident type
				int selectedIndex = incidentTypeDropDownList.SelectedIndex;

				//Update the datasource filter
				if (incidentTypeDropDownList.SelectedValue == null || incidentTypeDropDownList.SelectedValue == "")
				{
					incidentSummaryDataSet = incidentManager.RetrieveProjectSummary(this.projectId, -1, this.SelectedReleaseId);
				}
				else
				{
					incidentSummaryDataSet = incidentManager.RetrieveProjectSummary(this.projectId, Int32.Parse(incidentTypeDropDownList.SelectedValue), this.SelectedReleaseId);
				}

				//Reload the incident types and rebind the grid
				incidentTypeDataSet = incidentManager.RetrieveIncidentTypes(this.projectId, true);
				grdIncidentSummary.DataBind();

				//Rebind and restore list just in case
				incidentTypeDropDownList = (DropDownListEx)((DataGridItem)grdIncidentSummary.Controls[0].Controls[0]).Cells[0].Controls[3];			//Incident-Type Drop-Down
				incidentTypeDropDownList.SelectedIndex = selectedIndex;
			}

			// A type filter is only saved when one is chosen. With no type chosen, the incident
			// list keeps whatever filters were saved before.
			if (e.CommandName.ToLower() == "viewdetails")
			{
				//We need to redirect to the incident list page with all filters cleared except those we have selected
				if (incidentTypeDropDownList.SelectedValue != null && incidentTypeDropDownList.SelectedValue != "")
				{
                    //Create a new datasyncfilter and set the incident type
                    //Don't save any of the other settings, so that defaults get applied
                    ProjectSettingsCollection projectSettings = this.GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
                    // Clearing first means only the incident type reaches the list page, and every
                    // other filter falls back to its default.
                    projectSettings.Clear();
					projectSettings.Add("IncidentTypeId", Int32.Parse(incidentTypeDropDownList.SelectedValue));
                    projectSettings.Save();
				}

				//Save the sort expression
                this.SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

				//Redirect the user to the filtered incident list
				Response.Redirect("IncidentList.aspx", true);
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdIncidentSummary_ItemCommand");
			Logger.Flush();
		}

		private void grdRequirementSummary_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdRequirementSummary_ItemCommand");

			//Redirect to the requirements list page
			Response.Redirect("Requirements.aspx", true);

			Logger.LogExitingEvent(CLASS_NAME + "grdRequirementSummary_ItemCommand");
			Logger.Flush();
		}

		private void btnViewRequirementsCoverage_Click(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnViewRequirementsCoverage_Click");

			Response.Redirect("Requirements.aspx", true);

			Logger.LogExitingEvent(CLASS_NAME + "btnViewRequirementsCoverage_Click");
			Logger.Flush();
		}

		private void btnViewTestExecutionStatus_Click(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnViewTestExecutionStatus_Click");

			Response.Redirect("TestCaseList.aspx", true);

			Logger.LogExitingEvent(CLASS_NAME + "btnViewTestExecutionStatus_Click");
			Logger.Flush();
		}

		private void grdIssueList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdIssueList_ItemCommand");

			//Action depends on what link they clicked
			if (e.CommandName.ToLower() == "viewall")
			{
				//We need to redirect to the incident list page with all filters cleared
				{
                    //Create a new datasyncfilter
                    //Don't save any of the other settings, so that defaults get applied
                    ProjectSettingsCollection projectSettings = this.GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
                    projectSettings.Clear();
                    projectSettings.Save();
				}

                //Save the sort expression
                this.SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

				//Redirect the user to the filtered incident list
				Response.Redirect("IncidentList.aspx", true);
			}

			if (e.CommandName.ToLower() == "viewincident")
			{
				//We need to redirect to the incident list page with all filters cleared
				{
                    //Create a new datasyncfilter
                    //Don't save any of the other settings, so that defaults get applied
                    ProjectSettingsCollection projectSettings = this.GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
                    projectSettings.Clear();
                    projectSettings.Save();
				}

                //Save the sort expression
                this.SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

				//Get the id of the incident to view
				int incidentId = Int32.Parse((string)e.CommandArgument);

				//Redirect the user to the filtered incident list
				Response.Redirect("IncidentDetails.aspx?incidentId=" + incidentId.ToString(), true);
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdIssueList_ItemCommand");
			Logger.Flush();
		}

		private void grdRiskList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdRiskList_ItemCommand");

			//Action depends on what link they clicked
			if (e.CommandName.ToLower() == "viewall")
			{
                //Save the sort expression
                this.SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

				//We need to redirect to the incident list page with all filters cleared
				{
                    //Create a new datasyncfilter
                    //Don't save any of the other settings, so that defaults get applied
                    ProjectSettingsCollection projectSettings = this.GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
                    projectSettings.Clear();
                    projectSettings.Save();
				}

				//Redirect the user to the filtered incident list
				Response.Redirect("IncidentList.aspx", true);
			}

			if (e.CommandName.ToLower() == "viewincident")
			{
				//We need to redirect to the incident list page with all filters cleared
				{
                    //Create a new datasyncfilter
                    //Don't save any of the other settings, so that defaults get applied
                    ProjectSettingsCollection projectSettings = this.GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
                    projectSettings.Clear();
                    projectSettings.Save();
				}

                //Save the sort expression
                this.SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "PriorityName ASC");

				//Get the id of the incident to view
				int incidentId = Int32.Parse((string)e.CommandArgument);

				//Redirect the user to the filtered incident list
				Response.Redirect("IncidentDetails.aspx?incidentId=" + incidentId.ToString(), true);
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdRiskList_ItemCommand");
			Logger.Flush();
		}

		#endregion

		#region Event Handlers
		
		/// <summary>
		/// Called when the user changes the selected release in the drop-down
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ddlSelectRelease_SelectedIndexChanged(object sender, EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "ddlSelectRelease_SelectedIndexChanged");
			
			//Set the release id
			if (this.ddlSelectRelease.SelectedValue == "")
			{
				// An empty value is the "all releases" item in the drop-down.
				this.SelectedReleaseId = -1;
			}
			else
			{
				this.SelectedReleaseId = int.Parse(this.ddlSelectRelease.SelectedValue);
			}
			
			//Rebind the data again
			this.LoadAndBindData();
			
			Logger.LogExitingEvent(CLASS_NAME + "ddlSelectRelease_SelectedIndexChanged");
			Logger.Flush();
		}
		#endregion

		/// <summary>
		/// Loads and binds the data to the controls
		/// </summary>
		private void LoadAndBindData()
		{
			//Create objects
			Project projectManager = new Project();
			Incident incidentManager = new Incident();
			Requirement requirementManager = new Requirement();
			TestCase testCaseManager = new TestCase();
			TestRun testRunManager = new TestRun();
            User userManager = new User();
			Release releaseManager = new Release();

			//Retrieve the project information
			this.projectDataSet = projectManager.RetrieveById(this.projectId);
			this.projectOwnersDataSet = userManager.RetrieveOwnersByProjectId(this.projectId);

			//Retrieve the releases for the dropdown
			this.releaseDataSet = releaseManager.RetrieveByProjectId(this.projectId, true);

			//Retrieve the most recent 5 incidents/risks and populate the data grid - need to check if hidden
			if (this.GetHiddenModules().IndexOf("Incidents") == -1)
			{
				this.issuesDataSet = incidentManager.RetrieveOpenIssues(this.projectId, this.SelectedReleaseId, 5);
				this.risksDataSet = incidentManager.RetrieveOpenRisks(this.projectId, this.SelectedReleaseId, 5);
			}
			else
			{
				this.grdIssueList.Visible = false;
				this.grdRiskList.Visible = false;
				this.grdIncidentSummary.Visible = false;
				this.grdRequirementIncidentCount.Visible = false;
				this.divSpacer4.Visible = false;
				this.divSpacer5.Visible = false;
				this.divSpacer6.Visible = false;
			}

			//Retrieve the summary report for incidents and requirements
			this.incidentSummaryDataSet = incidentManager.RetrieveProjectSummary(this.projectId, -1, this.SelectedReleaseId);
			this.requirementSummaryDataSet = requirementManager.RetrieveProjectSummary(this.projectId, this.SelectedReleaseId);
			this.requirementIncidentCountDataSet = requirementManager.RetrieveIncidentCount(this.projectId, this.SelectedReleaseId);

			//Retrieve the requirements coverage report
			this.requirementsCoverageDataSet = requirementManager.RetrieveCoverageSummary(this.projectId, this.SelectedReleaseId);

			//Get the test execution status summary
			this.executionStatusDataSet = testCaseManager.RetrieveExecutionStatusSummary(this.projectId, this.SelectedReleaseId);
			// The 5 asks for five days of run counts; the open issue and risk lists above are also
			// limited to 5 rows.
			this.dailyRunCountDataSet = testRunManager.RetrieveDailyCount(this.projectId, 5, this.SelectedReleaseId);

			//Calculate the number of days for which test runs have been run
			int count;
			// The total run count covers the whole project, or only the selected release when one
			// is chosen.
			if (this.SelectedReleaseId == -1)
			{
				count = testRunManager.Count(this.projectId);
			}
			else
			{
				count = testRunManager.CountByRelease(this.SelectedReleaseId);
			}

			//Get a list of the issue/risk types for the filter summary
			this.incidentTypeDataSet = incidentManager.RetrieveIncidentTypes(this.projectId, true);

			//Hide the test execution status and requirements coverage if those
			//modules are turned off (their data-grids)
			if (this.GetHiddenModules().IndexOf("Test Cases") != -1)
			{
				this.tblTestExecutionStatus.Visible = false;
				// Requirements coverage can be hidden both here and under Requirements. It shows
				// only when both modules are visible.
				this.tblRequirementsCoverage.Visible = false;
				this.divSpacer3.Visible = false;
			}
			if (this.GetHiddenModules().IndexOf("Requirements") != -1)
			{
				this.grdRequirementIncidentCount.Visible = false;
				this.grdRequirementSummary.Visible = false;
				this.tblRequirementsCoverage.Visible = false;
				this.divSpacer2.Visible = false;
				this.divSpacer3.Visible = false;
			}

			// DataBind runs after the visibility changes but before the labels are filled. Binding
			// expressions on the page would otherwise overwrite those labels, and the drop-down's
			// items must exist before its value is set below.
			DataBind();				//Bind all the controls on the page

			//Populate the HTML project information table
			this.lblProjectName.Text = this.projectDataSet.Project[0].Name;
			// The project id is formatted with the base page's FORMAT_ID and shown with the "PR"
			// prefix.
			this.lblProjectId.Text = "(PR" + String.Format(FORMAT_ID, this.projectId) + ")";
			if (this.projectDataSet.Project[0].IsDescriptionNull())
			{
				this.lblProjectDescription.Text = "";
			}
			else
			{
				this.lblProjectDescription.Text = this.projectDataSet.Project[0].Description;
			}
			if (this.projectDataSet.Project[0].IsWebsiteNull())
			{
				this.lnkProjectWebsite.Text = "";
				this.lnkProjectWebsite.NavigateUrl = "";
			}
			else
			{
				this.lnkProjectWebsite.Text = this.projectDataSet.Project[0].Website;
				this.lnkProjectWebsite.NavigateUrl = "http://" + this.projectDataSet.Project[0].Website;
			}

			this.lblTotalRunCount.Text = count.ToString();

			//Initialize the dropdownlists
			try
			{
				//Select Release
				if (this.SelectedReleaseId == -1)
				{
					// The empty value selects the "all releases" item.
					this.ddlSelectRelease.SelectedValue = "";
				}
				else
				{
					this.ddlSelectRelease.SelectedValue = this.SelectedReleaseId.ToString();
				}
			}
			catch (Exception exception)
			{
				//This may occur if we try to select a release that
				//no longer exists. We can ignore it.
				string error = exception.Message;
			}
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent must run before the base Init so that Page_Load is hooked up and
			// the data sets exist for the rest of the page's life cycle.
			base.OnInit(e);
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.projectDataSet = new Branonor.ElsaLix.DataSets.ProjectData();
			this.issuesDataSet = new Branonor.ElsaLix.DataSets.IncidentData();
			this.risksDataSet = new Branonor.ElsaLix.DataSets.IncidentData();
			this.incidentSummaryDataSet = new System.Data.DataSet();
			this.requirementSummaryDataSet = new System.Data.DataSet();
			this.requirementIncidentCountDataSet = new System.Data.DataSet();
			this.requirementsCoverageDataSet = new System.Data.DataSet();
			this.executionStatusDataSet = new System.Data.DataSet();
			this.dailyRunCountDataSet = new System.Data.DataSet();
			this.incidentTypeDataSet = new Branonor.ElsaLix.DataSets.IncidentData();
			this.projectOwnersDataSet = new Branonor.ElsaLix.DataSets.UserData();
			((System.ComponentModel.ISupportInitialize)(this.projectDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.issuesDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.risksDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.incidentSummaryDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementSummaryDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementIncidentCountDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementsCoverageDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.executionStatusDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dailyRunCountDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.incidentTypeDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.projectOwnersDataSet)).BeginInit();
			// 
			// projectDataSet
			// 
			this.projectDataSet.DataSetName = "ProjectData";
			this.projectDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// issuesDataSet
			// 
			this.issuesDataSet.DataSetName = "IncidentData";
			this.issuesDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// risksDataSet
			// 
			this.risksDataSet.DataSetName = "IncidentData";
			this.risksDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// incidentSummaryDataSet
			// 
			this.incidentSummaryDataSet.DataSetName = "IncidentSummaryDataSet";
			this.incidentSummaryDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// requirementSummaryDataSet
			// 
			this.requirementSummaryDataSet.DataSetName = "RequirementSummaryDataSet";
			this.requirementSummaryDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// requirementIncidentCountDataSet
			// 
			this.requirementIncidentCountDataSet.DataSetName = "RequirementIncidentCountDataSet";
			this.requirementIncidentCountDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// requirementsCoverageDataSet
			// 
			this.requirementsCoverageDataSet.DataSetName = "RequirementsCoverageDataSet";
			this.requirementsCoverageDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// executionStatusDataSet
			// 
			this.executionStatusDataSet.DataSetName = "ExecutionStatusSummary";
			this.executionStatusDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// dailyRunCountDataSet
			// 
			this.dailyRunCountDataSet.DataSetName = "DailyRunCount";
			this.dailyRunCountDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// incidentTypeDataSet
			// 
			this.incidentTypeDataSet.DataSetName = "IncidentType";
			this.incidentTypeDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// projectOwnersDataSet
			// 
			this.projectOwnersDataSet.DataSetName = "UserData";
			this.projectOwnersDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.projectDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.issuesDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.risksDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.incidentSummaryDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementSummaryDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementIncidentCountDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.requirementsCoverageDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.executionStatusDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dailyRunCountDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.incidentTypeDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.projectOwnersDataSet)).EndInit();
		}
		#endregion
	}
}
