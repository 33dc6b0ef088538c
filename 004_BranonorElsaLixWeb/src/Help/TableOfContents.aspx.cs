using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.Help
{
	/// <summary>
	/// Displays the left-hand navigation panel
	/// </summary>
	public class TableOfContents : PageBase
	{
		/// <summary>
		/// Page load
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Get the query string parameters
				string helpUrl = Request.QueryString[PARAMETER_HELP_URL];

				//Get the existing help file
				XmlDocument helpDoc = new XmlDocument ();
				// With no resolver, external DTDs and entities are not fetched.
				helpDoc.XmlResolver = null;
				helpDoc.Load(MapHelpPath(helpUrl));

				//Since the XSLT needs to include the parent help file, we need to replace any such references
				//in the XSLT to point to the correct help file, with the provided parameter.
				XmlDocument xsltDoc = new XmlDocument ();
				xsltDoc.Load(Server.MapPath("TableOfContents.xslt"));
				foreach (XmlNode node in xsltDoc.GetElementsByTagName("xsl:attribute"))
				{
					XmlElement urlElement = (XmlElement)node;
					if (urlElement != null)
					{
						// Links built by the stylesheet get the current helpUrl so the reading
						// pane opens the same file.
						urlElement.InnerXml = urlElement.InnerXml.Replace("[url_clause]", "helpUrl=" + helpUrl);
					}
				}

				//Transform the file's contents
				XslTransform transform = new XslTransform ();
				transform.Load(xsltDoc, null);
				MemoryStream outStream = new MemoryStream();
				XmlTextWriter transformation = new XmlTextWriter(outStream, System.Text.Encoding.UTF8);
				transform.Transform(helpDoc, null, transformation, null);

				//Output the contents to the screen
				outStream.Position = 0;
				StreamReader sr = new StreamReader(outStream);
				string pageContent = sr.ReadToEnd();

				//We need to replace the div tags that appear as we can't include them in the XSLT
				pageContent = pageContent.Replace("<startTag","<div");
				pageContent = pageContent.Replace("></startTag>",">");
				pageContent = pageContent.Replace("<endTag></endTag>","</div>");

				//Output the formatted string
				Response.Write (pageContent);
			}
			catch (System.IO.IOException exception)
			{
				exception = exception;
				Response.Write("The help documentation is currently open by another application (e.g. Microsoft Word). Please close this other application and try again!");
			}
		}

		/// <summary>
		/// Maps the help file to its physical path within the help folder
		/// </summary>
		private string MapHelpPath(string helpUrl)
		{
			string baseFolder = Path.GetFullPath(Server.MapPath("."));
			if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseFolder += Path.DirectorySeparatorChar;
			}
			string fullPath = Path.GetFullPath(Server.MapPath(helpUrl));
			// Requests resolving outside this page's folder get a 404; the trailing separator
			// keeps sibling folders with the same prefix out.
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
