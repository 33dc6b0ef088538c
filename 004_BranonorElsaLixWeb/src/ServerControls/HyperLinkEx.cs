using System;
using System.ComponentModel;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Extends the standard hyperlink with role and module based authorization
	/// </summary>
	[ToolboxData("<{0}:HyperLinkEx runat=server></{0}:HyperLinkEx>")]
    public class HyperLinkEx : System.Web.UI.WebControls.HyperLink, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl
	{
        #region Variables
        /// <summary>
        /// Holds the role and module rules; the Security properties below only forward to it.
        /// </summary>
        protected AuthorizedControlBase authorizedControlBase;

        /// <summary>
        /// This constructor just initializes the base authorized control
        /// </summary>
        public HyperLinkEx()
        {
            this.authorizedControlBase = new AuthorizedControlBase();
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
        /// Order: base pre-render, then the role check, then the module rules. The role check runs
        /// only when the link is still enabled, so a link the page has disabled is never re-enabled
        /// here. Without a session role ID the enabled state is left as it is.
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
                    // Once "projectRoleId" is in session it must be an int, and "userIsAdmin" must
                    // also be present as a bool. The second read has no null guard of its own, so
                    // an absent value makes the cast throw.
                    int projectRoleId = (int)this.Context.Session["projectRoleId"];
                    bool userIsAdmin = (bool)this.Context.Session["userIsAdmin"];

                    //Check to see if this role is authorized
                    this.Enabled = this.authorizedControlBase.IsAuthorized(projectRoleId, userIsAdmin);
                }
            }

            //Now check for authorization
            this.authorizedControlBase.VerifyApplicationModules(this);
        }
        #endregion
    }
}
