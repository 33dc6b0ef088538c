using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Business=Branonor.ElsaLix.Business;
using Common = Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
    /// <summary>
    /// This user control allows the selection of releases for the different artifact types such as test casesetc.
    /// </summary>
    public class ReleaseSelector : ArtifactUserControlBase
    {
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.ReleaseSelector::";

        protected ListBoxEx lstAvailableReleases;
        protected ListBoxEx lstMappedReleases;
        protected ImageButtonEx btnAdd;
        protected ImageButtonEx btnRemove;
        protected ImageButtonEx btnRemoveAll;

        protected ReleaseData availableReleasesDataSet;
        protected ReleaseData mappedReleasesDataSet;
        protected Label messageLabelHandle;
        protected HtmlGenericControl divTestCaseLegend;
        protected int projectId;
        protected int userId;

        public event ReleaseSelectorConfirmationStatus UpdateConfirmationStatus;

        public Label MessageLabelHandle
        {
            set
            {
                messageLabelHandle = value;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "Page_Load";

            Common.Logger.LogEnteringEvent(METHOD_NAME);
            
            //Store the user and project
            userId = (int)Session["userId"];
            // Session must hold int values for "userId" and "projectId"; a missing value fails the
            // unboxing cast.
            projectId = (int)Session["projectId"];

            //Load and databind
            if (!IsPostBack)
            {
                //Display the legend for test cases
                if (this.ArtifactTypeEnum == Business.DataAccess.ArtifactType.TestCase)
                {
                    this.divTestCaseLegend.Visible = true;
                }
              
                //Bind
                LoadAndBindData(true);
            }

            //Add the event handlers
            lstMappedReleases.DoubleClick += new System.EventHandler(this.lstMappedReleases_DoubleClick);
            btnAdd.Click += new System.Web.UI.ImageClickEventHandler(this.btnAdd_Click);
            btnRemove.Click += new System.Web.UI.ImageClickEventHandler(this.btnRemove_Click);
            btnRemoveAll.Click += new System.Web.UI.ImageClickEventHandler(this.btnRemoveAll_Click);

            // The hosting page's minimum project role is applied to all three buttons on each
            // request.
            btnAdd.MinimumProjectRoleId = this.MinimumProjectRoleId;
            btnRemove.MinimumProjectRoleId = this.MinimumProjectRoleId;
            btnRemoveAll.MinimumProjectRoleId = this.MinimumProjectRoleId;

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        /// <summary>
        /// Called when an item in the mapped list is double-clicked
        /// </summary>
        private void lstMappedReleases_DoubleClick(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "lstMappedReleases_DoubleClick";

           Common.Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect to the release details screen
            //Get the currently selected id
            int releaseId = Int32.Parse(lstMappedReleases.SelectedValue);
            Response.Redirect("ReleaseDetails.aspx?releaseId=" + releaseId.ToString() + "&viewCoverage=true");

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        private void btnAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnAdd_Click";

            Common.Logger.LogEnteringEvent(METHOD_NAME);

            //Reload the current mappings
            this.LoadAndBindData(false);
            Business.Release releaseAdapter = new Business.Release();

            //Go through each selected available release, remove it from the available list,
            //and add it to the mapped list. We don't use a foreach because after removing,
            //the original selection is lost
            for (int index = 0; index < lstAvailableReleases.Items.Count; index++)
            {
                if (lstAvailableReleases.Items[index].Selected)
                {
                    //Now add the coverage
                    int releaseId = Int32.Parse(lstAvailableReleases.Items[index].Value);
                    // Dataset order here is available first, mapped second. RemoveCoverage below
                    // takes them the other way round.
                    releaseAdapter.AddCoverage(releaseId, availableReleasesDataSet, mappedReleasesDataSet);
                }
            }
            // The mappings are saved before the lists are rebound, so the display reflects what
            // was stored.
            Update();
            //Now rebind the lists
            lstAvailableReleases.DataBind();
            lstMappedReleases.DataBind();

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        private void btnRemove_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnRemove_Click";

            Common.Logger.LogEnteringEvent(METHOD_NAME);

            this.LoadAndBindData(false);

            Business.Release releaseAdapter = new Business.Release();

            try
            {
                for (int index = 0; index < lstMappedReleases.Items.Count; index++)
                {
                    if (lstMappedReleases.Items[index].Selected)
                    {
                        //Now remove the coverage
                        int releaseId = Int32.Parse(lstMappedReleases.Items[index].Value);
                        releaseAdapter.RemoveCoverage(releaseId, mappedReleasesDataSet, availableReleasesDataSet);
                    }
                }
            }
            catch (Business.TestCaseFolderCoverageNotAllowed)
            {
                // The host must supply MessageLabelHandle before a removal can reach this line.
                messageLabelHandle.Text = "You cannot remove a test folder from the coverage list!";
            }

            Update();

            //Now rebind the lists
            lstAvailableReleases.DataBind();
            lstMappedReleases.DataBind();

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        private void btnRemoveAll_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnRemoveAll_Click";

            Common.Logger.LogEnteringEvent(METHOD_NAME);

            this.LoadAndBindData(false);

            Business.Release releaseAdapter = new Business.Release();

            try
            {
                // Remove All ignores selection and processes every mapped item.
                for (int index = 0; index < lstMappedReleases.Items.Count; index++)
                {
                    //Remove it from the mapped releases list
                    int releaseId = Int32.Parse(lstMappedReleases.Items[index].Value);
                    releaseAdapter.RemoveCoverage(releaseId, mappedReleasesDataSet, availableReleasesDataSet);
                }
            }
            catch (Business.TestCaseFolderCoverageNotAllowed)
            {
                messageLabelHandle.Text = "You cannot remove a test folder from the coverage list!";
            }

            Update();

            //Now rebind the lists
            lstAvailableReleases.DataBind();
            lstMappedReleases.DataBind();

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        /// <summary>
        /// Saves all the release mappings to the database
        /// </summary>
        protected void Update()
        {
            const string METHOD_NAME = CLASS_NAME + "Update";

            Common.Logger.LogEnteringEvent(METHOD_NAME);

            Business.Release releaseAdapter = new Business.Release();
            // Only test cases are saved; for any other artifact type this method writes nothing.
            if (this.ArtifactTypeEnum == Business.DataAccess.ArtifactType.TestCase)
            {
                releaseAdapter.SaveTestCoverage(projectId, ArtifactId, mappedReleasesDataSet);
            }

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }

        /// <summary>
        /// Loads and databinds up the list
        /// </summary>
        public void LoadAndBindData(bool dataBind)
        {
            const string METHOD_NAME = CLASS_NAME + "LoadAndBindData";

            Common.Logger.LogEnteringEvent(METHOD_NAME);

            // Only test cases load data; for any other artifact type both datasets keep their
            // previous values.
            if (this.ArtifactTypeEnum == Business.DataAccess.ArtifactType.TestCase)
            {
                Business.Release releaseCollection = new Business.Release();
                availableReleasesDataSet = releaseCollection.RetrieveAvailableByTestCaseId(projectId, this.ArtifactId);
                mappedReleasesDataSet = releaseCollection.RetrieveMappedByTestCaseId(projectId, this.ArtifactId);
            }
            if (dataBind)
            {
                // Binds the whole control and all its children; button handlers instead rebind
                // just the two lists.
                this.DataBind();
            }

            Common.Logger.LogExitingEvent(METHOD_NAME);
            Common.Logger.Flush();
        }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }

    /// <summary>
    /// Used to notify the page hosting the selector that the visibility has changed
    /// and it may need to update its status
    /// </summary>
    public class ReleaseSelectorConfirmationStatusEventArgs : EventArgs
    {
        bool requireConfirm;

        public ReleaseSelectorConfirmationStatusEventArgs(bool requireConfirm)
        {
            this.requireConfirm = requireConfirm;
        }
        public bool RequireConfirm
        {
            get
            {
                return requireConfirm;
            }
            set
            {
                requireConfirm = value;
            }
        }
    }
}
