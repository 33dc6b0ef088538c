using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Business;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Extends the standard column to support sorting and filtering of the data-grid
	/// </summary>
	[ToolboxData("<{0}:FilterSortColumn runat=server></{0}:FilterSortColumn>")]
	public class FilterSortColumn : BoundColumn
	{
        /// <summary>
        /// Left empty, this differs from any non-empty DataField, so InitializeCell builds a
        /// drop-down filter; set it equal to DataField to get a text-box filter instead.
        /// </summary>
        protected string filterField = "";

        /// <summary>
        /// Calls the base constructor
        /// </summary>
        public FilterSortColumn()
            : base()
		{
		}

		/// <summary>
		/// Holds the current filter field
		/// </summary>
		[
		Category ("Data"),
		Description ("Defines the dataset field that stores the value to be filtered on"),
		PersistenceMode (PersistenceMode.Attribute),
		Bindable (true),
		DefaultValue ("")
		]
		public virtual string FilterField
		{
			get
			{
				return this.filterField;
			}
			set
			{
				this.filterField = value;
			}
		}

        /// <summary>
        /// Holds the data source
        /// </summary>
        protected object filterLookupDataSource = null;

		/// <summary>
		/// Gets or sets the data source for the filter lookup
		/// </summary>
		[
		Category ("Data"),
        Bindable (true),
        Browsable (true),
		Description ("Gets and sets the data source of the sort lookup"),
		DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden),
		PersistenceMode (PersistenceMode.Attribute),
		RefreshProperties (RefreshProperties.Repaint),
		TypeConverter ("System.Web.UI.Design.DataSourceConverter")
		]
		public virtual object FilterLookupDataSource
		{
			get
			{
				return this.filterLookupDataSource;
			}
			set
			{
				this.filterLookupDataSource = value;
			}
		}

		/// <summary>
		/// The filter datamember for the lookup data source (used in the drop-down list)
		/// </summary>
		protected string filterLookupDataMember = "";

		/// <summary>
		/// The filter datamember for the lookup data source (used in the drop-down list)
		/// </summary>
		[
		Category ("Data"),
		Description ("Defines the lookup dataset datamember to use in the drop-down list filter"),
		DefaultValue (""),
		PersistenceMode (PersistenceMode.Attribute),
		Bindable (true)
		]
		public virtual string FilterLookupDataMember
		{
			get
			{
				return this.filterLookupDataMember;
			}
			set
			{
				this.filterLookupDataMember = value;
			}
		}

		/// <summary>
		/// The lookup datafield for the lookup data source (used in the drop-down list)
		/// </summary>
		protected string filterLookupDataField = "";

		/// <summary>
		/// The lookup datafield for the lookup data source (used in the drop-down list)
		/// </summary>
		[
		Bindable (true),
		Category ("Data"),
		DefaultValue (""),
		PersistenceMode (PersistenceMode.Attribute),
		Description ("Defines the lookup dataset datamember to use in the drop-down list filter")
		]
		public virtual string FilterLookupDataField
		{
			get
			{
				return this.filterLookupDataField;
			}
			set
			{
				this.filterLookupDataField = value;
			}
		}

		/// <summary>
		/// The lookup textfield for the lookup data source (used in the drop-down list)
		/// </summary>
		protected string filterLookupTextField = "";

		/// <summary>
		/// The lookup textfield for the lookup data source (used in the drop-down list)
		/// </summary>
		[
		PersistenceMode (PersistenceMode.Attribute),
		Category ("Data"),
		DefaultValue (""),
		Bindable (true),
		Description ("Defines the lookup dataset datamember to use in the drop-down list filter")
		]
		public virtual string FilterLookupTextField
		{
			get
			{
				return this.filterLookupTextField;
			}
			set
			{
				this.filterLookupTextField = value;
			}
		}

        /// <summary>
        /// Only header cells get extra controls. The header cell whose ID is "SubHeaderColumn" plus
        /// the column index gets the sub-header text and filter. Every other header cell gets the
        /// header text and the two sort buttons. Item and footer cells are left as the base column
        /// builds them.
        /// </summary>
        public override void InitializeCell(TableCell cell, int columnIndex, ListItemType itemType)
        {
            //Call the base class
            base.InitializeCell(cell, columnIndex, itemType);

            //Add any custom controls to the data-grid header and filter/sub-header row
            if (itemType == ListItemType.Header)
            {
                // For column index 3 this matches a cell with ID "SubHeaderColumn3". The grid must
                // give the filter row's cells IDs in exactly this form, or no filter is added.
                if (cell.ID == "SubHeaderColumn" + columnIndex)
                {
                    //Add a sub-header row if defined
                    if (this.subHeaderText != "")
                    {
                        // The trailing non-breaking space separates the sub-header text from the
                        // filter control added after it.
                        LiteralControl subHeader = new LiteralControl(this.subHeaderText + "&nbsp;");
                        cell.Controls.Add(subHeader);
                    }

                    //Add a filter row if the filter field is different from the data field
                    if (this.DataField != this.FilterField)
                    {
                        //See if we need to add a drop-down-list filter
                        DropDownListEx ddlFilter = new DropDownListEx();
                        ddlFilter.CssClass = "DropDownList";
                        // The ID is derived from DataField: DataField "Name" gives "ddlNameFilter"
                        // here and "txtNameFilter" for the text box. Two columns bound to the same
                        // field would produce duplicate IDs.
                        ddlFilter.ID = "ddl" + this.DataField + "Filter";
                        ddlFilter.Style.Add("width", "100px");

                        //Initialize the filter
                        ddlFilter.MetaData = this.FilterField;

                        //Add the data-bound elements
                        ddlFilter.DataSource = (this.FilterLookupDataSource);
                        ddlFilter.DataMember = this.FilterLookupDataMember;
                        ddlFilter.DataValueField = this.FilterLookupDataField;
                        ddlFilter.DataTextField = this.FilterLookupTextField;
                        // The added item has an empty value, so choosing "-- Any --" yields an
                        // empty filter value for this field.
                        ddlFilter.NoValueItem = true;
                        ddlFilter.NoValueItemText = "-- Any --";
                        cell.Controls.Add(ddlFilter);
                    }
                    else
                    {
                        //See if we need to add a filter
                        TextBoxEx txtFilter = new TextBoxEx();
                        txtFilter.CssClass = "TextBox";
                        txtFilter.ID = "txt" + this.DataField + "Filter";
                        txtFilter.Style.Add("width", "80px");

                        //Initialize the filter
                        txtFilter.MetaData = this.FilterField;

                        cell.Controls.Add(txtFilter);
                    }
                }
                else
                {
                    //The sort controls go into the header area itself
					LiteralControl headerText = new LiteralControl(this.HeaderText + "&nbsp;");
					cell.Controls.Add(headerText);

					//Add the two sort buttons
					//Default = 'SortAscending.gif'
					//MouseOver (Hover) = 'SortAscendingHover.gif'
					//Selected = 'SortAscendingSelected.gif'
					ImageButtonEx ibSortAscending = new ImageButtonEx();
                    // For DataField "Name" this gives "btnSortNameAscending". The descending
                    // button differs only in its suffix, which keeps both IDs unique in the cell.
                    ibSortAscending.ID = "btnSort" + this.DataField + "Ascending";
					ibSortAscending.CommandName = "SortColumns";
					// Both buttons share the command name "SortColumns". The argument is the field
					// plus direction, e.g. "Name ASC", so a single command handler can read the
					// sort expression directly.
					ibSortAscending.CommandArgument = this.DataField + " ASC";
					ibSortAscending.AlternateText = "Sort by " + this.HeaderText + " Ascending";
					ibSortAscending.ImageUrl = "Images/SortAscending.gif";
					ibSortAscending.HoverImageUrl = "Images/SortAscendingHover.gif";
					ibSortAscending.SelectedImageUrl = "Images/SortAscendingSelected.gif";
                    cell.Controls.Add(ibSortAscending);

					//Default = 'SortDescending.gif'
					//MouseOver (Hover) = 'SortDescendingHover.gif'
					//Selected = 'SortDescendingSelected.gif'
					ImageButtonEx ibSortDescending = new ImageButtonEx();
                    ibSortDescending.ID = "btnSort" + this.DataField + "Descending";
					ibSortDescending.CommandName = "SortColumns";
					ibSortDescending.CommandArgument = this.DataField + " DESC";
					ibSortDescending.AlternateText = "Sort by " + this.HeaderText + " Descending";
					ibSortDescending.ImageUrl = "Images/SortDescending.gif";
					ibSortDescending.HoverImageUrl = "Images/SortDescendingHover.gif";
					ibSortDescending.SelectedImageUrl = "Images/SortDescendingSelected.gif";
                    cell.Controls.Add(ibSortDescending);
                }
            }
        }
    }
}
