/*
 * Renders one of five incident charts for the project held in the session, choosing the chart from
 * a numeric query-string parameter. Page_Load reads the session ids and chart type on every
 * request, but only the first request checks the license, fills the date controls and runs
 * ConfigureMultiGraph, then LoadChartData, then a page-wide DataBind. On postbacks,
 * btnFilter_Click calls LoadChartData again with the current filter controls and rebinds whichever
 * graph is visible. The chart type, the result DataSet and the caption are shared fields that
 * LoadChartData writes and the bound controls read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// Code-behind for the chart page; it inherits PageLayout, which supplies the shared date
    /// format constant, the query-string parameter name and a base Page_Load.
    /// </summary>
    public class ChartViewer : PageLayout
    {
        /// <summary>
        /// Prefix for the method names passed to Logger, so entries can be traced to this page.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Web.ChartViewer::";
        protected System.Web.UI.WebControls.HyperLink lnkReportsHome;
        protected System.Web.UI.WebControls.RadioButton radLast60Days;
        protected System.Web.UI.WebControls.RadioButton radLast12Months;
        /// <summary>
        /// Created empty in InitializeComponent and replaced by the result of a Retrieve call
        /// whenever a date-range radio button is checked or the chart needs no dates.
        /// </summary>
        protected System.Data.DataSet incidentDataSet;
        /// <summary>
        /// Rebuilt from the query string on every request, so postbacks keep the same chart without
        /// storing it.
        /// </summary>
        protected ChartTypes chartType;
        protected System.Web.UI.WebControls.Panel pnlLegend;
        /// <summary>
        /// Set by LoadChartData for each chart type; it is not read anywhere in this class.
        /// </summary>
        protected string captionTitle;
        protected System.Web.UI.WebControls.Label lblMessage;
        /// <summary>
        /// Filled only on the first request; postbacks leave it null.
        /// </summary>
        protected IncidentData incidentTypeDataSet;
        protected System.Web.UI.WebControls.Label lblDateFormat;
        protected ServerControls.TextBoxEx txtEndDate;
        protected ServerControls.ImageButtonEx btnFilter;
        protected ServerControls.DropDownListEx ddlIncidentType;
        protected IncidentData incidentPriorityDataSet;
        /// <summary>
        /// Both are read from the session on every load and passed to every business-layer query as
        /// the project scope.
        /// </summary>
        protected int userId, projectId;
        protected ServerControls.MultiGraph chtLineChart;
        protected ServerControls.MultiGraph chtStackedHistogram;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.Panel pnlLegend1;
        protected System.Web.UI.WebControls.Repeater rptPriorityCaption;

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            //Log entering
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            // Runs the base page setup before this page reads session values and query-string
            // parameters.
            base.Page_Load(sender, e);

            // Unboxing a missing session entry to int throws, so the page expects earlier pages to
            // have set userId and projectId.
            userId = (int)Session["userId"];
            projectId = (int)Session["projectId"];

            // int.Parse throws if the parameter is missing or not numeric; a number that matches
            // none of the five handled chart types makes ConfigureMultiGraph and LoadChartData do
            // nothing.
            int i = int.Parse(Request.QueryString[PageLayout.PARAMETER_CHART_TYPE]);
            chartType = (ChartTypes)i;
            // The handler is attached on every request, including postbacks, because postback
            // click events are raised after Load and need it in place by then.
            btnFilter.Click += new ImageClickEventHandler(btnFilter_Click);
            // Clears any earlier message so it shows only on the request that sets it.
            lblMessage.Text = "";

            if (!IsPostBack)
            {
                License license = new License();
                license.Load();
                // Only an Express license whose Number is 1 is blocked; every other license gets
                // the full chart.
                if (license.LicenseType == LicenseTypeEnum.Express && license.Number == 1)
                {
                    lblMessage.Text = "This feature is not available in the Express edition.";
                    lblMessage.DataBind();
                    this.chtLineChart.Visible = false;
                    this.pnlLegend.Visible = false;
                    // Returning here skips chart setup, the DataBind and also the exit log entry
                    // and Logger.Flush below.
                    return;
                }
                else
                {
                    // Shows the culture's short date pattern as a hint, for example "M/d/yyyy"
                    // under en-US becomes "(m/d/yyyy)".
                    lblDateFormat.Text = "(" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower() + ")";
                    // Defaults the end date to today in the editable format that LoadChartData
                    // later parses.
                    txtEndDate.Text = System.String.Format(FORMAT_DATE_EDITABLE, System.DateTime.Now);

                    //Get a list of the possible incident types for that project
                    Branonor.ElsaLix.Business.Incident incidentManager = new Branonor.ElsaLix.Business.Incident();
                    incidentTypeDataSet = incidentManager.RetrieveIncidentTypes(projectId, true);

                    // The order matters: visibility and format are set first, then the data
                    // sources, and the page-wide DataBind runs last so every control binds to the
                    // loaded data.
                    ConfigureMultiGraph();
                    LoadChartData();
                    this.DataBind();
                }
            }

            //Log exiting
            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            // Pushes the buffered entry and exit records out at the end of each load.
            Logger.Flush();
        }

        /// <summary>
        /// Runs on postback when the filter image is clicked, re-querying with the current end
        /// date, range and incident type.
        /// </summary>
        private void btnFilter_Click(object sender, ImageClickEventArgs e)
        {
            //Log entering
            Logger.LogEnteringEvent(CLASS_NAME + "btnFilter_Click");

            Branonor.ElsaLix.Business.Incident incidentManager = new Branonor.ElsaLix.Business.Incident();

            LoadChartData();
            // Only the visible graph is rebound; the hidden graph has no data source set for this
            // chart type.
            if (this.chtLineChart.Visible)
            {
                this.chtLineChart.DataBind();
            }
            if (this.chtStackedHistogram.Visible)
            {
                this.chtStackedHistogram.DataBind();
            }

            //Log exiting
            Logger.LogExitingEvent(CLASS_NAME + "btnFilter_Click");
            // Flushes the log after each filter request, matching Page_Load.
            Logger.Flush();
        }

        #region Configure and Load Chart Data

        /// <summary>
        /// Sets which of the two graph controls shows for the chart type. The first two types use
        /// the line chart and the three priority types use the stacked histogram; any other value
        /// leaves visibility as declared in the markup.
        /// </summary>
        protected void ConfigureMultiGraph()
        {
            //Determine the configuration for the multigraph control based on chart type
            if (chartType == ChartTypes.IncidentDiscoveryRate)
            {
                this.chtLineChart.DataTextFormatString = FORMAT_DATE_EDITABLE;
                chtLineChart.Visible = true;
                chtStackedHistogram.Visible = false;
            }
            if (chartType == ChartTypes.CumulativeIncidentCount)
            {
                this.chtLineChart.DataTextFormatString = FORMAT_DATE_EDITABLE;
                chtLineChart.Visible = true;
                chtStackedHistogram.Visible = false;
            }
            if (chartType == ChartTypes.OpenIncidentCountByPriority)
            {
                this.chtStackedHistogram.DataTextFormatString = FORMAT_DATE_EDITABLE;
                chtLineChart.Visible = false;
                chtStackedHistogram.Visible = true;
            }
            if (chartType == ChartTypes.IncidentAgingByPriority)
            {
                this.chtStackedHistogram.DataTextFormatString = FORMAT_DATE_EDITABLE;
                chtLineChart.Visible = false;
                chtStackedHistogram.Visible = true;
            }
            if (chartType == ChartTypes.IncidentTurnaroundByPriority)
            {
                this.chtStackedHistogram.DataTextFormatString = FORMAT_DATE_EDITABLE;
                chtLineChart.Visible = false;
                chtStackedHistogram.Visible = true;
            }
        }

        /// <summary>
        /// Picks the query and series setup for the current chart type and assigns the graph's
        /// DataSource and DataMember without binding; callers bind afterwards. The date-based
        /// charts read the end date and range radios, while the aging and turnaround charts ignore
        /// dates and disable those inputs.
        /// </summary>
        protected void LoadChartData()
        {
            //Load the appropriate data
            Branonor.ElsaLix.Business.Incident incidentManager = new Branonor.ElsaLix.Business.Incident();

            //****Project Discovery/Closure Rate****
            if (chartType == ChartTypes.IncidentDiscoveryRate)
            {
                // Discovered and closed counts go to the first two predefined series of the line
                // chart, which must already hold at least two items.
                captionTitle = "Incident Discovery Rate";

                ((ServerControls.DataSeries)chtLineChart.DataSeriesItems[0]).DataValueField = "DiscoveredCount";
                ((ServerControls.DataSeries)chtLineChart.DataSeriesItems[1]).DataValueField = "ClosedCount";
                // Parsed with the current culture; text that does not parse throws
                // FormatException.
                DateTime endDate = System.DateTime.Parse(txtEndDate.Text);

                //Get the filter
                int nFilter = -1;
                // An empty selection keeps the filter at -1, which is passed unchanged to the
                // query.
                if (ddlIncidentType.SelectedValue != "")
                {
                    nFilter = System.Convert.ToInt32(ddlIncidentType.SelectedValue);
                }

                // The two radios are tested independently; if neither is checked incidentDataSet
                // keeps its previous value, and if both are, the weekly query runs second and
                // wins.
                if (radLast60Days.Checked)
                {
                    incidentDataSet = incidentManager.RetrieveDiscoveryCounts(projectId, Business.IncidentReportingInterval.Daily, endDate, nFilter);
                }
                if (radLast12Months.Checked)
                {
                    // The twelve-month option queries at weekly intervals, while the sixty-day
                    // option uses daily intervals.
                    incidentDataSet = incidentManager.RetrieveDiscoveryCounts(projectId, Business.IncidentReportingInterval.Weekly, endDate, nFilter);
                }


                this.chtLineChart.DataSource = incidentDataSet;
                // The line chart reads the IncidentCount table from the returned DataSet.
                this.chtLineChart.DataMember = "IncidentCount";
            }

            //****Cumulative Project Incident Count****
            if (chartType == ChartTypes.CumulativeIncidentCount)
            {
                // Plots open counts against total counts, using the same end date, filter and
                // interval rules as the discovery chart.
                captionTitle = "Cumulative Incident Count";

                ((ServerControls.DataSeries)chtLineChart.DataSeriesItems[0]).DataValueField = "OpenCount";
                ((ServerControls.DataSeries)chtLineChart.DataSeriesItems[1]).DataValueField = "TotalCount";
                DateTime endDate = System.DateTime.Parse(txtEndDate.Text);

                //Get the filter
                int nFilter = -1;
                if (ddlIncidentType.SelectedValue != "")
                {
                    nFilter = System.Convert.ToInt32(ddlIncidentType.SelectedValue);
                }

                if (radLast60Days.Checked)
                {
                    incidentDataSet = incidentManager.RetrieveCumulativeCounts(projectId, Business.IncidentReportingInterval.Daily, endDate, nFilter);
                }
                if (radLast12Months.Checked)
                {
                    incidentDataSet = incidentManager.RetrieveCumulativeCounts(projectId, Business.IncidentReportingInterval.Weekly, endDate, nFilter);
                }


                this.chtLineChart.DataSource = incidentDataSet;
                this.chtLineChart.DataMember = "IncidentCount";
            }

            //****Open Incident Count By Priority****
            if (chartType == ChartTypes.OpenIncidentCountByPriority)
            {
                // The bars are stacked by priority, so the series are built at run time from the
                // project's priority list rather than declared in markup.
                captionTitle = "Open Incident Count By Priority";

                //First get all of the incident priorities
                incidentPriorityDataSet = incidentManager.RetrieveIncidentPriorities(projectId, true);

                //Now we need to create the series dynamically, so first set the stacked bar chart constant fields
                chtStackedHistogram.DataTextField = "Date";

                //Now add the individual series
                for (int i = 0; i < incidentPriorityDataSet.IncidentPriority.Count; i++)
                {
                    // One series per priority, added to the histogram's existing series
                    // collection.
                    ServerControls.DataSeries dataSeries = new ServerControls.DataSeries();
                    // The series reads the column named after the priority id, so the returned
                    // IncidentCount table must have one column per priority id.
                    dataSeries.DataValueField = incidentPriorityDataSet.IncidentPriority[i].PriorityId.ToString();
                    dataSeries.CssClass = "BarChartBar";
                    // Prefixes the stored priority color with "#" so it is passed as a hex color
                    // name.
                    dataSeries.BackgroundColor = System.Drawing.Color.FromName("#" + incidentPriorityDataSet.IncidentPriority[i].Color);
                    chtStackedHistogram.DataSeriesItems.Add(dataSeries);
                }

                //We're only going to do 5 bars
                chtStackedHistogram.HorizontalLegendSpan = 5;

                //Now get the data
                DateTime endDate = System.DateTime.Parse(txtEndDate.Text);

                //Get the filter
                int nFilter = -1;
                if (ddlIncidentType.SelectedValue != "")
                {
                    nFilter = System.Convert.ToInt32(ddlIncidentType.SelectedValue);
                }

                if (radLast60Days.Checked)
                {
                    incidentDataSet = incidentManager.RetrieveOpenCountsByPriority(projectId, Business.IncidentReportingInterval.Daily, endDate, nFilter);
                }
                if (radLast12Months.Checked)
                {
                    incidentDataSet = incidentManager.RetrieveOpenCountsByPriority(projectId, Business.IncidentReportingInterval.Weekly, endDate, nFilter);
                }


                // The histogram reads the IncidentCount table, with each row labelled by its Date
                // column.
                this.chtStackedHistogram.DataSource = incidentDataSet;
                this.chtStackedHistogram.DataMember = "IncidentCount";
            }

            //****Incident Aging by Priority****
            if (chartType == ChartTypes.IncidentAgingByPriority)
            {
                // Bars are labelled by the Age column and stacked per priority, like the
                // open-count chart.
                captionTitle = "Incident Aging By Priority";

                //First get all of the incident priorities
                incidentPriorityDataSet = incidentManager.RetrieveIncidentPriorities(projectId, true);

                //Now we need to create the series dynamically, so first set the stacked bar chart constant fields
                chtStackedHistogram.DataTextField = "Age";

                //Now add the individual series
                for (int i = 0; i < incidentPriorityDataSet.IncidentPriority.Count; i++)
                {
                    ServerControls.DataSeries dataSeries = new ServerControls.DataSeries();
                    dataSeries.DataValueField = incidentPriorityDataSet.IncidentPriority[i].PriorityId.ToString();
                    dataSeries.CssClass = "BarChartBar";
                    dataSeries.BackgroundColor = System.Drawing.Color.FromName("#" + incidentPriorityDataSet.IncidentPriority[i].Color);
                    chtStackedHistogram.DataSeriesItems.Add(dataSeries);
                }

                // A span of 1 instead of 5, used for the age buckets.
                chtStackedHistogram.HorizontalLegendSpan = 1;

                //Get the filter
                int nFilter = -1;
                if (ddlIncidentType.SelectedValue != "")
                {
                    nFilter = System.Convert.ToInt32(ddlIncidentType.SelectedValue);
                }

                //Now get the data
                incidentDataSet = incidentManager.RetrieveAgingByPriority(projectId, nFilter);
                this.chtStackedHistogram.DataSource = incidentDataSet;
                // Aging data comes from the IncidentAging table and takes no date range.
                this.chtStackedHistogram.DataMember = "IncidentAging";

                //Disable the date filtering
                this.radLast60Days.Enabled = false;
                // The date inputs are disabled because this query takes no end date or interval,
                // and the read-only style makes that visible.
                this.radLast12Months.Enabled = false;
                this.txtEndDate.Enabled = false;
                this.txtEndDate.CssClass = "ReadOnlyTextBox";
            }

            //****Incident Turnaround by Priority****
            if (chartType == ChartTypes.IncidentTurnaroundByPriority)
            {
                // Same priority-series construction, labelled by the Turnaround column.
                captionTitle = "Incident Closure Turnaround Time";

                //First get all of the incident priorities
                incidentPriorityDataSet = incidentManager.RetrieveIncidentPriorities(projectId, true);

                //Now we need to create the series dynamically, so first set the stacked bar chart constant fields
                chtStackedHistogram.DataTextField = "Turnaround";

                //Now add the individual series
                for (int i = 0; i < incidentPriorityDataSet.IncidentPriority.Count; i++)
                {
                    ServerControls.DataSeries dataSeries = new ServerControls.DataSeries();
                    dataSeries.DataValueField = incidentPriorityDataSet.IncidentPriority[i].PriorityId.ToString();
                    dataSeries.CssClass = "BarChartBar";
                    dataSeries.BackgroundColor = System.Drawing.Color.FromName("#" + incidentPriorityDataSet.IncidentPriority[i].Color);
                    chtStackedHistogram.DataSeriesItems.Add(dataSeries);
                }

                chtStackedHistogram.HorizontalLegendSpan = 1;

                //Get the filter
                int nFilter = -1;
                if (ddlIncidentType.SelectedValue != "")
                {
                    nFilter = System.Convert.ToInt32(ddlIncidentType.SelectedValue);
                }

                //Now get the data
                incidentDataSet = incidentManager.RetrieveTurnaroundByPriority(projectId, nFilter);
                this.chtStackedHistogram.DataSource = incidentDataSet;
                // Turnaround data comes from the IncidentTurnaround table and, like aging, ignores
                // the date controls.
                this.chtStackedHistogram.DataMember = "IncidentTurnaround";

                //Disable the date filtering
                this.radLast60Days.Enabled = false;
                this.radLast12Months.Enabled = false;
                this.txtEndDate.Enabled = false;
                this.txtEndDate.CssClass = "ReadOnlyTextBox";
            }
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent must run before base.OnInit so the Load handler is registered before
        /// the page lifecycle continues.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.incidentDataSet = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.incidentDataSet)).BeginInit();
            // incidentDataSet
            this.incidentDataSet.DataSetName = "IncidentData";
            this.incidentDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.incidentDataSet)).EndInit();

        }
        #endregion
    }
}
