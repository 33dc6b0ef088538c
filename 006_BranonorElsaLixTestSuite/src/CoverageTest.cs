using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
    /// <summary>
    /// Tests the Requirements Coverage related functionality
    /// </summary>
    [TestFixture]
    [ElsaLixConfiguration("http://spira.example/SpiraInternal", "testuser", "PASSWORD_PLACEHOLDER", 6, 9)]
    public class CoverageTest: DataAccess
    {
        /// <summary>
        /// All tests share this project, and the fixed counts asserted below assume its seeded data
        /// is unchanged apart from what this fixture adds.
        /// </summary>
        private const int PROJECT_ID = 1;
        private const int USER_ID_FRED_BLOGGS = 2;
        private const int USER_ID_JOE_SMITH = 3;

        /// <summary>
        /// The fields are static so that state such as new IDs and retrieved datasets carries from
        /// one numbered test to the next. The tests only pass when run in name order, _01 to _13
        /// and then _XX.
        /// </summary>
        protected static Requirement requirement;
        protected static TestCase testCase;
        protected static Release release;

        protected static RequirementData requirementDataSet;
        protected static ReleaseData releaseDataSet;
        protected static TestCaseData testCaseDataSet;
        protected static TestCaseData availableTestCaseDataSet;
        protected static TestCaseData coveredTestCaseDataSet;
        protected static RequirementData availableRequirementDataSet;
        protected static RequirementData coveredRequirementDataSet;
        protected static ReleaseData availableReleaseDataSet;
        protected static ReleaseData mappedReleaseDataSet;

        protected static int testCaseId;
        protected static int requirementId;
        protected static int releaseId;
        /// <summary>
        /// This is the highest history ID that existed before the fixture ran. _XX_CleanUp deletes
        /// every history row above it.
        /// </summary>
        protected static int lastArtifactHistoryId;

        [TestFixtureSetUp]
        public void Init()
        {
            //Create an instance of the business objects
            requirement = new Requirement();
            testCase = new TestCase();
            release = new Release();

            //Get the last artifact history Id
            History history = new History();
            // This must be read before any test writes history. Otherwise rows created by this
            // fixture would fall at or below the mark and survive the cleanup.
            lastArtifactHistoryId = history.RetrieveLatest();
        }


        #region Requirements Coverage Tests

        /// <summary>
        /// Later tests depend on requirementId and testCaseId, which are only set here.
        /// </summary>
        [Test, ElsaLixCase(16)]
        public void _01_CreateTestAndRequirement()
        {
            //First create a user story for a project
            requirementId = requirement.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, -1, 1, 2, -1, "Test Requirement for Coverage", "");

            //Create a test case for a project (ID 1)
            testCaseId = testCase.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, 2, 2, "Sample Test Case for Coverage", "", true);

            //First lets retrieve the user story and validate it
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            Assert.AreEqual(requirementId, requirementDataSet.Requirement[0].RequirementId);

            //Now lets retrieve the test case and validate it
            testCaseDataSet = testCase.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            Assert.AreEqual(testCaseId, testCaseDataSet.TestCase[0].TestCaseId);

            //Validate that there are currently no test cases linked to the user story
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountTotal);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountPassed);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountFailed);
        }

        /// <summary>
        /// Adds some test cases to a user story's coverage
        /// </summary>
        [Test, ElsaLixCase(35)]
        public void _02_AddTestCoverageToRequirement()
        {
            //First we need to get the available and covered test case dataSet
            availableTestCaseDataSet = testCase.RetrieveAvailableByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            coveredTestCaseDataSet = testCase.RetrieveCoveredByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // There are 17 test cases: 16 seeded ones plus the one just created. None are linked
            // yet, so all are available.
            Assert.AreEqual(17, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(0, coveredTestCaseDataSet.TestCase.Count);

            //Now add a few of the artifacts to the coverage
            testCase.AddCoverage(testCaseId, availableTestCaseDataSet, coveredTestCaseDataSet);
            testCase.AddCoverage(2, availableTestCaseDataSet, coveredTestCaseDataSet);
            testCase.AddCoverage(3, availableTestCaseDataSet, coveredTestCaseDataSet);

            //Now save the coverage mappings
            testCase.SaveCoverage(1, requirementId, coveredTestCaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableTestCaseDataSet = testCase.RetrieveAvailableByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            coveredTestCaseDataSet = testCase.RetrieveCoveredByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // After linking 3 of the 17 test cases, 17 - 3 = 14 remain available.
            Assert.AreEqual(14, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(3, coveredTestCaseDataSet.TestCase.Count);

            //Validate the coverage count in the user story
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            Assert.AreEqual(3, requirementDataSet.Requirement[0].CoverageCountTotal);
            // Two passed: the new test case has never been run, so the passes come from seeded
            // test cases 2 and 3, and none of the three has failed.
            Assert.AreEqual(2, requirementDataSet.Requirement[0].CoverageCountPassed);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountFailed);
        }

        /// <summary>
        /// Modifies the test cases in a user story's coverage
        /// </summary>
        [Test, ElsaLixCase(36)]
        public void _03_ModifyTestCoverageOfRequirement()
        {
            //First we need to get the available and covered test case dataSet
            availableTestCaseDataSet = testCase.RetrieveAvailableByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // Both sets are loaded again from the database, so this test starts from what _02
            // saved and not from its in-memory sets.
            coveredTestCaseDataSet = testCase.RetrieveCoveredByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);

            //Now remove two artifacts from the coverage, and add one
            testCase.RemoveCoverage(2, coveredTestCaseDataSet, availableTestCaseDataSet);
            testCase.RemoveCoverage(3, coveredTestCaseDataSet, availableTestCaseDataSet);
            testCase.AddCoverage(4, availableTestCaseDataSet, coveredTestCaseDataSet);

            //Now save the coverage mappings
            testCase.SaveCoverage(1, requirementId, coveredTestCaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableTestCaseDataSet = testCase.RetrieveAvailableByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            coveredTestCaseDataSet = testCase.RetrieveCoveredByRequirementId(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // Removing 2 and 3 and adding 4 leaves 14 + 2 - 1 = 15 available and 3 - 2 + 1 = 2
            // covered.
            Assert.AreEqual(15, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(2, coveredTestCaseDataSet.TestCase.Count);
            // Covered rows come back in ascending ID order, so seeded ID 4 comes before the newly
            // created test case.
            Assert.AreEqual(4, coveredTestCaseDataSet.TestCase[0].TestCaseId);
            Assert.AreEqual(testCaseId, coveredTestCaseDataSet.TestCase[1].TestCaseId);

            //Validate the coverage count in the user story
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            Assert.AreEqual(2, requirementDataSet.Requirement[0].CoverageCountTotal);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountPassed);
            // Test cases 2 and 3 were the two passes, so with them gone nothing passes. The one
            // failure comes from the seeded result of test case 4.
            Assert.AreEqual(1, requirementDataSet.Requirement[0].CoverageCountFailed);
        }

        /// <summary>
        /// Adds a bunch of user stories to a test case's coverage
        /// </summary>
        [Test, ElsaLixCase(37)]
        public void _04_AddRequirementsCoverageToTestCase()
        {
            //First we need to get the available and covered user story dataSet
            availableRequirementDataSet = requirement.RetrieveAvailableByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            coveredRequirementDataSet = requirement.RetrieveCoveredByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            // The one covered user story is requirementId, which _02 and _03 linked to this test
            // case. The other 27 are available.
            Assert.AreEqual(27, availableRequirementDataSet.Requirement.Count);
            Assert.AreEqual(1, coveredRequirementDataSet.Requirement.Count);

            //Now add a user story to the coverage
            requirement.AddCoverage(25, availableRequirementDataSet, coveredRequirementDataSet);
            requirement.AddCoverage(26, availableRequirementDataSet, coveredRequirementDataSet);

            //Now save the coverage mappings
            requirement.SaveCoverage(1, testCaseId, coveredRequirementDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableRequirementDataSet = requirement.RetrieveAvailableByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            coveredRequirementDataSet = requirement.RetrieveCoveredByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            // Adding two gives 27 - 2 = 25 available and 1 + 2 = 3 covered.
            Assert.AreEqual(25, availableRequirementDataSet.Requirement.Count);
            Assert.AreEqual(3, coveredRequirementDataSet.Requirement.Count);

            //Validate the coverage count in the user story
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // Linking other user stories to the test case leaves requirementId's own counts as
            // they were after _03.
            Assert.AreEqual(2, requirementDataSet.Requirement[0].CoverageCountTotal);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountPassed);
            Assert.AreEqual(1, requirementDataSet.Requirement[0].CoverageCountFailed);
        }

        /// <summary>
        /// Adds some user stories to a test case's coverage
        /// </summary>
        [Test, ElsaLixCase(38)]
        public void _05_ModifyRequirementsCoverageOfTestCase()
        {
            //First we need to get the available and covered user story dataSet
            availableRequirementDataSet = requirement.RetrieveAvailableByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            coveredRequirementDataSet = requirement.RetrieveCoveredByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);

            //Now remove one user story from the coverage, and add one
            requirement.RemoveCoverage(25, coveredRequirementDataSet, availableRequirementDataSet);
            requirement.AddCoverage(27, availableRequirementDataSet, coveredRequirementDataSet);

            //Now save the coverage mappings
            requirement.SaveCoverage(1, testCaseId, coveredRequirementDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableRequirementDataSet = requirement.RetrieveAvailableByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            coveredRequirementDataSet = requirement.RetrieveCoveredByTestCaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            Assert.AreEqual(25, availableRequirementDataSet.Requirement.Count);
            Assert.AreEqual(3, coveredRequirementDataSet.Requirement.Count);
            // Rows are sorted by ID, so the two seeded stories come before the newly created one.
            Assert.AreEqual(26, coveredRequirementDataSet.Requirement[0].RequirementId);
            Assert.AreEqual(27, coveredRequirementDataSet.Requirement[1].RequirementId);
            Assert.AreEqual(requirementId, coveredRequirementDataSet.Requirement[2].RequirementId);

            //Validate the coverage count in the user story
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            Assert.AreEqual(2, requirementDataSet.Requirement[0].CoverageCountTotal);
            Assert.AreEqual(0, requirementDataSet.Requirement[0].CoverageCountPassed);
            Assert.AreEqual(1, requirementDataSet.Requirement[0].CoverageCountFailed);
        }

        /// <summary>
        /// Tests the retrieveal of the requirements coverage summary data
        /// </summary>
        [Test, ElsaLixCase(39)]
        public void _06_RetrieveSummaryData()
        {
            //Lets retrieve the coverage summary dataset
            DataSet coverageSummaryDataSet = requirement.RetrieveCoverageSummary(1, -1);
            Assert.AreEqual(4, coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows.Count);
            Assert.AreEqual("Passed", coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[0]["CoverageStatus"]);
            // The Passed figure is fractional, so the column is read as a double and rounded to 2
            // places before comparing with 7.36. An exact comparison would fail on floating-point
            // noise.
            Assert.AreEqual(7.36, Math.Round((double)coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[0]["CoverageCount"], 2));
            Assert.AreEqual("Not Covered", coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[3]["CoverageStatus"]);
            // Row 3 is Not Covered. Its count is compared without a cast, so this check relies on
            // how the boxed column value compares with an integer.
            Assert.AreEqual(14, coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[3]["CoverageCount"]);

            //Now restrict to Requirements of importance 1
            coverageSummaryDataSet = requirement.RetrieveCoverageSummary(1, 1);
            Assert.AreEqual(4, coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows.Count);
            Assert.AreEqual("Passed", coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[0]["CoverageStatus"]);
            Assert.AreEqual(5.17, Math.Round((double)coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[0]["CoverageCount"], 2));
            Assert.AreEqual("Not Covered", coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[3]["CoverageStatus"]);
            Assert.AreEqual(1, coverageSummaryDataSet.Tables["RequirementsCoverage"].Rows[3]["CoverageCount"]);
        }

        /// <summary>
        /// Deletes the test case and user story
        /// </summary>
        [Test, ElsaLixCase(171)]
        public void _07_DeleteTestAndRequirement()
        {
            //First delete the user story and test case
            requirement.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // The user story is deleted before the test case. Both deletes must remove the row,
            // and each check then expects an empty table, not an exception.
            testCase.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);

            //Now lets retrieve the user story and validate it
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            Assert.AreEqual(0, requirementDataSet.Requirement.Count);

            //Now lets retrieve the test case and validate it
            testCaseDataSet = testCase.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            Assert.AreEqual(0, testCaseDataSet.TestCase.Count);
        }

        /// <summary>
        /// Creates a test case for coverage testing and a release
        /// </summary>
        [Test, ElsaLixCase(172)]
        public void _08_CreateTestAndRelease()
        {
            //First create a release for a project
            releaseId = release.Insert(PROJECT_ID, USER_ID_FRED_BLOGGS, "Test Release for Coverage", "", "2.0.0.0", -1, true);

            //Create a test case for a project (ID 1)
            testCaseId = testCase.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, 2, 2, "Sample Test Case for Coverage", "", true);

            //First lets retrieve the release and validate it
            releaseDataSet = release.RetrieveById(releaseId);
            Assert.AreEqual(releaseId, releaseDataSet.Release[0].ReleaseId);

            //Now lets retrieve the test case and validate it
            testCaseDataSet = testCase.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            Assert.AreEqual(testCaseId, testCaseDataSet.TestCase[0].TestCaseId);
        }

        /// <summary>
        /// Adds some test cases to a release's coverage mapping
        /// </summary>
        [Test, ElsaLixCase(173)]
        public void _09_AddTestCoverageToRelease()
        {
            //First we need to get the available and covered test case dataSet
            availableTestCaseDataSet = testCase.RetrieveAvailableByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            coveredTestCaseDataSet = testCase.RetrieveMappedByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            // The test case from _07 is gone, so the count is back to 17: 16 seeded plus the new
            // one.
            Assert.AreEqual(17, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(0, coveredTestCaseDataSet.TestCase.Count);

            //Now add a few of the artifacts to the coverage
            testCase.AddCoverage(testCaseId, availableTestCaseDataSet, coveredTestCaseDataSet);
            testCase.AddCoverage(2, availableTestCaseDataSet, coveredTestCaseDataSet);
            testCase.AddCoverage(3, availableTestCaseDataSet, coveredTestCaseDataSet);

            //Now save the coverage mappings
            testCase.SaveReleaseMapping(1, releaseId, coveredTestCaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableTestCaseDataSet = testCase.RetrieveAvailableByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            coveredTestCaseDataSet = testCase.RetrieveMappedByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            // As with the user story, 17 - 3 = 14 available and 3 mapped.
            Assert.AreEqual(14, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(3, coveredTestCaseDataSet.TestCase.Count);
        }

        /// <summary>
        /// Modifies the test cases in a release's coverage mapping
        /// </summary>
        [Test, ElsaLixCase(174)]
        public void _10_ModifyTestCoverageOfRelease()
        {
            //First we need to get the available and covered test case dataSet
            availableTestCaseDataSet = testCase.RetrieveAvailableByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            coveredTestCaseDataSet = testCase.RetrieveMappedByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);

            //Now remove two artifacts from the coverage, and add one
            testCase.RemoveCoverage(2, coveredTestCaseDataSet, availableTestCaseDataSet);
            testCase.RemoveCoverage(3, coveredTestCaseDataSet, availableTestCaseDataSet);
            testCase.AddCoverage(4, availableTestCaseDataSet, coveredTestCaseDataSet);

            //Now save the coverage mappings
            testCase.SaveReleaseMapping(1, releaseId, coveredTestCaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableTestCaseDataSet = testCase.RetrieveAvailableByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            coveredTestCaseDataSet = testCase.RetrieveMappedByReleaseId(USER_ID_FRED_BLOGGS, PROJECT_ID, releaseId);
            // 14 + 2 - 1 = 15 available and 2 mapped. Rows come back in ascending ID order, so 4
            // is listed before testCaseId.
            Assert.AreEqual(15, availableTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(2, coveredTestCaseDataSet.TestCase.Count);
            Assert.AreEqual(4, coveredTestCaseDataSet.TestCase[0].TestCaseId);
            Assert.AreEqual(testCaseId, coveredTestCaseDataSet.TestCase[1].TestCaseId);
        }

        /// <summary>
        /// Adds a bunch of releases to a test case's coverage mapping
        /// </summary>
        [Test, ElsaLixCase(175)]
        public void _11_AddReleaseCoverageToTestCase()
        {
            //First we need to get the available and mapped release dataSet
            availableReleaseDataSet = release.RetrieveAvailableByTestCaseId(PROJECT_ID, testCaseId);
            mappedReleaseDataSet = release.RetrieveMappedByTestCaseId(PROJECT_ID, testCaseId);
            // The one mapped release is releaseId, linked in _09 and _10. The other 7 are
            // available.
            Assert.AreEqual(7, availableReleaseDataSet.Release.Count);
            Assert.AreEqual(1, mappedReleaseDataSet.Release.Count);

            //Now add some releases to the mapping
            release.AddCoverage(2, availableReleaseDataSet, mappedReleaseDataSet);
            release.AddCoverage(3, availableReleaseDataSet, mappedReleaseDataSet);

            //Now save the coverage mappings
            release.SaveTestCoverage(1, testCaseId, mappedReleaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableReleaseDataSet = release.RetrieveAvailableByTestCaseId(PROJECT_ID, testCaseId);
            mappedReleaseDataSet = release.RetrieveMappedByTestCaseId(PROJECT_ID, testCaseId);
            // Adding releases 2 and 3 gives 7 - 2 = 5 available and 1 + 2 = 3 mapped.
            Assert.AreEqual(5, availableReleaseDataSet.Release.Count);
            Assert.AreEqual(3, mappedReleaseDataSet.Release.Count);
        }

        /// <summary>
        /// Modifies the releases in a test case's coverage mapping
        /// </summary>
        [Test, ElsaLixCase(176)]
        public void _12_ModifyReleaseCoverageOfTestCase()
        {
            //First we need to get the available and mapped release dataSet
            availableReleaseDataSet = release.RetrieveAvailableByTestCaseId(PROJECT_ID, testCaseId);
            mappedReleaseDataSet = release.RetrieveMappedByTestCaseId(PROJECT_ID, testCaseId);

            //Now remove one release from the mapping, and add another
            release.RemoveCoverage(2, mappedReleaseDataSet, availableReleaseDataSet);
            release.AddCoverage(4, availableReleaseDataSet, mappedReleaseDataSet);

            //Now save the coverage mappings
            release.SaveTestCoverage(1, testCaseId, mappedReleaseDataSet);

            //Now re-retrieve the two datasets to make sure all are still correct
            availableReleaseDataSet = release.RetrieveAvailableByTestCaseId(PROJECT_ID, testCaseId);
            mappedReleaseDataSet = release.RetrieveMappedByTestCaseId(PROJECT_ID, testCaseId);
            Assert.AreEqual(5, availableReleaseDataSet.Release.Count);
            Assert.AreEqual(3, mappedReleaseDataSet.Release.Count);
            Assert.AreEqual(3, mappedReleaseDataSet.Release[0].ReleaseId);
            Assert.AreEqual(4, mappedReleaseDataSet.Release[1].ReleaseId);
            Assert.AreEqual(releaseId, mappedReleaseDataSet.Release[2].ReleaseId);
        }

        /// <summary>
        /// Deletes the test case and release
        /// </summary>
        [Test, ElsaLixCase(177)]
        public void _13_DeleteTestAndRelease()
        {
            //First delete the release and test case
            release.Delete(PROJECT_ID, releaseId);
            testCase.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);

            //Now lets retrieve the release and validate it
            releaseDataSet = release.RetrieveById(releaseId);
            Assert.AreEqual(0, releaseDataSet.Release.Count);

            //Now lets retrieve the test case and validate it
            testCaseDataSet = testCase.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            Assert.AreEqual(0, testCaseDataSet.TestCase.Count);
        }
        #endregion

        /// <summary>
        /// Cleans up any changes that were made to the database during this test fixture
        /// </summary>
        [Test]
        public void _XX_CleanUp()
        {
            //Delete any artifact records created after the last one
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId);
        }
    }
}
