using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Business;
using ArtifactType = Branonor.ElsaLix.Business.DataAccess.ArtifactType;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.UserControls;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Displays the requested report in HTML, MS Word or MS Excel format
	/// </summary>
	public class ReportViewer : PageLayout
	{
		#region Class Members

		//Define any constants we need
		const string CLASS_NAME = "Branonor.ElsaLix.Web.ReportViewer::";

		protected ReportTypes reportType;
		protected string captionTitle;
		protected int userId;
		protected int projectId;
		protected const int NUMBER_OF_ROWS_PER_PAGE = 9999999;

		protected System.Web.UI.WebControls.HyperLink lnkReportsHome;
		protected System.Web.UI.WebControls.Panel pnlRequirementsCoverage;
		protected System.Web.UI.WebControls.Panel pnlTestCaseExecution;
		protected System.Web.UI.WebControls.Panel pnlPrintableTestScripts;
		protected System.Web.UI.WebControls.Panel pnlIncidentStatus;
		protected System.Web.UI.WebControls.Repeater rptRequirementsList1;
		protected System.Web.UI.WebControls.Repeater rptTestCaseList1;
		protected System.Web.UI.WebControls.Repeater rptTestCaseList2;
		protected System.Web.UI.WebControls.Repeater rptIncidentList1;
		protected RequirementData requirementsDataSet;
		protected TestCaseData testCaseDataSet;
		protected AttachmentData attachmentDataSet;
		protected HistoryData historyDataSet;
		protected TestRunData testRunDataSet;
		protected IncidentData incidentDataSet;
		protected CustomPropertyData customPropertiesDataSet;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.DataGrid grdRequirementsList1;
		protected System.Web.UI.WebControls.DataGrid grdIncidentList1;
		protected System.Web.UI.WebControls.DataGrid grdTestCaseList1;
		protected System.Web.UI.WebControls.Literal ltrHead;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME+"Page_Load");

			base.Page_Load(sender, e);

			//Get the user id from the session
			userId = (int)Session["userId"];

			//Get the project from the session
			projectId = (int)Session["projectId"];

			//Get the query string parameter
			int paramValue = int.Parse(Request.QueryString[PARAMETER_REPORT_TYPE]);
			// A missing or non-numeric report type throws here. A number that matches no report
			// type loads no panel.
			reportType = (ReportTypes)paramValue;

			lblMessage.Text = "";

			//Load necessary metadata to view ms excel/word file
			if (Request.QueryString["fmt_ReportFormat"] != null)
			{
				if (Request.QueryString["fmt_ReportFormat"] == "radFormatWordNarrative")
				{
					this.GenerateMsWordHeaders();
				}
				if (Request.QueryString["fmt_ReportFormat"] == "radFormatExcelTabular")
				{
					this.GenerateMsExcelHeaders();
				}
			}

			// Report data is loaded and bound only on the first request, not on postbacks.
			if (!IsPostBack)
			{
				//Only offer this feature if not the express edition
				License license = new License();
				license.Load();
				// Only the single-user Express licence is refused. Then the message is shown and
				// no report panel is loaded, but DataBind still runs.
				if (license.LicenseType == LicenseTypeEnum.Express && license.Number == 1)
				{
					lblMessage.Text = "This feature is not available in the Express edition.";
				}
				else
				{
					if (this.reportType == ReportTypes.RequirementsCoverage)
					{
						this.captionTitle = "Requirements Coverage Report";
						Load_RequirementsCoverage();
					}
					if (this.reportType == ReportTypes.PrintableTestScripts)
					{
						this.captionTitle = "Printable Test Scripts";
						Load_PrintableTestScripts();
					}
					if (this.reportType == ReportTypes.TestCaseExecution)
					{
						this.captionTitle = "Test Case Execution Report";
						Load_TestCaseExecution();
					}
					if (this.reportType == ReportTypes.IncidentStatus)
					{
						this.captionTitle = "Incident Status Report";
						Load_IncidentStatus();
					}
				}
				//Now databind the controls
				this.DataBind();
			}

			Logger.LogExitingEvent(CLASS_NAME+"Page_Load");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the datawords/controls for the requirements coverage report
		/// </summary>
		protected void Load_RequirementsCoverage()
		{
			//Make the panels visible
			this.pnlRequirementsCoverage.Visible = true;

			//First load the requirements list
			Requirement requirementObj = new Requirement();
			this.requirementsDataSet = requirementObj.Retrieve(0, projectId);

			//Set the filter for the view
			this.requirementsDataSet.Requirement.DefaultView.RowFilter = GetFilters(true);

			//Bind the grid or the repeater depending on the report format
			if (Request.QueryString["fmt_ReportFormat"] != null)
			{
				// Tabular formats bind to the grid. Narrative Word output, or no format at all,
				// binds to the repeater, so only the repeater runs the per-item handlers.
				if (Request.QueryString["fmt_ReportFormat"] == "radFormatHtmlTabular" || Request.QueryString["fmt_ReportFormat"] == "radFormatExcelTabular")
				{
					this.grdRequirementsList1.DataSource = this.requirementsDataSet.Requirement.DefaultView;
				}
				else
				{
					this.rptRequirementsList1.DataSource = this.requirementsDataSet.Requirement.DefaultView;
				}
			}
			else
			{
				this.rptRequirementsList1.DataSource = this.requirementsDataSet.Requirement.DefaultView;
			}

			//Create the various empty datasets that we need for when Ms Word loads them
			this.testCaseDataSet = new TestCaseData();
			this.attachmentDataSet = new AttachmentData();
			this.historyDataSet = new HistoryData();
			this.customPropertiesDataSet = new CustomPropertyData();

			//Add event handling
			rptRequirementsList1.ItemCreated += new System.Web.UI.WebControls.RepeaterItemEventHandler (rptRequirementsList1_ItemCreated);
		}

		/// <summary>
		/// Processes each requirement in the sub-report
		/// </summary>
		private void rptRequirementsList1_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			//Extract the requirement id from the repeater item
			int requirementId = (int)((DataRowView)e.Item.DataItem).Row["RequirementId"];

			//First retrieve the custom properties
			CustomProperty customPropertyObj = new CustomProperty();
			// Each per-item handler overwrites the shared page-level datasets. The item's nested
			// controls read them while that item is being created, so each item sees only its own
			// rows.
			this.customPropertiesDataSet = customPropertyObj.RetrieveByArtifactId(projectId, requirementId, ArtifactType.Requirement);

			//Now get any covering test cases if option selected
			if (Request.QueryString["e_TestCoverage"] != null && int.Parse(Request.QueryString["e_TestCoverage"]) == 1)
			{
				TestCase testCaseObj = new TestCase();
				this.testCaseDataSet = testCaseObj.RetrieveCoveredByRequirementId(0, projectId, requirementId);
				e.Item.FindControl("grdTestCoverage1").Visible = (this.testCaseDataSet.TestCase.Count > 0);
				e.Item.FindControl("divTestCoverageTitle1").Visible = (this.testCaseDataSet.TestCase.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdTestCoverage1").Visible = false;
				e.Item.FindControl("divTestCoverageTitle1").Visible = false;
			}

			//Now get the requirement attachments if option selected
			if (Request.QueryString["e_Attachments"] != null && int.Parse(Request.QueryString["e_Attachments"]) == 1)
			{
				Attachment attachmentObj = new Attachment();
				this.attachmentDataSet = attachmentObj.RetrieveByRequirementId(requirementId);
				e.Item.FindControl("grdAttachments1").Visible = (this.attachmentDataSet.Attachment.Count > 0);
				e.Item.FindControl("divAttachmentsTitle1").Visible = (this.attachmentDataSet.Attachment.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdAttachments1").Visible = false;
				e.Item.FindControl("divAttachmentsTitle1").Visible = false;
			}

			//Now get the history for the requirement if option selected
			if (Request.QueryString["e_History"] != null && int.Parse(Request.QueryString["e_History"]) == 1)
			{
				History historyObj = new History();
				this.historyDataSet = historyObj.RetrieveByArtifactId(requirementId, ArtifactType.Requirement);
				e.Item.FindControl("grdHistory1").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
				e.Item.FindControl("divHistoryTitle1").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdHistory1").Visible = false;
				e.Item.FindControl("divHistoryTitle1").Visible = false;
			}
		}

		/// <summary>
		/// Loads the data for the test case execution report
		/// </summary>
		protected void Load_TestCaseExecution()
		{
			//Make the panels visible
			this.pnlTestCaseExecution.Visible = true;

			//Get list of test cases
			TestCase testCaseObj = new TestCase();
			if (Request.QueryString["ddl_ReleaseId"] == null || Request.QueryString["ddl_ReleaseId"] == "")
			{
				this.testCaseDataSet = testCaseObj.Retrieve(0, projectId);
			}
			else
			{
				int releaseId = int.Parse(Request.QueryString["ddl_ReleaseId"]);
				this.testCaseDataSet = testCaseObj.RetrieveByReleaseId(0, projectId, releaseId, null);
			}

			//Filter by any filters that we have received
			this.testCaseDataSet.TestCase.DefaultView.RowFilter = GetFilters(false);
			//Bind the grid or the repeater depending on the report format
			if (Request.QueryString["fmt_ReportFormat"] != null)
			{
				if (Request.QueryString["fmt_ReportFormat"] == "radFormatHtmlTabular" || Request.QueryString["fmt_ReportFormat"] == "radFormatExcelTabular")
				{
					this.grdTestCaseList1.DataSource = this.testCaseDataSet.TestCase.DefaultView;
				}
				else
				{
					this.rptTestCaseList1.DataSource = this.testCaseDataSet.TestCase.DefaultView;
				}
			}
			else
			{
				this.rptTestCaseList1.DataSource = this.testCaseDataSet.TestCase.DefaultView;
			}

			//Create the various empty datasets that we need for when Ms Word loads them
			this.testRunDataSet = new TestRunData();
			this.attachmentDataSet = new AttachmentData();
			this.customPropertiesDataSet = new CustomPropertyData();

			//Add event handling
			rptTestCaseList1.ItemCreated += new System.Web.UI.WebControls.RepeaterItemEventHandler (rptTestCaseList1_ItemCreated);
		}

		/// <summary>
		/// Processes each test case in the sub-report
		/// </summary>
		private void rptTestCaseList1_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			//Extract the test case id from the repeater item
			int testCaseId = (int)((DataRowView)e.Item.DataItem).Row["TestCaseId"];

			//First retrieve the test steps
			if (Request.QueryString["e_TestSteps"] != null && int.Parse(Request.QueryString["e_TestSteps"]) == 1)
			{
				TestCase testCaseObj = new TestCase();
				this.testCaseDataSet = testCaseObj.RetrieveByIdWithSteps(0, testCaseId);
				e.Item.FindControl("grdTestSteps2").Visible = (this.testCaseDataSet.TestStep.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdTestSteps2").Visible = false;
			}

			//Now retrieve the test runs (in a condition because we need to check the folder flag first)
			string folderYn = (string)((DataRowView)e.Item.DataItem).Row["FolderYn"];
			// Folders have no runs of their own, so runs are only loaded for non-folder test cases
			// whose test-run option is on.
			if (folderYn == "N" && Request.QueryString["e_TestRuns"] != null && int.Parse(Request.QueryString["e_TestRuns"]) == 1)
			{
				TestRun testRunObj = new TestRun();
				// Asks for page 1 with a very large page size so that every run of the test case
				// comes back on one page.
				this.testRunDataSet = testRunObj.RetrieveByTestCaseId(testCaseId, 1, NUMBER_OF_ROWS_PER_PAGE);

				//Need special logic here to handle the filtering by releases.  We ignore it with
				//test cases since it's already been used by the list of test cases, but with
				//runs we need to only show those that were run for that particular release
				if (Request.QueryString["ddl_ReleaseId"] != null && Request.QueryString["ddl_ReleaseId"] != "")
				{
					int releaseId = int.Parse(Request.QueryString["ddl_ReleaseId"]);
					// Delete only marks each row as deleted and leaves it in the table, so indexes
					// stay valid while looping. Runs with no release, or with another release,
					// drop out of the default view that the run grid binds to.
					for (int i = 0; i < this.testRunDataSet.TestRun.Count; i++)
					{
						if (this.testRunDataSet.TestRun[i].IsReleaseIdNull())
						{
							this.testRunDataSet.TestRun[i].Delete();
						}
						else if (this.testRunDataSet.TestRun[i].ReleaseId != releaseId)
						{
							this.testRunDataSet.TestRun[i].Delete();
						}
					}
				}
			}
			else
			{
				e.Item.FindControl("grdTestRuns1").Visible = false;
				e.Item.FindControl("divTestRunsTitle1").Visible = false;
			}

			//Now retrieve the custom properties
			CustomProperty customPropertyObj = new CustomProperty();
			this.customPropertiesDataSet = customPropertyObj.RetrieveByArtifactId(projectId, testCaseId, ArtifactType.TestCase);

			//Now get any linked incidents if option selected
			if (Request.QueryString["e_Incidents"] != null && int.Parse(Request.QueryString["e_Incidents"]) == 1)
			{
				Incident incidentObj = new Incident();
				this.incidentDataSet = incidentObj.RetrieveOpenByTestCaseId(testCaseId);
				e.Item.FindControl("grdIncidents1").Visible = (this.incidentDataSet.Incident.Count > 0);
				e.Item.FindControl("divIncidentsTitle1").Visible = (this.incidentDataSet.Incident.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdIncidents1").Visible = false;
				e.Item.FindControl("divIncidentsTitle1").Visible = false;
			}

			//Now get the attachments for the test case if option selected
			if (Request.QueryString["e_Attachments"] != null && int.Parse(Request.QueryString["e_Attachments"]) == 1)
			{
				Attachment attachmentObj = new Attachment();
				this.attachmentDataSet = attachmentObj.RetrieveByTestCaseId(testCaseId);
				e.Item.FindControl("grdAttachments2").Visible = (this.attachmentDataSet.Attachment.Count > 0);
				e.Item.FindControl("divAttachmentsTitle2").Visible = (this.attachmentDataSet.Attachment.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdAttachments2").Visible = false;
				e.Item.FindControl("divAttachmentsTitle2").Visible = false;
			}

			//Now get the history for the test case if option selected
			if (Request.QueryString["e_History"] != null && int.Parse(Request.QueryString["e_History"]) == 1)
			{
				History historyObj = new History();
				this.historyDataSet = historyObj.RetrieveByArtifactId(testCaseId, ArtifactType.TestCase);
				e.Item.FindControl("grdHistory2").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
				e.Item.FindControl("divHistoryTitle2").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdHistory2").Visible = false;
				e.Item.FindControl("divHistoryTitle2").Visible = false;
			}
		}

		/// <summary>
		/// Loads the data for the printable test scripts report
		/// </summary>
		protected void Load_PrintableTestScripts()
		{
			//Make the panels visible
			this.pnlPrintableTestScripts.Visible = true;

			//Get list of test cases
			TestCase testCaseObj = new TestCase();
			this.testCaseDataSet = testCaseObj.Retrieve(0, projectId);
			this.attachmentDataSet = new AttachmentData();

			//Add event handling
			this.rptTestCaseList2.ItemCreated += new System.Web.UI.WebControls.RepeaterItemEventHandler (rptTestCaseList2_ItemCreated);
		}

		/// <summary>
		/// Processes each test case in the printable test script report
		/// </summary>
		private void rptTestCaseList2_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			//Get test case id
			int testCaseId = (int)((DataRowView)e.Item.DataItem).Row["TestCaseId"];

			//Get list of test steps
			TestCase testCaseObj = new TestCase();
			this.testCaseDataSet = testCaseObj.RetrieveByIdWithSteps(0, testCaseId);
			e.Item.FindControl("grdTestSteps").Visible = (this.testCaseDataSet.TestStep.Count > 0);

			//Get the attachments if the option selected
			if (Request.QueryString["e_Attachments"] != null && int.Parse(Request.QueryString["e_Attachments"]) == 1)
			{
				Attachment attachmentObj = new Attachment();
				this.attachmentDataSet = attachmentObj.RetrieveByTestCaseId(testCaseId);
				e.Item.FindControl("grdAttachments3").Visible = (this.attachmentDataSet.Attachment.Count > 0);
				e.Item.FindControl("divAttachmentsTitle3").Visible = (this.attachmentDataSet.Attachment.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdAttachments3").Visible = false;
				e.Item.FindControl("divAttachmentsTitle3").Visible = false;
			}
		}

		/// <summary>
		/// Loads the data for the incidents status report
		/// </summary>
		protected void Load_IncidentStatus()
		{
			//Make the panels visible
			this.pnlIncidentStatus.Visible = true;

			//Get list of incidents
			Incident incidentObj = new Incident();
			// Fetches page 1 sorted by IncidentId with a very large page size, so every incident
			// in the project comes back at once.
			this.incidentDataSet = incidentObj.Retrieve(projectId, "IncidentId", true, 1, NUMBER_OF_ROWS_PER_PAGE, null);

			//Filter by any filters that we have received
			this.incidentDataSet.Incident.DefaultView.RowFilter = GetFilters(true);
			//Bind the grid or the repeater depending on the report format
			if (Request.QueryString["fmt_ReportFormat"] != null)
			{
				if (Request.QueryString["fmt_ReportFormat"] == "radFormatHtmlTabular" || Request.QueryString["fmt_ReportFormat"] == "radFormatExcelTabular")
				{
					this.grdIncidentList1.DataSource = this.incidentDataSet.Incident.DefaultView;
				}
				else
				{
					this.rptIncidentList1.DataSource = this.incidentDataSet.Incident.DefaultView;
				}
			}
			else
			{
				this.rptIncidentList1.DataSource = this.incidentDataSet.Incident.DefaultView;
			}

			//Create the various empty datasets that we need for when Ms Word loads them
			this.attachmentDataSet = new AttachmentData();
			this.customPropertiesDataSet = new CustomPropertyData();

			//Add event handling
			rptIncidentList1.ItemCreated += new System.Web.UI.WebControls.RepeaterItemEventHandler (rptIncidentList1_ItemCreated);
		}

		/// <summary>
		/// Processes each incident in the sub-report
		/// </summary>
		private void rptIncidentList1_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			//Extract the incident id from the repeater item
			int incidentId = (int)((DataRowView)e.Item.DataItem).Row["IncidentId"];

			//First retrieve the custom properties
			CustomProperty customPropertyObj = new CustomProperty();
			this.customPropertiesDataSet = customPropertyObj.RetrieveByArtifactId(projectId, incidentId, ArtifactType.Incident);

			//Now get the attachments for the incident if option selected
			if (Request.QueryString["e_Attachments"] != null && int.Parse(Request.QueryString["e_Attachments"]) == 1)
			{
				Attachment attachmentObj = new Attachment();
				this.attachmentDataSet = attachmentObj.RetrieveByIncidentId(incidentId);
				e.Item.FindControl("grdAttachments4").Visible = (this.attachmentDataSet.Attachment.Count > 0);
				e.Item.FindControl("divAttachmentsTitle4").Visible = (this.attachmentDataSet.Attachment.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdAttachments4").Visible = false;
				e.Item.FindControl("divAttachmentsTitle4").Visible = false;
			}

			//Now get the history for the incident if option selected
			if (Request.QueryString["e_History"] != null && int.Parse(Request.QueryString["e_History"]) == 1)
			{
				History historyObj = new History();
				this.historyDataSet = historyObj.RetrieveByArtifactId(incidentId, ArtifactType.Incident);
				e.Item.FindControl("grdHistory4").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
				e.Item.FindControl("divHistoryTitle4").Visible = (this.historyDataSet.ArtifactHistory.Count > 0);
			}
			else
			{
				e.Item.FindControl("grdHistory4").Visible = false;
				e.Item.FindControl("divHistoryTitle4").Visible = false;
			}
		}

		/// <summary>
		/// Looks up to see which release filter and filters by the date range (if any)
		/// </summary>
		protected string GetFilters(bool handleReleases)
		{
			string filter = "";
			// Builds a DataView RowFilter by joining one clause per recognised key with AND; for
			// example ddl_StatusId=3 and txt_CreationDateStart=1/1/2020 give "StatusId = 3 AND
			// CreationDate >= '1/1/2020'". An empty string is returned when no key matches, and an
			// empty RowFilter shows every row.
			foreach (string key in Request.QueryString)
			{
				string paramValue = Request.QueryString[key];
				if (key.Length > 4 && key.Substring(0,4) == "ddl_")
				{
					string columnName = key.Substring(4, key.Length-4);

					//Only numeric values are accepted for the dropdown filters
					int numericValue;
					// Release filtering is skipped for test case lists because those lists are
					// already fetched by release. Column names must pass IsSafeColumnName and
					// values must parse as integers before they are pasted into the filter
					// expression.
					if ((columnName.ToLower() != "releaseid" || handleReleases == true) && IsSafeColumnName(columnName) && int.TryParse(paramValue, out numericValue))
					{
						if (filter == "")
						{
							filter += columnName + " = " + paramValue;
						}
						else
						{
							filter += " AND " + columnName + " = " + paramValue;
						}
					}
				}
				if (key.Length > 4 && key.Substring(0,4) == "txt_")
				{
					//Escape any quotes in the date value
					string dateValue = (paramValue == null) ? "" : paramValue.Replace("'", "''");

					//See if it is an END date filter
					if (key.Length > 3 && key.Substring(key.Length -3,3) == "End")
					{
						// Strips the four-character "txt_" prefix and the three-character "End"
						// suffix; for example txt_CreationDateEnd (19 characters) gives
						// Substring(4, 12), which is "CreationDate".
						string columnName = key.Substring(4, key.Length-7);
						if (IsSafeColumnName(columnName))
						{
							if (filter == "")
							{
								filter += columnName + " <= '" + dateValue + "'";
							}
							else
							{
								filter += " AND " + columnName + " <= '" + dateValue + "'";
							}
						}
					}
					//See if it is a START date filter
					if (key.Length > 5 && key.Substring(key.Length -5,5) == "Start")
					{
						// Strips "txt_" and the five-character "Start" suffix; for example
						// txt_CreationDateStart (21 characters) gives Substring(4, 12), which is
						// "CreationDate". A key ending in neither suffix adds no clause.
						string columnName = key.Substring(4, key.Length-9);
						if (IsSafeColumnName(columnName))
						{
							if (filter == "")
							{
								filter += columnName + " >= '" + dateValue + "'";
							}
							else
							{
								filter += " AND " + columnName + " >= '" + dateValue + "'";
							}
						}
					}
				}
			}
			return filter;
		}

		/// <summary>
		/// Checks that a filter column name only contains letters, digits or underscores
		/// </summary>
		private static bool IsSafeColumnName(string columnName)
		{
			// Empty or null names are refused, so a key that is only a prefix and suffix adds no
			// clause.
			if (columnName == null || columnName.Length == 0)
			{
				return false;
			}
			foreach (char character in columnName)
			{
				if (!char.IsLetterOrDigit(character) && character != '_')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Used to retrieve the value for a specific custom property
		/// by artifact type
		/// </summary>
		protected string GetArtifactValueForCustomProperty(string customPropertyColumnName, int customPropertyTypeId)
		{
			// Reads the first row of the custom-property data loaded for the current item. If that
			// item has no custom properties, an empty string is returned.
			if (this.customPropertiesDataSet.ArtifactCustomProperty.Count > 0)
			{
				CustomProperty customPropertyObj = new CustomProperty();
				string customFieldName = customPropertyObj.GetPropertyName(customPropertyColumnName);
				object customPropertyValue = this.customPropertiesDataSet.ArtifactCustomProperty.Rows[0][customFieldName];
				if (customPropertyValue != DBNull.Value)
				{
					// The type id is compared with the enum's hash code, which for an enum is its
					// underlying integer value.
					if (customPropertyTypeId == CustomProperty.CustomPropertyType.Text.GetHashCode())
					{
						return (string)customPropertyValue;
					}
					if (customPropertyTypeId == CustomProperty.CustomPropertyType.List.GetHashCode())
					{
						//Need to look up the value
						CustomPropertyData.CustomPropertyValueRow propertyValueRow = this.customPropertiesDataSet.CustomPropertyValue.FindByCustomPropertyValueId((int)customPropertyValue);
						if (propertyValueRow != null)
						{
							return propertyValueRow.Name;
						}
					}
				}
			}
			return "";
		}

		#endregion

		#region MS Style Sheets and Page Headers

		/// <summary>
		/// Generates Ms Excel sheets
		/// </summary>
		protected void GenerateMsExcelHeaders()
		{
			//Disable the viewstate for the page
			this.Page.EnableViewState = false;

			//The style sheet attribute point to a CSS link with the ExCEL traits
			HtmlGenericControl lnkStyleSheet = (HtmlGenericControl)FindControl("lnkStyleSheet");
			// Office opens the downloaded file away from the site, so the stylesheet link has to
			// be an absolute URL.
			lnkStyleSheet.Attributes["href"] = Request.Url.Scheme + "://" + Request.Url.Host + "/" + Request.ApplicationPath + "/ElsaLixIe.css"; //can't use ResolveUrl here since it needs to be absolute
			HtmlGenericControl htmDocument = (HtmlGenericControl)FindControl("htmDocument");
			htmDocument.Attributes.Add("xmlns:o", "urn:schemas-microsoft-com:office:office");
			htmDocument.Attributes.Add("xmlns:x", "urn:schemas-microsoft-com:office:excel");
			htmDocument.Attributes.Add("xmlns", "http://www.w3.org/TR/REC-html40");

			//The content type tells it to open in MS Excel
			Response.AppendHeader( "Content-Type", "application/msexcel" );

			// And the content disposition gives a built-in name to the file
			Response.AppendHeader( "Content-disposition", "attachment; filename=ElsaLixReport.xls" );
		}

		/// <summary>
		/// Generates the Microsoft Word page headers
		/// </summary>
		protected void GenerateMsWordHeaders()
		{
			//Disable the viewstate for the page
			this.Page.EnableViewState = false;

			//The style sheet attribute point to a CSS link with the Word traits
			HtmlGenericControl lnkStyleSheet = (HtmlGenericControl)FindControl("lnkStyleSheet");
			lnkStyleSheet.Attributes["href"] = Request.Url.Scheme + "://" + Request.Url.Host + "/" + Request.ApplicationPath + "/ElsaLixIe.css"; //can't use ResolveUrl here since it needs to be absolute
			HtmlGenericControl htmDocument = (HtmlGenericControl)FindControl("htmDocument");
			htmDocument.Attributes.Add("xmlns:o", "urn:schemas-microsoft-com:office:office");
			htmDocument.Attributes.Add("xmlns:w", "urn:schemas-microsoft-com:office:word");
			htmDocument.Attributes.Add("xmlns", "http://www.w3.org/TR/REC-html40");

			//Need to add some standard page directions
			Literal ltrHead = (Literal)FindControl("ltrHead");
			System.Text.StringBuilder controlText = new System.Text.StringBuilder("");
			// Conditional comment read only by Office 2000 and later (mso 9). It opens the
			// document in Print view at 90% zoom.
			controlText.Append("<!--[if gte mso 9]><xml><w:WordDocument><w:View>Print</w:View><w:Zoom>90</w:Zoom><w:DoNotOptimizeForBrowser/></w:WordDocument></xml><![endif]-->");
			// Sets Letter paper size with half-inch margins for the Section1 page.
			controlText.Append("<style><!-- /* Style Definitions */@page Section1   {size:8.5in 11.0in;    margin:0.5in 0.5in 0.5in 0.5in ;    mso-header-margin:.5in;    mso-footer-margin:.5in; mso-paper-source:0;} div.Section1   {page:Section1;}--></style>");
			ltrHead.Text = controlText.ToString();

			//The content type tells it to open in MS Word
			Response.AppendHeader("Content-Type", "application/msword");

			//And the content disposition gives a built-in name to the file
			Response.AppendHeader("Content-disposition", "attachment; filename=ElsaLixReport.doc");
		}
		#endregion

		#region Web Form Designer generated code

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Wires up the page events
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}

		#endregion
	}
}
