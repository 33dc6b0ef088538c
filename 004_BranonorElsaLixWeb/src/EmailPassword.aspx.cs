using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Web.ServerControls;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// The EmailPassword allows a user to reset their password and email them to their email address
	/// </summary>
	public class EmailPassword : Branonor.ElsaLix.Web.PageBase
	{
		protected TextBoxEx txtUsername;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
		protected System.Web.UI.WebControls.Label lblVersionNumber;
		protected System.Web.UI.WebControls.Label lblCopyrightYear;
		protected ImageButtonEx btnReset;
		protected ImageButtonEx btnCancel;
		protected System.Web.UI.WebControls.HyperLink lnkLoginPage;

		#region Event Handlers

		/// <summary>
		/// InitializeComponent wires Page_Load before base initialisation.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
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

		/// <summary>
		/// Called when the page is loaded
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Initialize
			lblMessage.InnerText = "";
			// Hidden on every request; only the click handlers make it visible again.
			lblMessage.Visible = false;

			//Populate the version and year labels
			lblVersionNumber.Text = "1.4";
			lblCopyrightYear.Text = "2006-2007";
			
			//Attach events
			btnReset.Click += new ImageClickEventHandler(btnReset_Click);
			// Handlers are attached on each load so postback clicks are raised.
			btnCancel.Click += new ImageClickEventHandler(btnCancel_Click);

			//Determine browser version
			DetectBrowser();
		}

		/// <summary>
		/// Called when the cancel button is clicked
		/// </summary>
		private void btnCancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			//Redirect to the main login screen
			Response.Redirect("Login.aspx");
			return;
		}

		/// <summary>
		/// Called when the reset button is clicked
		/// </summary>
		private void btnReset_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			//Retrieve the user and reset their password
			User userManager = new User();
			UserData userDataSet = userManager.RetrieveByUserName(txtUsername.Text);
			
			//If we have no matches, display a warning
			if (userDataSet.User.Count < 1)
			{
				lblMessage.InnerText = "No such user exists with that username!";
				lblMessage.Visible = true;
			}
			else
			{
				//Reset the password and send it out to the user
				try
				{
					// Resets the password of the first matching user and emails it.
					userManager.ResetAndSendPassword(userDataSet.User[0].UserId);
					
					//Display confirmation
					lblMessage.InnerText = "The password has been sent to your email address!";
					lblMessage.Visible = true;
				}
				catch
				{
					// Any exception from the reset or the send ends up here with the same message.
					lblMessage.InnerText = "Error sending the email, please contact your administrator!";
					lblMessage.Visible = true;
				}
			}
		}

		#endregion

	}
}
