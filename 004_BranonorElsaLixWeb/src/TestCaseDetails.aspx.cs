extern alias SystemWeb;
namespace Branonor.ElsaLix.Web
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using HttpUtility = SystemWeb::System.Web.HttpUtility;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Branonor.ElsaLix.Common;
	using Branonor.ElsaLix.Web.ServerControls;
	using BoundColumn = System.Web.UI.WebControls.BoundColumn;
	using HyperLinkColumn = System.Web.UI.WebControls.HyperLinkColumn;

	/// <summary>
	///		Displays and edits the details of a single test case.
	/// </summary>
	public class TestCaseDetails : PageLayout
	{
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnTestStepUpdate;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnTestStepCancel;

        protected LinkButton btnPrevious, btnNext;
        protected Label lblMessage;
        protected Label lblTestCaseName;
        protected Branonor.ElsaLix.Web.ServerControls.LinkButtonEx btnTestList;
        protected Branonor.ElsaLix.Web.ServerControls.LinkButtonEx btnExecuteTest;
        protected Panel pnlTestStepButtons, pnlTestRunPagination;
        protected Repeater rptPaginationLinks;

		protected Branonor.ElsaLix.Business.TestCase testCase;
        protected Branonor.ElsaLix.Business.TestRun testRun;
        protected System.Web.UI.WebControls.DataList lstTestCases;

        protected Branonor.ElsaLix.DataSets.TestCaseData testCaseDataSet;
        protected Branonor.ElsaLix.DataSets.TestCaseData testFolderDataSet;
        protected Branonor.ElsaLix.DataSets.TestCaseData linkedTestCaseDataSet;
        protected Branonor.ElsaLix.DataSets.TestRunData testRunDataSet;
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdTestStepList;

        protected int testCaseId, projectId, userId;
        protected string userFullName;
        protected DataSet userDataSet;
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.TestCaseDetails::";
        protected const string NEW_TEST_STEP_DESCRIPTION = "New Test Step";
        protected const string NEW_TEST_STEP_EXPECTED_RESULT = "";
        protected const string NEW_TEST_STEP_SAMPLE_DATA = "";
        protected const int NUMBER_OF_ROWS_PER_PAGE = 10;

        //Stores the number of the first test run to display (start at 1 not 0)
        private const string ViewStateKey_PaginationStartRow = "PaginationStartRow";
        public int PaginationStartRow
        {
            get
            {
                // A new page, or one where no page has been chosen yet, starts at the first run.
                if (ViewState[ViewStateKey_PaginationStartRow] == null)
                    return 1;
                else
                    return (int)ViewState[ViewStateKey_PaginationStartRow];
            }
            set
            {
                ViewState[ViewStateKey_PaginationStartRow] = value;
            }
        }
        protected SortedList flagList;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtDescription;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlOwner;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlAuthor;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlActiveFlag;
		protected System.Web.UI.WebControls.Label lblExecutionDate;
        protected System.Web.UI.WebControls.Label lblCreationDate;
        protected System.Web.UI.WebControls.Label lblTestCaseExecutionStatus;
        protected System.Web.UI.WebControls.Table tblTestCaseExecutionStatus;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDetailsUpdate;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDetailsCancel;
        protected Panel pnlAttachments;

        protected RadioButton radViewAttachments;
        protected Branonor.ElsaLix.Web.UserControls.AttachmentPanel tstAttachmentPanel;
        protected Branonor.ElsaLix.Web.UserControls.HistoryPanel tstHistoryPanel;
        protected RadioButton radViewHistory;
        protected Panel pnlHistory;
        protected Branonor.ElsaLix.Web.UserControls.CustomPropertyPanel tstCustomPropertyPanel;
        protected RadioButton radViewCustomProperties;
        protected Panel pnlCustomProperties;
        protected RadioButton radViewReleases;
        protected Branonor.ElsaLix.Web.UserControls.ReleaseSelector tstReleaseSelector;
        protected Panel pnlReleases;
        protected RadioButton radViewCoverage;
        protected Branonor.ElsaLix.Web.UserControls.RequirementSelector tstRequirementSelector;
        protected Panel pnlRequirements;
        protected System.Web.UI.WebControls.Panel pnlTestLinkInsert;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnTestLinkInsert;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnTestLinkCancel;
        protected Branonor.ElsaLix.Web.ServerControls.ListBoxEx lstLinkedTestCases;

        protected System.Web.UI.WebControls.RadioButton radViewTestSteps;
        protected System.Web.UI.WebControls.RadioButton radViewTestRuns;
        protected System.Web.UI.WebControls.DataGrid grdTestRunList;

		private void Page_Load(object sender, System.EventArgs e)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //Call the base to do standard page-load stuff
            base.Page_Load(sender, e);

            //Get the logged in user's id and current project id
            userId = (int)Session["userId"];
            userFullName = (string)Session[SESSION_USER_FULL_NAME];
            projectId = (int)Session["projectId"];
            testCase = new Branonor.ElsaLix.Business.TestCase();
            testRun = new Branonor.ElsaLix.Business.TestRun();

            //Bind the button-bar events
            this.btnTestList.Click +=new EventHandler(this.btnTestList_Click);
            this.btnExecuteTest.Click +=new EventHandler(this.btnExecuteTest_Click);

			//Bind event-handlers
            lstTestCases.ItemCommand +=new DataListCommandEventHandler(lstTestCases_ItemCommand);
            this.btnDetailsUpdate.Click +=new ImageClickEventHandler(this.btnDetailsUpdate_Click);
            this.btnDetailsCancel.Click +=new ImageClickEventHandler(this.btnCancel_Click);
            grdTestStepList.ItemDataBound +=new DataGridItemEventHandler(grdTestStepList_ItemDataBound);
            //Bind the step-level toolbar commands
            grdTestStepList.ItemCommand += new DataGridCommandEventHandler(grdTestStepList_ItemCommand);
            //Bind the step-level editor control commands
            this.btnTestStepCancel.Click += new ImageClickEventHandler(this.btnTestStepCancel_Click);
            this.btnTestStepUpdate.Click += new ImageClickEventHandler(this.btnTestStepUpdate_Click);
            //Bind the link test case controls
            this.btnTestLinkInsert.Click += new ImageClickEventHandler(this.btnTestLinkInsert_Click);
            // Handlers are attached on every request, because event wiring in code does not
            // survive postbacks.
            this.btnTestLinkCancel.Click += new ImageClickEventHandler(this.btnTestLinkCancel_Click);
            //Bind the data-view radio buttons
            radViewTestRuns.CheckedChanged +=new EventHandler(this.radViewSelection_CheckedChanged);
            radViewTestSteps.CheckedChanged +=new EventHandler(this.radViewSelection_CheckedChanged);
            radViewCoverage.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewAttachments.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewHistory.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewCustomProperties.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);
            radViewReleases.CheckedChanged += new EventHandler(this.radViewSelection_CheckedChanged);

            //Attach the events to the test-runs datagrid
            grdTestRunList.ItemDataBound += new DataGridItemEventHandler(this.grdTestRunList_ItemDataBound);

            //Set the format for the datagrid fields
            ((BoundColumn)(grdTestRunList.Columns[0])).DataFormatString = FORMAT_DATE_TIME;
            ((HyperLinkColumn)(grdTestRunList.Columns[6])).DataTextFormatString = "TR{0:000000}";
            ((HyperLinkColumn)(grdTestRunList.Columns[6])).DataNavigateUrlFormatString = "TestRunDetails.aspx?testRunId={0}";
            
            //Attach events for test run pagination links
            btnPrevious.Click +=new EventHandler(btnPrevious_Click);
            btnNext.Click +=new EventHandler(btnNext_Click);

            //Attach events for the customer properties editing
            tstCustomPropertyPanel.CancelButtonClick += new ImageClickEventHandler(this.btnCancel_Click);

            //Get the test case id
            testCaseId = Convert.ToInt32(Request.QueryString[PARAMETER_TEST_CASE_ID]);

            //Attach to the release selector events
            this.tstReleaseSelector.UpdateConfirmationStatus += new UserControls.ReleaseSelectorConfirmationStatus(this.tstReleaseSelector_UpdateConfirmationStatus);
            //Pass a handle to the message label
            this.tstReleaseSelector.MessageLabelHandle = lblMessage;

            //Attach to the requirement selector events
            this.tstRequirementSelector.UpdateConfirmationStatus += new UserControls.RequirementSelectorConfirmationStatus(this.tstRequirementSelector_UpdateConfirmationStatus);
            //Pass a handle to the message label
            this.tstRequirementSelector.MessageLabelHandle = lblMessage;

			// Panel ids and the starting view are set only on the first request. After that the
			// controls keep them in ViewState.
			if (!IsPostBack)
			{
                this.tstAttachmentPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.TestCase;
                this.tstAttachmentPanel.ArtifactId = testCaseId;
                this.tstAttachmentPanel.MessageControlName = this.lblMessage.ID;

                this.tstHistoryPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.TestCase;
                this.tstHistoryPanel.ArtifactId = testCaseId;

                this.tstCustomPropertyPanel.ArtifactTypeEnum = Business.DataAccess.ArtifactType.TestCase;
                this.tstCustomPropertyPanel.ArtifactId = testCaseId;

                this.tstReleaseSelector.ArtifactTypeEnum = Business.DataAccess.ArtifactType.TestCase;
                this.tstReleaseSelector.ArtifactId = testCaseId;

                this.tstRequirementSelector.ArtifactTypeEnum = Business.DataAccess.ArtifactType.TestCase;
                this.tstRequirementSelector.ArtifactId = testCaseId;

                //See if we need to view a specific panel
                if (Request.QueryString[PARAMETER_VIEW_TEST_RUNS] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = true;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = true;
                    pnlTestRunPagination.Visible = true;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
                else if (Request.QueryString[PARAMETER_VIEW_COVERAGE] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = true;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = true;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
                else if (Request.QueryString[PARAMETER_VIEW_ATTACHMENTS] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = true;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = true;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
                else if (Request.QueryString[PARAMETER_VIEW_HISTORY] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = true;
                    this.pnlHistory.Visible = true;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
                else if (Request.QueryString[PARAMETER_VIEW_CUSTOM_PROPERTIES] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = true;
                    this.pnlCustomProperties.Visible = true;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
                else if (Request.QueryString[PARAMETER_VIEW_RELEASES] == PARAMETER_VALUE_TRUE)
                {
                    radViewTestSteps.Checked = false;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = false;
                    pnlTestStepButtons.Visible = false;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = true;
                    this.pnlReleases.Visible = true;
                }
                else
                {
                    radViewTestSteps.Checked = true;
                    radViewTestRuns.Checked = false;
                    radViewCoverage.Checked = false;
                    radViewAttachments.Checked = false;
                    grdTestStepList.Visible = true;
                    pnlTestStepButtons.Visible = true;
                    grdTestRunList.Visible = false;
                    pnlTestRunPagination.Visible = false;
                    pnlRequirements.Visible = false;
                    pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Visible = false;
                    this.radViewReleases.Checked = false;
                    this.pnlReleases.Visible = false;
                }
					

                PopulateDataSets(true);

                // Custom properties are loaded a second time here when the page opens on that
                // view.
                if (Request.QueryString[PARAMETER_VIEW_CUSTOM_PROPERTIES] == PARAMETER_VALUE_TRUE)
                {
                    this.tstCustomPropertyPanel.LoadAndBindData();
                }

                //Need to set the status of the confirmation flags initially
                UpdateConfirmationStatus(false);
			}

            // The message is cleared on every request before the event handlers run, so only
            // messages from this request are shown.
            lblMessage.Text = "";

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
		}

        /// <summary>Called in the test-steps rep-mode when the user clicks on the update button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetailsUpdate_Click(object sender, ImageClickEventArgs e)
        {
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent(CLASS_NAME + "btnDetailsUpdate_Click");

            //Get the logged in user's id and current project id
            userId = (int)Session["userId"];
            projectId = (int)Session["projectId"];
            testCase = new Branonor.ElsaLix.Business.TestCase();

            testCaseId = Convert.ToInt32(Request.QueryString[PARAMETER_TEST_CASE_ID]);
            // The record is read again from the database and only the edited fields are changed,
            // so other columns keep their stored values.
            testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);

            //Update the actual dataset
            testCaseDataSet.TestCase[0].Name = HttpUtility.HtmlEncode(txtName.Text);
            testCaseDataSet.TestCase[0].ActiveYn = ddlActiveFlag.SelectedValue;
            testCaseDataSet.TestCase[0].AuthorId = Int32.Parse(ddlAuthor.SelectedValue);
            // An empty value in the owner list means no owner and is stored as null.
            if (ddlOwner.SelectedValue == "")
            {
                testCaseDataSet.TestCase[0].SetOwnerIdNull();
            }
            else
            {
                testCaseDataSet.TestCase[0].OwnerId = Int32.Parse(ddlOwner.SelectedValue);
            }
            // An empty description is stored as null rather than as an empty string.
            if (txtDescription.Text == "")
            {
                testCaseDataSet.TestCase[0].SetDescriptionNull();
            }
            else
            {
                testCaseDataSet.TestCase[0].Description = HttpUtility.HtmlEncode(txtDescription.Text);
            }

            //Save the changes to the database
            testCase.Update(testCaseDataSet, userId);

            //Finally refresh the history
            tstHistoryPanel.LoadAndBindData();

            Logger.LogExitingEvent(CLASS_NAME + "btnDetailsUpdate_Click");
            Logger.Flush();
        }

        /// <summary>Called in the linked test-cases mode when the user clicks on the save button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestLinkInsert_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnTestLinkInsert_Click");

            //First see if a test-case was chosen from the list
            if (this.lstLinkedTestCases.SelectedValue == "")
            {
                lblMessage.Text = "You need to choose a test case to link to from the list below:";
                return;
            }
            else
            {
                int linkedTestCaseId = int.Parse(this.lstLinkedTestCases.SelectedValue);

                //Now we need to make sure that the linked test-case is not a test-folder
                //Need to get the linked test-case
                linkedTestCaseDataSet = testCase.RetrieveById(userId, projectId, linkedTestCaseId);
                // Folders are rows in the same table, so this check stops a folder from being
                // linked as a step.
                if (linkedTestCaseDataSet.TestCase[0].FolderYn == "Y")
                {
                    //Is a folder, return an error
                    lblMessage.Text = "You cannot choose a test folder to link to. Please try again.";
                    return;
                }

                //Now get the orderId of the step that is to be inserted after
                int testStepId = int.Parse(this.btnTestLinkInsert.CommandArgument);

                //First we need to actually insert the joining test case
                testCase.InsertLink(userId, testCaseId, testStepId, linkedTestCaseId);

                //Now hide the panel
                this.pnlTestLinkInsert.Visible = false;

                //Finally need to repopulate the datasets
                PopulateDataSets(true);
            }

            Logger.LogExitingEvent(CLASS_NAME + "btnTestLinkInsert_Click");
            Logger.Flush();
        }

        /// <summary>Called in the linked test-cases mode when the user clicks on the cancel button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestLinkCancel_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnTestLinkCancel_Click");

            //Just hide the panel, no need to actual perform an insert
            this.pnlTestLinkInsert.Visible = false;

            //Finally need to repopulate the datasets
            PopulateDataSets(true);

            Logger.LogExitingEvent(CLASS_NAME + "btnTestLinkCancel_Click");
            Logger.Flush();
        }

        /// <summary>Called when the user clicks on the cancel button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnCancel_Click");

            //Go to the test-case list page
            Response.Redirect("TestCaseList.aspx", true);

            Logger.LogExitingEvent(CLASS_NAME + "btnCancel_Click");
            Logger.Flush();
        }

        /// <summary>Called when the user changes the select-view option of test cases.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radViewSelection_CheckedChanged(Object sender, System.EventArgs e)
        {
            //Note in the case of test-steps or test-runs we need to
            //repopulate the datasets since they are stored in different tables
            //However in the case of requirement coverage we can just update
            //what is being displayed since we have already loaded the data
            //into the dataset (TestCaseDataSet.TestStepRow,
            if (this.radViewTestSteps.Checked)
            {
                grdTestStepList.Visible = true;
                pnlTestStepButtons.Visible = true;
            }
            else
            {
                grdTestStepList.Visible = false;
                pnlTestStepButtons.Visible = false;
            }
            if (this.radViewTestRuns.Checked)
            {
                grdTestRunList.Visible = true;
                pnlTestRunPagination.Visible = true;
            }
            else
            {
                grdTestRunList.Visible = false;
                pnlTestRunPagination.Visible = false;
            }
            if (this.radViewCoverage.Checked)
            {
                pnlRequirements.Visible = true;
            }
            else
            {
                pnlRequirements.Visible = false;
            }
            if (this.radViewAttachments.Checked)
            {
                pnlAttachments.Visible = true;
            }
            else
            {
                pnlAttachments.Visible = false;
            }
            if (this.radViewHistory.Checked)
            {
                this.pnlHistory.Visible = true;
            }
            else
            {
                this.pnlHistory.Visible = false;
            }
            if (this.radViewCustomProperties.Checked)
            {
                this.pnlCustomProperties.Visible = true;
            }
            else
            {
                this.pnlCustomProperties.Visible = false;
            }
            if (this.radViewReleases.Checked)
            {
                this.pnlReleases.Visible = true;
            }
            else
            {
                this.pnlReleases.Visible = false;
            }
            // The data is reloaded for every view change, because each view fills testCaseDataSet
            // in a different way.
            PopulateDataSets(true);
        }

        /// <summary>Handles the execution of the step-level toolbar commands</summary>
        /// <param name="source">Object that threw the event</param>
        /// <param name="e">Event Argument</param>
        private void grdTestStepList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // The toolbar commands reuse the image-button handlers, which never read the click
            // coordinates, so empty arguments are passed.
            ImageClickEventArgs imageArgs = new ImageClickEventArgs (0,0);
            switch (e.CommandName)
            {
                //Need to insert a normal test-step above the one chosen
                case "InsertStep":
                    //Forward to event-handler
                    btnInsertStep_Click(source, imageArgs);
                break;
                //Need to insert a linked test-case step above the one chosen
                case "InsertLink":
                    //Forward to event-handler
                    btnInsertLink_Click(source, imageArgs);
                break;
                //Need to delete a single test-step
                case "Delete":
                    //Forward to event-handler
                    btnDelete_Click(source, imageArgs);
                break;
                //Need to move a single test-step up
                case "MoveUp":
                    //Forward to event-handler
                    btnMoveUp_Click(source, imageArgs);
                break;
                //Need to move a single test-step down
                case "MoveDown":
                    //Forward to event-handler
                    btnMoveDown_Click(source, imageArgs);
                break;
                //Need to refresh the test-step list
                case "Refresh":
                    //Forward to event-handler
                    btnRefresh_Click(source, imageArgs);
                break;
            }
        }
        /// <summary>Called when the user chooses to insert a test-case link above the given step</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertLink_Click(Object sender, ImageClickEventArgs e)
        {
            //First we need to find out which test step to insert the link above
            ArrayList selectedIndexes = DecodeCheckBoxes(grdTestStepList, 0, 1, false);

            //Need to repopulate the data sets
            PopulateDataSets(false);

            if (selectedIndexes.Count > 1)
            {
                lblMessage.Text = "You cannot select more than ONE test step when inserting a new Linked Test Case!";
            }
            else
            {
                //Now we need to display the linked test step selector
                this.pnlTestLinkInsert.Visible = true;
                this.testCase = new Branonor.ElsaLix.Business.TestCase();
                //For the linked test-cases, we want to exclude this test-case (to prevent circular references)
                this.linkedTestCaseDataSet = testCase.Retrieve(0, projectId, null);
                // Removes the current case from the choices so it cannot be linked into its own
                // steps.
                this.linkedTestCaseDataSet.TestCase.DefaultView.RowFilter = "TestCaseId <> " + testCaseId;
                this.lstLinkedTestCases.DataSource = this.linkedTestCaseDataSet.TestCase.DefaultView;
                this.lstLinkedTestCases.DataBind();
                //Get the order-id of the step to insert above
                int orderId = -1;
                if (selectedIndexes.Count > 0)
                {
                    string indexPair = (string)selectedIndexes[0];
                    string[] keyArray = indexPair.Split(':');
                    // The checkbox value holds a zero-based grid index, and one is added to turn
                    // it into a one-based order position. With no selection it stays -1, which
                    // inserts the link at the end.
                    orderId = (int.Parse(keyArray[1]))+1;
                }
                // The order position is kept on the insert button so it comes back on the postback
                // that confirms the link.
                this.btnTestLinkInsert.CommandArgument = orderId.ToString();
            }
        }

        /// <summary>Called when the user chooses to insert a new step above the given step</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertStep_Click(Object sender, ImageClickEventArgs e)
        {
            //First we need to find out which test step to insert the new step above
            ArrayList selectedIndexes = DecodeCheckBoxes(grdTestStepList, 0, 1, false);

            //Need to repopulate the data sets
            PopulateDataSets(false);

            if (selectedIndexes.Count == 0)
            {
                lblMessage.Text = "You need to select at least one check-box to Insert a Test Step!";
            }
            else
            {
                // Counts the steps already inserted in this pass so later positions can be moved
                // down to match.
                int insertCount = 0;
                //Now we need to iteratively insert so we insert into the list kbeginning with the last
                //if we are inserting multiple steps
                foreach (string indexPair in selectedIndexes)
                {
                    string[] keyArray = indexPair.Split(':');
                    int testStepId = Int32.Parse(keyArray[0]);
                    int index = Int32.Parse(keyArray[1]);
                    //Only insert if we actually have that index
                    if (index < testCaseDataSet.TestStep.Count)
                    {
                        // Every earlier insert shifts the later rows down by one, so insertCount
                        // is added to keep each new step at its intended place. For example,
                        // selected indexes 1 and 3 give positions 2 and then 5.
                        testCase.InsertStep(userId, testCaseId, index + insertCount + 1, NEW_TEST_STEP_DESCRIPTION, NEW_TEST_STEP_EXPECTED_RESULT, NEW_TEST_STEP_SAMPLE_DATA);
                        insertCount++;
                    }
                }
                PopulateDataSets(true);
            }
        }

        /// <summary>Deletes a single row from the test-step grid</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(Object sender, ImageClickEventArgs e)
        {
            // A user whose full name starts with "demo" cannot delete anything, and the check runs
            // before the selection is read.
            if (userFullName != null && userFullName.StartsWith("demo", StringComparison.Ordinal))
            {
                lblMessage.Text = "The Delete functionality is disabled in the demo!";
                return;
            }

            //First we need to find out which test step or steps to delete
            ArrayList selectedIndexes = DecodeCheckBoxes(grdTestStepList, 0, 1, true);

            //Need to repopulate the data sets
            PopulateDataSets(false);

            if (selectedIndexes.Count == 0)
            {
                lblMessage.Text = "You need to select at least one test step to Delete!";
            }
            else
            {
                //Now we need to iteratively delete the test-steps using their test-step id as key
				foreach (string indexPair in selectedIndexes)
				{
                    string[] keyArray = indexPair.Split(':');
                    int testStepId = Int32.Parse(keyArray[0]);
                    int index = Int32.Parse(keyArray[1]);
                    //Only delete if we actually have that index
                    if (index < testCaseDataSet.TestStep.Count)
                    {
                        testCase.DeleteStep(userId, testCaseId, testStepId);
                    }
				}
            }
            // Rebinds even when nothing was selected, so the grid and its placeholder rows are
            // shown again.
            PopulateDataSets(true);
        }

        /// <summary>Moves a test-step one place up in the list</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_Click(Object sender, ImageClickEventArgs e)
        {
            //First we need to find out which test step to move up
            //We can only move a single test-step at a time
            ArrayList selectedIndexes = DecodeCheckBoxes(grdTestStepList, 0, 1, false);
            
            //Need to repopulate the data sets
            PopulateDataSets(false);

            if (selectedIndexes.Count == 0)
            {
                lblMessage.Text = "You need to select a check-box for the Move-Up command!";
            }
            else if (selectedIndexes.Count > 1)
            {
                lblMessage.Text = "You cannot select more than one check-box for the Move-Up command!";
            }
            else
            {
                string indexPair = (string)selectedIndexes[0];
                string[] keyArray = indexPair.Split(':');
                int testStepId = Int32.Parse(keyArray[0]);
                int index = Int32.Parse(keyArray[1]);

                // Index 0 is the first step and has nothing above it.
                if (index == 0)
                {
                    lblMessage.Text = "You cannot move the test-step above the top of the list!";
                    return;
                }

                //Only move if we actually have that index
                if (index < testCaseDataSet.TestStep.Count)
                {
                    testCase.MoveStepUp(userId, testCaseId, testStepId);
                    PopulateDataSets(true);

                    //Retain the checkbox selection in the state
                    SelectCheckBox(grdTestStepList, 0, 1, (index - 1));
                }
            }
        }

        /// <summary>Called when the user clicks on the refresh button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(Object sender, ImageClickEventArgs e)
        {
            //Need to clear the viewstate for the datagrid child controls
            ClearChildViewState();
            //Need to repopulate the data sets
            PopulateDataSets(true);
        }

        /// <summary>Moves a test-step one place down in the list</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveDown_Click(Object sender, ImageClickEventArgs e)
        {
            //First we need to find out which test step to move down
            //We can only move a single test-step at a time
            ArrayList selectedIndexes = DecodeCheckBoxes(grdTestStepList, 0, 1, false);

            //Need to repopulate the data sets
            PopulateDataSets(false);

            if (selectedIndexes.Count == 0)
            {
                lblMessage.Text = "You need to select a check-box for the Move-Down command!";
            }
            else if (selectedIndexes.Count > 1)
            {
                lblMessage.Text = "You cannot select more than one check-box for the Move-Down command!";
            }
            else
            {
                string indexPair = (string)selectedIndexes[0];
                string[] keyArray = indexPair.Split(':');
                int testStepId = Int32.Parse(keyArray[0]);
                int index = Int32.Parse(keyArray[1]);

                // The last real step cannot move down. Placeholder rows fail this check too,
                // because their index is at least the real step count.
                if (index >= (testCaseDataSet.TestStep.Count - 1))
                {
                    lblMessage.Text = "You cannot move the test-step below the bottom of the list!";
                    return;
                }
                testCase.MoveStepDown(userId, testCaseId, testStepId);
                PopulateDataSets(true);

                //Retain the checkbox selection in the state (since dataset changed must update)
                SelectCheckBox(grdTestStepList, 0, 1, (index + 1));
            }
        }

        /// <summary>
        /// Called whenever data is bound to the test-step grid.
        /// We need to make the items hard bound to allow for the drop-down list selectedIndex property
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTestStepList_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataSets.TestCaseData.TestStepRow testStepRow = (DataSets.TestCaseData.TestStepRow)((DataRowView)e.Item.DataItem).Row;
                int executionStatusId = testStepRow.ExecutionStatusId;
                string executionStatusName = testStepRow.ExecutionStatusName;

                //If the step has the 'New' status we need to hide the controls in the first column
                if (executionStatusName == "New")
                {
                    // New or placeholder steps hide the controls in the first cell, which keeps
                    // them out of step commands.
                    e.Item.Cells[0].Controls[1].Visible = false;
                    e.Item.Cells[0].Controls[3].Visible = false;
                }
                else
                {
                    //Also need to set the row color based on the execution status
                    string executionStatusColorClass = GetExecutionStatusCssClass(executionStatusId);
                    ((WebControl)e.Item.Cells[4]).CssClass = executionStatusColorClass;
                }
            }
        }

        /// <summary>Called whenever data is bound to the test-step grid.
        /// We need to make the items hard bound to allow for the drop-down list selectedIndex property </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTestRunList_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string executionStatusColorClass = GetExecutionStatusCssClass(((DataSets.TestRunData.TestRunRow)((DataRowView)e.Item.DataItem).Row).ExecutionStatusId);
                ((WebControl)e.Item.Cells[5]).CssClass = executionStatusColorClass;
            }
        }

        /// <summary>Handles pagination for test sets</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void grdTestRunList_Paginate(object sender, CommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdTestRunList_Paginate");
            // The command argument is a one-based starting row, the same value the pagination
            // links are built from.
            PaginationStartRow = Int32.Parse(e.CommandArgument.ToString());
            PopulateDataSets(true);
            Logger.LogExitingEvent(CLASS_NAME + "grdTestRunList_Paginate");
            Logger.Flush();
        }

        /// <summary>
        /// Called when the user click on the previous arrow in the pagination panel
        /// </summary>
        /// <param name="sender">The pagination button</param>
        /// <param name="e">The arguments</param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnPrevious_Click");
            // The value is not clamped, but Previous is only visible when the start row is above
            // 1, so it normally stays at 1 or higher.
            PaginationStartRow -= NUMBER_OF_ROWS_PER_PAGE;
            PopulateDataSets(true);
            Logger.LogExitingEvent(CLASS_NAME + "btnPrevious_Click");
            Logger.Flush(); 
        }
        /// <summary>
        /// Called when the user click on the next arrow in the pagination panel
        /// </summary>
        /// <param name="sender">The pagination button</param>
        /// <param name="e">The arguments</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnNext_Click");
            PaginationStartRow += NUMBER_OF_ROWS_PER_PAGE;
            PopulateDataSets(true);   
            Logger.LogExitingEvent(CLASS_NAME + "btnNext_Click");
            Logger.Flush();
        }

        /// <summary>Called when the user clicks on the back to test-list button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestList_Click(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnTestList_Click");
            Response.Redirect("TestCaseList.aspx", true);
            Logger.LogExitingEvent(CLASS_NAME + "btnTestList_Click");
            Logger.Flush();
        }

        /// <summary>Called when the user clicks on the execute test button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteTest_Click(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnExecuteTest_Click");

            // Runs the test case currently on this page.
            Response.Redirect("TestCaseExecution.aspx?testCaseId=" + testCaseId.ToString());

            Logger.LogExitingEvent(CLASS_NAME + "btnExecuteTest_Click");
            Logger.Flush();
        }

        /// <summary>Event handler for test-case list</summary>
        /// <param name="source">Object that threw the event</param>
        /// <param name="e">Event Argument</param>
        private void lstTestCases_ItemCommand(object source, DataListCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "lstTestCases_ItemCommand");

            //Execute the action based on the name of the command item (the first argument)
            //Also pass the test-case id as the second parameter
            string redirectTo = e.CommandName;
            // This local variable hides the field; it is the id of the case to open.
            int testCaseId = Int32.Parse((string)e.CommandArgument);
            string queryString = "";
            // Each checked view overwrites queryString, but only one radio button is checked, so
            // the next case opens on the same view.
            if (this.radViewTestRuns.Checked)
            {
                queryString = "&viewTestRuns=true";
            }
            if (this.radViewCoverage.Checked)
            {
                queryString = "&viewCoverage=true";
            }
            if (this.radViewAttachments.Checked)
            {
                queryString = "&viewAttachments=true";
            }
            if (this.radViewHistory.Checked)
            {
                queryString = "&viewHistory=true";
            }
            if (this.radViewCustomProperties.Checked)
            {
                queryString = "&viewCustomProperties=true";
            }
            if (this.radViewReleases.Checked)
            {
                queryString = "&viewReleases=true";
            }

            // The command name holds the target page, and the argument holds the case id.
            Response.Redirect(redirectTo + "?testCaseId=" + testCaseId.ToString() + queryString);

            Logger.LogExitingEvent(CLASS_NAME + "lstTestCases_ItemCommand");
            Logger.Flush();
        }

        /// <summary>Called in the test-steps rep-mode when the user clicks on the cancel button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestStepCancel_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnTestStepCancel_Click");

            //Go to the test-case list page
            Response.Redirect("TestCaseList.aspx", true);

            Logger.LogExitingEvent(CLASS_NAME + "btnTestStepCancel_Click");
            Logger.Flush();
        }

        /// <summary>Called in the test-steps rep-mode when the user clicks on the update button</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestStepUpdate_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnTestStepUpdate_Click");

            // Reloads the steps without placeholders and without binding, so the grid keeps the
            // posted editor values that are read below.
            PopulateDataSets(false);
            //Transfer the values from the Editor controls to the datagrid
            for (int grdIndex = 0; grdIndex < grdTestStepList.Items.Count; grdIndex++)
            {
                string description = HttpUtility.HtmlEncode(((TextBoxEx)grdTestStepList.Items[grdIndex].Cells[1].Controls[1]).Text);
                string expectedResult = HttpUtility.HtmlEncode(((TextBoxEx)grdTestStepList.Items[grdIndex].Cells[2].Controls[1]).Text);
                string sampleData = HttpUtility.HtmlEncode(((TextBoxEx)grdTestStepList.Items[grdIndex].Cells[3].Controls[1]).Text);
                // The checkbox MetaData holds the step id, which links each grid row back to its
                // dataset row.
                int testStepId = int.Parse(((ServerControls.CheckBoxEx)grdTestStepList.Items[grdIndex].Cells[0].Controls[1]).MetaData);

                //Now see if we need to update an existing test-step or create a new one
                //Look for the test-step id in the dataset
                DataSets.TestCaseData.TestStepRow testStepRow = testCaseDataSet.TestStep.FindByTestStepId(testStepId);

                //If not found, then insert
                if (testStepRow == null)
                {
                    //Blank test-steps will not be saved
                    if (description.Trim() != "")
                    {
                        // Passing -1 as the position appends the new step after the existing ones.
                        testCase.InsertStep(userId, testCaseId, -1, description, expectedResult, sampleData);
                    }
                }
                else
                {
                    //If they made a blank test-step don't save it
                    if (description.Trim() == "")
                    {
                        // The row is left unchanged and the loop carries on, so the other rows are
                        // still saved.
                        lblMessage.Text = "One or more test step description was blank. That test step was not updated!";
                    }
                    else
                    {
                        //Otherwise update the given test-step
                        testStepRow.Description = description;
                        testStepRow.ExpectedResult = expectedResult;
                        testStepRow.SampleData = sampleData;
                        // Empty strings become database nulls, so the assignments above are
                        // overwritten for empty fields.
                        if (expectedResult == "")
                        {
                            testStepRow.SetExpectedResultNull();
                        }
                        if (sampleData == "")
                        {
                            testStepRow.SetSampleDataNull();
                        }
                    }
                }
            }

            //Save the information to the database
            testCase.Update(testCaseDataSet, userId);

            //Re-populate the dataset to retrieve the new grid-view IDs
            PopulateDataSets(true);

            Logger.LogExitingEvent(CLASS_NAME + "btnTestStepUpdate_Click");
            Logger.Flush();
        }

        #region Confirmation Checkbox Event Handlers

        /// <summary>Called when a user-control updates/refreshes can causes a change in the confirmation checkbox status</summary>
        /// <param name="sender">Object that threw the event</param>
        /// <param name="e">Event Argument</param>
        private void tstReleaseSelector_UpdateConfirmationStatus(UserControls.ReleaseSelectorConfirmationStatusEventArgs e)
        {
            // A selector with pending changes turns on confirmation for every way off the page.
            this.UpdateConfirmationStatus(e.RequireConfirm);
        }

        /// <summary>Called when a user-control updates/refreshes can causes a change in the confirmation checkbox status</summary>
        /// <param name="sender">Object that threw the event</param>
        /// <param name="e">Event Argument</param>
        private void tstRequirementSelector_UpdateConfirmationStatus(UserControls.RequirementSelectorConfirmationStatusEventArgs e)
        {
            this.UpdateConfirmationStatus(e.RequireConfirm);
        }

        #endregion Confirmation Checkbox Event Handlers

        #region Page Layout Methods

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//Instantiate the dataSets datasets
            testCaseDataSet = new Branonor.ElsaLix.DataSets.TestCaseData();
            testRunDataSet = new Branonor.ElsaLix.DataSets.TestRunData();
            testFolderDataSet = new Branonor.ElsaLix.DataSets.TestCaseData();
            
			//Begin initialization of datasets
			((System.ComponentModel.ISupportInitialize)(this.testCaseDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testFolderDataSet)).BeginInit();
			 
            //Bind the events for the page        
            this.Load += new System.EventHandler(this.Page_Load);

            //
            // testCaseDataSet
            //
            this.testCaseDataSet.DataSetName = "TestCaseData";
            this.testCaseDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            //
            // testRunDataSet
            //
            this.testRunDataSet.DataSetName = "TestRunData";
            this.testRunDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            //
            // testFolderDataSet
            //
            this.testFolderDataSet.DataSetName = "TestCaseData";
            this.testFolderDataSet.Locale = new System.Globalization.CultureInfo("en-US");

            //End the initialization of datasets
			((System.ComponentModel.ISupportInitialize)(this.testCaseDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testFolderDataSet)).EndInit();
		}
		#endregion PageLayout Methods
        #region Methods

        /// <summary>Populates the datasets of the client page</summary>
        private void PopulateDataSets(bool dataBind)
        {
            //Retrieve all the authors (all the users in this project)
            userDataSet = testCase.RetrieveAuthors(projectId);
            flagList = testCase.RetrieveFlagLookup();

            //Different data retrieved depending on the user-selection
            if (radViewTestSteps.Checked)
            {
                testCaseDataSet = testCase.RetrieveByIdWithSteps(userId, testCaseId);

                if (dataBind)
                {
                    int currentStepCount = testCaseDataSet.TestStep.Count;
                    //Add 5 new rows
                    for (int i = 0; i < 5; i++)
                    {
                        // Appends five blank placeholder rows after the real steps so the grid
                        // always offers empty editors for new steps. Each gets a TestStepId of -1
                        // and the status name "New", which grdTestStepList_ItemDataBound uses to
                        // hide its row controls; e.g. with 4 real steps the placeholders get
                        // positions 5 to 9.
                        DataSets.TestCaseData.TestStepRow stepRow = testCaseDataSet.TestStep.AddTestStepRow(testCaseDataSet.TestCase[0], 3, "", currentStepCount + i + 1, NEW_TEST_STEP_SAMPLE_DATA, NEW_TEST_STEP_EXPECTED_RESULT, -1, "New", "");
                        // Placeholders are plain steps, so the linked test case must be null
                        // rather than a default id.
                        stepRow.SetLinkedTestCaseIdNull();
                    }
                }
            }
            if (radViewTestRuns.Checked)
            {
                // In this view testCaseDataSet holds only the case row and no steps.
                testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);
                testRunDataSet = testRun.RetrieveByTestCaseId(testCaseId, PaginationStartRow, NUMBER_OF_ROWS_PER_PAGE);
                int rowCount = this.testRun.CountByTestCase(testCaseId);

                //enable/disable the Prev/Next buttons if required
                btnPrevious.Visible = (PaginationStartRow > 1);
                // Next shows only while a full page of runs still lies after the current start
                // row. With 25 runs and a start of 11, 11 <= 15 so Next shows; with a start of 21
                // it is hidden.
                btnNext.Visible = (PaginationStartRow <= rowCount - (NUMBER_OF_ROWS_PER_PAGE));

                //Populate the number paging links
                ArrayList rptPaginationLinksList = new ArrayList();

                // Makes one link per page, each holding that page's one-based starting row. For
                // example, 25 runs give the links 1, 11 and 21.
                for (int i = 1; i <= rowCount; i += NUMBER_OF_ROWS_PER_PAGE)
                {
                    rptPaginationLinksList.Add(i);
                }

                rptPaginationLinks.DataSource = rptPaginationLinksList;
            }
            if (radViewCoverage.Checked)
            {
                testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);
                this.tstRequirementSelector.LoadAndBindData(true);
            }
            if (radViewAttachments.Checked)
            {
                testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);
                this.tstAttachmentPanel.LoadAndBindData();
            }
            if (radViewHistory.Checked)
            {
                testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);
                this.tstHistoryPanel.LoadAndBindData();
            }
            if (radViewCustomProperties.Checked)
            {
                // The custom property panel is loaded later, after DataBind, so binding does not
                // overwrite it.
                testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);
            }
            if (radViewReleases.Checked)
            {
                this.testCaseDataSet = testCase.RetrieveById(userId, this.projectId, this.testCaseId);
                this.tstReleaseSelector.LoadAndBindData(true);
            }
            // The title is set here and again at the end of the method. This copy must come before
            // DataBind so the bound controls see it.
            lblTestCaseName.Text = testCaseDataSet.TestCase[0].Name + " (TC" + String.Format(FORMAT_ID, testCaseDataSet.TestCase[0].TestCaseId) + ")";

            //See if we are dealing with a regular test-case or a test-case folder,
            //if we are dealing with a test-case folder then the folder dataset will return the items in the folder
            //if we are dealing with a regular test-case then the folder dataset will return the peers
            string indentLevel = testCaseDataSet.TestCase[0].IndentLevel;
            // The indent level positions this case in the tree. For a folder the result holds its
            // children, and for a plain case it holds its peers and parent.
            testFolderDataSet = testCase.RetrievePeersAndParent(userId, projectId, indentLevel, false);

            //Populate the textbox fields with the retrieved data
            if (dataBind)
            {
                //Need to save the current confirmation status of the checkbox since we are re-loading the page
                bool requireConfirm = this.btnDetailsCancel.Confirmation;

                this.DataBind();

                //Need to restore the status of the confirmation checkbox since reloading after data-bind
                this.UpdateConfirmationStatus(requireConfirm);

                //Format the dates
                lblCreationDate.Text = String.Format(FORMAT_DATE, testCaseDataSet.TestCase[0].CreationDate);
                if (testCaseDataSet.TestCase[0].IsExecutionDateNull())
                {
                    lblExecutionDate.Text = "";
                }
                else
                {
                    lblExecutionDate.Text = String.Format(FORMAT_DATE, testCaseDataSet.TestCase[0].ExecutionDate);
                }

                // The name is stored HTML-encoded, so it is decoded back for editing and encoded
                // again when saved.
                txtName.Text = HttpUtility.HtmlDecode(testCaseDataSet.TestCase[0].Name);
                lblTestCaseExecutionStatus.Text = testCaseDataSet.TestCase[0].ExecutionStatusName;
                tblTestCaseExecutionStatus.Rows[0].Cells[0].CssClass = GetExecutionStatusCssClass(testCaseDataSet.TestCase[0].ExecutionStatusId);
                ddlActiveFlag.SelectedValue = testCaseDataSet.TestCase[0].ActiveYn;
                // The author may not be in the drop-down list, since the list holds only the
                // project's users. Setting a value that is not in the list throws, and the error
                // is swallowed so the page still renders.
                try
                {
                    ddlAuthor.SelectedValue = testCaseDataSet.TestCase[0].AuthorId.ToString();
                }
                catch (Exception exception) { }
                //Need to take special care with nullable values
                if (testCaseDataSet.TestCase[0].IsDescriptionNull())
                {
                    txtDescription.Text = "";
                }
                else
                {
                    txtDescription.Text = HttpUtility.HtmlDecode(testCaseDataSet.TestCase[0].Description);
                }
                if (testCaseDataSet.TestCase[0].IsOwnerIdNull())
                {
                    ddlOwner.SelectedValue = "";
                }
                else
                {
                    // Same as for the author: an owner who is not in the list is ignored rather
                    // than failing the page.
                    try
                    {
                        ddlOwner.SelectedValue = testCaseDataSet.TestCase[0].OwnerId.ToString();
                    }
                    catch (Exception exception) { }
                }
            }

            //Now also load the custom properties panel if we are using it
            if (radViewCustomProperties.Checked)
            {
                this.tstCustomPropertyPanel.LoadAndBindData();
            }

            //Populate the panel title
            lblTestCaseName.Text = testCaseDataSet.TestCase[0].Name + " (TC" + String.Format(FORMAT_ID, testCaseDataSet.TestCase[0].TestCaseId) + ")";
        }

        /// <summary>Updates the confirmation status of all the confirmable controls (links, buttons, etc.) on the page</summary>
        /// <param name="requireConfirmation">Do we need to require confirmation</param>
        private void UpdateConfirmationStatus(bool requireConfirmation)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "UpdateConfirmationStatus");

            //Set the basic toolbar buttons
            this.btnTestList.Confirmation = requireConfirmation;
            this.btnExecuteTest.Confirmation = requireConfirmation;

            //Set main top-level buttons
            this.btnDetailsCancel.Confirmation = requireConfirmation;

            //Step through all the test-cases in the list and deactivate the link within the confirmation link button control
            for (int grdIndex = 0; grdIndex < this.lstTestCases.Items.Count; grdIndex++)
            {
                // Controls[3] is taken to be each list item's link button, so the cast fails if
                // that item template changes.
                LinkButtonEx testCaseLinkButton = (LinkButtonEx)this.lstTestCases.Items[grdIndex].Controls[3];
                testCaseLinkButton.Confirmation = requireConfirmation;
            }

            Logger.LogExitingEvent(CLASS_NAME + "UpdateConfirmationStatus");
            Logger.Flush();
        }
        #endregion
    }
}
