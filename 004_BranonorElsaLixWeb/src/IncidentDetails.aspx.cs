extern alias SystemWeb;
using System;
using System.Collections;
using System.Data;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// This class handles the retrieving and updating of the details associated with
	/// a single incident 
	/// </summary>
	public class IncidentDetails : PageLayout
	{
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.IncidentDetails::";

        #region Class Constants

        protected const string ViewStateKey_IncidentId = "IncidentId";
        protected const string ViewStateKey_IncidentListDataSet = "IncidentListDataSet";

        #endregion

        #region Page Property Accessors

        /// <summary>
        /// Used to store the main dataset used for the incidents
        /// </summary>
        public DataSet IncidentListDataSet
        {
            get
            {
                return (DataSet)ViewState[ViewStateKey_IncidentListDataSet];
            }
            set
            {
                ViewState[ViewStateKey_IncidentListDataSet] = value;
            }
        }

        /// <summary>
        /// The incident id to use on this page
        /// </summary>
        public int IncidentId
        {
            get
            {
                return (int)ViewState[ViewStateKey_IncidentId];
            }
            set
            {
                ViewState[ViewStateKey_IncidentId] = value;
            }
        }

        #endregion
        #region Properties and Constructor

        //Controls
        protected ServerControls.ImageButtonEx btnFind;
        protected TextBox txtName;
        protected ServerControls.ImageButtonEx btnFirst;
        protected ServerControls.ImageButtonEx btnPrevious;
        protected ServerControls.ImageButtonEx btnNext;
        protected ServerControls.ImageButtonEx btnLast;
        protected ServerControls.LabelEx lblMessage;
        protected ServerControls.DropDownListEx ddlIncidentType;
        protected ServerControls.DropDownListEx ddlOpener;
        protected ServerControls.DropDownListEx ddlIncidentStatus;
        protected ServerControls.DropDownListEx ddlPriority;
        protected ServerControls.DropDownListEx ddlSeverity;
        protected ServerControls.DropDownListEx ddlOwner;
        protected ServerControls.DropDownListEx ddlDetectedRelease;
        protected ServerControls.DropDownListEx ddlResolvedRelease;
        protected ServerControls.DropDownListEx ddlVerifiedRelease;
        protected Button btnPaste;
        protected ServerControls.LabelEx lblDateFormat;
        protected UserControls.AttachmentPanel tstAttachmentPanel;

        //FieldData
        protected IncidentData incidentDataSet;
        protected IncidentData incidentTypeDataSet;
        protected IncidentData incidentStatusDataSet;
        protected IncidentData incidentPriorityDataSet;
        protected IncidentData incidentSeverityDataSet;
        protected DataSet userDataSet;
        protected ReleaseData releaseDataSet;
        protected ReleaseData activeReleaseDataSet;

        //Objects
        protected Incident incident; //The incident business object
        protected Workflow workflow;    //The workflow business object

        //Controls
        protected ServerControls.LabelEx lblCreationDate;
        protected System.Web.UI.WebControls.TextBox txtClosedDate;
        protected ServerControls.LabelEx lblLastUpdateDate;
        protected ServerControls.TextBoxEx txtDescription;
        protected ServerControls.TextBoxEx txtResolution;
        protected ServerControls.ImageButtonEx btnUpdate;
        protected ServerControls.ImageButtonEx btnInsert;
        protected ServerControls.ImageButtonEx btnCancel;
        protected System.Web.UI.WebControls.TextBox txtIncidentId;
        protected Branonor.ElsaLix.Web.UserControls.HistoryPanel tstHistoryPanel;
        protected System.Web.UI.WebControls.RadioButton radViewHistory;
        protected System.Web.UI.WebControls.Panel pnlHistory;
        protected Branonor.ElsaLix.Web.UserControls.CustomPropertyPanel tstCustomPropertyPanel;
        protected System.Web.UI.WebControls.RadioButton radViewCustomProperties;
        protected System.Web.UI.WebControls.Panel pnlCustomProperties;

        //Other Fields
        protected int projectId;
        protected int userId;
        protected int testRunId;
        protected int projectRoleId;
        protected int releaseId;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected CompareValidator CompareValidator1;
        protected ServerControls.LinkButtonEx btnTestRunStep;
        protected ServerControls.LabelEx lblTestRunStep;
        protected System.Web.UI.WebControls.RadioButton radViewDescription;
        protected System.Web.UI.WebControls.RadioButton radViewAttachments;
        protected System.Web.UI.WebControls.Panel pnlDescription;
        protected System.Web.UI.WebControls.Panel pnlAttachments;
        protected ServerControls.LabelEx lblName;
        protected ServerControls.LabelEx lblIncidentType;
        protected ServerControls.LabelEx lblOpener;
        protected ServerControls.LabelEx lblIncidentStatus;
        protected ServerControls.LabelEx lblDetectedRelease;
        protected ServerControls.LabelEx lblResolvedRelease;
        protected ServerControls.LabelEx lblPriority;
        protected ServerControls.LabelEx lblVerifiedRelease;
        protected ServerControls.LabelEx lblSeverity;
        protected ServerControls.LabelEx lblOwner;
        protected ServerControls.LabelEx lblClosedDate;
        protected ServerControls.LabelEx lblDescription;
        protected ServerControls.LabelEx lblResolution;
        protected RequiredFieldValidator vldName;
        protected RequiredFieldValidator vldDetectedRelease;
        protected RequiredFieldValidator vldResolvedRelease;
        protected RequiredFieldValidator vldPriority;
        protected RequiredFieldValidator vldVerifiedRelease;
        protected RequiredFieldValidator vldSeverity;
        protected RequiredFieldValidator vldOwner;
        protected RequiredFieldValidator vldClosedDate;
        protected RequiredFieldValidator vldDescription;
        protected RequiredFieldValidator vldResolution;
        protected LinkButton btnIncidentList;

        #endregion

        #region Primary Event Handlers

        #region Page Loader

        /// <summary>
        /// The loading event handler, executed each time the page is loaded
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "Page_Load";
            Logger.LogEnteringEvent(METHOD_NAME);

            base.Page_Load(sender, e);

            //Get the common session variables we need
            userId = (int)(Session["userId"]);
            projectId = (int)(Session["projectId"]);
            projectRoleId = (int)Session[SESSION_PROJECT_ROLE_ID];

            //Create the requisite business objects
            incident = new Incident();
            workflow = new Workflow();

            //Make sure that the message is empty
            lblMessage.Text = "";

            //See if we have a testRunId
            //Store the value in the testRunId field
            if (Request.QueryString[PARAMETER_TEST_RUN_ID] == null)
            {
                testRunId = -1;
            }
            else
            {
                if (Request.QueryString[PARAMETER_TEST_RUN_ID] == "")
                {
                    testRunId = -1;
                }
                else
                {
                    testRunId = Int32.Parse(Request.QueryString[PARAMETER_TEST_RUN_ID]);
                }
            }

            //See if we have a releaseId
            //Store the value in the releaseId field
            if (Request.QueryString[PARAMETER_RELEASE_ID] == null)
            {
                releaseId = -1;
            }
            else
            {
                if (Request.QueryString[PARAMETER_RELEASE_ID] == "")
                {
                    releaseId = -1;
                }
                else
                {
                    releaseId = Int32.Parse(Request.QueryString[PARAMETER_RELEASE_ID]);
                }
            }

            //Set up the event handlers
            this.btnIncidentList.Click += new EventHandler(btnIncidentList_Click);
            this.btnTestRunStep.Click += new EventHandler(btnTestRunStep_Click);
            this.btnFind.Click += new ImageClickEventHandler(btnFind_Click);
            this.btnFirst.Click += new ImageClickEventHandler(btnFirst_Click);
            this.btnPrevious.Click += new ImageClickEventHandler(btnPrevious_Click);
            this.btnNext.Click += new ImageClickEventHandler(btnNext_Click);
            this.btnLast.Click += new ImageClickEventHandler(btnLast_Click);
            this.btnUpdate.Click += new ImageClickEventHandler(btnUpdate_Click);
            this.btnInsert.Click += new ImageClickEventHandler(btnInsert_Click);
            this.btnCancel.Click += new ImageClickEventHandler(btnCancel_Click);
            this.btnTestRunStep.Click += new EventHandler(btnTestRunStep_Click);
            this.ddlIncidentStatus.SelectedIndexChanged += new EventHandler(ddlIncidentStatus_SelectedIndexChanged);
            this.ddlIncidentType.SelectedIndexChanged += new EventHandler(ddlIncidentType_SelectedIndexChanged);
            this.radViewAttachments.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            this.radViewDescription.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            this.radViewHistory.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);
            this.radViewCustomProperties.CheckedChanged += new EventHandler(radViewSelection_CheckedChanged);

            //Create the new DataSets
            if (!IsPostBack)
            {
                //Set the date format text
                lblDateFormat.Text = "(" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower() + ")";

                //Store the incidentId in the view state so that it
                //is available across post backs.
                if (Request.QueryString[PARAMETER_INCIDENT_ID] == null)
                {
                    this.IncidentId = -1;
                }
                else
                {
                    if (Request.QueryString[PARAMETER_INCIDENT_ID] == "")
                    {
                        this.IncidentId = -1;
                    }
                    else
                    {
                        this.IncidentId = Int32.Parse(Request.QueryString[PARAMETER_INCIDENT_ID]);

                        //An incident of another project is not shown in this one
                        if (incident.RetrieveById(this.IncidentId).Incident[0].ProjectId != projectId)
                        {
                            this.IncidentId = -1;
                            lblMessage.Text = "No such Incident ID exists in the system";
                        }
                    }
                }

                if (IncidentId == -1)
                {
                    //Create a new incident
                    this.radViewDescription.Checked = true;
                    this.radViewAttachments.Checked = false;
                    this.pnlDescription.Style["display"] = "block";
                    this.pnlAttachments.Visible = true;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = true;
                    this.pnlCustomProperties.Style["display"] = "block";
                }
                else
                {
                    //Select an existing incident
                    this.radViewDescription.Checked = true;
                    this.radViewAttachments.Checked = false;
                    this.pnlDescription.Style["display"] = "block";
                    this.pnlAttachments.Visible = false;
                    this.radViewHistory.Checked = false;
                    this.pnlHistory.Visible = false;
                    this.radViewCustomProperties.Checked = false;
                    this.pnlCustomProperties.Style["display"] = "none";
                }

                //Create the datasets object that will store the traversal datasets
                IncidentListDataSet = new DataSet();

                //Set the Attachment Panel properties (the rest are generic)
                this.tstAttachmentPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Incident;
                this.tstAttachmentPanel.ArtifactId = IncidentId;
                this.tstAttachmentPanel.MessageControlName = lblMessage.ID;
                this.tstAttachmentPanel.CustomUploadControl = true;

                //Set the History panel properties
                this.tstHistoryPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Incident;
                this.tstHistoryPanel.ArtifactId = IncidentId;

                //Set the Custom Properties panel properties
                this.tstCustomPropertyPanel.ArtifactTypeEnum = Branonor.ElsaLix.Business.DataAccess.ArtifactType.Incident;
                this.tstCustomPropertyPanel.ArtifactId = IncidentId;
                this.tstCustomPropertyPanel.CustomUpdateControl = true;

                //Load and bind all the necessary datasets
                LoadAndBindData();
            }

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        #endregion

        #region Button Event Handlers

        /// <summary>
        /// This function handles the event raised when the test run step link is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestRunStep_Click(Object sender, EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnTestRunStep_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Create the test run business object
            TestRun testRunObject = new TestRun();

            //We need to get the testRunId first
            int testRunStepId = Int32.Parse(this.btnTestRunStep.CommandArgument);
            int testRunId = testRunObject.GetTestRunIdForTestRunStepId(testRunStepId);

            //Redirect the user back to the test case details
            Response.Redirect("TestRunDetails.aspx?testRunId=" + testRunId.ToString(), true);
            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// This function handles the event raised when the Incident List button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIncidentList_Click(Object sender, EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnIncidentList_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect the user back to the list
            if (testRunId != -1)
            {
                //If we have a test run, return to it
                Response.Redirect("TestRunDetails.aspx?testRunId=" + testRunId.ToString(), true);
            }
            else
            {
                if (releaseId != -1)
                {
                    //If we have a release, return to it
                    Response.Redirect("ReleaseDetails.aspx?releaseId=" + releaseId.ToString(), true);
                }
                else
                {
                    //Otherwise return to the incident list
                    Response.Redirect("IncidentList.aspx", true);
                }
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// This function handles the event raised when the Cancel button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnCancel_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Redirect the user back to the list
            if (testRunId != -1)
            {
                //If we have a test run, return to it
                Response.Redirect("TestRunDetails.aspx?testRunId=" + testRunId.ToString(), true);
            }
            else
            {
                if (releaseId != -1)
                {
                    //If we have a release, return to it
                    Response.Redirect("ReleaseDetails.aspx?releaseId=" + releaseId.ToString(), true);
                }
                else
                {
                    //Otherwise return to the incident list
                    Response.Redirect("IncidentList.aspx", true);
                }
            }

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Find button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnFind_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Try and find another incident
            if (this.txtIncidentId.Text != "")
            {
                //Try and get the incident Id
                try
                {
                    //Attempt to parse the text given into an incident Id
                    this.IncidentId = Int32.Parse(this.txtIncidentId.Text);

                    //An incident of another project is not shown in this one
                    if (incident.RetrieveById(this.IncidentId).Incident[0].ProjectId != projectId)
                    {
                        this.IncidentId = -1;
                        lblMessage.Text = "No such Incident ID exists in the system";
                    }
                }
                catch (FormatException ex)
                {
                    this.IncidentId = -1;

                    //Display a message
                    lblMessage.Text = "No such Incident ID exists in the system";
                }
            }
            else
            {
                this.IncidentId = -1;
            }

            //Load and bind all the necessary datasets
            LoadAndBindData();

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Update button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnUpdate_Click";
            if (!this.IsValid)
                return;

            Logger.LogEnteringEvent(METHOD_NAME);

            //Get the whole incident DataSet
            this.incidentDataSet = incident.RetrieveById(this.IncidentId);

            DataRow existingIncidentRow = incidentDataSet.Incident.Rows[0];
            //Update the fields
            existingIncidentRow["IncidentTypeId"] = Int32.Parse(this.ddlIncidentType.SelectedItem.Value);
            existingIncidentRow["IncidentStatusId"] = Int32.Parse(this.ddlIncidentStatus.SelectedItem.Value);
            existingIncidentRow["Name"] = HttpUtility.HtmlEncode(this.txtName.Text);
            existingIncidentRow["Description"] = HttpUtility.HtmlEncode(this.txtDescription.Text);
            existingIncidentRow["OpenerId"] = Int32.Parse(this.ddlOpener.SelectedItem.Value);

            if (this.ddlPriority.SelectedItem.Value == "")
            {
                existingIncidentRow["PriorityId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["PriorityId"] = Int32.Parse(this.ddlPriority.SelectedItem.Value);
            }

            if (this.ddlSeverity.SelectedItem.Value == "")
            {
                existingIncidentRow["SeverityId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["SeverityId"] = Int32.Parse(this.ddlSeverity.SelectedItem.Value);
            }

            if (this.ddlOwner.SelectedItem.Value == "")
            {
                existingIncidentRow["OwnerId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["OwnerId"] = Int32.Parse(this.ddlOwner.SelectedItem.Value);
            }

            if (this.ddlDetectedRelease.SelectedItem.Value == "")
            {
                existingIncidentRow["DetectedReleaseId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["DetectedReleaseId"] = Int32.Parse(this.ddlDetectedRelease.SelectedValue);
            }

            if (this.ddlResolvedRelease.SelectedItem.Value == "")
            {
                existingIncidentRow["ResolvedReleaseId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["ResolvedReleaseId"] = Int32.Parse(this.ddlResolvedRelease.SelectedValue);
            }

            if (this.ddlVerifiedRelease.SelectedItem.Value == "")
            {
                existingIncidentRow["VerifiedReleaseId"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["VerifiedReleaseId"] = Int32.Parse(this.ddlVerifiedRelease.SelectedValue);
            }

            if (this.txtResolution.Text == "")
            {
                existingIncidentRow["Resolution"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["Resolution"] = HttpUtility.HtmlEncode(this.txtResolution.Text);
            }

            if (this.txtClosedDate.Text == "")
            {
                existingIncidentRow["ClosedDate"] = DBNull.Value;
            }
            else
            {
                existingIncidentRow["ClosedDate"] = DateTime.Parse(this.txtClosedDate.Text);
            }

            //Update the incident
            incident.Update(incidentDataSet, userId);

            //Now update the attachment (if there is one)
            if (this.tstAttachmentPanel.FilAttachment.PostedFile != null)
            {
                if (this.tstAttachmentPanel.FilAttachment.PostedFile.ContentLength > 0)
                {
                    this.tstAttachmentPanel.UploadFile();
                }
            }

            //Update the custom property panel
            this.tstCustomPropertyPanel.Update();

            //Load and bind all the necessary datasets
            LoadAndBindData();


            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Insert button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnInsert_Click";
            if (!this.IsValid)
                return;

            Logger.LogEnteringEvent(METHOD_NAME);

            int priorityId = -1;
            int severityId = -1;
            int detectedReleaseId = -1;
            int resolvedReleaseId = -1;
            int verifiedReleaseId = -1;
            int openerId = Int32.Parse(this.ddlOpener.SelectedItem.Value);
            int ownerId = -1;
            int incidentTypeId = Int32.Parse(this.ddlIncidentType.SelectedItem.Value);
            String Name = this.txtName.Text;
            String Description = this.txtDescription.Text;
            String Resolution;
            DateTime ClosedDate = DataAccess.NullParameterDateTime;

            if (this.ddlPriority.SelectedItem.Value != "")
            {
                priorityId = Int32.Parse(this.ddlPriority.SelectedItem.Value);
            }
            if (this.ddlSeverity.SelectedItem.Value != "")
            {
                severityId = Int32.Parse(this.ddlSeverity.SelectedItem.Value);
            }
            if (this.ddlDetectedRelease.SelectedItem.Value != "")
            {
                detectedReleaseId = Int32.Parse(this.ddlDetectedRelease.SelectedItem.Value);
            }
            if (this.ddlResolvedRelease.SelectedItem.Value != "")
            {
                resolvedReleaseId = Int32.Parse(this.ddlResolvedRelease.SelectedItem.Value);
            }
            if (this.ddlVerifiedRelease.SelectedItem.Value != "")
            {
                verifiedReleaseId = Int32.Parse(this.ddlVerifiedRelease.SelectedItem.Value);
            }
            if (this.ddlOwner.SelectedItem.Value != "")
            {
                ownerId = Int32.Parse(this.ddlOwner.SelectedItem.Value);
            }
            if (this.txtResolution.Text == "")
            {
                Resolution = "";
            }
            else
            {
                Resolution = this.txtResolution.Text;
            }
            if (this.txtClosedDate.Text != "")
            {
                ClosedDate = DateTime.Parse(this.txtClosedDate.Text);
            }

            //Update the database
            int newIncidentId = incident.Insert(
                projectId,
                priorityId,
                severityId,
                openerId,
                ownerId,
                -1,
                Name,
                Description,
                Resolution,
                detectedReleaseId,
                resolvedReleaseId,
                verifiedReleaseId,
                incidentTypeId,
                -1,
                ClosedDate);

            //Now update the attachment (if there is one)
            //First update the Artifact Id
            if (this.tstAttachmentPanel.FilAttachment.PostedFile != null)
            {
                if (this.tstAttachmentPanel.FilAttachment.PostedFile.ContentLength > 0)
                {
                    this.tstAttachmentPanel.ArtifactId = newIncidentId;
                    this.tstAttachmentPanel.UploadFile();
                }
            }

            //Update the custom property panel
            this.tstCustomPropertyPanel.ArtifactId = newIncidentId;
            this.tstCustomPropertyPanel.Update();

            //Need to reset the artifact ids and the menu selection in case the
            //user again edits the panels before selecting a different incident
            this.radViewAttachments.Checked = false;
            this.radViewCustomProperties.Checked = false;
            this.radViewDescription.Checked = true;
            this.tstAttachmentPanel.ArtifactId = -1;
            this.tstCustomPropertyPanel.ArtifactId = -1;

            //Load and bind all the necessary datasets
            LoadAndBindData();


            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the First button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirst_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnFirst_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Locate the adjacent record to the one currently displayed
            String sortExpression = this.GetProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION);
            String sortField = sortExpression.Substring(0,sortExpression.IndexOf(" "));
            String sortDirection = sortExpression.Substring(sortExpression.IndexOf(" "), sortExpression.Length - sortExpression.IndexOf(" ")).Trim();
            int currentId = Int32.Parse(this.txtIncidentId.Text);
            DataSet dataset = this.IncidentListDataSet;
            this.IncidentId = incident.LocateAdjacent(currentId, Incident.LocateAdjacentType.First, sortField, sortDirection == "ASC", (Hashtable)GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST), ref dataset, projectId);
            this.IncidentListDataSet = dataset;

            //Load and bind all the necessary datasets
            LoadAndBindData();

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Previous button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnPrevious_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Locate the adjacent record to the one currently displayed
            String sortExpression = this.GetProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION);
            String sortField = sortExpression.Substring(0, sortExpression.IndexOf(" "));
            String sortDirection = sortExpression.Substring(sortExpression.IndexOf(" "), sortExpression.Length - sortExpression.IndexOf(" ")).Trim();
            int currentId = Int32.Parse(this.txtIncidentId.Text);
            DataSet dataset = this.IncidentListDataSet;
            this.IncidentId = incident.LocateAdjacent(currentId, Incident.LocateAdjacentType.Previous, sortField, sortDirection == "ASC", (Hashtable)GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST), ref dataset, projectId);
            this.IncidentListDataSet = dataset;

            //Load and bind all the necessary datasets
            LoadAndBindData();

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Next button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnNext_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Locate the adjacent record to the one currently displayed
            String sortExpression = this.GetProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION);
            String sortField = sortExpression.Substring(0, sortExpression.IndexOf(" "));
            String sortDirection = sortExpression.Substring(sortExpression.IndexOf(" "), sortExpression.Length - sortExpression.IndexOf(" ")).Trim();
            int currentId = Int32.Parse(this.txtIncidentId.Text);
            DataSet dataset = this.IncidentListDataSet;
            this.IncidentId = incident.LocateAdjacent(currentId, Incident.LocateAdjacentType.Next, sortField, sortDirection == "ASC", (Hashtable)GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST), ref dataset, projectId);
            this.IncidentListDataSet = dataset;

            //Load and bind all the necessary datasets
            LoadAndBindData();

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user clicks the Last button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLast_Click(object sender, ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnLast_Click";

            Logger.LogEnteringEvent(METHOD_NAME);

            //Locate the adjacent record to the one currently displayed
            String sortExpression = this.GetProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION);
            String sortField = sortExpression.Substring(0, sortExpression.IndexOf(" "));
            String sortDirection = sortExpression.Substring(sortExpression.IndexOf(" "), sortExpression.Length - sortExpression.IndexOf(" ")).Trim();
            int currentId = Int32.Parse(this.txtIncidentId.Text);
            DataSet dataset = this.IncidentListDataSet;
            this.IncidentId = incident.LocateAdjacent(currentId, Incident.LocateAdjacentType.Last, sortField, sortDirection == "ASC", (Hashtable)GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST), ref dataset, projectId);
            this.IncidentListDataSet = dataset;

            //Load and bind all the necessary datasets
            LoadAndBindData();

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user selects a new incident type from the dropdown list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlIncidentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "ddlIncidentType_SelectedIndexChanged";

            Logger.LogEnteringEvent(METHOD_NAME);

            //First see if we have a brand new Incident or an existing one
            //We need this information when calling the workflow function
            int incidentTypeId = Int32.Parse(this.ddlIncidentType.SelectedValue);
            int incidentStatusId;
            bool userOwnsArtifact;
            bool userCreatedArtifact;

            if (IncidentId == -1)
            {
                userOwnsArtifact = true;
                userCreatedArtifact = false;

                //The default incident status
                incidentStatusId = incident.GetDefaultIncidentStatus(projectId);
            }
            else
            {
                incidentDataSet = incident.RetrieveById(this.IncidentId);

                userOwnsArtifact = false;
                if (incidentDataSet.Incident[0].OpenerId == userId)
                {
                    userOwnsArtifact = true;
                }
                userCreatedArtifact = false;
                if (!incidentDataSet.Incident[0].IsOwnerIdNull() && incidentDataSet.Incident[0].OwnerId == userId)
                {
                    userCreatedArtifact = true;
                }

                //Preserve the current status
                incidentStatusId = incidentDataSet.Incident[0].IncidentStatusId;
            }

            //Get the workflow id
            int workflowId = workflow.GetWorkflowForIncidentType(incidentTypeId);

            //Retrieve the incident statuses
            this.incidentStatusDataSet = incident.RetrieveIncidentStatusesFromWorkflow(workflowId, incidentStatusId, projectRoleId, userOwnsArtifact, userCreatedArtifact);
            this.ddlIncidentStatus.DataBind();

            //Try and set the appropriate entry as selected
            try
            {
                this.ddlIncidentStatus.SelectedValue = incidentStatusId.ToString();
            }
            catch (Exception ex)
            {
                //Might not be available anymore, ignore the exception
            }

            //Set the workflow for the appropriate for the appropriate incident type and status
            SetFieldState(workflowId, incidentStatusId);

            //Set the custom field state for the selected workflow and status
            tstCustomPropertyPanel.SetWorkflowState(workflowId, incidentStatusId);

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        /// <summary>
        /// This function is called when the user selects a new incident status from the dropdown list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddlIncidentStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "ddlIncidentStatus_SelectedIndexChanged";

            Logger.LogEnteringEvent(METHOD_NAME);

            Incident incident = new Incident();

            //Get the incident status row of the selected item
            int incidentStatusId = Int32.Parse(this.ddlIncidentStatus.SelectedValue);
            IncidentData incidentStatus = incident.RetrieveIncidentStatusById(incidentStatusId);

            if (incidentStatus.IncidentStatus[0].OpenStatusYn == "N")
            {
                //We need to set the closed date to the current date
                this.txtClosedDate.Text = String.Format(FORMAT_DATE_EDITABLE, DateTime.Now);
            }

            //Set the workflow for the appropriate for the appropriate incident type and status
            int incidentTypeId = Int32.Parse(this.ddlIncidentType.SelectedValue);
            int workflowId = workflow.GetWorkflowForIncidentType(incidentTypeId);
            SetFieldState(workflowId, incidentStatusId);

            //Set the custom field state for the selected workflow and status
            tstCustomPropertyPanel.SetWorkflowState(workflowId, incidentStatusId);

            Logger.LogExitingEvent(METHOD_NAME);
            //Flush the log
            Logger.Flush();
        }

        #endregion

        #region Radio Button Event Handlers

        private void radViewSelection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radViewDescription.Checked)
            {
                //Show the description fields
                this.radViewDescription.Checked = true;
                this.radViewAttachments.Checked = false;
                this.radViewHistory.Checked = false;
                this.pnlHistory.Visible = false;
                this.pnlDescription.Style["display"] = "block";
                this.pnlAttachments.Visible = false;
                this.radViewCustomProperties.Checked = false;
                this.pnlCustomProperties.Style["display"] = "none";
                return;
            }
            if (this.radViewHistory.Checked)
            {
                //Show the change history fields
                this.radViewDescription.Checked = false;
                this.radViewAttachments.Checked = false;
                this.radViewHistory.Checked = true;
                this.pnlHistory.Visible = true;
                this.pnlDescription.Style["display"] = "none";
                this.pnlAttachments.Visible = false;
                this.radViewCustomProperties.Checked = false;
                this.pnlCustomProperties.Style["display"] = "none"; 

                //Set the Artifact Id
                this.tstHistoryPanel.ArtifactId = IncidentId;
                this.tstHistoryPanel.LoadAndBindData();
                return;
            }
            if (this.radViewCustomProperties.Checked)
            {
                //Look up the workflow for the current incident type and status
                int incidentTypeId = Int32.Parse(this.ddlIncidentType.SelectedValue);
                int incidentStatusId = Int32.Parse(this.ddlIncidentStatus.SelectedValue);
                int workflowId = workflow.GetWorkflowForIncidentType(incidentTypeId);

                //Show the custom properties fields
                this.radViewDescription.Checked = false;
                this.radViewAttachments.Checked = false;
                this.radViewHistory.Checked = false;
                this.pnlHistory.Visible = false;
                this.pnlDescription.Style["display"] = "none";
                this.pnlAttachments.Visible = false;
                this.radViewCustomProperties.Checked = true;
                this.pnlCustomProperties.Style["display"] = "block";
                return;
            }
            //Show the attachments elements
            this.radViewDescription.Checked = false;
            this.radViewAttachments.Checked = true;
            this.radViewHistory.Checked = false;
            this.pnlHistory.Visible = false;
            this.pnlDescription.Style["display"] = "none";
            this.pnlAttachments.Visible = true;
            this.radViewCustomProperties.Checked = false;
            this.pnlCustomProperties.Style["display"] = "none";

            //Set the Artifact Id
            this.tstAttachmentPanel.ArtifactId = IncidentId;
            this.tstAttachmentPanel.LoadAndBindData();
        }

        #endregion

        #endregion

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
        /// The IncidentDetails Component
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion

        #region Sub Functions

        /// <summary>
        /// This function sets the effective workflow state for the fields on the form
        /// </summary>
        /// <param name="workflowId">The workflow</param>
        /// <param name="incidentStatusId">The incident status</param>
        private void SetFieldState(int workflowId, int incidentStatusId)
        {
            this.workflow.LoadWorkflowFieldState(workflowId, incidentStatusId);

            //Set the visible/invisible state of the fields
            //Server Controls
            this.lblSeverity.Enabled = workflow.IsFieldActive("SeverityId");
            this.lblPriority.Enabled = workflow.IsFieldActive("PriorityId");
            this.lblIncidentType.Enabled = workflow.IsFieldActive("IncidentTypeId");
            this.lblOpener.Enabled = workflow.IsFieldActive("OpenerId");
            this.lblOwner.Enabled = workflow.IsFieldActive("OwnerId");
            this.lblDetectedRelease.Enabled = workflow.IsFieldActive("DetectedReleaseId");
            this.lblResolvedRelease.Enabled = workflow.IsFieldActive("ResolvedReleaseId");
            this.lblVerifiedRelease.Enabled = workflow.IsFieldActive("VerifiedReleaseId");
            this.lblResolution.Enabled = workflow.IsFieldActive("Resolution");
            this.lblClosedDate.Enabled = workflow.IsFieldActive("ClosedDate");
            this.ddlSeverity.Enabled = workflow.IsFieldActive("SeverityId");
            this.ddlPriority.Enabled = workflow.IsFieldActive("PriorityId");
            this.ddlIncidentType.Enabled = workflow.IsFieldActive("IncidentTypeId");
            this.ddlOpener.Enabled = workflow.IsFieldActive("OpenerId");
            this.ddlOwner.Enabled = workflow.IsFieldActive("OwnerId");
            this.ddlDetectedRelease.Enabled = workflow.IsFieldActive("DetectedReleaseId");
            this.ddlResolvedRelease.Enabled = workflow.IsFieldActive("ResolvedReleaseId");
            this.ddlVerifiedRelease.Enabled = workflow.IsFieldActive("VerifiedReleaseId");
            this.txtResolution.Enabled = workflow.IsFieldActive("Resolution");
            this.txtClosedDate.Enabled = workflow.IsFieldActive("ClosedDate");

            //Set the Css class as appropriate for textboxes that are disabled

            if (txtResolution.Enabled)
            {
                txtResolution.CssClass = "TextBox";
            }
            else
            {
                txtResolution.CssClass = "ReadOnlyTextBox";
            }

            if (txtClosedDate.Enabled)
            {
                txtClosedDate.CssClass = "TextBox";
            }
            else
            {
                txtClosedDate.CssClass = "ReadOnlyTextBox";
            }


            //Set the required state of the fields
            //Labels (required asterisk)
            this.lblSeverity.Required = workflow.IsFieldRequired("SeverityId");
            this.lblPriority.Required = workflow.IsFieldRequired("PriorityId");
            this.lblOwner.Required = workflow.IsFieldRequired("OwnerId");
            this.lblDetectedRelease.Required = workflow.IsFieldRequired("DetectedReleaseId");
            this.lblResolvedRelease.Required = workflow.IsFieldRequired("ResolvedReleaseId");
            this.lblVerifiedRelease.Required = workflow.IsFieldRequired("VerifiedReleaseId");
            this.lblResolution.Required = workflow.IsFieldRequired("Resolution");
            this.lblClosedDate.Required = workflow.IsFieldRequired("ClosedDate");

            //Validators (required asterisk as well)
            this.vldSeverity.Enabled = workflow.IsFieldRequired("SeverityId");
            this.vldPriority.Enabled = workflow.IsFieldRequired("PriorityId");
            this.vldOwner.Enabled = workflow.IsFieldRequired("OwnerId");
            this.vldDetectedRelease.Enabled = workflow.IsFieldRequired("DetectedReleaseId");
            this.vldResolvedRelease.Enabled = workflow.IsFieldRequired("ResolvedReleaseId");
            this.vldVerifiedRelease.Enabled = workflow.IsFieldRequired("VerifiedReleaseId");
            this.vldResolution.Enabled = workflow.IsFieldRequired("Resolution");
            this.vldClosedDate.Enabled = workflow.IsFieldRequired("ClosedDate");

            workflow.DisposeWorkflowFieldState();
        }

        /// <summary>
        /// This function handles the loading and binding of the dataset for this form
        /// </summary>
        private void LoadAndBindData()
        {
            //Retrieve the offline subset of the datasets
            this.incidentTypeDataSet = incident.RetrieveIncidentTypes(projectId, true);
            this.incidentPriorityDataSet = incident.RetrieveIncidentPriorities(projectId, true);
            this.incidentSeverityDataSet = incident.RetrieveIncidentSeverities(projectId, true);
            this.userDataSet = incident.RetrieveUsers(projectId);
            Release release = new Release();
            this.releaseDataSet = release.RetrieveByProjectId(projectId, false);
            this.activeReleaseDataSet = release.RetrieveByProjectId(projectId, true);

            //Check if we have a new incident or an existing incident
            if (IncidentId == -1)
            {
                //The default incident status
                int incidentStatusId = incident.GetDefaultIncidentStatus(projectId);
                int incidentTypeId = incident.GetDefaultIncidentType(projectId);

                //Hide what needs to be hidden
                this.btnUpdate.Visible = false;
                this.btnInsert.Visible = true;
                this.btnFirst.Enabled = false;
                this.btnLast.Enabled = false;
                this.btnNext.Enabled = false;
                this.btnPrevious.Enabled = false;
                this.ddlIncidentStatus.Enabled = false;
                this.radViewHistory.Enabled = false;

                //Disable the custom property and attachment buttons as well since we don't yet have an id for them
                this.radViewAttachments.Enabled = false;
                this.radViewDescription.Enabled = false;
                this.radViewCustomProperties.Enabled = false;


                //Get the workflowId
                int workflowId = workflow.GetWorkflowForIncidentType(incidentTypeId);

                //Retrieve the incident statuses
                this.incidentStatusDataSet = incident.RetrieveIncidentStatusesFromWorkflow(workflowId, incidentStatusId, projectRoleId, true, false);

                //Bind all the data
                this.DataBind();

                //Set the last update and created dates
                this.lblCreationDate.Text = String.Format(FORMAT_DATE, DateTime.Now);
                this.lblLastUpdateDate.Text = String.Format(FORMAT_DATE, DateTime.Now);

                //Set the Incident Type and Status selections
                this.ddlIncidentType.SelectedIndex = GetSelectedIndex(incidentTypeDataSet.Tables[incidentTypeDataSet.IncidentType.TableName], incidentTypeId, incidentTypeDataSet.IncidentType.IncidentTypeIdColumn.ColumnName);
                this.ddlIncidentStatus.SelectedIndex = GetSelectedIndex(incidentStatusDataSet.Tables[incidentStatusDataSet.IncidentStatus.TableName], incidentStatusId, incidentStatusDataSet.IncidentStatus.IncidentStatusIdColumn.ColumnName);

                //Set the text boxes to blank
                this.txtName.Text = "";
                this.txtDescription.Text = "";
                this.txtResolution.Text = "";
                this.txtClosedDate.Text = "";

                //The priority and severity should be set to none initially
                this.ddlPriority.SelectedIndex = -1;
                this.ddlSeverity.SelectedIndex = -1;

                //Set the appropriate opener/owner values
                this.ddlOpener.SelectedIndex = GetSelectedIndex(userDataSet.Tables["User"], userId, "UserId");
                this.ddlOwner.SelectedIndex = 0;

                //Bind the incident custom properties panel
                this.tstCustomPropertyPanel.LoadAndBindData();
                this.tstCustomPropertyPanel.SetWorkflowState(workflowId, incidentStatusId);

                //Set the textboxes, etc based on the workflow defaults for the default status
                SetFieldState(workflowId, incidentStatusId);
            }
            else
            {
                //Selecting an existing incident

                //Get the whole incident dataset
                incidentDataSet = incident.RetrieveById(this.IncidentId);

                //Workout the arguments to call the workflow incident status selection
                bool userOwnsArtifact = false;
                if (incidentDataSet.Incident[0].OpenerId == userId)
                {
                    userOwnsArtifact = true;
                }
                bool userCreatedArtifact = false;
                if (!incidentDataSet.Incident[0].IsOwnerIdNull() && incidentDataSet.Incident[0].OwnerId == userId)
                {
                    userCreatedArtifact = true;
                }

                //Get the workflowId
                int workflowId = workflow.GetWorkflowForIncidentType(incidentDataSet.Incident[0].IncidentTypeId);

                //Retrieve the incident statuses
                this.incidentStatusDataSet = incident.RetrieveIncidentStatusesFromWorkflow(workflowId, incidentDataSet.Incident[0].IncidentStatusId, projectRoleId, userOwnsArtifact, userCreatedArtifact);

                //Show what needs to be shown
                this.btnUpdate.Visible = true;
                this.btnInsert.Visible = false;
                this.btnFirst.Enabled = true;
                this.btnLast.Enabled = true;
                this.btnNext.Enabled = true;
                this.btnPrevious.Enabled = true;
                this.ddlIncidentStatus.Enabled = true;
                this.radViewHistory.Enabled = true;
                this.radViewAttachments.Enabled = true;
                this.radViewDescription.Enabled = true;
                this.radViewCustomProperties.Enabled = true;
                //Attachments have to be reditialized
				if (this.radViewAttachments.Checked)
				{
					this.tstAttachmentPanel.ArtifactId = this.IncidentId;
					this.tstAttachmentPanel.LoadAndBindData();
				}
				if (this.radViewHistory.Checked)
				{
					this.tstHistoryPanel.ArtifactId = this.IncidentId;
					this.tstHistoryPanel.LoadAndBindData();
				}

                //Bind all the data
                this.DataBind();

                //Bind the incident custom properties panel
                this.tstCustomPropertyPanel.ArtifactId = this.IncidentId;
                this.tstCustomPropertyPanel.LoadAndBindData();
                this.tstCustomPropertyPanel.SetWorkflowState(workflowId, incidentDataSet.Incident[0].IncidentStatusId);


                //Set the incident Id (for next/previous buttons)
                this.txtIncidentId.Text = this.IncidentId.ToString();

                //Select the values from the dataset
                if (incidentDataSet.Incident.Rows.Count > 0)
                {
                    //Incident Name
                    this.txtName.Text = HttpUtility.HtmlDecode(incidentDataSet.Incident[0].Name);

                    //Select the incident type and status, defaulting if unable
                    try
                    {
                        this.ddlIncidentType.SelectedValue = incidentDataSet.Incident[0].IncidentTypeId.ToString();
                    }
                    catch (Exception ex)
                    {
                        //Default to the preferred incident type for this project
                        this.ddlIncidentType.SelectedIndex = GetSelectedIndex(incidentTypeDataSet.Tables[incidentTypeDataSet.IncidentType.TableName], incident.GetDefaultIncidentType(projectId), incidentTypeDataSet.IncidentType.IncidentTypeIdColumn.ColumnName);
                    }
                    try
                    {
                        this.ddlIncidentStatus.SelectedValue = incidentDataSet.Incident[0].IncidentStatusId.ToString();
                    }
                    catch (Exception ex)
                    {
                        //Default to the preferred status for this project
                        this.ddlIncidentStatus.SelectedIndex = GetSelectedIndex(incidentStatusDataSet.Tables[incidentStatusDataSet.IncidentStatus.TableName], incident.GetDefaultIncidentStatus(projectId), incidentStatusDataSet.IncidentStatus.IncidentStatusIdColumn.ColumnName);
                    }

                    //Opener and Owner
                    try
                    {
                        this.ddlOpener.SelectedValue = incidentDataSet.Incident[0].OpenerId.ToString();
                    }
                    catch (Exception ex)
                    {
                        //Probably not a valid user anymore
                    }

                    //Creation and last update set
                    this.lblCreationDate.Text = String.Format(FORMAT_DATE, incidentDataSet.Incident[0].CreationDate);
                    this.lblLastUpdateDate.Text = String.Format(FORMAT_DATE, incidentDataSet.Incident[0].LastUpdateDate);

                    //Description
                    this.txtDescription.Text = HttpUtility.HtmlDecode(incidentDataSet.Incident[0].Description);

                    //Resolution
                    if (incidentDataSet.Incident[0].IsResolutionNull())
                    {
                        this.txtResolution.Text = "";
                    }
                    else
                    {
                        this.txtResolution.Text = HttpUtility.HtmlDecode(incidentDataSet.Incident[0].Resolution);
                    }

                    //Priority (can be empty), sometimes throws exception when invalid priority is retrieved
                    if (incidentDataSet.Incident[0].IsPriorityIdNull())
                    {
                        this.ddlPriority.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlPriority.SelectedValue = incidentDataSet.Incident[0].PriorityId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid priority, just ignore
                        }
                    }

                    //Severity (can be empty), sometimes throws exception when invalid severity is retrieved
                    if (incidentDataSet.Incident[0].IsSeverityIdNull())
                    {
                        this.ddlSeverity.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlSeverity.SelectedValue = incidentDataSet.Incident[0].SeverityId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid severity, just ignore
                        }
                    }

                    //Owner
                    if (incidentDataSet.Incident[0].IsOwnerIdNull())
                    {
                        this.ddlOwner.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlOwner.SelectedValue = incidentDataSet.Incident[0].OwnerId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid owner, just ignore
                        }
                    }

                    //Closed Date
                    if (incidentDataSet.Incident[0].IsClosedDateNull())
                    {
                        this.txtClosedDate.Text = "";
                    }
                    else
                    {
                        this.txtClosedDate.Text = String.Format(FORMAT_DATE_EDITABLE, incidentDataSet.Incident[0].ClosedDate);
                    }

                    //Detected Release
                    if (incidentDataSet.Incident[0].IsDetectedReleaseIdNull())
                    {
                        this.ddlDetectedRelease.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlDetectedRelease.SelectedValue = incidentDataSet.Incident[0].DetectedReleaseId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid release, just ignore
                        }
                    }

                    //Resolved Release
                    if (incidentDataSet.Incident[0].IsResolvedReleaseIdNull())
                    {
                        this.ddlResolvedRelease.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlResolvedRelease.SelectedValue = incidentDataSet.Incident[0].ResolvedReleaseId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid release, just ignore
                        }
                    }

                    //Verified Release
                    if (incidentDataSet.Incident[0].IsVerifiedReleaseIdNull())
                    {
                        this.ddlVerifiedRelease.SelectedIndex = 0;
                    }
                    else
                    {
                        try
                        {
                            this.ddlVerifiedRelease.SelectedValue = incidentDataSet.Incident[0].VerifiedReleaseId.ToString();
                        }
                        catch (Exception ex)
                        {
                            //Not a valid release, just ignore
                        }
                    }

                    //Test Run Step
                    if (incidentDataSet.Incident[0].IsTestRunStepIdNull())
                    {
                        this.lblTestRunStep.Visible = true;
                        this.btnTestRunStep.Visible = false;
                    }
                    else
                    {
                        this.lblTestRunStep.Visible = false;
                        this.btnTestRunStep.Visible = true;
                        this.btnTestRunStep.CommandArgument = incidentDataSet.Incident[0].TestRunStepId.ToString();
                        this.btnTestRunStep.Text = ARTIFACT_PREFIX_TEST_RUN_STEP + String.Format(FORMAT_ID, incidentDataSet.Incident[0].TestRunStepId);
                    }

                }

                //Set the textboxes, etc based on the workflow
                SetFieldState(workflowId, incidentDataSet.Incident[0].IncidentStatusId);
            }
        }
        #endregion
    }
}
