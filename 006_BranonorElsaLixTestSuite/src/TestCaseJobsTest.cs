using System;
using System.Collections;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// The test case tree, the test case details and steps, test execution and the test run details,
	/// through the business calls their pages make
	/// </summary>
	[TestFixture]
	public class TestCaseJobsTest : JobsTestBase
	{
		private TestCase testCase = new TestCase();

		/// <summary>Folders come with a default test case; test cases are added, collapsed, moved between folders,
		/// mapped to a release and listed by it</summary>
		[Test]
		public void _01_TreeOfFoldersAndTestCases()
		{
			int projectId = NewProject("Jobs Test Case Tree");
			int userId = NewUser("jobs.designer", projectId, Project.ProjectRoleTester);
			int folder = testCase.InsertFolder(userId, projectId, -1, userId, -1, "Folder", "");
			DataSets.TestCaseData tree = testCase.Retrieve(userId, projectId, null);
			Assert.AreEqual("Folder,Default Test Case", Column(tree.TestCase, "Name"));
			int inside = testCase.Insert(userId, projectId, tree.TestCase[1].TestCaseId, userId, -1, "Inside", "", true);
			int last = testCase.Insert(userId, projectId, -1, userId, -1, "Last", "", true);
			tree = testCase.Retrieve(userId, projectId, null);
			Assert.AreEqual("Folder,Inside,Default Test Case,Last", Column(tree.TestCase, "Name"));
			Assert.AreEqual("AAA,AAAAAA,AAAAAB,AAAAAC", Column(tree.TestCase, "IndentLevel"));

			testCase.Collapse(userId, projectId, folder);
			Assert.AreEqual("Folder", Column(testCase.Retrieve(userId, projectId, null).TestCase, "Name"));
			testCase.Expand(userId, projectId, folder);

			int second = testCase.InsertFolder(userId, projectId, -1, userId, -1, "Second", "");
			int secondDefault = testCase.RetrieveChildren(userId, projectId, "AAB", false).TestCase[0].TestCaseId;
			testCase.Move(userId, projectId, last, secondDefault);
			tree = testCase.Retrieve(userId, projectId, null);
			Assert.AreEqual("Folder,Inside,Default Test Case,Second,Last,Default Test Case", Column(tree.TestCase, "Name"));
			Assert.AreEqual("AAA,AAAAAA,AAAAAB,AAB,AABAAA,AABAAB", Column(tree.TestCase, "IndentLevel"));

			//The test case's release selector maps it to a release; the tree filtered by the release shows it in its folders
			Release release = new Release();
			int releaseId = release.Insert(projectId, userId, "Mapped", "", "1.0", -1, true);
			ReleaseData mapped = release.RetrieveMappedByTestCaseId(projectId, inside);
			release.AddCoverage(releaseId, release.RetrieveAvailableByTestCaseId(projectId, inside), mapped);
			release.SaveTestCoverage(projectId, inside, mapped);
			Assert.AreEqual("Mapped", Column(release.RetrieveMappedByTestCaseId(projectId, inside).Release, "Name"));
			Assert.AreEqual("Folder,Inside,Second", Column(testCase.RetrieveByReleaseId(userId, projectId, releaseId, null).TestCase, "Name"));

			//Another tester, with no navigation rows yet, adds at the end; collapsing a folder gives it rows for that
			//folder alone, and a folder added at the top renumbers rows it has and rows it has not
			int otherId = NewUser("jobs.designer.other", projectId, Project.ProjectRoleTester);
			testCase.Insert(otherId, projectId, -1, otherId, -1, "End", "", true);
			testCase.Collapse(otherId, projectId, second);
			testCase.Expand(otherId, projectId, second);
			testCase.InsertFolder(otherId, projectId, folder, otherId, -1, "Top", "");
			tree = testCase.Retrieve(userId, projectId, null);
			Assert.AreEqual("Top,Default Test Case,Folder,Inside,Default Test Case,Second,Last,Default Test Case,End", Column(tree.TestCase, "Name"));
			Assert.AreEqual("AAA,AAAAAA,AAB,AABAAA,AABAAB,AAC,AACAAA,AACAAB,AACAAC", Column(tree.TestCase, "IndentLevel"));
		}

		/// <summary>Steps are added at the end and at a place, linked to another test case, moved and deleted,
		/// keeping their positions in order; an edit of the test case is kept in its history</summary>
		[Test]
		public void _02_StepsAreAddedLinkedMovedAndDeleted()
		{
			int projectId = NewProject("Jobs Test Steps");
			int userId = NewUser("jobs.author", projectId, Project.ProjectRoleTester);
			int testCaseId = testCase.Insert(userId, projectId, -1, userId, -1, "Login", "", true);
			int calledId = testCase.Insert(userId, projectId, -1, userId, -1, "Open browser", "", true);
			int name = testCase.InsertStep(userId, testCaseId, -1, "Enter name", "Name shown", "");
			testCase.InsertStep(userId, testCaseId, -1, "Enter password", "Masked", "secret");
			int open = testCase.InsertStep(userId, testCaseId, 1, "Open page", "Page shown", "");
			testCase.InsertLink(userId, testCaseId, -1, calledId);
			DataSets.TestCaseData steps = testCase.RetrieveByIdWithSteps(userId, testCaseId);
			Assert.AreEqual("Open page,Enter name,Enter password,Call", Column(steps.TestStep, "Description"));
			Assert.AreEqual("1,2,3,4", Column(steps.TestStep, "Position"));
			Assert.AreEqual("Open browser", steps.TestStep[3].LinkedTestCaseName);

			testCase.MoveStepDown(userId, testCaseId, open);
			Assert.AreEqual("Enter name,Open page,Enter password,Call", Column(testCase.RetrieveByIdWithSteps(userId, testCaseId).TestStep, "Description"));
			testCase.MoveStepUp(userId, testCaseId, open);
			Assert.Throws<TestStepMovingException>(() => testCase.MoveStepUp(userId, testCaseId, open));
			testCase.DeleteStep(userId, testCaseId, name);
			steps = testCase.RetrieveByIdWithSteps(userId, testCaseId);
			Assert.AreEqual("Open page,Enter password,Call", Column(steps.TestStep, "Description"));
			Assert.AreEqual("1,2,3", Column(steps.TestStep, "Position"));

			DataSets.TestCaseData details = testCase.RetrieveById(userId, projectId, testCaseId);
			details.TestCase[0].Name = "Log in";
			details.TestCase[0].OwnerId = userId;
			testCase.Update(details, userId);
			Assert.AreEqual("Job jobs.author", testCase.RetrieveById(userId, projectId, testCaseId).TestCase[0].OwnerName);
			Assert.AreEqual(1, new History().RetrieveByArtifactId(testCaseId, ArtifactType.TestCase).ArtifactHistory.Select("FieldName = 'Name' AND OldValue = 'Login' AND NewValue = 'Log in'").Length);
		}

		/// <summary>A test run made from a test case is executed step by step, an incident is logged on the
		/// failed step, and saving it rolls the failure up to the test case, its folder and the covered requirement</summary>
		[Test]
		public void _03_TestRunIsSavedAndRolledUp()
		{
			int projectId = NewProject("Jobs Test Runs");
			int testerId = NewUser("jobs.runner", projectId, Project.ProjectRoleTester);
			int folder = testCase.InsertFolder(testerId, projectId, -1, testerId, -1, "Suite", "");
			int testCaseId = testCase.Insert(testerId, projectId, -1, testerId, -1, "Checkout", "", true);
			testCase.InsertStep(testerId, testCaseId, -1, "Add to basket", "Basket shows it", "");
			testCase.InsertStep(testerId, testCaseId, -1, "Pay", "Receipt", "Card 4111");
			int requirementId = new Requirement().Insert(testerId, projectId, -1, -1, 1, testerId, -1, "Buying", "");
			DataSets.TestCaseData covered = testCase.RetrieveCoveredByRequirementId(0, projectId, requirementId);
			testCase.AddCoverage(testCaseId, testCase.RetrieveAvailableByRequirementId(0, projectId, requirementId), covered);
			testCase.SaveCoverage(projectId, requirementId, covered);
			int releaseId = new Release().Insert(projectId, testerId, "Release", "", "1.0", -1, true);

			TestRun testRun = new TestRun();
			TestRunData run = testRun.CreateFromTestCase(testerId, projectId, releaseId, new ArrayList { testCaseId });
			Assert.AreEqual(1, run.TestRun.Count);
			Assert.AreEqual("Add to basket,Pay", Column(run.TestRunStep, "Description"));
			run.TestRunStep[0].ExecutionStatusId = ExecutionStatus.Passed;
			run.TestRunStep[1].ExecutionStatusId = ExecutionStatus.Failed;
			run.TestRunStep[1].ActualResult = "Card refused";
			testRun.UpdateExecutionStatus(run, 0, DateTime.Now);
			Assert.AreEqual(ExecutionStatus.Failed, run.TestRun[0].ExecutionStatusId);
			TestRunData.LinkedIncidentRow linked = run.LinkedIncident.NewLinkedIncidentRow();
			linked.TestRunStepRow = run.TestRunStep[1];
			linked.Name = "Payment fails";
			linked.IncidentTypeId = new Incident().GetDefaultIncidentType(projectId);
			linked.SetPriorityIdNull();
			linked.SetSeverityIdNull();
			run.LinkedIncident.AddLinkedIncidentRow(linked);
			testRun.Save(run, projectId);

			DataSets.TestCaseData tree = testCase.Retrieve(testerId, projectId, null);
			Assert.AreEqual(folder, tree.TestCase[0].TestCaseId);
			Assert.AreEqual(TestCase.ExecutionStatusFailed, tree.TestCase[0].ExecutionStatusId);
			Assert.AreEqual(TestCase.ExecutionStatusFailed, tree.TestCase.FindByTestCaseId(testCaseId).ExecutionStatusId);
			RequirementData requirement = new Requirement().RetrieveById(testerId, projectId, requirementId);
			Assert.AreEqual(1, requirement.Requirement[0].CoverageCountFailed);

			//The run's details page
			TestRunData details = testRun.RetrieveByIdWithSteps(run.TestRun[0].TestRunId);
			Assert.AreEqual("Passed,Failed", Column(details.TestRunStep, "ExecutionStatusName"));
			Assert.AreEqual("Card refused", details.TestRunStep[1].ActualResult);
			Assert.AreEqual(1, testRun.RetrieveByTestCaseId(testCaseId, 1, 15).TestRun.Count);
			IncidentData incident = new Incident().RetrieveByTestRunStepId(details.TestRunStep[1].TestRunStepId);
			Assert.AreEqual("Payment fails", incident.Incident[0].Name);
			Assert.AreEqual(testerId, incident.Incident[0].OpenerId);
		}
	}
}
