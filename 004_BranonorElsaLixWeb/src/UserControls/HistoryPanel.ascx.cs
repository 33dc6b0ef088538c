using System;
using System.Web;
using System.Web.UI.WebControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	///		Displays the change history of an artifact, newest change first
	/// </summary>
	public class HistoryPanel : ArtifactUserControlBase
	{
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdHistory;
		protected Branonor.ElsaLix.DataSets.HistoryData historyDataSet;

		private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.HistoryPanel::";

		#region Public Methods

		/// <summary>Loads the artifact's history from the database and into the DataGrid</summary>
		/// <remarks>The host page sets ArtifactTypeEnum and ArtifactId first</remarks>
		public void LoadAndBindData()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "LoadAndBindData");

			//Retrieve the history entries (ArtifactHistory table: ChangeDate, FieldCaption,
			//OldValue, NewValue, ChangerName, ...)
			History history = new History();
			this.historyDataSet = history.RetrieveByArtifactId(this.ArtifactId, this.ArtifactTypeEnum);

			this.grdHistory.DataSource = this.historyDataSet.ArtifactHistory;
			this.grdHistory.DataBind();

			Logger.LogExitingEvent(CLASS_NAME + "LoadAndBindData");
			Logger.Flush();
		}

		#endregion
	}
}
