using System;
using System.Collections;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Summary description for AdministrationBase.
	/// </summary>
	public class AdministrationBase : PageLayout
	{
		//Constants
		//We use these constants to store user settings in a view-state session key
		protected const string ViewStateKey_ProjectListFilters = "ProjectListFilters";
		/// <summary>
		/// These values live in this page's ViewState. They survive postbacks of the same page but
		/// not a fresh request; Page_Load copies them across a Server.Transfer.
		/// </summary>
		protected const string ViewStateKey_UserListFilters = "UserListFilters";
		protected const string ViewStateKey_UserPaginationStartRow = "UserPaginationStartRow";
		protected const string ViewStateKey_ProjectPaginationStartRow = "ProjectPaginationStartRow";

		//Public Constants
		//Panel types that we use to switch between displays
		public const string ADMINISTRATION_PANEL_VIEW_EDIT_PROJECTS = "pnlViewEditProjects";
		public const string ADMINISTRATION_PANEL_VIEW_EDIT_USERS = "pnlViewEditUsers";
		public const string ADMINISTRATION_PANEL_PROJECT_MEMBERSHIP = "pnlProjectMembership";
		public const string ADMINISTRATION_PANEL_ACTIVE_USERS = "pnlActiveUsers";
		public const string ADMINISTRATION_PANEL_EDIT_CUSTOM_PROPERTIES = "pnlEditCustomProperties";
		public const string ADMINISTRATION_PANEL_EDIT_PROPERTY_LISTS = "pnlEditPropertyLists";
		public const string ADMINISTRATION_PANEL_LICENSE_DETAILS = "pnlLicenseDetails";
		public const string ADMINISTRATION_PANEL_ADD_ONS_DOWNLOADS = "pnlAddOnsDownloads";
		public const string ADMINISTRATION_PANEL_EDIT_INCIDENT_TYPES = "pnlEditIncidentTypes";
		public const string ADMINISTRATION_PANEL_EDIT_INCIDENT_STATUSES = "pnlEditIncidentStatuses";
		public const string ADMINISTRATION_PANEL_EDIT_INCIDENT_PRIORITIES = "pnlEditIncidentPriorities";
		public const string ADMINISTRATION_PANEL_EDIT_INCIDENT_SEVERITIES = "pnlEditIncidentSeverities";
		public const string ADMINISTRATION_PANEL_EDIT_INCIDENT_WORKFLOWS = "pnlEditIncidentWorkflows";

		//Member variables
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.AdministrationBase::";

		/// <summary>
		/// Handles page load for derived classes
		/// </summary>
		/// <param name="sender">The calling object</param>
		/// <param name="e">The event arguments</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			// This method hides PageLayout.Page_Load rather than overriding it, so this call is
			// what keeps the login, session and license checks. Their redirects end the request
			// before the copy below.
			base.Page_Load(sender, e);

			//First we need to retrieve entries from the view state
			//If we are on the first load, they'll be empty, in which case
			//we read them from the settings collection
			try
			{
				// During a Server.Transfer, Context.Handler is the page that transferred, so
				// another administration page hands over its filters and start rows. On a normal
				// request the handler is this page, and the values are copied onto themselves. Any
				// other page type fails the cast, and the values stay as they are.
				AdministrationBase previousPage = (AdministrationBase)Context.Handler;
				this.ProjectListFilter = previousPage.ProjectListFilter;
				this.UserListFilter = previousPage.UserListFilter;
				this.ProjectPaginationStartRow = previousPage.ProjectPaginationStartRow;
				this.UserPaginationStartRow = previousPage.UserPaginationStartRow;
			}
			catch (Exception exception)
			{
				//We do nothing
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}
		#region Properties

		/// <summary>
		/// Gets or sets the current project filter values
		/// </summary>
		public Hashtable ProjectListFilter
		{
			get
			{
				// Null until set, so callers must handle a missing filter.
				return (Hashtable)this.ViewState[ViewStateKey_ProjectListFilters];
			}
			set
			{
				this.ViewState[ViewStateKey_ProjectListFilters] = value;
			}
		}

		/// <summary>
		/// Gets or sets the current user pagination start row
		/// </summary>
		public int UserPaginationStartRow
		{
			get
			{
				if (this.ViewState[ViewStateKey_UserPaginationStartRow] == null)
				{
					return 0;
				}
				else
				{
					// A missing value means 0, the first row.
					return (int)this.ViewState[ViewStateKey_UserPaginationStartRow];
				}
			}
			set
			{
				this.ViewState[ViewStateKey_UserPaginationStartRow] = value;
			}
		}

		/// <summary>
		/// Gets or sets the current project pagination start row
		/// </summary>
		public int ProjectPaginationStartRow
		{
			get
			{
				if (this.ViewState[ViewStateKey_ProjectPaginationStartRow] == null)
				{
					return 0;
				}
				else
				{
					return (int)this.ViewState[ViewStateKey_ProjectPaginationStartRow];
				}
			}
			set
			{
				this.ViewState[ViewStateKey_ProjectPaginationStartRow] = value;
			}
		}

		/// <summary>
		/// Gets or sets the current user filter values
		/// </summary>
		public Hashtable UserListFilter
		{
			get
			{
				return (Hashtable)this.ViewState[ViewStateKey_UserListFilters];
			}
			set
			{
				this.ViewState[ViewStateKey_UserListFilters] = value;
			}
		}
		#endregion
	}
}
