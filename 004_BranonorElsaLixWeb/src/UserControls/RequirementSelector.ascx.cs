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
    ///		Used to select and assign requirements for a test case
    /// </summary>
    public class RequirementSelector : ArtifactUserControlBase
    {
        /// <summary>
        /// Prefix for every log entry of this control, so entering and exiting events can be paired
        /// per method.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.RequirementSelector::";

        //The various UI fields
        protected ListBoxEx lstAvailableRequirements;
        protected ListBoxEx lstRequirementsCoverage;
        protected ImageButtonEx btnAdd;
        protected ImageButtonEx btnRemove;
        protected ImageButtonEx btnRemoveAll;

        //Create the datasets that will be used.
        protected RequirementData availableRequirementsDataSet;
        protected RequirementData coveredRequirementsDataSet;

        //Project and user variables
        protected int projectId;
        protected int userId;

        //Message label
        protected System.Web.UI.WebControls.Label messageLabelHandle;

        //Legend for test case artifacts
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTestCaseLegend;

        /// <summary>
        /// Backing delegate for the UpdateConfirmationStatus event. Nothing in this class raises
        /// it, so subscribers are only stored.
        /// </summary>
        private RequirementSelectorConfirmationStatus UpdateConfirmationStatusHandler;
        public event RequirementSelectorConfirmationStatus UpdateConfirmationStatus
        {
            // Synchronized add and remove lock the instance, so concurrent subscriptions cannot
            // lose a handler from the combined delegate.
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
            // Write-only. The owning page must set this before any add or remove click, because
            // the catch blocks write to it without a null check.
            set
            {
                messageLabelHandle = value;
            }
        }

        /// <summary>
        /// Runs on every request. Session must hold int values under "userId" and "projectId"; a
        /// missing key makes the cast throw.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            userId = (int)this.Session["userId"];

            projectId = (int)Session["projectId"];

            //Suppress warning
            UpdateConfirmationStatusHandler = UpdateConfirmationStatusHandler;

            //Populate DataSets from the database
            if (!IsPostBack)
            {
                // The legend is set only on the first load, and its visibility is expected to
                // persist through view state on postbacks.
                if (this.ArtifactTypeEnum == ArtifactType.TestCase)
                {
                    //Enable legend for test case artifacts
                    divTestCaseLegend.Visible = true;
                }
                // Binding happens only on the first load. On postbacks the lists keep their items
                // from view state until a button handler reloads and rebinds them.
                LoadAndBindData(true);
            }

            // Handlers are attached on every request, including postbacks, because the control is
            // recreated each time and the events fire after Load.
            this.lstRequirementsCoverage.DoubleClick += new EventHandler(lstRequirementsCoverage_DoubleClick);
            this.btnAdd.Click += new ImageClickEventHandler(btnAdd_Click);
            this.btnRemove.Click += new ImageClickEventHandler(btnRemove_Click);
            this.btnRemoveAll.Click += new ImageClickEventHandler(btnRemoveAll_Click);

            //Set the minimum required roles for each permission
            this.btnRemove.MinimumProjectRoleId = MinimumProjectRoleId;
            // All three buttons share one role threshold, so a user who may add may also remove.
            this.btnRemoveAll.MinimumProjectRoleId = MinimumProjectRoleId;
            this.btnAdd.MinimumProjectRoleId = MinimumProjectRoleId;

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
        }

        /// <summary>
        /// Opens the covered requirement's detail page. For any artifact type other than a test
        /// case, nothing happens.
        /// </summary>
        private void lstRequirementsCoverage_DoubleClick(object sender, EventArgs e)
        {
            const string METHOD_NAME = "lstRequirementsCoverage_DoubleClick";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            //See if the current artifact is a test case
            int requirementId = Int32.Parse(this.lstRequirementsCoverage.SelectedValue);
            if (ArtifactTypeEnum == ArtifactType.TestCase)
            {
                // Response.Redirect ends the request here by default, so the exit log lines below
                // run only when no redirect takes place.
                Response.Redirect("RequirementDetails.aspx?requirementId=" + requirementId.ToString() + "&viewCoverage=true");
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            Logger.Flush();
        }

        private void btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            // Each move follows the same order: reload from the database, move rows between the
            // two datasets, save, then rebind. This keeps the save working against current data
            // rather than view state.
            Logger.LogEnteringEvent(CLASS_NAME + "btnAdd_Click");

            Requirement myRequirement = new Requirement();

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            // Move the selected available items into the covered items data set.
            try
            {
                // The loop reads the selection from the posted list items, not from the freshly
                // loaded datasets. An item that is no longer in the database depends on how
                // AddCoverage handles it.
                for (int i = 0; i < this.lstAvailableRequirements.Items.Count; i++)
                {
                    if (this.lstAvailableRequirements.Items[i].Selected)
                    {
                        int requirementId = Int32.Parse(this.lstAvailableRequirements.Items[i].Value);
                        // If a summary requirement throws, the loop stops there. Items moved
                        // before it stay moved and are still saved by Update below.
                        myRequirement.AddCoverage(requirementId, availableRequirementsDataSet, coveredRequirementsDataSet);
                    }
                }
            }
            catch (RequirementSummaryCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot add a summary requirement to the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select list.
            this.lstAvailableRequirements.DataBind();
            // The lists are rebound even after a failure, so the display matches what was saved.
            this.lstRequirementsCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + "btnAdd_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Same order as btnAdd_Click. The datasets are loaded before the Requirement instance is
        /// created, but neither depends on the other.
        /// </summary>
        private void btnRemove_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnRemove_Click");

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            Requirement myRequirement = new Requirement();
            // Move the selected coverages items into the available items data set.
            try
            {
                for (int i = 0; i < this.lstRequirementsCoverage.Items.Count; i++)
                {
                    if (this.lstRequirementsCoverage.Items[i].Selected)
                    {
                        int requirementId = Int32.Parse(this.lstRequirementsCoverage.Items[i].Value);
                        // Arguments are in the opposite order from AddCoverage: the source is
                        // covered and the target is available.
                        myRequirement.RemoveCoverage(requirementId, coveredRequirementsDataSet, availableRequirementsDataSet);
                    }
                }
            }
            catch (RequirementSummaryCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot remove a summary requirement from the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select lists.
            this.lstAvailableRequirements.DataBind();
            this.lstRequirementsCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + "btnRemove_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Moves every covered item regardless of selection. An empty coverage list still leads to
        /// a save with an unchanged dataset.
        /// </summary>
        private void btnRemoveAll_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnRemoveAll_Click");

            //Load Available and Covered DataSets from the database
            LoadAndBindData(false);

            Requirement myRequirement = new Requirement();
            // Move all coverage items into the available items data set.
            try
            {
                for (int i = 0; i < this.lstRequirementsCoverage.Items.Count; i++)
                {
                    int requirementId = Int32.Parse(this.lstRequirementsCoverage.Items[i].Value);
                    // A summary requirement stops the loop. Items after it stay covered, while
                    // earlier ones are removed and saved.
                    myRequirement.RemoveCoverage(requirementId, coveredRequirementsDataSet, availableRequirementsDataSet);
                }
            }
            catch (RequirementSummaryCoverageNotAllowed)
            {
                //Failure - display a message to that effect
                this.messageLabelHandle.Text = "You cannot remove a summary requirement from the coverage list!";
            }

            //Add these changes to the database
            Update();

            // Rebind data to the select list.
            this.lstAvailableRequirements.DataBind();
            this.lstRequirementsCoverage.DataBind();

            Logger.LogExitingEvent(CLASS_NAME + "btnRemoveAll_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Saves the current data to the database
        /// </summary>
        protected void Update()
        {
            // Saves only for test case artifacts. For any other type the moves made by the
            // handlers are discarded.
            Logger.LogEnteringEvent(CLASS_NAME + "Update");

            //Get the handle to the Requirement
            Branonor.ElsaLix.Business.Requirement myRequirement = new Branonor.ElsaLix.Business.Requirement();

            if (ArtifactTypeEnum == ArtifactType.TestCase)
            {
                // Saves the whole covered dataset for this test case, so the database is expected
                // to match the list as it now stands.
                myRequirement.SaveCoverage(projectId, ArtifactId, this.coveredRequirementsDataSet);
            }

            Logger.LogExitingEvent(CLASS_NAME + "Update");
            Logger.Flush();
        }

        /// <summary>
        /// Loads the current data and populates the datasets
        /// </summary>
        /// <param name="dataBind">Whether to rebind the data to the controls or not</param>
        public void LoadAndBindData(bool dataBind)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "LoadAndBindData");

            // Only test cases fill the datasets. For any other type the fields stay as they were,
            // possibly null, and binding may then fail.
            if (ArtifactTypeEnum == ArtifactType.TestCase)
            {
                //Get the handle to the Requirement
                Branonor.ElsaLix.Business.Requirement myRequirement = new Branonor.ElsaLix.Business.Requirement();
                // The first argument is always 0 in these calls.
                availableRequirementsDataSet = myRequirement.RetrieveAvailableByTestCaseId(0, this.projectId, ArtifactId);
                coveredRequirementsDataSet = myRequirement.RetrieveCoveredByTestCaseId(0, this.projectId, ArtifactId);
            }

            //Bind the data
            if (dataBind)
            {
                // Binds this control and all of its children, which also resets the list
                // selections.
                this.DataBind();
            }

            Logger.LogExitingEvent(CLASS_NAME + "LoadAndBindData");
            Logger.Flush();
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent must run before base.OnInit so that Page_Load is attached before
            // the Load event is raised.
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
    /// Event arguments for Requirement Selector Confirmation Status
    /// </summary>
    public class RequirementSelectorConfirmationStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Carries whether the owner should ask for confirmation. It is mutable so a handler can
        /// change the result.
        /// </summary>
        private bool requireConfirm;

        /// <summary>
        /// Constructor for event args
        /// </summary>
        public RequirementSelectorConfirmationStatusEventArgs(bool requireConfirm)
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
