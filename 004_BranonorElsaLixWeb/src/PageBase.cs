/*
 * Gives derived pages shared query-string parameter names and two-letter artifact prefixes, plus
 * three helpers: one maps a file name's extension to a MIME type, one builds the list of modules
 * to hide from configuration and the session's project role, and one picks a stylesheet and resize
 * script for the requesting browser. The help pages read their helpUrl and section values through
 * these constants.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// The website's standard page class
	/// </summary>
	public class PageBase : System.Web.UI.Page
	{
		/// <summary>
		/// Prepended to method names in the Logger entering and exiting calls, so log entries read
		/// like "Branonor.ElsaLix.Web.PageBase::GetHiddenModules".
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.PageBase::";

		#region Constants

		//Any parameters that are passed out of the viewstate (e.g. in querystring) should be named here using properly typed constants

		//General Parameters
		public const string PARAMETER_HELP_URL = "helpUrl";
		/// <summary>
		/// Read by the help pages to choose which anchor's content the reading pane shows.
		/// </summary>
		public const string PARAMETER_HELP_SECTION = "section";
		public const string PARAMETER_DEMO_LOGIN = "demoLogin";
		public const string PARAMETER_ATTACHMENT_ID = "attachmentId";
		public const string PARAMETER_ADMINISTRATION_PANEL = "administrationPanel";
		public const string PARAMETER_TEST_CASE_ID = "testCaseId";
		public const string PARAMETER_RELEASE_ID = "releaseId";
        public const string PARAMETER_VIEW_COVERAGE = "viewCoverage";
        public const string PARAMETER_VIEW_RELEASES = "viewReleases";
		public const string PARAMETER_REQUIREMENT_ID = "requirementId";

		/// <summary>
		/// Flag parameters are passed as these literal strings rather than as booleans.
		/// </summary>
		public const string PARAMETER_VALUE_TRUE = "true";
		public const string PARAMETER_VALUE_FALSE = "false";
		
		//Artifact type prefixes
		public const string ARTIFACT_PREFIX_INCIDENT = "IN";
		/// <summary>
		/// Each prefix is exactly two letters, and every value in this group is distinct.
		/// </summary>
		public const string ARTIFACT_PREFIX_REQUIREMENT = "RQ";
		public const string ARTIFACT_PREFIX_TEST_CASE = "TC";
		public const string ARTIFACT_PREFIX_TEST_STEP = "TS";
		public const string ARTIFACT_PREFIX_TEST_RUN = "TR";
		public const string ARTIFACT_PREFIX_TEST_RUN_STEP = "RS";
		public const string ARTIFACT_PREFIX_RELEASE = "RL";
		public const string ARTIFACT_PREFIX_PROJECT = "PR";
		public const string ARTIFACT_PREFIX_USER = "US";
		public const string ARTIFACT_PREFIX_PROPERTY_VALUE = "PV";

		public const string ARTIFACT_PREFIX_INCIDENT_TYPE = "IT";
		public const string ARTIFACT_PREFIX_INCIDENT_STATUS = "IS";
		public const string ARTIFACT_PREFIX_INCIDENT_PRIORITY = "IP";
		public const string ARTIFACT_PREFIX_INCIDENT_SEVERITY = "IV";
        public const string ARTIFACT_PREFIX_WORKFLOW = "WK";
        public const string ARTIFACT_PREFIX_WORKFLOW_TRANSITION = "WT";

		#endregion
		
		#region Helper Methods

		/// <summary>
		/// maps the mime type of a file name -- used in upload/download
		/// </summary>
		/// <param name="filename">the name of the file, including extension</param>
		/// <returns>string with mime content type</returns>
		protected string GetFileMimeType(string filename)
		{
			string fileType = "application/octet-stream";		//default to binary
			string fileExtension;
			// Checks for a dot three characters from the end, giving a two-letter extension. The
			// length guard keeps Substring in range, so a bare ".ps" of length 3 falls through to
			// the default.
			if (filename.Length>3 && filename.Substring(filename.Length-3,1)==".")
			{
				fileExtension = filename.Substring(filename.Length-2,2);
				// Lower-casing makes matching case-insensitive, so "FILE.PS" maps like "file.ps".
				switch (fileExtension.ToLower())
				{
					case "ai": fileType = "application/illustrator"; break;
					case "ps": fileType = "application/postscript"; break;
				}
			}
			// Three-letter extensions: for "report.pdf" (length 10), Substring(6,1) is "." and
			// Substring(7,3) is "pdf", giving application/pdf.
			if (filename.Length>4 && filename.Substring(filename.Length-4,1)==".")
			{
				fileExtension = filename.Substring(filename.Length-3,3);
				switch (fileExtension.ToLower())
				{
					case "pdf": fileType = "application/pdf"; break;
					case "xls": fileType = "application/x-msexcel"; break;
					case "msi": fileType = "application/octet-stream"; break;
					case "ppt": fileType = "application/x-mspowerpoint"; break;
					case "txt": fileType = "text/plain"; break;
					case "vsd": fileType = "application/vnd.visio"; break;
					case "zip": fileType = "application/x-zip-compressed"; break;
					case "doc": fileType = "application/msword"; break;
					case "rtf": fileType = "application/msword"; break;
					case "gif": fileType = "image/gif"; break;
					case "png": fileType = "image/png"; break;
					case "jpg": fileType = "image/jpeg"; break;
					case "tif": fileType = "image/tiff"; break;
					case "xml": fileType = "text/xml"; break;
					case "htm": fileType = "text/html"; break;
					case "bmp": fileType = "image/bmp"; break;
					case "psd": fileType = "image/photoshop"; break;
					case "eps": fileType = "application/postscript"; break;
					case "mpp": fileType = "application/vnd.ms-project"; break;
					case "mdb": fileType = "application/msaccess"; break;
					case "msg": fileType = "application/msoutlook"; break;
					case "wmv": fileType = "video/x-ms-wmv"; break;
					case "wma": fileType = "audio/x-ms-wma"; break;
				}
			}
			// A match at any later length overwrites fileType, but an unmatched extension never
			// resets it. Extensions of other lengths, or unlisted ones such as "docx", keep the
			// octet-stream default.
			if (filename.Length>5 && filename.Substring(filename.Length-5,1)==".")
			{
				fileExtension = filename.Substring(filename.Length-4,4);
				switch (fileExtension.ToLower())
				{
					case "html": fileType = "text/html"; break;
					case "jpeg": fileType = "image/jpeg"; break;
					case "tiff": fileType = "image/tiff"; break;
				}
			}
			return fileType;
		}
		
		/// <summary>
		/// Determines which modules should be hidden based on the app.config settings and
		/// the users permissions
		/// </summary>
		/// <returns>Semicolon separated list of hidden modules</returns>
		public string GetHiddenModules()
		{
			Logger.LogEnteringEvent(CLASS_NAME+"GetHiddenModules");
			// Starts from the configured semicolon-separated list of hidden tabs.
			string hiddenModulesList = Configuration.GetHiddenTabsSetting();

			// The session value must be a boxed int, or the cast throws. For role 6 the fixed list
			// replaces the configured one instead of merging with it.
			if(Session["projectRoleId"] != null && (int)Session["projectRoleId"] == 6)
			{
				//Viewers have all modules but incidents hidden
				hiddenModulesList = "Releases;Reports;Requirements;Test Cases";
			}
			Logger.LogExitingEvent(CLASS_NAME+"GetHiddenModules");
			return hiddenModulesList;
		}

		/// <summary>
		/// Detects the user's browser to make sure the css is rendered correctly
		/// </summary>
		public void DetectBrowser()
		{
			// Any exception here, including a missing stylesheet control, is caught and dropped,
			// so the page still renders with its default styling.
			try
			{
				// Expects the page to contain a server control with ID "lnkStyleSheet" whose href
				// can be rewritten.
				HtmlGenericControl lnkStyleSheet = (HtmlGenericControl)this.FindControl("lnkStyleSheet");

				//Point to the correct CSS document
				if (Request.Browser.Browser.ToLower() == "netscape" || Request.Browser.Browser.ToLower() == "mozilla" || Request.Browser.Browser.ToLower() == "firefox" || Request.Browser.Browser.ToLower() == "safari")
				{
					// Browser names are compared after lower-casing. Each of the four listed names
					// gets the same stylesheet and script.
					lnkStyleSheet.Attributes["href"] = "ElsaLixMz.css";
					
					//Also need the correct resizing javascript
					this.RegisterClientScriptBlock("divOuterBody_doResize","<script language=\"JavaScript\" type=\"text/javascript\" src=\"Scripts/ResizeMz.js\"></script>");
				}
				else if (Request.Browser.Browser.ToLower() == "opera")
				{
					lnkStyleSheet.Attributes["href"] = "ElsaLixOp.css";

					//Also need the correct resizing javascript
					this.RegisterClientScriptBlock("divOuterBody_doResize","<script language=\"JavaScript\" type=\"text/javascript\" src=\"Scripts/ResizeOp.js\"></script>");
				}
				else
				{
					// Other browsers keep whatever stylesheet href the page markup declares, and
					// only the resize script is chosen. All three branches register under the same
					// key, so at most one resize script is emitted.
					this.RegisterClientScriptBlock("divOuterBody_doResize","<script language=\"JavaScript\" type=\"text/javascript\" src=\"Scripts/ResizeIe.js\"></script>");
				}
			}
			catch (Exception exception)
			{ exception = exception; }
		}
		#endregion
	}
}
