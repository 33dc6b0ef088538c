using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
    /// Extends the standard .Net BoundColumn datagrid control to allow subheaders and running totals
	/// </summary>
	[ToolboxData("<{0}:BoundColumn runat=server></{0}:BoundColumn>")]
    public class BoundColumn : System.Web.UI.WebControls.BoundColumn
	{
		#region Members

		/// <summary>
		/// Holds the subheader text
		/// </summary>
		protected string subHeaderText;

		/// <summary>
		/// Holds the column-span for the header col
		/// </summary>
		protected int headerColumnSpan = 0;
			
		/// <summary>
		/// Holds the column-span for the footer col
		/// </summary>
		protected int footerColumnSpan = 0;

		/// <summary>
		/// Holds the column-span for the subheader col
		/// </summary>
		protected int subHeaderColumnSpan = 0;

		/// <summary>
		/// Holds the data-field to use for generating the running total (if any)
		/// </summary>
		protected string footerField = null;

		/// <summary>
		/// Holds the subheader style
		/// </summary>
		protected TableItemStyle subHeaderStyle = null;

		/// <summary>
		/// Holds running total for columns if required
		/// </summary>
		protected int runningTotal = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public BoundColumn()
			: base()
		{
		}

		#endregion

		#region Configuration Properties

		/// <summary>
		/// This overrides the base boundcolumn's header to allow colspan
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(0),
		Bindable(true),
		Description("The number of item columns that the header should span"),
		Category("Appearance")
		]
		public int HeaderColumnSpan
		{
			get
			{
				// 0 keeps the normal span. A positive value becomes the header cell's ColumnSpan.
				// -1 hides the cell so a neighbour's span can cover it. Other negative values have
				// no effect.
				return headerColumnSpan;
			}
			set
			{
				headerColumnSpan = value;
			}
		}

		/// <summary>
		/// This overrides the base boundcolumn's footer to allow colspan
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(0),
		Bindable(true),
		Description("The number of item columns that the footer should span"),
		Category("Appearance")
		]
		public int FooterColumnSpan
		{
			get
			{
				// Same rules as HeaderColumnSpan, applied to the footer cell.
				return footerColumnSpan;
			}
			set
			{
				footerColumnSpan = value;
			}
		}

		/// <summary>
		/// This sets the colspan of the header area
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(0),
		Bindable(true),
		Description("The number of item columns that the sub-header should span"),
			Category("Appearance")
		]
		public int SubHeaderColumnSpan
		{
			get
			{
				// Same rules as HeaderColumnSpan, applied only to the DataGridEx sub-header cell.
				return subHeaderColumnSpan;
			}
			set
			{
				subHeaderColumnSpan = value;
			}
		}

		/// <summary>
		/// This is the dataField that we'll use to generate our running totals
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(""),
		Bindable(true),
		Description("The field in the data-source that should be used to generate the running total used in the footer"),
		Category("Data")
		]
		public string FooterField
		{
			get
			{
				// Null or "" turns the running total off. Only values of type int are added.
				return footerField;
			}
			set
			{
				footerField = value;
			}
		}
		#endregion

		#region Style Properties

		/// <summary>
		/// This is the style of the SubHeader.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Style"),
		Bindable(true),
		Description("The style to be applied to sub-header items."),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public virtual TableItemStyle SubHeaderStyle
		{
			// Created on first access, so this never returns null.
			get
			{
				//If the style has not been set yet, then...
				if(this.subHeaderStyle == null)
				{
					//Create a new style
					this.subHeaderStyle = new TableItemStyle();
				}

				//Return the style
				return this.subHeaderStyle;
			}
		}

		/// <summary>
		/// This sets the text style for the subheader text
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		DefaultValue(""),
		Bindable(true),
		Description("Defines the text for the subheader of the datagridex"),
		Category("Appearance")
		]
		public virtual string SubHeaderText 
		{
			//Gets or sets the optional SubHeader Text.
			get
			{
				// Null or "" leaves the sub-header cell blank.
				return this.subHeaderText;
			}
			set
			{
				this.subHeaderText = value;
			}
		}
		#endregion

		#region InitializeCell

		/// <summary>
		/// The sub-header is recognised by the cell ID that DataGridEx assigns, because its
		/// itemType is Header. The base method is skipped for it, so the sub-header shows
		/// SubHeaderText instead of HeaderText or a sort link.
		/// </summary>
		public override void InitializeCell(
			TableCell cell,
			int columnIndex,
			ListItemType itemType)
		{
			//Check if this is the sub-header
			if (cell.ID == (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
			{
				//then...

				cell.Text = this.subHeaderText;
			}
			else
			{
				//Call the base DataGrid's method of fill in the cell
				base.InitializeCell(cell, columnIndex, itemType);
			}

			//Colspans can be set on anything that isn't the sub-header

			//Check if this is a header item
			if (itemType == ListItemType.Header && headerColumnSpan > 0 && cell.ID != (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
			{
				//If a width was pased in, then...
				cell.ColumnSpan = this.headerColumnSpan;
			}

			//Check if this is a footer item
			if (itemType == ListItemType.Footer && footerColumnSpan > 0)
			{
				// Applied after the base fills the cell, so it overrides any span the base set.
				cell.ColumnSpan = this.footerColumnSpan;
			}

			//Check if we're dealing with the subheader
			if (itemType == ListItemType.Header && this.subHeaderColumnSpan > 0 && cell.ID == (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
			{
				cell.ColumnSpan = this.subHeaderColumnSpan;
			}

			//Check for an empty header cell
			if (itemType == ListItemType.Header && headerColumnSpan == -1 && cell.ID != (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
			{
				// -1 hides the normal header cell only. The sub-header cell follows
				// SubHeaderColumnSpan instead.
				cell.Visible = false;
			}

			//Check for an empty footer cell
			if (itemType == ListItemType.Footer && footerColumnSpan == -1)
			{
				cell.Visible = false;
			}

			//Check for an empty subheader cell
			if (itemType == ListItemType.Header && subHeaderColumnSpan == -1 && cell.ID == (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
			{
				cell.Visible = false;
			}

			//What we're doing is complicated, so we delegate the work to the respective cell on DataBind().
			//We proceed with this for all NON-header items since we don't need this if this is a header.
			//Also checking if we have been supplied a field parameter or not.
			if (FooterField != null && this.FooterField != String.Empty && (itemType == ListItemType.Item || itemType == ListItemType.AlternatingItem || itemType == ListItemType.SelectedItem || itemType == ListItemType.EditItem || 
				itemType == ListItemType.Footer))
			{
				// The handler is added per cell for data rows (selected and edited ones included)
				// and footer rows. Header cells never take part in the total.
				cell.DataBinding += new EventHandler(cell_DataBinding);
			}
		}

		#endregion

        #region Helper Methods

        /// <summary>
        /// This method is necessary since we can't pass in an object reflexively, it must be known server side.  This way we return an
        /// int value of the running total to the respective object, knowing precisely what its type is.
        /// </summary>
        /// <param name="dataItem">The data item of the grid row</param>
        /// <returns>the integer value of the footer field of the data item, or zero if there is none</returns>
        protected int GetUnderlyingValue(object dataItem)
        {
            //Determine and return the value of the propName specified in the respective tag.
            if (FooterField != null)
            {
                //get the properties for this dataItem
                PropertyDescriptor thePropDescriptor = TypeDescriptor.GetProperties(dataItem).Find(FooterField, true);

                //this is a bad mojo alert

                if (thePropDescriptor == null)
                {
                    // The property name is matched ignoring case. If it is not found, the row adds
                    // 0.
                    return 0;
                }

                Object value = thePropDescriptor.GetValue(dataItem);

                //ensure we're not casting from null mojo
                if (value != null && (value.GetType() == typeof(int)))
                {
                    // Only an exact int counts. Other numeric types and DBNull add 0.
                    return (int)value;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }


        #endregion

		#region Cell Event Handlers


		/// <summary>
		/// This method is declared so we can inject our underlying data into the cell, since we intercept the normal
		/// rendering of the underlying data.
		/// </summary>
		private void cell_DataBinding(object sender, EventArgs e)
		{
			//Get the underlying cell.
			TableCell cell = (TableCell) sender;
			// A cell's naming container is its DataGridItem, which supplies the row type and data
			// item.
			DataGridItem container = (DataGridItem) cell.NamingContainer;

			//Get the underlying dataItem from the respective datagrid to get the propname that we want, and to set
			//as the text of the cell.
			if (container.ItemType == ListItemType.AlternatingItem || container.ItemType == ListItemType.Item || container.ItemType == ListItemType.SelectedItem || container.ItemType == ListItemType.EditItem)
			{
				//Get the value of the underlying item with that name.
				int underlyingValue = this.GetUnderlyingValue(container.DataItem);

				//Add it to the running total
				this.runningTotal += underlyingValue;
			}

			//Set the footer only if there is a running total.
			if (container.ItemType == ListItemType.Footer && this.runningTotal > 0)
			{
				// The footer is bound after the item rows, so the total is complete. For example,
				// 2 + 0 + 7 shows "9". A total of zero or less leaves the footer text unchanged.
				cell.Text = this.runningTotal.ToString();
			}

			//Start the next binding pass from zero once the footer has been bound.
			if (container.ItemType == ListItemType.Footer)
			{
				this.runningTotal = 0;
			}
		}
		#endregion
	}
}
