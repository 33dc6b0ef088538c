using System;
using System.Web;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
    /// <summary>
    /// Contains the event arguments, BarChartItem, that are passed to the ItemDataBound event.
    /// We need to pass by reference both the BarChart table that is going to be added to the CheckBoxList
    /// as well as the ChartTable that the BarChart will be a part of
    /// </summary>
    public class BarChartEventArgs : EventArgs
    {
        /// <summary>
        /// True if we want to add the corresponding labels and BarChart to the CheckBoxList
        /// </summary>
        public bool IsBarChartCreated;

        /// <summary>
        /// The BarChart Table is passed by reference with this variable.
        /// This is the BarChart that will be added to the CheckBoxList
        /// </summary>
        public System.Web.UI.WebControls.Table ChartTable;

        /// <summary>
        /// The BarChart is passed by reference with this variable.
        /// This is the BarChart itself, which is one row of the ChartTable
        /// The remaining rows are the respective colored bars
        /// The columns correspond to BarChartColumns
        /// </summary>
        public System.Web.UI.WebControls.TableRow BarChart;

        /// <summary>
        /// The BarChart Data Item, which represents one row of a BarChart and has the
        /// properties of Label and AxisValue (X-axis value)
        /// </summary>
        public BarChartItem Item;

        /// <summary>
        /// Constructor
        /// </summary>
        public BarChartEventArgs()
        {
            // Starts false, so a handler that leaves the flag alone gets no labels or bar chart
            // added. ChartTable, BarChart and Item stay null until they are assigned.
            this.IsBarChartCreated = false;
        }
    }	
}
