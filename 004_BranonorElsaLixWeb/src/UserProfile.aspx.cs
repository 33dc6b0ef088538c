using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Allows user to modify their personal profile, including changing their password
	/// </summary>
	public class UserProfile : PageLayout
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserProfile::";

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
		protected System.Web.UI.WebControls.TextBox txtCurrentPassword;
		protected System.Web.UI.WebControls.TextBox txtNewPassword;
		protected System.Web.UI.WebControls.TextBox txtConfirmPassword;
		protected System.Web.UI.WebControls.CheckBox chkChangePassword;
		protected System.Web.UI.WebControls.Label lblCurrentPassword;
		protected System.Web.UI.WebControls.Label lblNewPassword;
		protected System.Web.UI.WebControls.Label lblConfirmPassword;
		protected System.Web.UI.WebControls.TextBox txtEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;


		#region Event Handlers

		/// <summary>
		/// This method gets called when the page is loaded and displays the user's profile
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			const string METHOD_NAME = "Page_Load";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Do common header code
			base.Page_Load(sender, e);

			//Display an error if they typed a markup symbol in the text box
			lblMessage.Text = "";
			// A non-null last error is reported to the user as markup typed into a text box. The
			// message is HTML-encoded because the label renders its text as markup.
			if (CheckLastError() != null)
			{
				lblMessage.Text = "You cannot put &gt; or &lt; symbols inside the text boxes!";
			}

			//Declare the event handlers
			chkChangePassword.CheckedChanged += new EventHandler(this.chkChangePassword_CheckedChanged);
			// Handlers are attached on every request, because subscriptions are not kept across
			// postbacks.
			btnUpdate.Click += new ImageClickEventHandler(this.btnUpdate_Click);
			btnCancel.Click += new ImageClickEventHandler(this.btnCancel_Click);

			//See if this is a postback
			if (! IsPostBack)
			{
				//First checkbox should not be checked
				chkChangePassword.Checked = false;
				//Textboxes should start off as disabled
				txtCurrentPassword.Enabled = false;
				// These start disabled and chkChangePassword_CheckedChanged toggles them.
				txtNewPassword.Enabled = false;
				txtConfirmPassword.Enabled = false;
				lblCurrentPassword.Enabled = false;
				lblNewPassword.Enabled = false;
				lblConfirmPassword.Enabled = false;

				//Get user id from session
				User userObject = new User();
				// Unboxing fails if the session has no userId.
				int userId = (Int32) Session["userId"];
				UserData userDataSet = userObject.RetrieveById(userId);

				//Bind the screen
				this.DataBind();

				txtFirstName.Text = userDataSet.User[0].FirstName;
				txtLastName.Text = userDataSet.User[0].LastName;
				// A null middle initial is shown as an empty string, and btnUpdate_Click maps an
				// empty string back to null.
				txtMiddleInitial.Text = (userDataSet.User[0].IsMiddleInitialNull()) ? "" : userDataSet.User[0].MiddleInitial;
				txtUserName.Text = userDataSet.User[0].UserName;
				txtEmailAddress.Text = userDataSet.User[0].EmailAddress;
			}

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when the update button is clicked. Updates the user data and checks the
		/// current password if requested.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpdate_Click(Object sender, ImageClickEventArgs e)
		{
			const string METHOD_NAME = "btnUpdate_Click";
			// If the validators fail, the method returns before any logging or saving.
			if (!this.IsValid)
				return;

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Instantiate business object
			User userObject = new User();

			//Get user id from session
			int userId = (Int32) Session["userId"];
			// The user row is reloaded from storage rather than kept from the first load.
			UserData userDataSet = userObject.RetrieveById(userId);

			//Update the fields
			userDataSet.User[0].FirstName = txtFirstName.Text;
			if (txtMiddleInitial.Text == "")
			{
				userDataSet.User[0].SetMiddleInitialNull();
			}
			else
			{
				userDataSet.User[0].MiddleInitial = txtMiddleInitial.Text;
			}
			userDataSet.User[0].LastName = txtLastName.Text;
			userDataSet.User[0].UserName = txtUserName.Text;
			userDataSet.User[0].EmailAddress = txtEmailAddress.Text;
			// The profile is saved before any password checks, so the profile edits are kept even
			// when the password change fails.
			userObject.Update(userDataSet);

			//Force the user to log back in to ensure that settings/session values get refreshed properly
			if (! chkChangePassword.Checked)
			{
				// Without a password change the session ends at once. With one, it ends only after
				// success, so an error message can be shown on this page.
				Session.Abandon();
			}

			//Update the password - but only if checkbox is checked
			if (chkChangePassword.Checked)
			{
				//Make sure that the new password matches the confirmation
				if (txtCurrentPassword.Text == "")
				{
					// Only the first failing check sets the message, in the order written.
					lblMessage.Text = "You need to enter the current password";
				}
				else if (txtNewPassword.Text == "")
				{
					lblMessage.Text = "You need to enter the new password";
				}
				else if (txtConfirmPassword.Text == "")
				{
					lblMessage.Text = "You need to confirm the new password";
				}
				else if (txtNewPassword.Text != txtConfirmPassword.Text)
				{
					lblMessage.Text = "The password confirmation does not match the new password";
				}
				else if (txtNewPassword.Text == txtCurrentPassword.Text)
				{
					lblMessage.Text = "The new password cannot be the same as the old one";
				}
				else
				{
					//Try and change the password, also handling other business exceptions
					try
					{
						// Only an incorrect old password is handled here. Any other exception
						// propagates.
						userObject.ChangePassword(userId, txtCurrentPassword.Text, txtNewPassword.Text);
					}
					catch (UserOldPasswordIncorrectException exception)
					{
						exception = exception; //Make compiler happy
						lblMessage.Text = "The current password entered is incorrect";
						// Returning keeps the user on the page with the message and the session
						// intact.
						return;
					}

					//Password changed, return to the home page
					Session.Abandon();
					Response.Redirect("Default.aspx");
				}
			}
			else
			{
				Response.Redirect("Default.aspx");
			}

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when the user selects to cancel out of the form. Return user to previous screen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(Object sender, ImageClickEventArgs e)
		{
			const string METHOD_NAME = "btnCancel_Click";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Return to previous screen
			Response.Redirect("Default.aspx", true);

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when we want to enable disable the password textboxes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkChangePassword_CheckedChanged(object sender, EventArgs e)
		{
			const string METHOD_NAME = "chkChangePassword_CheckedChanged";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Display the correct password fields based on whether they checked the checkbox
			if (chkChangePassword.Checked)
			{
				// The CSS class follows the enabled state: "TextBox" when enabled and
				// "ReadOnlyTextBox" when disabled.
				txtCurrentPassword.CssClass = "TextBox";
				txtNewPassword.CssClass = "TextBox";
				txtConfirmPassword.CssClass = "TextBox";
				txtCurrentPassword.Enabled = true;
				txtNewPassword.Enabled = true;
				txtConfirmPassword.Enabled = true;
				lblCurrentPassword.Enabled = true;
				lblNewPassword.Enabled = true;
				lblConfirmPassword.Enabled = true;
			}
			else
			{
				txtCurrentPassword.CssClass = "ReadOnlyTextBox";
				txtNewPassword.CssClass = "ReadOnlyTextBox";
				txtConfirmPassword.CssClass = "ReadOnlyTextBox";
				txtCurrentPassword.Enabled = false;
				txtNewPassword.Enabled = false;
				txtConfirmPassword.Enabled = false;
				lblCurrentPassword.Enabled = false;
				lblNewPassword.Enabled = false;
				lblConfirmPassword.Enabled = false;
			}

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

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
