using System;
using System.ComponentModel;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Provides a label control that will automatically sense if we are supposed to bold the label
    /// </summary>
    [ToolboxData("<{0}:LabelEx runat=server></{0}:LabelEx>")]
    public class LabelEx : System.Web.UI.WebControls.Label, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl
    {
        /// <summary>
        /// This is the key name prefix we use for the viewstate of the metadata for each control
        /// </summary>
        protected const string ViewStateKey_MetaData_Base = "MetaData_";

        /// <summary>
        /// Holds the role and module rules; the Security properties below only forward to it.
        /// </summary>
        protected AuthorizedControlBase authorizedControlBase;

        /// <summary>
        /// Constructor
        /// </summary>
        public LabelEx()
        {
            this.authorizedControlBase = new AuthorizedControlBase();
        }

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

        #region Custom Server Control Extensions / Redefines
        /// <summary>
        /// This key holds the viewstate name of whether we need to bold this label.
        /// </summary>
        protected const string ViewStateKey_Required_Base = "Required_";

        /// <summary>
        /// Redefine the handling of the Required property
        /// </summary>
        [
        Category("Appearance"),
        Description(" Whether the label is for a required value, in which case it will append an asterisk and specify bold font"),
        Bindable(true),
        PersistenceMode(PersistenceMode.Attribute),
        DefaultValue(false)
        ]
        public bool Required
        {
            // Kept in view state so the flag survives postbacks. The key joins the prefix and the
            // ID, e.g. ID "lblName" gives "Required_lblName". Setting the flag before the ID is
            // assigned files it under "Required_" alone, and unset reads as false.
            get
            {
                if (this.ViewState[ViewStateKey_Required_Base + this.ID] == null)
                {
                    return false;
                }
                else
                {
                    return (bool)this.ViewState[ViewStateKey_Required_Base + this.ID];
                }
            }
            set
            {
                this.ViewState[ViewStateKey_Required_Base + this.ID] = value;
            }
        }

        /// <summary>
        /// Here we can overwrite properties of the control
        /// The custom metadata property allows you to store information about
        /// the field in the control
        /// </summary>
        [
        Category("Misc"),
        Bindable(true),
        Description("Contains meta-data about the field that can be used in dynamic controls"),
        PersistenceMode(PersistenceMode.Attribute),
        DefaultValue("")
        ]
        public string MetaData
        {
            // Same view-state keying as Required, with the "MetaData_" prefix. Unset reads as "",
            // and changing the ID after setting loses the value.
            get
            {
                if (this.ViewState[ViewStateKey_MetaData_Base + this.ID] == null)
                {
                    return "";
                }
                else
                {
                    return (string)this.ViewState[ViewStateKey_MetaData_Base + this.ID];
                }
            }

            set
            {
                this.ViewState[ViewStateKey_MetaData_Base + this.ID] = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Only the module rules are applied here; no project-role check is made in this method.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            //Call the base method first
            base.OnPreRender(e);

            //Now check for authorization
            this.authorizedControlBase.VerifyApplicationModules(this);
        }

        /// <summary>
        /// Custom renders the label so that it is bolded and has the required
        /// asterisk on the end if it is required
        /// </summary>
        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            // Both tags depend on the same flag read during one render, so they always come as a
            // pair. A required label "Name" renders as "<strong>Name*</strong>" inside the label's
            // own element.
            if (this.Required)
            {
                writer.Write("<strong>");
            }
            base.RenderContents(writer);
            if (this.Required)
            {
                writer.Write("*</strong>");
            }
        }
        #endregion
    }
}
