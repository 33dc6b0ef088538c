using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Web.Classes;
using ArtifactType = Branonor.ElsaLix.Business.DataAccess.ArtifactType;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
    /// <summary>
    ///		Used to select and assign test cases for a requirement
    /// </summary>
    public class TestCaseSelector : ArtifactUserControlBase
    {
        /// <summary>
        /// Prefix for every log entry of this control, so entering and exiting events can be paired
        /// per method.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.TestCaseSelector::";

        //The various UI fields
        protected ListBoxEx lstAvailableTestCases;
        protected ListBoxEx lstTestCoverage;
        protected ImageButtonEx btnAdd;
        protected ImageButtonEx btnRemove;
        protected ImageButtonEx btnRemoveAll;

        //Create the datasets that will be used.
        protected TestCaseData availableTestCasesDataSet;
        protected TestCaseData coveredTestCasesDataSet;

        //Project and user variables
        protected int projectId;
        protected int userId;

        //Message label
        protected System.Web.UI.WebControls.Label messageLabelHandle;

        //Legends for requirement and release artifacts
        protected System.Web.UI.HtmlControls.HtmlGenericControl divRequirementLegend;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divReleaseLegend;

        /// <summary>
        /// Backing delegate for UpdateConfirmationStatus. Nothing in this class invokes it.
        /// </summary>
        private TestCaseSelectorConfirmationStatus UpdateConfirmationStatusHandler;
        public event TestCaseSelectorConfirmationStatus UpdateConfirmationStatus
        {
            // Synchronized accessors lock the instance while changing the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.UpdateConfirmationStatusHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.UpdateConfirmationStatusHandler -= value; }
        }

        /// <summary>
        /// Used to set the message label handle
        /// </summary>
        public System.Web.UI.WebControls.Label MessageLabelHandle
        {
            // Write-only. It must be set by the owning page before any button click, because the
            // catch blocks use it without a null check.
            set
            {
                messageLabelHandle = value;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = "Page_Load";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            // Session must hold int values under "userId" and "projectId", or the unboxing casts
            // throw on every request.
            userId = (int)this.Session["userId"];

            projectId = (int)Session["projectId"];

            //Suppress warning
            UpdateConfirmationStatusHandler = UpdateConfirmationStatusHandler;

            //Populate DataSets from the database
            if (!IsPostBack)
            {
                // The two legends are mutually exclusive. For any other artifact type neither is
                // changed from its markup default.
                if (this.ArtifactTypeEnum == ArtifactType.Requirement)
				{
					//Enable legend for requirement artifacts
					divRequirementLegend.Visible = true;
                    divReleaseLegend.Visible = false;
				}
                if (this.ArtifactTypeEnum == ArtifactType.Release)
                {
                    //Enable legend for release/test pack artifacts
                    divRequirementLegend.Visible = false;
                    divReleaseLegend.Visible = true;
                }
                // Loading happens only on the first request. Postbacks rely on view state until a
                // handler reloads the data.
                LoadAndBindData(true);
            }

            // Attached on every request because the control is rebuilt per request. PreRender
            // colours the items after any handler has rebound the list.
            this.lstTestCoverage.DoubleClick += new EventHandler(lstTestCoverage_DoubleClick);
            // PreRender is needed because item attributes are not kept in view state, so the
            // colours must be applied again on each render.
            this.lstTestCoverage.PreRender += new EventHandler(lstTestCoverage_PreRender);
            this.btnAdd.Click += new ImageClickEventHandler(btnAdd_Click);
            this.btnRemove.Click += new ImageClickEventHandler(btnRemove_Click);
            this.btnRemoveAll.Click += new ImageClickEventHandler(btnRemoveAll_Click);

            //Set the minimum required roles for each permission
            this.btnRemove.MinimumProjectRoleId = MinimumProjectRoleId;
            this.btnRemoveAll.MinimumProjectRoleId = MinimumProjectRoleId;
            // Add and both remove buttons require the same minimum project role.
            this.btnAdd.MinimumProjectRoleId = MinimumProjectRoleId;

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        //*** EVENT HANDLERS ***

        private void lstTestCoverage_DoubleClick(object sender, EventArgs e)
        {
            const string METHOD_NAME = "lstTestCoverage_DoubleClick";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);
            
            //See if the current artifact is a requirement or release
            int testCaseId = Int32.Parse(this.lstTestCoverage.SelectedValue);
            if (ArtifactTypeEnum == ArtifactType.Requirement)
            {
                // The query flag picks which tab the detail page opens: coverage for requirements,
                // releases for releases.
                Response.Redirect("TestCaseDetails.aspx?testCaseId=" + testCaseId.ToString() + "&viewCoverage=true");
            }
            if (ArtifactTypeEnum == ArtifactType.Release)
            {
                Response.Redirect("TestCaseDetails.aspx?testCaseId=" + testCaseId.ToString() + "&viewReleases=true");
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Order: reload from the database, move the selected rows, save, then rebind. The save
        /// then uses current rows rather than posted state.
        /// </summary>
        private void btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = "btnAdd_Click";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //Get the handle to the Test Case
            Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            // Move the selected available items into the covered items data set.
            try
            {
                for (int i = 0; i < this.lstAvailableTestCases.Items.Count; i++)
                {
                    if (this.lstAvailableTestCases.Items[i].Selected)
                    {
                        int testCaseId = Int32.Parse(this.lstAvailableTestCases.Items[i].Value);
                        // A test folder throws and stops the loop. Items moved before it are still
                        // saved by Update.
                        myTestCase.AddCoverage(testCaseId, availableTestCasesDataSet, coveredTestCasesDataSet);
                    }
                }
            }
            catch (TestCaseFolderCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot add a test folder to the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select list.
            this.lstAvailableTestCases.DataBind();
            // Rebinding happens whether or not the move failed, so the lists show what was saved.
            this.lstTestCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        private void btnRemove_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = "btnRemove_Click";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            //Get the handle to the Test Case
            Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();

            // Move the selected chosen items into the available items data set.
            try
            {
                for (int i = 0; i < this.lstTestCoverage.Items.Count; i++)
                {
                    if (this.lstTestCoverage.Items[i].Selected)
                    {
                        int testCaseId = Int32.Parse(this.lstTestCoverage.Items[i].Value);
                        // The source and target are swapped compared with AddCoverage: covered
                        // rows go back to available.
                        myTestCase.RemoveCoverage(testCaseId, coveredTestCasesDataSet, availableTestCasesDataSet);
                    }
                }
            }
            catch (TestCaseFolderCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot remove a test folder from the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select lists.
            this.lstAvailableTestCases.DataBind();
            this.lstTestCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Ignores selection and moves every covered item. An empty list still triggers a save.
        /// </summary>
        private void btnRemoveAll_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = "btnRemoveAll_Click";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            //Get the handle to the Test Case
            Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();

            // Move all chosen items into the available items data set.
            try
            {
                for (int i = 0; i < this.lstTestCoverage.Items.Count; i++)
                {
                    int testCaseId = Int32.Parse(this.lstTestCoverage.Items[i].Value);
                    // A folder throws and ends the loop partway, and the items removed before it
                    // are saved.
                    myTestCase.RemoveCoverage(testCaseId, coveredTestCasesDataSet, availableTestCasesDataSet);
                }
            }
            catch (TestCaseFolderCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot remove a test folder from the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select list.
            this.lstAvailableTestCases.DataBind();
            this.lstTestCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>This method is used to modify the style of the test coverage elements based on the test case execution status</summary>
        private void lstTestCoverage_PreRender(object sender, EventArgs e)
        {
            // Only requirement coverage is coloured. Release mappings keep their default style.
            const string METHOD_NAME = "lstTestCoverage_PreRender";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //See if the current artifact is a requirement
            if (ArtifactTypeEnum == ArtifactType.Requirement)
            {
                //Load the covered dataset if this request has not loaded it yet
                if (coveredTestCasesDataSet == null)
                {
                    LoadAndBindData(false);
                }

                //Loop through each test case and get the coverage values
                for (int i = 0; i < this.lstTestCoverage.Items.Count; i++)
                {
                    //Get the ID
                    int testCaseId = Int32.Parse(this.lstTestCoverage.Items[i].Value);

                    //Now get the row
                    TestCaseData.TestCaseRow testCaseRow = coveredTestCasesDataSet.TestCase.FindByTestCaseId(testCaseId);
                    // A posted item may have no row in the current dataset. It is then left
                    // uncoloured instead of throwing.
                    if (testCaseRow != null)
                    {
                        //Passed
                        if (testCaseRow.ExecutionStatusId == 2)
                        {
                            // Status 2 maps to the passed style, 1 to failed and 3 to not run. Any
                            // other value keeps the default class.
                            this.lstTestCoverage.Items[i].Attributes["CLASS"] = "ExecutionStatusPassed";
                        }
                        //Failed
                        if (testCaseRow.ExecutionStatusId == 1)
                        {
                            this.lstTestCoverage.Items[i].Attributes["CLASS"] = "ExecutionStatusFailed";
                        }
                        //Not Run
                        if (testCaseRow.ExecutionStatusId == 3)
                        {
                            this.lstTestCoverage.Items[i].Attributes["CLASS"] = "ExecutionStatusNotRun";
                        }
                    }
                }
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        //*** UTILITY FUNCTIONS ***

        /// <summary>
        /// Saves the current data to the database
        /// </summary>
        protected void Update()
        {
            const string METHOD_NAME = "Update";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //Get the handle to the Test Case
            Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();

            // Only requirements and releases are saved, each through its own method. Any other
            // artifact type saves nothing.
            if (ArtifactTypeEnum == ArtifactType.Requirement)
            {
                myTestCase.SaveCoverage(projectId, this.ArtifactId, this.coveredTestCasesDataSet);
            }

            if (ArtifactTypeEnum == ArtifactType.Release)
            {
                // Releases store a mapping rather than coverage, using the same covered dataset.
                myTestCase.SaveReleaseMapping(projectId, this.ArtifactId, this.coveredTestCasesDataSet);
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Loads the current data and populates the datasets
        /// </summary>
        /// <param name="dataBind">Whether to rebind the data to the controls or not</param>
        public void LoadAndBindData(bool dataBind)
        {
            const string METHOD_NAME = "LoadAndBindData";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            // Each artifact type loads its own pair of datasets. For any other type the fields
            // stay unset, possibly null.
            if (ArtifactTypeEnum == ArtifactType.Requirement)
            {
                //Get the handle to the Test Case
                Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();
                // The first argument is always 0 here.
                availableTestCasesDataSet = myTestCase.RetrieveAvailableByRequirementId(0, this.projectId, ArtifactId);
                coveredTestCasesDataSet = myTestCase.RetrieveCoveredByRequirementId(0, this.projectId, ArtifactId);
            }
            if (ArtifactTypeEnum == ArtifactType.Release)
            {
                //Get the handle to the Test Case
                Branonor.ElsaLix.Business.TestCase myTestCase = new Branonor.ElsaLix.Business.TestCase();
                availableTestCasesDataSet = myTestCase.RetrieveAvailableByReleaseId(0, this.projectId, ArtifactId);
                coveredTestCasesDataSet = myTestCase.RetrieveMappedByReleaseId(0, this.projectId, ArtifactId);
            }

            //Bind the data
            if (dataBind)
            {
                // Binds the whole control tree, which clears list selections and triggers the
                // PreRender colouring again.
                this.DataBind();
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Page_Load must be attached before base.OnInit runs.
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
    }

    /// <summary>
    /// Event arguments for TestCase Selector Confirmation Status
    /// </summary>
    public class TestCaseSelectorConfirmationStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Tells the owner whether to ask for confirmation. It is settable so a handler can change
        /// the result.
        /// </summary>
        private bool requireConfirm;

        /// <summary>
        /// Constructor for event args
        /// </summary>
        public TestCaseSelectorConfirmationStatusEventArgs(bool requireConfirm)
        {
            this.requireConfirm = requireConfirm;
        }

        /// <summary>
        /// Accessor/Mutator for Status
        /// </summary>
        public bool RequireConfirm
        {
            get { return requireConfirm; }
            set { requireConfirm = value; }
        }
    }
}
