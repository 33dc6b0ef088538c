using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Branonor.ElsaLix.Business;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Extends the standard .Net Datagrid control by allowing the creation, display and state persistence
    /// of FilterSortColumns and subheaders
    /// </summary>
    [ToolboxData("<{0}:DataGridEx runat=server></{0}:DataGridEx>")]
    public class DataGridEx : DataGrid
    {
        //*** THIS NEXT SECTION IS VERY IMPORTANT!!! *** //

        // IF YOU CHANGE THE LOCATIONS OF FILTERROW & SUBHEADERROW CHANGE THE VALUES OF PopulateFilters & UpdateFilters!!!

        /// <summary>
        /// Holds the sub-header row Id constant
        /// </summary>
        public const string SubHeaderRowId = "SubHeaderRow";

        /// <summary>
        /// Holds the sub-header column Id constant
        /// </summary>
        public const string SubHeaderColumnId = "SubHeaderColumn";

        #region Private Members

        /// <summary>
        /// Holds the sub-header style object
        /// </summary>
        protected TableItemStyle subHeaderStyle = null;

        /// <summary>
        /// Off by default. CreateControlHierarchy inserts the sub-header row only when this is
        /// true. It is a plain field, so the value lasts only for the current request.
        /// </summary>
        protected bool showSubHeader = false;

        /// <summary>
        /// Set by CreateControlHierarchy. It stays null while the sub-header is off, and DataBind
        /// checks for that.
        /// </summary>
        protected DataGridItem subHeaderRow;

        #endregion

        #region "Filter Operations - Start with 5 Input Params, 1 Input Param, & 0 Input Params"

        /// <summary>
        /// Takes the current state of the text boxes and sets hashtable with the Filters
        /// </summary>
        public void UpdateFilters(
            int startColumnOffset, //The offset to the first column
            int endColumnOffset, //The offset to the last column
            int filterRow,
            ProjectSettingsCollection filterList//The project settings collection on which to store the filters
            )
        {
            //Clear out the settings collection
            filterList.Clear();

            // Declared once and reset for every column below, so a value from one column never
            // carries into the next.
            string tempFilterString;
            int tempOwnerId;
            string tempIsOpen;
            string tempMetaData;

            //Construct the filter list based on the values in the filter boxes
            for (int column = startColumnOffset; column < Columns.Count - endColumnOffset; column++)
            {
                tempFilterString = String.Empty;
                tempOwnerId = -1;
                tempIsOpen = String.Empty;
                tempMetaData = String.Empty;

                // The filter row is found by index among all table rows, so the header, pager and
                // sub-header rows count toward filterRow. The filter control must be the second
                // control in its cell.
                System.Web.UI.Control filter = ((DataGridItem)this.Controls[0].Controls[filterRow]).Cells[column].Controls[1];

                // Exact type match, so a subclass of TextBoxEx or DropDownListEx is ignored.
                if (filter.GetType() == typeof(TextBoxEx))
                {
                    tempFilterString = ((TextBoxEx)(filter)).Text;
                    tempMetaData = ((TextBoxEx)(filter)).MetaData;
                }

                if (filter.GetType() == typeof(DropDownListEx))
                {
                    // The list needs at least one item; with none, SelectedItem is null.
                    string tempValue = ((DropDownListEx)(filter)).SelectedItem.Value;

                    //If we've got a real item, figure out whether the value is a string or integer
                    if (tempValue != String.Empty)
                    {
                        // "y"/"n" match case-insensitively and are stored upper-cased. Any other
                        // non-empty value must be numeric, or Int32.Parse throws FormatException.
                        if (tempValue.ToUpper() == "Y" || tempValue.ToUpper() == "N")
                        {
                            tempIsOpen = tempValue.ToUpper();
                        }
                        else
                        {
                            tempOwnerId = Int32.Parse(tempValue);
                        }
                        // MetaData is read only when a value was chosen. It becomes the settings
                        // key for this column.
                        tempMetaData = ((DropDownListEx)(filter)).MetaData;
                    }
                }

                //If there was a filtering option, then record the setting
                if (tempFilterString != String.Empty || tempOwnerId != -1 || tempIsOpen != String.Empty)
                {
                    // At most one of the three is set per column: a text box gives a string, and a
                    // drop-down gives either Y/N or an int. The collection was cleared first, so
                    // when no filters are set an empty collection is saved.
                    if (tempFilterString != String.Empty)
                    {
                        filterList.Add(tempMetaData, tempFilterString);
                    }
                    if (tempOwnerId != -1)
                    {
                        filterList.Add(tempMetaData, tempOwnerId);
                    }
                    if (tempIsOpen != String.Empty)
                    {
                        filterList.Add(tempMetaData, tempIsOpen);
                    }
                }
            }

            //Now save user settings
            filterList.Save();
        }

        /// <summary>
        /// Takes the current state of the text boxes and returns a hashtable with the Filters
        /// </summary>
        /// <returns>The filters, or null if no filter is set</returns>
        public Hashtable GetFilters(
            int startColumnOffset, //The offset to the first column
            int endColumnOffset, //The offset to the last column
            int filterRow
            )
        {
            string tempFilterString;
            int tempOwnerId;
            string tempIsOpen;
            string tempMetaData;

            // Filled the same way as UpdateFilters, but nothing is stored.
            Hashtable filterList = new Hashtable();

            //Construct the filter list based on the values in the filter boxes
            for (int column = startColumnOffset; column < Columns.Count - endColumnOffset; column++)
            {
                tempFilterString = String.Empty;
                tempOwnerId = -1;
                tempIsOpen = String.Empty;
                tempMetaData = String.Empty;

                System.Web.UI.Control filter = ((DataGridItem)this.Controls[0].Controls[filterRow]).Cells[column].Controls[1];

                if (filter.GetType() == typeof(TextBoxEx))
                {
                    tempFilterString = ((TextBoxEx)(filter)).Text;
                    tempMetaData = ((TextBoxEx)(filter)).MetaData;
                }

                if (filter.GetType() == typeof(DropDownListEx))
                {
                    string tempValue = ((DropDownListEx)(filter)).SelectedItem.Value;

                    //If we've got a real item, figure out wether the value is a string or integer
                    if (tempValue != String.Empty)
                    {
                        if (tempValue.ToUpper() == "Y" || tempValue.ToUpper() == "N")
                        {
                            tempIsOpen = tempValue.ToUpper();
                        }
                        else
                        {
                            tempOwnerId = Int32.Parse(tempValue);
                        }
                        tempMetaData = ((DropDownListEx)(filter)).MetaData;
                    }
                }

                //If there was a filtering option, then record the setting
                if (tempFilterString != String.Empty || tempOwnerId != -1 || tempIsOpen != String.Empty)
                {
                    if (tempFilterString != String.Empty)
                    {
                        // Hashtable.Add throws ArgumentException if two filter columns share the
                        // same MetaData key.
                        filterList.Add(tempMetaData, tempFilterString);
                    }
                    if (tempOwnerId != -1)
                    {
                        // Stored as a boxed Int32. PopulateFilters checks this type to restore the
                        // drop-down.
                        filterList.Add(tempMetaData, tempOwnerId);
                    }
                    if (tempIsOpen != String.Empty)
                    {
                        filterList.Add(tempMetaData, tempIsOpen);
                    }
                }
            }

            // No filter set gives null, not an empty table, so callers must check for null.
            // PopulateFilters accepts null.
            if (filterList.Count == 0)
            {
                return null;
            }
            else
            {
                return filterList;
            }
        }

        /// <summary>
        /// Fills the filter text boxes and drop-down lists from the passed-in hashtable of Filters
        /// </summary>
        public void PopulateFilters(
            Hashtable filterList,
            int startColumnOffset, //The offset to the first column
            int endColumnOffset, //The offset to the last column
            int filterRow
            )
        {
            // A null or empty table leaves every filter control untouched; existing values are not
            // cleared.
            if (filterList != null)
            {
                if (filterList.Count > 0)
                {
                    string keyValueString = String.Empty;

                    for (int column = startColumnOffset; column < Columns.Count - endColumnOffset; column++)
                    {
                        keyValueString = String.Empty;

                        System.Web.UI.Control filter = ((DataGridItem)this.Controls[0].Controls[filterRow]).Cells[column].Controls[1];

                        if (filter.GetType() == typeof(TextBoxEx))
                        {
                            keyValueString = ((TextBoxEx)(filter)).MetaData;
                        }

                        if (filter.GetType() == typeof(DropDownListEx))
                        {
                            keyValueString = ((DropDownListEx)(filter)).MetaData;
                        }

                        // A key that is not in the table yields null, and that control keeps its
                        // current value.
                        object filterValue = filterList[keyValueString];

                        if (filterValue != null)
                        {
                            //Fill the appropriate value in the corect object
                            if (filter.GetType() == typeof(TextBoxEx))
                            {
                                ((TextBoxEx)(filter)).Text = (string)filterValue;
                            }
                            if (filter.GetType() == typeof(DropDownListEx))
                            {
                                DropDownListEx ddl = ((DropDownListEx)(filter));
                                // An int such as 5 is restored as "5". The text must match an
                                // existing item value in the list.
                                if (filterValue.GetType() == typeof(Int32))
                                {
                                    ddl.SelectedValue = ((Int32)filterValue).ToString(); //Needed for group filters
                                }
                                if (filterValue.GetType() == typeof(string))
                                {
                                    ddl.SelectedValue = (string)filterValue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the ascending or descending sort button of each FilterSortColumn. The buttons are
        /// read from table row 1, as Controls[1] and Controls[2] of the column's cell. For
        /// DataField "Name", "Name ASC" selects ascending. The match is exact and case-sensitive,
        /// with a single space. Any other expression clears both buttons.
        /// </summary>
        public void PopulateSort(string sortExpression)
        {
            for (int column = 0; column < this.Columns.Count; column++)
            {
                // Only columns whose type is exactly FilterSortColumn are touched.
                if (Columns[column].GetType() == typeof(Branonor.ElsaLix.Web.ServerControls.FilterSortColumn))
                {
                    Branonor.ElsaLix.Web.ServerControls.FilterSortColumn tempColumn = (Branonor.ElsaLix.Web.ServerControls.FilterSortColumn)(Columns[column]);

                    ImageButtonEx ascImage =
                        (ImageButtonEx)(((DataGridItem)this.Controls[0].Controls[1]).Cells[column].Controls[1]);
                    ImageButtonEx descImage =
                        (ImageButtonEx)(((DataGridItem)this.Controls[0].Controls[1]).Cells[column].Controls[2]);

                    ascImage.Selected = (sortExpression == (tempColumn.DataField + " ASC"));
                    descImage.Selected = (sortExpression == (tempColumn.DataField + " DESC"));
                }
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
            // Created on first access, so this never returns null and markup can set inner style
            // properties.
            get
            {
                //If the style has not been set yet, then...
                if (subHeaderStyle == null)
                {
                    //Create a new style
                    subHeaderStyle = new TableItemStyle();
                }

                //Return the style
                return subHeaderStyle;
            }
        }
        #endregion

        #region Appearance

        /// <summary>
        /// Controls whether CreateControlHierarchy adds the extra row under the header.
        /// </summary>
        [
        PersistenceMode(PersistenceMode.Attribute),
        Category("Appearance"),
        Bindable(true),
        Description("Gets or sets a value that indicates whether the subheader is displayed in the DataGridEx control"),
        DefaultValue(false)
        ]
        public virtual bool ShowSubHeader
        {
            get
            {
                return showSubHeader;
            }
            set
            {
                showSubHeader = value;
            }
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// Ensure that databinding the grid we also databind the subheaderRow
        /// </summary>
        public override void DataBind()
        {
            // base.DataBind rebuilds the hierarchy, which replaces subHeaderRow, so the sub-header
            // must be bound after it. Binding it separately lets data-binding expressions in
            // sub-header templates resolve.
            base.DataBind();
            if (this.subHeaderRow != null)
            {
                subHeaderRow.DataBind();
            }
        }

        /// <summary>
        /// This event is called whenever we create the controls for the datagrid
        /// </summary>
        protected override void CreateControlHierarchy(bool useDataSource)
        {
            //Call the base method to give the datagrid a chance to create the controls as needed
            base.CreateControlHierarchy(useDataSource);

            // The check needs the grid's table to exist as Controls[0] before a row can be
            // inserted into it.
            if (this.showSubHeader && this.Controls.Count > 0)
            {
                TableRowCollection tableRows = ((Table)(this.Controls[0])).Rows;

                //Create the sub-header row and style it appropriately
                subHeaderRow = CreateItem(-1, -1, ListItemType.Header);

                // The ID must be set before OnItemCreated, which recognises the sub-header only by
                // this ID.
                subHeaderRow.ID = SubHeaderRowId;
                // Reset first, so only SubHeaderStyle values apply and no header styling remains.
                subHeaderRow.ControlStyle.Reset();
                subHeaderRow.ControlStyle.CopyFrom(this.SubHeaderStyle);

                DataGridItemEventArgs e = new DataGridItemEventArgs(subHeaderRow);

                // Builds the sub-header cells through the OnItemCreated override. ItemCreated
                // handlers also see this row, with ItemType Header.
                OnItemCreated(e);
                // With paging, the top pager row sits at index 0 and the header at 1, so the
                // sub-header goes at 2. Without paging it goes at 1, directly under the header.
                if (this.AllowPaging)
                {
                    tableRows.AddAt(2, subHeaderRow);
                }
                else
                {
                    tableRows.AddAt(1, subHeaderRow);
                }
            }
        }

        #endregion

        #region OnItemCreated

        /// <summary>
        /// base.OnItemCreated raises ItemCreated before the sub-header cells are added, so handlers
        /// see that row without cells.
        /// </summary>
        protected override void OnItemCreated(DataGridItemEventArgs e)
        {
            //Call the base method to handle most of the event for us
            base.OnItemCreated(e);

            //Check to see if this is the sub-header
            if (e.Item.ItemType == ListItemType.Header && e.Item.ID == SubHeaderRowId)
            {
                //Create the individual column's (empty) for the sub-header
                for (int colcounter = 0; colcounter < this.Columns.Count; colcounter++)
                {
                    // Cells are added for every column, including hidden ones, so cell positions
                    // match column indexes.
                    TableCell cell = new TableCell();
                    // For example, "SubHeaderColumn3". The column classes compare against this ID
                    // to recognise a sub-header cell, so it must be set before InitializeCell.
                    cell.ID = SubHeaderColumnId + colcounter.ToString();

                    //Initialize a new cell
                    DataGridColumn column = this.Columns[colcounter];
                    column.InitializeCell(cell, colcounter, ListItemType.Header);

                    //Add the new cell to the cell collection
                    e.Item.Cells.Add(cell);
                }
            }
        }

        #endregion
    }
}
