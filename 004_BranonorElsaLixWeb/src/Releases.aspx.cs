extern alias SystemWeb;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Used to view/maintain releases
	/// </summary>
	public class Releases : PageLayout
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Releases::";
		protected const string NEW_RELEASE_NAME = "New Release";
		protected const string NEW_RELEASE_VERSION_NUMBER = "1.0.0.0";
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnInsert;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDelete;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnMoveUp;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnMoveDown;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnRefresh;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnInsert2;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnDelete2;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnMoveUp2;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnMoveDown2;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnRefresh2;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnClearFilters;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
		protected int projectId;
		protected int userId;
		protected Branonor.ElsaLix.Web.ServerControls.DataGridEx grdReleaseList;
		protected DataSet userDataSet;
		protected SortedList flagList;

		private void Page_Load(object sender, System.EventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "Page_Load";
			Logger.LogEnteringEvent(METHOD_NAME);

			//Call our base page first off
			base.Page_Load(sender, e);

			//Get the user and project id and store in member variable
			this.userId = (int)Session["userId"];
			// Casting the session values throws if the session has no user or project id.
			this.projectId = (int)Session["projectId"];
			// Handlers are attached on every request, postbacks included. ASP.NET raises the
			// control events after Load, so they must be wired here or the clicks are lost. Both
			// the top and bottom toolbars share one handler per command.
			this.btnDelete.Click += new System.Web.UI.ImageClickEventHandler(this.btnDelete_Click);
			this.btnMoveDown.Click += new System.Web.UI.ImageClickEventHandler(this.btnMoveDown_Click);
			this.btnMoveUp.Click += new System.Web.UI.ImageClickEventHandler(this.btnMoveUp_Click);
			this.btnRefresh.Click +=new System.Web.UI.ImageClickEventHandler(this.btnRefresh_Click);
			this.btnInsert.Click += new System.Web.UI.ImageClickEventHandler(this.btnInsert_Click);
			this.btnDelete2.Click += new System.Web.UI.ImageClickEventHandler(this.btnDelete_Click);
			this.btnMoveDown2.Click += new System.Web.UI.ImageClickEventHandler(this.btnMoveDown_Click);
			this.btnMoveUp2.Click += new System.Web.UI.ImageClickEventHandler(this.btnMoveUp_Click);
			this.btnRefresh2.Click +=new System.Web.UI.ImageClickEventHandler(this.btnRefresh_Click);
			this.btnInsert2.Click += new System.Web.UI.ImageClickEventHandler(this.btnInsert_Click);
			this.btnClearFilters.Click += new System.Web.UI.ImageClickEventHandler(this.btnClearFilters_Click);
			this.grdReleaseList.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdReleaseList_Edit);
			this.grdReleaseList.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdReleaseList_Cancel);
			this.grdReleaseList.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdReleaseList_Update);
			this.grdReleaseList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdReleaseList_ItemCommand);

			//Only populate the grid if the page is being loaded for the first time
			if (! IsPostBack) 
			{
				// Only the first request loads the grid. On a postback the grid comes back from
				// view state, and each button handler rebinds after its own change.
				LoadAndBindData();
			}
			//Clear the message label each time
			this.lblMessage.Text = "";

			// The message label is cleared in Load, which runs before the event handlers. Any
			// message a handler sets therefore survives to render.
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Override the OnInit virtual function to initialize our grid and
		/// HTML table.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first so the Page_Load handler is attached before the base
			// init.
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.releaseDataSet = new Branonor.ElsaLix.DataSets.ReleaseData();
			this.userDataSet = new DataSet();
			((System.ComponentModel.ISupportInitialize)(this.releaseDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userDataSet)).BeginInit();
			// 
			// releaseDataSet
			// 
			this.releaseDataSet.DataSetName = "ReleaseData";
			this.releaseDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// userDataSet
			// 
			this.userDataSet.DataSetName = "UserData";
			this.userDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.releaseDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userDataSet)).EndInit();

		}

		//Event handlers
		private void btnClearFilters_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnClearFilters_Click";
			Logger.LogEnteringEvent(METHOD_NAME);

			//Clear up any filters that have been applied so far
			ProjectSettingsCollection projectSettingsList = GetProjectSettings(PROJECT_SETTINGS_RELEASE_FILTERS_LIST);
			projectSettingsList.Clear();
			// The cleared settings are saved before rebinding, because LoadAndBindData reads the
			// filters back from the project settings.
			projectSettingsList.Save();

			//Re-databind which will dump all filters
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void btnDelete_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnDelete_Click";
			Logger.LogEnteringEvent(METHOD_NAME);

			Release releaseAdapter = new Release();
			//Get the selected checkboxes
			//Since the delete is the first command, it's index is 0
			ArrayList selectedCheckboxes = this.DecodeCheckBoxes(this.grdReleaseList, 0, 1, true);
			if (selectedCheckboxes.Count >= 1)
			{
				string[] ids;
				foreach (string opts in selectedCheckboxes)
				{
					//Convert the string into an array where the first item is the release id we want
					ids = opts.Split(':');
					// Each checkbox value has the form "releaseId:itemIndex". Only the id part is
					// used here.
					int releaseId = Int32.Parse(ids[0]);
					//Delete the record by passing the release id
					releaseAdapter.Delete(this.projectId, releaseId);
				}
			}
			else
			{
				this.lblMessage.Text = "You need to select at least ONE checkbox for the Delete command!";
			}
			// The grid is rebound even when nothing was selected, so it always shows the current
			// data.
			this.LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void btnInsert_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnInsert_Click";
			Logger.LogEnteringEvent(METHOD_NAME);

			Release releaseAdapter = new Release();
			//Get the selected checkboxes
			ArrayList selectedCheckboxes = this.DecodeCheckBoxes(this.grdReleaseList, 0, 1, true);
			if (selectedCheckboxes.Count == 1)
			{
				string opts = (string)selectedCheckboxes[0];
				// For example, a checked row at grid index 2 gives the value 3 below. The new
				// release is inserted with that value, and row 2 is put into edit mode.
				string[] ids = opts.Split(':');
				//Releases are inserted at the location indicated by the second number (starting at zero)
				int beforeReleaseId = Int32.Parse(ids[1])+1;

				//Insert a new blank release at that position
				releaseAdapter.Insert(this.projectId, this.userId, NEW_RELEASE_NAME, "", NEW_RELEASE_VERSION_NUMBER, beforeReleaseId, true);

				//Set that item into edit mode when we rebind
				this.grdReleaseList.EditItemIndex = beforeReleaseId-1;
			}
			else if (selectedCheckboxes.Count == 0)
			{
				// A position of -1 is passed when no row is checked. The edit index is set to the
				// current row count, so the row after the last shown row is edited once the grid
				// rebinds.
				releaseAdapter.Insert(this.projectId, this.userId, NEW_RELEASE_NAME, "", NEW_RELEASE_VERSION_NUMBER, -1, true);
				//Set that item into edit mode when we rebind
				this.grdReleaseList.EditItemIndex = this.grdReleaseList.Items.Count;
			}
			else
			{
				// The grid is rebound after this message, the same as on success.
				this.lblMessage.Text = "You cannot select more than ONE checkbox for the Insert command!";
			}
			this.LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void btnRefresh_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnRefresh_Click";
			
			Logger.LogEnteringEvent(METHOD_NAME);
			this.LoadAndBindData();
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void btnMoveUp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnMoveUp_Click";
			
			Logger.LogEnteringEvent(METHOD_NAME);
			Release releaseAdapter = new Release();
			//Get the selected checkboxes
			ArrayList selectedCheckboxes = this.DecodeCheckBoxes(this.grdReleaseList, 0, 1, false);
			if (selectedCheckboxes.Count == 1)
			{
				string[] ids;
				string opts = (string)selectedCheckboxes[0];
				//First split out the releaseId and the grid index
				ids = opts.Split(':');
				int releaseId = Int32.Parse(ids[0]);
				int itemIndex = Int32.Parse(ids[1]);
				// Index 0 is the top row, so it cannot move up and no data call is made.
				if (itemIndex == 0)
				{
					this.lblMessage.Text = "You cannot move the release above the top of the list!";
				}
				else
				{
					//Move the release up by passing the release id
					releaseAdapter.MoveUp(projectId, releaseId);

					//Now databind
					this.LoadAndBindData();

					//Need to re-set the checkbox after the items have moved
					this.SelectCheckBox(this.grdReleaseList, 0, 1, itemIndex-1);
				}
			}
			else
			{
				this.lblMessage.Text = "You need to select exactly ONE checkbox for the Move Up command!";
			}
			
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void btnMoveDown_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "btnMoveDown_Click";
			
			Logger.LogEnteringEvent(METHOD_NAME);

			Release releaseAdapter = new Release();
			//Get the selected checkboxes
			ArrayList selectedCheckboxes = this.DecodeCheckBoxes(this.grdReleaseList, 0, 1, false);
			if (selectedCheckboxes.Count == 1)
			{
				string[] ids;
				string opts = (string)selectedCheckboxes[0];
				//First split out the releaseId and the grid index
				ids = opts.Split(':');
				int releaseId = Int32.Parse(ids[0]);
				int itemIndex = Int32.Parse(ids[1]);
				// The last row has index Items.Count - 1. That row, or any index past it, cannot
				// move down.
				if (itemIndex >= this.grdReleaseList.Items.Count-1)
				{
					this.lblMessage.Text = "You cannot move the release below the bottom of the list!";
				}
                else
                {
                    //Move the release down by passing the release id
                    releaseAdapter.MoveDown(projectId, releaseId);

                    //Now databind
                    this.LoadAndBindData();

                    //Need to re-set the checkbox after the items have moved
                    this.SelectCheckBox(this.grdReleaseList, 0, 1, itemIndex + 1);
                }
			}
			else
			{
				this.lblMessage.Text = "You need to select exactly ONE checkbox for the Move Down command!";
			}
			
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		private void grdReleaseList_Edit(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//Change the datagrid's selected index
			grdReleaseList.EditItemIndex = e.Item.ItemIndex;
			// Changing EditItemIndex takes effect only when the grid is rebound.
			LoadAndBindData();
		}

		private void grdReleaseList_Cancel(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//Change the datagrid's selected index
			grdReleaseList.EditItemIndex = -1;
			LoadAndBindData();
		}

		private void grdReleaseList_Update(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "grdReleaseList_Update";
			
			Logger.LogEnteringEvent(METHOD_NAME);

			//Extract out the values from the textboxes - the cell number will need to change if you add additional columns
			//Get the release name and version number
			string Name = HttpUtility.HtmlEncode(((TextBox)e.Item.Cells[1].Controls[1]).Text);
			// The cell and control indexes follow the grid's column layout: 1 is name, 2 is
			// version, 4 is creator and 5 is active. Both text values are HTML-encoded before
			// validation and storage.
			string VersionNumber = HttpUtility.HtmlEncode(((TextBox)e.Item.Cells[2].Controls[1]).Text);

			//Make sure name and version number are entered
			if (Name.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a release name";
				return;
			}
			if (VersionNumber.Trim() == "")
			{
				this.lblMessage.Text = "You need to enter a version number";
				return;
			}

			Release releaseAdapter = new Release();

			//Get the current release so that we can update it
			int releaseId = Int32.Parse((string)e.CommandArgument);
			this.releaseDataSet = releaseAdapter.RetrieveById(releaseId);

			//Update the fields from the grid
			this.releaseDataSet.Release[0].Name = Name;
			this.releaseDataSet.Release[0].VersionNumber = VersionNumber;
			// The creator comes from the user dropdown. Only active project users are listed
			// there, as loaded in LoadAndBindData.
			this.releaseDataSet.Release[0].CreatorId = Int32.Parse(((DropDownListEx)e.Item.Cells[4].Controls[1]).SelectedItem.Value);
			this.releaseDataSet.Release[0].ActiveYn = ((DropDownListEx)e.Item.Cells[5].Controls[1]).SelectedValue;

			//Save the release
			releaseAdapter.Update(this.releaseDataSet, this.userId);

			//Now databind
			grdReleaseList.EditItemIndex = -1;
			LoadAndBindData();

			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Used to handle commands that affect both the datagrid and the application
		/// </summary>
		private void grdReleaseList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			const string METHOD_NAME = CLASS_NAME + "grdReleaseList_ItemCommand";

			Logger.LogEnteringEvent(METHOD_NAME);
			
			//Only worry about the filter events - can ignore others
			if (e.CommandName.ToLower() == "filter")
			{
				//Need to validate each cell to make sure it's a valid date
				TextBoxEx txtTemp = (TextBoxEx)(((DataGridItem)grdReleaseList.Controls[0].Controls[1]).Cells[3].Controls[1]);
				
				//Test to see if valid date or empty string
				if (! IsValidDate(txtTemp.Text) && txtTemp.Text != "")
				{
					this.lblMessage.Text = "You need to enter a valid creation date!";
					// If validation fails, the method returns before rebinding and before the
					// saved filters are updated.
					return;
				}

				//Validate the release id
				txtTemp = (TextBoxEx)(((DataGridItem)grdReleaseList.Controls[0].Controls[1]).Cells[6].Controls[1]);
				
				//Test to see if valid numeric or empty string
				if (! IsNumeric(txtTemp.Text) && txtTemp.Text != "")
				{
					this.lblMessage.Text = "You need to enter a numeric release id to filter on!";
					return;
				}

				//Update the global settings collection with the filter values and then pass the settings list to the function
				grdReleaseList.UpdateFilters(1, 1, 1, this.GetProjectSettings(PROJECT_SETTINGS_RELEASE_FILTERS_LIST));
			}

			// Commands other than filter also fall through to this rebind.
			LoadAndBindData();
			Logger.LogExitingEvent(METHOD_NAME);
			Logger.Flush();
		}
        
		/// <summary>
		/// Loads the DataView object with the appropriate dataset from the service
		/// layer and then binds to the DataGrid
		/// </summary>
		private void LoadAndBindData()
		{
			//Get the release master
			Release releaseAdapter = new Release();

			//Get the global settings collection with the filter values into an array we can pass
			ProjectSettingsCollection projectSettingsList = this.GetProjectSettings(PROJECT_SETTINGS_RELEASE_FILTERS_LIST);

			//Get the project's releases - return all releases
			releaseDataSet = releaseAdapter.RetrieveByProjectId(this.projectId, projectSettingsList);
			// The filtered releases are loaded before the user and flag lookups. All three must be
			// set before DataBind, because the grid's dropdowns bind to them.
			User userAdapter = new User();

			//Populate the users list - we don't need a list for the version numbers since the fields are editable
			userDataSet = userAdapter.RetrieveActiveByProjectId(this.projectId);

			//Populate the flag list
			flagList = releaseAdapter.RetrieveFlagLookup();

			//Need to databind the dropdowns with the users list
			this.DataBind();

			//Now set the filters' values
			grdReleaseList.PopulateFilters(projectSettingsList, 1, 1, 1);
		}
	}
}
