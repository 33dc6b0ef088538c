using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Mail;

using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Web.ServerControls;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Defines the aspx side code-behind for all other pages in the system. Performs
	/// security checking and other common functionality
	/// </summary>
	public class PageLayout : PageBase
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.PageLayout::";

		#region Public Properties

		/// <summary>
		/// Set in OnError before the transfer, so the page that receives the transfer can read it
		/// through Context.Handler in CheckLastError.
		/// </summary>
		protected System.Exception lastPageError;
		public System.Exception LastPageError
		{
			get
			{
				return this.lastPageError;
			}
			set
			{
				this.lastPageError = value;
			}
		}
		#endregion
		#region Constants
		//Some images that we load
		protected const string URL_IMAGE_EXPANDED_Y = "Images/ExpandedY.gif";
		protected const string URL_IMAGE_EXPANDED_N = "Images/ExpandedN.gif";
		protected const string URL_IMAGE_EXPANDED_NA = "Images/ExpandedX.gif";
		protected const string URL_IMAGE_TEST_CASE = "Images/TestCase.gif";
		protected const string URL_IMAGE_TEST_CASE_FOLDER = "Images/Folder.gif";
		protected const string URL_IMAGE_TEST_CASE_FOLDER_EXPAND = "Images/FolderExpanded.gif";

		//Formatting DateTime for Display
		public const string FORMAT_DATE = "{0:d-MMM-yyyy}";
		/// <summary>
		/// "{0:d}" is the server culture's short date pattern. DateTime.Parse in IsValidDate uses
		/// the same culture, so a date written this way parses back.
		/// </summary>
		public const string FORMAT_DATE_EDITABLE = "{0:d}";
		public const string FORMAT_DATE_TIME = "{0:G}";

		//Formatting ID for display
		public const string FORMAT_ID = "{0:000000}";

		//Common regular expressions
		public const string VALIDATION_REGEX_EMAIL_ADDRESS = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
		/// <summary>
		/// The pattern needs at least two characters: "a" fails and "ab" matches.
		/// </summary>
		public const string VALIDATION_REGEX_USER_NAME = @"^[a-zA-Z]\w+";				//Must start with a letter, followed by alphanumeric or underscore charscters
		public const string VALIDATION_REGEX_URL = @"^((http|ftp|https)://)?[\w-\./]+";
		public const string VALIDATION_REGEX_HTML_COLOR = "^[0-9A-Fa-f]{6}";

		//URL Parameters
		protected const string PARAMETER_INCIDENT_ID = "incidentId";
		protected const string PARAMETER_TEST_RUN_ID = "testRunId";
		protected const string PARAMETER_USER_ID = "userId";
		protected const string PARAMETER_PROJECT_ID = "projectId";
		protected const string PARAMETER_WORKFLOW_ID = "workflowId";
		protected const string PARAMETER_WORKFLOW_TRANSITION_ID = "workflowTransitionId";
		protected const string PARAMETER_INCIDENT_STATUS_ID = "incidentStatusId";
		protected const string PARAMETER_CHART_TYPE = "chartType";
		protected const string PARAMETER_REPORT_TYPE = "reportType";
		protected const string PARAMETER_VIEW_TEST_RUNS = "viewTestRuns";
		protected const string PARAMETER_VIEW_ATTACHMENTS = "viewAttachments";
		protected const string PARAMETER_VIEW_HISTORY = "viewHistory";
		protected const string PARAMETER_VIEW_CUSTOM_PROPERTIES = "viewCustomProperties";
		protected const string PARAMETER_ORIGINAL_URL = "originalUrl";
		protected const string PARAMETER_LICENSE_ERROR_TYPE = "licenseError";
		protected const string PARAMETER_ERROR_MESSAGE = "errorMessage";

		//Session Variables
		public const string SESSION_USER_ID = "userId";
		public const string SESSION_USER_FULL_NAME = "userFullName";
		public const string SESSION_USER_IS_ADMIN = "userIsAdmin";
		public const string SESSION_PROJECT_ID = "projectId";
		public const string SESSION_PROJECT_NAME = "projectName";
		public const string SESSION_PROJECT_ROLE_ID = "projectRoleId";
		public const string SESSION_PROJECT_ROLE_NAME = "projectRoleName";

		//Project Settings
		protected const string PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION = "IncidentSortExpression";
		protected const string PROJECT_SETTINGS_INCIDENT_FILTERS_LIST = "IncidentFiltersList";
		protected const string PROJECT_SETTINGS_INCIDENT_INCIDENT_PAGINATION_SIZE = "IncidentPaginationSize";
		protected const string PROJECT_SETTINGS_REQUIREMENT_FILTERS_LIST = "RequirementFiltersList";
		protected const string PROJECT_SETTINGS_TEST_CASE_FILTERS_LIST = "TestCaseFiltersList";
		protected const string PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE = "TestCaseSelectedRelease";
		protected const string PROJECT_SETTINGS_RELEASE_FILTERS_LIST = "ReleaseFiltersList";
		protected const string PROJECT_SETTINGS_KEY_SORT_EXPRESSION = "SortExpression";
		protected const string PROJECT_SETTINGS_KEY_NUMBER_ROWS_PER_PAGE = "NumberRowsPerPage";
		protected const string PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID = "SelectedReleaseId";
		//Session key for a mapping between Sessionid and User ID
		public const string APPLICATION_USER_SESSION_MAPPING = "userSessionMapping";

		//The base title to be displayed at the top
		protected const string DISPLAY_TITLE_BASE = "ElsaLix | ";
		//The software version to be displayed at the top
		public const string DISPLAY_SOFTWARE_VERSION = "1.4";
		//The base copyright year to be displayed at the top
		public const string DISPLAY_COPYRIGHT_YEAR = "2006-2007";
		#endregion
		#region Enumerations
		/// <summary>
		/// The different charts that are supported by the system
		/// </summary>
		public enum ChartTypes : int
		{
			IncidentDiscoveryRate = 1,
			CumulativeIncidentCount = 2,
			OpenIncidentCountByPriority = 3,
			IncidentAgingByPriority = 4,
			IncidentTurnaroundByPriority = 5
		}
		/// <summary>
		/// The different report formats support by the system
		/// </summary>
		public enum ReportTypes : int
		{
			RequirementsCoverage = 1,
			PrintableTestScripts = 2,
			TestCaseExecution = 3,
			IncidentStatus = 4
		}
		#endregion

		#region Public Static Methods

		/// <summary>
		/// Returns the name of an icon file based on an attachment name - to display in lists
		/// </summary>
		/// <param name="filename">The attachment file name</param>
		/// <returns>The name of the icon file to use for that type</returns>
		public static string GetFileTypeImage(string filename)
		{
			//See if we found a file type icon match
			string IconDescription = "Unknown";
			// Each test needs at least one character before the dot, so ".pdf" alone stays
			// "Unknown". Example: "Report.PDF" has length 10 and a dot at index 6, so "pdf" after
			// lowering maps to "Acrobat". Extensions of one letter or of more than four letters
			// keep "Unknown". A null filename throws.
			if (filename.Length > 3 && filename.Substring(filename.Length - 3, 1) == ".")
			{
				string MatchString = filename.Substring(filename.Length - 2, 2);
				switch (MatchString.ToLower())
				{
					case "ai":
						IconDescription = "Illustrator";
						break;
					case "ps":
						IconDescription = "Postscript";
						break;
				}
			}

			if (filename.Length > 4 && filename.Substring(filename.Length - 4, 1) == ".")
			{
				string MatchString = filename.Substring(filename.Length - 3, 3);
				switch (MatchString.ToLower())
				{
					case "pdf":
						IconDescription = "Acrobat";
						break;
					case "xls":
						IconDescription = "Excel";
						break;
					case "msi":
						IconDescription = "Installer";
						break;
					case "ppt":
						IconDescription = "Powerpoint";
						break;
					case "txt":
						IconDescription = "Text";
						break;
					case "vsd":
						IconDescription = "Visio";
						break;
					case "zip":
						IconDescription = "WinZip";
						break;
					case "doc":
						IconDescription = "Word";
						break;
					case "rtf":
						IconDescription = "Word";
						break;
					case "gif":
						IconDescription = "GIF-Image";
						break;
					case "png":
						IconDescription = "PNG-Image";
						break;
					case "jpg":
						IconDescription = "JPEG-Image";
						break;
					case "tif":
						IconDescription = "TIF-Image";
						break;
					case "xml":
						IconDescription = "XML";
						break;
					case "htm":
						IconDescription = "HTML";
						break;
					case "bmp":
						IconDescription = "BMP-Image";
						break;
					case "psd":
						IconDescription = "Photoshop";
						break;
					case "eps":
						IconDescription = "Postscript";
						break;
					case "mpp":
						IconDescription = "MS-Project";
						break;
					case "mdb":
						IconDescription = "MS-Access";
						break;
					case "msg":
						IconDescription = "Mail-Message";
						break;
					case "wmv":
						IconDescription = "Windows-Media-Player";
						break;
					case "wma":
						IconDescription = "Windows-Media-Player";
						break;
				}
			}

			if (filename.Length > 5 && filename.Substring(filename.Length - 5, 1) == ".")
			{
				string MatchString = filename.Substring(filename.Length - 4, 4);
				switch (MatchString.ToLower())
				{
					case "html":
						IconDescription = "HTML";
						break;
					case "jpeg":
						IconDescription = "JPEG-Image";
						break;
					case "tiff":
						IconDescription = "TIFF-Image";
						break;
				}
			}

			return IconDescription;
		}

		/// <summary>
		/// Truncates a string to a specific number of characters
		/// </summary>
		/// <param name="name">The string to be truncated</param>
		/// <returns>The truncated string</returns>
		protected static string TruncateName(string name)
		{
			// 40 characters are kept before the ellipsis.
			return TruncateName(name, 40);
		}

		/// <summary>
		/// Truncates a string to a specified number of characters
		/// </summary>
		/// <param name="name">The string to be truncated</param>
		/// <param name="length">The maximum length of the returned string</param>
		/// <returns>The truncated string</returns>
		protected static string TruncateName(string name, int length)
		{
			// The length counts only the kept characters, so the result can be length + 3 long. A
			// 50-character name with length 40 returns 43 characters. A null name throws.
			if (name.Length > length)
			{
				string TruncatedName = name.Substring(0, length) + "...";
				return TruncatedName;
			}
			else
			{
				return name;
			}
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Given the indent level, returns the appropriate # of space to denote the indent
		/// </summary>
		/// <param name="indentLevel">A string containing the indent level</param>
		/// <returns></returns>
		protected string DisplayIndent(string indentLevel)
		{
			string indent = "";
			// Each three characters of indentLevel make one level. A 7-character string gives 2
			// levels, which is 6 non-breaking spaces, and the leftover character adds nothing. An
			// empty string gives no indent.
			for (int i = 0; i < indentLevel.Length / 3; i++)
			{
				indent += "&nbsp;&nbsp;&nbsp;";
			}
			return indent;
		}

		/// <summary>
		/// Given the indentation flag, returns either 0 or 3 spaces
		/// </summary>
		/// <param name="indent">Whethr we indent or not</param>
		/// <returns></returns>
		protected string DisplayIndent(bool indent)
		{
			string indentation = (indent ? "&nbsp;&nbsp;&nbsp;" : "");
			return indentation;
		}

		/// <summary>
		/// Converts a Y/N/ flag to its text equivalent
		/// </summary>
		/// <param name="flagYn">The Yso/No flag</param>
		/// <returns>The text equivalent</returns>
		protected string DisplayYnFlag(string flagYn)
		{
			// The match is exact and case-sensitive, so "y", null or any other value returns an
			// empty string.
			string YnText = "";
			if (flagYn == "Y")
			{
				YnText = "Yes";
			}
			if (flagYn == "N")
			{
				YnText = "No";
			}
			return YnText;
		}

		/// <summary>
		/// Returns the CSS class for styling text with a certain importance
		/// </summary>
		/// <param name="importanceId"></param>
		/// <returns></returns>
		protected static string GetImportanceCssClass(int importanceId)
		{
			// Ids outside 1 to 4 keep this initial value as the class name.
			string CssClass = "GetImportanceCssClass";
			switch (importanceId)
			{
				case (1):
					CssClass = "PriorityCritical";
					break;
				case (2):
					CssClass = "PriorityHigh";
					break;
				case (3):
					CssClass = "PriorityMedium";
					break;
				case (4):
					CssClass = "PriorityLow";
					break;
			}
			return CssClass;
		}

		/// <summary>
		/// Returns the CSS class for styling texth with a certain execution status
		/// </summary>
		/// <param name="executionStatusId">The execution status</param>
		/// <returns>The CSS class</returns>
		protected string GetExecutionStatusCssClass(int executionStatusId)
		{
			//Default to not run
			string CssClass = "ExecutionStatusNotRun";

			switch (executionStatusId)
			{
				//Not Run
				case (3):
					CssClass = "ExecutionStatusNotRun";
					break;
				//Passed
				case (2):
					CssClass = "ExecutionStatusPassed";
					break;
				//Failed
				case (1):
					CssClass = "ExecutionStatusFailed";
					break;
			}
			return CssClass;
		}


		/// <summary>
		/// Displays a different icon depending on whether a test case is a folder or not
		/// </summary>
		/// <param name="expandedYn">Whether the item is expanded or collapsed</param>
		/// <param name="folderYn">Whether the item is a folder or not</param>
		/// <returns>The name of the icon file to use</returns>
		protected string DisplayIcon(string expandedYn, string folderYn)
		{
			// A non-folder item always gets the plain test case icon, whatever expandedYn holds.
			string iconFile = URL_IMAGE_TEST_CASE;
			if (folderYn == "Y")
			{
				if (expandedYn == "Y")
				{
					iconFile = URL_IMAGE_TEST_CASE_FOLDER_EXPAND;
				}
				else
				{
					iconFile = URL_IMAGE_TEST_CASE_FOLDER;
				}
			}
			return iconFile;
		}

		/// <summary>
		/// Displays the expand +/- icon
		/// </summary>
		/// <param name="expandedYn">Whether the item is expanded or collapsed</param>
		/// <param name="summaryYn">Whether it is a summary item or not</param>
		/// <returns>The name of the icon file to use</returns>
		protected string DisplayExpand(string expandedYn, string summaryYn)
		{
			// Only summary rows get a +/- icon. Every other row gets the neutral one, whatever
			// expandedYn holds.
			string iconFile = URL_IMAGE_EXPANDED_NA;
			if (summaryYn == "Y")
			{
				if (expandedYn == "Y")
				{
					iconFile = URL_IMAGE_EXPANDED_Y;
				}
				else
				{
					iconFile = URL_IMAGE_EXPANDED_N;
				}
			}
			return iconFile;
		}

		/// <summary>
		/// Retrieves the index of an element within a data-table given the value
		/// </summary>
		/// <param name="dataTable">The data table you want to search</param>
		/// <param name="searchValue">The value you want to search for</param>
		/// <param name="columnName">The column which you are searching on</param>
		/// <returns>The index into the table of that item (zero based), or -1 if it doesn't exist</returns>
		protected int GetSelectedIndex(DataTable dataTable, Object searchValue, string columnName)
		{
			// Values are compared as strings, so 5 matches "5". The loop does not stop at a match,
			// so with duplicates the index of the last matching row is returned. A null
			// searchValue throws.
			int selectedIndex = -1;
			int counter = 0;
			foreach (DataRow row in dataTable.Rows)
			{
				if (row[columnName].ToString() == searchValue.ToString())
				{
					selectedIndex = counter;
				}
				counter++;
			}
			return selectedIndex;
		}

		/// <summary>
		/// Retrieves the index of an element within a hashtable given the key value
		/// </summary>
		/// <param name="hashtable">The data table you want to search</param>
		/// <param name="searchValue">The value you want to search for</param>
		/// <returns>The index into the hashtable of that item (zero based), or -1 if it doesn't exist</returns>
		protected int GetSelectedIndex(Hashtable hashtable, Object searchValue)
		{
			// The index is the position in the hashtable's enumeration order, which is not
			// insertion order. It only lines up with a list filled by enumerating the same
			// hashtable. A null searchValue returns -1.
			int selectedIndex = -1;
			int counter = 0;
			if (searchValue != null)
			{
				foreach (DictionaryEntry entry in hashtable)
				{
					if (entry.Key.ToString() == searchValue.ToString())
					{
						selectedIndex = counter;
					}
					counter++;
				}
			}

			return selectedIndex;
		}

		/// <summary>
		/// Retrieves a project settings collection from session, with reset checking
		/// </summary>
		/// <param name="collectionName">The name of the collection</param>
		/// <returns>The settings collection requested</returns>
		protected ProjectSettingsCollection GetProjectSettings(string collectionName)
		{
			// Both the user id and the project id must be in session, and both are unboxed as int.
			if (Session[SESSION_USER_ID] == null)
			{
				throw new Exception("User Id Not Stored in Session");
			}
			else if (Session[SESSION_PROJECT_ID] == null)
			{
				throw new Exception("Current Project Id Not Stored in Session");
			}
			else
			{
				int userId = (int)Session[SESSION_USER_ID];
				int projectId = (int)Session[SESSION_PROJECT_ID];

				//Retrieve from session if possible
				if (Session[collectionName] == null)
				{
					ProjectSettingsCollection settingsCollection = new ProjectSettingsCollection(projectId, userId, collectionName);
					settingsCollection.Restore();
					return settingsCollection;
				}
				else
				{
					ProjectSettingsCollection settingsCollection = (ProjectSettingsCollection)Session[collectionName];
					//Check for proper project
					if (settingsCollection.ProjectId == projectId)
					{
						return settingsCollection;
					}
					else
					{
						settingsCollection = new ProjectSettingsCollection(projectId, userId, collectionName);
						settingsCollection.Restore();
						return settingsCollection;
					}
				}
			}

		}

		/// <summary>
		/// Saves a project setting to the collection and stores it in the database
		/// </summary>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The key</param>
		/// <param name="entryValue">The value</param>
		protected void SaveProjectSetting(string collectionName, string entryKey, string entryValue)
		{
			// Each call fetches the collection, changes one entry and saves the whole collection
			// at once.
			ProjectSettingsCollection settingsCollection = GetProjectSettings(collectionName);
			settingsCollection[entryKey] = entryValue;
			settingsCollection.Save();
		}

		/// <summary>
		/// Saves a project setting to the collection and stores it in the database
		/// </summary>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The key</param>
		/// <param name="entryValue">The value</param>
		protected void SaveProjectSetting(string collectionName, string entryKey, int entryValue)
		{
			ProjectSettingsCollection settingsCollection = GetProjectSettings(collectionName);
			settingsCollection[entryKey] = entryValue;
			settingsCollection.Save();
		}

		/// <summary>
		/// Retrieves the value of a project setting(string)
		/// </summary>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The key</param>
		/// <returns>The value in the collection</returns>
		protected string GetProjectSetting(string collectionName, string entryKey)
		{
			ProjectSettingsCollection settingsCollection = GetProjectSettings(collectionName);
			// A missing key gives an empty string, never null.
			if (settingsCollection[entryKey] == null)
			{
				return "";
			}
			else
			{
				return settingsCollection[entryKey].ToString();
			}
		}

		/// <summary>
		/// Retrieves the value of a project setting(int)
		/// </summary>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The key</param>
		/// <returns>The value in the collection</returns>
		protected int GetProjectSetting(string collectionName, string entryKey, int defaultValue)
		{
			ProjectSettingsCollection settingsCollection = GetProjectSettings(collectionName);
			if (settingsCollection[entryKey] == null)
			{
				return defaultValue;
			}
			else
			{
				// The stored value must be a boxed int, as the int overload of SaveProjectSetting
				// stores it. Unboxing any other type, such as a string, throws
				// InvalidCastException.
				return (int)settingsCollection[entryKey];
			}
		}

		/// <summary>
		/// Determines the number of users currently logged in concurrently
		/// </summary>
		/// <returns></returns>
		protected int ConcurrentUsersCount()
		{
			//See if we have an active user hashtable
			if (Application[APPLICATION_USER_SESSION_MAPPING] == null)
			{
				// The mapping is created on first use. Every method that reads it repeats this
				// check, so none depends on which runs first. Keys are ASP.NET session ids and
				// values are user ids.
				Application[APPLICATION_USER_SESSION_MAPPING] = new Hashtable();
			}
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];
			ArrayList userIdList = new ArrayList();

			//Now find out how many concurrent users we have
			foreach (DictionaryEntry entry in userSessions)
			{
				int userIdEntry = (int)entry.Value;
				if (!userIdList.Contains(userIdEntry))
				{
					userIdList.Add(userIdEntry);
				}
			}
			return userIdList.Count;
		}

		/// <summary>
		/// Determines if a string is a valid date
		/// </summary>
		/// <param name="dateString">The string to check</param>
		/// <returns>The parsed result</returns>
		protected bool IsValidDate(string dateString)
		{
			try
			{
				// Parsing uses the current culture. Null or unparsable text throws and is reported
				// as false.
				DateTime.Parse(dateString);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines if a string is a valid integer
		/// </summary>
		/// <param name="numericString">The string to check</param>
		protected bool IsNumeric(string numericString)
		{
			try
			{
				// Leading or trailing whitespace and a sign are accepted. A value outside the
				// Int32 range such as "3000000000" overflows and returns false, as do null and
				// decimals like "1.5".
				Int32.Parse(numericString);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the mapping entries for this user that are held by other session ids. Those
		/// sessions are not ended here; on their next request DetectKilledSession finds no matching
		/// entry and abandons them. Does nothing when no user id is in session, and never adds the
		/// current session.
		/// </summary>
		protected void KillOtherUserSessions()
		{
			//See if we have an active user hashtable
			if (Application[APPLICATION_USER_SESSION_MAPPING] == null)
			{
				Application[APPLICATION_USER_SESSION_MAPPING] = new Hashtable();
			}
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];
			// Keys are gathered first and removed afterwards, because removing from a Hashtable
			// while enumerating it throws InvalidOperationException.
			ArrayList sessionKillQueue = new ArrayList();

			//Cycle through the hash, looking for this user, but with a different ASPNET Session
			if (Session[SESSION_USER_ID] != null)
			{
				foreach (DictionaryEntry entry in userSessions)
				{
					if ((int)entry.Value == ((int)Session[SESSION_USER_ID]) && ((string)entry.Key) != Session.SessionID)
					{
						sessionKillQueue.Add(entry.Key);
					}
				}

				//Now we need to kill off any multiple user sessions
				for (int i = 0; i < sessionKillQueue.Count; i++)
				{
					userSessions.Remove(sessionKillQueue[i]);
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles unexpected errors and re-redirects to the error page
		/// </summary>
		/// <param name="e">The event arguments</param>
		override protected void OnError(EventArgs e)
		{
			// The exception is stored before either transfer, so ErrorPage.aspx can read it
			// through CheckLastError.
			Exception exc = base.Server.GetLastError();
			this.LastPageError = exc;

			if (exc.GetType() == typeof(HttpRequestValidationException))
			{
				//This error is usually caused by illegal HTML being entered in an incident text box
				Server.ClearError();
				// Clearing the error first stops it being treated as unhandled. The page is then
				// run again at its raw URL, with the query string included but not the refused form.
				// Server.Transfer ends the current page by throwing ThreadAbortException.
				Server.Transfer(base.Request.RawUrl, false);
			}
			else
			{
				Server.Transfer("ErrorPage.aspx");
			}
		}

		/// <summary>
		/// Looks to see if there are any exceptions that occurred earlier in the pipeline
		/// </summary>
		/// <returns>Any uncleared error handler exception</returns>
		protected Exception CheckLastError()
		{
			Exception lastError = null;
			try
			{
				// During a Server.Transfer, Context.Handler is still the page that started it, so
				// that page's LastPageError is read. On a direct request the handler is this page,
				// whose error is normally null. A handler that is not a PageLayout gives null
				// through the caught cast.
				PageLayout previousPage = (PageLayout)Context.Handler;
				lastError = previousPage.LastPageError;
			}
			catch (System.InvalidCastException)
			{
				//We do nothing
			}
			return lastError;
		}

		/// <summary>
		/// Selects a checkbox in a row in the datagrid
		/// </summary>
		/// <param name="dataGrid">The datagrid</param>
		/// <param name="checkBoxCellIndex">The cell index for the checkbox</param>
		/// <param name="checkBoxControlIndex">The control index for the checkbox</param>
		/// <param name="selectIndex">Which index do we want to select?</param>
		/// <remarks>
		/// Used by custom properties that are part of the incident display
		/// </remarks>
		protected internal void SelectCheckBox(DataGrid dataGrid, int checkBoxCellIndex, int checkBoxControlIndex, int selectIndex)
		{
			// selectIndex is a grid item index. An index past the last item throws, and so does a
			// control at that position that is not a CheckBox.
			CheckBox chkBox = (CheckBox)dataGrid.Items[selectIndex].Cells[checkBoxCellIndex].Controls[checkBoxControlIndex];
			chkBox.Checked = true;
		}

		/// <summary>
		/// Returns the meta data for all checkboxes in a datagrid that's been checked
		/// </summary>
		/// <param name="dataGrid">the name of the datagrid</param>
		/// <param name="checkBoxCellIndex">The cell index for the checkbox</param>
		/// <param name="checkBoxControlIndex">The control index for the checkbox</param>
		/// <param name="resetControls">Whether we need to reset the controls ourselves</param>
		/// <returns>An arraylist of checkbox data item index and meta data  value pairs</returns>
		protected internal ArrayList DecodeCheckBoxes(DataGrid dataGrid, int checkBoxCellIndex, int checkBoxControlIndex, bool resetControls)
		{
			ArrayList returnArray = new ArrayList();
			foreach (DataGridItem item in dataGrid.Items)
			{
				// Every row must hold a CheckBoxEx at this position, or the cast throws. Each
				// checked row yields "MetaData:ItemIndex", for example "abc:3" for the fourth row.
				// Unchecked rows are left as they are.
				CheckBoxEx chkBox = (CheckBoxEx)item.Cells[checkBoxCellIndex].Controls[checkBoxControlIndex];
				string metaData = chkBox.MetaData;
				if (chkBox.Checked)
				{
					string entry = metaData + ":" + item.ItemIndex;
					returnArray.Add(entry);
					if (resetControls)
					{
						chkBox.Checked = false;
					}
				}
			}

			return returnArray;
		}
		
		/// <summary>
		/// Handles page initialization and redirects unlogged in users
		/// </summary>
		/// <param name="sender">The calling object</param>
		/// <param name="e">The event arguments</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Order matters: the user id must be in session before the session, license and
			// project checks, because they unbox it. Response.Redirect(url) ends the request, so
			// nothing below runs for an unauthenticated user.
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//Make sure we're logged in
			if (!Page.User.Identity.IsAuthenticated)
			{
				//If not, forward to logon page
				Session.Abandon();
				Response.Redirect("Login.aspx");
			}

			//Next, make sure that the name and id aren't empty
			if (Session[SESSION_USER_ID] == null || Session[SESSION_USER_FULL_NAME] == null)
			{
				// Missing user values mean a new session. That is either the first request after
				// login or a request after Session.Abandon.
				User userObj = new User();
				UserData dataSet = userObj.RetrieveByUserName(Page.User.Identity.Name);

				//Make sure we have 1 element in the dataset
				if (dataSet.User.Count > 0)
				{
					//Save the session id
					Session[SESSION_USER_ID] = dataSet.User[0].UserId;
					Session[SESSION_USER_FULL_NAME] = dataSet.User[0].FullName;
					// Stored as a bool, not as the "Y"/"N" flag.
					Session[SESSION_USER_IS_ADMIN] = (dataSet.User[0].AdminYn == "Y");
				}
				else
				{
					//Abort the session and take them back to the login page
					Session.Abandon();
					// Signing out as well clears the forms cookie, so the next request is not
					// authenticated again under a user name with no matching user.
					FormsAuthentication.SignOut();
					Response.Redirect("Login.aspx", true);
				}

				//Detect if we have another user session and redirect
				DetectMultipleUserSessions();
			}
			else
			{
				//Otherwise make sure the fake session is still valid
				DetectKilledSession();
			}

			//Check to make sure we have a valid, current license
			if (Request.Path.Substring(Request.Path.LastIndexOf("/") + 1).ToLower() != "administration.aspx")
			{
				// The last path segment is compared case-insensitively. administration.aspx skips
				// the license checks, so it stays reachable with an invalid or expired license.
				Common.License currentLicense = new Common.License();
				currentLicense.Load();
				if (currentLicense.LicenseType == LicenseTypeEnum.Invalid || currentLicense.LicenseProductName == LicenseProductNameEnum.Invalid)
				{
					Session.Abandon();
					Response.Redirect("InvalidLicense.aspx", true);
				}
				else
				{
					if (currentLicense.LicenseType == LicenseTypeEnum.Floating)
					{
						// Only floating licenses limit concurrent users, with Number as the limit.
						DetectExceededConcurrentUsers(currentLicense.Number);
					}

					// Expiration is compared with the server's local time.
					if (currentLicense.LicenseType == LicenseTypeEnum.Demonstration && currentLicense.Expiration < System.DateTime.Now)
					{
						Session.Abandon();
						Response.Redirect("InvalidLicense.aspx?" + PARAMETER_LICENSE_ERROR_TYPE + "=demonstrationexpired", true);
					}
				}
			}

			//Check for the auto-detect browser setting
			DetectBrowser();

			//Next, see if the project isn't there and if so, attempt to retrieve it
			if (Session[SESSION_PROJECT_ID] == null || Session[SESSION_PROJECT_NAME] == null)
			{
				User userObj = new User();
				Project projectObj = new Project();
				// This cannot be null here: the block above either filled the user id or
				// redirected, and the redirect ends the request.
				int userId = (int)Session[SESSION_USER_ID];

				//Retrieve the last-opened project
				UserData dataSet = userObj.RetrieveById(userId);
				if (dataSet.User[0].IsLastOpenedProjectIdNull())
				{
					//Abort and send him back to the portal
					if (RequiresProjectInSession())
					{
						Response.Redirect("ProjectList.aspx?" + PARAMETER_ERROR_MESSAGE + "=Please choose a project from the 'My Projects' list before clicking the other tabs...", true);
					}
				}
				else
				{
					int projectId = dataSet.User[0].LastOpenedProjectId;

					//Validate that the user has permission to view this project
					//Should only happen if admin tries to force an invalid project onto the user
					if (!userObj.Authorize(userId, projectId))
					{
						if (RequiresProjectInSession())
						{
							Response.Redirect("ProjectList.aspx", true);
						}
					}
					else
					{
						ProjectData projectData = projectObj.RetrieveById(projectId);
						if (projectData.Project[0].ActiveYn != "Y")
						{
							//Abort and send him back to the portal
							if (RequiresProjectInSession())
							{
								Response.Redirect("ProjectList.aspx", true);
							}
						}
						else
						{
							Session[SESSION_PROJECT_ID] = projectData.Project[0].ProjectId;
							Session[SESSION_PROJECT_NAME] = projectData.Project[0].Name;

							//Now retrieve the project role
							projectData = projectObj.RetrieveUserMembershipById(projectId, userId);
							Session[SESSION_PROJECT_ROLE_ID] = projectData.ProjectUser[0].ProjectRoleId;
							Session[SESSION_PROJECT_ROLE_NAME] = projectData.ProjectUser[0].ProjectRoleName;
						}
					}
				}
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}

		/// <summary>
		/// Determines if the page requires a project in session
		/// </summary>
		/// <returns>True if the page requires a project in session, false otherwise</returns>
		private bool RequiresProjectInSession()
		{
			// Page.ToString() gives the compiled page type name, for example
			// "ASP.projectlist_aspx" for ProjectList.aspx. Renaming one of these files makes that
			// page require a project.
			return (this.Page.ToString().ToLower() != "asp.projectlist_aspx" &&
					this.Page.ToString().ToLower() != "asp.userprofile_aspx" &&
					this.Page.ToString().ToLower() != "asp.administration_aspx" &&
					this.Page.ToString().ToLower() != "asp.administrationuserdetails_aspx");
		}

		/// <summary>
		/// Detects another login to the same account and overrides the other login
		/// </summary>
		private void DetectMultipleUserSessions()
		{
			//See if we have an active user hashtable
			if (Application[APPLICATION_USER_SESSION_MAPPING] == null)
			{
				Application[APPLICATION_USER_SESSION_MAPPING] = new Hashtable();
			}
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];

			//Cycle through the hash, looking for this user, but with a different ASPNET Session
			foreach (DictionaryEntry entry in userSessions)
			{
				// An entry for this user under another session id sends this request to
				// ForceSession.aspx, with the current URL encoded in originalUrl. The redirect
				// ends the request, so this session is not added while the other one remains
				// mapped.
				if ((int)entry.Value == ((int)Session[SESSION_USER_ID]) && ((string)entry.Key) != Session.SessionID)
				{
					//Forward to ForceSession.aspx and have it ask user if she wants to take over the other session
					Response.Redirect("ForceSession.aspx?" + PARAMETER_ORIGINAL_URL + "=" + Server.UrlEncode(Request.Url.PathAndQuery), true);
				}
			}

			//Add this session to the hashtable
			if (userSessions[Session.SessionID] == null)
			{
				userSessions.Add(Session.SessionID, (int)Session[SESSION_USER_ID]);
			}
			else
			{
				userSessions[Session.SessionID] = (int)Session[SESSION_USER_ID];
			}
		}

		/// <summary>
		/// Detects whether a session has been killed by another process
		/// </summary>
		private void DetectKilledSession()
		{
			//See if we have an active user hashtable
			if (Application[APPLICATION_USER_SESSION_MAPPING] == null)
			{
				Application[APPLICATION_USER_SESSION_MAPPING] = new Hashtable();
			}
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];

			//Cycle through the hash, looking for a hashtable by this id and with the name
			bool sessionStillActive = false;
			foreach (DictionaryEntry entry in userSessions)
			{
				// A session counts as active only while its own session id is still mapped to this
				// user. KillOtherUserSessions removes that entry when the same user takes over
				// from another session.
				if ((int)entry.Value == ((int)Session[SESSION_USER_ID]) && ((string)entry.Key) == Session.SessionID)
				{
					sessionStillActive = true;
				}
			}

			//If not, log the other user out
			if (!sessionStillActive)
			{
				Session.Abandon();
			}
		}

		/// <summary>
		/// Detects if the user limit has been exceeded
		/// </summary>
		/// <param name="allowedNumber">The allowed number of concurrent users by the license</param>
		private void DetectExceededConcurrentUsers(int allowedNumber)
		{
			//See if we have an active user hashtable
			if (Application[APPLICATION_USER_SESSION_MAPPING] == null)
			{
				Application[APPLICATION_USER_SESSION_MAPPING] = new Hashtable();
			}
			Hashtable userSessions = (Hashtable)Application[APPLICATION_USER_SESSION_MAPPING];
			ArrayList userIdList = new ArrayList();
			bool isCurrentUserInList = false;

			//Now find out how many concurrent users we have
			foreach (DictionaryEntry entry in userSessions)
			{
				int userIdEntry = (int)entry.Value;
				if (!userIdList.Contains(userIdEntry))
				{
					userIdList.Add(userIdEntry);
				}
				// A user who already has a mapped session is never turned away. With allowedNumber
				// 5 and six distinct ids mapped, an unmapped user other than id 1 is redirected.
				// With exactly five mapped, nobody is redirected, since only a count above the
				// limit triggers it.
				if (userIdEntry == (int)Session[SESSION_USER_ID])
				{
					isCurrentUserInList = true;
				}
			}
			//Don't count the built-in Admin (ID=1), as he can undo any changes
			if (userIdList.Count > allowedNumber && !isCurrentUserInList && (int)Session[SESSION_USER_ID] != 1)
			{
				//Forward the user to an invalid license error page
				Response.Redirect("InvalidLicense.aspx?" + PARAMETER_LICENSE_ERROR_TYPE + "=exceededConcurrent");
			}
		}
		#endregion
	}
}
