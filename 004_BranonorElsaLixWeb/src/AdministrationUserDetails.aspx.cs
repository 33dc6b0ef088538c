/*
 * Code-behind for a web form where an administrator creates a user or edits an existing one. On
 * the first request, Page_Load reads an optional userId from the query string. If it is absent or
 * empty, the form is in new-user mode: the Insert button shows and the password fields are forced
 * on. Otherwise the user's row is loaded through the User business class and copied into the
 * fields. btnInsert_Click checks the two password boxes and then calls Insert, while
 * btnUpdate_Click copies the form onto a freshly retrieved row, saves it and can also change the
 * password. Each success path transfers to the user list panel of Administration.aspx, and each
 * rejected input leaves a message in lblMessage.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// Derives from AdministrationBase, whose Page_Load and CheckLastError are called from this
    /// class's Page_Load.
    /// </summary>
    public class AdministrationUserDetails : AdministrationBase
    {
        #region Private Constants

        /// <summary>
        /// Prefix joined to each method name in the Logger entering and exiting calls, so log
        /// entries read as class::method.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.AdministrationUserDetails::";

        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.TextBox txtFirstName;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
        protected System.Web.UI.WebControls.TextBox txtMiddleInitial;
        protected System.Web.UI.WebControls.TextBox txtLastName;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnUpdate;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCancel;
        protected System.Web.UI.WebControls.TextBox txtNewPassword;
        protected System.Web.UI.WebControls.TextBox txtConfirmPassword;
        protected System.Web.UI.WebControls.CheckBox chkChangePassword;
        protected System.Web.UI.WebControls.Label lblNewPassword;
        protected System.Web.UI.WebControls.Label lblConfirmPassword;
        protected System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
        protected System.Web.UI.WebControls.RegularExpressionValidator Regularexpressionvalidator1;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlAdminYn;
        protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlActiveYn;
        /// <summary>
        /// Filled from RetrieveFlagLookup just before this.DataBind() on the first request. As a
        /// plain field it is not kept across postbacks, so it holds a value only during that first
        /// request.
        /// </summary>
        protected System.Collections.SortedList flagList;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnInsert;
        #endregion
        #region Event Handlers

        /// <summary>
        /// Runs on every request. The click and change handlers are attached here each time because
        /// ASP.NET raises postback events after Load, so attaching them here is still early enough.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //Call the base method first
            base.Page_Load(sender, e);

            //Initialize the message label
            this.lblMessage.Text = "";

            //See if we need to display anything from the last error
            if (CheckLastError() != null)
            {
                this.lblMessage.Text = "You cannot put &gt; or &lt; symbols inside the text boxes!";
            }

            //Event Handlers
            this.chkChangePassword.CheckedChanged += new EventHandler(chkChangePassword_CheckedChanged);
            this.btnUpdate.Click += new System.Web.UI.ImageClickEventHandler(this.btnUpdate_Click);
            this.btnCancel.Click += new System.Web.UI.ImageClickEventHandler(this.btnCancel_Click);
            this.btnInsert.Click += new System.Web.UI.ImageClickEventHandler(this.btnInsert_Click);

            // Fields are filled only on the first request. On postbacks the controls keep their
            // posted and view-state values, and refilling them would overwrite the administrator's
            // edits.
            if (!IsPostBack)
            {
                //Initialize the business class
                User project = new User();

                //See if we're editing an existing user or a new user
                int userId = -1;
                UserData userData = null;
                // userId stays -1 when the parameter is missing or empty, and that value selects
                // new-user mode below. A non-numeric value makes Int32.Parse throw a
                // FormatException.
                if (Request.QueryString["userId"] != null && Request.QueryString["userId"] != "")
                {
                    userId = Int32.Parse(Request.QueryString["userId"]);
                    userData = project.RetrieveById(userId);
                }

                //Get the flag list
                this.flagList = project.RetrieveFlagLookup();

                //Now databind
                this.DataBind();

                if (userId == -1)
                {
                    //This is a new user
                    this.btnInsert.Visible = true;
                    this.btnUpdate.Visible = false;

                    //Deal with password change (force new password as active)
                    this.chkChangePassword.Checked = true;
                    this.chkChangePassword.Enabled = false;
                    this.txtNewPassword.Enabled = true;
                    this.txtConfirmPassword.Enabled = true;
                    this.lblNewPassword.Enabled = true;
                    this.lblConfirmPassword.Enabled = true;
                    this.txtNewPassword.CssClass = "TextBox";
                    this.txtConfirmPassword.CssClass = "TextBox";

                    //Set the combo-boxes
                    this.ddlActiveYn.SelectedIndex = DataAccess.FlagValues.Yes.GetHashCode();
                    this.ddlAdminYn.SelectedIndex = DataAccess.FlagValues.No.GetHashCode();
                }
                else
                {
                    //This is an existing user
                    this.btnInsert.Visible = false;
                    this.btnUpdate.Visible = true;

                    //Deal with password change
                    this.chkChangePassword.Checked = false;
                    this.txtNewPassword.Enabled = false;
                    this.txtConfirmPassword.Enabled = false;
                    this.lblNewPassword.Enabled = false;
                    this.lblConfirmPassword.Enabled = false;

                    //Fill the with the details
                    this.txtFirstName.Text = userData.User[0].FirstName;
                    this.txtLastName.Text = userData.User[0].LastName;
                    // A null middle initial is shown as empty text. btnUpdate_Click reverses this
                    // by turning empty text back into SetMiddleInitialNull.
                    this.txtMiddleInitial.Text = (userData.User[0].IsMiddleInitialNull()) ? "" : userData.User[0].MiddleInitial;
                    this.txtUserName.Text = userData.User[0].UserName;
                    this.txtEmailAddress.Text = userData.User[0].EmailAddress;

                    //Set the combo-boxes
                    this.ddlAdminYn.SelectedIndex = (userData.User[0].AdminYn == "Y") ? DataAccess.FlagValues.Yes.GetHashCode() : DataAccess.FlagValues.No.GetHashCode();
                    this.ddlActiveYn.SelectedIndex = (userData.User[0].ActiveYn == "Y") ? DataAccess.FlagValues.Yes.GetHashCode() : DataAccess.FlagValues.No.GetHashCode();
                }

                //Fix system-admin since he cannot have his name/username/admin/active modified
                if (userId == 1)
                {
                    this.txtFirstName.Enabled = false;
                    this.txtLastName.Enabled = false;
                    this.txtMiddleInitial.Enabled = false;
                    this.txtUserName.Enabled = false;
                    this.ddlAdminYn.Enabled = false;
                    this.ddlActiveYn.Enabled = false;
                }
            }

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
        }

        /// <summary>
        /// Handles the insert button clicking
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnInsert_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Failed validators end the handler before the entering log call, so an invalid
            // postback leaves no log entry.
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent(CLASS_NAME + "btnInsert_Click");

            //Instantiate the business class
            Branonor.ElsaLix.Business.User project = new Branonor.ElsaLix.Business.User();

            //First, check the passwords match, and aren't empty
            if (this.txtNewPassword.Text == "")
            {
                this.lblMessage.Text = "You need to enter the new password";
            }
            else if (this.txtConfirmPassword.Text == "")
            {
                this.lblMessage.Text = "You need to confirm the new password";
            }
            else if (this.txtNewPassword.Text != this.txtConfirmPassword.Text)
            {
                this.lblMessage.Text = "The password confirmation does not match the new password";
            }
            else
            {
                try
                {
                    //Add the new user to the database (with encrypted password)
                    project.Insert(this.txtFirstName.Text, this.txtMiddleInitial.Text, this.txtLastName.Text, this.txtUserName.Text, this.txtEmailAddress.Text, this.txtNewPassword.Text, (ddlAdminYn.SelectedValue == "Y"), (ddlActiveYn.SelectedValue == "Y"));

                    //Redirect back to the user list
                    Server.Transfer("Administration.aspx?administrationPanel=pnlViewEditUsers");
                }
                catch (Branonor.ElsaLix.Business.UserDuplicateUserNameException exception)
                {
                    exception.ToString();
                    this.lblMessage.Text = "The entered user-name is already in use, please choose another!";
                }
            }

            Logger.LogExitingEvent(CLASS_NAME + "btnInsert_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Handles the update button clicking
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnUpdate_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (!this.IsValid)
                return;
            Logger.LogEnteringEvent(CLASS_NAME + "btnUpdate_Click");

            //Instantiate the business class
            Branonor.ElsaLix.Business.User user = new Branonor.ElsaLix.Business.User();
            // Update mode is the only mode that shows btnUpdate, so the query string still carries
            // the userId here. A fresh copy of the row is retrieved and overwritten with the form
            // values.
            int userId = Int32.Parse(Request.QueryString["userId"]);
            UserData userData = user.RetrieveById(userId);

            //Set the new user details
            userData.User[0].FirstName = this.txtFirstName.Text;
            if (this.txtMiddleInitial.Text == "")
            {
                userData.User[0].SetMiddleInitialNull();
            }
            else
            {
                userData.User[0].MiddleInitial = this.txtMiddleInitial.Text;
            }
            userData.User[0].LastName = this.txtLastName.Text;
            userData.User[0].UserName = this.txtUserName.Text;
            userData.User[0].EmailAddress = this.txtEmailAddress.Text;

            //Check if the admin and active flags have changed
            if (userData.User[0].AdminYn != this.ddlAdminYn.SelectedValue || userData.User[0].ActiveYn != this.ddlActiveYn.SelectedValue)
            {
                //Can't to this to the system admin
                if (userId == 1)
                {
                    this.lblMessage.Text = "You cannot change the admin/active status of the System Administrator account!";
                    // Returning here skips Update, so none of the other edits on the form are
                    // saved for id 1 either.
                    return;
                }

                userData.User[0].AdminYn = this.ddlAdminYn.SelectedValue;
                userData.User[0].ActiveYn = this.ddlActiveYn.SelectedValue;
            }

            //Update the user object with the new details
            try
            {
                // If Update throws the duplicate-name exception, the handler returns before the
                // session check and any password change.
                user.Update(userData);
            }
            catch (Branonor.ElsaLix.Business.UserDuplicateUserNameException exception)
            {
                exception.ToString();
                this.lblMessage.Text = "The entered user-name is already in use, please choose another!";
                return;
            }

            //If we're updating our own data, then end the session
            if (userId == (int)Session["userId"])
            {
                Session.Abandon();
            }

            //If not changing the password, redirect back to list
            if (this.chkChangePassword.Checked)
            {
                //First, check the passwords match, and aren't empty
                if (this.txtNewPassword.Text == "")
                {
                    this.lblMessage.Text = "You need to enter the new password";
                }
                else if (this.txtConfirmPassword.Text == "")
                {
                    this.lblMessage.Text = "You need to confirm the new password";
                }
                else if (this.txtNewPassword.Text != this.txtConfirmPassword.Text)
                {
                    this.lblMessage.Text = "The password confirmation does not match the new password";
                }
                else
                {
                    //Change the password (with encryption)
                    user.ChangePassword(userId, this.txtNewPassword.Text);
                    //Redirect back to the user list
                    Server.Transfer("Administration.aspx?administrationPanel=pnlViewEditUsers");
                }
            }
            else
            {
                //Redirect back to the user list
                Server.Transfer("Administration.aspx?administrationPanel=pnlViewEditUsers");
            }

            // Reached only when a password message was set, because every other path ends in
            // Server.Transfer or an earlier return.
            Logger.LogExitingEvent(CLASS_NAME + "btnUpdate_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Handles the cancel button clicking
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnCancel_Click");

            //Redirect the user back to the main page
            Server.Transfer("Administration.aspx?administrationPanel=pnlViewEditUsers", true);

            Logger.LogExitingEvent(CLASS_NAME + "btnCancel_Click");
            Logger.Flush();
        }

        /// <summary>
        /// Enables or disables both password boxes and their labels together, and switches the box
        /// style between "TextBox" and "ReadOnlyTextBox". This keeps the visible state in line with
        /// whether btnUpdate_Click will act on the password.
        /// </summary>
        void chkChangePassword_CheckedChanged(object sender, EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "chkChangePassword_CheckedChanged");

            //Enable/disable the password fields
            if (this.chkChangePassword.Checked)
            {
                this.txtNewPassword.Enabled = true;
                this.txtNewPassword.CssClass = "TextBox";
                this.txtConfirmPassword.Enabled = true;
                this.txtConfirmPassword.CssClass = "TextBox";
                this.lblNewPassword.Enabled = true;
                this.lblConfirmPassword.Enabled = true;
            }
            else
            {
                this.txtNewPassword.Enabled = false;
                this.txtNewPassword.CssClass = "ReadOnlyTextBox";
                this.txtConfirmPassword.Enabled = false;
                this.txtConfirmPassword.CssClass = "ReadOnlyTextBox";
                this.lblNewPassword.Enabled = false;
                this.lblConfirmPassword.Enabled = false;
            }

            Logger.LogExitingEvent(CLASS_NAME + "chkChangePassword_CheckedChanged");
            Logger.Flush();
        }
        #endregion
        #region Web Form Designer generated code

        /// <summary>
        /// InitializeComponent attaches Page_Load to the Load event. It runs during Init, before
        /// Load fires, so the handler is in place for every request.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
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
}
