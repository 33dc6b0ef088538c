using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Extends the standard list box with a server-side double-click event and module based
	/// authorization
	/// </summary>
	[ToolboxData("<{0}:ListBoxEx runat=server></{0}:ListBoxEx>")]
	public class ListBoxEx : System.Web.UI.WebControls.ListBox, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl, IPostBackEventHandler
	{
		#region Variables
		/// <summary>
		/// The post-back argument sent when an item is double-clicked
		/// </summary>
		protected const string POSTBACK_ARGUMENT_DOUBLE_CLICK = "DoubleClick";

		/// <summary>
		/// Holds the role and module rules; the Security properties below only forward to it.
		/// </summary>
		protected AuthorizedControlBase authorizedControlBase;

		/// <summary>
		/// Raised on the post-back made when the user double-clicks an item; the double-clicked
		/// item is then the selected one
		/// </summary>
		public event EventHandler DoubleClick;

		/// <summary>
		/// This constructor just initializes the base authorized control
		/// </summary>
		public ListBoxEx()
		{
			this.authorizedControlBase = new AuthorizedControlBase();
		}
		#endregion

		#region Authentication Redefines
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
		#endregion

		#region Events
		/// <summary>
		/// Raises the DoubleClick event
		/// </summary>
		protected virtual void OnDoubleClick(EventArgs e)
		{
			if (this.DoubleClick != null)
			{
				this.DoubleClick(this, e);
			}
		}

		/// <summary>
		/// Called by the page when this list box made the post-back
		/// </summary>
		/// <param name="eventArgument">The post-back argument</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			if (eventArgument == POSTBACK_ARGUMENT_DOUBLE_CLICK)
			{
				this.OnDoubleClick(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Same order as HyperLinkEx: base pre-render, then the role check (only while the list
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
		/// Adds the script that posts a double-click back to the server
		/// </summary>
		/// <param name="writer">HTML text output stream</param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);

			//Only post back when someone listens for the double-click
			if (this.DoubleClick != null && this.Enabled && this.Page != null)
			{
				writer.AddAttribute("onDblClick", this.Page.ClientScript.GetPostBackEventReference(this, POSTBACK_ARGUMENT_DOUBLE_CLICK), false);
			}
		}
		#endregion
	}
}
