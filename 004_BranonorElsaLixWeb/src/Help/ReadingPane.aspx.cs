using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.Help
{
	/// <summary>
	/// Displays the right-hand help panel
	/// </summary>
	public class ReadingPane : PageBase
	{
		#region Class Variables

		/// <summary>
		/// Transformed output per helpUrl, shared by all requests for the process lifetime; this
		/// class never removes or replaces an entry, so later help file edits are not picked up.
		/// </summary>
		protected static Hashtable helpDocumentStreams = new Hashtable();
		#endregion

		/// <summary>
		/// Page load
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Get the query string parameters
				string helpUrl = Request.QueryString[PARAMETER_HELP_URL];
				string section = Request.QueryString[PARAMETER_HELP_SECTION];

				//Get the existing help file, if we don't have the file already in a memory stream
				if (helpDocumentStreams[helpUrl] == null)
				{
					XmlDocument helpDoc = new XmlDocument ();
					helpDoc.XmlResolver = null;
					helpDoc.Load(MapHelpPath(helpUrl));

					//Since the XSLT needs to include the parent help file, we need to replace any such references
					//in the XSLT to point to the correct help file, with the provided parameter.
					XmlDocument xsltDoc = new XmlDocument ();
					xsltDoc.Load(Server.MapPath("ReadingPane.xslt"));
					foreach (XmlNode node in xsltDoc.GetElementsByTagName("xsl:attribute"))
					{
						XmlElement urlElement = (XmlElement)node;
						if (urlElement != null)
						{
							// Every generated link carries the same helpUrl, so navigation stays
							// within the current help file.
							urlElement.InnerXml = urlElement.InnerXml.Replace("[url_clause]", "helpUrl=" + helpUrl);
						}
					}

					//Transform the file's contents
					XslTransform transform = new XslTransform ();
					transform.Load(xsltDoc, null);
					MemoryStream outStream = new MemoryStream();
					XmlTextWriter transformer = new XmlTextWriter(outStream, System.Text.Encoding.UTF8);
					transform.Transform(helpDoc, null, transformer, null);
					
					//Add the result to the cache
					helpDocumentStreams.Add(helpUrl, outStream);
				}
				

				//Read back the transformed document from the cache
				MemoryStream stream = new MemoryStream(((MemoryStream)helpDocumentStreams[helpUrl]).ToArray(), false);
				stream.Position = 0;
				StreamReader sr = new StreamReader(stream);

				//Extract the specific section using its hyperlink anchor tag
				string line;

				bool firstAnchorMatched = false;
				string startAnchorText = "<a name=\"" + section + "\">";
				//Open the file to read from.
				while ((line = sr.ReadLine()) != null)
				{
					// A line shorter than 7 characters makes Substring throw; the catch skips the
					// rest of that line's checks, so it is never written, even inside the section.
					try
					{
						// The opening html line and closing body line are written whatever section
						// is requested.
						if (line.Substring(0,5)=="<html")
						{
							Response.Write(line);
						}
						if (line.Substring(0,7)=="</body>")
						{
							Response.Write(line);
						}
						if (line.IndexOf(startAnchorText)!=-1)
						{
							firstAnchorMatched = true;
						}
						// Any other anchor ends the section, so output runs from the requested
						// anchor's line up to the line before the next "<a name=".
						if (line.IndexOf("<a name=")!=-1 && line.IndexOf(startAnchorText)==-1)
						{
							firstAnchorMatched = false;
						}
						if (firstAnchorMatched)
						{
							Response.Write(line);
						}
					}
					catch (System.ArgumentOutOfRangeException exception)
					{ exception = exception; }
				}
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
			// Same rule as the other help pages: the resolved path must be inside this folder,
			// with the trailing separator blocking prefix-sharing siblings.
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
