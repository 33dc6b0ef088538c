/*
 * Lets a user set up one of four project reports and then opens the viewer page with those
 * choices. On the first request, Page_Load reads the report type from the query string and calls
 * the matching Load_ method. That method fills the lookup datasets and makes the needed rows of
 * the elements, filters and formats tables visible. On the create click, btnCreate_Click reads
 * back the same row visibility to check dates and to turn every visible switch, filter and format
 * into query-string pairs. It then either redirects to ReportViewer.aspx or opens that page in a
 * new window.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Summary description for ReportConfiguration.
	/// </summary>
	public class ReportConfiguration : PageLayout
	{
		/// <summary>
		/// Prefix for every Logger entry, so each entry reads as class name, "::" and then the
		/// method name.
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.ReportConfiguration::";

		/// <summary>
		/// Set on every request by casting the query-string number, so it is still known when
		/// btnCreate_Click runs on postback and builds the viewer URL.
		/// </summary>
		protected ReportTypes reportType;
		/// <summary>
		/// Assigned only on the first request, and only when the report type matches one of the
		/// four known cases; otherwise it stays null.
		/// </summary>
		protected string captionTitle;
		protected int userId;
		protected int projectId;

		/// <summary>
		/// Cleared on each load, so a date error shown by btnCreate_Click appears only on the
		/// postback that caused it.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblMessage;
		/// <summary>
		/// These dataset fields are filled only by the Load_ method that matches the report type,
		/// and only before the first DataBind; on postbacks they stay null.
		/// </summary>
		protected Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
		protected System.Data.DataSet scopeLevelDataSet;
		protected System.Data.DataSet importanceDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentPriorityDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentSeverityDataSet;
		/// <summary>
		/// Holds requirement or test case authors for those reports, but active project users for
		/// the incident report.
		/// </summary>
		protected System.Data.DataSet authorDataSet;
		protected System.Data.DataSet executionStatusDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentTypeDataSet;
		protected Branonor.ElsaLix.DataSets.IncidentData incidentStatusDataSet;
		protected System.Web.UI.WebControls.HyperLink lnkReportsHome;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayTestCoverage;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayAttachments;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayHistory;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlReleaseFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlImportanceFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlPriorityFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlScopeLevelFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlAuthorFilter;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtCreatedOnStartDate;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtCreatedOnEndDate;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtLastUpdatedStartDate;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtLastUpdatedEndDate;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCreate;
		protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCancel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl htmlBody;
		protected System.Web.UI.HtmlControls.HtmlTable tblReportElements;
		protected System.Web.UI.HtmlControls.HtmlTable tblReportFilters;
		protected System.Web.UI.WebControls.RadioButton radFormatHtmlNarrative;
		protected System.Web.UI.WebControls.RadioButton radFormatWordNarrative;
		protected System.Web.UI.WebControls.RadioButton radFormatHtmlTabular;
		protected System.Web.UI.WebControls.RadioButton radFormatExcelTabular;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayTestSteps;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayTestRuns;
		protected Branonor.ElsaLix.Web.ServerControls.CheckBoxEx chkDisplayIncidents;
		protected System.Web.UI.HtmlControls.HtmlTable tblReportFormats;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlExecutionStatusFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlOwnerFilter;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtExecutionStartDate;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtExecutionEndDate;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlDetectedReleaseFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlResolvedReleaseFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlVerifiedReleaseFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlSeverityFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlOpenerFilter;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtClosedOnStartDate;
		protected Branonor.ElsaLix.Web.ServerControls.TextBoxEx txtClosedOnEndDate;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlIncidentTypeFilter;
		protected Branonor.ElsaLix.Web.ServerControls.DropDownListEx ddlIncidentStatusFilter;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//First call the parent's event handler
			base.Page_Load(sender, e);

			//Get session parameters
			userId = (int)Session["userId"];
			projectId = (int)Session["projectId"];
			
			//Get the report type from the querystring
			int reportTypeCode = Int32.Parse(Request.QueryString[PARAMETER_REPORT_TYPE]);
			reportType = (ReportTypes)reportTypeCode;
			lblMessage.Text = "";

			//Handle any events here...
			btnCancel.Click += new ImageClickEventHandler(btnCancel_Click);
			btnCreate.Click += new ImageClickEventHandler(btnCreate_Click);
			radFormatExcelTabular.CheckedChanged += new EventHandler(radReportFormat_CheckedChanged);
			radFormatHtmlNarrative.CheckedChanged += new EventHandler(radReportFormat_CheckedChanged);
			radFormatHtmlTabular.CheckedChanged += new EventHandler(radReportFormat_CheckedChanged);
			radFormatWordNarrative.CheckedChanged += new EventHandler(radReportFormat_CheckedChanged);

			if (!IsPostBack)
			{
				//Make sure the license for this instance is Professional

				License license = new License();
				license.Load();
				// The editions check needs both conditions: an Express license with Number 1 shows
				// the message and loads nothing, so all optional rows stay as declared in the
				// markup.
				if (license.LicenseType == Common.LicenseTypeEnum.Express && license.Number == 1)
				{
					lblMessage.Text = "This feature is not available in the Express edition.";
				}
				else
				{
					//Populate with the various values
					if (reportType == ReportTypes.RequirementsCoverage)
					{
						captionTitle = "Requirements Coverage Report";
						Load_RequirementsCoverage();
					}
					if (reportType == ReportTypes.PrintableTestScripts)
					{
						captionTitle = "Printable Test Scripts";
						Load_PrintableTestScripts();
					}
					if (reportType == ReportTypes.TestCaseExecution)
					{
						captionTitle = "Test Case Execution Report";
						Load_TestCaseExecution();
					}
					if (reportType == ReportTypes.IncidentStatus)
					{
						captionTitle = "Incident Status Report";
						Load_IncidentStatus();
					}
				}


				// Runs after the Load_ method so that data-binding expressions see the datasets
				// and captionTitle it has just set.
				this.DataBind();
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the requirement switches and filters
		/// </summary>
		private void Load_RequirementsCoverage()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Load_RequirementsCoverage");

			Branonor.ElsaLix.Business.Requirement requirement = new Branonor.ElsaLix.Business.Requirement();
			Branonor.ElsaLix.Business.Release release = new Branonor.ElsaLix.Business.Release();
			
			//Now get the datasets
			releaseDataSet = release.RetrieveByProjectId(projectId, true);
			authorDataSet = requirement.RetrieveAuthors(projectId);
			scopeLevelDataSet = requirement.RetrieveScopeLevels();
			importanceDataSet = requirement.RetrieveImportanceLevels();

			//Add tooltips
			txtCreatedOnStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtCreatedOnEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtLastUpdatedStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtLastUpdatedEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();

			//Set the configuration switches and filters to display
			tblReportElements.FindControl("trDisplayTestCoverage").Visible = true;
			tblReportElements.FindControl("trDisplayAttachments").Visible = true;
			tblReportElements.FindControl("trDisplayHistory").Visible = true;

			tblReportFilters.FindControl("trRelease").Visible = true;
			tblReportFilters.FindControl("trImportance").Visible = true;
			tblReportFilters.FindControl("trScopeLevel").Visible = true;
			tblReportFilters.FindControl("trAuthor").Visible = true;
			tblReportFilters.FindControl("trCreationDate").Visible = true;
			tblReportFilters.FindControl("trLastUpdateDate").Visible = true;

			Logger.LogExitingEvent(CLASS_NAME + "Load_RequirementsCoverage");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the test script switches and filters
		/// </summary>
		private void Load_PrintableTestScripts()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Load_PrintableTestScripts");

			//Set the configuration switches and filters to display
			tblReportElements.FindControl("trDisplayAttachments").Visible = true;

			//Set the report type
			tblReportFormats.FindControl("trHtmlTabular").Visible = false;
			tblReportFormats.FindControl("trExcelTabular").Visible = false;

			Logger.LogExitingEvent(CLASS_NAME + "Load_PrintableTestScripts");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the test case results switches and filters
		/// </summary>
		private void Load_TestCaseExecution()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Load_TestCaseExecution");

			Branonor.ElsaLix.Business.TestCase testCase = new Branonor.ElsaLix.Business.TestCase();
			Branonor.ElsaLix.Business.Release release = new Branonor.ElsaLix.Business.Release();

			//Now get the datasets
			releaseDataSet = release.RetrieveByProjectId(projectId, true);
			// For this report, the author list comes from test cases instead of requirements; it
			// is kept in the same field.
			authorDataSet = testCase.RetrieveAuthors(projectId);
			executionStatusDataSet = testCase.RetrieveExecutionStatuses();

			//Add tooltips
			txtCreatedOnStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtCreatedOnEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtExecutionStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtExecutionEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();

			//Set the configuration switches
			tblReportElements.FindControl("trDisplayAttachments").Visible = true;
			tblReportElements.FindControl("trDisplayHistory").Visible = true;
			tblReportElements.FindControl("trDisplayTestSteps").Visible = true;
			tblReportElements.FindControl("trDisplayTestRuns").Visible = true;
			tblReportElements.FindControl("trDisplayIncidents").Visible = true;

			//Set the filters
			tblReportFilters.FindControl("trRelease").Visible = true;
			tblReportFilters.FindControl("trAuthor").Visible = true;
			tblReportFilters.FindControl("trCreationDate").Visible = true;
			tblReportFilters.FindControl("trExecutionDate").Visible = true;
			tblReportFilters.FindControl("trOwner").Visible = true;
			tblReportFilters.FindControl("trExecutionStatus").Visible = true;

			Logger.LogExitingEvent(CLASS_NAME + "Load_TestCaseExecution");
			Logger.Flush();
		}

		/// <summary>
		/// Loads the incident status switches and filters
		/// </summary>
		private void Load_IncidentStatus()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Load_IncidentStatus");

			Branonor.ElsaLix.Business.Incident incident = new Branonor.ElsaLix.Business.Incident();
			Branonor.ElsaLix.Business.Release release = new Branonor.ElsaLix.Business.Release();
			Branonor.ElsaLix.Business.User user = new Branonor.ElsaLix.Business.User();

			//Now get the datasets
			releaseDataSet = release.RetrieveByProjectId(projectId, true);
			// Active project users go into authorDataSet here, so one user list serves this
			// report.
			authorDataSet = user.RetrieveActiveByProjectId(projectId);
			incidentPriorityDataSet = incident.RetrieveIncidentPriorities(projectId, true);
			incidentSeverityDataSet = incident.RetrieveIncidentSeverities(projectId, true);
			incidentStatusDataSet = incident.RetrieveIncidentStatuses(projectId, true);
			incidentTypeDataSet = incident.RetrieveIncidentTypes(projectId, true);

			//Add tooltips
			txtCreatedOnStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtCreatedOnEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtLastUpdatedStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtLastUpdatedEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtClosedOnStartDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			txtClosedOnEndDate.ToolTip = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLower();
			
			//Set the configuration switches
			tblReportElements.FindControl("trDisplayAttachments").Visible = true;
			tblReportElements.FindControl("trDisplayHistory").Visible = true;

			//Set the filters
			tblReportFilters.FindControl("trDetectedRelease").Visible = true;
			tblReportFilters.FindControl("trResolvedRelease").Visible = true;
			tblReportFilters.FindControl("trVerifiedRelease").Visible = true;
			tblReportFilters.FindControl("trPriority").Visible = true;
			tblReportFilters.FindControl("trSeverity").Visible = true;
			tblReportFilters.FindControl("trIncidentType").Visible = true;
			tblReportFilters.FindControl("trIncidentStatus").Visible = true;
			tblReportFilters.FindControl("trOpener").Visible = true;
			tblReportFilters.FindControl("trOwner").Visible = true;
			tblReportFilters.FindControl("trCreationDate").Visible = true;
			tblReportFilters.FindControl("trClosedDate").Visible = true;
			tblReportFilters.FindControl("trLastUpdateDate").Visible = true;

			Logger.LogExitingEvent(CLASS_NAME + "Load_IncidentStatus");
			Logger.Flush();
		}

		#region Override Base Pageload To Bind Events
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so Page_Load is hooked to Load before
			// the base init logic runs.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Hides the report elements when one of the tabular formats is chosen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radReportFormat_CheckedChanged (object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "radReportFormat_CheckedChanged");

			// Hiding the table makes every row in it report Visible as false, because a control is
			// not visible when its parent is hidden. As a result, btnCreate_Click sends no e_
			// switches for either tabular format.
			if (radFormatExcelTabular.Checked || radFormatHtmlTabular.Checked)
			{
				tblReportElements.Visible = false;
			}
			else
			{
				tblReportElements.Visible = true;
			}

			Logger.LogExitingEvent(CLASS_NAME + "radReportFormat_CheckedChanged");
			Logger.Flush();
		}

		/// <summary>
		/// Navigates to the Reports page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click (object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnCancel_Click");
			
			// Passing true ends the response at once, so the page stops processing after the
			// redirect.
			Response.Redirect("Reports.aspx", true);

			Logger.LogExitingEvent(CLASS_NAME + "btnCancel_Click");
			Logger.Flush();
		}

		/// <summary>
		/// Processes the selected switches and filters and either displays them as
		/// an HTML page or as a Word or Excel file.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCreate_Click (object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "btnCreate_Click");

			//Perform any pre-validation

			//Dates (if displayed)
			if (tblReportFilters.FindControl("trClosedDate").Visible)
			{
				// A blank date is allowed and adds no filter; only non-blank text that IsValidDate
				// rejects stops creation.
				if (!IsValidDate(txtClosedOnStartDate.Text) && txtClosedOnStartDate.Text !="")
				{
					// The message is shown and the method returns before any URL is built; the
					// checks run in the order closed, creation, last update, execution, so only
					// the first bad date is reported.
					lblMessage.Text = "You need to enter a valid closed start date!";
					return;
				}
				if (!IsValidDate(txtClosedOnEndDate.Text) && txtClosedOnEndDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid closed end date!";
					return;
				}
			}
			if (tblReportFilters.FindControl("trCreationDate").Visible)
			{
				if (!IsValidDate(txtCreatedOnStartDate.Text) && txtCreatedOnStartDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid creation start date!";
					return;
				}
				if (!IsValidDate(txtCreatedOnEndDate.Text) && txtCreatedOnEndDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid creation end date!";
					return;
				}
			}
			if (tblReportFilters.FindControl("trLastUpdateDate").Visible)
			{
				if (!IsValidDate(txtLastUpdatedStartDate.Text) && txtLastUpdatedStartDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid last updated start date!";
					return;
				}
				if (!IsValidDate(txtLastUpdatedEndDate.Text) && txtLastUpdatedEndDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid last updated end date!";
					return;
				}
			}
			if (tblReportFilters.FindControl("trExecutionDate").Visible)
			{
				if (!IsValidDate(txtExecutionStartDate.Text) && txtExecutionStartDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid execution start date!";
					return;
				}
				if (!IsValidDate(txtExecutionEndDate.Text) && txtExecutionEndDate.Text !="")
				{
					lblMessage.Text = "You need to enter a valid execution end date!";
					return;
				}
			}

			//Go through all of the switches, and build a list of the selected ones
			string queryString = "";

			// Only the CheckBoxEx controls in cell index 1 of each visible row are read. The test
			// is an exact type match, so subclasses and plain CheckBox controls are skipped.
			for (int rowCounter = 0; rowCounter < tblReportElements.Rows.Count; rowCounter++)
			{
				//Skip over if row is hidden
				if (tblReportElements.Rows[rowCounter].Visible == true)
				{
					//Check all columns in the row for switch fields that are checked
					for (int columnCounter = 0; columnCounter < tblReportElements.Rows[rowCounter].Cells[1].Controls.Count; columnCounter++)
					{
						//Find if each control is a CheckBoxEx
						if (tblReportElements.Rows[rowCounter].Cells[1].Controls[columnCounter].GetType() == typeof(CheckBoxEx))
						{
							CheckBoxEx chkBox = (CheckBoxEx)(tblReportElements.Rows[rowCounter].Cells[1].Controls[columnCounter]);
							string fieldName = chkBox.MetaData;
							// Unchecked switches are sent too: a box with MetaData "x" adds
							// "&e_x=0" when clear and "&e_x=1" when ticked.
							string fieldValue = chkBox.Checked ? "1" : "0";
								
							queryString = queryString + "&e_" + fieldName + "=" + fieldValue;
						}
					}
				}
			}

			//Go through all of the filters, and build a list of the selected ones
			for (int rowCounter = 0; rowCounter < tblReportFilters.Rows.Count; rowCounter++)
			{
				//Skip over if row is hidden
				if (tblReportFilters.Rows[rowCounter].Visible == true)
				{
					//Check all columns in the row for filter fields that are set
					for (int columnCounter = 0; columnCounter < tblReportFilters.Rows[rowCounter].Cells[2].Controls.Count; columnCounter++)
					{
						//Find if each control is a DropDownList
						if (tblReportFilters.Rows[rowCounter].Cells[2].Controls[columnCounter].GetType() == typeof(DropDownListEx))
						{
							DropDownListEx ddlBox = (DropDownListEx)(tblReportFilters.Rows[rowCounter].Cells[2].Controls[columnCounter]);
							string fieldName = ddlBox.MetaData;
							string fieldValue = ddlBox.SelectedValue;

							// An empty selected value adds no pair, so that filter is left off the
							// report.
							if (fieldValue != "")
							{
								queryString = queryString + "&ddl_" + fieldName + "=" + fieldValue;
							}
						}
							
						//Find if each control is a TextBox
						if (tblReportFilters.Rows[rowCounter].Cells[2].Controls[columnCounter].GetType() == typeof(TextBoxEx))
						{
							TextBoxEx txtBox = (TextBoxEx)(tblReportFilters.Rows[rowCounter].Cells[2].Controls[columnCounter]);
							string fieldName = txtBox.MetaData;
							string fieldValue = txtBox.Text;

							if (fieldValue != "")
							{
								// Text is URL-encoded so separators survive in the query string;
								// for example, a space becomes "+".
								queryString = queryString + "&txt_" + fieldName + "=" + Server.UrlEncode(fieldValue);
							}
						}
					}
				}
			}

			//Go through the report formatting options, build a list of the on selected one
			for (int rowCounter = 0; rowCounter < tblReportFormats.Rows.Count; rowCounter++)
			{
				//Skip over if row is hidden
				if (tblReportFormats.Rows[rowCounter].Visible == true)
				{
					//Check all columns in the row for format fields that are checked
					for (int columnCounter = 0; columnCounter < tblReportFormats.Rows[rowCounter].Cells[1].Controls.Count; columnCounter++)
					{
						//Find if each control is a RadioButton
						if (tblReportFormats.Rows[rowCounter].Cells[1].Controls[columnCounter].GetType() == typeof(RadioButton))
						{
							RadioButton button = (RadioButton)(tblReportFormats.Rows[rowCounter].Cells[1].Controls[columnCounter]);
							if (button.Checked)
							{
								string fieldName = button.GroupName;
								// The button's ID is the value sent, e.g.
								// "&fmt_<group>=radFormatHtmlNarrative", so renaming a radio
								// button changes what the viewer receives.
								string fieldValue = button.ID;

								queryString = queryString + "&fmt_" + fieldName + "=" + fieldValue;
							}
						}
					}
				}
			}

			// Word and Excel output load in the current window through a redirect. The HTML
			// formats open ReportViewer.aspx in a new 800x600 window instead, so this
			// configuration page stays open.
			if (radFormatWordNarrative.Checked || radFormatExcelTabular.Checked)
			{
				// The report type goes first after "?" because every built pair begins with "&";
				// for example, type 3 with one switch gives
				// "ReportViewer.aspx?reportType=3&e_x=1".
				Response.Redirect("ReportViewer.aspx?reportType=" + ((int)reportType).ToString() + queryString, true);
			}
			else
			{
				// The key passed to RegisterStartupScript lets the script be added only once per
				// response. The URL is placed unescaped inside a quoted JavaScript string.
				Page.RegisterStartupScript(CLASS_NAME + "btnCreate_Click", "<script language=\"JavaScript\">window.open('ReportViewer.aspx?reportType=" + ((int)reportType).ToString() + queryString + "','ElsaLixReportViewer','height=600, width=800,status=yes, resizable=yes, scrollbars=yes, toolbar=yes,location=yes,menubar=yes');</script>");
			}

			Logger.LogExitingEvent(CLASS_NAME + "btnCreate_Click");
			Logger.Flush();
		}
	}
}
