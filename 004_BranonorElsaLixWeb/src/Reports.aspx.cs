using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;


namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Summary description for Reports.
	/// </summary>
	public class Reports : PageLayout
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Reports::";

		/// <summary>
		/// This page only binds its markup on the first request; report links live in the markup.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//First call the parent's event handler
			base.Page_Load (sender, e);
			if (!IsPostBack)
			{
				this.DataBind();
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}

		#region Override Base Pageload To Bind Events
		/// <summary>
		/// Page_Load is attached in InitializeComponent, which must run before base.OnInit so the
		/// handler is wired before Load fires.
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
