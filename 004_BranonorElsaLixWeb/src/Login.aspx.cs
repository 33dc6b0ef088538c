namespace Branonor.ElsaLix.Web
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Branonor.ElsaLix.Business;

	/// <summary>
	///	This is the login page that validates the user
	/// </summary>
	public class Login : PageBase
	{
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtUsername;
		protected System.Web.UI.WebControls.CheckBox chkRememberMe;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnLogin;
		protected System.Web.UI.WebControls.HyperLink lnkForgotUserPassword;
		protected System.Web.UI.WebControls.HyperLink lnkNeedAccount;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
		protected System.Web.UI.WebControls.Label lblVersionNumber;
		protected System.Web.UI.WebControls.Label lblCopyrightYear;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtPassword;

		#region Web Form Designer generated code

		/// <summary>
		/// InitializeComponent must run before base.OnInit so that Page_Load is already subscribed
		/// when the Load event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
	
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Binds the data when the page loads
		/// </summary>
		/// <param name="sender">Standard ASP.NET</param>
		/// <param name="e">Standard ASP.NET</param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Initialize the messages
			lblMessage.InnerText = "";
			// The message is hidden on every request, so it only shows when a later step in this
			// same request sets it.
			lblMessage.Visible = false;

			//Display the version information
			lblVersionNumber.Text = "1.4";
			lblCopyrightYear.Text = "2006-2007";

			//Create the handlers
			this.btnLogin.Click += new ImageClickEventHandler(this.btnLogin_Click);

			//Detect if we have IE6+
			DetectBrowser();

			//Check for demo login
			if (Request.QueryString[PARAMETER_DEMO_LOGIN] == PARAMETER_VALUE_TRUE)
			{
				User user = new User();
				// Every request that carries the demo parameter creates a new demo account; no
				// existing account is reused.
				string username = user.CreateDemoAccount();
				//Clear any session variables now that we have a new user	
				Session.Abandon();
				// The previous session is dropped before sign-in so nothing from an earlier user
				// carries over. The demo cookie is never persistent, and the redirect ends the
				// response.
				FormsAuthentication.RedirectFromLoginPage(username, false);
			}
		}

		/// <summary>
		/// Validates the user when click the login button
		/// </summary>
		/// <param name="sender">Standard ASP.NET</param>
		/// <param name="e">Standard ASP.NET</param>
		private void btnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			User user = new User();
			// The user name is lower-cased, so sign-in ignores case and the forms ticket always
			// holds the lower-case name.
			string username = this.txtUsername.Text.ToLower();
			string password = this.txtPassword.Text;
			bool result = user.Authenticate(username, password);

			//Make sure that required fields are entered
			if (username == "")
			{
				lblMessage.InnerText = "You need to enter a user name";
				lblMessage.Visible = true;
				return;
			}
			if (password == "")
			{
				lblMessage.InnerText = "You need to enter a password";
				lblMessage.Visible = true;
				return;
			}

			// The ticket cookie outlives the browser session only when Remember Me is checked.
			if (result)
			{
				//Clear any session variables now that we have a new user	
				Session.Abandon();
				//Redirect to the OriginalURL stored by ASP.NET
				FormsAuthentication.RedirectFromLoginPage(username, chkRememberMe.Checked);
			}
			else
			{
				// One message covers both an unknown user and a wrong password, so the page does
				// not reveal which one failed.
				lblMessage.InnerText = "Invalid user name or password entered, please try again";
				lblMessage.Visible = true;
			}
		}
		#endregion

	}
}
