/*
 * Shows and edits one requirement, chosen by the requirementId query parameter, for the user and
 * project held in session. On first load it reads the requirement row and its lookup lists, points
 * the four sub-panel controls at the requirement, and picks the visible panel from query flags. It
 * then data binds and copies the row into the form. On every request it wires the control events;
 * the update handler re-reads the row, writes the form back and saves it. Radio buttons switch
 * between panels, and confirmation flags from the test case selector are pushed to the cancel
 * button and the list links.
 */
extern alias SystemWeb;
using System;
using System.Data;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Web.Classes;
using Branonor.ElsaLix.Web.UserControls;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// The edit details page for requirements
    /// </summary>
    public class RequirementDetails : PageLayout
    {
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.RequirementDetails::";

        /// <summary>
        /// Set on every request in Page_Load from session and the query string, and read again by
        /// the update handler.
        /// </summary>
        protected int requirementId;
        protected int projectId;
        protected int userId;

        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblRequirementName;
        protected System.Web.UI.WebControls.DataList lstRequirements;
        /// <summary>
        /// Peers and parent of the current requirement, filled only on first load before DataBind;
        /// on postbacks this and the lookup datasets below stay null.
        /// </summary>
        protected Branonor.ElsaLix.DataSets.RequirementData requirementDataSet;
        protected Branonor.ElsaLix.Web.ServerControls.LinkButtonEx btnRequirementsList;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDetailsUpdate;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDetailsCancel;
        protected DataSet importanceDataSet;
        protected DataSet scopeLevelDataSet;
        protected DataSet userDataSet;
        protected Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
        protected ValidationSummary ValidationSummary1;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtDescription;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlImportance;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlAuthor;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlScopeLevel;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlRelease;
        protected System.Web.UI.WebControls.Label lblLastUpdateDate;
        protected System.Web.UI.WebControls.Label lblCreationDate;
        protected System.Web.UI.WebControls.Panel pnlCoverage;
        protected System.Web.UI.WebControls.Panel pnlAttachments;
        protected System.Web.UI.WebControls.Panel pnlHistory;
        protected System.Web.UI.WebControls.Panel pnlCustomProperties;
        protected System.Web.UI.WebControls.RadioButton radViewCoverage;
        protected System.Web.UI.WebControls.RadioButton radViewAttachments;
        protected System.Web.UI.WebControls.RadioButton radViewHistory;
        protected System.Web.UI.WebControls.RadioButton radViewCustomProperties;
        /// <summary>
        /// Sub-panel user controls, each given the artifact type Requirement and this requirement's
        /// id on first load.
        /// </summary>
        protected ElsaLix.Web.UserControls.AttachmentPanel tstAttachmentPanel;
        protected ElsaLix.Web.UserControls.HistoryPanel tstHistoryPanel;
        protected ElsaLix.Web.UserControls.CustomPropertyPanel tstCustomPropertyPanel;
        protected ElsaLix.Web.UserControls.TestCaseSelector tstTestCaseSelector;
        
        #region Event Handlers

        /// <summary>
        /// Runs on every request before any postback control events are raised, so both the
        /// first-load setup and the event wiring here happen before a button or list handler runs.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::Page_Load");
            // The base layout's load logic runs first, before session values are read.
            base.Page_Load(sender, e);
            // Unboxing casts: if either session entry is missing, the null unbox throws a
            // NullReferenceException.
            userId = (Int32)Session["userId"];
            projectId = (Int32)Session["projectId"];

            //Get the requirement id
            requirementId = Convert.ToInt32(Request.QueryString[PARAMETER_REQUIREMENT_ID]);

            // Convert.ToInt32 returns 0 when the query parameter is absent, so a missing id
            // reaches the retrieve call as 0.
            if (!IsPostBack)
            {
                //Load initial data

                Requirement requirementAdapter = new Requirement();

                //Load the requirement by Id
                RequirementData requirementData = requirementAdapter.RetrieveById(userId, projectId, requirementId);
                // Assumes the retrieve returned at least one row; an empty table makes the [0]
                // index throw. The indent level is what selects the peers and parent below.
                string indentLevel = requirementData.Requirement[0].IndentLevel;

                //Get the lookups
                Release releaseAdapter = new Release();

                //Now get the lookups
                importanceDataSet = requirementAdapter.RetrieveImportanceLevels();
                scopeLevelDataSet = requirementAdapter.RetrieveScopeLevels();
                userDataSet = requirementAdapter.RetrieveAuthors(projectId);
                // Lookup lists for the drop-downs, loaded before DataBind so their items exist
                // when the selections are set further down.
                releaseDataSet = releaseAdapter.RetrieveByProjectId(projectId, true);
                //Retrieve the sibilings and the parent
                requirementDataSet = requirementAdapter.RetrievePeersAndParent(userId, projectId, indentLevel, false);

                //Prepare the sub-panels
                tstTestCaseSelector.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Requirement;
                tstTestCaseSelector.ArtifactId = requirementId;
                tstAttachmentPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Requirement;
                tstAttachmentPanel.ArtifactId = requirementId;
                // The attachment and custom property panels get the message label's ID, whereas
                // the test case selector later gets the label object itself.
                tstAttachmentPanel.MessageControlName = lblMessage.ID;
                tstCustomPropertyPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Requirement;
                tstCustomPropertyPanel.ArtifactId = requirementId;
                tstCustomPropertyPanel.MessageControlName = lblMessage.ID;
                tstHistoryPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Requirement;
                tstHistoryPanel.ArtifactId = requirementId;

                //Setup the sub-panels
                if (Request.QueryString[PARAMETER_VIEW_ATTACHMENTS] == PARAMETER_VALUE_TRUE)
                {
                    //Attachments
                    radViewAttachments.Checked = true;
                    // Each of the three query flags is tested on its own, so several can be true
                    // at once; for example viewAttachments=true&viewHistory=true shows both panels
                    // with both radios checked.
                    pnlAttachments.Visible = true;
                }
                else
                {
                    radViewAttachments.Checked = false;
                    pnlAttachments.Visible = false;
                }
                if (Request.QueryString[PARAMETER_VIEW_HISTORY] == PARAMETER_VALUE_TRUE)
                {
                    //History
                    radViewHistory.Checked = true;
                    pnlHistory.Visible = true;
                }
                else
                {
                    radViewHistory.Checked = false;
                    pnlHistory.Visible = false;
                }
                if (Request.QueryString[PARAMETER_VIEW_CUSTOM_PROPERTIES] == PARAMETER_VALUE_TRUE)
                {
                    //Custom Properties
                    radViewCustomProperties.Checked = true;
                    pnlCustomProperties.Visible = true;
                    // On this path the custom property panel is loaded twice, once here and once
                    // after the page-wide DataBind below.
                    tstCustomPropertyPanel.LoadAndBindData();
                }
                else
                {
                    radViewCustomProperties.Checked = false;
                    pnlCustomProperties.Visible = false;
                }
                // Coverage is shown only when none of the three flags equals the true value, so a
                // URL with no panel flags opens the coverage panel.
                if ((Request.QueryString[PARAMETER_VIEW_HISTORY] != PARAMETER_VALUE_TRUE) && (Request.QueryString[PARAMETER_VIEW_ATTACHMENTS] != PARAMETER_VALUE_TRUE) && (Request.QueryString[PARAMETER_VIEW_CUSTOM_PROPERTIES] != PARAMETER_VALUE_TRUE))
                {
                    //Coverage is default panel
                    radViewCoverage.Checked = true;
                    pnlCoverage.Visible = true;
                }
                else
                {
                    radViewCoverage.Checked = false;
                    pnlCoverage.Visible = false;
                }


                // Binds the page and its child controls, creating the drop-down items and the
                // requirement list items that the selection code and the later confirmation reset
                // rely on.
                DataBind();

                //Need to do a separate databind for the custom properties panel as it sits inside the update panel
                if (Request.QueryString[PARAMETER_VIEW_CUSTOM_PROPERTIES] == PARAMETER_VALUE_TRUE)
                {
                    // Runs after the page-wide DataBind above, so this load is the last one
                    // applied to the panel on this request.
                    tstCustomPropertyPanel.LoadAndBindData();
                }


                //Display the name and dates of the item
                lblRequirementName.Text = requirementData.Requirement[0].Name + " (RQ" + String.Format(FORMAT_ID, requirementData.Requirement[0].RequirementId) + ")";
                // The label shows the name as stored plus the formatted id, e.g. "Login (RQ…)".
                lblCreationDate.Text = String.Format(FORMAT_DATE, requirementData.Requirement[0].CreationDate);
                lblLastUpdateDate.Text = String.Format(FORMAT_DATE, requirementData.Requirement[0].LastUpdateDate);

                //Fill in the values
                txtName.Text = HttpUtility.HtmlDecode(requirementData.Requirement[0].Name);
                // The scope level value must match an existing item; unlike author and release,
                // this assignment has no catch around it.
                ddlScopeLevel.SelectedValue = requirementData.Requirement[0].ScopeLevelId.ToString();
                try
                {
                    // If the stored author id is not among the bound items, the SelectedValue
                    // setter throws and the catch leaves the list's current selection.
                    ddlAuthor.SelectedValue = requirementData.Requirement[0].AuthorId.ToString();
                }
                catch (Exception exception)
                {
                    exception = exception;
                }
                // Name and description are stored HTML-encoded, since the update handler encodes
                // them, so they are decoded for editing; stored "a &amp; b" shows as "a & b" and
                // is encoded again on save.
                if (requirementData.Requirement[0].IsDescriptionNull())
                {
                    txtDescription.Text = "";
                }
                else
                {
                    txtDescription.Text = HttpUtility.HtmlDecode(requirementData.Requirement[0].Description);
                }
                if (requirementData.Requirement[0].IsImportanceIdNull())
                {
                    // Selects the empty-valued item, which the update handler maps back to a null
                    // importance.
                    ddlImportance.SelectedValue = "";
                }
                else
                {
                    ddlImportance.SelectedValue = requirementData.Requirement[0].ImportanceId.ToString();
                }
                if (requirementData.Requirement[0].IsReleaseIdNull())
                {
                    ddlRelease.SelectedValue = "";
                }
                else
                {
                    try
                    {
                        // As with author, a release id missing from the bound list is swallowed
                        // and the default selection stays.
                        ddlRelease.SelectedValue = requirementData.Requirement[0].ReleaseId.ToString();
                    }
                    catch (Exception exception)
                    {
                        exception = exception;
                    }
                }

                //Setup the cancel button confirmation status based on associations
                UpdateConfirmationStatus(false);
            }

            //Setup the test selector
            tstTestCaseSelector.UpdateConfirmationStatus += new ElsaLix.Web.UserControls.TestCaseSelectorConfirmationStatus(tstTestCaseSelector_UpdateConfirmationStatus);
            // Event subscriptions are not kept between requests because each request builds a new
            // page instance, so they are attached here on every request.
            tstTestCaseSelector.MessageLabelHandle = lblMessage;

            //Add checked changed events to the radio buttons
            radViewAttachments.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            // All four radios share one handler, which reads the current Checked states rather
            // than the sender.
            radViewCoverage.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            radViewHistory.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            radViewCustomProperties.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);

            //Wire up the events
            btnRequirementsList.Click += new EventHandler(btnRequirementsList_Click);
            lstRequirements.ItemCommand += new DataListCommandEventHandler(lstRequirements_ItemCommand);
            btnDetailsCancel.Click += new ImageClickEventHandler(btnCancel_Click);
            btnDetailsUpdate.Click += new System.Web.UI.ImageClickEventHandler(this.btnDetailsUpdate_Click);

            // The custom property panel's cancel button reuses the page's cancel handler and
            // redirects to the requirements list.
            tstCustomPropertyPanel.CancelButtonClick += new ImageClickEventHandler(btnCancel_Click);

            // Cleared during load, before postback handlers run, so only messages set later in
            // this request are shown.
            lblMessage.Text = "";

            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::Page_Load");
            Logger.Flush();
        }

        /// <summary>
        /// Builds the redirect URL from the clicked item: the command name is the target page and
        /// the argument is the requirement id. For example, with command "X.aspx", argument "12"
        /// and History checked, the URL is "X.aspx?requirementId=12&amp;viewHistory=true".
        /// int.Parse throws if the argument is not numeric.
        /// </summary>
        private void lstRequirements_ItemCommand(object source, DataListCommandEventArgs e)
        {
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::lstRequirements_ItemCommand");

            //Get the target page and the selected requirement
            string targetPage = e.CommandName;
            int newSelection = (int.Parse((string)e.CommandArgument));

            //Include the parameters to specify which panel to select
            string panelParameters = "";
            // Carries the current panel over to the next page; coverage adds no flag because it is
            // the default when none is present.
            if (radViewAttachments.Checked)
            {
                panelParameters = "&viewAttachments=true";
            }
            else if (radViewHistory.Checked)
            {
                panelParameters = "&viewHistory=true";
            }
            else if (radViewCustomProperties.Checked)
            {
                panelParameters = "&viewCustomProperties=true";
            }

            Response.Redirect(targetPage + "?requirementId=" + newSelection.ToString() + panelParameters);

            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::lstRequirements_ItemCommand");
            Logger.Flush();
        }

        /// <summary>
        /// Leaves the details page for the requirements list.
        /// </summary>
        private void btnRequirementsList_Click(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::btnRequirementsList_Click");
            Response.Redirect("Requirements.aspx");
            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::btnRequirementsList_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Validators have already run when this handler fires; if any failed, nothing is saved.
        /// </summary>
        private void btnDetailsUpdate_Click(object sender, ImageClickEventArgs e)
        {
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::btnDetailsUpdate_Click");

            userId = (Int32)Session["userId"];
            projectId = (Int32)Session["projectId"];
            Branonor.ElsaLix.Business.Requirement requirementAdapter = new Branonor.ElsaLix.Business.Requirement();
            requirementId = Convert.ToInt32(Request.QueryString[PARAMETER_REQUIREMENT_ID]);

            //Retrieve the requirement
            requirementDataSet = requirementAdapter.RetrieveById(userId, projectId, requirementId);

            //Update the information
            requirementDataSet.Requirement[0].Name = HttpUtility.HtmlEncode(txtName.Text);
            // Scope level and author must hold numeric selections; int.Parse throws on an empty or
            // non-numeric value.
            requirementDataSet.Requirement[0].ScopeLevelId = int.Parse(ddlScopeLevel.SelectedValue);
            requirementDataSet.Requirement[0].AuthorId = int.Parse(ddlAuthor.SelectedValue);
            // An empty selection stores a null importance; release and description below follow
            // the same rule.
            if (ddlImportance.SelectedValue == "")
            {
                requirementDataSet.Requirement[0].SetImportanceIdNull();
            }
            else
            {
                requirementDataSet.Requirement[0].ImportanceId = int.Parse(ddlImportance.SelectedValue);
            }
            if (ddlRelease.SelectedValue == "")
            {
                requirementDataSet.Requirement[0].SetReleaseIdNull();
            }
            else
            {
                requirementDataSet.Requirement[0].ReleaseId = int.Parse(ddlRelease.SelectedValue);
            }
            // Only an exactly empty string becomes null; whitespace-only text is encoded and
            // stored.
            if (txtDescription.Text == "")
            {
                requirementDataSet.Requirement[0].SetDescriptionNull();
            }
            else
            {
                requirementDataSet.Requirement[0].Description = HttpUtility.HtmlEncode(txtDescription.Text);
            }

            //Update the requirement
            requirementAdapter.Update(userId, projectId, requirementDataSet);

            //We need to force the test-case panel to re-load so we can see a comment if there are 
            //pending confirmations
            tstTestCaseSelector.LoadAndBindData(true);
            // Reloads the history panel once the save has completed.
            tstHistoryPanel.LoadAndBindData();

            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::btnDetailsUpdate_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Handles the page's cancel button and the custom property panel's cancel button alike.
        /// </summary>
        private void btnCancel_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::btnCancel_Click");
            Response.Redirect("Requirements.aspx");
            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::btnCancel_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Checks the radios in a fixed order (coverage, attachments, custom properties), and falls
        /// to history when none of those three is checked, even if History is also unchecked. When
        /// a switch makes two radios raise CheckedChanged, each call reads the same states and ends
        /// in the same branch. Only the chosen panel's data is loaded.
        /// </summary>
        private void radViewSelection_CheckedChanged(object sender, System.EventArgs e)
        {
            //Unchecks the other three and check the requested one
            if (radViewCoverage.Checked)
            {
                //Coverage
                radViewCoverage.Checked = true;
                radViewAttachments.Checked = false;
                radViewHistory.Checked = false;
                radViewCustomProperties.Checked = false;
                pnlCoverage.Visible = true;
                pnlAttachments.Visible = false;
                pnlHistory.Visible = false;
                pnlCustomProperties.Visible = false;
                //Load coverage
                tstTestCaseSelector.LoadAndBindData(true);
            }
            else if (radViewAttachments.Checked)
            {
                //Attachments
                radViewCoverage.Checked = false;
                radViewAttachments.Checked = true;
                radViewHistory.Checked = false;
                radViewCustomProperties.Checked = false;
                pnlCoverage.Visible = false;
                pnlAttachments.Visible = true;
                pnlHistory.Visible = false;
                pnlCustomProperties.Visible = false;
                //Load attachments
                tstAttachmentPanel.LoadAndBindData();
            }
            else if (radViewCustomProperties.Checked)
            {
                //Custom Properties
                radViewCoverage.Checked = false;
                radViewAttachments.Checked = false;
                radViewHistory.Checked = false;
                radViewCustomProperties.Checked = true;
                pnlCoverage.Visible = false;
                pnlAttachments.Visible = false;
                pnlHistory.Visible = false;
                pnlCustomProperties.Visible = true;
                //Load custom properties
                tstCustomPropertyPanel.LoadAndBindData();
            }
            else
            {
                //History
                radViewCoverage.Checked = false;
                radViewAttachments.Checked = false;
                radViewHistory.Checked = true;
                radViewCustomProperties.Checked = false;
                pnlCoverage.Visible = false;
                pnlAttachments.Visible = false;
                pnlHistory.Visible = true;
                pnlCustomProperties.Visible = false;
                //Load history
                tstHistoryPanel.LoadAndBindData();
            }

        }

        /// <summary>
        /// Called whenever a coverage mapping is updated  -- prompts user to confirm before exiting
        /// </summary>
        /// <param name="e"></param>
        private void tstTestCaseSelector_UpdateConfirmationStatus(ElsaLix.Web.UserControls.TestCaseSelectorConfirmationStatusEventArgs e)
        {
            // Forwards the selector's flag, so any change in coverage mapping updates the exit
            // confirmations.
            UpdateConfirmationStatus(e.RequireConfirm);
        }

        /// <summary>
        /// Called whenever a test coverage mapping is updated to force confirmation on exit
        /// </summary>
        /// <param name="requireConfirm"></param>
        private void UpdateConfirmationStatus(bool requireConfirm)
        {
            // Called with false on first load after DataBind, and afterwards with the selector's
            // flag.
            Logger.LogEnteringEvent("Branonor.ElsaLix.Web.RequirementDetails::UpdateConfirmationStatus");

            //First the cancel button
            {
                btnDetailsCancel.Confirmation = requireConfirm;
            }

            //Now the information links
            for (int i = 0; i < lstRequirements.Items.Count; i++)
            {
                // Assumes the link is the fourth control in each list item's template; a different
                // control at that index makes the cast throw an InvalidCastException.
                Branonor.ElsaLix.Web.ServerControls.LinkButtonEx lnkItem = (Branonor.ElsaLix.Web.ServerControls.LinkButtonEx)lstRequirements.Items[i].Controls[3];
                lnkItem.Confirmation = requireConfirm;
            }

            Logger.LogExitingEvent("Branonor.ElsaLix.Web.RequirementDetails::UpdateConfirmationStatus");
            Logger.Flush();
        }
        #endregion

        #region Web Form Designer generated code

        /// <summary>
        /// Override the OnInit method for the page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent attaches Page_Load to the Load event before the base
            // initialization runs.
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
}
