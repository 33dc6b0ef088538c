extern alias SystemWeb;
using System;
using System.Collections;
using System.ComponentModel;

using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// This page enables recording of manual test cases executed through the application
    /// </summary>
    /// <remarks>
    /// Inheritance hierarchy: Page -> CommonPage -> PageLayout -> TestCaseExecution
    /// </remarks>
    public class TestCaseExecution : PageLayout
    {
        /// <summary>
        /// These are reset on every request and restored from ViewState on postback.
        /// UpdateTestRunIndicators and UpdateTestRunStepIndicators write them back, so any change
        /// that skips those two methods is lost on the next postback.
        /// </summary>
        protected int currentTestRunIndex = 0;                          //Holds the index of the current test run
        protected int currentTestRunStepIndex = 0;                      //Holds the index of the current test run step

        private const string CLASS_NAME = "Branonor.ElsaLix.Web.TestCaseExecution::";

        //The viewstate variables
        protected const string ViewStateKey_TestRunDataSet = "TestRunDataSet";
        protected const string ViewStateKey_CurrentTestRunIndex = "CurrentTestRunIndex";
        protected const string ViewStateKey_ReleaseId = "ReleaseId";
        protected const string ViewStateKey_ReleaseVersionNumber = "ReleaseVersionNumber";
        protected const string ViewStateKey_CurrentTestRunStepIndex = "CurrentTestRunStepIndex";

        //Main Server Controls
        protected Branonor.ElsaLix.Web.ServerControls.LinkButtonEx btnTestCaseList;

        //Test Navigation
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSelect;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnFirst;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnPrevious;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnNext;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnLast;

        //Test Step Execution Screen
        protected Label lblMessage;
        protected TextBox txtDescription;
        protected TextBox txtExpectedResult;
        protected TextBox txtSampleData;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtActualResult;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnPass;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnFail;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCancel;
        protected DropDownList ddlTestRunId;

        //Choose version panel
        protected Panel pnlChooseVersion;
        protected Panel pnlTestExecution;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlRelease;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSubmitRelease;

        //Incident creation controls
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdIncidentCustomProperties;
        protected Branonor.ElsaLix.Web.ServerControls.LabelEx lblIncidentName;
        protected Branonor.ElsaLix.Web.ServerControls.LabelEx lblIncidentType;
        protected Branonor.ElsaLix.Web.ServerControls.LabelEx lblPriority;
        protected Branonor.ElsaLix.Web.ServerControls.LabelEx lblSeverity;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtIncidentName;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlIncidentType;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlPriority;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlSeverity;
        protected RequiredFieldValidator vldIncidentName;
        protected RequiredFieldValidator vldPriority;
        protected RequiredFieldValidator vldSeverity;

        #region Protected Datamembers

        //Business Objects
        protected TestRun testRun;
        protected TestRunData testRunDataSet;
        protected CustomPropertyData customPropertyDataSet;
        protected IncidentData incidentTypeDataSet;
        protected IncidentData incidentPriorityDataSet;
        protected IncidentData incidentSeverityDataSet;
        protected int userId;
        protected int projectId;

        //Test Run Indicators
        protected Image imgTestRunExecutionStatusNotRun;
        protected Image imgTestRunExecutionStatusFailed;
        protected Image imgTestRunExecutionStatusPassed;
        protected Label lblTestRunName;
        protected DataList lstTestRunSteps;

        //Step indicators
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnNextTest;				//Next Test	
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnFinish;					//Finish

        //Incident capture indicator
        protected CheckBox chkLogIncident;
        protected Label lblRelease;
        #endregion

        /// <summary>Accesses the release id we're running the test cases against</summary>
        public int ReleaseId
        {
            get
            {
                // -1 means no release has been chosen. It matches the default passed to
                // GetProjectSetting in Page_Load and the check that decides whether to show the
                // release chooser.
                if (ViewState[ViewStateKey_ReleaseId] != null)
                {
                    return (int)ViewState[ViewStateKey_ReleaseId];
                }
                else
                {
                    //Return -1 if not in viewstate
                    return -1;
                }
            }
            set
            {
                ViewState[ViewStateKey_ReleaseId] = value;
            }
        }
        /// <summary>Accesses the current release version number</summary>
        public string ReleaseVersionNumber
        {
            get
            {
                // An empty string means no version number is known yet. The label is only built
                // from it after a release id has been resolved.
                if (ViewState[ViewStateKey_ReleaseVersionNumber] != null)
                {
                    return (string)ViewState[ViewStateKey_ReleaseVersionNumber];
                }
                else
                {
                    //Return empty if not in viewstate
                    return "";
                }
            }
            set
            {
                ViewState[ViewStateKey_ReleaseVersionNumber] = value;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Fired when the page is loaded into the browser
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void Page_Load(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "Page_Load";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Call the base page load event
            base.Page_Load(sender, e);

            //get session variables that are required 
            userId = (int)Session["userId"];
            projectId = (int)Session["projectId"];

            //Initilialize controls
            lblMessage.Text = "";
            // Both buttons are hidden on every request. UpdateTestRunStepIndicators shows one of
            // them again only when the current run is complete or has no steps.
            btnFinish.Visible = false;
            btnNextTest.Visible = false;

            //Add event handlers
            //Navigation
            btnTestCaseList.Click += new EventHandler(this.btnTestCaseList_Click);	//Go to Test Case list

            btnSelect.Click += new ImageClickEventHandler(this.btnSelect_Click);		//Select	
            btnFirst.Click += new ImageClickEventHandler(this.btnFirst_Click);			//	First
            btnPrevious.Click += new ImageClickEventHandler(this.btnPrevious_Click);	//Previous
            btnNext.Click += new ImageClickEventHandler(this.btnNext_Click);			//Next
            btnLast.Click += new ImageClickEventHandler(this.btnLast_Click);			//Last

            //Test Steps Indicators
            lstTestRunSteps.ItemCommand += new DataListCommandEventHandler(this.lstTestRunSteps_ItemCommand);

            //Step Buttons
            btnPass.Click += new ImageClickEventHandler(this.btnPass_Click);
            btnFail.Click += new ImageClickEventHandler(this.btnFail_Click);
            btnNextTest.Click += new ImageClickEventHandler(this.btnNextTest_Click);
            btnFinish.Click += new ImageClickEventHandler(this.btnFinish_Click);
            btnCancel.Click += new ImageClickEventHandler(this.btnCancel_Click);

            //The choose a release button
            btnSubmitRelease.Click += new ImageClickEventHandler(btnSubmitRelease_Click);

            //Incident creation controls
            ddlIncidentType.SelectedIndexChanged += new System.EventHandler(this.ddlIncidentType_SelectedIndexChanged);

            // Event handlers are not persisted between requests, so they are attached above on
            // every request. Only the data setup below runs on the first request.
            if (!IsPostBack)
            {
                //Get the current release, if there is one
                ReleaseId = GetProjectSetting(
                    PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE,
                    PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID,
                    -1);

                //Populate the list of test cases to execute
                ArrayList testCaseList = null;

                // A single test case id in the query string takes priority over a list handed on
                // by the test case list page. int.Parse throws if the value is not numeric.
                if (Request.QueryString[PARAMETER_TEST_CASE_ID] != null && Request.QueryString[PARAMETER_TEST_CASE_ID] != "")
                {
                    //We have specified just a single test case
                    testCaseList = new ArrayList();
                    testCaseList.Add(int.Parse(Request.QueryString[PARAMETER_TEST_CASE_ID]));
                }
                else
                {
                    //Get the list from the previous page
                    try
                    {
                        // Context.Handler is the previous page only when this page was reached by
                        // a server-side transfer. Any other route fails the cast and sends the
                        // user back to the list.
                        TestCaseList testCaseListPage = (TestCaseList)Context.Handler;
                        testCaseList = testCaseListPage.TestCaseExecutionList;
                    }
                    catch (InvalidCastException)
                    {
                        //Redirect us back to the test case list page
                        Response.Redirect("TestCaseList.aspx", true);
                    }
                }
                // Response.Redirect with true ends the request, so the code below never runs
                // without a test case list.
                if (testCaseList == null)
                {
                    //Redirect us back to the test case list page
                    Response.Redirect("TestCaseList.aspx", true);
                }
                else
                {
                    testRun = new TestRun();
                    // One test run row is created per test case, tagged with the current release.
                    // That release may still be -1 until the user picks one in the chooser.
                    testRunDataSet = testRun.CreateFromTestCase(userId, projectId, ReleaseId, testCaseList);
                    // The whole dataset travels in ViewState between postbacks. Nothing is written
                    // to the database until Finish.
                    ViewState[ViewStateKey_TestRunDataSet] = testRunDataSet;
                }

                //Populate the initial information
                pnlChooseVersion.Visible = false;
                pnlTestExecution.Visible = true;
                lblRelease.Text = "";
                // With no stored release, the chooser panel is shown only if the project has
                // releases. Otherwise execution proceeds with the release left at -1.
                if (ReleaseId == -1)
                {
                    //Set the release drop-down
                    Release release = new Release();
                    ReleaseData releaseData = release.RetrieveByProjectId(projectId, true);
                    if (releaseData.Release.Count > 0)
                    {
                        pnlChooseVersion.Visible = true;
                        pnlTestExecution.Visible = false;
                        ddlRelease.DataSource = releaseData;
                        ddlRelease.DataMember = "Release";
                    }
                }
                else
                {
                    //Set the current version number
                    Release release = new Release();
                    ReleaseData releaseData = release.RetrieveById(ReleaseId);
                    // RetrieveById is expected to return the row for a stored release id, because
                    // index 0 is read directly.
                    ReleaseVersionNumber = releaseData.Release[0].VersionNumber;
                    lblRelease.Text = "Release #: <b>" + ReleaseVersionNumber + "</b>";
                }

                //Populate the drop-down lists for incidents
                Incident incident = new Incident();
                incidentTypeDataSet = incident.RetrieveIncidentTypes(projectId, true);
                incidentPriorityDataSet = incident.RetrieveIncidentPriorities(projectId, true);
                incidentSeverityDataSet = incident.RetrieveIncidentSeverities(projectId, true);

                //Populate the list of custom properties for incidents
                CustomProperty customProperty = new CustomProperty();
                customPropertyDataSet = customProperty.RetrieveByArtifactId(projectId, -1, DataAccess.ArtifactType.Incident);

                //Databinds all the list boxes on the page to the data
                this.DataBind();

                //Now update the test run indicators
                UpdateTestRunIndicators();

                //Update the test step indicators
                UpdateTestRunStepIndicators();
            }
            else
            {
                //Load viewstate
                testRunDataSet = (TestRunData)ViewState[ViewStateKey_TestRunDataSet];
                // These casts assume the first request stored both indices.
                // UpdateTestRunIndicators and UpdateTestRunStepIndicators always write them.
                currentTestRunIndex = (int)ViewState[ViewStateKey_CurrentTestRunIndex];
                currentTestRunStepIndex = (int)ViewState[ViewStateKey_CurrentTestRunStepIndex];
            }

            chkLogIncident.CheckedChanged += new EventHandler(this.chkLogIncident_CheckedChanged);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Logging an incident isn't just a page-load modification, so we need to
        /// enable and disable appropriate fields.
        /// </summary>
        private void chkLogIncident_CheckedChanged(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "chkLogIncident_CheckedChanged";
            Logger.LogEnteringEvent(METHOD_NAME);
            // Switching the incident box on re-applies the workflow field state for the selected
            // type. Switching it off disables every incident field and validator.
            UpdateIncidentPanelStatus(chkLogIncident.Checked);
            if (!chkLogIncident.Checked)
            {
                // Clearing the name when unticked means btnPass_Click no longer asks for an actual
                // result because of a leftover incident name.
                txtIncidentName.Text = "";
            }
            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Goes to the next test
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnNextTest_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnNextTest_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Increase the number of tests - uses the datarow object inside the row itself to update the underlying table
            if (currentTestRunIndex < testRunDataSet.TestRun.Count - 1)
            {
                currentTestRunIndex++;
                currentTestRunStepIndex = 0;
                UpdateTestRunIndicators();
                UpdateTestRunStepIndicators();
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Finishes the testing - performs any remaining saves that are left
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnFinish_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnFinish_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Save the test run and test run steps
            testRun = new TestRun();
            // Everything recorded so far, including run status, step results and linked incidents,
            // is saved here in one call. Cancel and the list link leave without saving.
            testRun.Save(testRunDataSet, projectId);

            //Return back to the test case list page in case we edited something there
            Response.Redirect("TestCaseList.aspx", true);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Records the pass for the current test step
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnPass_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnPass_Click";
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent(METHOD_NAME);

            //check if user has entered an incident name without an actual result.
            if (txtIncidentName.Text != "" && txtActualResult.Text == "")
            {
                lblMessage.Text = "You need to enter an actual result to log an incident!";
                return;
            }

            //Set the status, hour and actual result
            TestRunData.TestRunStepRow currentRow = testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows()[currentTestRunStepIndex];
            // Status codes used on this page: 1 means failed, 2 means passed, 3 means not run.
            // UpdateTestRunIndicators reads them the same way.
            currentRow.ExecutionStatusId = 2;	//Pass
            if (txtActualResult.Text == "")
            {
                // An empty box is stored as null rather than an empty string.
                // UpdateTestRunStepIndicators turns null back into an empty box.
                currentRow.SetActualResultNull();
            }
            else
            {
                // Results are stored HTML-encoded and decoded again when shown. Text typed in once
                // therefore comes back unchanged.
                currentRow.ActualResult = HttpUtility.HtmlEncode(txtActualResult.Text);
            }
            //Now populate the associated incident - if it is checked
            if (chkLogIncident.Checked)
            {
                // Unchecked means any linked incident row already on the step is left as it was.
                // It is neither updated nor removed.
                PopulateLinkedIncident(testRunDataSet, currentRow);
            }

            //Goto next test step - if last step in current test case goto next test case since we have already finished current test case, after that
            //test case has been recorded for all test steps.
            if (currentTestRunStepIndex < testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows().Length - 1)
            {
                currentTestRunStepIndex++;
                // The run status is recalculated from all its steps after the step has been
                // recorded. This has to come before the indicators so the status icons and the
                // Next Test/Finish check see the new value.
                UpdateTestRunExecutionStatus();
                UpdateTestRunIndicators();
                UpdateTestRunStepIndicators();
            }
            else
            {
                UpdateTestRunExecutionStatus();
                UpdateTestRunIndicators();
                UpdateTestRunStepIndicators();
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Records the fail for the current test step
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnFail_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnFail_Click";
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent(METHOD_NAME);

            //Set the status, hour and actual result
            TestRunData.TestRunStepRow currentRow = testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows()[currentTestRunStepIndex];
            // A failure needs an actual result. Without one the step keeps its earlier status and
            // the index does not move.
            if (txtActualResult.Text == "")
            {
                lblMessage.Text = "You need to enter the Actual Result when recording a Failure!";
            }
            else
            {
                currentRow.ActualResult = HttpUtility.HtmlEncode(txtActualResult.Text);
                currentRow.ExecutionStatusId = 1;	//Fail

                //Now populate the associated incident - if it is checked
                if (chkLogIncident.Checked)
                {
                    PopulateLinkedIncident(testRunDataSet, currentRow);
                }

                // Refreshes the step view before the index moves. The branch below refreshes it
                // again for the new position.
                UpdateTestRunStepIndicators();

                //Goto next test step - if last step in current test case goto next test case since we have already finished current test case, after that
                //test case has been recorded for all test steps.
                if (currentTestRunStepIndex < testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows().Length - 1)
                {
                    currentTestRunStepIndex++;
                    UpdateTestRunExecutionStatus();
                    UpdateTestRunIndicators();
                    UpdateTestRunStepIndicators();
                }
                else
                {
                    UpdateTestRunExecutionStatus();
                    UpdateTestRunIndicators();
                    UpdateTestRunStepIndicators();
                }
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Handles the event generated when the record is finished
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnCancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnCancel_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Just redirect back to the test case list page
            Response.Redirect("TestCaseList.aspx", true);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Goes to the test case list page
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnTestCaseList_Click(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnTestCaseList_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect ot the test case list page
            Response.Redirect("TestCaseList.aspx", true);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Selects the specified row
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnSelect_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnSelect_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            // The drop-down position is used directly as the run index. The drop-down items must
            // therefore be in the same order as the TestRun rows.
            currentTestRunIndex = ddlTestRunId.SelectedIndex;
            currentTestRunStepIndex = 0;
            UpdateTestRunIndicators();
            UpdateTestRunStepIndicators();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Shows the first test case
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnFirst_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnFirst_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            // Moving to another run always starts at its first step. This keeps the step index
            // within that run's step count.
            currentTestRunIndex = 0;
            currentTestRunStepIndex = 0;
            UpdateTestRunIndicators();
            UpdateTestRunStepIndicators();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Shows the previous test case
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnPrevious_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnPrevious_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            if (currentTestRunIndex > 0)
            {
                currentTestRunIndex--;
                currentTestRunStepIndex = 0;
                UpdateTestRunIndicators();
                UpdateTestRunStepIndicators();
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Shows the next test case
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnNext_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnNext_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            if (currentTestRunIndex < testRunDataSet.TestRun.Count - 1)
            {
                currentTestRunIndex++;
                currentTestRunStepIndex = 0;
                UpdateTestRunIndicators();
                UpdateTestRunStepIndicators();
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Shows the last test case
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void btnLast_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnLast_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            // This expects at least one test run in the dataset. With none, the index would become
            // -1.
            currentTestRunIndex = testRunDataSet.TestRun.Count - 1;
            currentTestRunStepIndex = 0;
            UpdateTestRunIndicators();
            UpdateTestRunStepIndicators();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Changes the currently selected test step (if we click one in the list)
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event parameters</param>
        private void lstTestRunSteps_ItemCommand(object sender, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "lstTestRunSteps_ItemCommand";
            Logger.LogEnteringEvent(METHOD_NAME);

            // The step list is bound to GetTestRunStepRows in array order, so the clicked item's
            // index is the step index.
            currentTestRunStepIndex = e.Item.ItemIndex;
            UpdateTestRunStepIndicators();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Called when they choose a release and submit it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmitRelease_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnSubmitRelease_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Update the selected release
            ReleaseId = int.Parse(ddlRelease.SelectedValue);
            Release release = new Release();
            ReleaseData releaseData = release.RetrieveById(ReleaseId);
            ReleaseVersionNumber = releaseData.Release[0].VersionNumber;

            //Now set the release id in each of the test runs
            for (int counter = 0; counter < testRunDataSet.TestRun.Count; counter++)
            {
                testRunDataSet.TestRun[counter].ReleaseId = ReleaseId;
            }

            //Show the testing panel and hide the release panel
            pnlChooseVersion.Visible = false;
            pnlTestExecution.Visible = true;
            // The label is only rebuilt here and on the first request. It is not kept in ViewState
            // by this code apart from the control's own state.
            lblRelease.Text = "Release #: <b>" + ReleaseVersionNumber + "</b>";

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Called when they change the incident type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlIncidentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "ddlIncidentType_SelectedIndexChanged";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Get the incident type id
            int incidentTypeId = int.Parse(ddlIncidentType.SelectedValue);

            //Now set the view state
            SetFieldState(incidentTypeId);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Updates the test run execution status
        /// </summary>
        /// <remarks>
        /// The calling function must save the changes to the test run and test run steps after this method
        /// </remarks>
        protected void UpdateTestRunExecutionStatus()
        {
            TestRun tr = new TestRun();
            // Works only on the run at currentTestRunIndex and changes only the in-memory dataset.
            // Saving happens in btnFinish_Click.
            tr.UpdateExecutionStatus(testRunDataSet, currentTestRunIndex, DateTime.Now);
        }

        /// <summary>
        /// Updates the indicators of the test run steps
        /// </summary>
        protected void UpdateTestRunIndicators()
        {
            // Storing the index here is what carries it to the next postback.
            ViewState[ViewStateKey_CurrentTestRunIndex] = currentTestRunIndex;

            //Select the right test case
            ddlTestRunId.SelectedIndex = currentTestRunIndex;
            // The visible name is shortened, and the tooltip keeps the full name.
            lblTestRunName.Text = TruncateName(testRunDataSet.TestRun[currentTestRunIndex].Name) + " (TC" + testRunDataSet.TestRun[currentTestRunIndex].TestCaseId.ToString() + ")";
            lblTestRunName.ToolTip = testRunDataSet.TestRun[currentTestRunIndex].Name;
            // Only one of the three icons shows, chosen by the run's status code.
            imgTestRunExecutionStatusNotRun.Visible = (testRunDataSet.TestRun[currentTestRunIndex].ExecutionStatusId == 3);		//Not run
            imgTestRunExecutionStatusFailed.Visible = (testRunDataSet.TestRun[currentTestRunIndex].ExecutionStatusId == 1);		//Failed
            imgTestRunExecutionStatusPassed.Visible = (testRunDataSet.TestRun[currentTestRunIndex].ExecutionStatusId == 2);		//Passed

            //Also update the test run step indicators - they must be done after this has bene performed
            lstTestRunSteps.DataSource = testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows();
            lstTestRunSteps.DataBind();
        }

        /// <summary>
        /// Updates the indicators for the current test cases
        /// </summary>
        protected void UpdateTestRunStepIndicators()
        {
            // Storing the index here is what carries it to the next postback.
            ViewState[ViewStateKey_CurrentTestRunStepIndex] = currentTestRunStepIndex;

            //Populate the test run data list
            lstTestRunSteps.DataSource = testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows();
            lstTestRunSteps.DataBind();

            //Now the currently selected test step - only if we have at least 1 step in the whole test case
            if (testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows().Length > 0)
            {
                //First set the pass/fail buttons to be enabled
                btnPass.Enabled = true;
                btnFail.Enabled = true;

                // currentTestRunStepIndex must be below the step count. Every caller resets it to
                // 0 or keeps it within range before calling.
                TestRunData.TestRunStepRow testRunStepRow = testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows()[currentTestRunStepIndex];
                // Stored step text is HTML-encoded, so it is decoded for display in the text
                // boxes.
                txtDescription.Text = HttpUtility.HtmlDecode(testRunStepRow.Description);
                if (testRunStepRow.IsExpectedResultNull())
                {
                    txtExpectedResult.Text = "";
                }
                else
                {
                    txtExpectedResult.Text = HttpUtility.HtmlDecode(testRunStepRow.ExpectedResult);
                }
                if (testRunStepRow.IsSampleDataNull())
                {
                    txtSampleData.Text = "";
                }
                else
                {
                    txtSampleData.Text = HttpUtility.HtmlDecode(testRunStepRow.SampleData);
                }
                if (testRunStepRow.IsActualResultNull())
                {
                    txtActualResult.Text = "";
                }
                else
                {
                    txtActualResult.Text = HttpUtility.HtmlDecode(testRunStepRow.ActualResult);
                }

                //Make the actual result box editable
                txtActualResult.Enabled = true;

                //If there isn't an associated linked incident row move just set the default
                //values for the incident controls

                if (testRunStepRow.GetLinkedIncidentRows().Length == 0)
                {
                    Incident incident = new Incident();
                    txtIncidentName.Text = "";
                    //try to set the default incident type.  If it fails, probably the incident types need supporting data set up.
                    try
                    {
                        // If the default type id is not in the list, the exception is ignored and
                        // the drop-down keeps its current selection.
                        ddlIncidentType.SelectedValue = incident.GetDefaultIncidentType(projectId).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    // An empty value clears the choice. This relies on the lists holding an entry
                    // whose value is empty.
                    ddlPriority.SelectedValue = "";
                    ddlSeverity.SelectedValue = "";

                    //Loop through the custom properties
                    for (int i = 0; i < grdIncidentCustomProperties.Items.Count; i++)
                    {
                        //Get the row
                        TableRow gridRow = grdIncidentCustomProperties.Items[i];

                        //Get the two server controls
                        Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtProperty = (Branonor.ElsaLix.Web.ServerControls.TextBoxEx)gridRow.Cells[1].Controls[1];
                        Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlProperty = (Branonor.ElsaLix.Web.ServerControls.DropDownListEx)gridRow.Cells[1].Controls[3];

                        //Populate the right one with data
                        if (txtProperty.Visible)
                        {
                            txtProperty.Text = "";
                        }
                        if (ddlProperty.Visible)
                        {
                            ddlProperty.SelectedValue = "";
                        }
                    }

                    //Uncheck the log incident checkbox
                    chkLogIncident.Checked = false;
                    // The box is cleared and every incident field disabled, so the validators
                    // don't block pass or fail.
                    UpdateIncidentPanelStatus(false);
                }
                else
                {
                    //Get the linked incident
                    TestRunData.LinkedIncidentRow linkedIncidentRow = testRunStepRow.GetLinkedIncidentRows()[0];

                    //Now we need to populate the incident creation information based on the stored linked incident
                    txtIncidentName.Text = HttpUtility.HtmlDecode(linkedIncidentRow.Name);
                    // This line has no guard, unlike the default type above. The stored type id
                    // must be in the list.
                    ddlIncidentType.SelectedValue = linkedIncidentRow.IncidentTypeId.ToString();
                    if (linkedIncidentRow.IsPriorityIdNull())
                    {
                        ddlPriority.SelectedValue = "";
                    }
                    else
                    {
                        ddlPriority.SelectedValue = linkedIncidentRow.PriorityId.ToString();
                    }
                    if (linkedIncidentRow.IsSeverityIdNull())
                    {
                        ddlSeverity.SelectedValue = "";
                    }
                    else
                    {
                        ddlSeverity.SelectedValue = linkedIncidentRow.SeverityId.ToString();
                    }

                    //Loop through the custom properties
                    for (int i = 0; i < grdIncidentCustomProperties.Items.Count; i++)
                    {
                        //Get the row
                        TableRow gridRow = grdIncidentCustomProperties.Items[i];

                        //Get the two server controls
                        Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtProperty = (Branonor.ElsaLix.Web.ServerControls.TextBoxEx)gridRow.Cells[1].Controls[1];
                        Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlProperty = (Branonor.ElsaLix.Web.ServerControls.DropDownListEx)gridRow.Cells[1].Controls[3];

                        //Populate the right one with data - which involves extracting the field name from the metadata
                        //and then accessing the linked incident data
                        if (txtProperty.Visible)
                        {
                            // MetaData holds the column name of the custom property in the linked
                            // incident row.
                            string columnName = txtProperty.MetaData;
                            string columnValue = "";
                            // A null column shows as an empty box. Text columns are stored
                            // HTML-encoded and decoded here.
                            if (linkedIncidentRow[columnName] != System.DBNull.Value)
                            {
                                columnValue = HttpUtility.HtmlDecode((string)linkedIncidentRow[columnName]);
                            }
                            txtProperty.Text = columnValue;
                        }
                        if (ddlProperty.Visible)
                        {
                            string columnName = ddlProperty.MetaData;
                            string columnValue = "";
                            if (linkedIncidentRow[columnName] != System.DBNull.Value)
                            {
                                // Drop-down custom properties are stored as int ids and shown by
                                // their string value.
                                columnValue = ((int)linkedIncidentRow[columnName]).ToString();
                            }
                            try
                            {
                                // A stored value that is no longer in the list is ignored. The
                                // drop-down keeps its current selection.
                                ddlProperty.SelectedValue = columnValue;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    //Check the log incident checkbox
                    chkLogIncident.Checked = true;
                    // Ticking the box re-enables the incident fields with the workflow state for
                    // the stored type.
                    UpdateIncidentPanelStatus(true);
                }
            }
            else
            {
                //Display a message
                lblMessage.Text = "This test case has no test steps defined!";
                txtDescription.Text = "";
                txtExpectedResult.Text = "";
                txtSampleData.Text = "";
                txtActualResult.Text = "";
                txtActualResult.Enabled = false;
                btnPass.Enabled = false;
                btnFail.Enabled = false;
            }

            //Now the navigation buttons - next test and finish - based on whether all steps have been tested
            if (testRunDataSet.TestRun[currentTestRunIndex].ExecutionStatusId != 3 || testRunDataSet.TestRun[currentTestRunIndex].GetTestRunStepRows().Length == 0)
            {
                //If it is the last test, show the finish button
                if (currentTestRunIndex == testRunDataSet.TestRun.Count - 1)
                {
                    btnFinish.Visible = true;
                }
                else
                {
                    btnNextTest.Visible = true;
                }
            }
        }

        /// <summary>Get the custom property name for the specified header</summary>
        /// <param name="columnName">The header name we're retrieving the custom property value for</param>
        /// <returns>The output field</returns>
        protected string GetPropertyName(string columnName)
        {
            // Delegates the header-to-property-name lookup to the business layer. It is called
            // from the page markup for grid headers.
            CustomProperty customProperty = new CustomProperty();
            return customProperty.GetPropertyName(columnName);
        }
        #endregion

        #region Rendering Methods
        /// <summary>Sets the view state for the fields being used</summary>
        /// <param name="incidentTypeId">The current incident id</param>
        private void SetFieldState(int incidentTypeId)
        {
            //Now we need to populate the field state based on the current default
            //incident type id
            Workflow workflow = new Workflow();
            Incident incident = new Incident();
            // The workflow is chosen by incident type. Field state is read for the project's
            // default incident status, because the incident does not exist yet.
            int workflowId = workflow.GetWorkflowForIncidentType(incidentTypeId);
            int statusId = incident.GetDefaultIncidentStatus(projectId);
            // Both states must be loaded before the IsField and IsCustomProperty checks below, and
            // are released at the end of this method.
            workflow.LoadWorkflowFieldState(workflowId, statusId);
            workflow.LoadWorkflowCustomPropertyState(workflowId, statusId);

            //Update the controls with their appropriate state
            lblSeverity.Enabled = workflow.IsFieldActive("SeverityId");
            lblPriority.Enabled = workflow.IsFieldActive("PriorityId");
            lblIncidentType.Enabled = workflow.IsFieldActive("IncidentTypeId");

            ddlSeverity.Enabled = workflow.IsFieldActive("SeverityId");
            ddlPriority.Enabled = workflow.IsFieldActive("PriorityId");
            ddlIncidentType.Enabled = workflow.IsFieldActive("IncidentTypeId");
            lblSeverity.Required = workflow.IsFieldRequired("SeverityId");
            lblPriority.Required = workflow.IsFieldRequired("PriorityId");
            vldSeverity.Enabled = workflow.IsFieldRequired("SeverityId");
            vldPriority.Enabled = workflow.IsFieldRequired("PriorityId");

            //Loop through all the custom properties and set their active values
            for (int i = 0; i < grdIncidentCustomProperties.Items.Count; i++)
            {
                //Get the row and then the label and custom property object
                TableRow gridRow = grdIncidentCustomProperties.Items[i];
                // The label in the first cell carries the property's column name in MetaData. The
                // same name keys the workflow checks.
                Branonor.ElsaLix.Web.ServerControls.LabelEx lblProperty = (Branonor.ElsaLix.Web.ServerControls.LabelEx)gridRow.Cells[0].Controls[1];
                string columnName = lblProperty.MetaData;

                //Set the field state
                lblProperty.Enabled = workflow.IsCustomPropertyActive(columnName);
                lblProperty.Required = workflow.IsCustomPropertyRequired(columnName);

                //Now the text field
                Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtProperty = (Branonor.ElsaLix.Web.ServerControls.TextBoxEx)gridRow.Cells[1].Controls[1];
                txtProperty.Enabled = workflow.IsCustomPropertyActive(columnName);
                // Inactive text boxes also get the read-only style, so they don't look editable.
                txtProperty.CssClass = (workflow.IsCustomPropertyActive(columnName)) ? ("TextBox") : ("ReadOnlyTextBox");

                //Now the drop-down list
                Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlProperty = (Branonor.ElsaLix.Web.ServerControls.DropDownListEx)gridRow.Cells[1].Controls[3];
                ddlProperty.Enabled = workflow.IsCustomPropertyActive(columnName);

                //Finally we need to change the control to validate based on whether the text or drop-down values are visible
                RequiredFieldValidator vldProperty = (RequiredFieldValidator)gridRow.Cells[1].Controls[5];
                if (txtProperty.Visible)
                {
                    // ControlToValidate takes a control id resolved within the grid row. These ids
                    // must match the ids in the item template.
                    vldProperty.ControlToValidate = "txtProperty";
                }
                else
                {
                    vldProperty.ControlToValidate = "ddlProperty";
                }
                vldProperty.Enabled = workflow.IsCustomPropertyRequired(columnName);
            }

            //Now clean-up the workflow object
            workflow.DisposeWorkflowFieldState();
            workflow.DisposeWorkflowCustomPropertyState();
        }

        /// <summary>
        /// Populates a linked incident table with details of the current test execution step
        /// </summary>
        /// <param name="testRunDataSet">The dataset we're using</param>
        /// <param name="testRunStepRow">The current selected test run step</param>
        protected void PopulateLinkedIncident(TestRunData testRunDataSet, TestRunData.TestRunStepRow testRunStepRow)
        {
            TestRunData.LinkedIncidentRow linkedIncidentRow;

            //Either get the existing linked incident we're editing (or create a new one)
            if (testRunStepRow.GetLinkedIncidentRows().Length == 0)
            {
                //Create if doesn't exist
                linkedIncidentRow = testRunDataSet.LinkedIncident.NewLinkedIncidentRow();
            }
            else
            {
                //Get existing
                linkedIncidentRow = testRunStepRow.GetLinkedIncidentRows()[0];
            }

            //Populate the row with the details from the controls

            //The test run step id
            linkedIncidentRow.TestRunStepRow = testRunStepRow;

            //Name and attributes
            linkedIncidentRow.Name = HttpUtility.HtmlEncode(txtIncidentName.Text);

            //Incident Type, Priority, Severity

            //Incident Type
            linkedIncidentRow.IncidentTypeId = int.Parse(ddlIncidentType.SelectedValue);
            // An empty priority or severity choice is stored as null, not as 0.
            if (ddlPriority.SelectedValue == "")
            {
                linkedIncidentRow.SetPriorityIdNull();
            }
            else
            {
                linkedIncidentRow.PriorityId = int.Parse(ddlPriority.SelectedValue);
            }
            if (ddlSeverity.SelectedValue == "")
            {
                linkedIncidentRow.SetSeverityIdNull();
            }
            else
            {
                linkedIncidentRow.SeverityId = int.Parse(ddlSeverity.SelectedValue);
            }
            //Loop through the custom properties
            for (int counter = 0; counter < grdIncidentCustomProperties.Items.Count; counter++)
            {
                //Get the row
                TableRow gridRow = grdIncidentCustomProperties.Items[counter];

                //Get the two server controls
                Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtProperty = (Branonor.ElsaLix.Web.ServerControls.TextBoxEx)gridRow.Cells[1].Controls[1];
                Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlProperty = (Branonor.ElsaLix.Web.ServerControls.DropDownListEx)gridRow.Cells[1].Controls[3];

                //Populate the right one with data - which involves extracting the field name from the metadata first
                if (txtProperty.Visible)
                {
                    string columnName = txtProperty.MetaData;
                    // Encoding leaves an empty string empty, so an empty box still becomes null
                    // below.
                    string columnValue = HttpUtility.HtmlEncode(txtProperty.Text);
                    if (columnValue == "")
                    {
                        linkedIncidentRow[columnName] = DBNull.Value;
                    }
                    else
                    {
                        linkedIncidentRow[columnName] = columnValue;
                    }
                }
                if (ddlProperty.Visible)
                {
                    string columnName = ddlProperty.MetaData;
                    string columnValue = ddlProperty.SelectedValue;
                    if (columnValue == "")
                    {
                        linkedIncidentRow[columnName] = DBNull.Value;
                    }
                    else
                    {
                        // Drop-down custom properties are stored as int ids.
                        // UpdateTestRunStepIndicators casts them back to int.
                        linkedIncidentRow[columnName] = int.Parse(columnValue);
                    }
                }
            }

            //If this is a new linked incident row, we also need to add it to the collection
            if (testRunStepRow.GetLinkedIncidentRows().Length == 0)
            {
                testRunDataSet.LinkedIncident.AddLinkedIncidentRow(linkedIncidentRow);
            }
        }

        /// <summary>Updates the incident panel (enabling or disabling it)</summary>
        /// <remarks>We need to disable the incident panel if we're unchecking the log incident status</remarks>
        /// <param name="logIncident">Are we logging incidents?</param>
        protected void UpdateIncidentPanelStatus(bool logIncident)
        {
            // Enabling only sets the name and type fields directly. Priority, severity and custom
            // properties are left to SetFieldState, so the workflow decides them.
            if (logIncident)
            {
                lblIncidentName.Enabled = true;
                lblIncidentType.Enabled = true;
                txtIncidentName.Enabled = true;
                txtIncidentName.CssClass = "TextBox";
                ddlIncidentType.Enabled = true;
                vldIncidentName.Enabled = true;
                // This requires a numeric selection in the incident type list.
                int incidentTypeId = int.Parse(ddlIncidentType.SelectedValue);
                SetFieldState(incidentTypeId);
            }
            else
            {
                lblIncidentName.Enabled = false;
                lblIncidentType.Enabled = false;
                lblPriority.Enabled = false;
                lblSeverity.Enabled = false;
                txtIncidentName.Enabled = false;
                txtIncidentName.CssClass = "ReadOnlyTextBox";
                ddlIncidentType.Enabled = false;
                ddlPriority.Enabled = false;
                ddlSeverity.Enabled = false;
                // All validators are turned off with the fields, so pass or fail can post back
                // while no incident is being logged.
                vldIncidentName.Enabled = false;
                vldPriority.Enabled = false;
                vldSeverity.Enabled = false;
                //Loop through all the custom properties and set their active values
                for (int i = 0; i < grdIncidentCustomProperties.Items.Count; i++)
                {
                    //Get the row and then the label and custom property object
                    TableRow gridRow = grdIncidentCustomProperties.Items[i];

                    Branonor.ElsaLix.Web.ServerControls.LabelEx lblProperty = (Branonor.ElsaLix.Web.ServerControls.LabelEx)gridRow.Cells[0].Controls[1];
                    lblProperty.Enabled = false;

                    //Now the text field
                    Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtProperty = (Branonor.ElsaLix.Web.ServerControls.TextBoxEx)gridRow.Cells[1].Controls[1];
                    txtProperty.Enabled = false;
                    txtProperty.CssClass = "ReadOnlyTextBox";

                    //Now the drop-down list
                    Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlProperty = (Branonor.ElsaLix.Web.ServerControls.DropDownListEx)gridRow.Cells[1].Controls[3];
                    ddlProperty.Enabled = false;

                    //Now the validators
                    RequiredFieldValidator vldProperty = (RequiredFieldValidator)gridRow.Cells[1].Controls[5];
                    vldProperty.Enabled = false;
                }
            }
        }

        #endregion

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent attaches Page_Load, so it must run before base.OnInit raises
            // later page events.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.testRunDataSet = new Branonor.ElsaLix.DataSets.TestRunData();
            ((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).BeginInit();
            // 
            // testRunDataSet
            // 
            this.testRunDataSet.DataSetName = "TestRunData";
            this.testRunDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).EndInit();

        }
        #endregion
    }
}
