using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// The requirements tree and the requirement details and coverage, through the business calls their
	/// pages make, and the indent-level arithmetic the tree rests on
	/// </summary>
	[TestFixture]
	public class RequirementJobsTest : JobsTestBase
	{
		/// <summary>An indent level counts each three-letter segment in base 26, carrying into the next letter</summary>
		[Test]
		public void _01_IndentLevelArithmetic()
		{
			Assert.AreEqual("ABA", HierarchicalList.IncrementIndentLevel("AAZ"));
			Assert.AreEqual("AAABAA", HierarchicalList.IncrementIndentLevel("AAAAZZ"));
			Assert.AreEqual("AAZ", HierarchicalList.DecrementIndentLevel("ABA"));
			Assert.AreEqual("AAEAAAAAC", HierarchicalList.ReplaceIndentLevelBase("AABAAC", "AAB", "AAEAAA"));
		}

		/// <summary>Requirements are added at the end and before a checked one, indented under the one above,
		/// moved with their children, outdented and deleted, the tree renumbering as it goes</summary>
		[Test]
		public void _02_TreeIsBuiltIndentedMovedAndDeleted()
		{
			int projectId = NewProject("Jobs Requirements");
			int userId = NewUser("jobs.analyst", projectId, Project.ProjectRoleManager);
			Requirement requirement = new Requirement();
			int a = requirement.Insert(userId, projectId, -1, -1, 1, userId, -1, "A", "");
			int c = requirement.Insert(userId, projectId, -1, -1, 1, userId, -1, "C", "");
			int b = requirement.Insert(userId, projectId, -1, c, 1, userId, -1, "B", "");
			RequirementData tree = requirement.Retrieve(userId, projectId);
			Assert.AreEqual("A,B,C", Column(tree.Requirement, "Name"));
			Assert.AreEqual("AAA,AAB,AAC", Column(tree.Requirement, "IndentLevel"));

			requirement.Indent(userId, projectId, b);
			tree = requirement.Retrieve(userId, projectId);
			Assert.AreEqual("AAA,AAAAAA,AAB", Column(tree.Requirement, "IndentLevel"));
			Assert.AreEqual("Y,N,N", Column(tree.Requirement, "SummaryYn"));

			requirement.Move(userId, projectId, a, -1);
			tree = requirement.Retrieve(userId, projectId);
			Assert.AreEqual("C,A,B", Column(tree.Requirement, "Name"));
			Assert.AreEqual("AAA,AAB,AABAAA", Column(tree.Requirement, "IndentLevel"));

			requirement.Outdent(userId, projectId, b);
			requirement.Delete(userId, projectId, c);
			tree = requirement.Retrieve(userId, projectId);
			Assert.AreEqual("A,B", Column(tree.Requirement, "Name"));
			Assert.AreEqual("AAA,AAB", Column(tree.Requirement, "IndentLevel"));
			Assert.AreEqual("N,N", Column(tree.Requirement, "SummaryYn"));

			//Another user, with no navigation rows yet, adds at the end
			int otherId = NewUser("jobs.analyst.other", projectId, Project.ProjectRoleManager);
			int d = requirement.Insert(otherId, projectId, -1, -1, 1, otherId, -1, "D", "");
			Assert.AreEqual("A,B,D", Column(requirement.Retrieve(userId, projectId).Requirement, "Name"));

			//Deleting an expanded summary requirement outdents its children in their order
			requirement.Indent(userId, projectId, b);
			requirement.Indent(userId, projectId, d);
			Assert.AreEqual("AAA,AAAAAA,AAAAAB", Column(requirement.Retrieve(userId, projectId).Requirement, "IndentLevel"));
			requirement.Delete(userId, projectId, a);
			tree = requirement.Retrieve(userId, projectId);
			Assert.AreEqual("B,D", Column(tree.Requirement, "Name"));
			Assert.AreEqual("AAA,AAB", Column(tree.Requirement, "IndentLevel"));
		}

		/// <summary>A test case is added to a requirement's coverage and the requirement counts it</summary>
		[Test]
		public void _03_CoverageIsAddedAndCounted()
		{
			int projectId = NewProject("Jobs Coverage");
			int requirementId = new Requirement().Insert(1, projectId, -1, -1, 1, 1, -1, "Covered", "");
			TestCase testCase = new TestCase();
			int testCaseId = testCase.Insert(1, projectId, -1, 1, -1, "Covering test", "", true);

			DataSets.TestCaseData available = testCase.RetrieveAvailableByRequirementId(0, projectId, requirementId);
			DataSets.TestCaseData covered = testCase.RetrieveCoveredByRequirementId(0, projectId, requirementId);
			Assert.AreEqual(0, covered.TestCase.Count);
			testCase.AddCoverage(testCaseId, available, covered);
			testCase.SaveCoverage(projectId, requirementId, covered);

			Assert.AreEqual("Covering test", Column(testCase.RetrieveCoveredByRequirementId(0, projectId, requirementId).TestCase, "Name"));
			Assert.AreEqual(0, testCase.RetrieveAvailableByRequirementId(0, projectId, requirementId).TestCase.Count);
			Assert.AreEqual(1, new Requirement().RetrieveById(1, projectId, requirementId).Requirement[0].CoverageCountTotal);
			Assert.AreEqual("Covered", Column(new Requirement().RetrieveCoveredByTestCaseId(0, projectId, testCaseId).Requirement, "Name"));
		}
	}
}
