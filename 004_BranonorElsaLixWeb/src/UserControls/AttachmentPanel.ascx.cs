using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using ArtifactType = Branonor.ElsaLix.Business.DataAccess.ArtifactType;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
    /// <summary>
    ///		Summary description for AttachmentPanel.
    /// </summary>
    public class AttachmentPanel : ArtifactUserControlBase
    {
        protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdAttachments;
        protected System.Web.UI.HtmlControls.HtmlInputFile filAttachment;
        protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtAttachmentDescription;
        protected Branonor.ElsaLix.DataSets.AttachmentData attachmentDataSet;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnUpload;

        //Stores the reference to the message control used to show the success/error message
        protected const string ViewStateKey_MessageControlName = "MessageControlName";

        protected int projectId = 0;
        protected int userId = 0;

        //Stores whether a custom upload button control needs to be used
        protected const string ViewStateKey_CustomUploadControl = "CustomUploadControl";

        private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.AttachmentPanel::";

        /// <summary>A public reference to the actual file upload control</summary>
        /// <remarks>
        ///    Needed when embedded in multiple locations on the same page
        /// </remarks>
        public HtmlInputFile FilAttachment
        {
            get
            {
                return this.filAttachment;
            }
        }

        /// <summary>The custom upload control to use</summary>
        public bool CustomUploadControl
        {
            get
            {
                // No ViewState entry means false, so the built-in upload button shows until a host
                // sets this.
                if (this.ViewState[ViewStateKey_CustomUploadControl] == null)
                {
                    return false;
                }
                return (bool)this.ViewState[ViewStateKey_CustomUploadControl];
            }
            set
            {
                this.ViewState[ViewStateKey_CustomUploadControl] = value;
            }
        }

        /// <summary>Gets and sets the name of the message control</summary>
        public string MessageControlName
        {
            get
            {
                // Null until a host sets it, and the delete handler needs it to name a Label on
                // the page.
                return (string)this.ViewState[ViewStateKey_MessageControlName];
            }
            set
            {
                this.ViewState[ViewStateKey_MessageControlName] = value;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //Get the userId and projectId from the session object
            this.userId = (int)Session["userId"];
            // Both session values must be present as ints; a missing key makes the unboxing cast
            // throw.
            this.projectId = (int)Session["projectId"];

            // Data is loaded only on the first request and only while visible, and postbacks rely
            // on the grid's ViewState. A host that shows the control later must call
            // LoadAndBindData itself.
            if (!this.IsPostBack)
            {
                if (this.Visible == true)
                {
                    this.LoadAndBindData();
                }
            }

            //Handle the buttons
            if (this.CustomUploadControl)
            {
                //Don't use our own upload button, the client will trigger a postback
                //via javascript
                btnUpload.Visible = false;
            }

            // Attached on every Load because the grid command and button click events of a
            // postback are raised after Load; handlers added later would miss them.
            this.grdAttachments.ItemCommand += new DataGridCommandEventHandler(grdAttachments_ItemCommand);
            this.btnUpload.Click += new ImageClickEventHandler(btnUpload_Click);

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
        }

        #region "Event Handlers"

        private void btnUpload_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnUpload_Click");

            // No file chosen, or an empty file, means nothing is stored, so zero-length
            // attachments never reach the database.
            if (this.filAttachment.PostedFile != null && this.filAttachment.PostedFile.ContentLength > 0)
            {
                this.UploadFile();
            }

            Logger.LogExitingEvent(CLASS_NAME + "btnUpload_Click");
            Logger.Flush();
        }

        private void grdAttachments_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdAttachments_ItemCommand");

            // Case-insensitive match, so "Delete" and "delete" both trigger the delete.
            if (e.CommandName.ToLower() == "delete")
            {
                //Check for the read-only demo login
                if (((string)Session["userFullName"]).StartsWith("demo", StringComparison.Ordinal))
                {
                    // Found only at page level and cast straight to Label, so MessageControlName
                    // must name such a control.
                    Label lblMessage = (Label) this.Page.FindControl(this.MessageControlName);
                    lblMessage.Text = "This functionality is disabled in the demo";
                    return;
                }

                // CommandArgument must hold the attachment id as an integer string, or Parse
                // throws.
                int attachmentId = Int32.Parse(e.CommandArgument.ToString());
                //instantiate the business class with the instance data inside..
                Attachment attachmentSves = new Attachment();
                attachmentSves.Delete(attachmentId);
                ////reload the data for the screen

                this.LoadAndBindData();

            }

            Logger.LogExitingEvent(CLASS_NAME + "grdAttachments_ItemCommand");
            Logger.Flush();
        }

        #endregion

        #region Public Methods

        /// <summary>Loads the data from the database and into the DataGrids</summary>
        public void LoadAndBindData()
        {
            Business.Attachment attachmentSves = new Business.Attachment();
            //store a copy of the attachment data for this artifact for use in the validation
            this.attachmentDataSet = attachmentSves.RetrieveByArtifactId(ArtifactId, ArtifactTypeEnum);

            this.DataBind();
        }

        /// <summary>Upload the currently-selected file which was defined in the control's properties</summary>
        /// <remarks>Needed when you want to use a custom button instead of the default</remarks>
        public void UploadFile()
        {
            //Get the file uploaded
            HttpPostedFile AttachmentFile = this.filAttachment.PostedFile;
            int AttachmentLength = AttachmentFile.ContentLength;
            byte[] founddata = new byte[AttachmentLength];
            AttachmentFile.InputStream.Read(founddata,0,AttachmentLength);
            string AttachmentDescription = this.txtAttachmentDescription.Text;
            // Keeps only the name part of the client's path, e.g. "C:\docs\a.txt" becomes "a.txt".
            string AttachmentFilename = System.IO.Path.GetFileName(AttachmentFile.FileName);
            //Add the file into the database
            Attachment attachmentSves = new Attachment();
            // userId was read from the session in Page_Load of this same request.
            attachmentSves.Insert(AttachmentFilename, AttachmentDescription, userId, founddata, this.ArtifactId, this.ArtifactTypeEnum);
            //Reload the data for the screen and rebind
            this.attachmentDataSet = attachmentSves.RetrieveByArtifactId(ArtifactId, ArtifactTypeEnum);
            // Only the grid is rebound here, not the whole control as in LoadAndBindData.
            this.grdAttachments.DataBind();
        }

        #endregion

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
