/*
 * Runs the system administration page, one panel per request: Page_Load reads the panel name, the
 * session project and the workflow ids from the query string, shows only that panel, and binds its
 * data through LoadAndBindPanel on a first request. Every postback handler follows the same steps:
 * read a fresh copy of the rows from a business object, copy the grid or form values into it,
 * save, then call the panel's LoadAndBind method again so the grid shows what was stored.
 * Validation failures put text in lblMessage and skip the save. The editable lookup grids share
 * CopyGridToTable, which maps controls to columns by name prefix. The workflow panel has four
 * views, chosen by which of the workflow, transition and status ids are set.
 */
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
		/// <summary>
		/// Prefix for the entering and exiting log entries, so each entry names the method it came
		/// from.
		/// </summary>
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
		/// <summary>
		/// Each data set field here is filled just before its panel or grid calls DataBind, so the
		/// binding reads what was loaded on this request; it holds nothing between requests.
		/// </summary>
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
		/// <summary>
		/// The users that the new member drop-down offers, and the roles that the role drop-downs
		/// offer.
		/// </summary>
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

		//Custom properties and property lists panels
		protected System.Web.UI.WebControls.Panel pnlEditCustomProperties;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlArtifactType;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdCustomProperties;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveCustomProperties;
		protected System.Web.UI.WebControls.Panel pnlEditPropertyLists;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlListArtifactType;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlCustomProperty;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdPropertyValues;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSavePropertyValues;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewPropertyValue;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddPropertyValue;
		protected Branonor.ElsaLix.DataSets.CustomPropertyData customPropertyDataSet;
		/// <summary>
		/// The artifact types for both artifact type drop-downs; loaded only on a first request to
		/// the custom property or property list panels.
		/// </summary>
		protected DataSet artifactTypeDataSet;

		//Incident types, statuses, priorities and severities panels
		protected System.Web.UI.WebControls.Panel pnlEditIncidentTypes;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentTypes;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveIncidentTypes;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentType;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlNewIncidentTypeWorkflow;
		protected System.Web.UI.WebControls.CheckBox chkNewIncidentTypeIssue;
		protected System.Web.UI.WebControls.CheckBox chkNewIncidentTypeRisk;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddIncidentType;
		protected System.Web.UI.WebControls.Panel pnlEditIncidentStatuses;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentStatuses;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveIncidentStatuses;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentStatus;
		protected System.Web.UI.WebControls.CheckBox chkNewIncidentStatusOpen;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddIncidentStatus;
		protected System.Web.UI.WebControls.Panel pnlEditIncidentPriorities;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentPriorities;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveIncidentPriorities;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentPriority;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentPriorityColor;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddIncidentPriority;
		protected System.Web.UI.WebControls.Panel pnlEditIncidentSeverities;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentSeverities;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveIncidentSeverities;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentSeverity;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewIncidentSeverityColor;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddIncidentSeverity;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentDataSet;

		//Workflows panel: the list, one workflow's transitions, one transition's roles, one status's field states
		protected System.Web.UI.WebControls.Panel pnlEditIncidentWorkflows;
		protected System.Web.UI.WebControls.Panel pnlWorkflowList;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdWorkflows;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveWorkflows;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewWorkflow;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddWorkflow;
		protected System.Web.UI.WebControls.Panel pnlWorkflowTransitions;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdWorkflowTransitions;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlInputStatus;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlOutputStatus;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtNewTransition;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddTransition;
		protected System.Web.UI.WebControls.Panel pnlWorkflowTransition;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtTransitionName;
		protected System.Web.UI.WebControls.CheckBox chkExecuteByDetectorYn;
		protected System.Web.UI.WebControls.CheckBox chkExecuteByOwnerYn;
		protected System.Web.UI.WebControls.CheckBox chkNotifyDetectorYn;
		protected System.Web.UI.WebControls.CheckBox chkNotifyOwnerYn;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveTransition;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdExecuteRoles;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlExecuteRole;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddExecuteRole;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdNotifyRoles;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlNotifyRole;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnAddNotifyRole;
		protected System.Web.UI.WebControls.Panel pnlWorkflowFieldStates;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdWorkflowFields;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdWorkflowCustomProperties;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSaveFieldStates;
		protected Branonor.ElsaLix.DataSets.WorkflowData workflowDataSet;
		protected Branonor.ElsaLix.DataSets.WorkflowData executeRoleDataSet;
		protected Branonor.ElsaLix.DataSets.WorkflowData notifyRoleDataSet;
		protected DataSet artifactFieldDataSet;
		/// <summary>
		/// The business object for the status field states view, with the field and custom property
		/// states already loaded, so the panel's binding can read them.
		/// </summary>
		protected Workflow workflow;
		/// <summary>
		/// Name of the status whose field states are shown, read by id in LoadAndBindWorkflows.
		/// </summary>
		protected string incidentStatusName;
		/// <summary>
		/// -1 means the query string gave no workflow id; the same holds for the transition and
		/// status ids below. Which of them are set picks the workflow view.
		/// </summary>
		protected int workflowId = -1;
		protected int workflowTransitionId = -1;
		protected int incidentStatusId = -1;

		/// <summary>
		/// Loaded on every request, including for users who are not administrators.
		/// </summary>
		protected SortedList flagList;
		/// <summary>
		/// -1 means no project is in session, which blocks every panel except the four site-wide
		/// ones.
		/// </summary>
		protected int projectId = -1;
		/// <summary>
		/// The ID of the panel control to show; it is also matched against the ADMINISTRATION_PANEL
		/// constants in LoadAndBindPanel.
		/// </summary>
		protected string administrationPanel;

		/// <summary>
		/// Runs before the control events, so it sets up the fields, visibility and handlers that
		/// those events rely on.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//Call the base method first: the login and session checks, and the filters handed over by a transfer
			base.Page_Load(sender, e);

			//Clear the message label each time
			this.lblMessage.Text = "";

			//Find the panel to show, the users panel by default
			this.administrationPanel = Request.QueryString[PARAMETER_ADMINISTRATION_PANEL];
			// An empty value counts the same as a missing one, so "?panel=" with no value also
			// opens the users panel.
			if (this.administrationPanel == null || this.administrationPanel == "")
			{
				this.administrationPanel = ADMINISTRATION_PANEL_VIEW_EDIT_USERS;
			}
			// The session value is unboxed to int, so it must be a boxed int when it is present.
			if (Session[SESSION_PROJECT_ID] != null)
			{
				this.projectId = (int)Session[SESSION_PROJECT_ID];
			}
			// The result is stored but nothing else in this class reads flagList.
			this.flagList = new Project().RetrieveFlagLookup();

			//Show only the chosen panel, and only to system administrators
			bool isAdmin = (bool)Session[SESSION_USER_IS_ADMIN];
			// Only the form's direct child controls are checked. Panels nested inside them, such
			// as the workflow views, keep their own Visible value, which LoadAndBindWorkflows
			// sets. The admin flag is unboxed from session, so a request without it throws before
			// this loop runs.
			foreach (Control control in this.Form.Controls)
			{
				if (control is Panel)
				{
					control.Visible = (isAdmin && control.ID == this.administrationPanel);
				}
			}
			// Returns before the handlers are attached, so no button or grid event on this page
			// runs for a user who is not an administrator.
			if (!isAdmin)
			{
				this.lblMessage.Text = "Only system administrators can use the administration pages.";
				return;
			}

			//Event handlers, attached on every request since the control events are raised after Load
			this.grdProjectList.ItemCommand += new DataGridCommandEventHandler(this.grdProjectList_ItemCommand);
			// Edit, cancel and update on a project row all call LoadAndBindProjects again, because
			// DataGrid only redraws the row in its new mode after a new DataBind.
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
			this.ddlArtifactType.SelectedIndexChanged += new EventHandler(this.ddlArtifactType_SelectedIndexChanged);
			this.btnSaveCustomProperties.Click += new ImageClickEventHandler(this.btnSaveCustomProperties_Click);
			this.ddlListArtifactType.SelectedIndexChanged += new EventHandler(this.ddlListArtifactType_SelectedIndexChanged);
			this.ddlCustomProperty.SelectedIndexChanged += new EventHandler(this.ddlCustomProperty_SelectedIndexChanged);
			this.btnSavePropertyValues.Click += new ImageClickEventHandler(this.btnSavePropertyValues_Click);
			this.btnAddPropertyValue.Click += new ImageClickEventHandler(this.btnAddPropertyValue_Click);
			this.btnSaveIncidentTypes.Click += new ImageClickEventHandler(this.btnSaveIncidentTypes_Click);
			this.btnAddIncidentType.Click += new ImageClickEventHandler(this.btnAddIncidentType_Click);
			this.btnSaveIncidentStatuses.Click += new ImageClickEventHandler(this.btnSaveIncidentStatuses_Click);
			this.btnAddIncidentStatus.Click += new ImageClickEventHandler(this.btnAddIncidentStatus_Click);
			this.btnSaveIncidentPriorities.Click += new ImageClickEventHandler(this.btnSaveIncidentPrioritiesOrSeverities_Click);
			this.btnAddIncidentPriority.Click += new ImageClickEventHandler(this.btnAddIncidentPriorityOrSeverity_Click);
			this.btnSaveIncidentSeverities.Click += new ImageClickEventHandler(this.btnSaveIncidentPrioritiesOrSeverities_Click);
			this.btnAddIncidentSeverity.Click += new ImageClickEventHandler(this.btnAddIncidentPriorityOrSeverity_Click);
			this.grdWorkflows.ItemCommand += new DataGridCommandEventHandler(this.grdWorkflows_ItemCommand);
			this.btnSaveWorkflows.Click += new ImageClickEventHandler(this.btnSaveWorkflows_Click);
			this.btnAddWorkflow.Click += new ImageClickEventHandler(this.btnAddWorkflow_Click);
			this.grdWorkflowTransitions.ItemCommand += new DataGridCommandEventHandler(this.grdWorkflowTransitions_ItemCommand);
			this.btnAddTransition.Click += new ImageClickEventHandler(this.btnAddTransition_Click);
			this.btnSaveTransition.Click += new ImageClickEventHandler(this.btnSaveTransition_Click);
			this.grdExecuteRoles.ItemCommand += new DataGridCommandEventHandler(this.grdTransitionRoles_ItemCommand);
			this.grdNotifyRoles.ItemCommand += new DataGridCommandEventHandler(this.grdTransitionRoles_ItemCommand);
			this.btnAddExecuteRole.Click += new ImageClickEventHandler(this.btnAddTransitionRole_Click);
			this.btnAddNotifyRole.Click += new ImageClickEventHandler(this.btnAddTransitionRole_Click);
			this.btnSaveFieldStates.Click += new ImageClickEventHandler(this.btnSaveFieldStates_Click);

			//The workflow panel's views are chosen by the workflow, transition and status ids
			if (Request.QueryString[PARAMETER_WORKFLOW_ID] != null)
			{
				// Int32.Parse throws FormatException on a value that is not a whole number, so a
				// malformed id fails the request instead of being treated as absent.
				this.workflowId = Int32.Parse(Request.QueryString[PARAMETER_WORKFLOW_ID]);
			}
			if (Request.QueryString[PARAMETER_WORKFLOW_TRANSITION_ID] != null)
			{
				this.workflowTransitionId = Int32.Parse(Request.QueryString[PARAMETER_WORKFLOW_TRANSITION_ID]);
			}
			if (Request.QueryString[PARAMETER_INCIDENT_STATUS_ID] != null)
			{
				this.incidentStatusId = Int32.Parse(Request.QueryString[PARAMETER_INCIDENT_STATUS_ID]);
			}

			//The project-level panels work on the project in session
			bool sitePanel = (this.administrationPanel == ADMINISTRATION_PANEL_VIEW_EDIT_PROJECTS || this.administrationPanel == ADMINISTRATION_PANEL_VIEW_EDIT_USERS
				|| this.administrationPanel == ADMINISTRATION_PANEL_ACTIVE_USERS || this.administrationPanel == ADMINISTRATION_PANEL_LICENSE_DETAILS);
			// FindControl returns null for a panel name that matches no control. In that case the
			// message is skipped, and LoadAndBindPanel reaches its default case.
			Control panel = this.FindControl(this.administrationPanel);
			// A project-level panel with no project in session is hidden and nothing is loaded.
			// This check runs on postbacks too, so the panel stays hidden even if the session
			// project was lost between requests.
			if (!sitePanel && this.projectId == -1 && panel != null)
			{
				this.lblMessage.Text = "Please choose a project from the Project list at the top of the page first.";
				panel.Visible = false;
			}
			else if (!IsPostBack)
			{
				// Loading only on a first request lets postbacks keep the grids' posted values for
				// their handlers to read. Each handler rebinds after doing its work.
				LoadAndBindPanel();
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			// Written after the exiting entry so everything logged in this method is flushed at
			// once. The early return for non-administrators skips both calls.
			Logger.Flush();
		}

		/// <summary>
		/// Loads the data of the panel shown and binds it
		/// </summary>
		private void LoadAndBindPanel()
		{
			// Dispatches on the panel name from the query string. Each case loads only what its
			// panel binds.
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
				// The artifact type drop-down is bound before the properties load, because
				// LoadAndBindCustomProperties reads its selected value.
				case ADMINISTRATION_PANEL_EDIT_CUSTOM_PROPERTIES:
					this.artifactTypeDataSet = new CustomProperty().RetrieveArtifactTypes();
					this.ddlArtifactType.DataBind();
					LoadAndBindCustomProperties();
					break;
				// The list artifact type drop-down is bound first for the same reason. Passing
				// true then reloads the list property drop-down for that type.
				case ADMINISTRATION_PANEL_EDIT_PROPERTY_LISTS:
					this.artifactTypeDataSet = new CustomProperty().RetrieveArtifactTypes();
					this.ddlListArtifactType.DataBind();
					LoadAndBindPropertyValues(true);
					break;
				case ADMINISTRATION_PANEL_EDIT_INCIDENT_TYPES:
					LoadAndBindIncidentTypes();
					break;
				case ADMINISTRATION_PANEL_EDIT_INCIDENT_STATUSES:
					LoadAndBindIncidentStatuses();
					break;
				// Priorities and severities share one loader, which checks administrationPanel
				// again to pick the grid.
				case ADMINISTRATION_PANEL_EDIT_INCIDENT_PRIORITIES:
				case ADMINISTRATION_PANEL_EDIT_INCIDENT_SEVERITIES:
					LoadAndBindIncidentPrioritiesOrSeverities();
					break;
				case ADMINISTRATION_PANEL_EDIT_INCIDENT_WORKFLOWS:
					LoadAndBindWorkflows();
					break;
				// Reached for a panel name that no case matches, including a name whose panel
				// FindControl found but that has no loader here.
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
			// The second argument, -1, goes to Retrieve unchanged; its meaning is set by Project.
			this.projectDataSet = new Project().Retrieve(this.ProjectListFilter, -1);
			// Integer division turns the stored start row into a page index. If PageSize were 15,
			// start row 30 gives page 2 and start row 44 also gives page 2, because the row falls
			// on that page.
			this.grdProjectList.CurrentPageIndex = this.ProjectPaginationStartRow / this.grdProjectList.PageSize;
			this.pnlViewEditProjects.DataBind();
			// Called after DataBind because the filter controls are created by binding. The three
			// numbers are the same ones GetFilters is given in grdProjectList_ItemCommand, so the
			// filters go back into the cells they were read from.
			this.grdProjectList.PopulateFilters(this.ProjectListFilter, 0, 2, 2);
		}

		private void grdProjectList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdProjectList_ItemCommand");

			// The comparison is made on the lower-cased name, so "Filter" and "FILTER" are both
			// accepted. Other item commands are ignored here; edit, update and cancel have their
			// own handlers.
			if (e.CommandName.ToLower() == "filter")
			{
				// GetFilters may return null, so each check tests for null first.
				Hashtable filters = this.grdProjectList.GetFilters(0, 2, 2);
				// On an invalid date or id the method returns before the filter is stored, so the
				// stored filter, page and edit row stay as they were. The exit log entry is
				// skipped.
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
				// A new filter goes back to the first page, because the old start row may be past
				// the end of the filtered list.
				this.ProjectListFilter = filters;
				this.ProjectPaginationStartRow = 0;
				// Leaves edit mode; the row index being edited would point to a different project
				// once the list is re-filtered.
				this.grdProjectList.EditItemIndex = -1;
				LoadAndBindProjects();
			}

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectList_ItemCommand");
			Logger.Flush();
		}

		private void grdProjectList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// Stores the first row of the new page, so LoadAndBindProjects can work out the page
			// again. For example, page index 3 with a page size of 15 stores 45.
			this.ProjectPaginationStartRow = e.NewPageIndex * this.grdProjectList.PageSize;
			this.grdProjectList.EditItemIndex = -1;
			LoadAndBindProjects();
		}

		private void grdProjectList_Edit(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex counts within the page shown, which is what EditItemIndex expects, so
			// editing works on any page.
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

			// The name is trimmed and checked before any database read. An empty name leaves the
			// row in edit mode with a message.
			string name = ((TextBox)e.Item.FindControl("txtName")).Text.Trim();
			if (name == "")
			{
				this.lblMessage.Text = "You need to enter a project name";
				return;
			}

			//Get the current project and update it from the grid
			Project project = new Project();
			// CommandArgument holds the project id as text. The project is read again so fields
			// the grid does not edit keep their stored values.
			ProjectData projectData = project.RetrieveById(Int32.Parse((string)e.CommandArgument));
			projectData.Project[0].Name = name;
			string description = ((TextBox)e.Item.FindControl("txtDescription")).Text;
			string website = ((TextBox)e.Item.FindControl("txtWebsite")).Text;
			// An empty description or website is stored as database null rather than as an empty
			// string. Neither one is trimmed, so text made only of spaces is stored as entered.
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
			// The drop-down's value is written to ActiveYn as it is, so the list's values must be
			// the codes the column holds.
			projectData.Project[0].ActiveYn = ((DropDownList)e.Item.FindControl("ddlActive")).SelectedValue;
			project.Update(projectData);

			//The project list at the top shows the new name
			this.tstGlobalNavigation.LoadAndBind(true);
			// Edit mode is cleared only after a successful update; an empty name returned earlier
			// with the row still open.
			this.grdProjectList.EditItemIndex = -1;
			LoadAndBindProjects();

			Logger.LogExitingEvent(CLASS_NAME + "grdProjectList_Update");
			Logger.Flush();
		}

		private void btnInsertProject_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnInsertProject_Click");

			// Only the name is required; the description and website text are passed as entered,
			// untrimmed.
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
			// Rebinds even when the name was missing, so the grid is redrawn on every click.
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
			// Same page calculation as for projects: start row divided by page size gives the page
			// index.
			this.grdUserList.CurrentPageIndex = this.UserPaginationStartRow / this.grdUserList.PageSize;
			this.pnlViewEditUsers.DataBind();
			// Called after DataBind so the filter cells exist. The numbers match the GetFilters
			// call in grdUserList_ItemCommand.
			this.grdUserList.PopulateFilters(this.UserListFilter, 0, 1, 2);
		}

		private void grdUserList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdUserList_ItemCommand");

			// Only the filter command is handled. Unlike the projects grid, this grid clears no
			// edit row, because no edit handlers are attached to it.
			if (e.CommandName.ToLower() == "filter")
			{
				Hashtable filters = this.grdUserList.GetFilters(0, 1, 2);
				if (filters != null && filters["UserId"] != null && !IsNumeric((string)filters["UserId"]))
				{
					this.lblMessage.Text = "You need to enter a numeric user id to filter on!";
					return;
				}
				this.UserListFilter = filters;
				// A new filter starts the list from its first row.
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
			// Three separate reads feed the panel: the members with their roles, the roles for the
			// role drop-downs, and the active users for the new member drop-down.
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
			// CommandArgument holds the user id. The membership row is read for this project and
			// user, and only its role is changed before the update.
			ProjectData projectData = project.RetrieveUserMembershipById(this.projectId, userId);
			// The role drop-down's value must be a whole number; Int32.Parse throws
			// FormatException otherwise.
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
				// The user id is the first argument and the project id the second.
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

			// Both drop-downs must have a value before anything is parsed, so an empty choice
			// shows a message and does not raise FormatException.
			if (this.ddlNewMember.SelectedValue == "" || this.ddlNewMemberRole.SelectedValue == "")
			{
				this.lblMessage.Text = "You need to choose a user and a role";
			}
			else
			{
				try
				{
					// Only a duplicate membership is caught and shown; any other exception from
					// the insert propagates.
					new Project().InsertUserMembership(Int32.Parse(this.ddlNewMember.SelectedValue), this.projectId, Int32.Parse(this.ddlNewMemberRole.SelectedValue));
				}
				catch (ProjectDuplicateMembershipRecordException)
				{
					this.lblMessage.Text = "That user is already a member of the project!";
				}
			}
			// Rebinds after every click, whether the insert worked, failed as a duplicate, or
			// never ran.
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
			// The application table maps sessions to user ids. No table yet means no active users,
			// and the grid binds to an empty data set.
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];
			if (userSessions != null)
			{
				// The values are copied into an ArrayList first, so the loop runs over that copy
				// rather than over the shared application table.
				ArrayList userIds = new ArrayList(userSessions.Values);
				// Each value is unboxed as an int; a value of any other type would throw
				// InvalidCastException.
				foreach (int userId in userIds)
				{
					// A user with several sessions is merged once. Sessions mapped to users 5, 5
					// and 7 give two rows.
					if (this.activeUserDataSet.User.FindByUserId(userId) == null)
					{
						this.activeUserDataSet.Merge(user.RetrieveById(userId));
					}
				}
			}
			// The grid binds to activeUserDataSet, which starts as a new, empty UserData on each
			// call.
			this.pnlActiveUsers.DataBind();
		}

		/// <summary>
		/// Shows what the installed license holds
		/// </summary>
		private void LoadLicenseDetails()
		{
			Common.License license = new Common.License();
			// Load must run before the properties are read, because they are filled from the
			// installed license.
			license.Load();
			this.lblLicenseType.Text = license.LicenseType.ToString();
			this.lblLicenseProductName.Text = license.LicenseProductName.ToString();
			this.lblLicenseNumber.Text = license.Number.ToString();
			// FORMAT_DATE is a composite format string, so the expiration is formatted through
			// String.Format rather than through ToString.
			this.lblLicenseExpiration.Text = String.Format(FORMAT_DATE, license.Expiration);
		}

		#endregion

		#region Custom Properties and Property Lists

		/// <summary>
		/// Lists the twenty custom properties of the chosen artifact type with the names that the project gives them
		/// </summary>
		private void LoadAndBindCustomProperties()
		{
			// The drop-down's value is cast straight to DataAccess.ArtifactType, so the list's
			// values must be the enum's numbers.
			this.customPropertyDataSet = new CustomProperty().RetrieveProjectCustomProperties(this.projectId, (DataAccess.ArtifactType)Int32.Parse(this.ddlArtifactType.SelectedValue), true);
			this.grdCustomProperties.DataBind();
		}

		private void ddlArtifactType_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndBindCustomProperties();
		}

		private void btnSaveCustomProperties_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveCustomProperties_Click");

			//A name given to an unused property adds it, a changed name renames it, and an emptied name removes it with its values
			CustomProperty customProperty = new CustomProperty();
			// The rows are read again, and each grid row is matched to a table row by its
			// ItemIndex, not by a key. The grid must therefore show the same rows in the same
			// order as this read returns them.
			this.customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(this.projectId, (DataAccess.ArtifactType)Int32.Parse(this.ddlArtifactType.SelectedValue), true);
			foreach (DataGridItem item in this.grdCustomProperties.Items)
			{
				// The row at the grid item's position; this assumes the grid shows every row with
				// no paging.
				CustomPropertyData.ProjectCustomPropertyRow row = this.customPropertyDataSet.ProjectCustomProperty[item.ItemIndex];
				string alias = ((TextBox)item.FindControl("txtAlias")).Text.Trim();
				// A null alias counts as an empty one, so a property with no name is one that is
				// not in use.
				string oldAlias = (row.IsAliasNull()) ? "" : row.Alias;
				// Three cases are handled. "" to "Build" adds the property, "Build" to "" removes
				// it, and "Build" to "Release" renames it. An unchanged alias leaves the row
				// unchanged.
				if (oldAlias == "" && alias != "")
				{
					// SetAdded only works on a row that is still Unchanged. It is called before
					// the alias is set, because setting the alias first would make the row
					// Modified and SetAdded would then throw. Once the row is Added, setting the
					// alias keeps it Added.
					row.SetAdded();
					row.Alias = alias;
				}
				else if (oldAlias != "" && alias == "")
				{
					// Marks the row Deleted rather than removing it, so SaveProjectProperties
					// receives it as a deletion.
					row.Delete();
				}
				else if (alias != oldAlias)
				{
					row.Alias = alias;
				}
			}
			// Saves the data set with the row states set above: Added, Deleted, Modified, or
			// Unchanged when nothing changed.
			customProperty.SaveProjectProperties(this.customPropertyDataSet);
			this.lblMessage.Text = "The custom properties were saved.";
			LoadAndBindCustomProperties();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveCustomProperties_Click");
			Logger.Flush();
		}

		/// <summary>
		/// Lists the values of the chosen list property (after the list properties of the chosen artifact type, when asked)
		/// </summary>
		private void LoadAndBindPropertyValues(bool reloadProperties)
		{
			// The artifact type value is cast to the enum, as with the custom property drop-down.
			DataAccess.ArtifactType artifactType = (DataAccess.ArtifactType)Int32.Parse(this.ddlListArtifactType.SelectedValue);
			// Passing -1 when the property list is reloading, or when no property is selected,
			// asks for the values without a chosen property. That data set is still enough to bind
			// the property drop-down.
			int customPropertyId = (reloadProperties || this.ddlCustomProperty.SelectedValue == "") ? -1 : Int32.Parse(this.ddlCustomProperty.SelectedValue);
			// This first read serves the drop-down when reloading, and serves the grid when the
			// property is already chosen.
			this.customPropertyDataSet = new CustomProperty().RetrieveValuesByCustomPropertyId(this.projectId, customPropertyId, artifactType);
			if (reloadProperties)
			{
				// Binding the drop-down for the new artifact type changes its selection, so the
				// values must be read again for the property it now shows.
				this.ddlCustomProperty.DataBind();
				if (this.ddlCustomProperty.SelectedValue != "")
				{
					// Second read, with the id the freshly bound drop-down now selects, so the
					// grid matches the drop-down. With no list property, the grid keeps the -1
					// result.
					this.customPropertyDataSet = new CustomProperty().RetrieveValuesByCustomPropertyId(this.projectId, Int32.Parse(this.ddlCustomProperty.SelectedValue), artifactType);
				}
			}
			// Bound last, after whichever of the two reads ran.
			this.grdPropertyValues.DataBind();
		}

		private void ddlListArtifactType_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndBindPropertyValues(true);
		}

		private void ddlCustomProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndBindPropertyValues(false);
		}

		private void btnSavePropertyValues_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSavePropertyValues_Click");

			CustomProperty customProperty = new CustomProperty();
			// Int32.Parse throws FormatException when no list property is selected, so saving
			// needs a chosen property. The values are read fresh for CopyGridToTable to write
			// into.
			CustomPropertyData values = customProperty.RetrieveValuesByCustomPropertyId(this.projectId, Int32.Parse(this.ddlCustomProperty.SelectedValue), (DataAccess.ArtifactType)Int32.Parse(this.ddlListArtifactType.SelectedValue));
			// Only the CustomPropertyValue table is updated from the grid; the other tables in the
			// data set are left as they were read.
			CopyGridToTable(this.grdPropertyValues, values.CustomPropertyValue);
			customProperty.UpdatePropertyValues(values);
			LoadAndBindPropertyValues(false);

			Logger.LogExitingEvent(CLASS_NAME + "btnSavePropertyValues_Click");
			Logger.Flush();
		}

		private void btnAddPropertyValue_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddPropertyValue_Click");

			// Needs both a chosen list property and a non-blank value; the value is trimmed before
			// it is checked and before it is stored.
			if (this.ddlCustomProperty.SelectedValue == "" || this.txtNewPropertyValue.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to choose a list property and enter a value";
			}
			else
			{
				new CustomProperty().InsertPropertyValue(Int32.Parse(this.ddlCustomProperty.SelectedValue), this.projectId, (DataAccess.ArtifactType)Int32.Parse(this.ddlListArtifactType.SelectedValue), this.txtNewPropertyValue.Text.Trim(), true);
				this.txtNewPropertyValue.Text = "";
				LoadAndBindPropertyValues(false);
			}

			Logger.LogExitingEvent(CLASS_NAME + "btnAddPropertyValue_Click");
			Logger.Flush();
		}

		#endregion

		#region Incident Types, Statuses, Priorities and Severities

		/// <summary>
		/// Copies the cells of an editable grid into the rows of its table, found by the grid's keys: a text box txt + column
		/// name gives its text, a check box chk + column name Y or N, and a drop-down ddl + column name its value
		/// </summary>
		private void CopyGridToTable(DataGrid grid, DataTable table)
		{
			// Rows are matched by key, not by position, so the grid's order does not matter here.
			foreach (DataGridItem item in grid.Items)
			{
				// Rows.Find needs the table to have a primary key and the grid to use that key as
				// its DataKeyField. A key that is not in the table gives null, and the writes
				// below then fail.
				DataRow row = table.Rows.Find(grid.DataKeys[item.ItemIndex]);
				// Every column of the table is tried, so a grid needs no list of its editable
				// columns. For example, a column named Name is read from txtName and one named
				// ActiveYn from chkActiveYn.
				foreach (DataColumn column in table.Columns)
				{
					// The three checks are separate ifs, not else-ifs. If a column had more than
					// one matching control, the last one checked would set the value.
					if (item.FindControl("txt" + column.ColumnName) != null)
					{
						row[column] = ((TextBox)item.FindControl("txt" + column.ColumnName)).Text.Trim();
					}
					if (item.FindControl("chk" + column.ColumnName) != null)
					{
						row[column] = ((CheckBox)item.FindControl("chk" + column.ColumnName)).Checked ? "Y" : "N";
					}
					if (item.FindControl("ddl" + column.ColumnName) != null)
					{
						// A drop-down value is parsed to int, so these columns must be integer
						// ids, such as a workflow id.
						row[column] = Int32.Parse(((DropDownList)item.FindControl("ddl" + column.ColumnName)).SelectedValue);
					}
				}
			}
		}

		/// <summary>
		/// Tells whether a colour is given as six hexadecimal digits, and says so when it is not
		/// </summary>
		private bool IsValidColor(string color)
		{
			// The pattern comes from the base class. On a mismatch the message is set here, so
			// callers only need to stop.
			if (!System.Text.RegularExpressions.Regex.IsMatch(color, VALIDATION_REGEX_HTML_COLOR))
			{
				this.lblMessage.Text = "You need to enter a color as six hexadecimal digits (e.g. f47457)";
				return false;
			}
			return true;
		}

		private void LoadAndBindIncidentTypes()
		{
			// The incident types are loaded together with the project's workflows; the panel binds
			// both from this one DataBind.
			this.incidentDataSet = new Incident().RetrieveIncidentTypes(this.projectId, false);
			this.workflowDataSet = new Workflow().Retrieve(this.projectId, false);
			this.pnlEditIncidentTypes.DataBind();
		}

		private void btnSaveIncidentTypes_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveIncidentTypes_Click");

			Incident incident = new Incident();
			// The types are read fresh, then overwritten from the grid and saved. Rows the grid
			// does not show keep their stored values.
			IncidentData incidentTypes = incident.RetrieveIncidentTypes(this.projectId, false);
			CopyGridToTable(this.grdIncidentTypes, incidentTypes.IncidentType);
			incident.UpdateIncidentTypes(incidentTypes);
			LoadAndBindIncidentTypes();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveIncidentTypes_Click");
			Logger.Flush();
		}

		private void btnAddIncidentType_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddIncidentType_Click");

			if (this.txtNewIncidentType.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a name";
			}
			else
			{
				// The name is trimmed and must not be blank. The workflow drop-down's value is
				// parsed to int, so a workflow must be selected.
				new Incident().InsertIncidentType(this.projectId, this.txtNewIncidentType.Text.Trim(), Int32.Parse(this.ddlNewIncidentTypeWorkflow.SelectedValue), this.chkNewIncidentTypeIssue.Checked, this.chkNewIncidentTypeRisk.Checked, false, true);
				this.txtNewIncidentType.Text = "";
			}
			LoadAndBindIncidentTypes();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddIncidentType_Click");
			Logger.Flush();
		}

		private void LoadAndBindIncidentStatuses()
		{
			this.incidentDataSet = new Incident().RetrieveIncidentStatuses(this.projectId, false);
			this.grdIncidentStatuses.DataBind();
		}

		private void btnSaveIncidentStatuses_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveIncidentStatuses_Click");

			Incident incident = new Incident();
			IncidentData incidentStatuses = incident.RetrieveIncidentStatuses(this.projectId, false);
			CopyGridToTable(this.grdIncidentStatuses, incidentStatuses.IncidentStatus);
			incident.UpdateIncidentStatuses(incidentStatuses);
			LoadAndBindIncidentStatuses();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveIncidentStatuses_Click");
			Logger.Flush();
		}

		private void btnAddIncidentStatus_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddIncidentStatus_Click");

			if (this.txtNewIncidentStatus.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a name";
			}
			else
			{
				new Incident().InsertIncidentStatus(this.projectId, this.txtNewIncidentStatus.Text.Trim(), this.chkNewIncidentStatusOpen.Checked, false, true);
				this.txtNewIncidentStatus.Text = "";
			}
			LoadAndBindIncidentStatuses();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddIncidentStatus_Click");
			Logger.Flush();
		}

		/// <summary>
		/// Lists the priorities or the severities, whichever panel is shown
		/// </summary>
		private void LoadAndBindIncidentPrioritiesOrSeverities()
		{
			// Which grid is loaded depends on the panel in the query string, not on the button
			// clicked, so the grid rebound is always the one on show.
			Incident incident = new Incident();
			if (this.administrationPanel == ADMINISTRATION_PANEL_EDIT_INCIDENT_PRIORITIES)
			{
				this.incidentDataSet = incident.RetrieveIncidentPriorities(this.projectId, false);
				this.grdIncidentPriorities.DataBind();
			}
			else
			{
				this.incidentDataSet = incident.RetrieveIncidentSeverities(this.projectId, false);
				this.grdIncidentSeverities.DataBind();
			}
		}

		/// <summary>
		/// Saves the priorities' or the severities' grid (the button tells which), unless a colour is not six hexadecimal digits
		/// </summary>
		private void btnSaveIncidentPrioritiesOrSeverities_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveIncidentPrioritiesOrSeverities_Click");

			Incident incident = new Incident();
			// Both save buttons share this handler; comparing the sender to the button says which
			// one fired.
			bool priorities = (sender == this.btnSaveIncidentPriorities);
			IncidentData lookups = priorities ? incident.RetrieveIncidentPriorities(this.projectId, false) : incident.RetrieveIncidentSeverities(this.projectId, false);
			// The cast gives both branches of the conditional the type DataTable, so the check
			// below works on either table.
			DataTable table = priorities ? (DataTable)lookups.IncidentPriority : lookups.IncidentSeverity;
			CopyGridToTable(priorities ? this.grdIncidentPriorities : this.grdIncidentSeverities, table);
			// Every row is checked after the copy and before any save. The first bad colour stops
			// the save, so a partly valid grid saves nothing.
			foreach (DataRow row in table.Rows)
			{
				if (!IsValidColor((string)row["Color"]))
				{
					// Returns without rebinding or writing the exit log entry. The message set by
					// IsValidColor is what the user sees.
					return;
				}
			}
			if (priorities)
			{
				incident.UpdateIncidentPriorities(lookups);
			}
			else
			{
				incident.UpdateIncidentSeverities(lookups);
			}
			LoadAndBindIncidentPrioritiesOrSeverities();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveIncidentPrioritiesOrSeverities_Click");
			Logger.Flush();
		}

		/// <summary>
		/// Adds a priority or a severity (the button tells which) with the name and colour entered
		/// </summary>
		private void btnAddIncidentPriorityOrSeverity_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddIncidentPriorityOrSeverity_Click");

			// The sender picks which pair of text boxes is read and which insert is called.
			bool priority = (sender == this.btnAddIncidentPriority);
			TextBox txtName = priority ? this.txtNewIncidentPriority : this.txtNewIncidentSeverity;
			TextBox txtColor = priority ? this.txtNewIncidentPriorityColor : this.txtNewIncidentSeverityColor;
			// The colour is checked only when a name is present, so only one message is shown at a
			// time. The trimmed colour is what gets stored.
			if (txtName.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a name";
			}
			else if (IsValidColor(txtColor.Text.Trim()))
			{
				if (priority)
				{
					new Incident().InsertIncidentPriority(this.projectId, txtName.Text.Trim(), txtColor.Text.Trim(), true);
				}
				else
				{
					new Incident().InsertIncidentSeverity(this.projectId, txtName.Text.Trim(), txtColor.Text.Trim(), true);
				}
				txtName.Text = "";
				txtColor.Text = "";
			}
			// Rebinds whether or not anything was inserted.
			LoadAndBindIncidentPrioritiesOrSeverities();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddIncidentPriorityOrSeverity_Click");
			Logger.Flush();
		}

		#endregion

		#region Workflows

		/// <summary>
		/// Shows the view of the workflow panel that the ids ask for: a status's field states, a transition with its roles,
		/// a workflow's transitions, or the project's workflows
		/// </summary>
		private void LoadAndBindWorkflows()
		{
			Workflow workflowAdapter = new Workflow();
			Incident incident = new Incident();
			// All four views are hidden first, then exactly one is shown below.
			this.pnlWorkflowList.Visible = false;
			this.pnlWorkflowTransitions.Visible = false;
			this.pnlWorkflowTransition.Visible = false;
			this.pnlWorkflowFieldStates.Visible = false;
			// The order of the checks sets precedence. Workflow id 3 with status id 5 shows field
			// states even when a transition id is also given. A transition id alone, or with a
			// workflow id, shows the transition. A workflow id alone shows its transitions. No ids
			// shows the list.
			if (this.workflowId != -1 && this.incidentStatusId != -1)
			{
				//The field and custom property states of the workflow for that status
				this.workflowDataSet = workflowAdapter.RetrieveById(this.workflowId);
				this.incidentStatusName = incident.RetrieveIncidentStatusById(this.incidentStatusId).IncidentStatus[0].Name;
				this.artifactFieldDataSet = workflowAdapter.RetrieveArtifactFields(DataAccess.ArtifactType.Incident);
				this.customPropertyDataSet = new CustomProperty().RetrieveProjectCustomProperties(this.projectId, DataAccess.ArtifactType.Incident, false);
				// The same adapter is kept in the workflow field. Its two Load calls fill the
				// field and custom property states that the view's binding reads.
				this.workflow = workflowAdapter;
				// Field states are loaded before custom property states, the same order
				// btnSaveFieldStates uses.
				this.workflow.LoadWorkflowFieldState(this.workflowId, this.incidentStatusId);
				this.workflow.LoadWorkflowCustomPropertyState(this.workflowId, this.incidentStatusId);
				this.pnlWorkflowFieldStates.Visible = true;
				this.pnlWorkflowFieldStates.DataBind();
			}
			else if (this.workflowTransitionId != -1)
			{
				//The transition with its execute and notify roles
				this.workflowDataSet = workflowAdapter.RetrieveTransitionById(this.workflowId, this.workflowTransitionId);
				// Execute and notify roles are read separately, and each is bound to its own grid.
				this.executeRoleDataSet = workflowAdapter.RetrieveTransitionRoles(this.workflowTransitionId, Workflow.WorkflowTransitionRoleType.Execute);
				this.notifyRoleDataSet = workflowAdapter.RetrieveTransitionRoles(this.workflowTransitionId, Workflow.WorkflowTransitionRoleType.Notify);
				this.projectRoleDataSet = new Project().RetrieveProjectRoles();
				// The transition's values go into the form controls directly; the check boxes are
				// ticked when the flag is "Y".
				WorkflowData.WorkflowTransitionRow transition = this.workflowDataSet.WorkflowTransition[0];
				this.txtTransitionName.Text = transition.Name;
				this.chkExecuteByDetectorYn.Checked = (transition.ExecuteByDetectorYn == "Y");
				this.chkExecuteByOwnerYn.Checked = (transition.ExecuteByOwnerYn == "Y");
				this.chkNotifyDetectorYn.Checked = (transition.NotifyDetectorYn == "Y");
				this.chkNotifyOwnerYn.Checked = (transition.NotifyOwnerYn == "Y");
				this.pnlWorkflowTransition.Visible = true;
				this.pnlWorkflowTransition.DataBind();
			}
			else if (this.workflowId != -1)
			{
				//The workflow's transitions, and its statuses to open the field states of
				this.workflowDataSet = workflowAdapter.RetrieveTransitions(this.workflowId);
				this.incidentDataSet = incident.RetrieveIncidentStatuses(this.projectId, false);
				this.pnlWorkflowTransitions.Visible = true;
				this.pnlWorkflowTransitions.DataBind();
			}
			else
			{
				this.workflowDataSet = workflowAdapter.Retrieve(this.projectId, false);
				this.pnlWorkflowList.Visible = true;
				this.pnlWorkflowList.DataBind();
			}
		}

		private void btnSaveWorkflows_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveWorkflows_Click");

			Workflow workflowAdapter = new Workflow();
			// The workflows are read fresh and overwritten from the grid, the same pattern used
			// for the lookup grids.
			WorkflowData workflows = workflowAdapter.Retrieve(this.projectId, false);
			CopyGridToTable(this.grdWorkflows, workflows.Workflow);
			// Both business exceptions are caught and their messages shown. Any other exception
			// propagates.
			try
			{
				workflowAdapter.Update(workflows);
			}
			catch (WorkflowMustBeActiveException exception)
			{
				this.lblMessage.Text = exception.Message;
			}
			catch (WorkflowInUseException exception)
			{
				this.lblMessage.Text = exception.Message;
			}
			// Rebinds even after a caught exception, so the grid shows the stored rows rather than
			// the rejected edits.
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveWorkflows_Click");
			Logger.Flush();
		}

		private void btnAddWorkflow_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddWorkflow_Click");

			if (this.txtNewWorkflow.Text.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a name";
			}
			else
			{
				// The new workflow's name is trimmed; the three flags are passed as fixed values
				// and their meaning belongs to Workflow.Insert.
				new Workflow().Insert(this.projectId, this.txtNewWorkflow.Text.Trim(), false, false, true);
				this.txtNewWorkflow.Text = "";
			}
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddWorkflow_Click");
			Logger.Flush();
		}

		private void grdWorkflows_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "grdWorkflows_ItemCommand");

			Workflow workflowAdapter = new Workflow();
			// Command names are compared case-sensitively here, unlike the lower-cased checks in
			// the project and user grids.
			if (e.CommandName == "Copy")
			{
				workflowAdapter.Copy(Int32.Parse((string)e.CommandArgument));
			}
			// Deleting a workflow that is in use is reported through WorkflowInUseException, whose
			// message is shown.
			if (e.CommandName == "Remove")
			{
				try
				{
					workflowAdapter.Delete(Int32.Parse((string)e.CommandArgument));
				}
				catch (WorkflowInUseException exception)
				{
					this.lblMessage.Text = exception.Message;
				}
			}
			// Rebinds for any command on this grid, including names that neither check matches.
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "grdWorkflows_ItemCommand");
			Logger.Flush();
		}

		private void btnAddTransition_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddTransition_Click");

			// All three inputs are required, so the Int32.Parse calls below never see an empty
			// value.
			if (this.txtNewTransition.Text.Trim() == "" || this.ddlInputStatus.SelectedValue == "" || this.ddlOutputStatus.SelectedValue == "")
			{
				this.lblMessage.Text = "You need to choose both statuses and enter a name";
			}
			else
			{
				// The transition is added to the workflow from the query string; the input and
				// output statuses are the ids chosen in the two drop-downs.
				new Workflow().InsertTransition(this.workflowId, Int32.Parse(this.ddlInputStatus.SelectedValue), Int32.Parse(this.ddlOutputStatus.SelectedValue), this.txtNewTransition.Text.Trim());
				this.txtNewTransition.Text = "";
			}
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddTransition_Click");
			Logger.Flush();
		}

		private void grdWorkflowTransitions_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Only Remove is handled; the page is rebound only when a transition was deleted.
			if (e.CommandName == "Remove")
			{
				new Workflow().DeleteTransition(Int32.Parse((string)e.CommandArgument));
				LoadAndBindWorkflows();
			}
		}

		private void btnSaveTransition_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveTransition_Click");

			Workflow workflowAdapter = new Workflow();
			WorkflowData transition = workflowAdapter.RetrieveTransitionById(this.workflowId, this.workflowTransitionId);
			// Only the name and the four flags are taken from the form. The other columns keep the
			// values just read, and each check box is stored as "Y" or "N".
			transition.WorkflowTransition[0].Name = this.txtTransitionName.Text.Trim();
			transition.WorkflowTransition[0].ExecuteByDetectorYn = this.chkExecuteByDetectorYn.Checked ? "Y" : "N";
			transition.WorkflowTransition[0].ExecuteByOwnerYn = this.chkExecuteByOwnerYn.Checked ? "Y" : "N";
			transition.WorkflowTransition[0].NotifyDetectorYn = this.chkNotifyDetectorYn.Checked ? "Y" : "N";
			transition.WorkflowTransition[0].NotifyOwnerYn = this.chkNotifyOwnerYn.Checked ? "Y" : "N";
			workflowAdapter.Update(transition);
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveTransition_Click");
			Logger.Flush();
		}

		private void grdTransitionRoles_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if (e.CommandName == "Remove")
			{
				// Both role grids share this handler; the source grid sets the role type, and
				// CommandArgument holds the role id.
				Workflow.WorkflowTransitionRoleType roleType = (source == this.grdExecuteRoles) ? Workflow.WorkflowTransitionRoleType.Execute : Workflow.WorkflowTransitionRoleType.Notify;
				new Workflow().DeleteTransitionRole(this.workflowTransitionId, Int32.Parse((string)e.CommandArgument), roleType);
				LoadAndBindWorkflows();
			}
		}

		private void btnAddTransitionRole_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnAddTransitionRole_Click");

			// The sender picks both the drop-down to read and the role type; both come from the
			// same comparison.
			DropDownList ddlRole = (sender == this.btnAddExecuteRole) ? this.ddlExecuteRole : this.ddlNotifyRole;
			Workflow.WorkflowTransitionRoleType roleType = (sender == this.btnAddExecuteRole) ? Workflow.WorkflowTransitionRoleType.Execute : Workflow.WorkflowTransitionRoleType.Notify;
			if (ddlRole.SelectedValue == "")
			{
				this.lblMessage.Text = "You need to choose a role";
			}
			else
			{
				try
				{
					new Workflow().InsertTransitionRole(this.workflowTransitionId, Int32.Parse(ddlRole.SelectedValue), roleType);
				}
				catch (System.Data.OleDb.OleDbException exception)
				{
					//Only the duplicate row is the user's to put right
					if (exception.ErrorCode != -2147217873)
					{
						// A bare throw rethrows with the original stack trace. Every error code
						// other than the one checked leaves this handler.
						throw;
					}
					// The role is not added and the message is shown; the page still rebinds
					// below.
					this.lblMessage.Text = "That role is already on the transition!";
				}
			}
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnAddTransitionRole_Click");
			Logger.Flush();
		}

		private void btnSaveFieldStates_Click(object sender, ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnSaveFieldStates_Click");

			Workflow workflowAdapter = new Workflow();
			// The field states must be loaded before the field setters run.
			workflowAdapter.LoadWorkflowFieldState(this.workflowId, this.incidentStatusId);
			foreach (DataGridItem item in this.grdWorkflowFields.Items)
			{
				// DataKeys is unboxed to int, so the grid's key field must hold integer artifact
				// field ids.
				int artifactFieldId = (int)this.grdWorkflowFields.DataKeys[item.ItemIndex];
				workflowAdapter.SetFieldActive(artifactFieldId, ((CheckBox)item.FindControl("chkActive")).Checked);
				workflowAdapter.SetFieldRequired(artifactFieldId, ((CheckBox)item.FindControl("chkRequired")).Checked);
			}
			// Custom property states are loaded only after the field setters run, just before the
			// custom property setters that need them.
			workflowAdapter.LoadWorkflowCustomPropertyState(this.workflowId, this.incidentStatusId);
			foreach (DataGridItem item in this.grdWorkflowCustomProperties.Items)
			{
				int customPropertyId = (int)this.grdWorkflowCustomProperties.DataKeys[item.ItemIndex];
				workflowAdapter.SetCustomPropertyActive(customPropertyId, ((CheckBox)item.FindControl("chkActive")).Checked);
				workflowAdapter.SetCustomPropertyRequired(customPropertyId, ((CheckBox)item.FindControl("chkRequired")).Checked);
			}
			// The message is set unconditionally; this handler catches no exceptions.
			this.lblMessage.Text = "The field states were saved.";
			LoadAndBindWorkflows();

			Logger.LogExitingEvent(CLASS_NAME + "btnSaveFieldStates_Click");
			Logger.Flush();
		}

		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so Page_Load is attached to the Load event
		/// before the page goes on.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Keeps the base page's own initialization, which runs after the handler is attached.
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
