using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.Help
{
	///<summary>
	/// Frame for the help
	/// </summary>
	public class Frameset : PageBase
	{
		/// <summary>
		/// Runat-server frames; their src is set on each load to point at the reading pane and
		/// table of contents pages.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlControl frmReadingPane;
		protected System.Web.UI.HtmlControls.HtmlControl frmTableOfContents;
		/// <summary>Form load, read values from the query string</summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Get the query string parameters
			string section = Request.QueryString[PARAMETER_HELP_SECTION];
			string helpUrl = Request.QueryString[PARAMETER_HELP_URL];
			// Null and empty are treated alike, so both frames always receive a helpUrl.
			if (helpUrl == null || helpUrl == "")
			{
				helpUrl = "ElsaLix User Manual.xml";
			}
			// The section goes only to the reading pane; the table of contents always lists the
			// whole help file.
			if (section == null || section == "")
			{
				frmReadingPane.Attributes["src"] ="ReadingPane.aspx?helpUrl=" + helpUrl;
				frmTableOfContents.Attributes["src"] ="TableOfContents.aspx?helpUrl=" + helpUrl;
			}
			else
			{
				frmReadingPane.Attributes["src"] ="ReadingPane.aspx?helpUrl=" + helpUrl + "&section=" + section;
				frmTableOfContents.Attributes["src"] ="TableOfContents.aspx?helpUrl=" + helpUrl;
			}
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
			Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
