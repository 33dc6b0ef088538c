using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// This custom control extends the standard data-grid column
	/// It is basically an edit command column where we can customize
	/// the sub-header and header display.
	/// </summary>
	[ToolboxData("<{0}:EditCommandColumn runat=server></{0}:EditCommandColumn>")]
	public class EditCommandColumn : System.Web.UI.WebControls.EditCommandColumn
	{
		/// <summary>
		/// Call parent constructor
		/// </summary>
		public EditCommandColumn()
			: base()
		{
		}

		/// <summary>
		/// This will hold the template used to render the sub-header
		/// </summary>
		protected ITemplate subHeaderTemplate;

		/// <summary>
		/// This will hold the sub-header style
		/// </summary>
		protected TableItemStyle subHeaderStyle;

		/// <summary>
		/// The style of the sub-header area
		/// </summary>
		[
		DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
		Category ("Style"),
		PersistenceMode (PersistenceMode.InnerProperty),
		Bindable (true),
		NotifyParentProperty (true),
		Description ("The style to be applied to sub-header items.")
		]
		public virtual TableItemStyle SubHeaderStyle
		{
			// The style is created on first read, so this getter never returns null and markup can
			// fill it as an inner property.
			get
			{
				if (subHeaderStyle == null)
				{
					subHeaderStyle = new TableItemStyle();
				}
				return subHeaderStyle;
			}
		}

		/// <summary>
		/// Gets or sets the template that is used to render the item
		/// in a data-grid cell
		/// </summary>
		public virtual ITemplate SubHeaderTemplate
		{
			set
			{
				this.subHeaderTemplate = value;
			}
			get
			{
				return this.subHeaderTemplate;
			}
		}

        /// <summary>
        /// The sub-header cell gets only the template. The base method is not called for it, so no
        /// edit buttons appear there, and without a template the cell stays empty.
        /// </summary>
        public override void InitializeCell(TableCell cell, int columnIndex, ListItemType itemType)
		{
			//See if the column we are initializing is the sub-header column. If so
			//apply the appropriate styles and templates and then call the base method
			//for everything else.
			if (cell.ID == "SubHeaderColumn" + columnIndex)
			{
				if (this.subHeaderTemplate != null)
				{
					this.subHeaderTemplate.InstantiateIn(cell);
					cell.ControlStyle.CopyFrom(this.subHeaderStyle);
				}
			}
			else
			{
				base.InitializeCell(cell, columnIndex, itemType);
			}
		}
	}
}
