using System;
using System.Security;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// This class describes a single item in the MultiGraph control. Each item
	/// has optional text underneath it and multiple values, one for each datapoint
	/// </summary>
	[Serializable()]
	public class MultiGraphItem
	{
		/// <summary>
		/// Optional label shown under the item; can be null when the item has no caption.
		/// </summary>
		public string Text;
		/// <summary>
		/// One value per data series, with no fixed key type, so whoever fills and reads this table
		/// must agree on the keys.
		/// </summary>
		public Hashtable Values;
		public int Index;
	}

	/// <summary>
	/// DataSeries collection object
	/// </summary>
	public class DataSeriesCollection : CollectionBase
	{
      /// <summary>
      /// Default ctor
      /// </summary>
      public DataSeriesCollection() 
      {
      }

		/// <summary>
		/// DataSeries Indexer
		/// </summary>
		public DataSeries this[int index] 
		{
			// Casts on read, so an object added through the untyped IList view that is not a
			// DataSeries throws InvalidCastException here; an index outside 0..Count-1 throws
			// ArgumentOutOfRangeException.
			get { 
			   return (DataSeries)List[index] ; 
			}
			set { 
			   // The typed setter only lets DataSeries objects in by this path; CollectionBase
			   // still allows other types through IList.
			   List[index] = value; 
			}
        }

		/// <summary>
		/// Add a new DataSeries to the collection
		/// </summary>
		/// <param name="item"></param>
		public void Add( DataSeries item ) 
		{ 
			// add to internal list
			List.Add( item ); 
		} 

		/// <summary>
		/// Insert a new DataSeries at the specified index
		/// </summary>
		/// <param name="index">Position to insert new DataSeries</param>
		/// <param name="item">DataSeries to insert</param>
		public void Insert( int index, DataSeries item ) 
		{ 
			// insert into internal list
			List.Insert( index, item );
		} 

		/// <summary>
		/// Remove the specified DataSeries from the collection
		/// </summary>
		/// <param name="item">DataSeries to remove</param>
		public void Remove( DataSeries item ) 
		{ 
			// remove from internal list
			List.Remove( item );
		} 

		/// <summary>
		/// Does the specified DataSeries already exist in the collection?
		/// </summary>
		/// <param name="item">DataSeries to compare against</param>
		/// <returns>True if DataSeries exists</returns>
		public bool Contains( DataSeries item ) 
		{
			// check for presence in internal list
			return List.Contains( item );
		} 

		/// <summary>
		/// Get the index of the specified DataSeries
		/// </summary>
		/// <param name="item">DataSeries to look for</param>
		/// <returns>The Corresponding index value</returns>
		public int IndexOf( DataSeries item ) 
		{
			// check index in internal list
			return List.IndexOf( item );
		} 


		/// <summary>
		/// Copy DataSeries' to end of array
		/// </summary>
		/// <param name="array">DataSeries[] to copy from</param>
		/// <param name="index">index to start from</param>
		public void CopyTo( DataSeries[] array, int index ) 
		{
			((ICollection)List).CopyTo(array, index);
		}
	} // DataSeriesCollection


	/// <summary>
	/// DataSeries defines a datasource for a particular data-point
	/// </summary>
	[ToolboxData("<{0}:DataSeries runat=server></{0}:DataSeries>")]
	public class DataSeries : System.Web.UI.Control
	{
		/// <summary>
		/// The CSS class to use for the datapoint
		/// </summary>
		[Description("The CSS class to use for a datapoint in the data-series"),
		Browsable( true),
		NotifyParentProperty( true )]
		public string CssClass
		{
			// Kept in a plain field, not in ViewState, so the value lasts only for the current
			// request and has to come from markup or code again on each postback.
			get { return cssClass; }
			set { cssClass = value; }
		}
		protected string cssClass;

		/// <summary>
		/// The background color to use for the datapoint (bar-graph)
		/// </summary>
		[Description("The background-color to use for a bar in a bar-chart"),
		Browsable( true),
		NotifyParentProperty( true )]
		public Color BackgroundColor
		{
			// Stays Color.Empty until set, and like the other properties it is not kept across
			// postbacks.
			get { return backgroundColor; }
			set { backgroundColor = value; }
		}
		protected Color backgroundColor;

		/// <summary>
		/// The name of the image to use for a descending line in a line-graph
		/// </summary>
		[Description("The filename to the image to use for a descending line in a line-graph"),
		Browsable( true),
		NotifyParentProperty( true )]
		public string LineImageDescending
		{
			get { return lineImageDescending; }
			set { lineImageDescending = value; }
		}
		protected string lineImageDescending;

		/// <summary>
		/// The name of the image to use for a ascending line in a line-graph
		/// </summary>
		[Description("The filename to the image to use for an ascending line in a line-graph"),
		Browsable( true),
		NotifyParentProperty( true )]
		public string LineImageAscending
		{
			get { return lineImageAscending; }
			set { lineImageAscending = value; }
		}
		protected string lineImageAscending;

		/// <summary>
		/// The name of the image to use for a flat line in a line-graph
		/// </summary>
		[Description("The filename to the image to use for a flat line in a line-graph"),
		Browsable( true),
		NotifyParentProperty( true )]
		public string LineImageFlat
		{
			get { return lineImageFlat; }
			set { lineImageFlat = value; }
		}
		protected string lineImageFlat;

		/// <summary>
		/// The name of the data-source field associated with this data-series
		/// </summary>
		[Description("The name of the field in the datasource used to get the value for this data-series"),
		Browsable( true),
		NotifyParentProperty( true )]
		public string DataValueField
		{
			// Names a column of the bound data source and is null until set.
			get { return dataValueField; }
			set { dataValueField = value; }
		}
		protected string dataValueField;
	}

	/// <summary>
	/// The MultiGraphCreated event passes this argument object
	/// </summary>
	public class MultiGraphEventArgs : EventArgs
	{
		/// <summary>
		/// Are we overriding renering or default
		/// </summary>
		public bool IsMultiGraphCreated;

		/// <summary>
		/// A reference to the main data-presentation table, if CreateGraph not invoked
		/// this will contain some default values
		/// </summary>
		public Table Graph;

		/// <summary>
		/// Reference to the individual bars/lines/etc, these can be modified by user
		/// so change color, appearance, etc.
		/// </summary>
		public Panel[] DataPoints;
		public Panel[] DataLines;

		/// <summary>
		/// Reference to the multigraph item
		/// </summary>
		public MultiGraphItem Item;
	}

}
