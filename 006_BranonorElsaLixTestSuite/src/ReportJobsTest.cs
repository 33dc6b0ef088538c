using System;
using System.Globalization;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// Reports, through the business calls the report configuration and viewer pages make; the viewer renders
	/// (as HTML, Word or Excel) the rows left by the row filter it builds from the chosen filters
	/// </summary>
	[TestFixture]
	public class ReportJobsTest : JobsTestBase
	{
		/// <summary>The incident status report lists the project's incidents of the chosen priority created since
		/// the chosen date; the requirements coverage report lists the requirements of the chosen importance</summary>
		[Test]
		public void _01_ReportsListTheChosenArtifacts()
		{
			int projectId = NewProject("Jobs Reports");
			int userId = NewUser("jobs.reporter", projectId, Project.ProjectRoleManager);
			Incident incident = new Incident();
			IncidentData priorities = incident.RetrieveIncidentPriorities(projectId, true);
			int critical = priorities.IncidentPriority[0].PriorityId, low = priorities.IncidentPriority[3].PriorityId;
			int crash = incident.Insert(projectId, critical, -1, userId, -1, -1, "Crash", "", "", -1, -1, -1, -1, -1, NullParameterDateTime);
			incident.Insert(projectId, low, -1, userId, -1, -1, "Typo", "", "", -1, -1, -1, -1, -1, NullParameterDateTime);
			int hang = incident.Insert(projectId, critical, -1, userId, -1, -1, "Hang", "", "", -1, -1, -1, -1, -1, NullParameterDateTime);

			//The configuration page's opener/owner list, then ReportViewer.aspx?reportType=4&ddl_PriorityId=..&txt_CreationDateStart=..
			Assert.AreEqual("Job jobs.reporter,System Administrator", Column(new User().RetrieveActiveByProjectId(projectId).Tables["User"], "Name"));
			IncidentData report = incident.Retrieve(projectId, "IncidentId", true, 1, 9999999, null);
			string today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			report.Incident.DefaultView.RowFilter = "PriorityId = " + critical + " AND CreationDate >= '" + today + "'";
			Assert.AreEqual(crash + "," + hang, Column(report.Incident.DefaultView.ToTable(), "IncidentId"));
			Assert.AreEqual("1 - Critical", report.Incident.DefaultView[0]["PriorityName"]);
			report.Incident.DefaultView.RowFilter = "CreationDate < '" + today + "'";
			Assert.AreEqual(0, report.Incident.DefaultView.Count);

			//ReportViewer.aspx?reportType=1&ddl_ImportanceId=1
			Requirement requirement = new Requirement();
			requirement.Insert(userId, projectId, -1, -1, 1, userId, 4, "Nice to have", "");
			requirement.Insert(userId, projectId, -1, -1, 1, userId, 1, "Must have", "");
			RequirementData requirements = requirement.Retrieve(0, projectId);
			requirements.Requirement.DefaultView.RowFilter = "ImportanceId = 1";
			Assert.AreEqual("Must have", Column(requirements.Requirement.DefaultView.ToTable(), "Name"));
		}
	}
}
