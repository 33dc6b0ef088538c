using System;
using System.Collections;
using System.Data;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// My Page, the project home, the user's own profile and user administration, through the business calls
	/// their pages make
	/// </summary>
	[TestFixture]
	public class ProjectJobsTest : JobsTestBase
	{
		/// <summary>My Page lists my projects, my open incidents and my test cases; choosing a project reads my role</summary>
		[Test]
		public void _01_MyPageListsMyProjectsIncidentsAndTestCases()
		{
			int projectId = NewProject("Jobs My Page");
			int userId = NewUser("jobs.mypage", projectId, Project.ProjectRoleDeveloper);
			int incidentId = new Incident().Insert(projectId, -1, -1, 1, userId, -1, "Mine", "Owned by me", "", -1, -1, -1, -1, -1, NullParameterDateTime);
			new TestCase().Insert(1, projectId, -1, 1, userId, "My test", "", true);

			ProjectData projects = new Project().RetrieveForUser(userId);
			Assert.AreEqual(1, projects.Project.Count);
			Assert.AreEqual("Jobs My Page", projects.Project[0].Name);
			IncidentData incidents = new Incident().RetrieveOpenByOwnerId(userId);
			Assert.AreEqual(1, incidents.Incident.Count);
			Assert.AreEqual(incidentId, incidents.Incident[0].IncidentId);
			DataSets.TestCaseData testCases = new TestCase().RetrieveByOwnerId(userId);
			Assert.AreEqual(1, testCases.TestCase.Count);
			Assert.AreEqual("My test", testCases.TestCase[0].Name);

			Assert.AreEqual("Developer", new Project().RetrieveUserMembershipById(projectId, userId).ProjectUser[0].ProjectRoleName);
			new User().UpdateLastOpenedProject(userId, projectId);
			Assert.AreEqual(projectId, new User().RetrieveById(userId).User[0].LastOpenedProjectId);
		}

		/// <summary>A second membership of the same user in the same project is refused with its own exception</summary>
		[Test]
		public void _02_DuplicateMembershipIsRefused()
		{
			int projectId = NewProject("Jobs Membership");
			int userId = NewUser("jobs.member", projectId, Project.ProjectRoleTester);
			Assert.Throws<ProjectDuplicateMembershipRecordException>(() => new Project().InsertUserMembership(userId, projectId, Project.ProjectRoleManager));
			Assert.AreEqual(Project.ProjectRoleTester, new Project().RetrieveUserMembershipById(projectId, userId).ProjectUser[0].ProjectRoleId);
		}

		/// <summary>The administrator creates a user, finds it in the list, edits it; a user name in use is refused</summary>
		[Test]
		public void _03_AdministratorCreatesAndEditsUsers()
		{
			User user = new User();
			int userId = NewUser("jobs.admin.new", -1, -1);
			Assert.AreEqual("Job jobs.admin.new", user.RetrieveById(userId).User[0].FullName);
			Assert.IsTrue(user.Authenticate("JOBS.ADMIN.NEW", "secret"));
			Hashtable filters = new Hashtable();
			filters["UserName"] = "jobs.admin";
			Assert.AreEqual(1, user.Retrieve(filters).User.Count);

			//The same name in another case is the same name
			Assert.Throws<UserDuplicateUserNameException>(() => user.Insert("Other", "", "User", "Jobs.Admin.New", "o@example.com", "x", false, true));
			int otherId = NewUser("jobs.admin.other", -1, -1);
			UserData other = user.RetrieveById(otherId);
			other.User[0].UserName = "jobs.admin.new";
			Assert.Throws<UserDuplicateUserNameException>(() => user.Update(other));

			//Deactivated, the user can no longer log in
			other = user.RetrieveById(otherId);
			other.User[0].ActiveYn = "N";
			user.Update(other);
			Assert.IsFalse(user.Authenticate("jobs.admin.other", "secret"));
		}

		/// <summary>A user edits the profile and changes the password, giving the current one</summary>
		[Test]
		public void _04_UserChangesOwnProfileAndPassword()
		{
			User user = new User();
			int userId = NewUser("jobs.profile", -1, -1);
			UserData profile = user.RetrieveById(userId);
			profile.User[0].FirstName = "Jo";
			profile.User[0].MiddleInitial = "Q";
			profile.User[0].EmailAddress = "jo@example.com";
			user.Update(profile);
			profile = user.RetrieveById(userId);
			Assert.AreEqual("Jo Q jobs.profile", profile.User[0].FullName);
			Assert.AreEqual("jo@example.com", profile.User[0].EmailAddress);

			Assert.Throws<UserOldPasswordIncorrectException>(() => user.ChangePassword(userId, "wrong", "newer"));
			user.ChangePassword(userId, "secret", "newer");
			Assert.IsFalse(user.Authenticate("jobs.profile", "secret"));
			Assert.IsTrue(user.Authenticate("jobs.profile", "newer"));
		}

		/// <summary>The project home shows its owners, open issues, incidents by status and priority (all
		/// releases or one), requirements by scope and importance, incidents per requirement, test status and runs</summary>
		[Test]
		public void _05_ProjectHomeSummarisesTheProject()
		{
			int projectId = NewProject("Jobs Project Home");
			int userId = NewUser("jobs.owner", projectId, Project.ProjectRoleProjectOwner);
			int releaseId = new Release().Insert(projectId, userId, "Home", "", "1.0", -1, true);
			Incident incident = new Incident();
			int critical = incident.RetrieveIncidentPriorities(projectId, true).IncidentPriority[0].PriorityId;
			int issue = (int)incident.RetrieveIncidentTypes(projectId, true).IncidentType.Select("Name = 'Issue'")[0]["IncidentTypeId"];
			incident.Insert(projectId, critical, -1, userId, -1, -1, "Late", "", "", releaseId, -1, -1, issue, -1, NullParameterDateTime);
			incident.Insert(projectId, -1, -1, userId, -1, -1, "Typo", "", "", -1, -1, -1, -1, -1, NullParameterDateTime);

			//A critical requirement's test case fails in a run, with an incident on its step
			int requirementId = new Requirement().Insert(userId, projectId, releaseId, -1, 1, userId, 1, "Printing", "");
			TestCase testCase = new TestCase();
			int testCaseId = testCase.Insert(userId, projectId, -1, userId, -1, "Print", "", true);
			testCase.InsertStep(userId, testCaseId, -1, "Print", "Printed", "");
			DataSets.TestCaseData covered = testCase.RetrieveCoveredByRequirementId(0, projectId, requirementId);
			testCase.AddCoverage(testCaseId, testCase.RetrieveAvailableByRequirementId(0, projectId, requirementId), covered);
			testCase.SaveCoverage(projectId, requirementId, covered);
			TestRun testRun = new TestRun();
			TestRunData run = testRun.CreateFromTestCase(userId, projectId, releaseId, new ArrayList { testCaseId });
			run.TestRunStep[0].ExecutionStatusId = ExecutionStatus.Failed;
			testRun.UpdateExecutionStatus(run, 0, DateTime.Now);
			testRun.Save(run, projectId);
			int stepId = testRun.RetrieveByIdWithSteps(run.TestRun[0].TestRunId).TestRunStep[0].TestRunStepId;
			incident.Insert(projectId, -1, -1, userId, -1, stepId, "Paper jam", "", "", releaseId, -1, -1, -1, -1, NullParameterDateTime);

			Assert.AreEqual("Job jobs.owner", new User().RetrieveOwnersByProjectId(projectId).User.Select("UserId = " + userId)[0]["FullName"]);
			Assert.AreEqual("Late", Column(incident.RetrieveOpenIssues(projectId, -1, 5).Incident, "Name"));
			DataRow fresh = incident.RetrieveProjectSummary(projectId, -1, -1).Tables["IncidentSummary"].Select("IncidentStatusName = 'New'")[0];
			Assert.AreEqual("1,2,3", fresh[critical.ToString()] + "," + fresh["None"] + "," + fresh["Total"]);
			Assert.AreEqual(2, incident.RetrieveProjectSummary(projectId, -1, releaseId).Tables["IncidentSummary"].Select("IncidentStatusName = 'New'")[0]["Total"]);
			DataRow requested = new Requirement().RetrieveProjectSummary(projectId, releaseId).Tables["RequirementSummary"].Rows.Find(1);
			Assert.AreEqual("Requested,1,1", requested["ScopeLevelName"] + "," + requested["1"] + "," + requested["Total"]);
			DataRow counts = new Requirement().RetrieveIncidentCount(projectId, -1).Tables["RequirementIncidentCount"].Rows[0];
			Assert.AreEqual("Printing,1,1", counts["Name"] + "," + counts["IncidentOpenCount"] + "," + counts["IncidentTotalCount"]);
			//A second incident on the same step counts once more, not once per pair
			incident.Insert(projectId, -1, -1, userId, -1, stepId, "Paper jam again", "", "", releaseId, -1, -1, -1, -1, NullParameterDateTime);
			counts = new Requirement().RetrieveIncidentCount(projectId, -1).Tables["RequirementIncidentCount"].Rows[0];
			Assert.AreEqual("2,2", counts["IncidentOpenCount"] + "," + counts["IncidentTotalCount"]);
			DataRow status = testCase.RetrieveExecutionStatusSummary(projectId, -1).Tables["ExecutionStatusSummary"].Rows[0];
			Assert.AreEqual("Failed,1", status["ExecutionStatusName"] + "," + status["StatusCount"]);
			DataRow daily = testRun.RetrieveDailyCount(projectId, 5, releaseId).Tables["TestRunDailyCount"].Rows[0];
			Assert.AreEqual(DateTime.Today + ",1", daily["ExecutionDate"] + "," + daily["ExecutionCount"]);
			Assert.AreEqual(1, testRun.CountByRelease(releaseId));

			//With the release chosen, a test case run twice in it counts once, by its latest run
			Release release = new Release();
			ReleaseData mapped = release.RetrieveMappedByTestCaseId(projectId, testCaseId);
			release.AddCoverage(releaseId, release.RetrieveAvailableByTestCaseId(projectId, testCaseId), mapped);
			release.SaveTestCoverage(projectId, testCaseId, mapped);
			run = testRun.CreateFromTestCase(userId, projectId, releaseId, new ArrayList { testCaseId });
			run.TestRunStep[0].ExecutionStatusId = ExecutionStatus.Passed;
			testRun.UpdateExecutionStatus(run, 0, DateTime.Now.AddMinutes(1));
			testRun.Save(run, projectId);
			DataTable summary = testCase.RetrieveExecutionStatusSummary(projectId, releaseId).Tables["ExecutionStatusSummary"];
			Assert.AreEqual("0,1", summary.Select("ExecutionStatusId = " + ExecutionStatus.Failed)[0]["StatusCount"] + "," + summary.Select("ExecutionStatusId = " + ExecutionStatus.Passed)[0]["StatusCount"]);
		}
	}
}
