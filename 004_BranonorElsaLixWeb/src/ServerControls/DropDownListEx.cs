using System;
using System.ComponentModel;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Web.ServerControls.Authorization;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Extends the standard Dropdownlist control added the ability to add a "No Data" row
    /// </summary>
    [ToolboxData("<{0}:DropDownListEx runat=server></{0}:DropDownListEx>")]
    public class DropDownListEx : System.Web.UI.WebControls.DropDownList, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl
    {
        #region Variables
        /// <summary>
        /// This is the key name prefix we use for the viewstate for this command for each control
        /// </summary>
        protected const string ViewStateKey_MetaData_Base = "MetaData_";

        /// <summary>
        /// Holds the role and module rules; the Security properties below only forward to it.
        /// </summary>
        protected AuthorizedControlBase authorizedControlBase;

        protected string metaData = "";

        /// <summary>
        /// This constructor just initializes the base authorized control
        /// </summary>
        public DropDownListEx()
        {
            // Created in the constructor because markup can set the forwarding properties before
            // any event runs, and they would fail on a null helper.
            this.authorizedControlBase = new AuthorizedControlBase();
        }

        /// <summary>
        /// This is a flag to tell the dropdown list to include a no-value item (useful when we allow
        /// deletion of foreign references like owner, author)
        /// </summary>
        [
        Category("Data"),
        Bindable(true),
        Description("Flag to determine if we want to display an initial entry for nullable fields"),
        PersistenceMode(PersistenceMode.Attribute),
        DefaultValue(false)
        ]
        public bool NoValueItem
        {
            get
            {
                return this.noValueItem;
            }
            set
            {
                noValueItem = value;
            }
        }
        protected bool noValueItem = false;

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

        #endregion

        /// <summary>
        /// This is optional text to display for the no-value item.
        /// </summary>
        [
        Category("Data"),
        Bindable(true),
        Description("Contains the display name of the no-value item if displayed"),
        PersistenceMode(PersistenceMode.Attribute),
        DefaultValue("")
        ]
        public string NoValueItemText
        {
            get
            {
                return noValueItemText;
            }
            set
            {
                noValueItemText = value;
            }
        }
        protected string noValueItemText = "";

        /// <summary>
        /// Process the Data Binding Event 
        /// </summary>
        protected override void OnDataBinding(EventArgs e)
        {
            //Call the Base Object to bind the data
            try
            {
                // A selected value that is not among the bound items raises
                // ArgumentOutOfRangeException. It is swallowed so the page still renders and the
                // no-value item below is still added.
                base.OnDataBinding(e);
            }
            catch (ArgumentOutOfRangeException)
            { }

            //Check to see if we need a fake no-value item
            if (noValueItem)
            {
                // Binding more than once would otherwise stack extra no-value items. The test
                // compares only the first item's text, so a bound first item whose text equals
                // NoValueItemText also stops the insert.
                if (this.Items.Count == 0 || this.Items[0].Text != this.NoValueItemText)
                {
                    // The empty string is the value that stands for "no selection".
                    ListItem blankValue = new ListItem(NoValueItemText, "");
                    this.Items.Insert(0, blankValue);
                }
            }
        }

        #region Custom Server Control Extensions / Redefines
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
            get
            {
                // The key joins the prefix and the ID, e.g. ID "ddlNameFilter" gives
                // "MetaData_ddlNameFilter". Changing the ID after setting the value leaves it
                // under the old key. Unset reads as "".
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
        #endregion
    }
}
