using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Displays the details of a single test run, its steps and the incidents logged against them
	/// </summary>
	public class TestRunDetails : PageLayout
	{
		/// <summary>
		/// The same key is used in ViewState and in the incident filter project settings, which
		/// ties the step selected here to the bookmark restored when the user returns.
		/// </summary>
		protected const string ViewStateKey_TestRunStepId = "TestRunStepId";
		/// <summary>
		/// Only page 1 of the run list is ever fetched, so at most this many runs are listed.
		/// </summary>
		protected const int NUMBER_OF_ROWS_PER_PAGE = 20;

		private const string CLASS_NAME = "Branonor.ElsaLix.Web.TestRunDetails::";

		protected System.Web.UI.WebControls.HyperLink lnkTestRunList;
		protected System.Web.UI.WebControls.Label lblTestCaseName;
		protected System.Web.UI.WebControls.DataGrid grdTestRunStepList;
		protected System.Web.UI.WebControls.Label lblExecutionDate;
		protected System.Web.UI.WebControls.HyperLink lnkTestCaseId;
		protected System.Web.UI.WebControls.HyperLink lnkReleaseId;
		protected System.Web.UI.WebControls.Label lblTestRunId;
		protected Branonor.ElsaLix.DataSets.TestRunData testRunDataSet;
		protected Branonor.ElsaLix.DataSets.TestRunData testRunListDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentDataSet;
		protected System.Web.UI.WebControls.DataList lstTestRuns;
		protected int projectId;
		protected int userId;
		protected int testRunId;
		protected System.Web.UI.WebControls.DataGrid grdIncidentList;
		protected System.Web.UI.WebControls.Label lblIncidentTitle;
		protected System.Web.UI.WebControls.Label lblIncidentStepNumber;
		protected System.Web.UI.WebControls.LinkButton btnHideIncidents;
		protected System.Web.UI.WebControls.Panel pnlAutomatedTest;
		protected System.Web.UI.WebControls.Panel pnlManualTest;
		protected System.Web.UI.WebControls.Label lblRunnerName;
		protected System.Web.UI.WebControls.Label lblStartDate;
		protected System.Web.UI.WebControls.Label lblAssertCount;
		protected System.Web.UI.WebControls.Label lblEndDate;
		protected System.Web.UI.WebControls.Label lblTesterName;
		protected System.Web.UI.WebControls.Label lblRunnerMessage;
		protected System.Web.UI.WebControls.Label lblExecutionStatus;
		protected System.Web.UI.WebControls.Label lblRunnerTestName;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtStackTrace;

		#region Custom Methods

		/// <summary>
		/// Called when the user clicks to view a step's incidents list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void grdTestRunStepList_HyperLink(System.Object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			const string METHOD_NAME = "grdTestRunStepList_HyperLink";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			string testRunStepIdStr = e.CommandArgument.ToString();
			// Int32.Parse throws a FormatException if the command argument is not numeric.
			int testRunStepId = Int32.Parse(testRunStepIdStr);

			TestRun testRunObject = new TestRun();
			// On a postback the data set is not reloaded by Page_Load, so it is fetched again
			// here. DisplayIncidentsList walks its steps to find the row to highlight.
			testRunDataSet = testRunObject.RetrieveByIdWithSteps(testRunId);

			DisplayIncidentsList(testRunStepId);

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// This method gets called when the page is loaded and displays the test run details
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			const string METHOD_NAME = "Page_Load";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Do common header code
			base.Page_Load(sender, e);

			//Get the data from the Page object or create it
			userId = (Int32)Session["userId"];
			projectId = (Int32)Session["projectId"];
			// Handlers are attached on every request, including postbacks, because delegate
			// subscriptions are not kept between requests and postback events fire after Load.
			grdTestRunStepList.ItemDataBound += new DataGridItemEventHandler(grdTestRunStepList_ItemDataBound);
			// Convert.ToInt32 turns a missing parameter into 0 instead of throwing.
			testRunId = Convert.ToInt32(Request.QueryString[PARAMETER_TEST_RUN_ID]);
			btnHideIncidents.Click += new EventHandler(btnHideIncidents_Click);
			lstTestRuns.ItemCommand += new DataListCommandEventHandler(lstTestRuns_ItemCommand);

			//See if this is a postback
			if (!IsPostBack)
			{
				//First retrieve the test run details
				TestRun testRunObject = new TestRun();
				// Every read of TestRun[0] below relies on this call returning at least one run
				// row.
				testRunDataSet = testRunObject.RetrieveByIdWithSteps(testRunId);

				//See if it's an automated test run
				if (testRunDataSet.TestRun[0].TestRunTypeId == TestRun.TestRunType.Automated.GetHashCode())
				{
					pnlAutomatedTest.Visible = true;
					pnlManualTest.Visible = false;

					lblExecutionStatus.Text = testRunDataSet.TestRun[0].ExecutionStatusName;
					lblTesterName.Text = testRunDataSet.TestRun[0].TesterName;
					lblStartDate.Text = String.Format(FORMAT_DATE_TIME, testRunDataSet.TestRun[0].StartDate);
					lblEndDate.Text = String.Format(FORMAT_DATE_TIME, testRunDataSet.TestRun[0].EndDate);

					// The runner columns are nullable, and reading a typed column that holds
					// DBNull throws. Each label is only set when a value exists.
					if (!testRunDataSet.TestRun[0].IsRunnerNameNull())
					{
						lblRunnerName.Text = testRunDataSet.TestRun[0].RunnerName;
					}
					if (!testRunDataSet.TestRun[0].IsRunnerAssertCountNull())
					{
						lblAssertCount.Text = testRunDataSet.TestRun[0].RunnerAssertCount.ToString();
					}
					if (!testRunDataSet.TestRun[0].IsRunnerMessageNull())
					{
						lblRunnerMessage.Text = testRunDataSet.TestRun[0].RunnerMessage;
					}
					if (!testRunDataSet.TestRun[0].IsRunnerTestNameNull())
					{
						lblRunnerTestName.Text = testRunDataSet.TestRun[0].RunnerTestName;
					}
					if (!testRunDataSet.TestRun[0].IsRunnerStackTraceNull())
					{
						txtStackTrace.Text = testRunDataSet.TestRun[0].RunnerStackTrace;
					}
				}
				else
				{
					pnlAutomatedTest.Visible = false;
					pnlManualTest.Visible = true;
				}

				//Configure the breadcrumb "back" to test case or release        
				if (Request.QueryString[PARAMETER_RELEASE_ID] == null)
				{
					//Next to previous test run list
					lnkTestRunList.NavigateUrl = "TestCaseDetails.aspx?testCaseId=" + testRunDataSet.TestRun[0].TestCaseId.ToString() + "&viewTestRuns=true";
					//Next the test run list itself
					testRunListDataSet = testRunObject.RetrieveByTestCaseId(testRunDataSet.TestRun[0].TestCaseId, 1, NUMBER_OF_ROWS_PER_PAGE);
				}
				else
				{
					//If we have a release id return back to it
					lnkTestRunList.NavigateUrl = "ReleaseDetails.aspx?releaseId=" + Request.QueryString[PARAMETER_RELEASE_ID];
					//Next the test run list itself
					testRunListDataSet = testRunObject.RetrieveByReleaseId(testRunDataSet.TestRun[0].ReleaseId, 1, NUMBER_OF_ROWS_PER_PAGE);
				}

				//Bind all code
				this.DataBind();

				//Display the test run details
				lblTestCaseName.Text = testRunDataSet.TestRun[0].Name;
				lblTestRunId.Text = ARTIFACT_PREFIX_TEST_RUN + String.Format(FORMAT_ID, testRunDataSet.TestRun[0].TestRunId);
				lnkTestCaseId.Text = ARTIFACT_PREFIX_TEST_CASE + String.Format(FORMAT_ID, testRunDataSet.TestRun[0].TestCaseId);
				lnkTestCaseId.NavigateUrl = "TestCaseDetails.aspx?testCaseId=" + testRunDataSet.TestRun[0].TestCaseId.ToString() + "&viewTestRuns=true";
				//Display the release info
				if (testRunDataSet.TestRun[0].IsReleaseIdNull())
				{
					// Without a release the link has empty text and no NavigateUrl.
					lnkReleaseId.Text = "";
				}
				else
				{
					lnkReleaseId.Text = testRunDataSet.TestRun[0].ReleaseVersionNumber;
					lnkReleaseId.NavigateUrl = "ReleaseDetails.aspx?releaseId=" + testRunDataSet.TestRun[0].ReleaseId.ToString();
				}
				// The execution date shown is the run's end date.
				lblExecutionDate.Text = String.Format(FORMAT_DATE, testRunDataSet.TestRun[0].EndDate);

				//First hide the incident list
				grdIncidentList.Visible = false;
				lblIncidentStepNumber.Visible = false;
				lblIncidentTitle.Visible = false;
				btnHideIncidents.Visible = false;

				//Next see if there is a step id bookmarked for us to display, if so show
				ProjectSettingsCollection settingsCollection = GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
				// This bookmark is written by grdIncidentList_ItemCommand before it opens an
				// incident. The cast expects the stored value to be a boxed int, which is what it
				// copies from ViewState.
				if (settingsCollection != null && settingsCollection[ViewStateKey_TestRunStepId] != null)
				{
					int testRunStepId = (Int32)settingsCollection[ViewStateKey_TestRunStepId];
					//Only display the bookmarked step if it belongs to this test run
					if (testRunDataSet.TestRunStep.FindByTestRunStepId(testRunStepId) != null)
					{
						DisplayIncidentsList(testRunStepId);
					}
				}
			}

			//Declare the command events
			grdIncidentList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdIncidentList_ItemCommand);

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when the Hide incidents button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHideIncidents_Click(object sender, EventArgs e)
		{
			const string METHOD_NAME = "grdTestRunStepList_HyperLink";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//Hide the incident list and deselect the step
			grdIncidentList.Visible = false;
			lblIncidentStepNumber.Visible = false;
			lblIncidentTitle.Visible = false;
			btnHideIncidents.Visible = false;
			// An index of -1 removes the highlight from the step grid.
			grdTestRunStepList.SelectedIndex = -1;

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called when one of the incidents is clicked and we need to open the incident
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void grdIncidentList_ItemCommand(Object source, DataGridCommandEventArgs e)
		{
			const string METHOD_NAME = "grdIncidentList_ItemCommand";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//ok, first get the incident Id that was selected
			String incidentIdStr = (String)(e.CommandArgument);
			int incidentId = Int32.Parse(incidentIdStr);

			//We need to make sure that we set the project resource sorting values to 
			//incident defaults to prevent errors on the details page
			SaveProjectSetting(PROJECT_SETTINGS_INCIDENT_SORT_EXPRESSION, PROJECT_SETTINGS_KEY_SORT_EXPRESSION, "CreationDate DESC");

			//Next get the bookmarkable step Id from the view state and store it in the project settings
			//specifically for this project
			//First clear the existing bookmarks
			if (ViewState[ViewStateKey_TestRunStepId] != null)
			{
				// The settings are cleared before the add, so only one step is ever bookmarked.
				// The else branch clears them so that an older step does not reopen.
				ProjectSettingsCollection settingsCollection = GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
				settingsCollection.Clear();
				settingsCollection.Add(ViewStateKey_TestRunStepId, ViewState[ViewStateKey_TestRunStepId]);
				settingsCollection.Save();
			}
			else
			{
				ProjectSettingsCollection settingsCollection = GetProjectSettings(PROJECT_SETTINGS_INCIDENT_FILTERS_LIST);
				settingsCollection.Clear();
				settingsCollection.Save();
			}

			//Next navigate to the incident page
			Response.Redirect("IncidentDetails.aspx?incidentId=" + incidentId.ToString() + "&testRunId=" + this.testRunId.ToString());

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		/// <summary>
		/// Called after the incidents are loaded and allows the priority color to be set
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdIncidentList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			//See if this is an item
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				//Strip down the DataItem to an IncidentRow
				IncidentData.IncidentRow row = (IncidentData.IncidentRow)(((DataRowView)e.Item.DataItem).Row);

				//Now set the color, if has a priority, otherwise make it white
				Color color = Color.White;
				if (!row.IsPriorityIdNull())
				{
					// The code expects PriorityColor without a leading '#'. For example "FF0000"
					// becomes "#FF0000".
					color = Color.FromName("#" + row.PriorityColor);
				}
				// The cell index depends on the column order in the markup and must follow any
				// change to it.
				e.Item.Cells[3].BackColor = color;
			}
		}

		/// <summary>
		/// Called after the test run steps are loaded and allows the execution status color to be set
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdTestRunStepList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			//See if this is an item
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				//Strip down the DataItem to a TestRunStepRow
				TestRunData.TestRunStepRow row = (TestRunData.TestRunStepRow)(((DataRowView)e.Item.DataItem).Row);

				//Now set the color based on the execution status
				string cssClass = GetExecutionStatusCssClass(row.ExecutionStatusId);
				// Cell 5 is tied to the markup's column order in the same way.
				e.Item.Cells[5].CssClass = cssClass;
			}
		}

		/// <summary>
		/// Called when they go between the various test runs
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void lstTestRuns_ItemCommand(Object source, DataListCommandEventArgs e)
		{
			const string METHOD_NAME = "lstTestRuns_ItemCommand";

			Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

			//ok, first get the command selected
			String commandValue = (String)(e.CommandName);
			// CommandName carries the target page and CommandArgument carries the test run id.
			String testRunIdString = (String)(e.CommandArgument);

			//Get the test run Id
			int testRunId = Int32.Parse(testRunIdString);

			//Now navigate to the right page
			if (Request.QueryString[PARAMETER_RELEASE_ID] == null)
			{
				//Navigate to the correct page with the selected test run id
				Response.Redirect(commandValue + "?testRunId=" + testRunId.ToString());
			}
			else
			{
				//Navigate to the correct page with the selected test run id and release id
				Response.Redirect(commandValue + "?testRunId=" + testRunId.ToString() + "&releaseId=" + Request.QueryString[PARAMETER_RELEASE_ID]);
			}

			Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
			Logger.Flush();
		}

		#endregion

		/// <summary>
		/// Displays the incidents list
		/// </summary>
		/// <param name="testRunStepId"></param>
		private void DisplayIncidentsList(int testRunStepId)
		{
			//Highlight the selected step
			for (int i = 0; i < testRunDataSet.TestRunStep.Count; i++)
			{
				// If no step matches, SelectedIndex keeps its previous value. The label below then
				// shows that position, or 0 when it is -1.
				if (testRunDataSet.TestRunStep[i].TestRunStepId == testRunStepId)
				{
					grdTestRunStepList.SelectedIndex = i;
				}
			}

			//Display the incident list
			lblIncidentStepNumber.Text = (grdTestRunStepList.SelectedIndex + 1).ToString() + " (Test Run Step #: RS" + String.Format(FORMAT_ID, testRunStepId) + ")";

			//Make the panel visible
			lblIncidentStepNumber.Visible = true;
			lblIncidentTitle.Visible = true;
			btnHideIncidents.Visible = true;

			//Now the incidents for the selected step
			grdIncidentList.Visible = true;
			Incident incidentObject = new Incident();
			// The step id is also saved in ViewState after binding so grdIncidentList_ItemCommand
			// can bookmark it.
			incidentDataSet = incidentObject.RetrieveByTestRunStepId(testRunStepId);

			//Databind the incident grid
			((BoundColumn)grdIncidentList.Columns[6]).DataFormatString = FORMAT_DATE;
			// The handler must be attached before DataBind, because ItemDataBound fires during
			// binding.
			grdIncidentList.ItemDataBound += new DataGridItemEventHandler(this.grdIncidentList_ItemDataBound);
			grdIncidentList.DataBind();

			//Store the test run step id in the view state
			this.ViewState[ViewStateKey_TestRunStepId] = testRunStepId;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.testRunDataSet = new Branonor.ElsaLix.DataSets.TestRunData();
            this.incidentDataSet = new Branonor.ElsaLix.DataSets.IncidentData();
            ((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incidentDataSet)).BeginInit();
            // 
            // testRunDataSet
            // 
            this.testRunDataSet.DataSetName = "TestRunData";
            this.testRunDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // incidentDataSet
            // 
            this.incidentDataSet.DataSetName = "IncidentData";
            this.incidentDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.testRunDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incidentDataSet)).EndInit();

		}
		#endregion
	}
}
