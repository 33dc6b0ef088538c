/*
 * Builds a chart as nested HTML tables and draws either line series or stacked bars for a list of
 * labelled items. Items come from DataBind, which resolves DataSource and DataMember, reads one
 * float per series from each record and passes it to Add, or from direct calls to Add; they are
 * kept as an ArrayList in ViewState. Render builds an outer table with caption rows, raises
 * ChartTableCreated, adds the graph cell built by CreateMultiGraph, then adds footer rows.
 * CreateMultiGraph scales the vertical axis and lays out grid, axis and label rows. It also
 * registers a script that shifts each element with a value or line ID by the graph table's
 * position on the page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// MultiGraph allows the display of multiple data sets on a Bar Chart
	/// </summary>
	[ToolboxData("<{0}:MultiGraph runat=server></{0}:MultiGraph>"), Designer(typeof(Design.MultiGraphDesigner))]
	public partial class MultiGraph : WebControl, INamingContainer
	{
		#region Events
		/// <summary>
		/// Raised from Render once the caption rows exist and before the graph row is added, so a
		/// handler can change the outer table. IsMultiGraphCreated is false and DataLines and
		/// DataPoints are null.
		/// </summary>
		public event MultiGraphEventHandler ChartTableCreated;

		public event MultiGraphEventHandler MultiGraphItemCreated;
		#endregion

		#region Enumerations

		/// <summary>
		/// Defines the different types of graph
		/// </summary>
		public enum GraphTypes
		{
			/// <summary>
			/// A single or multiline graph
			/// </summary>
			LineGraph = 1,
			/// <summary>
			/// A stacked histogram (where multiple values are stacked on top of each other)
			/// </summary>
			StackedHistogram
		}

		#endregion

		#region Fields

		/// <summary>
		/// The startup script looks up client IDs of the form ID + this + series index + "_" + item
		/// index, for example "Chart1GraphValue2_5". The elements it moves must carry these IDs.
		/// </summary>
		protected const string GraphIDValueIdentifier = "GraphValue";

		protected const string GraphIDLineIdentifier = "GraphLine";

		/// <summary>
		/// Appended to ID to form the graph table's ID. The script builds the same ID from the
		/// literal "GraphBody", so the two must stay equal.
		/// </summary>
		protected const string GraphIDSuffix = "GraphBody";

		/// <summary>
		/// Next Index handed out by Add. LoadMultiGraphData resets it to zero, so bound items are
		/// numbered 0, 1, 2 in record order.
		/// </summary>
		protected int barIndex = 0;

		private ITemplate __captionTemplate = null;
		private ChartTemplateContainer __captionTemplateContainer;

		private ITemplate __footerTemplate = null;
		private ChartTemplateContainer __footerTemplateContainer;

		private object __dataSource;
		private string __dataMember;

		/// <summary>
		/// The constructor and Add both assign this list to PersistentDataSource, so within a
		/// request the ViewState entry refers to this list.
		/// </summary>
		private ArrayList __multiGraphData;
		#endregion

		//Constructor
		#region Constructors and Destructors
		public MultiGraph()
		{
			// The getters for GraphType, VerticalAxisDivisions, HorizontalLegendSpan and
			// DataSeriesItems cast ViewState entries directly. These defaults give every cast a
			// value to read.
			__multiGraphData = new ArrayList();
			PersistentDataSource = __multiGraphData;

			Caption = "";
			SubTitle = "";
			BackImageUrl = "";

			DataTextField = "";

			Height = Unit.Empty;
			Width = Unit.Empty;
			HorizontalAxisCssClass = "";
			VerticalAxisCssClass = "";

			DataTextFormatString = "{0}";
			DataValueFormatString = "{0}";

			VerticalAxisDivisions = 10;

			RowCssClass = "";
			AlternatingRowCssClass = "";

			HorizontalLegendSpan = 5;

			GraphType = GraphTypes.LineGraph;
			DataSeriesItems = new DataSeriesCollection();
		}

		#endregion

		//Public Properties

			#region Public Properties

			//Graph Properties
			#region Graph Properties
		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Gets and sets the type of graph to display")
		]
		public GraphTypes GraphType
		{
			get
			{
				// Unboxing a missing entry would throw, which is why the constructor always sets
				// this one.
				return (GraphTypes)ViewState["GraphType"];
			}

			set
			{
				ViewState["GraphType"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Gets and Sets the CSS class used for the horizontal axis")
		]
		public string HorizontalAxisCssClass
		{
			get
			{
				// Convert.ToString turns a missing entry into an empty string, so this and the
				// other string properties never return null.
				return Convert.ToString(ViewState["HorizontalAxisCssClass"]);
			}

			set
			{
				ViewState["HorizontalAxisCssClass"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(true),
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("Collection of DataSeries items")
		]
		public DataSeriesCollection DataSeriesItems
		{
			get
			{
				// Kept in ViewState, so the collection and its items travel with the page whenever
				// ViewState persists them.
				return (DataSeriesCollection)ViewState["DataSeriesItems"];
			}

			set
			{
				ViewState["DataSeriesItems"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		DefaultValue(""),
		Category("Appearance"),
		Description("Gets and Sets the CSS class used for a row in the grid")
		]
		public string RowCssClass
		{
			get
			{
				return Convert.ToString(ViewState["RowCssClass"]);
			}

			set
			{
				ViewState["RowCssClass"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		DefaultValue(""),
		Category("Appearance"),
		Description("Gets and Sets the CSS class used for an alternating row in the grid (if needed)")
		]
		public string AlternatingRowCssClass
		{
			get
			{
				return Convert.ToString(ViewState["AlternatingRowCssClass"]);
			}
			set
			{
				ViewState["AlternatingRowCssClass"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		DefaultValue(""),
		Category("Appearance"),
		Description("Gets and Sets the CSS class used for the vertical axis")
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
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		DefaultValue(10),
		Category("Appearance"),
		Description("Gets and sets the number of vertical axis divisions in the graph")
		]
		public int VerticalAxisDivisions
		{
			get
			{
				// Gives both the number of grid rows and the divisor used to scale the axis, so it
				// should be at least 1.
				return (int)ViewState["VerticalAxisDivisions"];
			}

			set
			{
				ViewState["VerticalAxisDivisions"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		DefaultValue(5),
		Category("Appearance"),
		Description("Gets and sets the number of horizonal columns to group as a single legend")
		]
		public int HorizontalLegendSpan
		{
			get
			{
				// Each legend label spans this many bar columns, and the label positions repeat
				// every this many items, so it should be at least 1.
				return (int)ViewState["HorizontalLegendSpan"];
			}
			set
			{
				ViewState["HorizontalLegendSpan"] = value;
			}
		}


		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Gets and sets the title of the chart")
		]
		public string Caption
		{
			get
			{
				return (Convert.ToString(ViewState["Caption"]));
			}
			set
			{
				ViewState["Caption"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Gets and sets the subtitle of the chart")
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
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Gets and sets the URL of the image for the background")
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
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Data"),
		RefreshProperties(RefreshProperties.Repaint),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Description("Gets and sets the data source of the chart"),
		TypeConverter("System.Web.UI.Design.DataSourceConverter")
		]
		public virtual object DataSource
		{
			get
			{
				// Held only in a field, so it lasts for one request. Bound data survives postbacks
				// through PersistentDataSource instead.
				return __dataSource;
			}

			set
			{
				__dataSource = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Data"),
		Description("Gets and sets the data member of the chart"),
		TypeConverter("System.Web.UI.Design.DataMemberConverter")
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

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Data"),
		Description("Gets and sets the data of the chart"),
		DefaultValue(""),
		TypeConverter("System.Web.UI.Design.DataFieldConverter")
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
		/// Gets and sets the format string
		/// </summary>
		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue("{0}"),
		Description("Gets and sets the format of the label text")
		]
		public string DataTextFormatString
		{
			get
			{
				// Applied when LoadMultiGraphData builds each item's text, and again when
				// CreateMultiGraph writes legend cells. With "Q{0}", a bound label "1" becomes
				// "Q1" when loaded and "QQ1" in the legend.
				return Convert.ToString(ViewState["DataTextFormatString"]);
			}
			set
			{
				ViewState["DataTextFormatString"] = value;
			}
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		Bindable(true),
		Category("Appearance"),
		DefaultValue("{0}"),
		Description("Gets and sets the format of the label text")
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

#region CaptionTemplate

		[
		Browsable(false),
		TemplateContainer(typeof(ChartTemplateContainer))
		]
		public ITemplate CaptionTemplate
		{
			get
			{
				// Filled by the page parser from inner markup. A non-null value switches
				// CreateCaptionSection to the templated branch.
				return (__captionTemplate);
			}
			set
			{
				__captionTemplate = value;
			}
		}
#endregion

#region FooterTemplate
		[
		Browsable(false),
		TemplateContainer(typeof(ChartTemplateContainer))
		]
		public ITemplate FooterTemplate
		{
			get
			{
				return (__footerTemplate);
			}
			set
			{
				__footerTemplate = value;
			}
		}
#endregion
			#endregion



			//Render Overrides
			#region Render Overrides

		public override void DataBind()
		{
			// base.DataBind raises OnDataBinding and binds the child controls, including the
			// template containers, before the data source is read.
			base.DataBind();

			LoadMultiGraphData();
		}

			#endregion
			#region Public Methods

		/// <summary>
		/// Adds a value to the Chart System
		/// </summary>
		public void Add(string theLabel, Hashtable theValues)
		{
			// Values is keyed by series index, as LoadMultiGraphData builds it. Index sets the
			// client element IDs and the legend grouping.
			MultiGraphItem item = new MultiGraphItem();
			item.Text = theLabel;
			item.Values = theValues;
			item.Index = barIndex++;

			if (__multiGraphData != null)
				__multiGraphData.Add(item);

			// Assigning again while ViewState is tracked marks the entry dirty, so the changed
			// list is saved even though the reference is the same.
			PersistentDataSource = __multiGraphData;
		}

			#endregion
			#region Protected Properties

		[Browsable(false)]
		public int BarCount
		{
			get
			{
				// Used as ColumnSpan for the caption, subtitle and footer cells, and as the number
				// of horizontal-axis cells.
				if (PersistentDataSource != null)
					return PersistentDataSource.Count;
				else
					return 0;
			}
		}

		/// <summary>
		/// Holds the MultiGraphItem list in ViewState. The items must therefore be serializable by
		/// ViewState for postbacks to keep them.
		/// </summary>
		protected virtual ArrayList PersistentDataSource
		{
			get
			{
				return (ArrayList)ViewState["PersistentDataSource"];
			}
			set
			{
				ViewState["PersistentDataSource"] = value;
			}
		}
		#endregion
			#endregion

		// Render
		#region Render
		protected override void Render(HtmlTextWriter output)
		{
			// The table is built anew on every render and written straight to the output. It never
			// joins the control tree, so none of its rows keep state.
			Table theTable = new Table();

			theTable.BorderColor = BorderColor;
			// The outer table keeps a white background whatever BackColor is. BackColor is applied
			// only to the inner graph table.
			theTable.BackColor = Color.White;
			theTable.BorderStyle = BorderStyle;
			theTable.BorderWidth = BorderWidth;
			theTable.GridLines = GridLines.None;
			theTable.ForeColor = ForeColor;

			theTable.Font.Name = Font.Name;
			theTable.Font.Size = Font.Size;

			// Set after the copy of BorderStyle above, so the outer table always renders with a
			// ridge border.
			theTable.BorderStyle = BorderStyle.Ridge;

			CreateCaptionSection(theTable);

			if (ChartTableCreated != null)
			{
				MultiGraphEventArgs e = new MultiGraphEventArgs();
				e.IsMultiGraphCreated = false;
				e.Graph = theTable;
				e.DataLines = null;
				e.DataPoints = null;
				ChartTableCreated(this, e);
			}

			//Show the MultiGraph only if there is no error in data
			if (PersistentDataSource != null)
			{
				TableRow multiGraphTableRow = new TableRow();

				TableCell multiGraphTableCell = new TableCell();
				CreateMultiGraph(multiGraphTableCell);

				multiGraphTableRow.Cells.Add(multiGraphTableCell);
				theTable.Rows.Add(multiGraphTableRow);
			}

			CreateFooterSection(theTable);

			theTable.RenderControl(output);
		}
		#endregion

		//CreateChildControls
		#region CreateChildControls

		protected override void CreateChildControls()
		{
			// Each template is instantiated once into its own container. CreateTemplatedCaption
			// and CreateFooterSection later place these containers in the rendered table.
			if (CaptionTemplate != null)
			{
				__captionTemplateContainer = new ChartTemplateContainer(this);
				CaptionTemplate.InstantiateIn(__captionTemplateContainer);
				Controls.Add(__captionTemplateContainer);
			}
			if (FooterTemplate != null)
			{
				__footerTemplateContainer = new ChartTemplateContainer(this);
				FooterTemplate.InstantiateIn(__footerTemplateContainer);
				Controls.Add(__footerTemplateContainer);
			}
		}
			#endregion

		// OnDataBinding
		#region OnDataBinding
		protected override void OnDataBinding(EventArgs e)
		{
			// Ensures the template containers exist before data-binding expressions inside them
			// run.
			EnsureChildControls();
			base.OnDataBinding(e);
		}
		#endregion

		// CreateCaptionSection
		#region CreateCaptionSection

		protected virtual void CreateCaptionSection(Table parent)
		{
			if (CaptionTemplate != null)
			{
				CreateTemplatedCaption(parent);
			}
			else
			{
				CreateDefaultCaption(parent);
			}
		}
		#endregion

		// CreateDefaultCaption
		#region CreateDefaultCaption
		protected virtual void CreateDefaultCaption(Table parent)
		{
			// The caption row and subtitle row are added even when their text is empty, so the
			// outer table always gets these two rows first.
			TableRow captionRow = new TableRow();
			TableCell captionCell;

			if (!Caption.Equals(String.Empty))
			{
				captionCell = new TableCell();
				captionCell.ColumnSpan = BarCount;
				captionCell.HorizontalAlign = HorizontalAlign.Center;
				captionCell.Font.Bold = true;
				captionCell.Font.Size = FontUnit.Larger;
				captionCell.Text = Caption;
				captionRow.Cells.Add(captionCell);
			}

			parent.Rows.Add(captionRow);

			TableRow subTitleRow = new TableRow();

			if (!SubTitle.Equals(String.Empty))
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
		#endregion

		#region CreateTemplatedCaption

		protected virtual void CreateTemplatedCaption(Table parent)
		{
			TableRow captionRow = new TableRow();

			TableCell captionCell = new TableCell();

			if (CaptionTemplate != null)
			{
				// Adding the container here takes it out of this control's Controls collection,
				// since a control has only one parent.
				captionCell.Controls.Add(__captionTemplateContainer);
			}

			captionRow.Cells.Add(captionCell);
			parent.Rows.Add(captionRow);
		}

		#endregion

		// CreateFooterSection
		#region CreateFooterSection
		protected virtual void CreateFooterSection(Table parent)
		{
			// Nothing is written when there is no footer template, because there is no default
			// footer.
			if (FooterTemplate != null)
			{
				TableRow captionRow = new TableRow();
				captionRow.VerticalAlign = VerticalAlign.Middle;

				TableCell captionCell = new TableCell();

				captionCell.Font.Name = parent.Font.Name;
				captionCell.Font.Size = FontUnit.Smaller;
				captionCell.ColumnSpan = BarCount;

				captionCell.Controls.Add(__footerTemplateContainer);

				captionRow.Cells.Add(captionCell);
				parent.Rows.Add(captionRow);
			}
		}
		#endregion

		// CreateMultiGraph
		#region CreateMultiGraph
		protected virtual void CreateMultiGraph(TableCell parent)
		{
			// Finds the top of the scale. A line graph takes the largest single value over all
			// items and series, and a stacked graph the largest total per item. With items {3, 4}
			// and {5, 1}, a line graph gives 5 and a stacked graph gives 7.
			float dataItemMaxValue = 0;

			float graphTotalValue;

			foreach (MultiGraphItem theItem in PersistentDataSource)
			{
				//if this is a line graph we get the single max value
				if (GraphType == GraphTypes.LineGraph)
				{
					for (int i = 0; i < DataSeriesItems.Count; i++)
					{
						if (dataItemMaxValue < GetGraphValue(theItem, i))
							dataItemMaxValue = GetGraphValue(theItem, i);
					}
				}

				//otherwise if it is a stacked graph we do the addition to get the total, and then the max value
				if (GraphType == GraphTypes.StackedHistogram)
				{
					graphTotalValue = 0;
					for (int i = 0; i < DataSeriesItems.Count; i++)
					{
						graphTotalValue += GetGraphValue(theItem, i);
					}
					if (dataItemMaxValue < graphTotalValue)
						dataItemMaxValue = graphTotalValue;
				}
			}

			// Rounds the maximum up to the next multiple of VerticalAxisDivisions. With 10
			// divisions, 7 gives factor 0.7 and becomes 10, 23 becomes 30, and 20 stays 20. A
			// maximum of 0 stays 0, so every marker reads 0.
			float factor = dataItemMaxValue / VerticalAxisDivisions;

			if (factor != (int)factor)
			{
				int temp = (int)factor + 1;
				dataItemMaxValue = temp * VerticalAxisDivisions;
			}

			Table theGraph = new Table();

			//Setup the Main Table (Graph)
			theGraph.ForeColor = ForeColor;
			theGraph.CssClass = CssClass;
			theGraph.GridLines = GridLines.None;
			theGraph.BackColor = BackColor;
			theGraph.Font.Name = Font.Name;

			theGraph.Font.Size = Font.Size;
			theGraph.CellPadding = 2;
			theGraph.CellSpacing = 0;
			theGraph.BackImageUrl = BackImageUrl;
			theGraph.Style["background-position"] = "bottom";
			theGraph.Height = Height;

			// Fifty pixels are added to Width.Value for the marker and axis columns, whatever unit
			// Width uses. An empty Width gives 50 pixels.
			theGraph.Width = Unit.Pixel((int)Width.Value + 50);
			theGraph.ID = ID + GraphIDSuffix;

			//Create the Horizontal Lines and the Row Backgrounds
			for (int theMarkerIndex = VerticalAxisDivisions; theMarkerIndex > 0; theMarkerIndex--)
			{
				TableRow theRow = new TableRow();
				theRow.VerticalAlign = VerticalAlign.Middle;

				TableCell marker = new TableCell();
				marker.Width = Unit.Pixel(10);
				marker.Text = (dataItemMaxValue * theMarkerIndex / VerticalAxisDivisions).ToString();
				marker.VerticalAlign = VerticalAlign.Bottom;
				marker.HorizontalAlign = HorizontalAlign.Right;

				TableCell lineMarker = new TableCell();
				lineMarker.Width = Unit.Pixel(3);
				lineMarker.CssClass = VerticalAxisCssClass;

				theRow.Cells.Add(marker);
				theRow.Cells.Add(lineMarker);

				for (int j = 0; j < PersistentDataSource.Count; j++)
				{
					TableCell backgroundCell = new TableCell();
					// Odd-numbered rows take AlternatingRowCssClass only when it is non-empty. All
					// other rows use RowCssClass.
					if (theMarkerIndex % 2 == 1 && AlternatingRowCssClass != null && AlternatingRowCssClass != "")
						backgroundCell.CssClass = AlternatingRowCssClass;
					else
						backgroundCell.CssClass = RowCssClass;
					// Each bar column gets an equal share of Width, truncated to whole pixels. For
					// example, 400 wide and 7 items gives 57 pixels. The width is set both as a
					// style and as a plain attribute.
					backgroundCell.Width = Unit.Pixel((int)(Width.Value / PersistentDataSource.Count));
					backgroundCell.Attributes.Add("width", ((int)(Width.Value / PersistentDataSource.Count)).ToString());

					backgroundCell.Text = "&nbsp;";
					theRow.Cells.Add(backgroundCell);
				}
				theGraph.Rows.Add(theRow);
			}

			// The horizontal axis row starts with two empty cells lined up under the marker and
			// axis-line columns, then adds one styled cell per bar.
			TableRow aRow = new TableRow();
			aRow.VerticalAlign = VerticalAlign.Middle;
			aRow.Height = Unit.Pixel(5);

			TableCell aCell = new TableCell();
			aRow.Cells.Add(aCell);

			aCell = new TableCell();
			aRow.Cells.Add(aCell);

			for (int i = 0; i < BarCount; i++)
			{
				aCell = new TableCell();
				aCell.Width = Unit.Pixel((int)(Width.Value / PersistentDataSource.Count));
				aCell.Attributes.Add("width", ((int)(Width.Value / PersistentDataSource.Count)).ToString());
				aCell.CssClass = HorizontalAxisCssClass;
				aRow.Cells.Add(aCell);
			}

			theGraph.Rows.Add(aRow);

			TableRow labelsRow = new TableRow();
			labelsRow.Height = (Unit)10;
			labelsRow.VerticalAlign = VerticalAlign.Middle;
			labelsRow.BackColor = BackColor;

			aCell = new TableCell();
			labelsRow.Cells.Add(aCell);

			aCell = new TableCell();
			labelsRow.Cells.Add(aCell);

			int legendIndex = 0;
			foreach (MultiGraphItem theItem in PersistentDataSource)
			{
				// A label is placed at the first item of each group of HorizontalLegendSpan items,
				// and only when at least that many items remain counting from its Index. With 12
				// items and a span of 5, items 0 and 5 get labels and item 10 does not, so the
				// last two columns have none.
				if (legendIndex == 0 && PersistentDataSource.Count - theItem.Index >= HorizontalLegendSpan)
				{
					TableCell legendCell = new TableCell();
					legendCell.HorizontalAlign = HorizontalAlign.Left;
					legendCell.Text = String.Format(DataTextFormatString, theItem.Text);
					legendCell.ColumnSpan = HorizontalLegendSpan;
					labelsRow.Cells.Add(legendCell);
				}
				legendIndex++;
				if (legendIndex == HorizontalLegendSpan)
					legendIndex = 0;
			}

			if (PersistentDataSource.Count == 0)
			{
				labelsRow.Cells.Add(new TableCell());
			}

			theGraph.Rows.Add(labelsRow);

			// The graph table is attached before the values are drawn. Each item's position, the
			// scaled maximum and the first spacer cell of the labels row are then passed to
			// CreateSingleGraphValue.
			parent.Controls.Add(theGraph);

			for (int i = 0; i < PersistentDataSource.Count; i++)
			{
				this.CreateSingleGraphValue(labelsRow.Cells[0], PersistentDataSource, i, dataItemMaxValue);

			}

			// Prefixing ID to the function names keeps the scripts of several graphs on one page
			// apart.
			string onloadMethodName = ID + "_onload";

			string onload_script = ((char)10) + "<script language=\"JavaScript\" type=\"text/javascript\">" + (char)10 + "<!--" + (char)10;

			onload_script += ("function " + onloadMethodName + "()" + (char)10 + "{" + (char)10);

			onload_script += ("\tvar xpos = 0, ypos = 0;" + (char)10);

			// The recursex and recursey helpers add up offsetLeft and offsetTop along the
			// offsetParent chain, giving the graph table's position on the page.
			onload_script += ("\txpos = " + ID + "_recursex(document.getElementById('" + ID + "GraphBody'));" + (char)10);
			onload_script += ("\typos = " + ID + "_recursey(document.getElementById('" + ID + "GraphBody'));" + (char)10);

			// Closes the onload function, defines the two helpers and then calls the function at
			// once, rather than waiting for a load event. Function declarations are hoisted, so
			// the earlier calls to the helpers work.
			string objFunctions = "}" + (char)10 + "function " + ID + "_recursex(obj)" + (char)10 + "{" + (char)10 +
				"\tif (obj.offsetParent)" + (char)10 + "\t{" + (char)10 + "\t\treturn (obj.offsetLeft + " + ID +
				"_recursex(obj.offsetParent));" + (char)10 + "\t}" + (char)10 + "\telse" + (char)10 + "\t{" + (char)10 +
				"\t\treturn obj.offsetLeft;" + (char)10 + "\t}" + (char)10 + "}" + (char)10 + "function " + ID +
				"_recursey(obj)" + (char)10 + "{" + (char)10 + "\tif (obj.offsetParent)" + (char)10 + "\t{" + (char)10 +
				"\t\treturn (obj.offsetTop + " + ID + "_recursey(obj.offsetParent));" + (char)10 + "\t}" + (char)10 +
				"\telse" + (char)10 + "\t{" + (char)10 + "\t\treturn obj.offsetTop;" + (char)10 + "\t}" + (char)10 + "}" +
				(char)10 + onloadMethodName + "();" + (char)10 + "// -->" + (char)10 + "</script>";

			string mainBody = "";

			// Writes one shift statement per item and series for the value element, plus one for
			// the line element in line graphs.
			foreach (MultiGraphItem theGraphItem in PersistentDataSource)
			{
				for (int i = 0; i < DataSeriesItems.Count; i++)
				{
					// The "ie" branch adds to pixelLeft and pixelTop. Other browsers parse
					// style.left and style.top as integers, add the offset, and write the result
					// back with a "px" suffix.
					if (Context.Request.Browser.Browser.ToLower() == "ie")
					{
						mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDValueIdentifier + i + "_" +
							theGraphItem.Index + "').style.pixelLeft += xpos;" + (char)10;
						mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDValueIdentifier + i + "_" +
							theGraphItem.Index + "').style.pixelTop += ypos;" + (char)10;

						// The last item has no line element, since a line links an item to the
						// next one.
						if ((theGraphItem.Index < PersistentDataSource.Count - 1) && (GraphType == GraphTypes.LineGraph))
						{
							mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDLineIdentifier + i + "_" +
								theGraphItem.Index + "').style.pixelLeft += xpos;" + (char)10;
							mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDLineIdentifier + i + "_" +
								theGraphItem.Index + "').style.pixelTop += ypos;" + (char)10;
						}
					}
					else
					{
						mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDValueIdentifier + i + "_" +
							theGraphItem.Index + "').style.left = (parseInt(document.getElementById('" + ID +
							GraphIDValueIdentifier + i + "_" + theGraphItem.Index + "').style.left, 10) + xpos) + 'px';" + (char)10;
						mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDValueIdentifier + i + "_" +
							theGraphItem.Index + "').style.top = (parseInt(document.getElementById('" + ID +
							GraphIDValueIdentifier + i + "_" + theGraphItem.Index + "').style.top, 10) + ypos) + 'px';" + (char)10;

						if ((theGraphItem.Index < PersistentDataSource.Count - 1) && (GraphType == GraphTypes.LineGraph))
						{
							mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDLineIdentifier + i + "_" +
								theGraphItem.Index + "').style.left = (parseInt(document.getElementById('" + ID +
								GraphIDLineIdentifier + i + "_" + theGraphItem.Index + "').style.left, 10) + xpos) + 'px';" + (char)10;
							mainBody = mainBody + "\tdocument.getElementById('" + ID + GraphIDLineIdentifier + i + "_" +
								theGraphItem.Index + "').style.top = (parseInt(document.getElementById('" + ID +
								GraphIDLineIdentifier + i + "_" + theGraphItem.Index + "').style.top, 10) + ypos) + 'px';" + (char)10;
						}
					}
				}
			}

			string script = onload_script + mainBody + objFunctions;

			// Registered under the function name, so only the first script with that key is
			// emitted on the page.
			Page.RegisterStartupScript(onloadMethodName, script);
		}
		#endregion

		// LoadMultiGraphData
		#region LoadMultiGraphData
		/// <summary>
		/// Loads the data from the data source
		/// </summary>
		protected virtual void LoadMultiGraphData()
		{
			// Get the list of data items to bind from DataSource
			IEnumerable data;

			// A null result returns early and leaves the current items as they are.
			data = ResolveDataSource(DataSource, DataMember);
			if (data == null)
			{
				return;
			}

			barIndex = 0;
			// Clearing the list and resetting the counter renumbers the items from 0 on each bind.
			__multiGraphData.Clear();

			IEnumerator chartEnumerator = data.GetEnumerator();

			while (chartEnumerator.MoveNext())
			{
				object chartData = chartEnumerator.Current;

				string value = String.Format(DataTextFormatString, DataBinder.Eval(chartData, DataTextField));
				Hashtable hashTable = new Hashtable();

				for (int i = 0; i < DataSeriesItems.Count; i++)
				{
					float theValue = 0;

					try
					{
						// A value that cannot be cast, such as DBNull, throws
						// InvalidCastException, which is swallowed, so that series index is
						// missing from the Hashtable. A non-numeric string raises FormatException
						// instead, which is not caught.
						theValue = Convert.ToSingle(DataBinder.Eval(chartData, DataSeriesItems[i].DataValueField));
						hashTable.Add(i, theValue);
					}
					catch (System.InvalidCastException) {}

				}
				Add(value, hashTable);
			}
		}

		protected IEnumerable ResolveDataSource(object source, string member)
		{
			// For an IListSource whose list is not a list collection, the list itself is returned.
			// For a list collection, the property named by member is used, matched ignoring case,
			// or the first property when member is empty. Its value is read from the list's first
			// entry.
			if ((source != null) && (source is IListSource))
			{
				IListSource listsource = (IListSource)source;
				IList list = listsource.GetList();
				if (!listsource.ContainsListCollection)
				{

					return list;
				}
				else
				{
					if ((list != null) && (list is ITypedList))
					{
						ITypedList typedlist = (ITypedList)list;
						PropertyDescriptorCollection coll = typedlist.GetItemProperties(new PropertyDescriptor[0]);
						if ((coll != null) && (coll.Count > 0))
						{
							PropertyDescriptor desc = null;
							if ((member != null) && (member.Length > 0))
							{
								desc = coll.Find(member, true);
							}
							else
							{
								desc = coll[0];
							}
							if (desc != null)
							{
								Object listobj = desc.GetValue(list[0]);
								if ((listobj != null) && (listobj is IEnumerable))
								{
									return (IEnumerable)listobj;
								}
							}
							// Reached when the named member is not found or its value is not
							// enumerable.
							throw new Exception("ListSource_Missing_DataMember");
						}
						throw new Exception("ListSource_Without_DataMembers");
					}
				}
			}
			// Any other enumerable is returned as it is, and anything else gives null.
			if (source is IEnumerable)
			{
				return (IEnumerable)source;
			}
			return null;
		}
		#endregion

		//ChartTemplateContainer
		#region ChartTemplateContainer
		public class ChartTemplateContainer : WebControl, INamingContainer
		{
			/// <summary>
			/// The container's naming scope keeps template control IDs unique. The MultiGraph
			/// property lets binding expressions inside a template reach the chart.
			/// </summary>
			private MultiGraph __parent;

			public ChartTemplateContainer(MultiGraph parent)
			{
				__parent = parent;
			}

			public MultiGraph MultiGraph
			{
				get
				{
					return __parent;
				}
			}
		}
		#endregion

	}
}

//---------------------------- End of File ----------------------------------
