using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// The part of MultiGraph that draws the plotted values of one item
	/// </summary>
	public partial class MultiGraph
	{
		/// <summary>
		/// Height in pixels of the rows under the plotted area (horizontal axis 5, labels 10)
		/// </summary>
		protected const int GraphBottomRowsHeight = 15;

		/// <summary>
		/// Size in pixels of the marker drawn at each point of a line graph
		/// </summary>
		protected const int GraphPointSize = 6;

		/// <summary>
		/// Draws the values of one item: for a line graph a marker per series plus the line to the
		/// next item, for a stacked histogram one bar per series stacked from the bottom.
		/// </summary>
		/// <param name="parent">The cell the absolutely positioned elements are added to</param>
		/// <param name="dataSource">The MultiGraphItems</param>
		/// <param name="index">The index of the item to draw</param>
		/// <param name="maxValue">The value at the top of the vertical axis</param>
		/// <remarks>
		/// Positions are relative to the top-left corner of the graph body; the start-up script
		/// written by CreateMultiGraph adds the page offset of the body. Element ids are
		/// ID + GraphValue/GraphLine + series index + "_" + item index, as that script expects.
		/// </remarks>
		protected virtual void CreateSingleGraphValue(TableCell parent, ArrayList dataSource, int index, float maxValue)
		{
			MultiGraphItem item = (MultiGraphItem)dataSource[index];

			//The data columns share Width; whatever the table has left over (it is 50 pixels
			//wider than Width) goes to the two axis columns on the left
			int columnWidth = (int)(Width.Value / dataSource.Count);
			int axisWidth = (int)Width.Value + 50 - (columnWidth * dataSource.Count);
			int plotHeight = (int)Height.Value - GraphBottomRowsHeight;
			int columnLeft = axisWidth + (columnWidth * index);

			Panel[] dataPoints = new Panel[DataSeriesItems.Count];
			Panel[] dataLines = new Panel[DataSeriesItems.Count];
			float stackedValue = 0;

			for (int i = 0; i < DataSeriesItems.Count; i++)
			{
				DataSeries series = DataSeriesItems[i];
				float value = GetGraphValue(item, i);

				if (GraphType == GraphTypes.StackedHistogram)
				{
					//Each bar sits on top of the previous series' bars
					int barBottom = GetGraphHeight(stackedValue, maxValue, plotHeight);
					stackedValue += value;
					int barTop = GetGraphHeight(stackedValue, maxValue, plotHeight);

					Panel bar = CreateGraphPanel(GraphIDValueIdentifier, i, item.Index,
						columnLeft + (columnWidth / 4), plotHeight - barTop, columnWidth / 2, barTop - barBottom);
					bar.CssClass = series.CssClass;
					bar.BackColor = series.BackgroundColor;
					bar.ToolTip = String.Format(DataValueFormatString, value);
					parent.Controls.Add(bar);
					dataPoints[i] = bar;
				}
				else
				{
					//The point itself, centred on its column
					int pointX = columnLeft + (columnWidth / 2);
					int pointY = plotHeight - GetGraphHeight(value, maxValue, plotHeight);
					Panel point = CreateGraphPanel(GraphIDValueIdentifier, i, item.Index,
						pointX - (GraphPointSize / 2), pointY - (GraphPointSize / 2), GraphPointSize, GraphPointSize);
					point.CssClass = series.CssClass;
					point.ToolTip = String.Format(DataValueFormatString, value);
					parent.Controls.Add(point);
					dataPoints[i] = point;

					//The line to the next item's point (the last item has none)
					if (index < dataSource.Count - 1)
					{
						float nextValue = GetGraphValue((MultiGraphItem)dataSource[index + 1], i);
						int nextY = plotHeight - GetGraphHeight(nextValue, maxValue, plotHeight);
						string lineImage = series.LineImageFlat;
						if (nextY < pointY)
						{
							lineImage = series.LineImageAscending;
						}
						if (nextY > pointY)
						{
							lineImage = series.LineImageDescending;
						}
						int lineHeight = Math.Max(Math.Abs(nextY - pointY), 1);
						Panel line = CreateGraphPanel(GraphIDLineIdentifier, i, item.Index,
							pointX, Math.Min(pointY, nextY), columnWidth, lineHeight);
						if (lineImage != null && lineImage != "")
						{
							Image lineImageControl = new Image();
							lineImageControl.ImageUrl = lineImage;
							lineImageControl.Width = Unit.Pixel(columnWidth);
							lineImageControl.Height = Unit.Pixel(lineHeight);
							line.Controls.Add(lineImageControl);
						}
						parent.Controls.Add(line);
						dataLines[i] = line;
					}
				}
			}

			//Let the page adjust the elements of the item
			if (MultiGraphItemCreated != null)
			{
				MultiGraphEventArgs e = new MultiGraphEventArgs();
				e.IsMultiGraphCreated = true;
				e.Graph = null;
				e.DataPoints = dataPoints;
				e.DataLines = dataLines;
				e.Item = item;
				MultiGraphItemCreated(this, e);
			}
		}

		/// <summary>
		/// Returns the value of a series for an item (0 when the item holds none)
		/// </summary>
		private float GetGraphValue(MultiGraphItem item, int seriesIndex)
		{
			if (item.Values == null || item.Values[seriesIndex] == null)
			{
				return 0;
			}
			return (float)item.Values[seriesIndex];
		}

		/// <summary>
		/// Converts a value into its height in pixels above the horizontal axis
		/// </summary>
		private int GetGraphHeight(float value, float maxValue, int plotHeight)
		{
			if (maxValue <= 0)
			{
				return 0;
			}
			return (int)(plotHeight * value / maxValue);
		}

		/// <summary>
		/// Creates an absolutely positioned element of the graph
		/// </summary>
		private Panel CreateGraphPanel(string identifier, int seriesIndex, int itemIndex, int left, int top, int width, int height)
		{
			Panel panel = new Panel();
			panel.ID = ID + identifier + seriesIndex + "_" + itemIndex;
			panel.Style["position"] = "absolute";
			panel.Style["left"] = left + "px";
			panel.Style["top"] = top + "px";
			panel.Style["overflow"] = "hidden";
			panel.Width = Unit.Pixel(width);
			panel.Height = Unit.Pixel(height);
			return panel;
		}
	}
}
