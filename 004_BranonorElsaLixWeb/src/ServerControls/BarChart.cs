/*
 * Draws a vertical bar chart as nested HTML tables. Bars come from Add calls or from DataBind,
 * which resolves DataSource and DataMember, scans the values to set Maximum and the total, then
 * calls Add with a tooltip for each item. All bars live in one ArrayList kept in ViewState, so
 * they still render on postback. Render builds a fresh outer table on each call: caption rows, the
 * ChartTableCreated event, the inner chart from CreateBarChart, then the footer. CreateBarChart
 * draws each bar through CreateSingleChart, which raises BarChartItemCreated for that bar.
 */
extern alias SystemWeb;
using System;
using System.ComponentModel;
using System.Collections;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Security.Permissions;

namespace Branonor.ElsaLix.Web.ServerControls
{
	#region DefaultCreator
	/// <summary>
	/// Web control whose bar list is kept in ViewState while DataSource and DataMember are plain
	/// fields, so they must be set again on any request that calls DataBind.
	/// </summary>
	[
	ToolboxData("<{0}:BarChart runat=server></{0}:BarChart>"),
	Designer(typeof(Design.BarChartDesigner))
	]
	public class BarChart : WebControl, INamingContainer 
	{

		#region Declarations
		/// <summary>
		/// Raised from Render after the caption rows and before the chart row, with ChartTable set
		/// to the outer table and BarChart null, so handlers can change or extend the outer table.
		/// </summary>
		public event BarChartEventHandler ChartTableCreated;
		/// <summary>
		/// Raised from CreateSingleChart once per bar, with BarChart set to that bar's lower row
		/// and Item set to its data.
		/// </summary>
		public event BarChartEventHandler BarChartItemCreated;
		/// <summary>
		/// Next index given out by Add; it becomes the suffix of the bar's CSS class, and
		/// LoadBarChartData resets it to 0.
		/// </summary>
		protected int barIndex = 0;
		#endregion 


		#region Contructor
		public BarChart()
		{
			//initalization several properties
			__barChartData = new ArrayList();
			// Stores this same list instance in ViewState, so Add can later tell whether ViewState
			// still holds it.
			PersistentDataSource = __barChartData;

			Caption = "";
			SubTitle = "";
			BackImageUrl = "";

			ShowChartBorder = false;

			// Must be set here because the ChartColor getter unboxes straight to Color and would
			// fail on a missing entry; Add uses it as the default bar color.
			ChartColor = Color.Orange;
			// LoadBarChartData replaces this with the largest bound value, and a value of 0
			// switches the chart to percent display.
			Maximum = 100;

			DataTextField = "";
			DataValueField = "";

			Height = Unit.Empty;
			Width = Unit.Empty;

			HorizontalAxisCssClass = "";
			VerticalAxisCssClass = "";
			BarCssClassBase = "";

			// Set up front because the getter unboxes straight to float and would fail on a
			// missing entry.
			PercentageTotal = 0;

			DataTextFormatString = "{0}";
			DataValueFormatString = "{0}";


		}
		#endregion

		#region Properties

		// the total of the percent values of all bars when percent is used
		protected float PercentageTotal
		{
			get
			{
				return (float)ViewState["PercentageTotal"];
			}
			set
			{
				ViewState["PercentageTotal"] = (float)value;
			}
		}

		#region Public Properties

		/// <summary>
		/// When not empty, each bar gets this name plus its Index as its class, and bar colors are
		/// then left to the style sheet.
		/// </summary>
		[
		Category("Appearance"), 
		Description("Gets and Sets the CSS class base (each value's index is appended to the name) for the bars in the chart"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string BarCssClassBase
		{
			get
			{
				return Convert.ToString(ViewState["BarCssClassBase"]);
			}
			set
			{
				ViewState["BarCssClassBase"] = value;
			}
		}

		[
		Category("Appearance"), 
		Description("Gets and Sets the CSS class used for the horizontal axis"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string HorizontalAxisCssClass
		{
			get
			{
				return Convert.ToString(ViewState["HorizontalAxisCssClass"]);
			}
			set
			{
				ViewState["HorizontalAxisCssClass"] = value;
			}
		}


		[
		Category("Appearance"), 
		Description("Gets and Sets the CSS class used for the vertical axis"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string VerticalAxisCssClass
		{
			get
			{
				return Convert.ToString(ViewState["VerticalAxisCssClass"]);
			}
			set
			{
				ViewState["VerticalAxisCssClass"] = value;
			}
		}


		[
		Category("Appearance"), 
		Description("Gets and sets the title of the chart"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string Caption
		{
			get
			{
				return Convert.ToString(ViewState["Caption"]);
			}
			set
			{
				ViewState["Caption"] = value;
			}
		}

		[
		Category("Appearance"), 
		Description("Gets and sets the subtitle of the chart"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string SubTitle
		{
			get
			{
				return Convert.ToString(ViewState["SubTitle"]);
			}
			set
			{
				ViewState["SubTitle"] = value;
			}
		}

		[
		Category("Appearance"),
		Description("Gets and sets the URL of the image for the background"),
		Bindable(true),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public string BackImageUrl
		{
			get
			{
				return Convert.ToString(ViewState["BackImageUrl"]);
			}
			set
			{
				ViewState["BackImageUrl"] = value;
			}
		}
	
					
		[
		Category("Appearance"),
		Description("Gets and sets the maximum value to represent"),
		Bindable(true),
		DefaultValue(100),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public float Maximum
		{
			get
			{
				return Convert.ToSingle(ViewState["Maximum"]);
			}
			set
			{
				ViewState["Maximum"] = value;
			}
		}

		/// <summary>
		/// Held in a field, not ViewState, so it is lost after the request; ResolveDataSource
		/// accepts an IListSource or any IEnumerable.
		/// </summary>
		[
		Category("Data"),
		Description("Gets and sets the data source of the chart"),
		Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceConverter)),
		RefreshProperties(RefreshProperties.Repaint),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(true),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual object DataSource 
		{
			get 
			{
				return __dataSource;
			}
			set 
			{
				__dataSource = value;
			}
		}

		private object __dataSource;

		/// <summary>
		/// Names the list to take from an IListSource that holds several lists; when empty, the
		/// first one is used.
		/// </summary>
		[
		Category("Data"),
		Description("Gets and sets the data member of the chart"),
		Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataMemberConverter)),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public string DataMember 
		{
			get 
			{
				return __dataMember;
			}
			set 
			{
				__dataMember = value;
			}
		}

		private string __dataMember;

		/// <summary>
		/// Field read from each bound item for the bar label; its value is cast to string.
		/// </summary>
		[
		Category("Data"),
		Description("Gets and sets the data of the chart"),
		Bindable(true),
		DefaultValue(""),
		TypeConverter(typeof(System.Web.UI.Design.DataFieldConverter)),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public string DataTextField
		{
			get
			{
				return Convert.ToString(ViewState["DataTextField"]);
			}
			set
			{
				ViewState["DataTextField"] = value;
			}
		}


		/// <summary>
		/// Applied to the HTML-encoded label text under each bar.
		/// </summary>
		[
		Category("Appearance"),
		Description("Gets and sets the format of the label text"),
		Bindable(true),
		DefaultValue("{0}"),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public string DataTextFormatString
		{
			get
			{
				return Convert.ToString(ViewState["DataTextFormatString"]);
			}
			set
			{
				ViewState["DataTextFormatString"] = value;
			}
		}

		[
		Category("Data"),
		Description("Gets and sets the data value field"),
		Bindable(true),
		DefaultValue(""),
		TypeConverter(typeof(System.Web.UI.Design.DataFieldConverter)),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public string DataValueField
		{
			get
			{
				return Convert.ToString(ViewState["DataValueField"]);
			}
			set
			{
				ViewState["DataValueField"] = value;
			}
		}

		/// <summary>
		/// Used in the tooltips built by LoadBarChartData, both for the raw value and for its
		/// percent of the total.
		/// </summary>
		[
		Category("Appearance"),
		Description("Gets and sets the format of the label text"),
		Bindable(true),
		DefaultValue("{0}"),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public string DataValueFormatString
		{
			get
			{
				return Convert.ToString(ViewState["DataValueFormatString"]);
			}
			set
			{
				ViewState["DataValueFormatString"] = value;
			}
		}

		/// <summary>
		/// When set, replaces the Caption and SubTitle rows; binding expressions inside reach the
		/// chart through Container.BarChart.
		/// </summary>
		[
		Browsable(false),
		TemplateContainer(typeof(ChartTemplateContainer))
		]
		public ITemplate CaptionTemplate
		{
			get
			{
				return __captionTemplate;
			}
			set
			{
				__captionTemplate = value;
			}
		}

		private ITemplate __captionTemplate = null;

		/// <summary>
		/// The footer row is only rendered when this template is set.
		/// </summary>
		[
		Browsable(false),
		TemplateContainer(typeof(ChartTemplateContainer))
		]
		public ITemplate FooterTemplate
		{
			get
			{
				return __footerTemplate;
			}
			set
			{
				__footerTemplate = value;
			}
		}

		private ITemplate __footerTemplate = null;

		#endregion

		#region Public Methods

		/// <summary>
		/// Base binding runs first, which through OnDataBinding builds the template containers and
		/// binds them, before the bar list is rebuilt from the data source.
		/// </summary>
		public override void DataBind()
		{
			base.DataBind();
			LoadBarChartData();
		}

		#region Add

		/// <summary>
		/// Overloads without a color use ChartColor, and the shortest one passes an empty tooltip.
		/// </summary>
		public void Add(string theLabel, float theValue)
		{
			Add(theLabel, theValue, "", ChartColor);
		}
		
		public void Add(string theLabel, float theValue, string toolTip)
		{
			Add(theLabel, theValue, toolTip, ChartColor);
		}

		/// <summary>
		/// Appends one bar with the next index and writes the list back to ViewState. If ViewState
		/// holds a different list than the field, for instance one restored on postback, that list
		/// is adopted and numbering resumes at its count, so 3 restored bars make the next Index 3.
		/// </summary>
		public void Add(string theLabel, float theValue, string toolTip, Color barColor)
		{
			if(PersistentDataSource != null && PersistentDataSource != __barChartData)
			{
				__barChartData = PersistentDataSource;
				barIndex = __barChartData.Count;
			}
			BarChartItem bci = new BarChartItem();
			bci.Text = theLabel;
			bci.Value = theValue;
			bci.ToolTip = toolTip;
			bci.BackColor = barColor;
			bci.Index = barIndex++;

			if(__barChartData != null)
			{
				__barChartData.Add(bci);
			}
			
			// Reassigning keeps the ViewState entry pointing at the list just extended.
			PersistentDataSource = __barChartData;
		}
		
		#endregion

		[
		Browsable(false)
		]
		public int BarCount
		{
			get 
			{
				// The number of elements in the data source
				if (PersistentDataSource != null)
					return PersistentDataSource.Count;
				
				return 0;
			}
		}

		[
		Category("Appearance"),
		Description("Indicates whether the chart must be framed"),
		Bindable(true),
		DefaultValue(false),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public bool ShowChartBorder
		{
			get
			{
				return Convert.ToBoolean(ViewState["ShowChartBorder"]);
			}
			set
			{
				ViewState["ShowChartBorder"] = value;
			}
		}

		[
		Category("Appearance"), 
		Description("Gets and sets the color of the bar"),
		Bindable(true),
		PersistenceMode(PersistenceMode.Attribute)
		]	
		public Color ChartColor
		{
			get
			{
				return (Color)ViewState["ChartColor"];
			}
			set
			{
				ViewState["ChartColor"] = value;
			}
		}


		#endregion
		
		#region Protected Properties
		
		/// <summary>
		/// The bar list that BarCount, Add and rendering all read; kept in ViewState so bars from
		/// an earlier request still render, which requires the items to be serializable.
		/// </summary>
		protected virtual ArrayList PersistentDataSource 
		{
			get 
			{
				return (ArrayList) ViewState["PersistentDataSource"];
			}
			set 
			{
				ViewState["PersistentDataSource"] = value;
			}
		}
		
		#endregion
		
		
		#endregion

		#region Private Variables
		
		private ArrayList __barChartData;
		private ChartTemplateContainer __captionTemplateContainer;
		private ChartTemplateContainer __footerTemplateContainer; 

		#endregion

		#region Rendering
		/// <summary>
		/// Builds the output by hand rather than through the control tree, in a fixed order:
		/// caption, ChartTableCreated, chart row, footer. The chart row is left out when there is
		/// no bar list.
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{
			Table mainTable = new Table();

			mainTable.BorderColor = BorderColor;
			// The outer table is always white, while the inner chart takes BackColor.
			mainTable.BackColor = Color.White;
			mainTable.BorderStyle = BorderStyle;
			mainTable.BorderWidth = BorderWidth;
			
			mainTable.GridLines = GridLines.None;
			mainTable.CssClass = CssClass;
			mainTable.ForeColor = ForeColor;
			
			mainTable.Font.Name = Font.Name;
			mainTable.Font.Size = Font.Size;

			//Render the border around the chart
			mainTable.BorderStyle = BorderStyle.Solid;

			this.CreateCaptionSection(mainTable);
			
			if(ChartTableCreated != null)
			{
				BarChartEventArgs args = new BarChartEventArgs();
				args.IsBarChartCreated = false;
				args.ChartTable = mainTable;
				args.BarChart = null;

				ChartTableCreated(this, args);
			}

			if(PersistentDataSource != null)
			{
				TableRow barChartRow = new TableRow();

				TableCell barChartCell = new TableCell();
				this.CreateBarChart(barChartCell);

				barChartRow.Cells.Add(barChartCell);
				mainTable.Rows.Add(barChartRow);
			}

			this.CreateFooterSection(mainTable);
			
			mainTable.RenderControl(output);
		
		}
		#endregion

		#region ControlCreation

		/// <summary>
		/// Instantiates each template into its own container and adds it to Controls so it takes
		/// part in the page lifecycle, including data binding; the caption and footer sections
		/// later place these same containers into table cells.
		/// </summary>
		protected override void CreateChildControls()
		{
			if( (object)CaptionTemplate != null)
			{
				__captionTemplateContainer = new ChartTemplateContainer(this);
				CaptionTemplate.InstantiateIn(__captionTemplateContainer);
				Controls.Add(__captionTemplateContainer);
			}
			if( (object)FooterTemplate != null)
			{
				__footerTemplateContainer = new ChartTemplateContainer(this);
				FooterTemplate.InstantiateIn(__footerTemplateContainer);
				Controls.Add(__footerTemplateContainer);
			}
		}

		protected override void OnDataBinding(EventArgs e)
		{
			// Makes sure the template containers exist before binding so their expressions are
			// evaluated.
			this.EnsureChildControls();
			base.OnDataBinding(e);
		}

		protected virtual void CreateCaptionSection(Table parent)
		{
			if( (object)CaptionTemplate != null)
			{
				CreateTemplatedCaption(parent);
			}
			else
			{
				CreateDefaultCaption(parent);
			}
		}

		/// <summary>
		/// Always adds a caption row and a subtitle row, each left without a cell when its text is
		/// empty; filled cells span BarCount columns.
		/// </summary>
		protected virtual void CreateDefaultCaption(Table parent)
		{
			TableRow captionRow = new TableRow();
			if(!Caption.Equals(string.Empty))
			{
				TableCell captionCell = new TableCell();
				captionCell.ColumnSpan = BarCount;
				captionCell.HorizontalAlign = HorizontalAlign.Center;
				captionCell.Font.Bold = true;
				captionCell.Font.Size = FontUnit.Larger;
				captionCell.Text = Caption;
				captionRow.Cells.Add(captionCell);
			}
			parent.Rows.Add(captionRow);

			TableRow subTitleRow = new TableRow();
			if(!SubTitle.Equals(string.Empty))
			{
				TableCell subTitleCell = new TableCell();
				subTitleCell.ColumnSpan = BarCount;
				subTitleCell.HorizontalAlign = HorizontalAlign.Center;
				subTitleCell.Font.Size = FontUnit.Smaller;
				subTitleCell.Text = SubTitle;
				subTitleRow.Cells.Add(subTitleCell);
			}
			parent.Rows.Add(subTitleRow);
		}
	
		/// <summary>
		/// Relies on CreateChildControls having already built the caption container.
		/// </summary>
		protected virtual void CreateTemplatedCaption(Table parent)
		{
			TableRow captionSection = new TableRow();
			TableCell captionCell = new TableCell();
			captionCell.ColumnSpan = BarCount;
			if( (object)CaptionTemplate != null)
			{
				captionCell.Controls.Add(__captionTemplateContainer);
			}

			captionSection.Cells.Add(captionCell);
			parent.Rows.Add(captionSection);
		}

		/// <summary>
		/// Adds a bottom-aligned row in a smaller font holding the footer container.
		/// </summary>
		protected virtual void CreateFooterSection(Table parent)
		{
			if( (object)FooterTemplate != null)
			{
				TableRow footerRow = new TableRow();
				footerRow.VerticalAlign = VerticalAlign.Bottom;
				
				TableCell footerCell = new TableCell();
				footerCell.Font.Name = parent.Font.Name;
				footerCell.Font.Size = FontUnit.Smaller;

				footerCell.ColumnSpan = BarCount;

				footerCell.Controls.Add(__footerTemplateContainer);
			
				footerRow.Cells.Add(footerCell);
				parent.Rows.Add(footerRow);
			}
		}

		/// <summary>
		/// Lays out the chart as a grid: a label column, a 3-pixel vertical axis column, then one
		/// column per bar. The axis and bar cells span two rows, so the second row holds only the 0
		/// label at the bottom of the label column. Two more rows draw the horizontal axis and the
		/// labels. Expects PersistentDataSource to be non-null, which Render checks.
		/// </summary>
		protected virtual void CreateBarChart(TableCell parent)
		{
			#region Main Holding table
			Table mainTable = new Table();
			mainTable.ForeColor = ForeColor;
			mainTable.CssClass = CssClass;
			mainTable.GridLines = GridLines.None;

			// Frames the chart with a 1-pixel solid black border.
			if(ShowChartBorder)
			{
				mainTable.BorderStyle = BorderStyle.Solid;
				mainTable.BorderColor = Color.Black;
				mainTable.BorderWidth = Unit.Pixel(1);
			}


			mainTable.BackColor = BackColor;
			mainTable.Font.Name = Font.Name;
			mainTable.Font.Size = Font.Size;
			mainTable.CellPadding = 2;
			mainTable.CellSpacing = 0;
			// The background image is anchored at the bottom, along the base of the bars.
			mainTable.BackImageUrl = BackImageUrl;
			mainTable.Style["background-position"] = "bottom";

			mainTable.Width = Width;
			mainTable.Height = Height;

			mainTable.Style["height"] = Height.ToString();
			
			#region Top Label and Vertical Axis Row
			
			TableRow topRow = new TableRow();
			topRow.VerticalAlign = VerticalAlign.Bottom;

			TableCell maxLabelCell = new TableCell();
			// A Maximum of 0 switches the axis labels to percent text, and each value is then
			// drawn as a percent of the axis.
			if(Maximum == 0)
			{
				maxLabelCell.Text = "100%";
			}
			else
			{
				// Printed with the current culture's number format.
				maxLabelCell.Text = Maximum.ToString();
			}
			
			maxLabelCell.VerticalAlign = VerticalAlign.Top;
			maxLabelCell.HorizontalAlign = HorizontalAlign.Right;

			TableCell graduationCell = new TableCell();
			graduationCell.Width = Unit.Pixel(3);
			graduationCell.CssClass = VerticalAxisCssClass;
			graduationCell.RowSpan = 2;

			topRow.Cells.Add(maxLabelCell);
			topRow.Cells.Add(graduationCell);

			foreach(BarChartItem bci in PersistentDataSource)
			{
				TableCell barBaseCell = new TableCell();
				barBaseCell.RowSpan = 2;
				CreateSingleChart(barBaseCell, bci);
				topRow.Cells.Add(barBaseCell);
			}
			// With no items, one empty cell stands in for the bar columns.
			if(PersistentDataSource.Count == 0)
			{
				topRow.Cells.Add(new TableCell());
			}
			mainTable.Rows.Add(topRow);
			#endregion

			#region Bottom Label and Vertical Axis Row

			// Only the 0 label goes here; the other columns of this row are taken by the two-row
			// cells above.
			TableRow bottomRow = new TableRow();
			
			TableCell lowestLabelCell = new TableCell();
			if(Maximum == 0)
			{
				lowestLabelCell.Text = "0%";
			}
			else
			{
				lowestLabelCell.Text = "0";
			}
			lowestLabelCell.Style.Add("vertical-align", "bottom");
			lowestLabelCell.VerticalAlign = VerticalAlign.Bottom;
			lowestLabelCell.HorizontalAlign = HorizontalAlign.Right;
			bottomRow.Cells.Add(lowestLabelCell);

			mainTable.Rows.Add(bottomRow);
			#endregion

			#region Horizontal Axis Row
			TableRow horizontalAxisRow = new TableRow();
			horizontalAxisRow.VerticalAlign = VerticalAlign.Bottom;
			horizontalAxisRow.Height = Unit.Pixel(5);
			
			// Two empty cells sit under the label and vertical-axis columns so the axis segments
			// line up under the bars.
			TableCell xEmptyLeftCell = new TableCell();
			horizontalAxisRow.Cells.Add(xEmptyLeftCell);

			xEmptyLeftCell = new TableCell();
			horizontalAxisRow.Cells.Add(xEmptyLeftCell);
			
			TableCell xAxisCell;
			// BarCount equals the item count here, so one axis segment lies under each bar.
			for(int j=0; j<BarCount; j++)
			{
				xAxisCell = new TableCell();
				xAxisCell.CssClass = HorizontalAxisCssClass;
				horizontalAxisRow.Cells.Add(xAxisCell);
			}

			mainTable.Rows.Add(horizontalAxisRow);
			#endregion

			#region Label Row
			TableRow bottomLabelRow = new TableRow();
			bottomLabelRow.Height = Unit.Pixel(10);
			bottomLabelRow.VerticalAlign = VerticalAlign.Bottom;
			bottomLabelRow.BackColor = BackColor;

			TableCell filler = new TableCell();
			filler.Height = Unit.Pixel(10);
			bottomLabelRow.Cells.Add(filler);
			
			filler = new TableCell();
			filler.Height = Unit.Pixel(10);
			bottomLabelRow.Cells.Add(filler);

			foreach(BarChartItem bci in PersistentDataSource)
			{
				TableCell labelCell = new TableCell();
				labelCell.HorizontalAlign = HorizontalAlign.Center;
				// The text is HTML-encoded first and then placed into the format string, so the
				// format string itself is written as given.
				labelCell.Text = string.Format(DataTextFormatString, HttpUtility.HtmlEncode(bci.Text));
				bottomLabelRow.Cells.Add(labelCell);
			}
			if(PersistentDataSource.Count == 0)
			{
				bottomLabelRow.Cells.Add(new TableCell());
			}
			mainTable.Rows.Add(bottomLabelRow);      

			parent.Controls.Add(mainTable);
			#endregion
			#endregion

		}

		/// <summary>
		/// Draws one bar as a two-row table filling its column: the upper row is empty space of 100
		/// minus the percent, and the lower row is the bar at the percent height.
		/// </summary>
		protected virtual void CreateSingleChart(TableCell parent, BarChartItem bci)
		{
			// Bar height is the value as a percent of Maximum, e.g. value 30 with Maximum 120
			// gives 25. When Maximum is 0 (percent display) the value is the percent itself.
			float percentage = (Maximum == 0) ? bci.Value : (float)(100 * bci.Value / Maximum);
			if(BarCount > 0)
			{
				// Each column gets an equal share by integer division, so 3 bars get 33% each and
				// 7 bars get 14%; the guard avoids dividing by zero.
				parent.Width = Unit.Percentage(100 / BarCount);
			}
			
			#region Graph Element

			Table graph = new Table();
			graph.Font.Name = Font.Name;
			graph.Font.Size = Font.Size;
			graph.Width = Unit.Percentage(100);
			graph.Height = Unit.Percentage(100);
			
			// Truncated and then clamped to 0 through 100, so 33.9 becomes 33, 150 becomes 100 and
			// -5 becomes 0, and the two row heights add up to 100%.
			int percentageTemp = (int)percentage;
			if(percentageTemp < 0)
			{
				percentageTemp = 0;
			}
			if(percentageTemp > 100)
			{
				percentageTemp = 100;
			}

			TableRow topRow = new TableRow();
			topRow.Height = Unit.Percentage(100 - percentageTemp);

			TableCell topCell = new TableCell();
			topCell.Height = Unit.Percentage(100 - percentageTemp);
			topRow.Cells.Add(topCell);

			graph.Rows.Add(topRow);

			TableRow bottomRow = new TableRow();

			// apply tooltip for "bottom" row so the title is fixed visible,
			// regardless of the height of an individual bar.
			bottomRow.ToolTip = bci.ToolTip;

			bottomRow.Height = Unit.Percentage(percentageTemp);

			TableCell bottomCell = new TableCell();
			bottomCell.Height = Unit.Percentage(percentageTemp);

			// An empty bar takes the chart background so it does not show. Otherwise the item
			// color is used, or, when BarCssClassBase is set, a class and its hover variant, so
			// base "bar" with Index 2 gives "bar2" and "bar2Hover".
			if(percentageTemp == 0)
			{
				bottomCell.BackColor = BackColor;
			}
			else if(BarCssClassBase == null || BarCssClassBase == "")
			{
				bottomCell.BackColor = bci.BackColor;
			}
			else
			{
				bottomCell.CssClass = BarCssClassBase + bci.Index.ToString();
				bottomCell.Attributes.Add("onmouseover", "this.className='" + BarCssClassBase + bci.Index.ToString() + "Hover'");
				bottomCell.Attributes.Add("onmouseout", "this.className='" + BarCssClassBase + bci.Index.ToString() + "'");
			}


			// A non-breaking space gives the cell content so it is not rendered empty.
			bottomCell.Text="&nbsp;";
			bottomRow.Cells.Add(bottomCell);

			graph.Rows.Add(bottomRow);
			#endregion

			if(BarChartItemCreated != null)
			{
				BarChartEventArgs args = new BarChartEventArgs();
				args.IsBarChartCreated = true;
				args.ChartTable = null;
				args.BarChart = bottomRow;
				args.Item = bci;

				BarChartItemCreated(this, args);
			}
			
			parent.Controls.Add(graph);

		
		}

		/// <summary>
		/// Rebuilds the bar list in two passes over the source, so the source must be enumerable
		/// more than once. The first pass finds the largest value and the sum; the second calls Add
		/// with a tooltip. For values 10, 30 and 60 with format "{0}", Maximum becomes 60 and the
		/// total 100, and a bar labelled B with value 30 gets the tooltip "B=30 (30%)".
		/// </summary>
		protected virtual void LoadBarChartData()
		{
			IEnumerable dataSource;
			dataSource = this.ResolveDataSource(DataSource, DataMember);
			// When nothing can be resolved, the current bars are kept unchanged.
			if (dataSource == null) 
			{
				return;
			}

			// Reset before adding so indices start at 0 and old bars are dropped.
			barIndex = 0;
			__barChartData.Clear();
			PersistentDataSource = __barChartData;

			// Calculate the maximum value and pecentage total
			float maxValue = 0;
			float percentageTotal = 0;

			foreach (object dataItem in dataSource) 
			{
				float dataValue = 0;

				try
				{
					// A value whose conversion throws InvalidCastException, such as DBNull, counts
					// as 0; other failures, such as a FormatException for a non-numeric string,
					// are not caught here.
					dataValue = Convert.ToSingle(DataBinder.Eval(dataItem, DataValueField));
				}
				catch(InvalidCastException ex) 
				{
					ex = ex; // Prevents unused variable warning
				}

				if(maxValue < dataValue)
				{
					maxValue = dataValue;
				}
				percentageTotal += dataValue;
			}

			// Overwrites any Maximum set before binding; if no value is above 0, Maximum stays 0
			// and the chart uses percent display, taking raw values as bar heights.
			Maximum = maxValue;
			PercentageTotal = percentageTotal;

		
			foreach (Object dataItem in dataSource)
			{		
				// The text field must yield a string or null; any other type fails this cast.
				string label = (string) DataBinder.Eval(dataItem, DataTextField);
				float value = 0;

				try
				{
					value = Convert.ToSingle(DataBinder.Eval(dataItem, DataValueField));
				}
				catch(InvalidCastException ex) 
				{
					ex = ex; // Prevents unused variable warning
				}

				// With a zero total the percent part is left out, which also avoids dividing by
				// zero.
				if(PercentageTotal == 0)
				{
					Add(label, value, label + "=" + string.Format(DataValueFormatString, value));
				}
				else
				{
					Add(label, value, label + "=" + string.Format(DataValueFormatString, value) + " (" + string.Format(DataValueFormatString, value * 100 / PercentageTotal) + "%)");
				}

			}
		}

		/// <summary>
		/// Turns DataSource into something to enumerate. An IListSource yields its list; when it
		/// holds several lists, the list named by member (matched ignoring case) is used, or the
		/// first one when member is empty. Any other IEnumerable is used directly, and anything
		/// else gives null.
		/// </summary>
		protected System.Collections.IEnumerable ResolveDataSource(object source, string member)
		{
			if (source != null && source is System.ComponentModel.IListSource) 
			{
				System.ComponentModel.IListSource list = (System.ComponentModel.IListSource)source;
				System.Collections.IList iList = list.GetList();
				if (!list.ContainsListCollection)
				{
					return iList;
				}
				else 
				{
					if ((iList != null) && (iList is System.ComponentModel.ITypedList))
					{
						System.ComponentModel.ITypedList typedList = (System.ComponentModel.ITypedList)iList;
						System.ComponentModel.PropertyDescriptorCollection collection;

						collection = typedList.GetItemProperties(new System.ComponentModel.PropertyDescriptor[0]);
						if (collection!= null && collection.Count > 0)
						{
							System.ComponentModel.PropertyDescriptor propertyDescriptor = null;
							if ((member != null) && (member.Length > 0))
							{
								propertyDescriptor = collection.Find(member, true);
							}
							else 
							{
								propertyDescriptor = collection[0];
							}
							if (propertyDescriptor != null) 
							{
								// The member's value is read from the first element of the outer
								// list.
								object value = propertyDescriptor.GetValue(iList[0]);
								if ((value != null) && (value is System.Collections.IEnumerable))
								{
									return (System.Collections.IEnumerable)value;
								}
							}	
							// Thrown when the named member is not found or does not yield an
							// enumerable.
							throw new Exception("ListSource_Missing_DataMember");
						}
						// Thrown when the typed list exposes no properties at all.
						throw new Exception("ListSource_Without_DataMembers");
					}
				}
			}

			// Also reached for an IListSource holding several lists whose list is not an
			// ITypedList.
			if (source is System.Collections.IEnumerable)
			{
				return (System.Collections.IEnumerable)source;
			}
			else 
			{
				return null;
			}
		}

		#endregion
    	        
		#region Template Container

		#region ChartTemplateContainer

		/// <summary>
		/// Naming container for one template instance; it keeps the IDs of the controls inside
		/// unique and lets binding expressions reach the owning chart through the BarChart
		/// property.
		/// </summary>
		public class ChartTemplateContainer : WebControl, INamingContainer
		{
			public ChartTemplateContainer(BarChart parent)
			{
				__parent = parent;
			}
			public BarChart BarChart
			{
				get
				{
					return __parent;
				}
			}

			private BarChart __parent;
		}

		#endregion

		#endregion
	}
	#endregion

	#region ChartBarItem
	/// <summary>
	/// Serializable so the list of items can be stored in ViewState. Index drives the per-bar CSS
	/// class, Value is scaled against Maximum, and ToolTip is set on the bar row.
	/// </summary>
	[Serializable()]
	public class BarChartItem
	{
		public string Text;
		public float Value;
		public string ToolTip;
		public Color BackColor;
		public int Index;
	}
	#endregion


}
