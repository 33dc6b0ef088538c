extern alias SystemWeb;
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;
using Branonor.ElsaLix.Web.UserControls;

//The alias for the main business class
using BusinessObject = Branonor.ElsaLix.Business.Release;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// This page displays the release detail information. It also
	/// allows the user to update the release information.
	/// </summary>
	/// <remarks>
	/// If the querystring parameter viewAttachments=true then the
	/// attachment panel is shown by default
	/// If the querystring parameter viewHistory=true then the
	/// history panel is shown by default
	/// </remarks>
	public class ReleaseDetails : PageLayout
	{
		#region Class Members
		#region Page Members
		//The identifier of the current release and current project
		protected Int32 releaseId;
		protected Int32 projectId;
		protected Int32 userId;

		#endregion

		#region Control Members
		//Controls on the page
		protected Label lblMessage;
		protected Label lblReleaseName;
        protected Label lblVersionNumber;
        protected System.Web.UI.WebControls.DataList lstReleases;
        protected DataSets.ReleaseData releaseDataSet;
		protected IncidentData incidentDataSet;
		protected DataSet userDataSet;
		protected LinkButtonEx btnReleaseList;

		//Details panel
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected TextBoxEx txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected TextBoxEx txtDescription;
		protected TextBoxEx txtVersionNumber;
		protected DropDownListEx ddlCreator;
		protected DropDownListEx ddlActive;
		protected SortedList flagList;
		protected Label lblCreationDate;
		protected ImageButtonEx btnDetailsUpdate;
		protected ImageButtonEx btnDetailsCancel;
        protected System.Collections.SortedList paginationOptionsList;

        //Summary Panel
        protected System.Web.UI.WebControls.Panel pnlIncidents;
        protected ServerControls.DataGridEx grdIncidentList;
        protected System.Web.UI.WebControls.RadioButton radViewIncidents;

        //Test Cases Panel
        protected Web.UserControls.TestCaseSelector tstTestCaseSelector;
        protected System.Web.UI.WebControls.Panel pnlTestCases;
        protected System.Web.UI.WebControls.RadioButton radViewTestCases;

        //Attachment Panel
        protected Web.UserControls.AttachmentPanel tstAttachmentPanel;
        protected System.Web.UI.WebControls.RadioButton radViewAttachments;
        protected System.Web.UI.WebControls.Panel pnlAttachments;

        //History Panel
        protected Web.UserControls.HistoryPanel tstHistoryPanel;
        protected System.Web.UI.WebControls.RadioButton radViewHistory;
        protected System.Web.UI.WebControls.Panel pnlHistory;

        //Custom Panel
        protected Web.UserControls.CustomPropertyPanel tstCustomPropertyPanel;
        protected System.Web.UI.WebControls.RadioButton radViewCustomProperties;
        protected System.Web.UI.WebControls.Panel pnlCustomProperties;

        //Pagination
        protected System.Web.UI.WebControls.Repeater rptPaginationLinks;
        protected ServerControls.DropDownListEx ddlPaginationOptions;
        /// <summary>
        /// Set by LoadAndBindData, for example "Displaying 1 - 15 of 40 incidents".
        /// </summary>
        protected string paginationLegend = "";
        protected LinkButton btnPrevious;
        protected LinkButton btnNext;

		#endregion

		#region Constants
		//Private constants
        private const string ViewStateKey_PaginationStartRow = "PaginationStartRow";
        /// <summary>
        /// This prefix forms the method names passed to the logger.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.ReleaseDetails::";
		#endregion
		#endregion

		#region Event Handlers

        /// <summary>
        /// Gets or sets the starting row for the pagination of the incidents datagrid
        /// </summary>
        public int PaginationStartRow
        {
            get
            {
                // Without a stored value the grid starts at row 1. The start row is 1-based and
                // kept in ViewState, so it survives postbacks of this page only.
                if (ViewState[ReleaseDetails.ViewStateKey_PaginationStartRow] == null)
                {
                    return 1;
                }
                else
                {
                    return (int)ViewState[ReleaseDetails.ViewStateKey_PaginationStartRow];
                }
            }
            set
            {
                ViewState[ReleaseDetails.ViewStateKey_PaginationStartRow] = value;
            }
        }

		/// <summary>
		/// Handler for page load event
		/// </summary>
		private void Page_Load(System.Object sender, System.EventArgs e)
		{
            const string METHOD_NAME = CLASS_NAME + "Page_Load";

            Logger.LogEnteringEvent(METHOD_NAME);

            // Call the base page load
            base.Page_Load(sender, e);

            //Get the user, project and release ids
            userId = (Int32)Session["userId"];
			// Both session entries must hold boxed Int32 values; a missing entry or another type
			// makes the cast throw.
			projectId = (Int32)Session["projectId"];
            // A missing releaseId parameter converts to 0; a non-numeric one throws
            // FormatException.
            releaseId = Convert.ToInt32(Request.QueryString[ReleaseDetails.PARAMETER_RELEASE_ID]);

			//Wire up all event handlers
			btnReleaseList.Click += new EventHandler(btnReleaseList_Click);
			// Handlers added in code are not kept between requests, so they are attached on every
			// request. Load runs before postback events are raised, so the handlers are in place
			// when the click or change fires.
			lstReleases.ItemCommand += new DataListCommandEventHandler(lstReleases_ItemCommand);
			btnDetailsCancel.Click += new System.Web.UI.ImageClickEventHandler(btnCancel_Click);
			btnDetailsUpdate.Click += new System.Web.UI.ImageClickEventHandler(btnDetailsUpdate_Click);
			btnPrevious.Click += new EventHandler(btnPrevious_Click);
			btnNext.Click += new EventHandler(btnNext_Click);
			ddlPaginationOptions.SelectedIndexChanged += new EventHandler(ddlPaginationOptions_SelectedIndexChanged);
			tstCustomPropertyPanel.CancelButtonClick += new ImageClickEventHandler(btnCancel_Click);
			grdIncidentList.ItemDataBound += new DataGridItemEventHandler(grdIncidentList_ItemDataBound);
			grdIncidentList.ItemCommand += new DataGridCommandEventHandler(grdIncidentList_ItemCommand);

            if (!IsPostBack)
            {
                //First get the release and populate the text boxes for editing
                BusinessObject releaseObject = new BusinessObject();
                // This local holds the single release being edited. The similarly named field
                // releaseDataSet, loaded below, holds the project's releases. RetrieveById must
                // return at least one row, or every Release[0] below throws.
                ReleaseData releaseDataset = releaseObject.RetrieveById(releaseId);

                // Load the active users for the project
                Business.User user = new Business.User();
                userDataSet = user.RetrieveActiveByProjectId(projectId);

                // Load the flag data
                flagList = releaseObject.RetrieveFlagLookup();

                // Load the release data
                releaseDataSet = releaseObject.RetrieveByProjectId(projectId, false);
                
				// Binding happens after the user, flag and release lookups are loaded and before
				// the edit fields are set. A drop-down's SelectedValue can only pick an item that
				// already exists in it.
				this.DataBind();

                //Fill out the release name and release number labels
                lblReleaseName.Text = releaseDataset.Release[0].Name + " (RL" + String.Format(FORMAT_ID, releaseDataset.Release[0].ReleaseId) + ")";

                //Assign to edit fields
                txtName.Text = HttpUtility.HtmlDecode(releaseDataset.Release[0].Name);
                // Name, version and description are stored HTML-encoded (the update handler
                // encodes them), so the edit fields get decoded text while the name label shows
                // the stored text as is. For example, "R&D" is stored as "R&amp;D" and the text
                // box shows "R&D".
                txtVersionNumber.Text = HttpUtility.HtmlDecode(releaseDataset.Release[0].VersionNumber);
                lblCreationDate.Text = String.Format(FORMAT_DATE, releaseDataset.Release[0].CreationDate);
                ddlActive.SelectedValue = releaseDataset.Release[0].ActiveYn;
                try
                {
                    // The stored creator may not be among the active project users loaded above.
                    // Setting a value that is not in the list throws, and the drop-down then keeps
                    // its default selection.
                    ddlCreator.SelectedValue = releaseDataset.Release[0].CreatorId.ToString();
                }
                catch (Exception)
                {
                    //Do nothing, may not be assigned
                }

                if (releaseDataset.Release[0].IsDescriptionNull())
                {
                    txtDescription.Text = "";
                }
                else
                {
                    txtDescription.Text = HttpUtility.HtmlDecode(releaseDataset.Release[0].Description);
                }

                //Test coverage panel
                tstTestCaseSelector.ArtifactTypeEnum = Business.DataAccess.ArtifactType.Release;
                tstTestCaseSelector.ArtifactId = releaseId;

                //Attach the logged in user id to the attachment panel
				tstAttachmentPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.Release;
                tstAttachmentPanel.ArtifactId = releaseId;
                // The attachment panel receives the label's ID, while the test case selector is
                // given the label control itself.
                tstAttachmentPanel.MessageControlName = lblMessage.ID;

				//History panel
                tstHistoryPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.Release;
                tstHistoryPanel.ArtifactId = releaseId;

				//Custom property panel
                tstCustomPropertyPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.Release;
	            tstCustomPropertyPanel.ArtifactId = releaseId;
				
				//See which tab should be shown
				//Attachments take priority first
                if (Request.QueryString[ReleaseDetails.PARAMETER_VIEW_ATTACHMENTS] == ReleaseDetails.PARAMETER_VALUE_TRUE)
                {
                    // Each branch checks exactly one radio and shows only its panel. Only the
                    // custom property and incident views bind their data here.
                    radViewIncidents.Checked = false;
                    radViewAttachments.Checked = true;
                    pnlIncidents.Visible = false;
                    pnlAttachments.Visible = true;
                    radViewHistory.Checked = false;
                    pnlHistory.Visible = false;
					radViewCustomProperties.Checked = false;
					pnlCustomProperties.Visible = false;
                    radViewTestCases.Checked = false;
                    pnlTestCases.Visible = false;
                }
                //Next priority goes to the history panel
                else if (Request.QueryString[ReleaseDetails.PARAMETER_VIEW_HISTORY] == ReleaseDetails.PARAMETER_VALUE_TRUE)
                {
                    radViewIncidents.Checked = false;
                    radViewAttachments.Checked = false;
                    pnlIncidents.Visible = false;
                    pnlAttachments.Visible = false;
                    radViewHistory.Checked = true;
                    pnlHistory.Visible = true;
					radViewCustomProperties.Checked = false;
					pnlCustomProperties.Visible = false;
                    radViewTestCases.Checked = false;
                    pnlTestCases.Visible = false;
				}
                //Next priority goes to the custom properties
                else if (Request.QueryString[ReleaseDetails.PARAMETER_VIEW_CUSTOM_PROPERTIES] == ReleaseDetails.PARAMETER_VALUE_TRUE)
                {
                    radViewIncidents.Checked = false;
                    radViewAttachments.Checked = false;
                    pnlIncidents.Visible = false;
                    pnlAttachments.Visible = false;
                    radViewHistory.Checked = false;
                    pnlHistory.Visible = false;
					radViewCustomProperties.Checked = true;
					pnlCustomProperties.Visible = true;
                    radViewTestCases.Checked = false;
                    pnlTestCases.Visible = false;
					tstCustomPropertyPanel.LoadAndBindData();
				}
                //Next priority goes to the test coverage panel
                else if (Request.QueryString[ReleaseDetails.PARAMETER_VIEW_COVERAGE] == ReleaseDetails.PARAMETER_VALUE_TRUE)
                {
                    radViewIncidents.Checked = false;
                    radViewAttachments.Checked = false;
                    pnlIncidents.Visible = false;
                    pnlAttachments.Visible = false;
                    radViewHistory.Checked = false;
                    pnlHistory.Visible = false;
                    radViewCustomProperties.Checked = false;
                    pnlCustomProperties.Visible = false;
                    radViewTestCases.Checked = true;
                    pnlTestCases.Visible = true;
                }
                //Otherwise the incidents panel by default
                else
                {
                    radViewIncidents.Checked = true;
                    radViewAttachments.Checked = false;
                    pnlIncidents.Visible = true;
                    pnlAttachments.Visible = false;
                    radViewHistory.Checked = false;
                    pnlHistory.Visible = false;
					radViewCustomProperties.Checked = false;
					pnlCustomProperties.Visible = false;
                    radViewTestCases.Checked = false;
                    pnlTestCases.Visible = false;
					//Load the data
					LoadAndBindData();
				}
			}

			//Set up the event handlers that are bound regardless of whether it is a postback or not
            radViewAttachments.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            // These handlers are wired after the first-request block so they are also attached on
            // postbacks, before the radio change events are raised.
            radViewIncidents.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewTestCases.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewHistory.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewCustomProperties.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            tstTestCaseSelector.UpdateConfirmationStatus += new TestCaseSelectorConfirmationStatus(this.tstTestCaseSelector_UpdateConfirmationStatus);
            tstTestCaseSelector.MessageLabelHandle = lblMessage;
            // The message is cleared on each load. Handlers that run after Load, such as the
            // update or the test case selector, may set a new one.
            lblMessage.Text = "";

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
		}

		/// <summary>
		/// Handles the event when the incident release filter drop-down is changed
		/// </summary>
		protected void ddlIncidentReleaseFilterType_SelectedIndexChanged(Object source, EventArgs e)
		{
			//Re-load the data
			LoadAndBindData();
		}

		/// <summary>
		/// Handles the event when the view incident button is pressed
		/// </summary>
		private void grdIncidentList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "grdIncidentList_ItemCommand";

			Logger.LogEnteringEvent(METHOD_NAME);

			//Get the command event arguments
			Int32 incidentId = Int32.Parse((string)e.CommandArgument);

			releaseId = Convert.ToInt32(Request.QueryString[ReleaseDetails.PARAMETER_RELEASE_ID]);

			//Find out what the filter type is, so that we can pass it on
			ServerControls.DropDownListEx ddlIncidentReleaseFilterType = null;
			string releaseFilterType = "";
			try
			{
				// This is the same lookup as in LoadAndBindData. On failure the value stays empty.
				ddlIncidentReleaseFilterType = (ServerControls.DropDownListEx)((TableCell)((DataGridItem)grdIncidentList.Controls[0].Controls[0]).Cells[6]).Controls[1];
				releaseFilterType = ddlIncidentReleaseFilterType.SelectedValue;
			}
			catch (Exception)
			{
				//Do nothing
			}

			//Find out how the incidents should be filtered...
			Business.ProjectSettingsCollection projectSettings = GetProjectSettings(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
			// Other saved incident filters are cleared so the incident list opens filtered only by
			// this release. The release role follows the grid's drop-down: "2" is resolved, "3" is
			// verified, and anything else, including an empty value, is detected.
			projectSettings.Clear();
			//Now assign the correct filter parameter depending on what drop-down is selected
			if (releaseFilterType == "2")
			{
				projectSettings.Add("ResolvedReleaseId", releaseId);
			}
			else if (releaseFilterType == "3")
			{
				projectSettings.Add("VerifiedReleaseId", releaseId);
			}
			else
			{
				projectSettings.Add("DetectedReleaseId", releaseId);
			}
			projectSettings.Save();
			//Now force the sorting back to the module,name sort
			SaveProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, ReleaseDetails.PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "IncidentTypeName ASC");

			//Redirect to the incident details page
			Response.Redirect("IncidentDetails.aspx?incidentId=" + incidentId + "&releaseId=" + releaseId);
	
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when the datagrid is binding each item to the grid. Used to color code the
		/// incidents by priority
		/// </summary>
		private void grdIncidentList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Only data rows are colored; header, footer and pager rows carry no data item.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Color priorityColor = Color.White;
				// A row without a priority keeps the white background.
				if (!((IncidentData.IncidentRow) ((DataRowView) e.Item.DataItem).Row).IsPriorityIdNull())
				{
					// PriorityColor is expected as hex digits without the leading '#', since the
					// prefix is added here.
					priorityColor = Color.FromName("#" + ((IncidentData.IncidentRow) ((DataRowView) e.Item.DataItem).Row).PriorityColor);
				}

				//Need to retrieve the cell that contains the priority column
				((WebControl) ((TableRow) e.Item).Cells[3]).BackColor = priorityColor;
			}
		}

		/// <summary>
		/// Handles the command for when the user pages back in the grid
		/// </summary>
		public void grdIncidentList_Paginate(System.Object sender, CommandEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "grdIncidentList_Paginate";

			Logger.LogEnteringEvent(METHOD_NAME);

			// CommandArgument is the 1-based first row of the chosen page, one of the values built
			// in LoadAndBindData. For example, it is 16 for page 2 at 15 rows per page.
			PaginationStartRow = Int32.Parse(e.CommandArgument.ToString());

			//Re-load the data
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Handles the paging previous button
		/// </summary>
        private void btnPrevious_Click(System.Object sender, System.EventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnPrevious_Click";

			Logger.LogEnteringEvent(METHOD_NAME);

            // This steps back one page of the saved size: start 31 becomes 16 at 15 rows per page.
            // The button is shown only when the start is above 1.
            PaginationStartRow -= this.GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15);

			//Re-load the data
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Handles when the user changes the number of incidents being shown per page
		/// </summary>
        private void ddlPaginationOptions_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "ddlPaginationOptions_SelectedIndexChanged";

			Logger.LogEnteringEvent(METHOD_NAME);

			//Save as project setting and then reload the data
            if (ddlPaginationOptions.SelectedValue != "")
            {
                // An empty selection saves nothing. A new size restarts at row 1, since the old
                // start row may not begin a page of the new size, such as 16 with 25 per page.
                this.SaveProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, Int32.Parse(ddlPaginationOptions.SelectedValue));
                this.PaginationStartRow = 1;
            }
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Handles the paging next button
		/// </summary>
        private void btnNext_Click(System.Object sender, System.EventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnNext_Click";

			Logger.LogEnteringEvent(METHOD_NAME);

            // This steps forward one page: start 1 becomes 16 at 15 rows per page. The button is
            // shown only while another page exists.
            PaginationStartRow += this.GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15);

			//Re-load the data
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Handler for the click event of the Back to Release List button
		/// </summary>
        private void btnReleaseList_Click(System.Object sender, System.EventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnReleaseList_Click";

			Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect back to the releases list page
            Response.Redirect("Releases.aspx");

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when the detail update button is clicked
		/// </summary>
        private void btnDetailsUpdate_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnDetailsUpdate_Click";
			// Validators have run by the time the click is raised. On invalid input nothing is
			// saved and the page shows the validation messages.
			if (!this.IsValid)
				return;

			Logger.LogEnteringEvent(METHOD_NAME);

            //Get the values for user, project and release
            userId = (Int32)Session["userId"];
            projectId = (Int32)Session["projectId"];
            releaseId = Convert.ToInt32(Request.QueryString[ReleaseDetails.PARAMETER_RELEASE_ID]);

			//Load the release
            BusinessObject releaseObject = new BusinessObject();
            // The release is reloaded and only the edited columns are overwritten, so the other
            // columns keep their stored values on update.
            releaseDataSet = releaseObject.RetrieveById(releaseId);

			//Update the values in the release datarow
            releaseDataSet.Release[0].Name = HttpUtility.HtmlEncode(txtName.Text);
            // Text is stored HTML-encoded and decoded again when Page_Load fills the edit fields.
            releaseDataSet.Release[0].VersionNumber = HttpUtility.HtmlEncode(txtVersionNumber.Text);
            // An empty or non-numeric creator selection makes Int32.Parse throw.
            releaseDataSet.Release[0].CreatorId = Int32.Parse(ddlCreator.SelectedValue);
            releaseDataSet.Release[0].ActiveYn = ddlActive.SelectedValue;

			//If the field is empty, need to remove the value (we don't want an empty string)
			if (txtDescription.Text == "")
			{
				// An empty box is stored as null rather than an empty string; Page_Load maps null
				// back to an empty box.
				releaseDataSet.Release[0].SetDescriptionNull();
			}
			else
			{
                releaseDataSet.Release[0].Description = HttpUtility.HtmlEncode(txtDescription.Text);
            }

            //Now do the actual update
            releaseObject.Update(releaseDataSet, userId);

            //Now reload the history
            tstHistoryPanel.LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

        /// <summary>
		/// Called when the detail cancel button is clicked
		/// </summary>
        private void btnCancel_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnCancel_Click";

			Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect to the releases list page
            Response.Redirect("Releases.aspx");

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when a release in the release list is selected
		/// </summary>
        private void lstReleases_ItemCommand(System.Object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "lstReleases_ItemCommand";

			Logger.LogEnteringEvent(METHOD_NAME);

            //Get the item that was clicked
            String commandName = e.CommandName;
            // CommandName carries the target page and CommandArgument the release id. With the
            // history view open and item 7, "?releaseId=7&viewHistory=true" is appended to the
            // target.
            Int32 itemId = Int32.Parse((string)e.CommandArgument);

			//Also construct the view selector
			string viewSelector = "";
            // The open view is carried to the next release through the same query parameters
            // Page_Load reads. The incidents view needs none, since it is the default.
            if (radViewAttachments.Checked)
			{
				viewSelector = "&viewAttachments=true";
			}
			else if (radViewHistory.Checked)
			{
				viewSelector = "&viewHistory=true";
			}
			else if (radViewTestCases.Checked)
			{
                viewSelector = "&viewCoverage=true";
			}
			else if (radViewCustomProperties.Checked)
			{
				viewSelector = "&viewCustomProperties=true";
			}

			//Redirect accordingly
            Response.Redirect(commandName + "?releaseId=" + itemId + viewSelector);
			
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
        /// Called when any of the radio button view selectors are clicked
		/// </summary>
        private void radViewSelection_CheckedChanged(Object sender, EventArgs e)
		{
            // The checks run in a fixed order, and the attachments view is the fallback when none
            // of the other four radios is checked. Each branch sets all five radios and panels, so
            // exactly one panel is visible.
            if (radViewIncidents.Checked)
			{
                radViewIncidents.Checked = true;
                radViewAttachments.Checked = false;
                pnlIncidents.Visible = true;
				pnlAttachments.Visible = false;
                radViewHistory.Checked = false;
                pnlHistory.Visible = false;
                radViewCustomProperties.Checked = false;
                pnlCustomProperties.Visible = false;
                radViewTestCases.Checked = false;
                pnlTestCases.Visible = false;
			}
			else if (radViewHistory.Checked)
            {
                radViewIncidents.Checked = false;
                radViewAttachments.Checked = false;
                pnlIncidents.Visible = false;
                pnlAttachments.Visible = false;
                radViewHistory.Checked = true;
                pnlHistory.Visible = true;
                radViewCustomProperties.Checked = false;
                pnlCustomProperties.Visible = false;
                radViewTestCases.Checked = false;
                pnlTestCases.Visible = false;
                tstHistoryPanel.LoadAndBindData();
			}
			else if (radViewCustomProperties.Checked)
			{
                radViewIncidents.Checked = false;
                radViewAttachments.Checked = false;
                pnlIncidents.Visible = false;
                pnlAttachments.Visible = false;
                radViewHistory.Checked = false;
                pnlHistory.Visible = false;
                radViewCustomProperties.Checked = true;
                pnlCustomProperties.Visible = true;
                radViewTestCases.Checked = false;
                pnlTestCases.Visible = false;
				tstCustomPropertyPanel.LoadAndBindData();
            }
			else if (radViewTestCases.Checked)
			{
                radViewIncidents.Checked = false;
                radViewAttachments.Checked = false;
                pnlIncidents.Visible = false;
                pnlAttachments.Visible = false;
                radViewHistory.Checked = false;
                pnlHistory.Visible = false;
                radViewCustomProperties.Checked = false;
                pnlCustomProperties.Visible = false;
                radViewTestCases.Checked = true;
                pnlTestCases.Visible = true;
                tstTestCaseSelector.LoadAndBindData(true);
			}
			else
			{
                radViewIncidents.Checked = false;
                radViewAttachments.Checked = true;
                pnlIncidents.Visible = false;
                pnlAttachments.Visible = true;
                radViewHistory.Checked = false;
                pnlHistory.Visible = false;
                radViewCustomProperties.Checked = false;
                pnlCustomProperties.Visible = false;
                radViewTestCases.Checked = false;
                pnlTestCases.Visible = false;
                tstAttachmentPanel.LoadAndBindData();
			}
		}

        /// <summary>
        /// Event handler for when the user has changed the confirmation status checkbox
        /// </summary>
        /// <param name="e">The event arguments</param>
        private void tstTestCaseSelector_UpdateConfirmationStatus(TestCaseSelectorConfirmationStatusEventArgs e)
        {
            this.UpdateConfirmationStatus(e.RequireConfirm);
        }

        #endregion

        #region Utility / Helper Functions

        /// <summary>
        /// Handles loading the data from the database and binding it to the incidents datagrid
        /// </summary>
        private void LoadAndBindData()
        {
            //Load the incident data - that are associated with this project and this release
            //It will be filtered according to the value of the release filter drop-down
            DropDownListEx ddlIncidentReleaseFilterType = null;
            string releaseFilterType = "";
            try
            {
                // The filter drop-down is read from cell 6 of the grid's first row before the grid
                // is rebound, because rebinding recreates that row and drops the value posted with
                // this request. If the row or control is not there, the exception is swallowed and
                // the filter stays empty, which selects the detected-release filter below.
                ddlIncidentReleaseFilterType = (DropDownListEx)((TableCell)((DataGridItem)grdIncidentList.Controls[0].Controls[0]).Cells[6]).Controls[1];
                releaseFilterType = ddlIncidentReleaseFilterType.SelectedValue;
            }
            catch (Exception)
            {
                //Do nothing
            }

            Business.Incident incidentAdapter = new Business.Incident();
            Hashtable filters = new Hashtable();
            // "2" filters by resolved release and "3" by verified release. Anything else,
            // including the empty value when the drop-down was not found, filters by detected
            // release.
            if (releaseFilterType == "2")
            {
                filters.Add("ResolvedReleaseId", releaseId);
            }
            else if (releaseFilterType == "3")
            {
                filters.Add("VerifiedReleaseId", releaseId);
            }
            else
            {
                filters.Add("DetectedReleaseId", releaseId);
            }
            // This passes the 1-based start row and the saved page size, 15 when no setting
            // exists.
            this.incidentDataSet = incidentAdapter.Retrieve(projectId, "IncidentTypeName", true, this.PaginationStartRow, GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15), filters);

            //Load the pagination options hashtable
            this.paginationOptionsList = incidentAdapter.RetrievePaginationOptions();

            //First count the number of incidents in the list for pagination purposes
            int incidentCount = incidentAdapter.Count(projectId, filters);

            //Now update the pagination buttons
            btnPrevious.Visible = (this.PaginationStartRow > 1);
            // Previous shows above row 1. Next shows while the start is no later than count minus
            // page size. With 40 incidents and 15 per page, next shows for starts 1 and 16 but not
            // 31 (31 > 25).
            btnNext.Visible = (this.PaginationStartRow <= (incidentCount - GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15)));

            //Now build the list of page links
            ArrayList paginationList = new ArrayList();
            // There is one link per page start: 40 incidents at 15 per page give 1, 16 and 31.
            // With no incidents, the list is empty.
            for (int i = 1; i <= incidentCount; i += GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15))
            {
                paginationList.Add(i);
            }

            //Bind to the repeater
            rptPaginationLinks.DataSource = paginationList;

            //Now update the legend label
            int paginationEndRow = this.PaginationStartRow + GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15) - 1;
            // The end of the last page is clamped to the count. Start 31 with size 15 gives 45,
            // which becomes "Displaying 31 - 40 of 40 incidents". With no incidents, the legend
            // reads "Displaying 1 - 0 of 0 incidents".
            if (paginationEndRow > incidentCount)
            {
                paginationEndRow = incidentCount;
            }
            this.paginationLegend = "Displaying " + this.PaginationStartRow + " - " + paginationEndRow + " of " + incidentCount + " incidents";

            //Bind the datagrid
            grdIncidentList.DataBind();
            rptPaginationLinks.DataBind();
            ddlPaginationOptions.DataBind();

            //Update the dropdown value
            try
            {
                // Rebinding rebuilt the row that holds the filter drop-down, so the value read
                // before binding is put back here. Otherwise the user's choice would be lost on
                // the next postback.
                ddlIncidentReleaseFilterType = (DropDownListEx)((TableCell)((DataGridItem)grdIncidentList.Controls[0].Controls[0]).Cells[6]).Controls[1];
                ddlIncidentReleaseFilterType.SelectedValue = releaseFilterType;
            }
            catch (Exception)
            {
                //Do nothing
            }

            //Update the pagination size manually
            ddlPaginationOptions.SelectedValue = GetProjectSetting(ReleaseDetails.PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE, ReleaseDetails.PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE, 15).ToString();

        }

        /// <summary>
        /// Updates whether the ok/yes buttons require confirmation or not
        /// </summary>
        /// <param name="requireConfirm">Should they require confirmation?</param>
        private void UpdateConfirmationStatus(bool requireConfirm)
        {
            const string METHOD_NAME = CLASS_NAME + "UpdateConfirmationStatus";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Loop through the release data list just like a collection
            for (int i = 0; i < lstReleases.Items.Count; i++)
            {
                //The second control will always be a link button
                ((LinkButtonEx)lstReleases.Items[i].Controls[1]).Confirmation = requireConfirm;
            }

            //Set the two special cases
            this.btnReleaseList.Confirmation = requireConfirm;
            // These two buttons leave the page like the release list links, so they follow the
            // same confirmation setting.
            this.btnDetailsCancel.Confirmation = requireConfirm;

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        #endregion

		#region Web Form Designer generated code

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent attaches Page_Load before base.OnInit runs, so the handler is in
			// place before the Load event.
			base.OnInit(e);
		}

		//Designer-generated methods
		private void InitializeComponent()
		{
			Load += new EventHandler(this.Page_Load);
		}
		#endregion
	}
}
