using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.Help 
{
	/// <summary>
	/// Displays a graphic found within the reading pane
	/// </summary>
	public class GraphicsViewer : PageBase
	{
		/// <summary>
		/// Page load
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Get the query string parameters
			string name = Request.QueryString["name"];
			string helpUrl = Request.QueryString[PARAMETER_HELP_URL];

			//Get the existing help file
			XmlDocument helpDoc = new XmlDocument ();
			// With no resolver, DTDs and external entities referenced by the help file are not
			// fetched while loading.
			helpDoc.XmlResolver = null;
			helpDoc.Load(MapHelpPath(helpUrl));

			//Next we need to extract the selected item's content, to do that we'll
			//use an XSL transform
			XmlDocument xsltDoc = new XmlDocument ();
			xsltDoc.Load(Server.MapPath("GraphicsViewer.xslt"));

			//Update the XSLT with inputs
			XmlElement itemElement = (XmlElement)xsltDoc.GetElementsByTagName("xsl:if")[0];
			// Only the first xsl:if gets the requested name; if the stylesheet has none, the list
			// indexer returns null and the stylesheet is used unchanged.
			if (itemElement != null)
			{
				itemElement.Attributes["test"].Value = itemElement.Attributes["test"].Value.Replace("[filename]", name);
			}

			//Transform the file's contents
			XslTransform transform = new XslTransform ();
			transform.Load(xsltDoc, null);
			XmlDocument returnDoc = new XmlDocument();
			XmlNodeWriter xmlNodeWriter = new XmlNodeWriter(returnDoc, false);
			// InnerText joins every text node of the result, so the stylesheet must emit nothing
			// but the Base64 image data, or FromBase64String throws FormatException.
			transform.Transform(helpDoc, null, xmlNodeWriter, null);
			//This will return the transformed documents as a string (BASE64 encoded)
			string base64String = returnDoc.InnerText;

			//Now decode the BASE64 string to get the binary image
			Byte[] imageBytes = System.Convert.FromBase64String(base64String);

			//Send it out
			Response.ContentType = "image/png";
			Response.BinaryWrite(imageBytes);				
		}

		/// <summary>
		/// Maps the help file to its physical path within the help folder
		/// </summary>
		private string MapHelpPath(string helpUrl)
		{
			string baseFolder = Path.GetFullPath(Server.MapPath("."));
			// The trailing separator stops a sibling folder sharing the prefix from passing, e.g.
			// "C:\web\HelpOld\x.xml" against base "C:\web\Help\".
			if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseFolder += Path.DirectorySeparatorChar;
			}
			string fullPath = Path.GetFullPath(Server.MapPath(helpUrl));
			// The fully resolved path must lie inside this page's folder; anything else, including
			// "..\" paths, ends the request with a 404.
			if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
			{
				throw new System.Web.HttpException(404, "The requested help file could not be found.");
			}
			return fullPath;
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
