using System;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Extends the standard .Net TemplateColumn datagrid control to allow subheaders and running totals
    /// </summary>
    [ToolboxData("<{0}:TemplateColumn runat=server></{0}:TemplateColumn>")]
    public class TemplateColumn : System.Web.UI.WebControls.TemplateColumn
    {
        #region Members

        /// <summary>
        /// Holds the subheader container specified in the columns declaration
        /// </summary>
        protected ITemplate subHeaderTemplate;

        /// <summary>
        /// Holds the subheader style
        /// </summary>
        protected TableItemStyle subHeaderStyle;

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
        /// Holds running total for columns if required
        /// </summary>
        protected int runningTotal = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public TemplateColumn()
            : base()
        {
        }

        #endregion

        #region Configuration Properties

        /// <summary>
        /// This overrides the base templatecolumn's header to allow colspan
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
                // -1 hides the cell so that a neighbour's span can cover it. For example, column 2
                // with span 2 and column 3 with -1. Other negative values have no effect.
                return headerColumnSpan;
            }
            set
            {
                headerColumnSpan = value;
            }
        }

        /// <summary>
        /// This overrides the base templatecolumn's footer to allow colspan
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
        /// This is the dataField that we'll use to generate our running totals.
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
                // Null or "" turns the running total off. Otherwise cells of item,
                // alternating-item and footer rows get the data-binding handler.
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
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true)
        ]
        public virtual TableItemStyle SubHeaderStyle
        {
            // Created on first access, so it is never null. It is applied only when a
            // SubHeaderTemplate is present.
            get
            {
                //If the style has not been set yet, then...
                if (this.subHeaderStyle == null)
                {
                    //Create a new style
                    this.subHeaderStyle = new TableItemStyle();
                }

                //Return the style
                return subHeaderStyle;
            }
        }

        /// <summary>
        /// Provides for the ability to bind a template to the Subheader of the header by name
        /// </summary>
        public virtual ITemplate SubHeaderTemplate
        {
            get
            {
                // When null, the sub-header cell stays empty.
                return subHeaderTemplate;
            }
            set
            {
                subHeaderTemplate = value;
            }
        }
        #endregion

        #region InitializeCell

        /// <summary>
        /// A sub-header cell is recognised by its ID, not by itemType, because DataGridEx creates
        /// it as a Header. The base method is skipped for it, so no header text or sort link
        /// appears there.
        /// </summary>
        public override void InitializeCell(
            TableCell cell,
            int columnIndex,
            ListItemType itemType)
        {
            //If this is the sub-header
            if (cell.ID == (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
            {
                //then...

                //If a sub-header template was specified, we'll use it, otherwise
                //we'll do the default behavior
                if (this.SubHeaderTemplate != null)
                {
                    this.SubHeaderTemplate.InstantiateIn(cell);
                    // Applied after the template is instantiated, and only when a template exists.
                    cell.ControlStyle.CopyFrom(this.SubHeaderStyle);
                }
            }
            else
            {
                //Call the base template's method of fill in the cell
                base.InitializeCell(cell, columnIndex, itemType);
            }

            //Colspans can be set on anything that isn't the sub-header

            //Check if this is a header item
            if (itemType == ListItemType.Header && headerColumnSpan > 0 && cell.ID != (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
            {
                //If a width was called for, then...
                cell.ColumnSpan = this.headerColumnSpan;
            }

            //Check if this is a footer item
            if (itemType == ListItemType.Footer && footerColumnSpan > 0)
            {
                // The span is applied after the base fills the cell, so it overrides the base.
                cell.ColumnSpan = this.footerColumnSpan;
            }

            //Check if we're dealing with the sub-header
            if (itemType == ListItemType.Header && subHeaderColumnSpan > 0 && cell.ID == (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
            {
                cell.ColumnSpan = this.subHeaderColumnSpan;
            }

            //Check for an empty header cell
            if (itemType == ListItemType.Header && headerColumnSpan == -1 && cell.ID != (DataGridEx.SubHeaderColumnId + columnIndex.ToString()))
            {
                // -1 hides the normal header cell but never the sub-header cell, which is governed
                // by SubHeaderColumnSpan.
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
            if (FooterField != null && FooterField != String.Empty && (itemType == ListItemType.Item || itemType == ListItemType.AlternatingItem || itemType == ListItemType.SelectedItem || itemType == ListItemType.EditItem ||
                    itemType == ListItemType.Footer))
            {
                // Attached to each cell separately. Data rows add to runningTotal, and the footer
                // cell writes it out.
                cell.DataBinding += new EventHandler(cell_DataBinding);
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
            TableCell cell = (TableCell)sender;
            // A cell's naming container is its DataGridItem, which supplies both the row type and
            // the data item.
            DataGridItem container = (DataGridItem)cell.NamingContainer;

            //Get the underlying dataItem from the respective datagrid to get the propname that we want, and to set
            //as the text of the cell.
            if (container.ItemType == ListItemType.AlternatingItem || container.ItemType == ListItemType.Item || container.ItemType == ListItemType.SelectedItem || container.ItemType == ListItemType.EditItem)
            {
                //Get the value of the underlying item with that name.
                int underlyingValue = this.GetUnderlyingValue(container.DataItem);

                //Add it to the running total
                this.runningTotal += underlyingValue;
            }

            //Set the footer only if there is running total.
            if (container.ItemType == ListItemType.Footer && this.runningTotal > 0)
            {
                // The footer is bound after all item rows, so the total is complete here. For
                // example, rows with 3, 4 and 5 show "12". A total of zero or less leaves the
                // footer text as it was.
                cell.Text = this.runningTotal.ToString();
            }

            //Start the next binding from zero once the footer has taken the total
            if (container.ItemType == ListItemType.Footer)
            {
                this.runningTotal = 0;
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
        protected int GetUnderlyingValue(Object dataItem)
        {
            //Determine and return the value of the propName specified in the respective tag.
            if (this.FooterField != null)
            {
                //get the properties for this dataItem
                PropertyDescriptor thePropDescriptor = TypeDescriptor.GetProperties(dataItem).Find(this.FooterField, true);

                //this is a bad mojo alert

                if (thePropDescriptor == null)
                {
                    // The property is looked up ignoring case. If none is found, the row adds 0.
                    return 0;
                }

                Object value = thePropDescriptor.GetValue(dataItem);

                //ensure we're not casting from null mojo
                if (value != null && (value.GetType() == typeof(int)))
                {
                    // Only an exact int counts. Long, decimal, short and DBNull values all add 0.
                    return (int)value;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // A null FooterField makes every row add 0.
                return 0;
            }
        }

        #endregion
    }
}
