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
	///	This asks for new account setup registration
	/// </summary>
	public class NeedAccount : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCancel;
		protected System.Web.UI.WebControls.TextBox txtFirstName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.TextBox txtMiddleInitial;
		protected System.Web.UI.WebControls.TextBox txtLastName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.TextBox txtEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnSubmit;
		protected System.Web.UI.WebControls.RegularExpressionValidator vldEmailFormat;
		protected System.Web.UI.WebControls.HyperLink lnkLoginPage;

		#region Web Form Designer generated code

		/// <summary>
		/// InitializeComponent runs before base.OnInit so that Page_Load is subscribed before the
		/// Load event fires.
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
			// The message is hidden on every request and shown only when the submit handler sets
			// it.
			lblMessage.Visible = false;

			//Create the handlers
			this.btnSubmit.Click += new ImageClickEventHandler(this.btnSubmit_Click);
			// The button handlers are attached in Page_Load on every request. Postback click
			// events fire after Load, so the handlers are in place when they are raised.
			this.btnCancel.Click += new ImageClickEventHandler(this.btnCancel_Click);

			//Create the validation Regex
			vldEmailFormat.ValidationExpression = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

			//Detect if we have IE6+
			DetectBrowser();
		}

		/// <summary>
		/// Redirects the user if they cancel
		/// </summary>
		/// <param name="sender">Standard ASP.NET</param>
		/// <param name="e">Standard ASP.NET</param>
		private void btnCancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("Login.aspx");
		}

		/// <summary>
		/// Sends the email to the administrator requesting an account
		/// </summary>
		/// <param name="sender">Standard ASP.NET</param>
		/// <param name="e">Standard ASP.NET</param>
		private void btnSubmit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			if (!this.IsValid)
				return;
			// Any exception from the request, a failed e-mail included, is caught here and shown
			// as a generic message. Nothing propagates from this handler.
			try
			{
				User user = new User();
				// The arguments go in the order first name, last name, middle initial, not the
				// order the fields appear on the form.
				user.RequestNewAccount(txtFirstName.Text, txtLastName.Text, txtMiddleInitial.Text, txtEmailAddress.Text);
				// The success text is only reached when RequestNewAccount returns without
				// throwing.
				lblMessage.InnerText = "An email requesting new account access has been sent to the Administrator";
				lblMessage.Visible = true;
			}
			catch (Exception)
			{
				lblMessage.InnerText = "Error sending the email, please contact your administrator!";
				lblMessage.Visible = true;
			}
		}
		#endregion
	}
}
