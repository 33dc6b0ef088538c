using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;

namespace Branonor.ElsaLix.Web.ServerControls.Design
{
	/// <summary>Used to help interact with the smart tools for a multi-graph server control</summary>
	public class MultiGraphDesigner : ControlDesigner, IDataSourceProvider
	{
		private DataTable designTimeDataTable;

		/// <summary>
		/// The binding expression names a component in the design surface's container. An empty
		/// string means there is no binding.
		/// </summary>
		public string DataSource
		{
			get
			{
				DataBinding data = DataBindings["DataSource"];
				if (data != null)
					return data.Expression;
				return String.Empty;
			}
			// Any assignment, even of the same value, drops the cached sample table and tells the
			// designer the bindings changed.
			set
			{
				// If it's a null or empty string, remove any existing binding.
				if (((value == null) || (value.Length == 0)))
				{
					DataBindings.Remove("DataSource");
				}
				else
				{
					// Now see if we already have an existing binding for this
					// property.
					DataBinding data = DataBindings["DataSource"];
					if (data == null)
					{
						data = new DataBinding("DataSource", typeof(System.Collections.IEnumerable), value);
					}
					else
					{
						// If we already have one, just update the expression.
						data.Expression = value;
					}
					DataBindings.Add(data);
				}
				OnDataSourceChanged();
				// Notify the designer that the databindings for this control have changed.
				OnBindingsCollectionChanged("DataSource");
			}
		}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);
			PropertyDescriptor descriptor = (PropertyDescriptor)properties["DataSource"];
			if (descriptor != null)
			{
				descriptor = TypeDescriptor.CreateProperty(
					this.GetType(),
					descriptor,
					new TypeConverterAttribute(typeof(DataSourceConverter)));
				properties["DataSource"] = descriptor;
			}
		}

		IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource()
		{
			return (IEnumerable)((IDataSourceProvider)this).GetSelectedDataSource();
		}

		/// <summary>
		/// Returns null when there is no binding, the control is not sited, the site has no
		/// container, or the named component is missing or not IEnumerable.
		/// </summary>
		object IDataSourceProvider.GetSelectedDataSource()
		{
			object dataSource = null;
			string dataSourceName = null;
			DataBinding binding = DataBindings["DataSource"];
			if (binding != null)
			{
				dataSourceName = binding.Expression;
			}
			if (dataSourceName != null)
			{
				ISite site = Component.Site;
				if (site != null)
				{
					IContainer container = (IContainer)site.GetService(typeof(IContainer));
					if (container != null)
					{
						IComponent component = container.Components[dataSourceName];
						if (component is IEnumerable)
						{
							dataSource = component;
						}
					}
				}
			}
			return dataSource;
		}

		/// <summary>
		/// Builds one float column per configured series, named by its DataValueField, after the
		/// text column. Two series sharing a field name, or a series reusing DataTextField, make
		/// Columns.Add throw DuplicateNameException.
		/// </summary>
		protected IEnumerable GetDesignTimeDataSource(int minimumRows)
		{
			//This will refresh the data-source provider object
			((IDataSourceProvider)this).GetResolvedSelectedDataSource();

			//See if we have specified a custom data-source
			DataTable dataTable = designTimeDataTable;

			//If we don't have a custom one, create a generic one with a textual value and a numeric value per data series
			if (dataTable == null)
			{
				MultiGraph control = (MultiGraph)this.Component;
				int index;

				//Set the data-table name to the datamember
				dataTable = new DataTable(control.DataMember);

				//Create the columns for the data-table
				dataTable.Columns.Add(control.DataTextField, typeof(string));
				for (index = 0; index < control.DataSeriesItems.Count; index++)
				{
					dataTable.Columns.Add(control.DataSeriesItems[index].DataValueField, typeof(float));
				}
			}
			IEnumerable dataSource = DesignTimeData.GetDesignTimeDataSource(dataTable, minimumRows);
			return dataSource;
		}

		public override bool DesignTimeHtmlRequiresLoadComplete
		{
			get
			{
				return !(this.DataSource.Length == 0);
			}
		}

		/// <summary>
		/// A DataMember change also clears the cache, because DataMember names the generated table.
		/// </summary>
		public override void OnComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			if (e.Member != null)
			{
				string name = e.Member.Name;
				if (name.Equals("DataSource") || name.Equals("DataMember"))
				{
					OnDataSourceChanged();
				}
			}
			base.OnComponentChanged(sender, e);
		}

		protected virtual void OnDataSourceChanged()
		{
			designTimeDataTable = null;
		}

		public override string GetDesignTimeHtml()
		{
			MultiGraph control = (MultiGraph)Component;
			string html = null;

			if (control.DataMember == null || control.DataMember == "")
			{
				return CreatePlaceHolderDesignTimeHtml("Cannot display design-time graph without a datamember set");
			}
			// A null or empty series collection leaves nothing to plot, so it is reported before
			// any series is indexed.
			if (control.DataSeriesItems == null || control.DataSeriesItems.Count == 0)
			{
				return CreatePlaceHolderDesignTimeHtml("Cannot display design-time graph without at least one data series being configured");
			}
			// Only the first series must name a value field; later series are not checked here.
			if (control.DataSeriesItems[0].DataValueField == null || control.DataSeriesItems[0].DataValueField == "")
			{
				return CreatePlaceHolderDesignTimeHtml("Cannot display design-time graph without a value field set for at least one data series");
			}
			if (control.DataTextField == null || control.DataTextField == "")
			{
				return CreatePlaceHolderDesignTimeHtml("Cannot display design-time graph without a text field set");
			}

			// Twenty sample rows are requested here, against four for the bar chart.
			IEnumerable designTimeDataSource = GetDesignTimeDataSource(20);
			try
			{
				control.DataSource = designTimeDataSource;
				control.DataBind();
				html = base.GetDesignTimeHtml();
			}
			finally
			{
				// The sample data is for the preview only. Clearing it in finally keeps it off the
				// component even when DataBind or rendering throws.
				control.DataSource = null;
			}
			return html;
		}
	}
}
