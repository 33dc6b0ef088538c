using System;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// The TextBoxEx control is used to display data in WYSIWYG (Rich Text) mode in
	/// IE browsers or for normal text in all other browsers. It also allows for vertical
	/// auto-sizing as the user enters more text as well as a maximum length attribute
	/// </summary>
	[ToolboxData("<{0}:TextBoxEx runat=server></{0}:TextBoxEx>")]
	public class TextBoxEx : System.Web.UI.WebControls.TextBox, Branonor.ElsaLix.Web.ServerControls.Authorization.IAuthorizedControl
	{
		/// <summary>
		/// Is the control allowed to resize itself dynamically so that it gets bigger as the user enters more text?
		/// </summary>
		[
		DefaultValue(false),
		Category("Appearance"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("Determines whether the multi-line text box should auto-resize in height when text entered")
		]
		public bool DynamicHeight
		{
			get
			{
				return this.dynamicHeight;
			}
			set
			{
				this.dynamicHeight = value;
			}
		}
		protected bool dynamicHeight;

		/// <summary>
		/// Is the control allowed to display a WYSIWYG (Rich Text Editor)?
		/// </summary>
		[
		DefaultValue(false),
		Category("Appearance"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("Determines whether the textbox should be a rich-text (WYSIWYG) control")
		]
		public bool RichText
		{
			get
			{
				return this.richText;
			}
			set
			{
				this.richText = value;
			}
		}
		protected bool richText;

		/// <summary>
		/// The view state key used to store the meta-data
		/// </summary>
		protected const string ViewStateKey_MetaData_Base = "MetaData_";

		/// <summary>
		/// Contains meta-data about the text field
		/// </summary>
		/// <remarks>
		/// Meta-data is stored in the viewstate
		/// </remarks>
		[
		DefaultValue(""),
		Category("Misc"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("Contains meta-data about the field that can be used in dynamic controls")
		]
		public string MetaData
		{
			get
			{										
				if (ViewState[ViewStateKey_MetaData_Base + this.ID] == null)
				{
					return "";
				}
				else
				{
					return (string)ViewState[ViewStateKey_MetaData_Base + this.ID];
				}
			}
			set
			{
				ViewState[ViewStateKey_MetaData_Base + this.ID] = value;
			}
		}

		/// <summary>
		/// Determines the Minimum Project Role required to display this control
		/// </summary>
		[
		DefaultValue(0),
		Category("Security"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("This is the minimum role that the user needs to have to use the control"),
		TypeConverter(typeof(Web.ServerControls.Authorization.ProjectRoleTypeConvertor))
		]
		public int MinimumProjectRoleId
		{
			get
			{
				return this.authorizedControlBase.MinimumProjectRoleId;
			}
			set
			{
				this.authorizedControlBase.MinimumProjectRoleId = value;
			}
		}

		/// <summary>
		/// Holds the application modules that this control is enabled for
		/// </summary>
		[
		DefaultValue(""),
		Category("Security"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be visible")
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

		/// <summary>
		/// Holds the application modules that this control is enabled for
		/// </summary>
		[
		DefaultValue(""),
		Category("Security"),
		Bindable(true),
		PersistenceMode(System.Web.UI.PersistenceMode.Attribute),
		Description("Set the name of any application module (e.g. Incidents, Requirements) that we need to be active for this control to be active")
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
		/// Holds a reference to a contained class object to implement some of the IAuthorizedComponent interface items
		/// </summary>
		protected Authorization.AuthorizedControlBase authorizedControlBase;

		/// <summary>
		/// Our default ctor that initializes some variables
		/// </summary>
		public TextBoxEx()
		{
			//Initialize the authorization object
			this.authorizedControlBase = new Web.ServerControls.Authorization.AuthorizedControlBase();
		}

		/// <summary>
		/// Called right before we render the text-box - this is where we render the scripts
		/// </summary>
		/// <param name="e">Standard arguement</param>
		protected override void OnPreRender(System.EventArgs e)
		{
			//If this is a simple text-box - then need to render the maxleng/autosize scripts
			if (this.TextMode == TextBoxMode.MultiLine)
			{
				//Need to register script and startup scripts if haven't done already
				//IE and rich-text
				if (this.richText && (this.Page.Request.Browser.Browser.ToLower() == "ie"))
				{
					if (!this.Page.IsClientScriptBlockRegistered("TextBoxEx_RichText"))
					{
						this.Page.RegisterClientScriptBlock("TextBoxEx_RichText", "<script language=\"JavaScript\" type=\"text/javascript\" src=\"Scripts/RichTextIe.js\"></script><script language=\"JavaScript\" type=\"text/javascript\">_editor_url = \"RichText/\";</script>");
					}
				}

				//MaxLenth text-box
				if (!this.Page.IsStartupScriptRegistered("TextBoxEx_MaxLength"))
				{
					this.Page.RegisterStartupScript("TextBoxEx_MaxLength", "<script language=\"JavaScript\" type=\"text/javascript\" src=\"Scripts/MaxLength.js\"></script>");
				}
				
				if (this.DynamicHeight && (!this.Page.IsStartupScriptRegistered("TextBoxEx_DynamicHeight")))
				{
					this.Page.RegisterStartupScript("TextBoxEx_DynamicHeight", "<script language=\"JavaScript\">DynamicText_doLoad();</script>");
				}
			}
			
			//Call the base class
			base.OnPreRender (e);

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

			this.authorizedControlBase.VerifyApplicationModules(this);
		}

		/// <summary>
		/// Overriden to render the controls to the actual browser output stream,
		/// adding the rich-text editor script when needed
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
			base.Render (writer);

			//Add in the RTE renderer if needed
			if (this.richText && (this.TextMode == TextBoxMode.MultiLine) && (this.Page.Request.Browser.Browser.ToLower() == "ie"))
			{
				writer.WriteBeginTag("script");
				writer.Write(HtmlTextWriter.TagRightChar);
				writer.Write("editor_generate('" + this.ClientID + "');");
				writer.WriteEndTag("script");
			}
		}

      /// <summary>
      /// Override in order to inject our own JavaScript
      /// </summary>
      /// <param name="writer">HMTL text output stream</param>
   	protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender (writer);
			
			//Add client-side scripts if have to
			if (this.TextMode == TextBoxMode.MultiLine)
			{
				if (!this.richText || (this.Page.Request.Browser.Browser.ToLower() != "ie"))
				{
					//Max length property
					if (this.MaxLength > 0)
					{
						writer.AddAttribute("maxLength", this.MaxLength.ToString(), false);
					}
					writer.AddAttribute("onKeypress", "doKeypress(this, event)", false);
					writer.AddAttribute("onBeforePaste", "doBeforePaste(this, event)", false);
					writer.AddAttribute("onPaste", "doPaste(this, event)", false);
					writer.AddAttribute("onKeyUp", "doKeyUp(this, event)", false);

					//Dynamic Height
					if (this.DynamicHeight)
					{
						writer.AddAttribute("dynamicHeight", "true", false);
					}
				}
			}
		}
	}
}
