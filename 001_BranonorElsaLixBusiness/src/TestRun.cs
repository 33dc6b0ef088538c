using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
    /// <summary>Represents the business and data access logic for the TestRun business object</summary>
    /// <remarks>Inherits from DataAccess which implements the basic eventlog, connection methods etc.</remarks>
    public class TestRun : DataAccess
    {
        private const String CLASS_NAME = "Branonor.ElsaLix.Business.TestRun::";


        /// <summary>Constructor. Configures the database adapter</summary>
        public TestRun()
        {
            //Log Entering Event
            Logger.LogEnteringEvent(CLASS_NAME + "TestRun");

            //Configure the adapter and sql statements
            this.PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/TestRunDataSet.xsd");

            //Log exiting event
            Logger.LogExitingEvent(CLASS_NAME + "TestRun");
        }

        #region Retrieve by Test Case Id

        /// <summary>
        /// Retrieves all executions (summary) for a specified test case
        /// </summary>
        /// <param name="testCaseId">Indicates the Id of the test case we're selecting</param>
        /// <param name="startRow">Indicates the start row of the results set</param>
        /// <param name="numberOfRows">Indicates the number of rows to return</param>
        /// <returns>A populated instance of the TestRunData typed dataset</returns>
        /// <exception cref="SqlException">Thrown if there are any database errors</exception>
        public TestRunData RetrieveByTestCaseId(int testCaseId, int startRow, int numberOfRows)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByTestCaseId");

            // An empty dataset is returned when the test case has no runs or the page lies past
            // the last run.
            TestRunData testRunDataSet = new TestRunData();
            try
            {
                //Retrieve the list of executions for the test case, using paging
                selectCommand.CommandText =
                    "SELECT " +
                    "	TRN.TEST_RUN_ID, " +
                    "	TRN.TEST_CASE_ID, " +
                    "   TST.NAME, " +
                    "	TRN.TEST_RUN_TYPE_ID, " +
                    "	TRN.TESTER_ID, " +
                    "	TRN.EXECUTION_STATUS_ID, " +
				    "	TRN.START_DATE, " +
                    "	TRN.END_DATE, " +
                    "	TRN.RUNNER_NAME, " +
                    "	TRN.RUNNER_TEST_NAME, " +
                    "	TRN.RUNNER_ASSERT_COUNT, " +
                    "	TRN.RUNNER_MESSAGE, " +
                    "	TRN.RUNNER_STACK_TRACE, " +
                    "	EXE.NAME AS EXECUTION_STATUS_NAME, " +
                    "	(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS TESTER_NAME, " +
                    "	TRN.RELEASE_ID, " +
                    "	REL.NAME AS RELEASE_NAME, " +
                    "	REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER, " +
                    "	TRT.NAME AS TEST_RUN_TYPE_NAME " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "	INNER JOIN TST_EXECUTION_STATUS EXE ON " +
                    "		TRN.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID " +
                    "	INNER JOIN TST_USER USR ON " +
                    "		TRN.TESTER_ID = USR.USER_ID " +
                    "	INNER JOIN TST_TEST_CASE TST ON " +
                    "		TRN.TEST_CASE_ID = TST.TEST_CASE_ID " +
                    "	LEFT JOIN TST_RELEASE REL ON " +
                    "		TRN.RELEASE_ID = REL.RELEASE_ID " +
                    "	INNER JOIN TST_TEST_RUN_TYPE TRT ON " +
                    "		TRN.TEST_RUN_TYPE_ID = TRT.TEST_RUN_TYPE_ID " +
                    "WHERE " +
                    "	TRN.TEST_CASE_ID = " + testCaseId + " " +
					"	AND	TRN.TEST_RUN_ID IN " +
					"			(SELECT TOP " + @numberOfRows + " TEST_RUN_ID FROM TST_TEST_RUN WHERE TEST_CASE_ID = " + testCaseId + " AND TEST_RUN_ID NOT IN " +
					"				(SELECT TOP " + (startRow-1) + " TEST_RUN_ID FROM TST_TEST_RUN WHERE TEST_CASE_ID = " + testCaseId + " ORDER BY END_DATE DESC) " +
					"			ORDER BY END_DATE DESC) " +
					"ORDER BY TRN.END_DATE DESC";
                // Paging works by exclusion, with every level ordered by END_DATE descending. The
                // inner TOP (startRow - 1) picks the runs to skip, and the middle TOP numberOfRows
                // takes the next page. For example, startRow 11 and numberOfRows 10 skip the 10
                // newest runs and return runs 11 to 20. startRow must be 1-based; with startRow 1
                // the inner query is TOP 0 and skips nothing.
                Fill(testRunDataSet, "TestRun");
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "RetrieveByTestCaseId", exception);
                // The logger is flushed before rethrowing so that the error entry is written even
                // if the caller ends the request.
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "RetrieveByTestCaseId");
            return testRunDataSet;
        }

        #endregion

        #region Retrieve by Release Id

        /// <summary>
        /// Retrieves all executions (summary) for a specified release
        /// </summary>
        /// <param name="releaseId">Indicates the Id of the release we're selecting</param>
        /// <param name="startRow">Indicates the start row of the results set</param>
        /// <param name="numberOfRows">Indicates the number of rows to return</param>
        /// <returns>A populated instance of the TestRunData typed dataset</returns>
        /// <exception cref="SqlException">Thrown if there are any database errors</exception>
        public TestRunData RetrieveByReleaseId(int releaseId, int startRow, int numberOfRows)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByReleaseId");

            TestRunData testRunDataSet = new TestRunData();
            try
            {
                //Retrieve the list of executions for the release, using paging
                selectCommand.CommandText =
                    "SELECT " +
                    "	TRN.TEST_RUN_ID, " +
                    "	TRN.TEST_CASE_ID, " +
                    "   TST.NAME, " +
                    "	TRN.TEST_RUN_TYPE_ID, " +
                    "	TRN.TESTER_ID, " +
                    "	TRN.EXECUTION_STATUS_ID, " +
                    "	TRN.START_DATE, " +
                    "	TRN.END_DATE, " +
                    "	EXE.NAME AS EXECUTION_STATUS_NAME, " +
                    "	(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS TESTER_NAME, " +
                    "	TRN.RUNNER_NAME, " +
                    "	TRN.RUNNER_TEST_NAME, " +
                    "	TRN.RUNNER_ASSERT_COUNT, " +
                    "	TRN.RUNNER_MESSAGE, " +
                    "	TRN.RUNNER_STACK_TRACE, " +
                    "	TRN.RELEASE_ID, " +
                    "	REL.NAME AS RELEASE_NAME, " +
                    "	REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER, " +
                    "	TRT.NAME AS TEST_RUN_TYPE_NAME " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "	INNER JOIN TST_EXECUTION_STATUS EXE ON " +
                    "		TRN.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID " +
                    "	INNER JOIN TST_USER USR ON " +
                    "		TRN.TESTER_ID = USR.USER_ID " +
                    "	INNER JOIN TST_TEST_CASE TST ON " +
                    "		TRN.TEST_CASE_ID = TST.TEST_CASE_ID " +
                    "	LEFT JOIN TST_RELEASE REL ON " +
                    "		TRN.RELEASE_ID = REL.RELEASE_ID " +
                    "	INNER JOIN TST_TEST_RUN_TYPE TRT ON " +
                    "		TRN.TEST_RUN_TYPE_ID = TRT.TEST_RUN_TYPE_ID " +
                    "WHERE " +
                    "	TRN.RELEASE_ID = " + releaseId + " " +
                    "	AND	TRN.TEST_RUN_ID IN " +
                    "			(SELECT TOP " + @numberOfRows + " TEST_RUN_ID FROM TST_TEST_RUN WHERE RELEASE_ID = " + releaseId + " AND TEST_RUN_ID NOT IN " +
                    "				(SELECT TOP " + (startRow - 1) + " TEST_RUN_ID FROM TST_TEST_RUN WHERE RELEASE_ID = " + releaseId + " ORDER BY END_DATE DESC) " +
                    "			ORDER BY END_DATE DESC) " +
                    "ORDER BY TRN.END_DATE DESC";
                // This uses the same exclusion paging as the test case query but is filtered on
                // RELEASE_ID. Runs with no release are never returned here. With startRow 21 and
                // numberOfRows 20, the 20 newest runs for the release are skipped and the next 20
                // come back, newest first.
                Fill(testRunDataSet, "TestRun");
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "RetrieveByReleaseId", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "RetrieveByReleaseId");
            return testRunDataSet;
        }

        #endregion

        #region Retrieve by Test Run Id

        /// <summary>
		/// Retrieves the extended test run information by Id along with all its test run steps
		/// </summary>
		/// <param name="testRunId">The id of the test run you want to return</param>
		/// <returns>Dataset containing the test run and all it's test run steps
		/// useful for updating all details</returns>
		/// <exception cref="SqlException">Thrown if there are any database errors</exception>
		public TestRunData RetrieveByIdWithSteps(int testRunId)
		{
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByIdWithSteps");

		    TestRunData testRunDataSet = new TestRunData();
			try
			{
				//Retrieve the test run itself
				selectCommand.CommandText =
                    "SELECT " +
                    "	TRN.TEST_RUN_ID, " +
                    "	TRN.TEST_CASE_ID, " +
                    "   TRN.TEST_RUN_TYPE_ID, " +
                    "   TST.NAME, " +
                    "	TRN.TESTER_ID, " +
                    "	TRN.EXECUTION_STATUS_ID, " +
                    "	TRN.START_DATE, " +
                    "	TRN.END_DATE, " +
                    "	EXE.NAME AS EXECUTION_STATUS_NAME, " +
                    "	(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS TESTER_NAME, " +
                    "	TRN.RELEASE_ID, " +
                    "	TRN.RUNNER_NAME, " +
                    "	TRN.RUNNER_TEST_NAME, " +
                    "	TRN.RUNNER_ASSERT_COUNT, " +
                    "	TRN.RUNNER_MESSAGE, " +
                    "	TRN.RUNNER_STACK_TRACE, " +
                    "	REL.NAME AS RELEASE_NAME, " +
                    "	REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER, " +
                    "	TRT.NAME AS TEST_RUN_TYPE_NAME " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "	INNER JOIN TST_EXECUTION_STATUS EXE ON " +
                    "		TRN.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID " +
                    "	INNER JOIN TST_USER USR ON " +
                    "		TRN.TESTER_ID = USR.USER_ID " +
                    "	INNER JOIN TST_TEST_CASE TST ON " +
                    "		TRN.TEST_CASE_ID = TST.TEST_CASE_ID " +
                    "	LEFT JOIN TST_RELEASE REL ON " +
                    "		TRN.RELEASE_ID = REL.RELEASE_ID " +
                    "	INNER JOIN TST_TEST_RUN_TYPE TRT ON " +
                    "		TRN.TEST_RUN_TYPE_ID = TRT.TEST_RUN_TYPE_ID " +
					"WHERE " +
					"	TRN.TEST_RUN_ID = '" + testRunId.ToString() + "' ";
				// There is one test run row when the id exists, and an empty table otherwise. The
				// steps are still queried below in either case.
				Fill(testRunDataSet, "TestRun");

				//Now retrieve the steps
				selectCommand.CommandText =
					"SELECT " +
                    "	TRS.TEST_RUN_STEP_ID, " +
                    "	TRS.TEST_STEP_ID, " +
                    "	TRS.TEST_RUN_ID, " +
                    "	TRS.EXECUTION_STATUS_ID, " +
                    "	TRS.DESCRIPTION, " +
                    "	TRS.POSITION, " +
                    "	TRS.EXPECTED_RESULT, " +
                    "	TRS.SAMPLE_DATA, " +
                    "	TRS.ACTUAL_RESULT, " +
                    "	EXE.NAME AS EXECUTION_STATUS_NAME " +
                    "FROM " +
                    "	TST_TEST_RUN_STEP TRS " +
                    "	INNER JOIN TST_EXECUTION_STATUS EXE ON " +
                    "		TRS.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID " +
					"WHERE " +
					"	TRS.TEST_RUN_ID = '" + testRunId.ToString() + "' " +
					"ORDER BY TRS.TEST_RUN_STEP_ID";
				Fill(testRunDataSet, "TestRunStep");

				
			}
			catch (Exception exception)
			{
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "RetrieveByIdWithSteps", exception);
                Logger.Flush();
                throw exception;
			}

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "RetrieveByIdWithSteps");
			return testRunDataSet;
		}

        #endregion

        #region Helper Functions

        /// <summary>
        /// Retrieves the test run id that corresponds to a given run step id
        /// </summary>
        /// <param name="testRunStepId">The run step to look in</param>
        /// <returns>The id of the test run</returns>
        public int GetTestRunIdForTestRunStepId(int testRunStepId)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "GetTestRunIdForTestRunStepId");

            DataSet dataSet = new DataSet();
            // -1 is only the starting value; a step id that is not found throws instead of
            // returning it.
            int testRunId = -1;
            try
            {
                //Retrieve the test run id for the run step
                selectCommand.CommandText =
                    "SELECT " +
                    "	TEST_RUN_STEP_ID AS TestRunStepId, " +
                    "	TEST_RUN_ID AS TestRunId " +
                    "FROM " +
                    "	TST_TEST_RUN_STEP " +
                    "WHERE " +
                    "	TEST_RUN_STEP_ID = " + testRunStepId;
                Fill(dataSet, "TestRunStep");
                // If the step id does not exist, there is no row 0. The exception is logged and
                // rethrown, and -1 is never returned.
                testRunId = (int)dataSet.Tables["TestRunStep"].Rows[0]["TestRunId"];
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "GetTestRunIdForTestRunStepId", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "GetTestRunIdForTestRunStepId");
            return testRunId;
        }
        #endregion

        #region Create from Test Cases

        /// <summary>
        /// Takes a list of parameters containing test case ids and generates a test run dataset
        /// </summary>
        /// <param name="userId">The ID of the current user (used for security)</param>
        /// <param name="projectId">The current project ID (used for security)</param>
        /// <param name="releaseId">The ID of the release this test run relates to</param>
        /// <param name="testCaseExecutionList">An array containing the test case IDs to add</param>
        /// <returns>Dataset containing the unsaved test run</returns>
        /// <remarks>May throw SqlExceptions as well as custom exceptions if no security rights</remarks>
        public TestRunData CreateFromTestCase(int userId, int projectId, int releaseId, System.Collections.ArrayList testCaseExecutionList)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "CreateFromTestCase");

            // One TestCase instance is reused for every selected id.
            TestCase testCase = new TestCase();
            TestRunData testRunDataSet = new TestRunData();

            try
            {
                TestRunData.TestRunRow testRunRow;
                foreach (int testCaseId in testCaseExecutionList)
                {
                    //Get the test case and test cases that are listed as children
                    TestCaseData testCaseData = testCase.RetrieveSelfAndChildrenWithSteps(userId, projectId, testCaseId);

                    //Now populate the test run copying across details
                    for (int i = 0; i < testCaseData.TestCase.Count; i++)
                    {
                        // Folder rows are skipped, since only real test cases become runs.
                        if (testCaseData.TestCase[i].FolderYn == "N")
                        {
                            //Check if the test case already has a test run entry with this test case Id, then skip
                            if (testRunDataSet.TestRun.Select("TestCaseId = " + testCaseData.TestCase[i].TestCaseId.ToString()).Length <= 0)
                            {
                                //Create the Test-Run from the test case
                                testRunRow = testRunDataSet.TestRun.AddTestRunRow(testCaseData.TestCase[i].Name, testCaseData.TestCase[i].TestCaseId,
                                    TestRunType.Manual.GetHashCode(), userId, Business.ExecutionStatus.NotAvailable, releaseId, DateTime.Now, DateTime.Now,
                                    "", "", -1, "", "", "", "", "", "", "");
                                testRunRow.SetEndDateNull();
                                // -1 means no release, so it is stored as null.
                                if (releaseId == -1)
                                {
                                    testRunRow.SetReleaseIdNull();
                                }

                                //Now we need to populate the steps -- already as a flattened-out list omitting any parent steps
                                PopulateTestRunSteps(testCaseData.TestCase[i], testRunDataSet, testRunRow);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "CreateFromTestCase", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "CreateFromTestCase");
            return testRunDataSet;
        }

        /// <summary>
        /// Recursively processes through the test steps adding a run step for each one not a parent step
        /// </summary>
        /// <param name="testCaseRow">The current test case row</param>
        /// <param name="testRunDataSet">The test run dataset</param>
        /// <param name="testRunRow">The test run to populate with steps</param>
        protected void PopulateTestRunSteps(TestCaseData.TestCaseRow testCaseRow, TestRunData testRunDataSet, TestRunData.TestRunRow testRunRow)
        {
            // Each step row becomes one run step, unless it links to another test case. In that
            // case the linked case's steps are inserted at that point, recursively.
            TestCaseData.TestStepRow[] newTestStepRows = testCaseRow.GetTestStepRows();
            for (int i = 0; i < newTestStepRows.Length; i++)
            {
                if (newTestStepRows[i].IsLinkedTestCaseIdNull())
                {
                    //It's not a test step referencing another test case, so a row can be inserted
                    string expectedResult = "";
                    string sampleData = "";
                    if (!newTestStepRows[i].IsExpectedResultNull())
                    {
                        expectedResult = newTestStepRows[i].ExpectedResult;
                    }
                    if (!newTestStepRows[i].IsSampleDataNull())
                    {
                        sampleData = newTestStepRows[i].SampleData;
                    }
                    // The run step records the TestCaseId of the case its step came from. Save
                    // uses it to group consecutive steps and write their status back to the right
                    // test case.
                    TestRunData.TestRunStepRow testRunStepRow = testRunDataSet.TestRunStep.AddTestRunStepRow(
                        testRunRow, newTestStepRows[i].TestStepId, Business.ExecutionStatus.NotAvailable, newTestStepRows[i].Description,
                        newTestStepRows[i].Position, expectedResult, sampleData, "",
                        testCaseRow.TestCaseId, "");
                    //Now take care of any nullable values
                    testRunStepRow.SetActualResultNull();
                    // The blank strings above are only placeholders. The original nulls are
                    // restored so that an empty value is not saved as an empty string.
                    if (newTestStepRows[i].IsExpectedResultNull())
                    {
                        testRunStepRow.SetExpectedResultNull();
                    }
                    if (newTestStepRows[i].IsSampleDataNull())
                    {
                        testRunStepRow.SetSampleDataNull();
                    }
                }
                else
                {
                    //It's a test step referencing another test case, so we need to retrieve the child test cases
                    TestCase testCase = new TestCase();
                    // The linked case is loaded with user id 0. A linked case that is missing or
                    // has no steps adds nothing to the run.
                    TestCaseData linkedTestCaseData = testCase.RetrieveByIdWithSteps(0,newTestStepRows[i].LinkedTestCaseId);
                    if (linkedTestCaseData.TestCase.Count > 0)
                    {
                        //Make sure the test case contains some steps, and then we can populate the list
                        if (linkedTestCaseData.TestStep.Count > 0)
                        {
                            // The recursion has no depth limit. A test case that links back to
                            // itself, directly or through others, would not end.
                            PopulateTestRunSteps(linkedTestCaseData.TestCase[0], testRunDataSet, testRunRow);
                        }
                    }
                }
            }
        }
        #endregion

        #region Update Execution Status
        /// <summary>
        /// Takes an existing test run and calculates and updates the relevant execution status
        /// Does not update the test run in the database
        /// </summary>
        /// <param name="testRunDataSet">The test run dataset</param>
        /// <param name="testRunIndex">The test run in the dataset</param>
        /// <param name="endDate">The end date/time of execution</param>        
        public void UpdateExecutionStatus(TestRunData testRunDataSet, int testRunIndex, DateTime endDate)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "UpdateExecutionStatus");

            //Set the check-status
            int checkExecutionStatusId = Business.ExecutionStatus.Passed;
            // This applies the same precedence as the linked case rollup. Failed beats
            // NotAvailable, NotAvailable beats Passed, and a run with no steps stays Passed. For
            // example, steps Passed, Failed, NotAvailable give Failed.
            for (int i = 0; i < testRunDataSet.TestRun[testRunIndex].GetTestRunStepRows().Length; i++)
            {
                int stepExecutionStatusId = testRunDataSet.TestRun[testRunIndex].GetTestRunStepRows()[i].ExecutionStatusId;

                //If any are failures, it's a failed test
                if (stepExecutionStatusId == Business.ExecutionStatus.Failed)
                {
                    checkExecutionStatusId = Business.ExecutionStatus.Failed;
                }

                //If any are N/A then we need to put a missing steps
                if (stepExecutionStatusId == Business.ExecutionStatus.NotAvailable && (checkExecutionStatusId == Business.ExecutionStatus.Passed))
                {
                    checkExecutionStatusId = Business.ExecutionStatus.NotAvailable;
                }
            }
            // A run that still has unexecuted steps keeps its current EndDate, which is null for
            // runs built by CreateFromTestCase. Save later skips the test case status update for
            // such a run but still keeps the run.
            if (checkExecutionStatusId != Business.ExecutionStatus.NotAvailable)
            {
                testRunDataSet.TestRun[testRunIndex].EndDate = endDate;
            }
            testRunDataSet.TestRun[testRunIndex].ExecutionStatusId = checkExecutionStatusId;

            //Log exiting event
            Logger.LogExitingEvent(CLASS_NAME + "UpdateExecutionStatus");
        }

        #endregion

        #region Record

        /// <summary>
        /// Records an automated test run
        /// </summary>
        /// <param name="projectId">The project that the run will be recorded into</param>
        /// <param name="testerUserId">The user who performed the test</param>
        /// <param name="testCaseId">The test case id this run is associated with</param>
        /// <param name="releaseId">The release id to associate with the run</param>
        /// <param name="startDate">Year (0-9999), Month (1 - 12), Day (1-31), Hour (0-23), Minute (0 - 59), Second (0 - 59)</param>
        /// <param name="endDate">Year (0-9999), Month (1 - 12), Day (1-31), Hour (0-23), Minute (0 - 59), Second (0 - 59)</param>
        /// <param name="executionStatusId">The result of the run (passed, failed, etc..)</param>
        /// <param name="runnerName">The name of the test runner</param>
        /// <param name="runnerTestName">The specific test name</param>
        /// <param name="runnerAssertCount">The number of assert statement that executed</param>
        /// <param name="runnerMessage">Any message returned from the test runner (failure message)</param>
        /// <param name="runnerStackTrace">Any stack trace from a failure</param>
        /// <returns>The Id of the test run</returns>
        public int Record (
            int projectId,
            int testerUserId,
            int testCaseId,
            int releaseId,
            DateTime startDate,
            DateTime endDate,
            int executionStatusId,
            String runnerName,
            String runnerTestName,
            int runnerAssertCount,
            String runnerMessage,
            String runnerStackTrace
            )
        {
            //Log Entering Event
            Logger.LogEnteringEvent(CLASS_NAME + "Record");

            //First we need to see if the test case has either never been executed, or the current status is older
            //than the one we're attempting to record
            TestCase testCase = new TestCase();
            // The test case row at index 0 is assumed to exist. An unknown test case id or missing
            // rights will fail here before any run is written.
            TestCaseData testCaseDataSet = testCase.RetrieveById(testerUserId, projectId, testCaseId);
            
            bool updateTestStatus = false;
            // The test case status is updated only if the case was never executed or this run
            // ended later than the last recorded execution. Out-of-order automated results
            // therefore cannot overwrite a newer one.
            if (testCaseDataSet.TestCase[0].IsExecutionDateNull())
            {
                updateTestStatus = true;
            }
            else if (endDate > testCaseDataSet.TestCase[0].ExecutionDate)
            {
                updateTestStatus = true;
            }

            TestRunData testRunDataSet = new TestRunData();
            // Automated runs carry their runner details directly. The empty strings at the end
            // fill the columns that only manual runs or the display use.
            TestRunData.TestRunRow testRunRow = testRunDataSet.TestRun.AddTestRunRow(testCaseDataSet.TestCase[0].Name, testCaseId,
                TestRunType.Automated.GetHashCode(), testerUserId, executionStatusId, releaseId, startDate, endDate,
                runnerName, runnerTestName, runnerAssertCount, runnerMessage, runnerStackTrace, "", "", "", "", "");
            // Sentinel inputs are stored as database nulls: -1 for the release, -1 for the assert
            // count, and an empty string for the message or stack trace.
            if (releaseId == -1)
            {
                //No release
                testRunRow.SetReleaseIdNull();
            }
            if (runnerAssertCount == -1)
            {
                testRunRow.SetRunnerAssertCountNull();
            }
            if (runnerMessage == "")
            {
                testRunRow.SetRunnerMessageNull();
            }
            if (runnerStackTrace == "")
            {
                testRunRow.SetRunnerStackTraceNull();
            }

            //Now we need to save the test run so that we get the Id
            //Set the properties
            Clear();
            this.PropertyItems.Add(
                new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("TestRunTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("TesterId", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("StartDate", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("EndDate", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("RunnerName", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("RunnerTestName", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("RunnerAssertCount", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("RunnerMessage", DataAccessProperty.DataAccessPropertyType.InsertData));
            this.PropertyItems.Add(
                new DataAccessProperty("RunnerStackTrace", DataAccessProperty.DataAccessPropertyType.InsertData));
            // TestRunId is the generated key, and after Insert it is read back from row 0.
            this.PropertyItems.Add(
                new DataAccessProperty("TestRunId", DataAccessProperty.DataAccessPropertyType.InsertKey));
            //Fire the actual insert
            Insert(testRunDataSet, "TestRun");

            //Retrieve the newly entered id
            int testRunId = testRunDataSet.TestRun[0].TestRunId;

            //Update the test step if based on new status
            if (updateTestStatus)
            {
                //We have to set the execution status on the test case - note there are no test steps in this entity
                testCaseDataSet.TestCase[0].ExecutionStatusId = testRunDataSet.TestRun[0].ExecutionStatusId;
                // The test case's execution date becomes the run's end date. This is the value the
                // next comparison above is made against.
                testCaseDataSet.TestCase[0].ExecutionDate = testRunDataSet.TestRun[0].EndDate;
                testCase.UpdateExecutionData(testCaseDataSet);

                //Now we need to recalculate the execution status for its parents
                testCase.RollupExecutionStatus(testCaseDataSet.TestCase[0].ProjectId, testCaseDataSet.TestCase[0].IndentLevel);
            }

            //We need to update the requirement coverage status
            Requirement requirement = new Requirement();
            requirement.RefreshCoverageStatus(projectId);

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "Record");
            return testRunId;
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the test run back to the same test case
        /// </summary>
		/// <param name="testRunDataSet">The populated test run dataset</param>
		/// <param name="projectId">The current project</param>
		/// <returns>Dataset</returns>
		/// <remarks>May throw SqlExceptions as well as custom exceptions if no security rights</remarks>
		public TestRunData Save(TestRunData testRunDataSet, int projectId)
		{
            //Log Entering Event
            Logger.LogEnteringEvent(CLASS_NAME + "Save");

            try
            {

                TestCase testCase = new TestCase();
                Incident incident = new Incident();

                //First we need to remove any unexecuted runs
                for (int i = 0; i < testRunDataSet.TestRun.Count; i++)
                {
                    // A run is dropped before insert if it was never executed, meaning it is still
                    // NotAvailable, or if it has no steps at all. Deleting a row that was only
                    // added in memory takes it out of the collection. Index i is stepped back so
                    // the row that slides into position i is still checked.
                    if (testRunDataSet.TestRun[i].ExecutionStatusId == Business.ExecutionStatus.NotAvailable || testRunDataSet.TestRun[i].GetTestRunStepRows().Length == 0)
                    {
                        testRunDataSet.TestRun[i].Delete();
                        // Without this decrement, the row after a deleted one would be skipped and
                        // could be saved unexecuted.
                        i--;
                    }
                }
                //Set the test run attributes
                Clear();
                this.PropertyItems.Add(
                    new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("TestRunTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("TesterId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("StartDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("EndDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("TestRunId", DataAccessProperty.DataAccessPropertyType.InsertKey));
                //Fire the actual insert
                Insert(testRunDataSet, "TestRun");

                //Now we need to save the test steps as well
                //Set the properties
                Clear();
                this.PropertyItems.Add(
                    new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("TestRunId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("ExpectedResult", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("SampleData", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("ActualResult", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(
                    new DataAccessProperty("TestRunStepId", DataAccessProperty.DataAccessPropertyType.InsertKey));
                //Fire the actual insert
                Insert(testRunDataSet, "TestRunStep");

                //Now we need to determine if the test case and test run have affected the overall execution status
                for (int i = 0; i < testRunDataSet.TestRun.Count; i++)
                {
                    int testCaseId = testRunDataSet.TestRun[i].TestCaseId;
                    // The primary case is reloaded with user id 0. Row 0 must exist, because it
                    // also supplies the project for any incidents.
                    TestCaseData testCaseDataSet = testCase.RetrieveByIdWithSteps(0, testCaseId);

                    //We have to iterate through the steps and update the parent test cases approriately
                    if (!testRunDataSet.TestRun[i].IsEndDateNull())
                    {
                        bool updateTestStatus = false;
                        if (testCaseDataSet.TestCase[0].IsExecutionDateNull())
                        {
                            updateTestStatus = true;
                        }
                        else if (testRunDataSet.TestRun[i].EndDate > testCaseDataSet.TestCase[0].ExecutionDate)
                        {
                            updateTestStatus = true;
                        }
                        if (updateTestStatus)
                        {
                            //We have to set the execution status on the test case - note there are no test steps in this entity
                            testCaseDataSet.TestCase[0].ExecutionStatusId = testRunDataSet.TestRun[i].ExecutionStatusId;
                            testCaseDataSet.TestCase[0].ExecutionDate = testRunDataSet.TestRun[i].EndDate;

                            //The test steps runs are sorted and grouped by test run ordering, so ranges are consecutive
                            int n = 0;
                            // The run steps were added by PopulateTestRunSteps in the order of the
                            // test case steps, with the steps of each linked test case expanded in
                            // place. So all steps that carry the same TestCaseId form one
                            // consecutive block. This loop walks those blocks, and n only ever
                            // moves forward.
                            while (n < testRunDataSet.TestRun[i].GetTestRunStepRows().Length)
                            {
                                int testStepId = testRunDataSet.TestRun[i].GetTestRunStepRows()[n].TestStepId;
                                //Determine if we're dealing with steps in the current test case or a linked test case
                                if (testRunDataSet.TestRun[i].GetTestRunStepRows()[n].TestCaseId == testCaseId)
                                {
                                    //We need to iterate through the list of test steps in this test case
                                    TestCaseData.TestStepRow testStepRow = testCaseDataSet.TestStep.FindByTestStepId(testStepId);
                                    if (testStepRow != null)
                                    {
                                        //Set the test step to the correct status, increment the counter
                                        testStepRow.ExecutionStatusId = testRunDataSet.TestRun[i].GetTestRunStepRows()[n].ExecutionStatusId;
                                    }
                                    n++;
                                }
                                else
                                {
                                    //The run step has a test case Id different to the primary test run's test case id, so we have to get the details
                                    int linkedTestCaseId = testRunDataSet.TestRun[i].GetTestRunStepRows()[n].TestCaseId;
                                    TestCaseData linkedTestCaseData = testCase.RetrieveByIdWithSteps(0, linkedTestCaseId);
                                    if (linkedTestCaseData.TestCase.Count > 0)
                                    {
                                        //We need to iterate through the list of remaining test steps (that have the same test case Id)
                                        //we can use these already sorted test runs because the linked test case is already taken into account        
                                        while (n < testRunDataSet.TestRun[i].GetTestRunStepRows().Length && testRunDataSet.TestRun[i].GetTestRunStepRows()[n].TestCaseId == linkedTestCaseId)
                                        {
                                            testStepId = testRunDataSet.TestRun[i].GetTestRunStepRows()[n].TestStepId;
                                            TestCaseData.TestStepRow testStepRow = linkedTestCaseData.TestStep.FindByTestStepId(testStepId);
                                            if (testStepRow != null)
                                            {
                                                //Set the test step to the correct status
                                                testStepRow.ExecutionStatusId = testRunDataSet.TestRun[i].GetTestRunStepRows()[n].ExecutionStatusId;
                                            }
                                            n++;
                                        }

                                        //Now that the linked test steps have had the correct execution status, we can update the status for the parent
                                        int linkedTestCaseStatusId = ExecutionStatus.Passed;
                                        for (int j = 0; j < linkedTestCaseData.TestStep.Count; j++)
                                        {
                                            int executionStatusId = linkedTestCaseData.TestStep[j].ExecutionStatusId;
                                            //If any are failures, it's a failed test
                                            if (executionStatusId == ExecutionStatus.Failed)
                                            {
                                                linkedTestCaseStatusId = ExecutionStatus.Failed;
                                            }
                                            //If any are N/A then we need to put a missing steps
                                            if (executionStatusId == ExecutionStatus.NotAvailable && (linkedTestCaseStatusId == ExecutionStatus.Passed))
                                            {
                                                linkedTestCaseStatusId = ExecutionStatus.NotAvailable;
                                            }
                                        }

                                        //Save off the changes to this linked test case
                                        linkedTestCaseData.TestCase[0].ExecutionStatusId = linkedTestCaseStatusId;
                                        // The linked case's own execution date is left unchanged;
                                        // only its status and its steps are written.
                                        testCase.UpdateExecutionData(linkedTestCaseData);

                                        //Now we need to recalculate the execution status for its parents
                                        testCase.RollupExecutionStatus(linkedTestCaseData.TestCase[0].ProjectId, linkedTestCaseData.TestCase[0].IndentLevel);
                                    }
                                    else
                                    {
                                        //Move on to the next step
                                        n++;
                                    }                                    
                                }
                            }

                            //Save off the changes to the primary test case
                            testCase.UpdateExecutionData(testCaseDataSet);

                            //Now we need to recalculate the execution status for its parents
                            testCase.RollupExecutionStatus(testCaseDataSet.TestCase[0].ProjectId, testCaseDataSet.TestCase[0].IndentLevel);
                        }
                    }

                    //Loop through the run steps and log any linked incidents
                    for (int j = 0; j < testRunDataSet.TestRun[i].GetTestRunStepRows().Length; j++)
                    {
                        TestRunData.TestRunStepRow testRunStepRow = testRunDataSet.TestRun[i].GetTestRunStepRows()[j];
                        // Only the first linked incident row of a step is used. Any further rows
                        // on the same step are not filed.
                        if (testRunStepRow.GetLinkedIncidentRows().Length > 0)
                        {
                            //If the user specified a new incident, save it
                            TestRunData.LinkedIncidentRow linkedIncidentRow = testRunDataSet.TestRun[i].GetTestRunStepRows()[j].GetLinkedIncidentRows()[0];
                            String expectedResult = "";
                            if (!testRunStepRow.IsExpectedResultNull())
                            {
                                expectedResult = testRunStepRow.ExpectedResult;
                            }
                            // -1 stands for "no value" in the incident call. A run without a
                            // release, or an incident without a priority or severity, is passed as
                            // -1.
                            int releaseId = -1;
                            if (!testRunDataSet.TestRun[i].IsReleaseIdNull())
                            {
                                releaseId = testRunDataSet.TestRun[i].ReleaseId;
                            }
                            int priorityId = -1;
                            if (!linkedIncidentRow.IsPriorityIdNull())
                            {
                                priorityId = linkedIncidentRow.PriorityId;
                            }
                            int severityId = -1;
                            if (!linkedIncidentRow.IsSeverityIdNull())
                            {
                                severityId = linkedIncidentRow.SeverityId;
                            }
                            // The incident is filed in the project of the run's test case. The
                            // tester becomes the opener, and the run step id links the incident
                            // back to the step.
                            int incidentId = incident.Insert(
                                testCaseDataSet.TestCase[0].ProjectId,
                                priorityId,
                                severityId,
                                testRunDataSet.TestRun[i].TesterId,
                                -1,
                                testRunStepRow.TestRunStepId,
                                linkedIncidentRow.Name,
                                Truncate(testRunStepRow.Description, 990) + " - " + Truncate(expectedResult, 990) + " - " + (testRunStepRow.IsActualResultNull() ? "" : testRunStepRow.ActualResult),
                                "",
                                releaseId,
                                -1, //We don't record this data for tests
                                -1,  //We don't record this data for tests
                                linkedIncidentRow.IncidentTypeId,
                                -1, //We don't record this data for tests (number correct)
                                DataAccess.NullParameterDateTime
                                );
                            
                            //Now update the custom properties
                            CustomProperty customProperty = new CustomProperty();
                            // The custom properties can only be saved once the incident insert has
                            // returned its new id.
                            CustomPropertyData customData = customProperty.RetrieveByArtifactId(testCaseDataSet.TestCase[0].ProjectId, incidentId, DataAccess.ArtifactType.Incident);
                            CustomPropertyData.ArtifactCustomPropertyRow row = customData.ArtifactCustomProperty.NewArtifactCustomPropertyRow();     
                            row.ArtifactId = incidentId;
                            row.ArtifactTypeId = (int)DataAccess.ArtifactType.Incident;
                            row.ProjectId = testCaseDataSet.TestCase[0].ProjectId;
                            // All ten text and ten list custom properties are copied unchanged
                            // from the linked incident row. Their column names must exist in both
                            // datasets.
                            row["Text01"] = linkedIncidentRow["Text01"];
                            row["Text02"] = linkedIncidentRow["Text02"];
                            row["Text03"] = linkedIncidentRow["Text03"];
                            row["Text04"] = linkedIncidentRow["Text04"];
                            row["Text05"] = linkedIncidentRow["Text05"];
                            row["Text06"] = linkedIncidentRow["Text06"];
                            row["Text07"] = linkedIncidentRow["Text07"];
                            row["Text08"] = linkedIncidentRow["Text08"];
                            row["Text09"] = linkedIncidentRow["Text09"];
                            row["Text10"] = linkedIncidentRow["Text10"];
                            row["List01"] = linkedIncidentRow["List01"];
                            row["List02"] = linkedIncidentRow["List02"];
                            row["List03"] = linkedIncidentRow["List03"];
                            row["List04"] = linkedIncidentRow["List04"];
                            row["List05"] = linkedIncidentRow["List05"];
                            row["List06"] = linkedIncidentRow["List06"];
                            row["List07"] = linkedIncidentRow["List07"];
                            row["List08"] = linkedIncidentRow["List08"];
                            row["List09"] = linkedIncidentRow["List09"];
                            row["List10"] = linkedIncidentRow["List10"];
                            customData.ArtifactCustomProperty.AddArtifactCustomPropertyRow(row);
                            customProperty.SaveArtifactProperties(customData, DataAccess.ArtifactType.Incident, testRunDataSet.TestRun[i].TesterId);
                        }
                    }
                }

                //We need to update the requirement coverage status
                Requirement requirement = new Requirement();
                // Coverage is refreshed once for the whole project after all runs, rather than per
                // run.
                requirement.RefreshCoverageStatus(projectId);
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "Save", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "Save");
            return testRunDataSet;

		}
		#endregion

        #region Retrieve Daily Count

        /// <summary>
        /// Retrieves the breakdown of number of test executions per day for a project
        /// </summary>
        /// <param name="projectId">The ID of the project we're interested in</param>
        /// <param name="numberOfRows">How many days of data do we want to retrieve</param>
        /// <param name="releaseId">What release are we interested in</param>
        /// <returns>Dataset containing the latest testrun dates and the corresponding number of executions</returns>
        public DataSet RetrieveDailyCount(int projectId, int numberOfRows, int releaseId)
        {
            //Log Entering Event
            DataSet dataSet = new DataSet();
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveDailyCount");

            try
            {
                //First create the WHERE clause to filter by release if specified
                String whereClause = "";
                // -1 means all releases, so no release filter is added.
                if (releaseId != -1)
                {
                    whereClause = " AND TRN.RELEASE_ID = " + releaseId + " ";
                }

                selectCommand.CommandText =
                    "SELECT " +
                    "	TOP " + numberOfRows + " ExecutionDate, " +
                    "	COUNT(TEST_RUN_ID) AS ExecutionCount " +
                    "FROM " +
                    "	(SELECT CAST(FLOOR(CAST(END_DATE AS FLOAT))AS DATETIME) AS ExecutionDate, TEST_RUN_ID, TEST_CASE_ID, RELEASE_ID FROM TST_TEST_RUN) AS TRN " +
                    "	INNER JOIN TST_TEST_CASE TST ON " +
                    "		TRN.TEST_CASE_ID = TST.TEST_CASE_ID " +
                    "WHERE " +
                    "	TST.PROJECT_ID = " + projectId + " " + whereClause +
                    "GROUP BY ExecutionDate ORDER BY ExecutionDate DESC";
                Fill(dataSet, "TestRunDailyCount");
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "RetrieveDailyCount", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "RetrieveDailyCount");
            return dataSet;
        }

        #endregion

        #region Count
        /// <summary>
        /// Returns the total number of test executions for a test case
        /// </summary>
        /// <param name="testCaseId">The ID of the test case</param>
        /// <returns>Integer</returns>
        public int CountByTestCase(int testCaseId)
        {
            //Log Entering Event
            DataSet dataSet = new DataSet();
            int count = 0;
            Logger.LogEnteringEvent(CLASS_NAME + "CountByTestCase");

            try
            {
                selectCommand.CommandText =
                    "SELECT " +
                    "	COUNT(TRN.TEST_RUN_ID) AS ExecutionCount " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "WHERE " +
                    "	TRN.TEST_CASE_ID = " + testCaseId;
                Fill(dataSet, "TestRunCount");
                // COUNT always returns exactly one row, so row 0 exists even when there are no
                // runs, and the result is then 0.
                count = (int)dataSet.Tables["TestRunCount"].Rows[0]["ExecutionCount"];
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "CountByTestCase", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "CountByTestCase");
            return count;
        }

        /// <summary>
        /// Returns the total number of test executions for a release
        /// </summary>
        /// <param name="releaseId">The ID of the release</param>
        /// <returns>Integer</returns>
        public int CountByRelease(int releaseId)
        {
            //Log Entering Event
            DataSet dataSet = new DataSet();
            int count = 0;
            Logger.LogEnteringEvent(CLASS_NAME + "CountByRelease");

            try
            {
                selectCommand.CommandText =
                    "SELECT " +
                    "	COUNT(TRN.TEST_RUN_ID) AS ExecutionCount " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "WHERE " +
                    "	TRN.RELEASE_ID = " + releaseId;
                Fill(dataSet, "TestRunCount");
                // Runs with a null release are never counted here. This gives a single row that
                // holds 0 when the release has no runs.
                count = (int)dataSet.Tables["TestRunCount"].Rows[0]["ExecutionCount"];
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "CountByRelease", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "CountByRelease");
            return count;
        }
        /// <summary>
        /// Returns the total number of test executions in the project
        /// </summary>
        /// <param name="projectId">The ID of the project we're interested in</param>
        /// <returns>Integer</returns>
        public int Count(int projectId)
        {
            //Log Entering Event
            DataSet dataSet = new DataSet();
            int count = 0;
            Logger.LogEnteringEvent(CLASS_NAME + "Count");

            try
            {
                selectCommand.CommandText =
                    "SELECT " +
                    "	COUNT(TRN.TEST_RUN_ID) AS ExecutionCount " +
                    "FROM " +
                    "	TST_TEST_RUN TRN " +
                    "	INNER JOIN TST_TEST_CASE TST ON " +
                    "		TRN.TEST_CASE_ID = TST.TEST_CASE_ID " +
                    "WHERE " +
                    "	TST.PROJECT_ID = " + projectId;
                Fill(dataSet, "TestRunCount");
                // Runs are counted through their test case's project, because the run table is
                // filtered on PROJECT_ID only via the join.
                count = (int)dataSet.Tables["TestRunCount"].Rows[0]["ExecutionCount"];
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "Count", exception);
                Logger.Flush();
                throw exception;
            }

            //Log Exiting Event
            Logger.LogExitingEvent(CLASS_NAME + "Count");
            return count;
        }
        #endregion

        #region Delete
        protected internal void DeleteByTestCaseId(int testCaseId)
        {
            //Log entring event
            Logger.LogEnteringEvent(CLASS_NAME + "DeleteByTestCaseId");

            try
            {
                //No security to use - it's always called in association with a secure delete test case method
                //Unlink any incidents, then delete the test run steps and test runs of the test case
                Clear();
                // The statements run in this order: incidents are unlinked from the steps first,
                // then the steps are deleted, then the runs. The steps cannot go before the
                // incidents that point at them are cleared, and the runs cannot go before their
                // steps.
                DeleteCustomCommand =
					"UPDATE TST_INCIDENT SET TEST_RUN_STEP_ID = NULL WHERE TEST_RUN_STEP_ID IN (SELECT TRS.TEST_RUN_STEP_ID FROM TST_TEST_RUN_STEP TRS INNER JOIN TST_TEST_RUN TRN ON TRS.TEST_RUN_ID = TRN.TEST_RUN_ID WHERE TRN.TEST_CASE_ID = ?); " +
					"DELETE FROM TST_TEST_RUN_STEP WHERE TEST_RUN_ID IN (SELECT TEST_RUN_ID FROM TST_TEST_RUN WHERE TEST_CASE_ID = ?); " +
                    "DELETE FROM TST_TEST_RUN WHERE TEST_CASE_ID = ?";                
                // There is one parameter for each of the three ? placeholders, in order. OLE DB
                // binds them by position, so the count must match the command text.
                PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				Delete("http://www.branonor.com/ElsaLix/DataSets/TestRunDataSet.xsd", "TestRun");
            }
            catch (Exception exception)
            {
                //Log exception
                Logger.LogErrorEvent(CLASS_NAME + "DeleteByTestCaseId", exception);
                Logger.Flush();
                throw exception;
            }

            //Log exiting event
            Logger.LogExitingEvent(CLASS_NAME + "DeleteByTestCaseId");	
        }
        #endregion

		#region TestRunType Enum

		/// <summary>
		/// Different types of test run
		/// </summary>
        public enum TestRunType
        {
            /// <summary>
            /// These values are stored as TEST_RUN_TYPE_ID. GetHashCode on this enum yields the
            /// underlying number, so Manual is 1 and Automated is 2. Changing them changes what
            /// existing rows mean.
            /// </summary>
            Manual = 1,
            Automated = 2        
        }
        #endregion
    }
}
