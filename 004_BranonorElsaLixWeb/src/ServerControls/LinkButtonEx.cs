using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Extends the standard link button with an optional confirmation prompt and role and module
	/// based authorization
	/// </summary>
	[ToolboxData("<{0}:LinkButtonEx runat=server></{0}:LinkButtonEx>")]
	public class LinkButtonEx : System.Web.UI.WebControls.LinkButton, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl
	{
		#region Variables
		/// <summary>
		/// The view state key of the confirmation flag
		/// </summary>
		protected const string ViewStateKey_Confirmation = "Confirmation";

		/// <summary>
		/// The question asked before the click is posted back when Confirmation is set
		/// </summary>
		protected const string CONFIRMATION_MESSAGE = "Are you sure? Any changes you have not saved will be lost.";

		/// <summary>
		/// Holds the role and module rules; the Security properties below only forward to it.
		/// </summary>
		protected AuthorizedControlBase authorizedControlBase;

		/// <summary>
		/// This constructor just initializes the base authorized control
		/// </summary>
		public LinkButtonEx()
		{
			this.authorizedControlBase = new AuthorizedControlBase();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Whether the user has to confirm the click before it is posted back
		/// </summary>
		[
		Category("Behavior"),
		Bindable(true),
		Description("Whether the user has to confirm the click before it is posted back"),
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(false)
		]
		public bool Confirmation
		{
			get
			{
				if (this.ViewState[ViewStateKey_Confirmation] == null)
				{
					return false;
				}
				return (bool)this.ViewState[ViewStateKey_Confirmation];
			}
			set
			{
				this.ViewState[ViewStateKey_Confirmation] = value;
			}
		}
		#endregion

		#region Authentication Redefines
		/// <summary>
		/// Controls the module that is expected for this control to be visible
		/// </summary>
		[
		Category("Security"),
		Bindable(true),
		Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be visible"),
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue("")
		]
		public string VisibleForModule
		{
			get
			{
				return authorizedControlBase.VisibleForModule;
			}
			set
			{
				authorizedControlBase.VisibleForModule = value;
			}
		}

		/// <summary>
		/// Controls the module that is expected for this control to be active
		/// </summary>
		[
		Category("Security"),
		Bindable(true),
		Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be active"),
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue("")
		]
		public string ActiveForModule
		{
			get
			{
				return authorizedControlBase.ActiveForModule;
			}
			set
			{
				authorizedControlBase.ActiveForModule = value;
			}
		}

		/// <summary>
		/// Controls the minimum required project role ID
		/// </summary>
		/// <remarks>This can be overriden if the user is a system admin</remarks>
		[
		Category("Security"),
		Bindable(true),
		Description("This is the minimum role that the user needs to have to use the control"),
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(0),
		TypeConverter(typeof(ProjectRoleTypeConvertor))
		]
		public int MinimumProjectRoleId
		{
			get
			{
				return authorizedControlBase.MinimumProjectRoleId;
			}
			set
			{
				authorizedControlBase.MinimumProjectRoleId = value;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Same order as HyperLinkEx: base pre-render, then the role check (only while the link
		/// is still enabled), then the module rules.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			//Call the base method first
			base.OnPreRender(e);

			//Check if the control is already disabled from the parent page
			if (this.Context != null && this.Enabled)
			{
				//Now check to see if we have any minimum roles to be verified
				if (this.Context.Session != null && this.Context.Session["projectRoleId"] != null)
				{
					int projectRoleId = (int)this.Context.Session["projectRoleId"];
					bool userIsAdmin = (bool)this.Context.Session["userIsAdmin"];

					//Check to see if this role is authorized
					this.Enabled = this.authorizedControlBase.IsAuthorized(projectRoleId, userIsAdmin);
				}
			}

			//Now check for authorization
			this.authorizedControlBase.VerifyApplicationModules(this);
		}

		/// <summary>
		/// Adds the confirmation prompt
		/// </summary>
		/// <param name="writer">HTML text output stream</param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			//Ask first, a 'no' cancels the post-back (set at render time, so it is not kept in
			//view state)
			if (this.Confirmation && this.Enabled)
			{
				this.OnClientClick = "if (!confirm('" + CONFIRMATION_MESSAGE + "')) return false;";
			}

			base.AddAttributesToRender(writer);
		}
		#endregion
	}
}
