using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Extends the standard checkbox control in .Net with additional properties that allow it
    /// to interact with the ElsaLix MetaData rendering system, plus it implements IAuthorizedControl
    /// allowing the control to be turned on/off based on the user's project role.
    /// </summary>
    [ToolboxData("<{0}:CheckBoxEx runat=server></{0}:CheckBoxEx>")]
    public class CheckBoxEx : CheckBox, IAuthorizedControl
    {
        //Member Variables - Declared Globally

        /// <summary>
        /// The base string to use for the viewstate key for holding the meta-data string
        /// </summary>
        protected const string ViewStateKey_MetaData_Base = "MetaData_";

        /// <summary>
        /// Holds any additional properties needed for implementing the IAuthorizedControl interface
        /// </summary>
        protected AuthorizedControlBase authorizedControlBase;

        /// <summary>
        /// The default constructor
        /// </summary>
        public CheckBoxEx()
            : base()
        {
            //Initialize the authorized control base
            this.authorizedControlBase = new AuthorizedControlBase();
        }

        /// <summary>Gets and Sets the meta-data</summary>
        /// <remarks>This meta-data is used by the ElsaLix MetaDataRenderer class</remarks>
        [
        PersistenceMode(PersistenceMode.Attribute),
        DefaultValue(""),
        Bindable(true),
        Description("Contains meta-data about the field that can be used in dynamic controls"),
        Category("Misc")
        ]
        public string MetaData
        {
            get
            {
                // The key includes the current ID, for example "MetaData_chkActive". If ID changes
                // after MetaData is set, the getter reads a different key and returns "".
                if (this.ViewState[ViewStateKey_MetaData_Base + this.ID] == null)
                {
                    // Unset metadata reads as "" and never as null, so callers can compare it with
                    // String.Empty directly.
                    return "";
                }
                else
                {
                    return (string)(this.ViewState[ViewStateKey_MetaData_Base + this.ID]);
                }
            }

            set
            {
                // Stored under the ID in force now, so set ID before MetaData. Assigning null
                // reads back as "" through the getter.
                this.ViewState[ViewStateKey_MetaData_Base + this.ID] = value;
            }
        }

        #region IAuthorizedControl Members

        /// <summary>Returns the minimum project role permission necessary to access the content of the control</summary>
        /// <remarks>See the ProjectRoleEnum enumeration for the list of permission values</remarks>
        [
        DefaultValue(0),
        PersistenceMode(PersistenceMode.Attribute),
        Category("Security"),
        TypeConverter(typeof(ProjectRoleTypeConvertor)),
        Description("This is the minimum role that the user needs to have to use the control"),
        Bindable(true)
        ]
        public int MinimumProjectRoleId
        {
            get
            {
                // The role and module settings live on the authorizedControlBase created in the
                // constructor, not in this control's ViewState. That same instance is checked
                // against this control at pre-render.
                return this.authorizedControlBase.MinimumProjectRoleId;
            }
            set
            {
                this.authorizedControlBase.MinimumProjectRoleId = value;
            }
        }

        /// <summary>The name of the application module that must be active for this control to render</summary>
        /// <remarks>See Global.Modules for a list of supported modules</remarks>
        [
        DefaultValue(""),
        Category("Security"),
        Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be visible"),
        Bindable(true),
        PersistenceMode(PersistenceMode.Attribute)
        ]
        public string VisibleForModule
        {
            get
            {
                return this.authorizedControlBase.VisibleForModule;
            }
            set
            {
                this.authorizedControlBase.VisibleForModule = value;
            }
        }

        /// <summary>The name of the application module that must be active for this control to be active</summary>
        /// <remarks>See Global.Modules for a list of supported modules</remarks>
        [
        DefaultValue(""),
        Category("Security"),
        Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be active"),
        Bindable(true),
        PersistenceMode(PersistenceMode.Attribute)
        ]
        public string ActiveForModule
        {
            get
            {
                return this.authorizedControlBase.ActiveForModule;
            }
            set
            {
                this.authorizedControlBase.ActiveForModule = value;
            }
        }

        /// <summary>
        /// Called at control pre-render
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // The base CheckBox pre-render runs first, so the module check is applied after it, as
            // the last step of this method.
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

            //See if the user has sufficient role membership to see this control
            this.authorizedControlBase.VerifyApplicationModules(this);
        }

        #endregion
    }
}
