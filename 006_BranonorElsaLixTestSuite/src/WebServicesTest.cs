using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Branonor.ElsaLix.Business;
using NUnit.Framework;
using Imp = Branonor.ElsaLix.ElsaLixService.SpiraImport;
using Exp = Branonor.ElsaLix.ElsaLixService.SpiraExport;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// Import and export through the service's proxies, in a project and with users of the fixture's own;
	/// only what ImporterTest and ExporterTest do not already take
	/// </summary>
	[TestFixture]
	public class WebServicesTest : JobsTestBase
	{
		private const string NotAuthenticated = "Session Not Authenticated";
		private const string NotConnected = "Not Connected to a Project";
		private int projectId;
		private int managerId;
		private int testerId;

		/// <summary>The import proxy plus the one method the service has and the proxy lacks: a step that links a test case</summary>
		private class LinkingImport : Imp.Import
		{
			private const string NS = "http://www.branonor.com/ElsaLix/Services/v1.4.0/";

			[SoapDocumentMethod(NS + "AddTestStepLink", RequestNamespace = NS, ResponseNamespace = NS, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
			public int AddTestStepLink(int testCaseId, int position, int linkedTestCaseId)
			{
				return (int)Invoke("AddTestStepLink", new object[] { testCaseId, position, linkedTestCaseId })[0];
			}
		}

		/// <summary>A project with a manager (may import and export), a tester (may only export) and an observer (neither)</summary>
		[OneTimeSetUp]
		public void CreateProjectAndUsers()
		{
			projectId = NewProject("Web Services");
			managerId = NewUser("ws.manager", projectId, Project.ProjectRoleManager);
			testerId = NewUser("ws.tester", projectId, Project.ProjectRoleTester);
			NewUser("ws.observer", projectId, Project.ProjectRoleObserver);
		}

		/// <summary>Each proxy keeps its own session in its own cookie container, as the service's proxies do</summary>
		private static LinkingImport NewImport()
		{
			return new LinkingImport { Url = ConfigurationManager.AppSettings["ElsaLix.TestSuite.WebServiceUrl"] + "Import.asmx", CookieContainer = new CookieContainer() };
		}

		private static Exp.Export NewExport()
		{
			return new Exp.Export { Url = ConfigurationManager.AppSettings["ElsaLix.TestSuite.WebServiceUrl"] + "Export.asmx", CookieContainer = new CookieContainer() };
		}

		private static void Refused(string message, TestDelegate call)
		{
			Assert.AreEqual(message, Assert.Throws<SoapException>(call).Message);
		}

		/// <summary>A short import (a known user again, requirement, folder, cases, step and link, coverage, run, incident
		/// on the failed run step, custom property), read back through Export and the business layer</summary>
		[Test]
		public void _01_ImportReadsBackThroughExport()
		{
			LinkingImport import = NewImport();
			Assert.IsTrue(import.Authenticate("ws.manager", "secret"));
			Assert.IsTrue(import.ConnectToProject(projectId));

			//A user name in use gives that user's id, and the user keeps the membership it has
			Assert.AreEqual(testerId, import.AddUser("Other", "", "Name", "ws.tester", "other@example.com", "other", false, true, Project.ProjectRoleManager));
			Assert.AreEqual(Project.ProjectRoleTester, new Project().RetrieveUserMembershipById(projectId, testerId).ProjectUser[0].ProjectRoleId);
			//A project manager may not add a system administrator
			Refused("Not Authorized to Add an Administrator", () => import.AddUser("Admin", "", "Name", "ws.admin", "admin@example.com", "admin", true, true, Project.ProjectRoleManager));
			Assert.AreEqual(0, new User().RetrieveByUserName("ws.admin").User.Count);

			int requirementId = import.AddRequirement(-1, 1, 1, "WS Requirement", "", 0, -1);
			int folderId = import.AddTestFolder("WS Folder", "", -1, -1, -1);
			int testCaseId = import.AddTestCase("WS Case", "", folderId, -1, testerId, true);
			int linkedId = import.AddTestCase("WS Linked", "", folderId, -1, -1, true);
			import.AddTestStep(testCaseId, 1, "Open the file", "It opens", "");
			import.AddTestStepLink(testCaseId, 2, linkedId);
			import.AddRequirementTestCoverage(requirementId, testCaseId);
			Imp.TestRunData run = import.CreateTestRun(testCaseId);
			run.TestRunStep[0].ExecutionStatusId = ExecutionStatus.Failed;
			run.TestRunStep[0].ActualResult = "It broke";
			run = import.SaveTestRun(run, DateTime.Now);
			int runStepId = run.TestRunStep[0].TestRunStepId;
			int incidentId = import.AddIncident(-1, -1, -1, -1, "WS Incident", "Broke in the run", "", runStepId, testerId, managerId, DateTime.Now, false);
			import.AddCustomProperties(incidentId, (int)ArtifactType.Incident, "ws value", "", "", "", "", "", "", "", "", "", -1, -1, -1, -1, -1, -1, -1, -1, -1, -1);

			Exp.Export export = NewExport();
			Assert.IsTrue(export.Authenticate("ws.manager", "secret"));
			Assert.IsTrue(export.ConnectToProject(projectId));
			Exp.IncidentData.IncidentRow incident = export.RetrieveIncidentById(incidentId).Incident[0];
			Assert.AreEqual("WS Incident", incident.Name);
			Assert.AreEqual("New", incident.IncidentStatusName);
			Assert.AreEqual(runStepId, incident.TestRunStepId);
			Assert.AreEqual("Job ws.tester", incident.OpenerName);
			Assert.AreEqual("Job ws.manager", incident.OwnerName);
			Assert.AreEqual("ws value", new CustomProperty().RetrieveByArtifactId(projectId, incidentId, ArtifactType.Incident).ArtifactCustomProperty[0]["Text01"]);
			DataSets.TestCaseData coverage = new TestCase().RetrieveCoveredByRequirementId(0, projectId, requirementId);
			Assert.AreEqual(1, coverage.TestCase.Count);
			Assert.AreEqual(testCaseId, coverage.TestCase[0].TestCaseId);
			Assert.AreEqual(linkedId, new TestCase().RetrieveByIdWithSteps(0, testCaseId).TestStep[1].LinkedTestCaseId);
		}

		/// <summary>Export as the synchronisation service does it: server time before logging in, the project list, the incidents
		/// new since then, and a status change sent back through Import, which needs the original status the DataSet carries</summary>
		[Test]
		public void _02_ExportAsTheServiceUsesIt()
		{
			//The query drops the seconds' fraction: one second apart from incidents made before
			InternalRoutines.Wait(1);
			Exp.Export export = NewExport();
			DateTime since = export.RetrieveServerDateTime();
			Assert.Less(Math.Abs((DateTime.Now - since).TotalMinutes), 1);
			Assert.IsTrue(export.Authenticate("ws.manager", "secret"));
			Exp.ProjectData projects = export.RetrieveProjectList();
			Assert.AreEqual(1, projects.Project.Count);
			Assert.AreEqual("Web Services", projects.Project[0].Name);
			Assert.IsTrue(export.ConnectToProject(projectId));
			Imp.Import import = NewImport();
			import.Authenticate("ws.manager", "secret");
			import.ConnectToProject(projectId);
			int incidentId = import.AddIncident(-1, -1, -1, -1, "WS Since", "", "", -1, -1, -1, DateTime.Now, false);
			Exp.IncidentData news = export.RetrieveNewIncidents(since);
			Assert.AreEqual(1, news.Incident.Count);
			Assert.AreEqual(incidentId, news.Incident[0].IncidentId);

			//Closed as the service closes it: first status of the project that is not open
			DataRow closed = import.RetrieveIncidentStatuses().IncidentStatus.Select("OpenStatusYn = 'N'", "Name")[0];
			Imp.IncidentData incident = import.RetrieveIncidentById(incidentId);
			incident.Incident[0].IncidentStatusId = (int)closed["IncidentStatusId"];
			incident.Incident[0].ClosedDate = DateTime.Now;
			import.UpdateIncident(incident);
			Exp.IncidentData.IncidentRow updated = export.RetrieveIncidentById(incidentId).Incident[0];
			Assert.AreEqual("Closed", updated.IncidentStatusName);
			Assert.IsFalse(updated.IsClosedDateNull());
			DataRow[] change = new History().RetrieveByArtifactId(incidentId, ArtifactType.Incident).ArtifactHistory.Select("FieldName = 'IncidentStatusId'");
			Assert.AreEqual(1, change.Length);
			Assert.AreEqual("New>Closed", change[0]["OldValue"] + ">" + change[0]["NewValue"]);
			Assert.AreEqual(managerId, change[0]["ChangerId"]);
		}

		/// <summary>Calls before Authenticate, calls before ConnectToProject, and connections the role does not allow</summary>
		[Test]
		public void _03_RefusedCalls()
		{
			Refused(NotAuthenticated, () => NewImport().ConnectToProject(projectId));
			Refused(NotAuthenticated, () => NewExport().RetrieveNewIncidents(DateTime.Now));

			LinkingImport import = NewImport();
			Exp.Export export = NewExport();
			import.Authenticate("ws.manager", "secret");
			export.Authenticate("ws.manager", "secret");
			Refused(NotConnected, () => import.AddIncident(-1, -1, -1, -1, "Refused", "", "", -1, -1, -1, DateTime.Now, false));
			Refused(NotConnected, () => export.RetrieveIncidentById(1));

			//A tester may export but not import; a refused connection leaves the session unconnected
			import.Authenticate("ws.tester", "secret");
			Assert.IsFalse(import.ConnectToProject(projectId));
			Refused(NotConnected, () => import.RetrieveIncidentStatuses());
			export.Authenticate("ws.tester", "secret");
			Assert.IsTrue(export.ConnectToProject(projectId));
			export.Authenticate("ws.observer", "secret");
			Assert.IsFalse(export.ConnectToProject(projectId));
			Refused(NotConnected, () => export.RetrieveNewIncidents(DateTime.Now));

			export.Disconnect();
			Refused(NotAuthenticated, () => export.ConnectToProject(projectId));
		}
	}
}
