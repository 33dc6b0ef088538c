namespace Branonor.ElsaLix.Web.UserControls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Branonor.ElsaLix.Business;
	using Branonor.ElsaLix.Web.ServerControls;

	/// <summary>
	///		Summary description for AdministrationNavigation.
	/// </summary>
	public class AdministrationNavigation : System.Web.UI.UserControl
	{
        protected System.Web.UI.WebControls.HyperLink lnkViewEditProjects;
        protected System.Web.UI.WebControls.HyperLink lnkViewEditUsers;
        protected System.Web.UI.WebControls.HyperLink lnkProjectMembership;
        protected System.Web.UI.WebControls.HyperLink lnkActiveUsers;
        protected System.Web.UI.WebControls.HyperLink lnkEditCustomProperties;
        protected System.Web.UI.WebControls.HyperLink lnkEditPropertyLists;
        protected System.Web.UI.WebControls.HyperLink lnkLicenseDetails;
        protected System.Web.UI.WebControls.HyperLink lnkAddOnsDownloads;

		/// <summary>
		/// Binds on every request, postbacks included, so any binding expressions in the markup are
		/// evaluated again each time.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Load the data
			this.DataBind();
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is the only place Page_Load is attached to Load; without it the
		/// control never binds.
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
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
