using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Branonor.ElsaLix.Business;

namespace Branonor.ElsaLix.Web.ServerControls.Authorization
{
	/// <summary>
	/// Provides project role authorization for controls
	/// </summary>
	public class AuthorizedControlBase : IAuthorizedControl
	{
		/// <summary>
		/// Defaults to 0 (all roles), so a control with no minimum set is authorized for every
		/// role.
		/// </summary>
		protected int minimumProjectRoleId = 0;

		public AuthorizedControlBase()
		{
		}

		#region Public Properties

		/// <summary>The mimimum role required to enable the button control</summary>
		/// <remarks>Any higher role numbers will be disabled</remarks>
		public int MinimumProjectRoleId
		{
			get
			{
				return this.minimumProjectRoleId;
			}
			set
			{
				this.minimumProjectRoleId = value;
			}
		}

		/// <summary>Whether to hide the button if the module is hidden</summary>
		protected string visibleForModule = "";
		public string VisibleForModule
		{
			get
			{
				return this.visibleForModule;
			}
			set
			{
				this.visibleForModule = value;
			}
		}

		/// <summary>Whether to disable the button if the module is hidden</summary>
		protected string activeForModule = "";
		public string ActiveForModule
		{
			get
			{
				return this.activeForModule;
			}
			set
			{
				this.activeForModule = value;
			}
		}

		#endregion

		#region IAuthorizedControl Members

		/// <summary>
		/// Determines if the user is authorized to use this control
		/// </summary>
		/// <param name="currentRoleId">The current project role</param>
		/// <param name="isSystemAdmin">The user's system admin status</param>
		/// <returns>true if the item is authorized</returns>
		public bool IsAuthorized(int currentRoleId, bool isSystemAdmin)
		{
			//Makes sure we map inactive users (role 6) onto role 4
			if (currentRoleId == 6)
			{
				currentRoleId = 4;
			}

			// A system-admin minimum admits only system admins; no project role passes it, however
			// low its id.
			if (MinimumProjectRoleId == Project.ProjectRoleSystemAdministrator)
			{
				return isSystemAdmin;
			}
			else
			{
				//First just check if a system admin
				if (isSystemAdmin)
				{
					return true;
				}

				//Now check for the project role id (numerically lower)
				if (currentRoleId <= MinimumProjectRoleId || MinimumProjectRoleId == 0)
				{
					// Reached when the role id is at or below the minimum, since lower ids carry
					// more rights. With a minimum of 3, roles 1 to 3 get here, while role 4 and
					// the inactive role 6 (mapped to 4) do not.
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Verifies whether the control is disabled or hidden because it's for a hidden/disabled plug-in module
		/// </summary>
		/// <param name="control">The control to update</param>
		public void VerifyApplicationModules(WebControl control)
		{
			// This only ever hides or disables and never restores Visible or Enabled, so a control
			// switched off elsewhere stays off. A blank or whitespace module name skips its check,
			// and the two checks are independent.
			PageBase pageBase = new PageBase();

			if (this.VisibleForModule.Trim() != "")
			{
				if (pageBase.GetHiddenModules().IndexOf(this.VisibleForModule) != -1)
				{
					control.Visible = false;
				}
			}
			if (this.ActiveForModule.Trim() != "")
			{
				if (pageBase.GetHiddenModules().IndexOf(this.ActiveForModule) != -1)
				{
					control.Enabled = false;
				}
			}
		}
		#endregion
	}
}
