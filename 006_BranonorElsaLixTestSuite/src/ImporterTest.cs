/*
 * Tests the import web service end to end against a live database. Numbered tests log in, create a
 * project, and import users, requirements, test folders and cases, steps, coverage, a test run and
 * incidents. Later tests update some of these items, and a final test deletes everything that was
 * made. The tests depend on one another through the static id fields: each import test fills some
 * of them and later tests read them, so the tests must run in name order within one fixture. Each
 * test logs in and connects again through one shared client, whose cookie container carries the
 * session between calls. Business-layer adapters read the rows back to check what the service
 * stored. The cleanup test removes those rows with direct SQL and rolls artifact history back to
 * the point recorded at setup.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Configuration;

using NUnit.Framework;

using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.ElsaLixService.SpiraImport;
using SpiraImport = Branonor.ElsaLix.ElsaLixService.SpiraImport;
using IncidentData = Branonor.ElsaLix.ElsaLixService.SpiraImport.IncidentData;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.TestSuite
{
    /// <summary>
    /// Tests the import web service.
    /// </summary>
    [ElsaLixConfiguration("http://spira.example/SpiraInternal", "testrunner", "PASSWORD_PLACEHOLDER", 6, 9)]
    [TestFixture]
    public class ImporterTest : DataAccess
    {
        /// <summary>
        /// The single service client shared by every test. It is static so the client configured in
        /// Init is still there in each test method.
        /// </summary>
        protected static Import spiraImport;
        /// <summary>
        /// Holds the session cookie that Authenticate sets, so later calls on spiraImport run as
        /// the logged-in user until Disconnect is called. Without this container each call would
        /// reach the service with no session.
        /// </summary>
        protected static CookieContainer cookieContainer;

        /// <summary>
        /// Id returned by CreateProject in _03. Every later test connects to it and the cleanup
        /// deletes by it. If _03 fails, the value stays at the Int32 default of 0, and later tests
        /// and the cleanup then use project 0.
        /// </summary>
        protected static Int32 newProjectId;

        /// <summary>
        /// Requirement ids filled by _05. The coverage test reuses requirementId2 and the update
        /// test reuses requirementId3, so _05 must run before both.
        /// </summary>
        protected static Int32 requirementId1;
        protected static Int32 requirementId2;
        protected static Int32 requirementId3;
        protected static Int32 requirementId4;
        protected static Int32 requirementId5;

        /// <summary>
        /// Folder ids filled by _06. The test cases are placed inside these folders, so the folders
        /// are imported first.
        /// </summary>
        protected static Int32 testFolderId1;
        protected static Int32 testFolderId2;
        
        /// <summary>
        /// Test case ids filled by _06. testCaseId3 later receives steps and the test run.
        /// testCaseId4 receives steps and is later updated.
        /// </summary>
        protected static Int32 testCaseId1;
        protected static Int32 testCaseId2;
        protected static Int32 testCaseId3;
        protected static Int32 testCaseId4;

        protected static Int32 testStepId1;
        protected static Int32 testStepId2;
        protected static Int32 testStepId3;
        protected static Int32 testStepId4;

        /// <summary>
        /// Incident ids filled by _10. incidentId2 is read again and changed by _12.
        /// </summary>
        protected static Int32 incidentId1;
        protected static Int32 incidentId2;
        protected static Int32 incidentId3;

        /// <summary>
        /// User ids filled by _04. They are passed as author, owner and opener arguments in later
        /// imports. The cleanup deletes them one by one by USER_ID rather than by project.
        /// </summary>
        protected static Int32 userId1;
        protected static Int32 userId2;

        /// <summary>
        /// Test run ids filled by _09. testRunStepId2 is passed to the third incident in _10, so
        /// _09 must run before _10.
        /// </summary>
        protected static Int32 testRunId;
        protected static Int32 testRunStepId1;
        protected static Int32 testRunStepId2;

        /// <summary>
        /// The highest artifact history id found before any test writes. The cleanup deletes every
        /// history row with a larger id.
        /// </summary>
        protected static Int32 lastArtifactHistoryId;

        [TestFixtureSetUp]
        public void Init()
        {
            //Create the import web service client
            spiraImport = new Import();
            // The setting is joined to the file name exactly as written, so it must end with a
            // slash. A base of "x/" gives "x/Import.asmx", but a base of "x" would give
            // "xImport.asmx".
            spiraImport.Url = ConfigurationSettings.AppSettings["ElsaLix.TestSuite.WebServiceUrl"] + "Import.asmx";
            cookieContainer = new CookieContainer();
            // Assigning a container is what lets the client keep cookies from one call to the
            // next. Because every test uses this one container, a login made in one call still
            // holds for the calls after it.
            spiraImport.CookieContainer = cookieContainer;

            //Get the latest artifact history id
            History history = new History();
            // Read before any import, so the value marks where this run's history rows begin. If
            // this were moved after an import, that import's history rows would survive the
            // cleanup.
            lastArtifactHistoryId = history.RetrieveLatest();
        }

        /// <summary>
        /// Tests the import authentication
        /// </summary>
        [ElsaLixCase(144)]
        [Test]
        public void _01_Authentication()
        {
            //Check we can authenticate using valid Spira login first time
            bool authenticated = spiraImport.Authenticate("fredbloggs", "fredbloggs");
            // Authenticate reports the outcome only as a boolean. Each call replaces whatever
            // login the shared session held before.
            Assert.IsTrue(authenticated, "Authentication 1 Failed");

            //Check we can authenticate using another valid Spira login
            authenticated = spiraImport.Authenticate("Administrator", "PleaseChange");
            Assert.IsTrue(authenticated, "Authentication 2 Failed");

            //Check we cannot authenticate using an invalid Spira login
            authenticated = spiraImport.Authenticate("testtest", "wrongwrong");
            // A failed login returns false instead of throwing. _02 relies on this when it logs in
            // with bad credentials and expects the error only on the next call.
            Assert.IsFalse(authenticated, "Authentication 3 Should Have Failed");
        }

        /// <summary>
        /// Tests the import list of projects
        /// </summary>
        [ElsaLixCase(18)]
        [Test]
        public void _02_RetrieveProjectList()
        {
            //Try and retrieve project list while authenticated as admin
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            SpiraImport.ProjectData projectList = spiraImport.RetrieveProjectList();
            // The expected count and names come from the sample data already in the database, in
            // the order the service returns them. The project from _03 is not yet present because
            // this test runs before it.
            Assert.AreEqual(3, projectList.Project.Count, "Project List 1");
            Assert.AreEqual("Library Information System", projectList.Project[0].Name);
            Assert.AreEqual("Sample Application One", projectList.Project[1].Name);
            Assert.AreEqual("Sample Application Two", projectList.Project[2].Name);

            //Try and retrieve project list while authenticated as Administrator
            spiraImport.Authenticate("Administrator", "PleaseChange");
            // Both logins are expected to see the same three projects in the same order.
            projectList = spiraImport.RetrieveProjectList();
            Assert.AreEqual(3, projectList.Project.Count, "Project List 2");
            Assert.AreEqual("Library Information System", projectList.Project[0].Name);
            Assert.AreEqual("Sample Application One", projectList.Project[1].Name);
            Assert.AreEqual("Sample Application Two", projectList.Project[2].Name);

            //Try and projects list while disconnected
            spiraImport.Disconnect();
            // The flag becomes true only for a SoapException with exactly this message. Any other
            // exception propagates and fails the test. If no exception is thrown, the flag stays
            // false and the assert below fails.
            bool error = false;
            try
            {
                projectList = spiraImport.RetrieveProjectList();
            }
            catch (System.Web.Services.Protocols.SoapException exception)
            {
                // The match is an exact string comparison, so any change to the service's error
                // text would make both checks in this test fail.
                if (exception.Message == "Session Not Authenticated")
                {
                    error = true;
                }
            }
            Assert.IsTrue(error, "Should not retrieve unless authenticated");

            //Try and projects list while authenticated as bad user
            spiraImport.Authenticate("wrong", "wrong");
            // The same check is repeated after a failed Authenticate. This shows that a bad login
            // also leaves the session unauthenticated, not only an explicit Disconnect.
            error = false;
            try
            {
                projectList = spiraImport.RetrieveProjectList();
            }
            catch (System.Web.Services.Protocols.SoapException exception)
            {
                if (exception.Message == "Session Not Authenticated")
                {
                    error = true;
                }
            }
            Assert.IsTrue(error, "Should not retrieve unless authenticated");
        }

        /// <summary>
        /// Tests creation of a new project
        /// </summary>
        [ElsaLixCase(145)]
        [Test]
        public void _03_CreateProject()
        {
            //First create the new project
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            // The returned id is kept in the static newProjectId, which every later test and the
            // cleanup depend on.
            newProjectId = spiraImport.CreateProject("Imported Project", "This project was imported by the Importer Unit Test", "www.tempuri.org");
            // The asserts expect this login to reach project 1 but not project 2. The third assert
            // can pass only if the project just created is open to the login that created it.
            bool authorized = spiraImport.ConnectToProject(1);
            Assert.IsTrue(authorized, "Authorization 1 Failed");
            authorized = spiraImport.ConnectToProject(2);
            Assert.IsFalse(authorized, "Authorization 2 Should Have Failed");
            authorized = spiraImport.ConnectToProject(newProjectId);
            Assert.IsTrue(authorized, "Authorization 3 Failed");
        }

        /// <summary>
        /// Tests import of users and their project membership
        /// </summary>
        [ElsaLixCase(147)]
        [Test]
        public void _04_ImportUsers()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            // Each test logs in and connects again because earlier tests may end with Disconnect.
            // The reads below are all made with newProjectId, the project this connection selects.
            spiraImport.ConnectToProject(newProjectId);

            //Import two regular users (a project manager may not add a system administrator)
            userId1 = spiraImport.AddUser("Adam", "", "Ant", "aant", "aant@antmusic.example", "aant", false, true, 3);
            // The last argument reads back below as the project role id: 3 for the first user and
            // 4 for the second. The empty middle name on the first call is not checked.
            userId2 = spiraImport.AddUser("Martha", "T", "Muffin", "mmuffin", "mmuffin@echobeach.example", "echobeach", false, true, 4);

            //Select the new users and check if OK
            User userAdapter = new User();
            // The users are read back through the business layer rather than the service, so the
            // asserts check what actually reached the database.
            UserData users = userAdapter.RetrieveById(userId1);
            Assert.AreEqual("Adam", users.User[0].FirstName);
            Assert.AreEqual("Ant", users.User[0].LastName);
            Assert.AreEqual("aant", users.User[0].UserName);
            Assert.AreEqual("aant@antmusic.example", users.User[0].EmailAddress);

            users = userAdapter.RetrieveById(userId2);
            Assert.AreEqual("Martha", users.User[0].FirstName);
            Assert.AreEqual("Muffin", users.User[0].LastName);
            Assert.AreEqual("mmuffin", users.User[0].UserName);
            Assert.AreEqual("mmuffin@echobeach.example", users.User[0].EmailAddress);

            //Check the membership settings
            Project projectAdapter = new Project();
            // Membership is looked up by project and user. This confirms that AddUser also
            // enrolled each user in the project the session is connected to.
            DataSets.ProjectData projectUsers = projectAdapter.RetrieveUserMembershipById(newProjectId, userId1);
            Assert.AreEqual(3, projectUsers.ProjectUser[0].ProjectRoleId);
            projectUsers = projectAdapter.RetrieveUserMembershipById(newProjectId, userId2);
            Assert.AreEqual(4, projectUsers.ProjectUser[0].ProjectRoleId);
        }

        /// <summary>
        /// Tests import of requirements
        /// </summary>
        [ElsaLixCase(148)]
        [Test]
        public void _05_ImportRequirements()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Start by importing requirements, they will be imported as hierarchies
            requirementId1 = spiraImport.AddRequirement(-1, 1, -1, "Functionality Area", "", 0, -1);
            requirementId2 = spiraImport.AddRequirement(-1, 2, 1, "Requirement 1", "Requirement Description 1", 1, userId1);
            requirementId3 = spiraImport.AddRequirement(-1, 1, 2, "Requirement 2", "Requirement Description 2", 0, userId1);
            requirementId4 = spiraImport.AddRequirement(1, 4, 2, "Requirement 3", "Requirement Description 3", 1, userId2);
            requirementId5 = spiraImport.AddRequirement(1, 3, 3, "Requirement 4", "", -1, userId2);

            //Check the import
            Requirement adapter = new Requirement();

            //Requirement 1
            RequirementData requirements = adapter.RetrieveById(0, newProjectId, requirementId1);
            Assert.AreEqual("Functionality Area", requirements.Requirement[0].Name);
            // Each three-letter segment is one level of depth, and the last segment counts
            // siblings. A root therefore has one segment, and its children have two.
            Assert.AreEqual("AAA", requirements.Requirement[0].IndentLevel);
            Assert.AreEqual(3, requirements.Requirement[0].ScopeLevelId);
            // The last argument was -1 here, and the author reads back as the logged-in user.
            Assert.AreEqual("Fred Bloggs", requirements.Requirement[0].AuthorName);
            Assert.IsTrue(requirements.Requirement[0].IsImportanceIdNull());

            //Requirement 2
            requirements = adapter.RetrieveById(0, newProjectId, requirementId3);
            Assert.AreEqual("Requirement 2", requirements.Requirement[0].Name);
            Assert.AreEqual("Requirement Description 2", requirements.Requirement[0].Description);
            Assert.AreEqual("AAAAAB", requirements.Requirement[0].IndentLevel);
            Assert.AreEqual(4, requirements.Requirement[0].ScopeLevelId);
            // When a user id is passed as the last argument, it becomes the author. That makes
            // requirementId3 the first imported user's and requirementId4 the second user's.
            Assert.AreEqual("Adam Ant", requirements.Requirement[0].AuthorName);
            Assert.AreEqual(2, requirements.Requirement[0].ImportanceId);

            //Requirement 3
            requirements = adapter.RetrieveById(0, newProjectId, requirementId4);
            Assert.AreEqual("Requirement 3", requirements.Requirement[0].Name);
            Assert.AreEqual("Requirement Description 3", requirements.Requirement[0].Description);
            Assert.AreEqual("AAAAABAAA", requirements.Requirement[0].IndentLevel);
            Assert.AreEqual(4, requirements.Requirement[0].ScopeLevelId);
            Assert.AreEqual("Martha T Muffin", requirements.Requirement[0].AuthorName);
            Assert.AreEqual(2, requirements.Requirement[0].ImportanceId);

            //Now create the summary Requirement 5 and child 1
            int requirementChild6 = spiraImport.AddRequirement2(-1, 3, 1, "Test Child 1", "", requirementId5, userId1);
            requirements = adapter.RetrieveById(0, newProjectId, requirementChild6);
            Assert.AreEqual("Test Child 1", requirements.Requirement[0].Name);
            Assert.AreEqual("AAAAACAAA", requirements.Requirement[0].IndentLevel);

            //Now check that summary indent has updated and SUMMARY_YN has been updated
            requirements = adapter.RetrieveById(0, newProjectId, requirementId5);
            Assert.AreEqual("AAAAAC", requirements.Requirement[0].IndentLevel);
            // Adding the first child marks requirementId5 as a summary row. Its own indent stays
            // AAAAAC.
            Assert.AreEqual("Y", requirements.Requirement[0].SummaryYn);

            //Add a 2nd child
            int requirementChild7 = spiraImport.AddRequirement2(-1, 3, 1, "Test Child 2", "Test Child Description 2", requirementId5, userId1);
            requirements = adapter.RetrieveById(0, newProjectId, requirementChild7);
            Assert.AreEqual("Test Child 2", requirements.Requirement[0].Name);
            // A second child under the same parent takes the next sibling suffix, AAB after AAA.
            Assert.AreEqual("AAAAACAAB", requirements.Requirement[0].IndentLevel);

            //Logout
            spiraImport.Disconnect();
        }

        /// <summary>
        /// Tests import of test folders and test cases
        /// </summary>
        [ElsaLixCase(149)]
        [Test]
        public void _06_ImportTestCases()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Start by importing test folders and test cases, they will be imported as hierarchies
            testFolderId1 = spiraImport.AddTestFolder("Test Folder A", "", -1, -1, -1);
            // Placing folder B under folder A gives it AAAAAA, the first child segment below AAA.
            testFolderId2 = spiraImport.AddTestFolder("Test Folder B", "", testFolderId1, userId1, userId2);
            testCaseId1 = spiraImport.AddTestCase("Test Case 1", "Test Case Description 1", testFolderId1, -1, -1, true);
            testCaseId2 = spiraImport.AddTestCase("Test Case 2", "Test Case Description 2", testFolderId1, userId1, userId2, true);
            testCaseId3 = spiraImport.AddTestCase("Test Case 3", "Test Case Description 3", testFolderId2, userId2, userId1, true);
            // Test case 4 is the second item in folder B, after test case 3, so the asserts expect
            // AAAAAAAAB.
            testCaseId4 = spiraImport.AddTestCase("Test Case 4", "", testFolderId2, userId2, userId2, true);

            //Check the import
            TestCase adapter = new TestCase();

            //Testcase Folder A
            TestCaseData testCases = adapter.RetrieveById(0, newProjectId, testFolderId1);
            Assert.AreEqual("Test Folder A", testCases.TestCase[0].Name);
            Assert.AreEqual("AAA", testCases.TestCase[0].IndentLevel);
            Assert.AreEqual(3, testCases.TestCase[0].ExecutionStatusId);
            Assert.AreEqual("Fred Bloggs", testCases.TestCase[0].AuthorName);
            Assert.AreEqual("Fred Bloggs", testCases.TestCase[0].OwnerName);

            //Testcase Folder B
            testCases = adapter.RetrieveById(0, newProjectId, testFolderId2);
            Assert.AreEqual("Test Folder B", testCases.TestCase[0].Name);
            Assert.AreEqual("AAAAAA", testCases.TestCase[0].IndentLevel);
            Assert.AreEqual(3, testCases.TestCase[0].ExecutionStatusId);

            //Testcase 4
            testCases = adapter.RetrieveById(0, newProjectId, testCaseId4);
            Assert.AreEqual("Test Case 4", testCases.TestCase[0].Name);
            // The empty description argument is stored as null, not as an empty string.
            Assert.IsTrue(testCases.TestCase[0].IsDescriptionNull());
            Assert.AreEqual("AAAAAAAAB", testCases.TestCase[0].IndentLevel);
            Assert.AreEqual(3, testCases.TestCase[0].ExecutionStatusId);
            Assert.AreEqual("Martha T Muffin", testCases.TestCase[0].AuthorName);
            Assert.AreEqual("Martha T Muffin", testCases.TestCase[0].OwnerName);

            //Logout
            spiraImport.Disconnect();
        }

        /// <summary>
        /// Tests import of test steps
        /// </summary>
        [ElsaLixCase(150)]
        [Test]
        public void _07_ImportTestSteps()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Now import a few test steps
            testStepId1 = spiraImport.AddTestStep(testCaseId3, 1, "Test Step 1", "It should work", "test 123");
            testStepId2 = spiraImport.AddTestStep(testCaseId3, 2, "Test Step 2", "It should work", "");
            testStepId3 = spiraImport.AddTestStep(testCaseId4, 1, "Test Step 4", "It should work", "test 123");
            // This step is also given position 1 for testCaseId4, so it goes ahead of testStepId3,
            // which moves to position 2. This is why "Test Step 3" is expected first below.
            testStepId4 = spiraImport.AddTestStep(testCaseId4, 1, "Test Step 3", "It should work", "");

            //Check the number of steps and shuffling on the last imported steps
            TestCase adapter = new TestCase();
            // The index-based asserts expect the steps to come back sorted by position.
            TestCaseData testCases = adapter.RetrieveByIdWithSteps(0, testCaseId3);
            Assert.AreEqual(2, testCases.TestStep.Count, "Test Step Count 1");
            Assert.AreEqual("Test Step 1", testCases.TestStep[0].Description);
            Assert.AreEqual(1, testCases.TestStep[0].Position, "Position 1");
            Assert.AreEqual("Test Step 2", testCases.TestStep[1].Description);
            Assert.AreEqual(2, testCases.TestStep[1].Position, "Position 2");

            testCases = adapter.RetrieveByIdWithSteps(0, testCaseId4);
            Assert.AreEqual(2, testCases.TestStep.Count, "Test Step Count 2");
            Assert.AreEqual("Test Step 3", testCases.TestStep[0].Description);
            Assert.AreEqual(1, testCases.TestStep[0].Position, "Position 3");
            Assert.AreEqual("Test Step 4", testCases.TestStep[1].Description);
            Assert.AreEqual(2, testCases.TestStep[1].Position, "Position 4");

            //Logout
            spiraImport.Disconnect();
        }

        /// <summary>
        /// Tests import of test coverage
        /// </summary>
        [ElsaLixCase(151)]
        [Test]
        public void _08_ImportCoverage()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Now try and add coverage
            spiraImport.AddRequirementTestCoverage(requirementId2, testCaseId1);
            //Add 2nd one, should work
            spiraImport.AddRequirementTestCoverage(requirementId2, testCaseId2);
            //Add 3rd one, should work
            spiraImport.AddRequirementTestCoverage(requirementId2, testCaseId3);
            //Add a dup, should be ignored
            spiraImport.AddRequirementTestCoverage(requirementId2, testCaseId1);

            //Check the coverage
            TestCase adapter = new TestCase();
            // Four adds were made, but the duplicate is expected to count once, giving three rows
            // in the order the cases were created.
            TestCaseData testCases = adapter.RetrieveCoveredByRequirementId(0, newProjectId, requirementId2);
            Assert.AreEqual(3, testCases.TestCase.Count);
            Assert.AreEqual(testCaseId1, testCases.TestCase[0].TestCaseId);
            Assert.AreEqual(testCaseId2, testCases.TestCase[1].TestCaseId);
            Assert.AreEqual(testCaseId3, testCases.TestCase[2].TestCaseId);

            //Now remove them
            spiraImport.RemoveRequirementTestCoverage(requirementId2, testCaseId1);
            // Removal takes the same requirement and test case pair as the add. After all three
            // removals the requirement is expected to cover nothing.
            spiraImport.RemoveRequirementTestCoverage(requirementId2, testCaseId2);
            spiraImport.RemoveRequirementTestCoverage(requirementId2, testCaseId3);

            testCases = adapter.RetrieveCoveredByRequirementId(0, newProjectId, requirementId2);
            Assert.AreEqual(0, testCases.TestCase.Count);
        }

        /// <summary>
        /// Tests import test run , test run step, and test case execution
        /// </summary>
        [ElsaLixCase(152)]
        [Test]
        public void _09_ImportTestRun()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Create a new test run
            SpiraImport.TestRunData testRunDataSet = spiraImport.CreateTestRun(testCaseId3);
            testRunDataSet.TestRunStep[0].ActualResult = "passed";
            testRunDataSet.TestRunStep[0].ExecutionStatusId = 2;
            testRunDataSet.TestRunStep[1].ActualResult = "broke";
            testRunDataSet.TestRunStep[1].ExecutionStatusId = 1;

            //Now update it (with a passed status, should change result because breaks)
            testRunDataSet = spiraImport.SaveTestRun(testRunDataSet, System.DateTime.Now);

            // The ids are read from the dataset that SaveTestRun returned, not the one sent in,
            // because the saved copy is the one expected to carry the stored ids. testRunStepId2
            // is needed later by the incident import.
            testRunId = testRunDataSet.TestRun[0].TestRunId;
            testRunStepId1 = testRunDataSet.TestRunStep[0].TestRunStepId;
            testRunStepId2 = testRunDataSet.TestRunStep[1].TestRunStepId;

            //Retrieve the test case
            TestCase testCaseAdapter = new TestCase();
            TestCaseData testCaseDataSet = testCaseAdapter.RetrieveById(0, newProjectId, testCaseId3);
            // The steps were given statuses 2 and 1. Both the test case and the run are expected
            // to end at 1, so a single step at 1 sets the overall status even though the other
            // step is 2.
            Assert.AreEqual(1, testCaseDataSet.TestCase[0].ExecutionStatusId, "TestCase");
            // Saving the run is expected to stamp an execution date on the test case.
            Assert.IsFalse(testCaseDataSet.TestCase[0].IsExecutionDateNull());

            //Retrieve the test run
            TestRun testRunAdapter = new TestRun();
            DataSets.TestRunData testRunDataTable = testRunAdapter.RetrieveByTestCaseId(testCaseId3, 1, 20);
            // Row 0 is checked because this is the only run that exists for testCaseId3.
            Assert.AreEqual(1, testRunDataTable.TestRun[0].ExecutionStatusId, "TestRun");

            //Retrieve the test run steps
            testRunDataTable = testRunAdapter.RetrieveByIdWithSteps(testRunId);
            Assert.AreEqual("passed", testRunDataTable.TestRunStep[0].ActualResult);
            Assert.AreEqual("broke", testRunDataTable.TestRunStep[1].ActualResult);
            Assert.AreEqual(2, testRunDataTable.TestRunStep[0].ExecutionStatusId, "TestRunStep 1");
            Assert.AreEqual(1, testRunDataTable.TestRunStep[1].ExecutionStatusId, "TestRunStep 2");
        }

        /// <summary>
        /// Tests import incidents
        /// </summary>
        [ElsaLixCase(153)]
        [Test]
        public void _10_ImportIncidents()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //First check the retrieval incident type, status, priority and severity
            IncidentData incidentTypeDataSet = spiraImport.RetrieveIncidentTypes();
            // These counts are what the project from _03 is expected to hold before the four adds
            // below.
            Assert.AreEqual(incidentTypeDataSet.IncidentType.Count, 8);

            IncidentData incidentStatusDataSet = spiraImport.RetrieveIncidentStatuses();
            Assert.AreEqual(incidentStatusDataSet.IncidentStatus.Count, 8);

            IncidentData incidentPriorityDataSet = spiraImport.RetrieveIncidentPriorities();
            Assert.AreEqual(incidentPriorityDataSet.IncidentPriority.Count, 4);

            IncidentData incidentSeverityDataSet = spiraImport.RetrieveIncidentSeverities();
            Assert.AreEqual(incidentSeverityDataSet.IncidentSeverity.Count, 4);

            //Now create new types, status, priority and severity
            int incidentTypeId = spiraImport.AddIncidentType("Problem");
            int incidentStatusId = spiraImport.AddIncidentStatus("Indeterminate");
            int incidentPriorityId = spiraImport.AddIncidentPriority("Not Good", "000000");
            int incidentSeverityId = spiraImport.AddIncidentSeverity("Difficult", "000000");

            //Import incidents of various status
            incidentId1 = spiraImport.AddIncident(incidentTypeId, -1, -1, incidentStatusId, "New Incident", "This is a test new incident", "", -1, -1, -1, DateTime.Now, false);
            incidentId2 = spiraImport.AddIncident(incidentTypeId, incidentPriorityId, -1, incidentStatusId, "Open Issue", "This is a test open issue", "Still needs to be addressed", -1, userId1, userId2, DateTime.Now, false);
            // Passing true as the last argument gives this incident a closed date. testRunStepId2
            // links it to the second step of the run saved in _09.
            incidentId3 = spiraImport.AddIncident(incidentTypeId, incidentPriorityId, incidentSeverityId, incidentStatusId, "Closed Bug", "This is a test closed bug", "Fixed by us", testRunStepId2, userId1, userId2, DateTime.Now, true);

            //Now import a custom property
            spiraImport.AddCustomProperties(incidentId1, 3, "test value", "", "", "", "", "", "", "", "", "", 1, -1, -1, -1, -1, -1, -1, -1, -1, -1);

            //Now check that incident details are as we imported
            IncidentData incidentDataSet = spiraImport.RetrieveIncidentById(incidentId1);
            Assert.AreEqual(incidentTypeId, incidentDataSet.Incident[0].IncidentTypeId, "IncidentTypeId");
            Assert.AreEqual(incidentStatusId, incidentDataSet.Incident[0].IncidentStatusId, "");
            Assert.AreEqual("New Incident", incidentDataSet.Incident[0].Name, "Name");
            Assert.IsTrue(incidentDataSet.Incident[0].IsClosedDateNull(), "IsClosedDateNull");
            Assert.IsTrue(incidentDataSet.Incident[0].IsResolutionNull(), "IsResolutionNull");
            Assert.AreEqual("Fred Bloggs", incidentDataSet.Incident[0].OpenerName, "OpenerName");
            // With an owner argument of -1 the owner name is null; unlike the opener, it does not
            // fall back to the logged-in user.
            Assert.IsTrue(incidentDataSet.Incident[0].IsOwnerNameNull(), "IsOwnerNameNull");

            incidentDataSet = spiraImport.RetrieveIncidentById(incidentId2);
            Assert.AreEqual(incidentTypeId, incidentDataSet.Incident[0].IncidentTypeId, "IncidentTypeId");
            Assert.AreEqual(incidentStatusId, incidentDataSet.Incident[0].IncidentStatusId, "IncidentStatusId");
            Assert.AreEqual("Open Issue", incidentDataSet.Incident[0].Name, "Name");
            Assert.IsTrue(incidentDataSet.Incident[0].IsClosedDateNull(), "IsClosedDateNull");
            Assert.AreEqual("Still needs to be addressed", incidentDataSet.Incident[0].Resolution, "Resolution");
            Assert.AreEqual("Adam Ant", incidentDataSet.Incident[0].OpenerName, "OpenerName");
            // The opener and owner arguments map directly: userId1 is the opener and userId2 is
            // the owner.
            Assert.AreEqual(incidentDataSet.Incident[0].OwnerName, "Martha T Muffin", "OwnerName");

            incidentDataSet = spiraImport.RetrieveIncidentById(incidentId3);
            Assert.AreEqual(incidentTypeId, incidentDataSet.Incident[0].IncidentTypeId, "IncidentTypeId");
            Assert.AreEqual(incidentStatusId, incidentDataSet.Incident[0].IncidentStatusId, "IncidentStatusId");
            Assert.AreEqual(incidentPriorityId, incidentDataSet.Incident[0].PriorityId, "PriorityId");
            Assert.AreEqual(incidentSeverityId, incidentDataSet.Incident[0].SeverityId, "SeverityId");
            Assert.AreEqual("Closed Bug", incidentDataSet.Incident[0].Name, "Name");
            Assert.IsFalse(incidentDataSet.Incident[0].IsClosedDateNull(), "IsClosedDateNull");
            Assert.AreEqual("Fixed by us", incidentDataSet.Incident[0].Resolution, "Resolution");
            Assert.AreEqual("Adam Ant", incidentDataSet.Incident[0].OpenerName, "OpenerName");
            Assert.AreEqual("Martha T Muffin", incidentDataSet.Incident[0].OwnerName, "OwnerName");

            //Logout
            spiraImport.Disconnect();
        }

        /// <summary>
        /// Tests update requirements
        /// </summary>
        [ElsaLixCase(154)]
        [Test]
        public void _11_UpdateRequirements()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Update a requirement
            spiraImport.UpdateRequirement(requirementId3, 3, 1, "Modified Requirement 2", userId2);

            //Check the update
            Requirement adapter = new Requirement();
            RequirementData requirements = adapter.RetrieveById(0, newProjectId, requirementId3);
            Assert.AreEqual("Modified Requirement 2", requirements.Requirement[0].Name);
            Assert.AreEqual(3, requirements.Requirement[0].ScopeLevelId);
            Assert.AreEqual("Martha T Muffin", requirements.Requirement[0].AuthorName);
            Assert.AreEqual(1, requirements.Requirement[0].ImportanceId);
        }

        /// <summary>
        /// Tests update testcases
        /// </summary>
        [ElsaLixCase(155)]
        [Test]
        public void _11_UpdateTestCases()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Update a testcase
            spiraImport.UpdateTestCase(testCaseId4, "Modified Test Case 4", userId1, -1);

            //Check the update
            TestCase adapter = new TestCase();
            TestCaseData testCases = adapter.RetrieveById(0, newProjectId, testCaseId4);
            Assert.AreEqual("Modified Test Case 4", testCases.TestCase[0].Name);
            // The name and the people change, but the execution status stays at 3, as it was at
            // import.
            Assert.AreEqual(3, testCases.TestCase[0].ExecutionStatusId);
            Assert.AreEqual("Adam Ant", testCases.TestCase[0].AuthorName);
            Assert.IsTrue(testCases.TestCase[0].IsOwnerNameNull());
        }

        /// <summary>
        /// Tests update incidents
        /// </summary>
        [ElsaLixCase(156)]
        [Test]
        public void _12_UpdateIncidents()
        {
            //Login
            spiraImport.Authenticate("fredbloggs", "fredbloggs");
            spiraImport.ConnectToProject(newProjectId);

            //Update an incident and check it
            IncidentData incidentDataSet = spiraImport.RetrieveIncidentById(incidentId2);
            incidentDataSet.Incident[0].IncidentTypeId = 6;
            incidentDataSet.Incident[0].IncidentStatusId = 4;
            incidentDataSet.Incident[0].Name = "Fixed Issue";
            incidentDataSet.Incident[0].Resolution = "Now needs to be retested";

            //Save the update
            spiraImport.UpdateIncident(incidentDataSet);

            //Check the update
            incidentDataSet = spiraImport.RetrieveIncidentById(incidentId2);
            // The four fields changed above are expected to read back with the edited values after
            // the round trip.
            Assert.AreEqual(6, incidentDataSet.Incident[0].IncidentTypeId);
            Assert.AreEqual(4, incidentDataSet.Incident[0].IncidentStatusId);
            Assert.AreEqual("Fixed Issue", incidentDataSet.Incident[0].Name);
            Assert.AreEqual("Now needs to be retested", incidentDataSet.Incident[0].Resolution);
        }

        /// <summary>
        /// Tests cleanup removes all created data
        /// </summary>
        [Test]
        public void _XX_CleanUp()
        {
            // Runs last because its name sorts after the numbered tests. Rows that refer to other
            // rows are deleted first: custom property values before incidents, and run steps
            // before runs before test cases.
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_CUSTOM_PROPERTY WHERE PROJECT_ID = " + newProjectId);
            //New incidents
            ExecuteNonQuery("DELETE FROM TST_INCIDENT WHERE PROJECT_ID = " + newProjectId);

            //New Test Cases
            ExecuteNonQuery("DELETE FROM TST_TEST_RUN_STEP WHERE TEST_RUN_ID IN (SELECT TEST_RUN_ID FROM TST_TEST_RUN WHERE TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID = " + newProjectId + "))");
            // These deletes find their rows through TST_TEST_CASE by project. They must come
            // before the test cases themselves are deleted, or the subqueries would match nothing
            // and leave these rows behind.
            ExecuteNonQuery("DELETE FROM TST_TEST_RUN WHERE TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID = " + newProjectId + ")");
            ExecuteNonQuery("DELETE FROM TST_TEST_STEP WHERE TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID = " + newProjectId + ")");
            ExecuteNonQuery("DELETE FROM TST_TEST_CASE_USER WHERE TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID = " + newProjectId + ")");
            ExecuteNonQuery("DELETE FROM TST_TEST_CASE WHERE PROJECT_ID = " + newProjectId);

            //New requirements
            ExecuteNonQuery("DELETE FROM TST_REQUIREMENT_USER WHERE REQUIREMENT_ID IN (SELECT REQUIREMENT_ID FROM TST_REQUIREMENT WHERE PROJECT_ID = " + newProjectId + ")");
            // Requirements are deleted after their user links, which are found through the
            // requirement table by project, for the same reason.
            ExecuteNonQuery("DELETE FROM TST_REQUIREMENT WHERE PROJECT_ID = " + newProjectId);

            //Users
            ExecuteNonQuery("DELETE FROM TST_PROJECT_USER WHERE PROJECT_ID = " + newProjectId);
            // Users are deleted by id after their membership rows, because the user delete is
            // filtered by USER_ID, not by project.
            ExecuteNonQuery("DELETE FROM TST_USER WHERE USER_ID = " + userId1);
            ExecuteNonQuery("DELETE FROM TST_USER WHERE USER_ID = " + userId2);

            //New Incident types / status / priority / severity
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_TYPE WHERE PROJECT_ID = " + newProjectId);

            //New Workflows
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_FIELD WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + newProjectId + ")");
            // Transition roles are found by joining transitions to workflows of the project. They
            // must go before the transitions and workflows that this join reads.
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION_ROLE WHERE WORKFLOW_TRANSITION_ID IN (SELECT WORKFLOW_TRANSITION_ID FROM TST_WORKFLOW_TRANSITION WTR INNER JOIN TST_WORKFLOW WRK ON WTR.WORKFLOW_ID = WRK.WORKFLOW_ID AND WRK.PROJECT_ID = " + newProjectId + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + newProjectId + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW WHERE PROJECT_ID = " + newProjectId);

            // The statuses, priorities and severities added in _10 belong to the new project, so
            // these deletes by project remove them together with the ones the project already had.
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_STATUS WHERE PROJECT_ID = " + newProjectId);
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_PRIORITY WHERE PROJECT_ID = " + newProjectId);
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_SEVERITY WHERE PROJECT_ID = " + newProjectId);

            //New project
            ExecuteNonQuery("DELETE FROM TST_PROJECT WHERE PROJECT_ID = " + newProjectId);

            //Reset history to the original state to avoid break everyone elses view of the system
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId);
        }
    }

}
