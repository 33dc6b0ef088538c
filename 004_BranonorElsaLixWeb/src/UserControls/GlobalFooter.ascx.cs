namespace Branonor.ElsaLix.Web.UserControls
{
	using System;

	public class GlobalFooter : System.Web.UI.UserControl
	{
        protected System.Web.UI.WebControls.Label lblCopyrightYear;
        protected System.Web.UI.WebControls.Label lblVersionNumber;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Both labels hold fixed text set on every request; edit them here when the release
			// number or years change.
			this.lblVersionNumber.Text = "1.4";
			this.lblCopyrightYear.Text = "2006-2007";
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
