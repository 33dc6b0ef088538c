 using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.ComponentModel;
using System.Collections;

using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Represents all testCase artifact business logic
	/// </summary>
	public class TestCase : HierarchicalList
	{
		/// <summary>
		/// Hides the base constant so log entries name this class.
		/// </summary>
		private new const string CLASS_NAME = "Branonor.ElsaLix.Business.TestCase::";

	    /// <summary>
	    /// The rollup code ranks these ids as Failed over Not Run over Passed, which is not their
	    /// numeric order.
	    /// </summary>
	    public const int ExecutionStatusFailed = 1;
        public const int ExecutionStatusPassed = 2;
        public const int ExecutionStatusNotRun = 3;
        public const int ExecutionStatusNotApplicable = 4;

        /// <summary>
        /// These captions are written onto folders whose status is rolled up in memory.
        /// </summary>
        public const string ExecutionStatusFailedCaption = "Failed";
        public const string ExecutionStatusPassedCaption = "Passed";
        public const string ExecutionStatusNotRunCaption = "Not Run";
        public const string ExecutionStatusNotApplicableCaption = "N/A";
        
		/// <summary>
		/// Constructs the business class by populating its mapping info
		/// </summary>
		public TestCase()
		{
			// The table mappings loaded here are what CreateFiltersClause uses to turn dataset
			// column names into database columns.
			Logger.LogEnteringEvent(CLASS_NAME + "TestCase");
			
			//Populate TableAdapter mapping info (see base for more info)
			this.PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/TestCaseDataSet.xsd");

			Logger.LogExitingEvent(CLASS_NAME + "TestCase");
		}

		#region Selection Command

		/// <summary>
		/// Retrieves all 'available' test cases for a particular user within a project
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <returns>Dataset containing the testCases</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract steps</remarks>
		public TestCaseData Retrieve(int userId, int projectId)
		{
			// The cast selects the Hashtable overload; a bare null would also match the string
			// overload.
			return this.Retrieve(userId, projectId, (Hashtable)null);
		}

		/// <summary>
		/// Retrieves all testCases for a particular user within a project, based on the passed in filters
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="filters">A hashtable of filter values keyed by the dataset column name</param>
		/// <returns>Dataset containing the testCases</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract steps</remarks>
		public TestCaseData Retrieve(int userId, int projectId, Hashtable filters)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			//Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
			TestCaseData dataSet = new TestCaseData();

			try
			{
				//Set the SQL Statement to retrieve all test cases that match the passed in filters
				string filtersClause = this.CreateFiltersClause(filters);
                // Folders default to expanded, and everything to visible, when the user has no
                // navigation row; rows the user has hidden are dropped. INDENT_LEVEL order puts
                // each folder directly before its contents.
                selectCommand.CommandText = "SELECT" + "\t" +
                    "TST.TEST_CASE_ID, TST.PROJECT_ID, TST.EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, EXE.NAME AS EXECUTION_STATUS_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS AUTHOR_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME" + "\t" +
                    "FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN" + "\t\t" + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TST.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_USER USR1 ON" + "\t\t" + "TST.AUTHOR_ID = USR1.USER_ID LEFT JOIN" + "\t\t" + "TST_USER USR2 ON" + "\t\t" + "TST.OWNER_ID = USR2.USER_ID" + "\t" +
                    "WHERE" + "\t" + "(VISIBLE_YN = 'Y' OR VISIBLE_YN IS NULL) AND PROJECT_ID = " + projectId + " " + filtersClause + " ORDER BY TST.INDENT_LEVEL";
				
				//Fill DataSet by loading result into the TestCase DataTable
				this.Fill(dataSet, "TestCase");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the testCase test cases mapped to specific release for a particular user within a project
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="releaseId">The release id</param>
		/// <param name="filtersClause">An SQL query filter clause containing any extra filters</param>
		/// <returns>Dataset containing the testCases</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract steps</remarks>
        protected TestCaseData RetrieveByReleaseId(int userId, int projectId, int releaseId, string filtersClause)
        {
            //Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
            TestCaseData dataSet = new TestCaseData();

            //Set the SQL Statement for the testCase - notice we always filter the inserted items
            //based on the username - this allows us to provided maintain a per-user custom item
            selectCommand.CommandText = "SELECT" + "\t" +
                "TST.TEST_CASE_ID, TST.PROJECT_ID, ISNULL(TRN.EXECUTION_STATUS_ID, " + ExecutionStatusNotRun.ToString() + ") AS EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, ISNULL(EXE.NAME, 'Not Run') AS EXECUTION_STATUS_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS AUTHOR_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME" + "\t" +
                "FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN" + "\t\t" + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID LEFT JOIN \t\t" +
                "(SELECT RUN1.TEST_CASE_ID, RUN1.RELEASE_ID, RUN1.EXECUTION_STATUS_ID FROM TST_TEST_RUN RUN1 INNER JOIN (SELECT TEST_CASE_ID, RELEASE_ID, MAX(END_DATE) AS END_DATE FROM TST_TEST_RUN GROUP BY TEST_CASE_ID, RELEASE_ID) RUN2 " +
                "ON RUN1.TEST_CASE_ID = RUN2.TEST_CASE_ID AND RUN1.RELEASE_ID = RUN2.RELEASE_ID AND RUN1.END_DATE = RUN2.END_DATE " +
                "WHERE RUN1.RELEASE_ID = " + releaseId + ") TRN ON" + "\t\t" + "TST.TEST_CASE_ID = TRN.TEST_CASE_ID LEFT JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TRN.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_USER USR1 ON" + "\t\t" + "TST.AUTHOR_ID = USR1.USER_ID LEFT JOIN" + "\t\t" + "TST_USER USR2 ON" + "\t\t" + "TST.OWNER_ID = USR2.USER_ID" + "\t" +
                "WHERE" + "\t" + "(VISIBLE_YN = 'Y' OR VISIBLE_YN IS NULL) AND PROJECT_ID = " + projectId + " AND" +
                "\t" + "(TST.FOLDER_YN = 'Y' OR TST.TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_RELEASE_TEST_CASE WHERE RELEASE_ID = " + releaseId + ")) " +
                filtersClause + " ORDER BY TST.INDENT_LEVEL";
            
            //Fill DataSet by loading result into the TestCase DataTable
            this.Fill(dataSet, "TestCase");

            // In the query above, a test case's status is that of its run with the latest END_DATE
            // in this release, or Not Run (3) when it has none. Folders are kept whether mapped or
            // not, so the tree keeps its branches, while test cases appear only if mapped to the
            // release.
            return dataSet;
        }

        /// <summary>
        /// Retrieves the test cases mapped to specific release for a particular user within a project
        /// </summary>
        /// <param name="userId">The id of the user</param>
        /// <param name="projectId">The id of the project</param>
        /// <param name="releaseId">The release id</param>
        /// <param name="filters">A hashtable of filter values keyed by the dataset column name</param>
        /// <returns>Dataset containing the testCases</returns>
        /// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract parameters</remarks>
        public TestCaseData RetrieveByReleaseId(int userId, int projectId, int releaseId, Hashtable filters)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByReleaseId");

            //Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
            TestCaseData dataSet = null;

            try
            {
                //Set the SQL Statement to retrieve all testCases that match the passed in filters
                string filtersClause = this.CreateFiltersClause(filters);
                // In the release query the execution status comes from the latest run in that
                // release, so a filter on status has to name that derived column instead of the
                // stored one.
                filtersClause = filtersClause.Replace("TST.EXECUTION_STATUS_ID", "TRN.EXECUTION_STATUS_ID");
                // The rollup runs over a second read made with user id 0. Folder rows are the
                // same, but visibility is judged by user 0's navigation rows rather than the
                // caller's, so children this user has collapsed still count toward their folder.
                TestCaseData allTestCases = RetrieveByReleaseId(0, projectId, releaseId, filtersClause);

                // This is the list that is returned; below, only its folder rows are overwritten
                // with the rolled-up status.
                dataSet = this.RetrieveByReleaseId(userId, projectId, releaseId, filtersClause);

                //Rollup the execution status of the folders so that it can be properly displayed and shows
                //any test cases within that folder even the ones that aren't mapped to the current release
                Hashtable folderEstatusTable = new Hashtable();
                // Walks the unfiltered list from the bottom up. Rows arrive in INDENT_LEVEL order,
                // so every item is seen before the folder that holds it. Depth is the level length
                // divided by three, so "AABAAC" is depth 2. Each test case folds its status into a
                // slot for its own depth. A folder at depth d takes the slot for d + 1 and then
                // clears it, so the next folder at that depth starts fresh.
                for (int i = allTestCases.TestCase.Count - 1; i >= 0; i--)
                {
                    string folderYn = allTestCases.TestCase[i].FolderYn;
                    int indentLevel = allTestCases.TestCase[i].IndentLevel.Length / 3;
                    if (folderYn == "Y")
                    {
                        // Only test cases feed the slots, so a folder that is empty or holds only
                        // folders keeps the status the query gave it.
                        if (folderEstatusTable[indentLevel + 1] != null)
                        {
                            allTestCases.TestCase[i].ExecutionStatusId = (int)folderEstatusTable[indentLevel + 1];
                            // Only ids 1 to 3 get a caption here, so a folder rolled up to any
                            // other id keeps the name from the query.
                            switch (allTestCases.TestCase[i].ExecutionStatusId)
                            {
                                case ExecutionStatusFailed:
                                    allTestCases.TestCase[i].ExecutionStatusName = ExecutionStatusFailedCaption;
                                    break;
                                case ExecutionStatusPassed:
                                    allTestCases.TestCase[i].ExecutionStatusName = ExecutionStatusPassedCaption;
                                    break;
                                case ExecutionStatusNotRun:
                                    allTestCases.TestCase[i].ExecutionStatusName = ExecutionStatusNotRunCaption;
                                    break;
                            }
                            folderEstatusTable.Remove(indentLevel + 1);
                        }
                    }
                    else
                    {
                        int execStatus = allTestCases.TestCase[i].ExecutionStatusId;
                        // The first test case seen at this depth seeds the slot.
                        if (folderEstatusTable[indentLevel] == null)
                        {
                            folderEstatusTable.Add(indentLevel, execStatus);
                        }
                        else
                        {
                            int currentlyStoredExecStatus = (int)folderEstatusTable[indentLevel];
                            // Failed replaces any stored status, and Not Run replaces only Passed,
                            // so a slot ends as Failed over Not Run over Passed. For example,
                            // Passed, Not Run, Passed rolls up to Not Run, and adding one Failed
                            // makes it Failed. If the slot was seeded with Not Applicable (4),
                            // only a Failed replaces it.
                            if (execStatus == ExecutionStatusFailed && currentlyStoredExecStatus != ExecutionStatusFailed)
                            {
                                folderEstatusTable[indentLevel] = execStatus;
                            }
                            if (execStatus == ExecutionStatusNotRun && currentlyStoredExecStatus == ExecutionStatusPassed)
                            {
                                folderEstatusTable[indentLevel] = execStatus;
                            }
                        }
                    }
                }

                //Update the rollup data back into the filtered testCaseList
                for (int i = 0; i < dataSet.TestCase.Count; i++)
                {
                    //Only do this for folders
                    if (dataSet.TestCase[i].FolderYn == "Y")
                    {
                        //Find the corresponding testCase
                        TestCaseData.TestCaseRow testCaseRow = allTestCases.TestCase.FindByTestCaseId(dataSet.TestCase[i].TestCaseId);
                        // A folder that is missing from the rollup read keeps the status of its
                        // own row.
                        if (testCaseRow != null)
                        {
                            dataSet.TestCase[i].ExecutionStatusId = testCaseRow.ExecutionStatusId;
                            dataSet.TestCase[i].ExecutionStatusName = testCaseRow.ExecutionStatusName;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "RetrieveByReleaseId", exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveByReleaseId");
            return dataSet;
        }

		/// <summary>
		/// Retrieves a specified test case
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="testCaseId">The unique identifier of the test case</param>
		/// <returns>Dataset containing the testCases</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract steps</remarks>
		public TestCaseData RetrieveById(int userId, int projectId, int testCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");
			TestCaseData dataSet;
			
			try
			{
				// This goes through the protected overload, which has no visibility filter, so
				// collapsed items are found too. Callers that read row 0 fail when the id is not
				// in the project.
				dataSet = this.Retrieve(userId, projectId, "TST.TEST_CASE_ID = " + testCaseId.ToString());
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			return dataSet;
		}

		/// <summary>
		/// Retrieves all the test cases (not folders) owned by a particular user, across all projects
		/// </summary>
		/// <param name="ownerId">The id of the owner</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveByOwnerId(int ownerId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByOwnerId");

			//Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
			TestCaseData dataSet = new TestCaseData();

			// Spans every project and leaves out folders. The navigation columns are the owner's,
			// and rows are sorted by status id, then execution date.
			try
			{
				//Set the SQL Statement to retrieve the owned test cases together with their project name
				selectCommand.CommandText = "SELECT" + "\t" +
					"TST.TEST_CASE_ID, TST.PROJECT_ID, TST.EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, EXE.NAME AS EXECUTION_STATUS_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS AUTHOR_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME, PRJ.NAME AS PROJECT_NAME" + " " +
					"FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN " + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + ownerId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID INNER JOIN " + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TST.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN " + "TST_USER USR1 ON" + "\t\t" + "TST.AUTHOR_ID = USR1.USER_ID LEFT JOIN " + "TST_USER USR2 ON" + "\t\t" + "TST.OWNER_ID = USR2.USER_ID INNER JOIN " + "TST_PROJECT PRJ ON" + "\t\t" + "TST.PROJECT_ID = PRJ.PROJECT_ID" + " " +
					"WHERE" + "\t" + "TST.OWNER_ID = " + ownerId + " AND" + "\t" + "TST.FOLDER_YN = 'N' ORDER BY TST.EXECUTION_STATUS_ID, TST.EXECUTION_DATE";

				//Fill DataSet by loading result into the TestCase DataTable
				this.Fill(dataSet, "TestCase");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByOwnerId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByOwnerId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves all the test cases in the project that are not mapped to the specified release
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="releaseId">The release id</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveAvailableByReleaseId(int userId, int projectId, int releaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAvailableByReleaseId");
			TestCaseData dataSet;

			try
			{
				// The filter carries its own ORDER BY, since it is the last thing in the
				// statement.
				dataSet = this.Retrieve(userId, projectId, "TST.TEST_CASE_ID NOT IN (SELECT TEST_CASE_ID FROM TST_RELEASE_TEST_CASE WHERE RELEASE_ID = " + releaseId.ToString() + ") ORDER BY INDENT_LEVEL ASC");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveAvailableByReleaseId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveAvailableByReleaseId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves all the test cases in the project that do not cover the specified requirement
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="requirementId">The requirement id</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveAvailableByRequirementId(int userId, int projectId, int requirementId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAvailableByRequirementId");
			TestCaseData dataSet;

			try
			{
				dataSet = this.Retrieve(userId, projectId, "TST.TEST_CASE_ID NOT IN (SELECT TEST_CASE_ID FROM TST_REQUIREMENT_TEST_CASE WHERE REQUIREMENT_ID = " + requirementId.ToString() + ") ORDER BY INDENT_LEVEL ASC");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveAvailableByRequirementId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveAvailableByRequirementId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the test cases that cover the specified requirement
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="requirementId">The requirement id</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveCoveredByRequirementId(int userId, int projectId, int requirementId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCoveredByRequirementId");
			TestCaseData dataSet;

			try
			{
				// Ordered by name, so this list is flat rather than in tree order.
				dataSet = this.Retrieve(userId, projectId, "TST.TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_REQUIREMENT_TEST_CASE WHERE REQUIREMENT_ID = " + requirementId.ToString() + ") ORDER BY TST.NAME ASC");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCoveredByRequirementId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCoveredByRequirementId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the test cases that are mapped to the specified release
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="releaseId">The release id</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveMappedByReleaseId(int userId, int projectId, int releaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveMappedByReleaseId");
			TestCaseData dataSet;

			try
			{
				// Ordered by name, so this list is flat rather than in tree order.
				dataSet = this.Retrieve(userId, projectId, "TST.TEST_CASE_ID IN (SELECT TEST_CASE_ID FROM TST_RELEASE_TEST_CASE WHERE RELEASE_ID = " + releaseId.ToString() + ") ORDER BY TST.NAME ASC");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveMappedByReleaseId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveMappedByReleaseId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a specified test case with the test steps - does not restrict to current user
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="testCaseId">The unique identifier of the test case</param>
		/// <returns>Dataset containing the testCases</returns>
		public TestCaseData RetrieveByIdWithSteps(int userId, int testCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByIdWithSteps");

			//Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
			TestCaseData dataSet = new TestCaseData();

			// The test case row is not limited to a project or by visibility. Steps come ordered
			// by POSITION, which the step methods rely on, and a plain step has no linked case
			// name.
			try
			{
				//Set the SQL Statement for the testCase - notice we always filter the inserted items
				//based on the username - this allows us to provided maintain a per-user custom item
                selectCommand.CommandText = "SELECT" + "\t" +
                    "TST.TEST_CASE_ID, TST.PROJECT_ID, TST.EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, EXE.NAME AS EXECUTION_STATUS_NAME, (RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME" + "\t" +
                    "FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN" + "\t\t" + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TST.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_USER USR ON" + "\t\t" + "TST.AUTHOR_ID = USR.USER_ID" + "\t" +
                    "WHERE" + "\t" + "TST.TEST_CASE_ID = '" + testCaseId + "'" + " ORDER BY TST.INDENT_LEVEL";
				
				//Fill DataSet by loading result into the TestCase DataTable
				this.Fill(dataSet, "TestCase");

				//For steps we need to change the sql statement to retrieve the test steps instead
                selectCommand.CommandText = "SELECT" + "\t" +
                    "STP.TEST_STEP_ID, STP.TEST_CASE_ID, STP.EXECUTION_STATUS_ID, STP.DESCRIPTION, STP.POSITION, STP.EXPECTED_RESULT, STP.SAMPLE_DATA, STP.LINKED_TEST_CASE_ID, EXE.NAME AS EXECUTION_STATUS_NAME, LTC.NAME AS LINKED_TEST_CASE_NAME" + "\t" +
                    "FROM" + "\t" + "TST_TEST_STEP STP INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "STP.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID LEFT JOIN" + "\t\t" + "TST_TEST_CASE LTC ON" + "\t\t" + "STP.LINKED_TEST_CASE_ID = LTC.TEST_CASE_ID" + "\t" +
                    "WHERE" + "\t" + "STP.TEST_CASE_ID = '" + testCaseId + "' ORDER BY STP.POSITION";
				
				//Fill DataSet by loading result into the TestStep DataTable
				this.Fill(dataSet, "TestStep");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByIdWithSteps", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByIdWithSteps");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a list of all test cases whose indent-level matches that specified
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="indentLevel">The indent-level to match</param>
		/// <returns>Dataset containing the TestCase</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract parameters</remarks>
		public TestCaseData RetrieveByIndentLevel(int userId, int projectId, string indentLevel)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByIndentLevel");
			TestCaseData dataSet;
			
			try
			{
				// A null level is sent as an empty string rather than throwing.
				dataSet = this.Retrieve(userId, projectId, "TST.INDENT_LEVEL = '" + SqlEncode(indentLevel ?? "") + "'");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByIndentLevel", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByIndentLevel");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a list of all test cases within a project based on custom filters
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="customFilterSort">A custom sql filter/sort expression</param>
		/// <returns>Dataset containing the TestCase</returns>
		/// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract parameters</remarks>
		protected TestCaseData Retrieve(int userId, int projectId, string customFilterSort)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			//Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
			TestCaseData dataSet = new TestCaseData();

			// customFilterSort is appended after "AND", so it must hold at least one condition and
			// may end with ORDER BY. Unlike the public overload, hidden rows are not filtered out.
			try
			{
				//Set the SQL Statement for the testCase
				selectCommand.CommandText = "SELECT" + "\t" +
					"TST.TEST_CASE_ID, TST.PROJECT_ID, TST.EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, EXE.NAME AS EXECUTION_STATUS_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS AUTHOR_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME" + "\t" +
					"FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN" + "\t\t" + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TST.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_USER USR1 ON" + "\t\t" + "TST.AUTHOR_ID = USR1.USER_ID LEFT JOIN" + "\t\t" + "TST_USER USR2 ON" + "\t\t" + "TST.OWNER_ID = USR2.USER_ID" + "\t" +
					"WHERE" + "\t" + "PROJECT_ID = " + projectId + " AND " + customFilterSort;
				
				//Fill DataSet by loading result into the TestCase DataTable
				this.Fill(dataSet, "TestCase");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return dataSet;
		}

        /// <summary>
        /// Retrieves a list of all test cases within a project based on custom filters and limited to # of rows
        /// </summary>
        /// <param name="userId">The id of the user</param>
        /// <param name="projectId">The project id</param>
        /// <param name="customFilterSort">A custom sql filter/sort expression</param>
        /// <param name="numRows">the maximum number of rows to return</param>
        /// <returns>Dataset containing the TestCase</returns>
        /// <remarks>The list only needs to be hierarchical, so, for performance reasons, we don't extract parameters</remarks>
        protected TestCaseData Retrieve(int userId, int projectId, string customFilterSort, int numRows)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

            //Create the result as its own copy, so it isn't connected to a datasession, default identifier is TestCase
            TestCaseData dataSet = new TestCaseData();

            // TOP applies after the caller's ORDER BY, so 1 row with DESC gives the last item.
            try
            {
                //Set the SQL Statement for the testCase
                selectCommand.CommandText = "SELECT" + "\t" +
                    "TOP " + numRows + " TST.TEST_CASE_ID, TST.PROJECT_ID, TST.EXECUTION_STATUS_ID, TST.AUTHOR_ID, TST.OWNER_ID, TST.NAME, TST.DESCRIPTION, TST.EXECUTION_DATE, TST.CREATION_DATE, TST.LAST_UPDATE_DATE, TST.INDENT_LEVEL, ISNULL(TSU.EXPANDED_YN, CASE FOLDER_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, ISNULL(TSU.VISIBLE_YN, 'Y') AS VISIBLE_YN, TST.FOLDER_YN, TST.ACTIVE_YN, EXE.NAME AS EXECUTION_STATUS_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS AUTHOR_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME" + "\t" +
                    "FROM" + "\t" + "TST_TEST_CASE TST LEFT JOIN" + "\t\t" + "(SELECT * FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId + ") AS TSU ON" + "\t\t" + "TST.TEST_CASE_ID = TSU.TEST_CASE_ID INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "TST.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_USER USR1 ON" + "\t\t" + "TST.AUTHOR_ID = USR1.USER_ID LEFT JOIN" + "\t\t" + "TST_USER USR2 ON" + "\t\t" + "TST.OWNER_ID = USR2.USER_ID" + "\t" +
                    "WHERE" + "\t" + "PROJECT_ID = " + projectId + " AND " + customFilterSort;

                //Fill DataSet by loading result into the TestCase DataTable
                this.Fill(dataSet, "TestCase");
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
            return dataSet;
        }

		/// <summary>
		/// Retrieves summary information about test cases grouped by execution status within a project
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="releaseId">The release id (or -1 if no release specified), used to determine cumulative status if there is one</param>
		public DataSet RetrieveExecutionStatusSummary(int projectId,int releaseId)
		{
			DataSet executionStatusSummaryDataSet = new DataSet();
			
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveExecutionStatusSummary");
			
			try
			{
                // -1 uses each test case's stored status. The FOLDER_YN test sits outside the LEFT
                // JOIN, so statuses with no test cases drop out rather than showing zero.
                if (releaseId == -1)
                {
                    //Set the SQL Statement for the testCase
                    selectCommand.CommandText = "SELECT" + "\t" +
                        "EXE.EXECUTION_STATUS_ID AS ExecutionStatusId, MIN(EXE.NAME) AS ExecutionStatusName, COUNT(TST.TEST_CASE_ID) AS StatusCount" + "\t" +
                        "FROM" + "\t" + "TST_EXECUTION_STATUS EXE LEFT JOIN \t" +
                        "(SELECT * FROM TST_TEST_CASE WHERE PROJECT_ID = " + projectId.ToString() + ") TST ON" + "\t\t" + "EXE.EXECUTION_STATUS_ID = TST.EXECUTION_STATUS_ID" + "\t" +
                        "WHERE" + "\t" + "TST.FOLDER_YN = 'N' GROUP BY EXE.EXECUTION_STATUS_ID ORDER BY ExecutionStatusId";
                }
                else
                {
                    // With a release, the folder test sits inside the derived table, so every
                    // status appears, with a zero count when unused. Mapped cases with no run in
                    // the release count as Not Run.
                    selectCommand.CommandText = "SELECT" + "\t" +
                        "EXE.EXECUTION_STATUS_ID AS ExecutionStatusId, MIN(EXE.NAME) AS ExecutionStatusName, COUNT(TST2.TEST_CASE_ID) AS StatusCount" + "\t" +
                        "FROM" + "\t" + "TST_EXECUTION_STATUS EXE LEFT JOIN " + "\t\t" +
                        "(SELECT TST1.TEST_CASE_ID, ISNULL(TRN.EXECUTION_STATUS_ID, " + ExecutionStatusNotRun.ToString() + ") AS EXECUTION_STATUS_ID FROM " +
                        "(SELECT RUN1.TEST_CASE_ID, RUN1.EXECUTION_STATUS_ID FROM TST_TEST_RUN RUN1 INNER JOIN (SELECT TEST_CASE_ID, MAX(END_DATE) AS END_DATE FROM TST_TEST_RUN WHERE RELEASE_ID = " + releaseId.ToString() + " GROUP BY TEST_CASE_ID) RUN2 " +
                        "ON RUN1.TEST_CASE_ID = RUN2.TEST_CASE_ID AND RUN1.END_DATE = RUN2.END_DATE " +
                        "WHERE RUN1.RELEASE_ID = " + releaseId.ToString() + ") TRN RIGHT JOIN TST_TEST_CASE TST1 " +
                        "ON TRN.TEST_CASE_ID = TST1.TEST_CASE_ID " +
                        "INNER JOIN TST_RELEASE_TEST_CASE RTC ON RTC.TEST_CASE_ID = TST1.TEST_CASE_ID " +
                        "WHERE TST1.PROJECT_ID = " + projectId.ToString() + " " +
                        "AND RTC.RELEASE_ID = " + releaseId.ToString() + " " +
                        "AND TST1.FOLDER_YN = 'N') TST2 ON" + "\t\t" +
                        "EXE.EXECUTION_STATUS_ID = TST2.EXECUTION_STATUS_ID GROUP BY EXE.EXECUTION_STATUS_ID ORDER BY ExecutionStatusId";
                }

                //Fill DataSet by loading result into the TestCase DataTable
				this.Fill(executionStatusSummaryDataSet, "ExecutionStatusSummary");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveExecutionStatusSummary", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveExecutionStatusSummary");
			
			//Return the final dataset
			return executionStatusSummaryDataSet;
		}

		/// <summary>
		/// Retrieves a list of all execution statuses (just Id and Names)
		/// </summary>
		/// <returns>A dataset containing ExecutionStatus records - the Id and Names</returns>
		public DataSet RetrieveExecutionStatuses()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveExecutionStatuses");
				
			//Create the dataset
			DataSet executionStatusDataSet = new DataSet();
			
			// Only active statuses are listed.
			try
			{
				//Set the SQL Statement
                selectCommand.CommandText = "SELECT" + "\t" +
                    "EXECUTION_STATUS_ID AS ExecutionStatusId, NAME AS Name, ACTIVE_YN AS ActiveYn" + "\t" +
                    "FROM" + "\t" + "TST_EXECUTION_STATUS" + "\t" +
                    "WHERE" + "\t" + "ACTIVE_YN = 'Y' ORDER BY EXECUTION_STATUS_ID";

                //Fill DataSet by loading result into the ExecutionStatus DataTable
                this.Fill(executionStatusDataSet, "ExecutionStatus");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveExecutionStatuses", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveExecutionStatuses");
			
			//Return the final dataset
			return executionStatusDataSet;
		}

        /// <summary>
        /// Retrieves a list of all authors
        /// </summary>
        /// <returns>A dataset containing all the authors - the Id and Name</returns>
        /// <param name="projectId">The project id</param>
        public DataSet RetrieveAuthors(int projectId)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAuthors");

            //Use the user business class
            User userBus = new User();
            DataSet dataSet = userBus.RetrieveActiveByProjectId(projectId);

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveAuthors");

            return dataSet;
        }
		#endregion

		#region Update Command

		/// <summary>
        /// Persists a test case's changes to the database. Only updates the test case and step 
        /// name, description and user fields - not the data that sets its position in the 
        /// hierarchy, or that is modified during execution
		/// </summary>
		/// <param name="testCaseDataSet">The data set to store</param>
		/// <param name="userId">The user responsible</param>
		public void Update(TestCaseData testCaseDataSet, int userId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Update");

			try
			{
                //In the case of a folder we need to handle ownership changes differently, that way we can
                //cascade downwards
                for (int i = 0; i < testCaseDataSet.TestCase.Count; i++)
                {
                    // The versions are compared as strings, so a null owner (DBNull gives "")
                    // against an id still registers as a change. Rows must carry an Original
                    // version, that is, have been read from the database; an Added row fails here.
                    if (testCaseDataSet.TestCase[i].FolderYn == "Y" && testCaseDataSet.TestCase[i]["OwnerId", DataRowVersion.Original].ToString() != testCaseDataSet.TestCase[i]["OwnerId", DataRowVersion.Current].ToString())
                    {
                        int ownerId = -1;
                        if (!testCaseDataSet.TestCase[i].IsOwnerIdNull())
                        {
                            ownerId = testCaseDataSet.TestCase[i].OwnerId;
                        }
                        // Descendants get the new owner before the folder's own row is saved
                        // below. -1 means no owner.
                        CascadeOwnershipChange(userId, testCaseDataSet.TestCase[i].ProjectId, testCaseDataSet.TestCase[i].IndentLevel, ownerId);
                    }
                }
				
				//Populate the Update parameters first:
				this.Clear();
				
				//Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
                this.UpdateCustomCommand = "UPDATE TST_TEST_CASE SET AUTHOR_ID = ?, OWNER_ID = ?, NAME = ?, DESCRIPTION = ?, ACTIVE_YN = ?, LAST_UPDATE_DATE = GETDATE() WHERE TEST_CASE_ID = ?";
				// OLE DB parameters are positional. The items must be added in the order of the ?
				// marks, with the key last for WHERE TEST_CASE_ID = ?.
				this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.UpdateData));
                this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
                this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				//Save the update datatable (Update is a protected member of the base DataAccess class)
                this.Update(testCaseDataSet, "TestCase", DataAccess.ArtifactType.TestCase, userId);

				//Now the test steps
				this.Clear();
				// Steps get only their text fields here; position, status and link are written by
				// their own methods.
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExpectedResult", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("SampleData", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				//Save the update datatable (Update is a protected member of the base DataAccess class)
                this.Update(testCaseDataSet, "TestStep");
            }
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Update");
		}

        /// <summary>
        /// Updates the ownership of everything within a folder - but not the folder itself
        /// </summary>
        /// <param name="userId">The current user</param>
        /// <param name="projectId">The project id</param>
        /// <param name="indentLevel">The indent level of the folder</param>
        /// <param name="ownerId">The new ownerId</param>
        /// <remarks>We don't actually use the ownerId in the concurrency updates since the original value may no longer exist</remarks>
        protected void CascadeOwnershipChange(int userId, int projectId, string indentLevel, int ownerId)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "CascadeOwnershipChange");

            // The recursive read gives every descendant at any depth; the folder itself is
            // excluded by the length test.
            try
            {
                //Get the folder
                TestCaseData dataSet = RetrieveChildren(userId, projectId, indentLevel, true);

                //Now just update the ownerId value
                for (int i = 0; i < dataSet.TestCase.Count; i++)
                {
                    // -1 clears the owner rather than setting an id.
                    if (ownerId == -1)
                    {
                        dataSet.TestCase[i].SetOwnerIdNull();
                    }
                    else
                    {
                        dataSet.TestCase[i].OwnerId = ownerId;
                    }
                }

                //Populate the Update parameters first:
                this.Clear();

                //Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
                this.UpdateCustomCommand = "UPDATE TST_TEST_CASE SET OWNER_ID = ?, LAST_UPDATE_DATE = GETDATE() WHERE TEST_CASE_ID = ?";
                this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.UpdateData));
                this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

                //Save the update datatable (Update is a protected member of the base DataAccess class)
                this.Update(dataSet, "TestCase", DataAccess.ArtifactType.TestCase, userId);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "CascadeOwnershipChange", exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + "CascadeOwnershipChange");
        }
        #endregion

        #region Association Commands
        /// <summary>
        /// Handles the linking/unlinking of test cases to releases
        /// </summary>
        /// <param name="testCaseDataSet">The testCase association information</param>
        /// <param name="releaseId">The release/iteration id</param>
        /// <param name="projectId">The project id</param>
        /// <remarks>No need to cascade any change down to others since all need to be explicitly associated to releases</remarks>
        public void SaveReleaseMapping(int projectId, int releaseId, TestCaseData testCaseDataSet)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "SaveReleaseMapping");

            try
            {
				this.Clear();
				
				//Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
                this.InsertCustomCommand = "INSERT INTO TST_RELEASE_TEST_CASE (RELEASE_ID, TEST_CASE_ID) VALUES (" + releaseId.ToString() + ", ?)";
				// Only the test case id is a parameter; the release id is written into the text.
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));

                this.DeleteCustomCommand = "DELETE FROM TST_RELEASE_TEST_CASE WHERE RELEASE_ID = " + releaseId.ToString() + " AND TEST_CASE_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
            
                this.Save(testCaseDataSet, "TestCase");
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "SaveReleaseMapping", exception);
				Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + "SaveReleaseMapping");
        }

        /// <summary>
        /// Handles the linking/unlinking of test cases to requirements
        /// </summary>
        /// <param name="testCaseDataSet">The testCase association information</param>
        /// <param name="requirementId">The requirement id</param>
        /// <param name="projectId">The project id</param>
        /// <remarks>No need to cascade any change down to others since all need to be explicitly associated to requirements</remarks>
        public void SaveCoverage(int projectId, int requirementId, TestCaseData testCaseDataSet)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "SaveCoverage");

            try
            {
				this.Clear();
				
				//Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
                this.InsertCustomCommand = "INSERT INTO TST_REQUIREMENT_TEST_CASE (REQUIREMENT_ID, TEST_CASE_ID) VALUES (" + requirementId.ToString() + ", ?)";
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));

                this.DeleteCustomCommand = "DELETE FROM TST_REQUIREMENT_TEST_CASE WHERE REQUIREMENT_ID = " + requirementId.ToString() + " AND TEST_CASE_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
            
                this.Save(testCaseDataSet, "TestCase");

                //After the save we need to re-calculate the requirement coverage status
                Requirement requirementBus = new Requirement();
                // Coverage status is recomputed for the whole project once the links have changed.
                requirementBus.RefreshCoverageStatus(projectId);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "SaveCoverage", exception);
				Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + "SaveCoverage");
        }

		/// <summary>
		/// Moves a test case from the available list into the covered list (in memory only)
		/// </summary>
		/// <param name="testCaseId">The id of the test case to add</param>
		/// <param name="sourceDataSet">The list of available test cases</param>
		/// <param name="destDataSet">The list of covering test cases</param>
		public void AddCoverage(int testCaseId, TestCaseData sourceDataSet, TestCaseData destDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "AddCoverage");

			try
			{
				//Locate the test case in the source list
				TestCaseData.TestCaseRow sourceRow = sourceDataSet.TestCase.FindByTestCaseId(testCaseId);
				// An id not in the source list changes nothing and raises no error.
				if (sourceRow != null)
				{
					//Folders cannot provide coverage
					if (sourceRow.FolderYn == "Y")
					{
						// Thrown before anything moves, so both lists stay as they were.
						throw new TestCaseFolderCoverageNotAllowed("You cannot add coverage for a test folder");
					}

					//Copy the row across and remove it from the source
					TestCaseData.TestCaseRow destRow = destDataSet.TestCase.NewTestCaseRow();
					// A column-by-column copy works because both sets share the TestCaseData
					// schema. The copy is added to the destination as a new row.
					for (int i = 0; i < sourceRow.ItemArray.Length; i++)
					{
						destRow[i] = sourceRow[i];
					}
					destDataSet.TestCase.AddTestCaseRow(destRow);
					// Delete only marks a row read from the database as Deleted; a row added in
					// memory is removed outright.
					sourceRow.Delete();
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "AddCoverage", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "AddCoverage");
		}

		/// <summary>
		/// Moves a test case from the covered list back into the available list (in memory only)
		/// </summary>
		/// <param name="testCaseId">The id of the test case to remove</param>
		/// <param name="sourceDataSet">The list of covering test cases</param>
		/// <param name="destDataSet">The list of available test cases</param>
		public void RemoveCoverage(int testCaseId, TestCaseData sourceDataSet, TestCaseData destDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RemoveCoverage");

			try
			{
				//Locate the test case in the source list
				TestCaseData.TestCaseRow sourceRow = sourceDataSet.TestCase.FindByTestCaseId(testCaseId);
				if (sourceRow != null)
				{
					//Folders cannot provide coverage
					if (sourceRow.FolderYn == "Y")
					{
						throw new TestCaseFolderCoverageNotAllowed("You cannot remove coverage for a test folder");
					}

					//Copy the row
					TestCaseData.TestCaseRow destRow = destDataSet.TestCase.NewTestCaseRow();
					for (int i = 0; i < sourceRow.ItemArray.Length; i++)
					{
						destRow[i] = sourceRow[i];
					}

					//Find where it belongs so that the destination stays in indent-level order
					int insertIndex = -1;
					for (int i = 0; i < destDataSet.TestCase.Rows.Count; i++)
					{
						// Deleted rows are skipped because their fields cannot be read. The index
						// still counts them, as InsertAt does, so the new row lands at the right
						// place. Example: with levels "AAA" and "AAC", a new "AAB" goes in at
						// index 1.
						if (destDataSet.TestCase[i].RowState != DataRowState.Deleted && insertIndex == -1 && destDataSet.TestCase[i].IndentLevel.CompareTo(destRow.IndentLevel) > 0)
						{
							insertIndex = i;
						}
					}
					// No later level was found, so the row goes at the end.
					if (insertIndex == -1)
					{
						destDataSet.TestCase.AddTestCaseRow(destRow);
					}
					else
					{
						destDataSet.TestCase.Rows.InsertAt(destRow, insertIndex);
					}
					sourceRow.Delete();
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RemoveCoverage", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RemoveCoverage");
		}
        #endregion

		#region Insert Command

		/// <summary>
		/// Inserts a new test case in a project
		/// </summary>
		/// <param name="userId">The user inserting this test case and who will 'own' it</param>
		/// <param name="projectId">The project id</param>
		/// <param name="existingTestCaseId">When inserting a test case below a folder, the code needs to update the indent levels of the affected testCases. By specifying an existing testCase id we can determine the new test case's folder and also find out whether the new test case belongs at the beginning of this folder or at the end</param>
		/// <param name="authorId">The author (creator) of this artifact</param>
        /// <param name="ownerId">The owner (responsible) of this artifact</param>
		/// <param name="name">The name of this test case</param>
        /// <param name="active">The artifact's active flag</param>
		/// <param name="description">The description of this test case</param>
		/// <returns>The id of the test case that was just created</returns>
		public int Insert(int userId, int projectId, int existingTestCaseId, int authorId, int ownerId, string name, string description, bool active)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Insert");
				
			TestCaseData testCaseDataSet = new TestCaseData();;
            string indentLevel;

			try
			{
				//Check to see if we have an existing testCase
				if (existingTestCaseId == -1)
				{
					//If we have a no existing testCase, then just need to retrieve the last one in the system and use this as 
					//the seed for the indent level
					TestCaseData lastTestCaseDataSet = this.Retrieve(userId, projectId, "ISNULL(TSU.VISIBLE_YN, 'Y') = 'Y' ORDER BY INDENT_LEVEL DESC", 1);

					//Check for no record
					if (lastTestCaseDataSet.TestCase.Count <= 0)
					{
						//Need to start the indent level at the start
						indentLevel = "AAA";
					}
					else
					{
						//Need to get the next indent level to the last test case
						indentLevel = lastTestCaseDataSet.TestCase[0].IndentLevel;
						// With no anchor the new case goes one slot past the last visible item, at
						// that item's depth. An empty project starts at "AAA".
						indentLevel = HierarchicalList.IncrementIndentLevel(indentLevel);
					}
				}
				else
				{
					//Retrieve the details of this existing testCase
					TestCaseData existingTestCaseDataSet = this.RetrieveById(userId, projectId, existingTestCaseId);
					// The anchor has to be in this project, because RetrieveById filters on it.
					if (existingTestCaseDataSet.TestCase.Count == 0)
					{
						throw new Exception("Cannot retrieve existing test case");
					}

					//Depending on if this is a test case or folder we do it differently
					if (existingTestCaseDataSet.TestCase[0].FolderYn == "Y")
					{
						//If a folder we need to insert at the top, unless we are in the top folder when we insert at the end
						indentLevel = existingTestCaseDataSet.TestCase[0].IndentLevel;
						// Only the very first top-level folder is handled this way. The new case
						// goes one slot past the last visible top-level item, so it lands at top
						// level, or at "AAA" when there is none.
						if (indentLevel == "AAA")
						{
							//Top folder, so see if there's contents in the folder
                            TestCaseData otherTestCaseDataSet = this.Retrieve(userId, projectId, "ISNULL(TSU.VISIBLE_YN, 'Y') = 'Y' AND LEN (TST.INDENT_LEVEL) = 3 ORDER BY INDENT_LEVEL DESC", 1);

							//Check for no record
							if (otherTestCaseDataSet.TestCase.Count <= 0)
							{
								//Need to start the indent level at the start
								indentLevel = "AAA";
							}
							else
							{
								//Need to get the next indent level to the last test
								indentLevel = otherTestCaseDataSet.TestCase[0].IndentLevel;
								indentLevel = HierarchicalList.IncrementIndentLevel(indentLevel);
							}
						}
						else
						{
							// levelPos is where the last three-character group starts, for example
							// 3 for "AABAAA".
							int levelPos = indentLevel.Length - 3;
							//If not a top-level folder we need to see if this folder is empty or not
							if (indentLevel.Substring(levelPos, 3) == "AAA")
							{
                                //Then need to see if there are any test cases in the folder
                                TestCaseData otherTestCaseDataSet = this.Retrieve(userId, projectId, "TST.INDENT_LEVEL > '" + indentLevel + "' AND SUBSTRING(TST.INDENT_LEVEL, 1, " + levelPos + ") = '" + indentLevel.Substring(0, levelPos) + "' AND LEN(TST.INDENT_LEVEL) = " + (levelPos + 3) + " AND TST.FOLDER_YN = 'N' ORDER BY TST.INDENT_LEVEL ASC", 1);
                                // The query matches non-folder items under this folder's parent,
                                // at the folder's own depth, that sort after the folder. The new
                                // case takes the first one's slot. With none found, the level
                                // stays the folder's own, so the reorder pushes the folder down
                                // one slot.
                                if (otherTestCaseDataSet.TestCase.Count == 1)
								{
									//Copy this indent-level for insertion
									indentLevel = otherTestCaseDataSet.TestCase[0].IndentLevel;
								}
							}
							else
							{
								//Insert after this folder - and the folder's contents, so the same as if AFTER the 
								//first folder item's last child
                                string parentIndentLevel = HierarchicalList.DecrementIndentLevel(indentLevel);
                                TestCaseData parentChildrenDataSet = this.RetrieveChildren(userId, projectId, parentIndentLevel, false);
								// The new case goes one slot past the last direct child of the
								// level DecrementIndentLevel returns. If that level has no
								// children, indexing Count - 1 fails.
								string lastChildIndentLevel = parentChildrenDataSet.TestCase[parentChildrenDataSet.TestCase.Count - 1].IndentLevel;
								indentLevel = HierarchicalList.IncrementIndentLevel(lastChildIndentLevel);

                                //Make sure parent folder is expanded
                                TestCaseData parentDataSet = this.RetrieveByIndentLevel(userId, projectId, parentIndentLevel);
                                // That level is expanded for this user so the new item shows in
                                // the list.
                                this.Expand(userId, projectId, parentDataSet.TestCase[0].TestCaseId);
							}
						}
					}
					else
					{
						//Not a folder, so need to insert it after this test case
						indentLevel = existingTestCaseDataSet.TestCase[0].IndentLevel;
					}

				}
				
                //Call the other version of Insert to actually do the work of inserting it at this point
                Logger.LogExitingEvent(CLASS_NAME + "Insert");
                // For a test-case anchor the new case takes the anchor's own level, and the
                // reorder in the other overload pushes the anchor and everything after it down one
                // slot. Exit is logged here because the return sits inside the try.
                return this.Insert(userId, projectId, indentLevel, authorId, ownerId, name, description, active);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Inserts a new test case in a project at the end of the lowest top-level folder
		/// </summary>
		/// <param name="userId">The user inserting this test case and who will 'own' it</param>
		/// <param name="projectId">The project id</param>
		/// <param name="indentLevel">The existing test case's indent level - where the new test case will be placed afterwards</param>
		/// <param name="authorId">The author (creator) of this artifact</param>
        /// <param name="ownerId">The owner (responsible) of this artifact</param>
		/// <param name="name">The name of this test case</param>
        /// <param name="active">The artifact's active flag</param>
		/// <param name="description">The description of this test case</param>
		/// <returns>The id of the test case that was just created</returns>
		protected int Insert(int userId, int projectId, string indentLevel, int authorId, int ownerId, string name, string description, bool active)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Insert");

            //Initialize to error condition
            int testCaseId = -1;
			
			TestCaseData dataSet = new TestCaseData();
			
			try
			{
				//Update the DataSet with the new test case
                string activeYn = (active) ? "Y" : "N";
				// New items start as Not Run with no execution date, and with the same time for
				// creation and last update.
				dataSet.TestCase.AddTestCaseRow(projectId, ExecutionStatusNotRun, authorId, ownerId, name, description, indentLevel, System.DateTime.Now, System.DateTime.Now, System.DateTime.Now, "Y", "N", "N", activeYn, "", "", "", "");
				dataSet.TestCase[0].SetExecutionDateNull();
                // An owner of -1 and an empty description are stored as NULL.
                if (ownerId == -1)
                {
                    dataSet.TestCase[0].SetOwnerIdNull();
                }
                if (description == "")
                {
                    dataSet.TestCase[0].SetDescriptionNull();
                }
                
				//Need to specify custom INSERT statement since we are using native OLEDB parameters
				this.Clear();
				// One batch does three things. It inserts the test case, inserts the inserting
				// user's navigation row keyed by the new identity, and then runs a SELECT that
				// returns the stored row, so the dataset row receives the generated TEST_CASE_ID
				// read below. There are fourteen ? marks: twelve for TST_TEST_CASE, then
				// ExpandedYn and VisibleYn for the navigation row. They match the fourteen items
				// below, in order.
				this.InsertCustomCommand = "DECLARE @NEW_TEST_CASE_ID INT; INSERT INTO TST_TEST_CASE (PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, FOLDER_YN, ACTIVE_YN) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); SET @NEW_TEST_CASE_ID = @@IDENTITY; INSERT INTO TST_TEST_CASE_USER (TEST_CASE_ID, USER_ID, EXPANDED_YN, VISIBLE_YN) VALUES (@NEW_TEST_CASE_ID, " + userId + ", ?, ?); SELECT TST.TEST_CASE_ID, PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, EXPANDED_YN, VISIBLE_YN, FOLDER_YN, ACTIVE_YN FROM TST_TEST_CASE TST INNER JOIN TST_TEST_CASE_USER TSU ON TST.TEST_CASE_ID = TSU.TEST_CASE_ID WHERE (TST.TEST_CASE_ID = @NEW_TEST_CASE_ID)";
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExecutionDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("LastUpdateDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("FolderYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.InsertData));

				// Reordering waits until the new id is known, because the reorder skips the new
				// row by id.
				this.Insert(dataSet, "TestCase");

				//Retrieve the ID of the test case we just inserted
				testCaseId = dataSet.TestCase[0].TestCaseId;

				//Need to reorder things to deal with the new indent-level of the inserted test case
				this.ReorderTestCasesAfterInsert(userId, projectId, indentLevel, testCaseId);
            }
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Insert");

			//Return the test case id we just inserted
			return testCaseId;
		}

		/// <summary>
		/// Inserts a new step for a particular test case
		/// </summary>
		/// <param name="userId">The userId</param>
		/// <param name="testCaseId">The test case id</param>
		/// <param name="position">The position where the record should be inserted</param>
		/// <param name="description">The description of this test step</param>
		/// <param name="expectedResult">The expected result of this test step</param>
		/// <param name="sampleData">The sample data for this test step</param>
		/// <returns>The id of the test step that was just created</returns>
		public int InsertStep(int userId, int testCaseId, int position, string description, string expectedResult, string sampleData)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertStep");
				
			//Initialize to error condition
			int testStepId = -1;
			
			TestCaseData dataSet = new TestCaseData();
			
			try
			{	
				//First retrieve the details of the testCase and its existing steps
				dataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				// The steps arrive ordered by position, which the shift below relies on.
				if (dataSet.TestCase.Count != 1)
				{
					throw new System.SystemException("The passed in test case id doesn't correspond to a matching test case!");
				}

				//Default the position to be the last one if necessary
				if (position == -1)
				{
					// -1 appends, so three existing steps give position 4.
					position = dataSet.TestStep.Count + 1;
				}
				
				//Update the DataSet with the new test step
				TestCaseData.TestStepRow row = dataSet.TestStep.AddTestStepRow(dataSet.TestCase[0], ExecutionStatusNotRun, description, position, expectedResult, sampleData, -1, "", "");
				if (expectedResult == "")
				{
					row.SetExpectedResultNull();
				}
				if (sampleData == "")
				{
					row.SetSampleDataNull();
				}
				// A plain step has no linked case; the -1 above only fills the typed row method's
				// argument.
				row.SetLinkedTestCaseIdNull();

				//Need to specify custom INSERT statement since we are using native OLEDB parameters
				this.Clear();
				
				//Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				// TestStepId is an InsertKey item, so the new id is read back into the row.
				this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExpectedResult", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("SampleData", DataAccessProperty.DataAccessPropertyType.InsertData));
				
				//Need to retrieve ID specifically here
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				this.Insert(dataSet, "TestStep");

				//Retrieve the ID of the test step we just inserted
				testStepId = row.TestStepId;

				//Go through the artifacts and shift down any that have a position equal to or greater
				//than the one we've inserted at
				foreach (TestCaseData.TestStepRow thisRow in dataSet.TestStep.Rows)
				{
					// Example: with steps 1, 2, 3 and an insert at 2, the new step is 2 and the
					// old 2 and 3 become 3 and 4. A position past Count + 1 leaves a gap.
					if (thisRow.Position >= position && thisRow.TestStepId != testStepId)
					{
						thisRow.Position = thisRow.Position + 1;
					}
				}

				//Update the positional values of all the artifacts
				UpdateStepPositions(dataSet);
				
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertStep", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "InsertStep");

			//Return the test step id we just inserted
			return testStepId;
		}

		/// <summary>
		/// Inserts a new call-test-case step for a particular test case
		/// </summary>
		/// <param name="userId">The userId</param>
		/// <param name="testCaseId">The test case id</param>
		/// <param name="position">The position where the record should be inserted</param>
		/// <param name="linkedTestCaseId">The test-case id being called</param>
		/// <returns>The id of the test step that was just created</returns>
		public int InsertLink(int userId, int testCaseId, int position, int linkedTestCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertLink");
				
			//Initialize to error condition
			int testStepId = -1;
			
			TestCaseData dataSet = new TestCaseData();
			
			try
			{
				//First retrieve the details of the testCase and its existing steps
				dataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				if (dataSet.TestCase.Count != 1)
				{
					throw new System.SystemException("The passed in test case id doesn't correspond to a matching test case!");
				}

				//Default the position to be the last one if necessary
				if (position == -1)
				{
					position = dataSet.TestStep.Count + 1;
				}
				
				//Update the DataSet with the new test step
				TestCaseData.TestStepRow row = dataSet.TestStep.AddTestStepRow(dataSet.TestCase[0], ExecutionStatusNotApplicable, "Call", position, "", "", linkedTestCaseId, "", "");
                // A call step has no expected result or sample data. Its status is Not Applicable
                // (4) and its text "Call".
                row.SetExpectedResultNull();
                row.SetSampleDataNull();

				//Need to specify custom INSERT statement since we are using native OLEDB parameters
				this.Clear();
				
				//Need to specify custom INSERT, UPDATE and DELETE statement since we are using native OLEDB parameters
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("LinkedTestCaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				
				//Need to retrieve ID specifically here
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				this.Insert(dataSet, "TestStep");

				//Retrieve the ID of the test step we just inserted
				testStepId = row.TestStepId;

				//Go through the artifacts and shift down any that have a position equal to or greater
				//than the one we've inserted at
				foreach (TestCaseData.TestStepRow thisRow in dataSet.TestStep.Rows)
				{
					if (thisRow.Position >= position && thisRow.TestStepId != testStepId)
					{
						thisRow.Position = thisRow.Position + 1;
					}
				}

				//Update the positional values of all the artifacts
				UpdateStepPositions(dataSet);
				
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertLink", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "InsertLink");

			//Return the test step id we just inserted
			return testStepId;
		}
		#endregion

		#region Folder Manipulation Methods

		/// <summary>
		/// Inserts a new test case folder in a project
        /// This will also create a dummy test case, which is why it needs onwerId and authorId
		/// </summary>
		/// <param name="userId">The user inserting this test case and who will 'own' it</param>
		/// <param name="projectId">The project id</param>
		/// <param name="existingTestCaseId">When inserting a test case below a folder, the code needs to update the indent levels of the affected testCases. By specifying an existing testCase id we can determine the new test case's folder and also find out whether the new test case belongs at the beginning of this folder or at the end</param>
		/// <param name="authorId">The author (creator) for this folder and its dummy artifact</param>
        /// <param name="ownerId">The owner (responsible) for this folder and its dummy artifact</param>
		/// <param name="name">The name of this test case folder</param>
        /// <param name="description">The description of this test case folder</param>
        /// <returns>The id of the test case folder that was just created</returns>
		public int InsertFolder(int userId, int projectId, int existingTestCaseId, int authorId, int ownerId, string name, string description)
        {
            // The public overload always creates the default test case inside the new folder.
            return InsertFolder(userId, projectId, existingTestCaseId, authorId, ownerId, name, description, true);
        }

        /// <summary>
        /// The main InsertFolder method
        /// </summary>
        /// <param name="userId">The user inserting this test case and who will 'own' it</param>
        /// <param name="projectId">The project id</param>
        /// <param name="existingTestCaseId">When inserting a test case below a folder, the code needs to update the indent levels of the affected testCases. By specifying an existing testCase id we can determine the new test case's folder and also find out whether the new test case belongs at the beginning of this folder or at the end</param>
        /// <param name="authorId">The author (creator) for this folder and its dummy artifact</param>
        /// <param name="ownerId">The owner (responsible) for this folder and its dummy artifact</param>
        /// <param name="name">The name of this test case folder</param>
        /// <param name="description">The description of this test case folder</param>
        /// <param name="createDefaultTest">Create a default test case and put it in this folder (if empty)</param>
        /// <returns>The id of the test case folder that was just created</returns>		
        protected int InsertFolder(int userId, int projectId, int existingTestCaseId, int authorId, int ownerId, string name, string description, bool createDefaultTest)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "InsertFolder");

            TestCaseData dataSet = new TestCaseData();
			string indentLevel;
            
            try
			{
				//Check to see if we have an existing testCase
				if (existingTestCaseId == -1)
				{
					//If we have a no existing testCase, then just need to retrieve the last one in the system and use this as 
					//the seed for the indent level
					TestCaseData lastTestCaseDataSet = this.Retrieve(userId, projectId, "ISNULL(TSU.VISIBLE_YN, 'Y') = 'Y' AND LEN(INDENT_LEVEL) = 3 ORDER BY INDENT_LEVEL DESC", 1);

					//Check for no record
					if (lastTestCaseDataSet.TestCase.Count <= 0)
					{
						//Need to start the indent level at the start
						indentLevel = "AAA";
					}
					else
					{
						//Need to get the next indent level to the last test case folder
						indentLevel = lastTestCaseDataSet.TestCase[0].IndentLevel;
						// With no anchor the folder goes one slot past the last visible top-level
						// item, so it is always top level. An empty project starts at "AAA".
						indentLevel = HierarchicalList.IncrementIndentLevel(indentLevel);
					}
				}
				else
				{
					//Retrieve the details of this existing testCase
                    TestCaseData existingTestCaseDataSet = this.RetrieveById(userId, projectId, existingTestCaseId);
					if (existingTestCaseDataSet.TestCase.Count == 0)
					{
						throw new Exception("Cannot retrieve existing test case");
					}

                    indentLevel = existingTestCaseDataSet.TestCase[0].IndentLevel;
                    int levelPos = indentLevel.Length - 3;

                    // Only a test case that is not first in its folder moves the insertion point.
                    // A folder anchor, or a first child, gives up its own slot and is pushed down.
                    if (indentLevel.Substring(levelPos, 3) != "AAA" && existingTestCaseDataSet.TestCase[0].FolderYn == "N")
                    {

                        //Then need to see if there are any other folders in the same folder that are higher than this test case
                        TestCaseData otherTestCaseDataSet = this.Retrieve(userId, projectId, "TST.INDENT_LEVEL <= '" + indentLevel + "' AND SUBSTRING(TST.INDENT_LEVEL, 1, " + levelPos + ") = '" + indentLevel.Substring(0, levelPos) + "' AND LEN(TST.INDENT_LEVEL) = " + (levelPos + 3) + " ORDER BY TST.INDENT_LEVEL ASC");

                        //Go through these entries until the first test case, remembering the last sibling's indent level
                        string otherIndentLevel = "";
                        // The walk stops at the first test case, so the folder lands in front of
                        // the earliest test case among the siblings up to the anchor. This keeps
                        // folders ahead of test cases. Example: with siblings "AAA" and "AAB" as
                        // folders and "AAC" and "AAD" as test cases, anchoring on "AAD" puts the
                        // new folder at "AAC", and the test cases become "AAD" and "AAE".
                        foreach (TestCaseData.TestCaseRow testCase in otherTestCaseDataSet.TestCase)
                        {
                            //Only consider items that are not of the parent's length
                            if (testCase.IndentLevel.Length != levelPos)
                            {
                                otherIndentLevel = testCase.IndentLevel;
                            }
                            
                            //Stop at the first test case, the folder goes in front of it
                            if (testCase.FolderYn == "N")
                            {
                                break;
                            }
                        }

                        //See if we found a position, otherwise insert at the top of the folder
                        if (otherIndentLevel == "")
                        {
                            indentLevel = indentLevel.Substring(0, levelPos) + "AAA";
                        }
                        else
                        {
                            indentLevel = otherIndentLevel;
                        }
                    }
				}

                //Call the other version of InsertFolder to actually do the work of inserting it at this point
                Logger.LogExitingEvent(CLASS_NAME + "InsertFolder");
                return this.InsertFolder(userId, projectId, indentLevel, authorId, ownerId, name, description, createDefaultTest);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertFolder", exception);
				Logger.Flush();
				throw exception;
			}
        }

        /// <summary>
        /// Inserts a new test case folder in a project at the end of the lowest top-level folder
		/// This will also create a dummy test case, which is why it needs onwerId and authorId
        /// </summary>
        /// <param name="userId">The user inserting this test case and who will 'own' it</param>
        /// <param name="projectId">The project id</param>
        /// <param name="indentLevel">The exsting artifact's indent level - where the new folder will be placed afterwards</param>
        /// <param name="authorId">The author (creator) for this folder and its dummy artifact</param>
        /// <param name="ownerId">The owner (responsible) for this folder and its dummy artifact</param>
        /// <param name="name">The name of this test case folder</param>
        /// <param name="description">The description of this test case folder</param>
        /// <param name="createDefaultTest">Create a default test case and put it in this folder (if empty)</param>
        /// <returns>The id of the test case folder that was just created</returns>
        protected int InsertFolder(int userId, int projectId, string indentLevel, int authorId, int ownerId, string name, string description, bool createDefaultTest)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "InsertFolder");
				
			//Initialize to error condition
			int testCaseId = -1;

			TestCaseData dataSet = new TestCaseData();
			
			try
			{
				//Update the DataSet with the new test case - needs to be a folder
				dataSet.TestCase.AddTestCaseRow(projectId, ExecutionStatusNotRun, authorId, ownerId, name, description, indentLevel, System.DateTime.Now, System.DateTime.Now, System.DateTime.Now, "Y", "Y", "Y", "Y", "", "", "", "");
                // All four flags are "Y", so a new folder starts expanded, visible and active, Not
                // Run, with no execution date.
                dataSet.TestCase[0].SetExecutionDateNull();
                if (ownerId == -1)
                {
                    dataSet.TestCase[0].SetOwnerIdNull();
                }
                if (description == "")
                {
                    dataSet.TestCase[0].SetDescriptionNull();
                }


                //Need to specify custom INSERT statement since we are using native OLEDB parameters
				this.Clear();
                // This is the same batch as for a test case, with the same fourteen parameters in
                // the same order.
                this.InsertCustomCommand = "DECLARE @NEW_TEST_CASE_ID INT; INSERT INTO TST_TEST_CASE (PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, FOLDER_YN, ACTIVE_YN) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); SET @NEW_TEST_CASE_ID = @@IDENTITY; INSERT INTO TST_TEST_CASE_USER (TEST_CASE_ID, USER_ID, EXPANDED_YN, VISIBLE_YN) VALUES (@NEW_TEST_CASE_ID, " + userId + ", ?, ?); SELECT TST.TEST_CASE_ID, PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, EXPANDED_YN, VISIBLE_YN, FOLDER_YN, ACTIVE_YN FROM TST_TEST_CASE TST INNER JOIN TST_TEST_CASE_USER TSU ON TST.TEST_CASE_ID = TSU.TEST_CASE_ID WHERE TST.TEST_CASE_ID = @NEW_TEST_CASE_ID";
                this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("ExecutionDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("LastUpdateDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("FolderYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.InsertData));

				this.Insert(dataSet, "TestCase");

                //Retrieve the ID of the test case we just inserted
                testCaseId = dataSet.TestCase[0].TestCaseId;

                //Need to reorder things to deal with the new indent-level of the inserted test case
                this.ReorderTestCasesAfterInsert(userId, projectId, indentLevel, testCaseId);


                //Now see if we need to add a default testCase inside this new folder
                if (createDefaultTest)
                {
                    // The default case is the folder's first child, at the folder level plus
                    // "AAA". No reorder is needed because the folder was just created and has no
                    // other children.
                    indentLevel = indentLevel + "AAA";

					// Clearing drops the folder row, so the insert below sees only the new child.
					dataSet.Clear();
                    dataSet.TestCase.AddTestCaseRow(projectId, ExecutionStatusNotRun, authorId, ownerId, "Default Test Case", "", indentLevel, System.DateTime.Now, System.DateTime.Now, System.DateTime.Now, "Y", "N", "N", "Y", "", "", "", "");
                    if (ownerId == -1)
                    {
                        dataSet.TestCase[0].SetOwnerIdNull();
                    }
                    dataSet.TestCase[0].SetDescriptionNull();
                    dataSet.TestCase[0].SetExecutionDateNull();

                    //Need to specify custom INSERT statement since we are using native OLEDB parameters
                    this.Clear();
                    this.InsertCustomCommand = "DECLARE @NEW_TEST_CASE_ID INT; INSERT INTO TST_TEST_CASE (PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, FOLDER_YN, ACTIVE_YN) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); SET @NEW_TEST_CASE_ID = @@IDENTITY; INSERT INTO TST_TEST_CASE_USER (TEST_CASE_ID, USER_ID, EXPANDED_YN, VISIBLE_YN) VALUES (@NEW_TEST_CASE_ID, " + userId + ", ?, ?); SELECT TST.TEST_CASE_ID, PROJECT_ID, EXECUTION_STATUS_ID, AUTHOR_ID, OWNER_ID, NAME, DESCRIPTION, EXECUTION_DATE, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, EXPANDED_YN, VISIBLE_YN, FOLDER_YN, ACTIVE_YN FROM TST_TEST_CASE TST INNER JOIN TST_TEST_CASE_USER TSU ON TST.TEST_CASE_ID = TSU.TEST_CASE_ID WHERE TST.TEST_CASE_ID = @NEW_TEST_CASE_ID";
                    this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("ExecutionDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("LastUpdateDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("FolderYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.InsertData));
                    this.Insert(dataSet, "TestCase");
                }
            }
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertFolder", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "InsertFolder");

			//Return the test case id we just inserted
			return testCaseId;
		}

		/// <summary>
		/// Expands a test case folder so that all sub-items are shown
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="testCaseFolderId">The id of the folder artifact to expand</param>
		public void Expand(int userId, int projectId, int testCaseFolderId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Expand");

			try
			{
				//Retrieve the details of this folder - need to be able to compare the indent-level to filter children
				TestCaseData dataSet = this.RetrieveById(userId, projectId, testCaseFolderId);
				// Acts only on a collapsed folder; otherwise nothing changes. An id that is not in
				// the project fails on row 0.
				if (dataSet.TestCase[0].FolderYn == "Y" && dataSet.TestCase[0].ExpandedYn == "N")
				{
					//Expand it
					dataSet.TestCase[0].ExpandedYn = "Y";
					// The folder's own flag is saved before its children are read.
					this.UpdatePositionalData(userId, dataSet);

					//Retrieve the folder's children
					TestCaseData childrenDataSet = this.RetrieveChildren(userId, projectId, dataSet.TestCase[0].IndentLevel, false);

					//Now make them all visible
					foreach (TestCaseData.TestCaseRow row in childrenDataSet.TestCase.Rows)
					{
						// Only direct children become visible. A child folder's contents keep
						// their own state, so a child folder that was collapsed stays collapsed.
						row.VisibleYn = "Y";
					}

					//Update the DataSet
					this.UpdatePositionalData(userId, childrenDataSet);
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Expand", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Expand");
		}

		/// <summary>
		/// Collapses a test case folder so that all sub-items are hidden, except for child folders
		/// which will themselves be collapsed when an expand is done
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="testCaseFolderId">The id of the folder artifact to expand</param>
		public void Collapse(int userId, int projectId, int testCaseFolderId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Collapse " + testCaseFolderId.ToString());

			try
			{
				//Retrieve the details of this folder - need to be able to compare the indent-level to filter children
				TestCaseData dataSet = this.RetrieveById(userId, projectId, testCaseFolderId);
				// Acts only on an expanded folder; otherwise nothing changes. An id that is not in
				// the project fails on row 0.
				if (dataSet.TestCase[0].FolderYn == "Y" && dataSet.TestCase[0].ExpandedYn == "Y")
				{
					//Collapse it
					dataSet.TestCase[0].ExpandedYn = "N";
					this.UpdatePositionalData(userId, dataSet);

					//Retrieve the folder's children
					TestCaseData childrenDataSet = this.RetrieveChildren(userId, projectId, dataSet.TestCase[0].IndentLevel, false);

					//Now make them all invisible
					foreach (TestCaseData.TestCaseRow row in childrenDataSet.TestCase.Rows)
					{
						//If this is also an expanded folder we need to go yet another level 
						//and collapse this folder's chilren
						if (row.FolderYn == "Y" && row.ExpandedYn == "Y")
						{
							//Recusively call this function
							this.Collapse(userId, projectId, row.TestCaseId);
							// The recursive call has already saved "N" for this folder. Setting it
							// on this stale copy as well keeps the save below from writing "Y"
							// back.
							row.ExpandedYn = "N";
						}

						//Make the item invisible
						row.VisibleYn = "N";
					}

					//Update the DataSet
					this.UpdatePositionalData(userId, childrenDataSet);
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Collapse", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Collapse");
		}
		#endregion

		#region Delete Command
		
		/// <summary>
		/// Removes a test case
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="testCaseId">The id for this test case</param>
		public void Delete(int userId, int projectId, int testCaseId)
		{
			this.Delete(userId, projectId, testCaseId, true);
		}

		/// <summary>
		/// Retrieves all the children of a specified indent level recursively
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="indentLevel">The indentlevel to find children of</param>
		/// <param name="recursive">Should we retrieve nested items?</param>
		/// <returns>DataSet containing the child results</returns>
		public TestCaseData RetrieveChildren(int userId, int projectId, string indentLevel, bool recursive)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveChildren");
			TestCaseData dataSet;
			
			try
			{
				int levelLength = indentLevel.Length;
				
				//Retrieve all the items that are lower in the indent-structure and are children of this folder

				if (recursive)
				{
					// Prefix match on the first levelLength characters. Recursive takes every
					// deeper level; otherwise exactly one level down. For "AAB", direct children
					// are "AABAAA" and "AABAAB", and recursive also returns "AABAAAAAA". The item
					// itself is excluded by the length test.
					dataSet = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + levelLength + ") = '" + SqlEncode(indentLevel) + "' AND LEN(INDENT_LEVEL) >= " + (indentLevel.Length + 3) + " ORDER BY INDENT_LEVEL");
				}
				else
				{
					dataSet = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + levelLength + ") = '" + SqlEncode(indentLevel) + "' AND LEN(INDENT_LEVEL) = " + (indentLevel.Length + 3) + " ORDER BY INDENT_LEVEL");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveChildren", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveChildren");
			return dataSet;
		}

		/// <summary>
		/// Retrieves all child testCases of a testCase, but include its self with test steps
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="testCaseId">The id of the testCase to delete</param>
		/// <returns>DataSet containing the testCases</returns>
		public TestCaseData RetrieveSelfAndChildrenWithSteps(int userId, int projectId, int testCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveSelfAndChildrenWithSteps");
			TestCaseData dataSet;
			
			try
			{
				//First need to see if this is a folder or not and determine which way to do the sql query
				TestCaseData workingDataSet = this.RetrieveById(userId, projectId, testCaseId);
				string indentLevel = workingDataSet.TestCase[0].IndentLevel;
				int levelLength = indentLevel.Length;
				// There is no length test here, so the item itself comes first, followed by all
				// its descendants.
				dataSet = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + levelLength + ") = '" + indentLevel + "' ORDER BY INDENT_LEVEL");
				
				//For steps we need to change the sql statement to retrieve the test steps instead
                selectCommand.CommandText = "SELECT" + "\t" +
                    "STP.TEST_STEP_ID, STP.TEST_CASE_ID, STP.EXECUTION_STATUS_ID, STP.DESCRIPTION, STP.POSITION, STP.EXPECTED_RESULT, STP.SAMPLE_DATA, STP.LINKED_TEST_CASE_ID, EXE.NAME AS EXECUTION_STATUS_NAME" + "\t" +
                    "FROM" + "\t" + "TST_TEST_STEP STP INNER JOIN" + "\t\t" + "TST_EXECUTION_STATUS EXE ON" + "\t\t" + "STP.EXECUTION_STATUS_ID = EXE.EXECUTION_STATUS_ID INNER JOIN" + "\t\t" + "TST_TEST_CASE TST ON" + "\t\t" + "STP.TEST_CASE_ID = TST.TEST_CASE_ID" + "\t" +
                    "WHERE" + "\t" + "TST.PROJECT_ID = " + projectId + " AND SUBSTRING(INDENT_LEVEL, 1, " + levelLength + ") = '" + indentLevel + "' ORDER BY STP.POSITION";
				
				//Fill DataSet by loading result into the TestStep DataTable
				this.Fill(dataSet, "TestStep");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveSelfAndChildrenWithSteps", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveSelfAndChildrenWithSteps");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the parent folder of an item together with the item's peers
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="indentLevel">The indent level of the item</param>
		/// <param name="includeSubFolders">Should peer folders be included as well as peer test cases?</param>
		/// <returns>DataSet containing the parent followed by the peers</returns>
		public TestCaseData RetrievePeersAndParent(int userId, int projectId, string indentLevel, bool includeSubFolders)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrievePeersAndParent");
			TestCaseData dataSet;

			try
			{
				int levelLength = indentLevel.Length;
				// For a top-level item the parent prefix is empty. SUBSTRING(...,1,0) then matches
				// every row and no row has length 0, so the result is just the top-level items
				// with no parent row. When a parent exists it sorts first, since a prefix orders
				// before the strings that start with it.
				string parentIndentLevel = indentLevel.Substring(0, levelLength - 3);

				if (includeSubFolders)
				{
					dataSet = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (levelLength - 3) + ") = '" + SqlEncode(parentIndentLevel) + "' AND ((LEN(INDENT_LEVEL) = " + (levelLength - 3) + " AND FOLDER_YN = 'Y') OR (LEN(INDENT_LEVEL) = " + levelLength + ")) ORDER BY INDENT_LEVEL");
				}
				else
				{
					dataSet = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (levelLength - 3) + ") = '" + SqlEncode(parentIndentLevel) + "' AND ((LEN(INDENT_LEVEL) = " + (levelLength - 3) + " AND FOLDER_YN = 'Y') OR (LEN(INDENT_LEVEL) = " + levelLength + " AND FOLDER_YN = 'N')) ORDER BY INDENT_LEVEL");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrievePeersAndParent", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrievePeersAndParent");
			return dataSet;
		}

		/// <summary>
		/// Copies an existing test case and its children
		/// </summary>
		/// <param name="userId">The id of this user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="sourceTestCaseId">The id of the testCase to copy</param>
		/// <param name="destTestCaseId">The id of the testCase to put the copy after</param>
		/// <returns>The id of the test case that was copied</returns>
		public int Copy(int userId, int projectId, int sourceTestCaseId, int destTestCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Copy");

			//We need to retrieve the details of the source test case and other
			//test cases within the project to determine the new indent levels
			//of the copied items
			try
			{
				//First we need to retrieve the source test case
				TestCaseData sourceDataSet = this.RetrieveById(userId, projectId, sourceTestCaseId);
				string sourceIndentLevel = sourceDataSet.TestCase[0].IndentLevel;
				TestCaseData sourceTestCaseChildrenDataSet = null;
				if (sourceDataSet.TestCase[0].FolderYn == "Y")
				{
					// Descendants are read before the copy is inserted, while their levels still
					// start with sourceIndentLevel. The insert can shift them.
					sourceTestCaseChildrenDataSet = RetrieveChildren(userId, projectId, sourceIndentLevel, true);
				}
				int ownerId = -1;
                if (!sourceDataSet.TestCase[0].IsOwnerIdNull())
                {
                    ownerId = sourceDataSet.TestCase[0].OwnerId;
                }
                string description = "";
                if (!sourceDataSet.TestCase[0].IsDescriptionNull())
                {
                    description = sourceDataSet.TestCase[0].Description;
                }
				int newTestCaseId;

				// Only the top item gets the copy prefix. A copied folder gets no default test
				// case, because its own children are copied in.
				if (sourceDataSet.TestCase[0].FolderYn == "Y")
				{
					//Insert the new artifact as a folder - but don't create a default test case
					newTestCaseId = this.InsertFolder(userId, projectId, destTestCaseId, sourceDataSet.TestCase[0].AuthorId, ownerId, CopiedArtifactNamePrefix + sourceDataSet.TestCase[0].Name, description, false);
				}
				else
				{
					//Insert the new test case in the same location, (don't copy the attachments)
                    newTestCaseId = this.Insert(userId, projectId, destTestCaseId, sourceDataSet.TestCase[0].AuthorId, ownerId, CopiedArtifactNamePrefix + sourceDataSet.TestCase[0].Name, description, (sourceDataSet.TestCase[0].ActiveYn == "Y"));
				}

				//Copy the linked requirements
				this.CopyCoverage(userId, projectId, sourceTestCaseId, newTestCaseId);

				//Copy the testSteps
				this.CopyTestSteps(userId, projectId, sourceTestCaseId, newTestCaseId);

				//Copy the custom properties
				CustomProperty custPropBus = new CustomProperty();
				// Custom properties are copied from the source id to the new id after the insert.
				custPropBus.Copy(projectId, sourceTestCaseId, newTestCaseId, DataAccess.ArtifactType.TestCase, userId);

				//Now we need to retrieve the new test case (to get its indent level value)
				TestCaseData newDataSet = this.RetrieveById(userId, projectId, newTestCaseId);
				// The copy's level is only known after its insert and reorder.
				string newIndentLevel = newDataSet.TestCase[0].IndentLevel;

				//If this is a folder, also copy all the children - and also convert the children's indent levels
				if (sourceDataSet.TestCase[0].FolderYn == "Y")
				{
                    // Rows come in level order, so each folder is created before its contents.
                    foreach (TestCaseData.TestCaseRow row in sourceTestCaseChildrenDataSet.TestCase.Rows)
					{
						//Add the child test-cases
                        ownerId = -1;
                        if (!row.IsOwnerIdNull())
                        {
                            ownerId = row.OwnerId;
                        }
                        description = "";
                        if (!row.IsDescriptionNull())
                        {
                            description = row.Description;
                        }

                        string childIndentLevel = row.IndentLevel;
						// ReplaceIndentLevelBase maps each child from under the source to the same
						// place under the copy.
						string copyIndentLevel = HierarchicalList.ReplaceIndentLevelBase(childIndentLevel, sourceIndentLevel, newIndentLevel);

						int newArtifactTestCaseId;
						if (row.FolderYn == "Y")
						{
							//Insert the new artifact as a folder - but don't insert a default testCase in this one
							newArtifactTestCaseId = this.InsertFolder(userId, projectId, copyIndentLevel, row.AuthorId, ownerId, row.Name, description, false);
						}
						else
						{
							//Copy the testCase
							newArtifactTestCaseId = this.Insert(userId, projectId, copyIndentLevel, row.AuthorId, ownerId, row.Name, description, (row.ActiveYn == "Y"));
						}

						//Now call the various create methods on related artifacts
			    		this.CopyCoverage(userId, projectId, row.TestCaseId, newArtifactTestCaseId);
						this.CopyTestSteps(userId, projectId, row.TestCaseId, newArtifactTestCaseId);

						//Copy the custom properties
						custPropBus.Copy(projectId, row.TestCaseId, newArtifactTestCaseId, DataAccess.ArtifactType.TestCase, userId);
					}
				}

				Logger.LogExitingEvent(CLASS_NAME + "Copy");

				//Return the test case id we just copied
				return newTestCaseId;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Copy", exception);
				Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Moves an existing test case and its children
		/// </summary>
		/// <param name="userId">The id of this user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="sourceTestCaseId">The id of the testCase to move</param>
		/// <param name="destTestCaseId">The id of the testCase to put the moved item after (-1 moves it to the end)</param>
		public void Move(int userId, int projectId, int sourceTestCaseId, int destTestCaseId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Move");

			//We need to retrieve the details of the source test case and other
			//test cases within the project to determine the new indent levels
			//of the moved items
			try
			{
				//First we need to retrieve the source test case
				TestCaseData sourceDataSet = this.RetrieveById(userId, projectId, sourceTestCaseId);
				string oldIndentLevel = sourceDataSet.TestCase[0].IndentLevel;
				TestCaseData sourceTestCaseChildrenDataSet = null;
				if (sourceDataSet.TestCase[0].FolderYn == "Y")
				{
					sourceTestCaseChildrenDataSet = RetrieveChildren(userId, projectId, oldIndentLevel, true);
				}
				else
				{
					//We're moving one of the children of this folder so need to see if we'd be moving the last test case
					int levelLength = oldIndentLevel.Length - 3;
					int stepUserId = userId; int stepProjectId = projectId;
					TestCaseData testCasesInFolderDataSet = this.Retrieve(stepUserId, stepProjectId, "TST.FOLDER_YN = 'N' AND TST.TEST_CASE_ID <> " + sourceTestCaseId + " AND SUBSTRING(TST.INDENT_LEVEL, 1, " + levelLength + ") = '" + oldIndentLevel.Substring(0, levelLength) + "' AND LEN(TST.INDENT_LEVEL) = " + (levelLength + 3));
					if (testCasesInFolderDataSet.TestCase.Count == 0 && levelLength > 0)
					{
						// Taking the only test case out of a folder below top level is refused
						// before anything has changed.
						throw new TestCaseNotDeletableException("At least one test case needs to be inside the test folder");
					}
				}
					
				//First we need to determine the indent level of the new item which depends on how
				//we are moving it
				string newIndentLevel = "";
				if (destTestCaseId == -1)
				{
					//Retrieve the last visible test case in the project
					TestCaseData lastTestCaseDataSet = this.Retrieve(userId, projectId, "ISNULL(TSU.VISIBLE_YN, 'Y') = 'Y' ORDER BY INDENT_LEVEL DESC", 1);

					//New indent-level will just be one index higher
					newIndentLevel = lastTestCaseDataSet.TestCase[0].IndentLevel;
					// With -1 the item goes one slot past the last visible item, at that item's
					// depth.
					newIndentLevel = HierarchicalList.IncrementIndentLevel(newIndentLevel);
				}
				else
				{
					//Retrieve the details of this existing testCase
					TestCaseData existingTestCaseDataSet = this.RetrieveById(userId, projectId, destTestCaseId);
					if (existingTestCaseDataSet.TestCase.Count == 0)
					{
						throw new Exception("Cannot retrieve destination testCase");
					}

					//And its new indent level (same)
					newIndentLevel = existingTestCaseDataSet.TestCase[0].IndentLevel;
				}

				//Now reindex the items prior to deleting it
				sourceDataSet.TestCase[0].IndentLevel = newIndentLevel;
				// For a moment the moved item shares its new level with the destination item. The
				// reorder below separates them.
				this.UpdatePositionalData(userId, sourceDataSet);
				// The gap at the old level is closed before a slot is opened at the new one.
				ReorderTestCasesAfterDelete(userId, projectId, oldIndentLevel);
					
				//And the artifacts that are moving after we have created 
				//a slot to move them into
				TestCaseData movedTestCaseDataSet = RetrieveById(userId, projectId, sourceTestCaseId);
				// Re-read, because closing the gap also shifts the moved item when its new slot
				// lies after the old one under the same parent. Example: moving "AAB" to the slot
				// of "AAD". It is first set to "AAD". Closing the gap turns "AAC" into "AAB" and
				// both "AAD" rows into "AAC". The insert reorder then pushes the destination to
				// "AAD", skipping the moved item by id, so the moved item ends at "AAC".
				newIndentLevel = movedTestCaseDataSet.TestCase[0].IndentLevel;
				ReorderTestCasesAfterInsert(userId, projectId, newIndentLevel, sourceTestCaseId);

				//Retrieve the new testCase details again after we've moved it
				movedTestCaseDataSet = RetrieveById(userId, projectId, sourceTestCaseId);
				newIndentLevel = movedTestCaseDataSet.TestCase[0].IndentLevel;
				
				//If this is a folder, the children will also need moving and re-indexing
				if (sourceDataSet.TestCase[0].FolderYn == "Y")
				{
					// Children are rebased from the snapshot taken before any reorder, from
					// oldIndentLevel onto the final level, and saved by id. This is why they must
					// be read before the item itself is moved.
					foreach (TestCaseData.TestCaseRow row in sourceTestCaseChildrenDataSet.TestCase.Rows)
					{
						string childOldIndentLevel = row.IndentLevel;
                        string childNewIndentLevel = HierarchicalList.ReplaceIndentLevelBase(childOldIndentLevel, oldIndentLevel, newIndentLevel);
						row.IndentLevel = childNewIndentLevel;
					}

					//Now update the indent level of all the children
					this.UpdatePositionalData(userId, sourceTestCaseChildrenDataSet);
				}

				//Recalculate the rollup execution status of the new and old parent folders
				RollupExecutionStatus(projectId, newIndentLevel);
				// Both parents are recomputed: the one that gained the item and the one that lost
				// it.
				RollupExecutionStatus(projectId, oldIndentLevel);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Move", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Move");
		}

		/// <summary>
		/// Removes a test case
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="testCaseId">The id of the testCase to delete</param>
		/// <param name="checkForOrphan">Whether to check if deletion would orphan a folder</param>
		private void Delete(int userId, int projectId, int testCaseId, bool checkForOrphan)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Delete");
			
			try
			{
				//First we need to retrieve the dataset of whatever test case is being deleted and
				//all of its related testSteps
				TestCaseData testCaseDataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				// The level is read before any children go. Deleting children only renumbers
				// inside this folder, so the folder's own level stays valid. Children are deleted
				// by id and each recursive call re-reads its own row, so renumbering by earlier
				// deletes does not matter.
				string indentLevel = testCaseDataSet.TestCase[0].IndentLevel;
				
				//Next if this is a folder, we need to recursively call this function to delete all the children
				//Else, we need to check to see that we are not deleting the last test case in that level's folder
				if (testCaseDataSet.TestCase[0].FolderYn == "Y")
				{
					//Retrieve the direct children of this folder, not recursive down the tree
					TestCaseData testCaseChildrenDataSet = this.RetrieveChildren(userId, projectId, indentLevel, false);

					//Now go through
					foreach(TestCaseData.TestCaseRow testCaseChildRow in testCaseChildrenDataSet.TestCase.Rows)
					{
						//Call this funtion recursively without checking for orphans
						this.Delete(userId, projectId, testCaseChildRow.TestCaseId, false);
					}
				}
				else
				{
					//Last test case check
					int levelLength = indentLevel.Length - 3;
					int stepUserId = userId; int stepProjectId = projectId;
					TestCaseData testCasesInFolderDataSet = this.Retrieve(stepUserId, stepProjectId, "TST.FOLDER_YN = 'N' AND TST.TEST_CASE_ID <> " + testCaseId + " AND SUBSTRING(TST.INDENT_LEVEL, 1, " + levelLength + ") = '" + indentLevel.Substring(0, levelLength) + "' AND LEN(TST.INDENT_LEVEL) = " + (levelLength + 3));
					// Only test-case siblings count, so a folder that would be left with only
					// subfolders is refused as well. Top-level items (levelLength 0) and recursive
					// deletes of a folder's children skip the refusal.
					if (testCasesInFolderDataSet.TestCase.Count == 0)
					{
						if (checkForOrphan && levelLength > 0)
						{
							throw new TestCaseNotDeletableException("At least one test case needs to be inside the test folder");
						}
					}
				}
				
				//Delete the test runs associated with this testCase first
				TestRun testRunBus = new TestRun();
				// Dependent rows go first: runs, attachments, custom properties, steps in other
				// cases that call this one, then this case's own steps. The link and navigation
				// rows go in the final batch with the case row.
				testRunBus.DeleteByTestCaseId(testCaseId);

				//If people have attached files to it, need to remove those
                Attachment attachBus = new Attachment();
                attachBus.DeleteByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
					
				//Delete the custom properties
				CustomProperty custPropBus = new CustomProperty();
				custPropBus.DeleteByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);

				//Delete any displaced testSteps that were linked to this testCase - we need to find out which testCaseId they apply to
				System.Data.DataSet linkingTestSteps = this.RetrieveLinkingTestSteps(testCaseId);
				for (int i = 0; i < linkingTestSteps.Tables["LinkingTestSteps"].Rows.Count; i++)
				{
					int itemTestCaseId = (int)linkingTestSteps.Tables["LinkingTestSteps"].Rows[i]["TestCaseId"];
					int itemTestStepId = (int)linkingTestSteps.Tables["LinkingTestSteps"].Rows[i]["TestStepId"];
					// Each calling step is removed through DeleteStep, which also closes the gap
					// in the calling case's step numbers.
					this.DeleteStep(userId, itemTestCaseId, itemTestStepId);
				}

				//Now delete the testSteps within this testCase
				foreach (TestCaseData.TestStepRow testStepRow in testCaseDataSet.TestStep.Rows)
				{
					this.DeleteStep(userId, testCaseId, testStepRow.TestStepId);
				}

				//Need to specify custom DELETE statement since we are using native OLEDB parameters
				this.Clear();
				// Four statements take four positional parameters, all holding the same id.
				this.DeleteCustomCommand = "DELETE FROM TST_REQUIREMENT_TEST_CASE WHERE TEST_CASE_ID = ?; DELETE FROM TST_RELEASE_TEST_CASE WHERE TEST_CASE_ID = ?; DELETE FROM TST_TEST_CASE_USER WHERE TEST_CASE_ID = ?; DELETE FROM TST_TEST_CASE WHERE TEST_CASE_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testCaseId));
				// Only after the row is gone do later siblings move up one slot, the parent's
				// rollup run, and coverage get recomputed.
				this.Delete("http://www.branonor.com/ElsaLix/DataSets/TestCaseDataSet.xsd", "TestCase");
				
				//Need to reorder things to deal with the deleted indent-level of the test case
				this.ReorderTestCasesAfterDelete(userId, projectId, indentLevel);
				
				//Recalculate the rollup execution status of the parent folder
				RollupExecutionStatus(projectId, indentLevel);
				
				//After the delete we need to re-calculate the requirement coverage status
				Requirement requirementBus = new Requirement();
				requirementBus.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Delete", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "Delete");
		}

		/// <summary>
		/// Reorders the indend levels of all test cases in a project after an insert
		/// </summary>
		/// <param name="userId">the id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="indentLevel">The new item's indent level</param>
        /// <param name="ignoreTestCaseId">The new item's testCase ID so we don't inadvertantly re-index it</param>
		private void ReorderTestCasesAfterInsert(int userId, int projectId, string indentLevel, int ignoreTestCaseId)
		{	
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderTestCasesAfterInsert");
				
			int levelLength = indentLevel.Length;
			string parentIndentLevel = indentLevel.Substring(0, levelLength - 3);
			string childIndentLevel = indentLevel.Substring(levelLength - 3, 3);

			int stepUserId = userId; int stepProjectId = projectId;
            // Takes every row under the same parent whose group at this depth is at or after the
            // new one, descendants included, so whole branches move together. The new row is
            // skipped by id so it keeps its slot. This relies on every level being exactly three
            // characters that compare in slot order. At top level the parent prefix is empty and
            // matches every row.
            TestCaseData dataSet = this.Retrieve(stepUserId, stepProjectId, "SUBSTRING(INDENT_LEVEL, 1, " + (levelLength - 3) + ") = '" + parentIndentLevel + "' AND SUBSTRING(INDENT_LEVEL, " + (levelLength - 3 + 1) + ", 3) >= '" + childIndentLevel + "' AND TST.TEST_CASE_ID <> " + ignoreTestCaseId);
			
			string remainderIndentLevel;
			foreach (TestCaseData.TestCaseRow testCaseRow in dataSet.TestCase.Rows)
			{
				parentIndentLevel = testCaseRow.IndentLevel.Substring(0, levelLength - 3);
				childIndentLevel = testCaseRow.IndentLevel.Substring(levelLength - 3, 3);
				remainderIndentLevel = testCaseRow.IndentLevel.Substring(levelLength, testCaseRow.IndentLevel.Length - levelLength);
				// Only the group at this depth changes; the prefix and any deeper groups are kept.
				// For example, with a new item at "AABAAC", "AABAAC" becomes "AABAAD" and
				// "AABAACAAA" becomes "AABAADAAA".
				childIndentLevel = HierarchicalList.IncrementIndentLevel(childIndentLevel);
				testCaseRow.IndentLevel = parentIndentLevel + childIndentLevel + remainderIndentLevel;
			}
			
			//Now update the indent level of all the affected testCases
			this.UpdatePositionalData(userId, dataSet);

			Logger.LogExitingEvent(CLASS_NAME + "ReorderTestCasesAfterInsert");
		}

		/// <summary>
		/// Reorders the indend levels of all test cases in a project after an insert
		/// </summary>
		/// <param name="userId">the id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="indentLevel">The new item's indent level</param>
		private void ReorderTestCasesAfterInsert(int userId, int projectId, string indentLevel)
		{	
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderTestCasesAfterInsert");
				
			int levelLength = indentLevel.Length;
			string parentIndentLevel = indentLevel.Substring(0, levelLength - 3);
			string childIndentLevel = indentLevel.Substring(levelLength - 3, 3);

			int stepUserId = userId; int stepProjectId = projectId;
			TestCaseData dataSet = this.Retrieve(stepUserId, stepProjectId, "SUBSTRING(INDENT_LEVEL, 1, " + (levelLength - 3) + ") = '" + parentIndentLevel + "' AND SUBSTRING(INDENT_LEVEL, " + (levelLength - 3 + 1) + ", 3) >= '" + childIndentLevel + "'");
			
			string remainderIndentLevel;
			foreach (TestCaseData.TestCaseRow testCaseRow in dataSet.TestCase.Rows)
			{
				parentIndentLevel = testCaseRow.IndentLevel.Substring(0, levelLength - 3);
				childIndentLevel = testCaseRow.IndentLevel.Substring(levelLength - 3, 3);
				remainderIndentLevel = testCaseRow.IndentLevel.Substring(levelLength, testCaseRow.IndentLevel.Length - levelLength);
				childIndentLevel = HierarchicalList.IncrementIndentLevel(childIndentLevel);
				testCaseRow.IndentLevel = parentIndentLevel + childIndentLevel + remainderIndentLevel;
			}
			
			//Now update the indent level of all the affected testCases
			this.UpdatePositionalData(userId, dataSet);

			Logger.LogExitingEvent(CLASS_NAME + "ReorderTestCasesAfterInsert");
		}

		/// <summary>
		/// Reorders the indend levels of all test cases in a project after a delete
		/// </summary>
		/// <param name="userId">the id of the user</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="indentLevel">The deleted item's indent level</param>
		private void ReorderTestCasesAfterDelete(int userId, int projectId, string indentLevel)
		{	
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderTestCasesAfterDelete");
			
			int levelLength = indentLevel.Length;
			string parentIndentLevel = indentLevel.Substring(0, levelLength - 3);
			string childIndentLevel = indentLevel.Substring(levelLength - 3, 3);

			int stepUserId = userId; int stepProjectId = projectId;
			// Strictly greater, because the deleted slot itself no longer exists.
			TestCaseData dataSet = this.Retrieve(stepUserId, stepProjectId, "SUBSTRING(INDENT_LEVEL, 1, " + (levelLength - 3) + ") = '" + parentIndentLevel + "' AND SUBSTRING(INDENT_LEVEL, " + (levelLength - 3 + 1) + ", 3) > '" + childIndentLevel + "'");
			
			string remainderIndentLevel;
			foreach (TestCaseData.TestCaseRow testCaseRow in dataSet.TestCase.Rows)
			{
				parentIndentLevel = testCaseRow.IndentLevel.Substring(0, levelLength - 3);
				childIndentLevel = testCaseRow.IndentLevel.Substring(levelLength - 3, 3);
				remainderIndentLevel = testCaseRow.IndentLevel.Substring(levelLength, testCaseRow.IndentLevel.Length - levelLength);
				// For example, deleting "AAB" turns "AAC" into "AAB" and "AACAAA" into "AABAAA".
				childIndentLevel = HierarchicalList.DecrementIndentLevel(childIndentLevel);
				testCaseRow.IndentLevel = parentIndentLevel + childIndentLevel + remainderIndentLevel;
			}			
			
			//Now update the indent level of all the affected testCases
			this.UpdatePositionalData(userId, dataSet);
			
			Logger.LogExitingEvent(CLASS_NAME + "ReorderTestCasesAfterDelete");
		}

		/// <summary>
		/// Deletes a test step from a testCase
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="testCaseId">The id of the test case</param>
		/// <param name="testStepId">The id of the test step to delete</param>
		public void DeleteStep(int userId, int testCaseId, int testStepId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteStep");
			
			try
			{
				//First we need to retrieve the dataset of whatever test case is being 
				//manipulated and all of its related testSteps
				TestCaseData testCaseDataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				bool foundItem = false;
				if (testCaseDataSet.TestCase.Count != 1)
				{
					throw new System.SystemException("The passed in test case id doesn't correspond to a matching test case!");
				}

				//Go through the artifacts and re-calculate their position - the deleted artifact will simply
				//not have its position recalculated
				foreach (TestCaseData.TestStepRow thisRow in testCaseDataSet.TestStep.Rows)
				{
					//If we've already found the deleted item, recalculate the position
					//of all rows after it
					if (foundItem)
					{
						// Relies on steps arriving ordered by position. Every step after the
						// deleted one moves up one, while the deleted step keeps its number. An id
						// that is not found renumbers nothing, but the delete below still runs.
						thisRow.Position = thisRow.Position - 1;
					}

					//Test to see if we've found the deleted item
					if (thisRow.TestStepId == testStepId)
					{
						foundItem = true;
					}
				}

				//Update the positional values of all the artifacts
				UpdateStepPositions(testCaseDataSet);

				//Need to specify custom Delete statement since we are using native OLEDB parameters
				this.Clear();
				// Run-step rows keep their history with the step link cleared, before the step row
				// itself is deleted. Two positional parameters carry the same id.
				this.DeleteCustomCommand = "UPDATE TST_TEST_RUN_STEP SET TEST_STEP_ID = NULL WHERE TEST_STEP_ID = ?; DELETE FROM TST_TEST_STEP WHERE TEST_STEP_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testStepId));
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.DeleteKey, testStepId));

				//Do the actual deletion
				this.Delete("http://www.branonor.com/ElsaLix/DataSets/TestCaseDataSet.xsd", "TestStep");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteStep", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "DeleteStep");
		}

		/// <summary>
		/// Moves a step up the list
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <param name="testCaseId">The testCaseId id to move</param>
		/// <param name="testStepId">The testStepId id to move</param>
		public void MoveStepUp(int userId, int testCaseId, int testStepId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "MoveStepUp");
			
			try
			{
				//First we need to retrieve the dataset of whatever test case is being 
				//manipulated and all of its related testSteps
				TestCaseData testCaseDataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				if (testCaseDataSet.TestCase.Count != 1)
				{
					throw new System.SystemException("The passed in test case id doesn't correspond to a matching test case!");
				}

				//Will hold the position of the previous item (artifact above it) in the
				//list that we are going to move the item to
				int prevPosition = -1;

				//Go through the test steps in reverse and increment the position of all of them
				//except the previous one in the list
				for (int i = testCaseDataSet.TestStep.Count - 1; i >= 0; i--)
				{
					//Test to see if the previous item has been found
					if (prevPosition != -1)
					{
						// The loop runs from the bottom, so the step just above the moved one is
						// visited next and takes the moved step's old position. Example: with
						// positions 1, 2, 3 and the third moved up, it becomes 2 and the old 2
						// becomes 3.
						testCaseDataSet.TestStep[i].Position = prevPosition;
						prevPosition = -1;
					}

					//Test to see if the current item is one that we want to move up
					if (testCaseDataSet.TestStep[i].TestStepId == testStepId)
					{
						//Store the position of the previous item - it will just get decremented one
						//more so that this item is a higher position
						prevPosition = testCaseDataSet.TestStep[i].Position;
						// Position 1 is the top and cannot move up.
						if (prevPosition == 1)
						{
							throw new TestStepMovingException("Cannot move position above top of test-step list");
						}
						testCaseDataSet.TestStep[i].Position = testCaseDataSet.TestStep[i].Position - 1;
					}
				}

				//Update the positional values of all the artifacts
				UpdateStepPositions(testCaseDataSet);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "MoveStepUp", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "MoveStepUp");
		}

		/// <summary>
		/// Moves a step down the list
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <param name="testCaseId">The testCaseId id to move</param>
		/// <param name="testStepId">The testStepId id to move</param>
		public void MoveStepDown(int userId, int testCaseId, int testStepId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "MoveStepDown");
			
			try
			{
				//First we need to retrieve the dataset of whatever test case is being 
				//manipulated and all of its related testSteps
				TestCaseData testCaseDataSet = this.RetrieveByIdWithSteps(userId, testCaseId);
				if (testCaseDataSet.TestCase.Count != 1)
				{
					throw new System.SystemException("The passed in test case id doesn't correspond to a matching test case!");
				}

				//Will hold the position of the previous item (artifact above it) in the
				//list that we are going to move the item to
				int prevPosition = -1;

				//Go through the test steps and decrement the position of the one following
				//the moved item
				for (int i = 0; i < testCaseDataSet.TestStep.Count; i++)
				{
					//Test to see if the previous item has been found
					if (prevPosition != -1)
					{
						// The step just below the moved one takes the moved step's old position.
						// Example: with 1, 2, 3 and the first moved down, it becomes 2 and the old
						// 2 becomes 1.
						testCaseDataSet.TestStep[i].Position = prevPosition;
						prevPosition = -1;
					}

					//Test to see if the current item is one that we want to move down
					if (testCaseDataSet.TestStep[i].TestStepId == testStepId)
					{
						//Store the position of the item - the next item will take it
						prevPosition = testCaseDataSet.TestStep[i].Position;
						// Assumes positions run 1 to Count without gaps.
						if (prevPosition == testCaseDataSet.TestStep.Count)
						{
							throw new TestStepMovingException("Cannot move position below bottom of test-step list");
						}
						testCaseDataSet.TestStep[i].Position = testCaseDataSet.TestStep[i].Position + 1;
					}
				}

				//Update the positional values of all the artifacts
				UpdateStepPositions(testCaseDataSet);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "MoveStepDown", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "MoveStepDown");
		}

		/// <summary>
		/// Deletes all the navigation properties for a particular user
		/// </summary>
		/// <param name="userId">The ID of the user</param>
		public void DeleteUserNavigationData(int userId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteUserNavigationData");
			
			try
			{
				// After this, reads fall back to the defaults: folders expanded and everything
				// visible.
				this.ExecuteNonQuery("DELETE FROM TST_TEST_CASE_USER WHERE USER_ID = " + userId);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteUserNavigationData", exception);
				Logger.Flush();
				throw exception;
			}
			
			Logger.LogExitingEvent(CLASS_NAME + "DeleteUserNavigationData");
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Copies the coverage of a testCase to a different testCase
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <param name="projectId">The project we're within</param>
		/// <param name="sourceTestCaseId">The source test case</param>
		/// <param name="destTestCaseId">The destination test case</param>
		protected void CopyCoverage(int userId, int projectId, int sourceTestCaseId, int destTestCaseId)
		{
			//Retrieve the coverage
			Requirement requirementBus = new Requirement();
			RequirementData destRequirementDataSet = new RequirementData();
			RequirementData sourceRequirementDataSet = requirementBus.RetrieveCoveredByTestCaseId(userId, projectId, sourceTestCaseId);
			for (int i = 0; i < sourceRequirementDataSet.Requirement.Count; i++)
			{
				RequirementData.RequirementRow row;
				// Fresh rows are built because rows read from the database are Unchanged, while
				// new rows carry the Added state.
				row = destRequirementDataSet.Requirement.NewRequirementRow();
				for (int j = 0; j < sourceRequirementDataSet.Requirement[i].ItemArray.Length; j++)
				{
					row[j] = sourceRequirementDataSet.Requirement[i][j];
				}
				destRequirementDataSet.Requirement.AddRequirementRow(row);
			}
	
			//save it
			requirementBus.SaveCoverage(projectId, destTestCaseId, destRequirementDataSet);
		}

		/// <summary>
		/// Copies the test steps of a testCase to a different testCase
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <param name="projectId">The project id</param>
		/// <param name="sourceTestCaseId">The source test case</param>
		/// <param name="destTestCaseId">The destination test case</param>
		/// <remarks>Doesn't copy any related items</remarks>
		protected void CopyTestSteps(int userId, int projectId, int sourceTestCaseId, int destTestCaseId)
		{
			//Retrieve the source testSteps
			TestCaseData sourceDataSet = this.RetrieveByIdWithSteps(userId, sourceTestCaseId);
			string expectedResult;
			string sampleData;
			//Go through and save each one
			for (int i = 0; i < sourceDataSet.TestStep.Count; i++)
			{
				expectedResult = "";
				if (!sourceDataSet.TestStep[i].IsExpectedResultNull())
				{
					expectedResult = sourceDataSet.TestStep[i].ExpectedResult;
				}
				sampleData = "";
				if (!sourceDataSet.TestStep[i].IsSampleDataNull())
				{
					sampleData = sourceDataSet.TestStep[i].SampleData;
				}
				// Only the description, expected result and sample data are carried over, so a
				// call step arrives as a plain "Call" step without its link. Every copy starts as
				// Not Run. The source comes in position order, so each insert lands after the ones
				// before it.
				this.InsertStep(userId, destTestCaseId, sourceDataSet.TestStep[i].Position, sourceDataSet.TestStep[i].Description, expectedResult, sampleData);
			}
		}

		/// <summary>
		/// Creates the SQL filter clause from a hashtable of filter values
		/// </summary>
		/// <param name="filters">A hashtable of filter values keyed by the dataset column name</param>
		/// <returns>The SQL filter clause (empty if there are no filters)</returns>
		protected string CreateFiltersClause(Hashtable filters)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "CreateFiltersClause");

			try
			{
				string filtersClause = "";
				if (filters != null)
				{
					//Used to determine the data type of each filtered column
					TestCaseData dataSet = new TestCaseData();

					IDictionaryEnumerator enumerator = filters.GetEnumerator();
					while (enumerator.MoveNext())
					{
						string filterProperty = enumerator.Key.ToString();
						object filterValue = enumerator.Value;

						//Find the database column that corresponds to the dataset column
						string filterColumn = "";
						// Keys are dataset column names. The table mappings loaded in the
						// constructor translate them to database columns.
						DataColumnMapping columnMapping = dataAdapter.TableMappings["TestCase"].ColumnMappings.GetByDataSetColumn(filterProperty);
						if (columnMapping != null)
						{
							filterColumn = columnMapping.SourceColumn;
						}

						// An ArrayList becomes an IN list. Each element goes through
						// Convert.ToInt32, so non-numeric elements throw.
						if (filterValue.GetType() == typeof(ArrayList))
						{
							//Multiple values are matched with an IN clause
							ArrayList filterValues = (ArrayList)filterValue;
							string valueList = "";
							for (int i = 0; i < filterValues.Count; i++)
							{
								// For example, elements 1 and 3 give "IN (1, 3)".
								string itemValue = Convert.ToInt32(filterValues[i]).ToString();
								if (i == 0)
								{
									valueList = itemValue;
								}
								else
								{
									valueList = valueList + ", " + itemValue;
								}
							}
							// Every fragment starts with "AND " and ends with a space, so
							// fragments chain after the fixed WHERE conditions, and no filters
							// gives an empty clause.
							filtersClause = filtersClause + "AND TST." + filterColumn + " IN (" + valueList + ") ";
						}
						else
						{
							// A key with no dataset column returns null here and fails on
							// DataType. A column type other than string, int or DateTime adds
							// nothing.
							Type dataType = dataSet.TestCase.Columns[filterProperty].DataType;

							//Flags are matched exactly, other strings use a wildcard match
							if (dataType == typeof(string))
							{
								// Columns ending in _YN are flags and must match exactly; other
								// strings match anywhere inside the value.
								if (filterColumn.Length > 3 && filterColumn.Substring(filterColumn.Length - 3, 3).ToUpper() == "_YN")
								{
									filtersClause = filtersClause + "AND TST." + filterColumn + " = '" + SqlEncode((string)filterValue) + "' ";
								}
								else
								{
									filtersClause = filtersClause + "AND TST." + filterColumn + " LIKE '%" + SqlEncode((string)filterValue) + "%' ";
								}
							}
							if (dataType == typeof(int))
							{
								filtersClause = filtersClause + "AND TST." + filterColumn + " = " + Convert.ToInt32(filterValue).ToString() + " ";
							}
							if (dataType == typeof(DateTime))
							{
								//Dates are matched on the day only
								DateTime filterDate = DateTime.Parse(filterValue.ToString());
								// A DATETIME cast to float counts days, with the time as the
								// fraction. FLOOR drops that fraction, so 40000.75 (18:00) becomes
								// 40000.0 (midnight), and any time on the filtered day matches.
								filtersClause = filtersClause + "AND CAST(FLOOR(CAST(TST." + filterColumn + " AS FLOAT))AS DATETIME) = " + CultureInvariantDateTime(filterDate) + " ";
							}
						}
					}
				}

				Logger.LogExitingEvent(CLASS_NAME + "CreateFiltersClause");
				return filtersClause;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "CreateFiltersClause", exception);
				Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Persists the positions of the test steps
		/// </summary>
		/// <param name="testCaseDataSet">The dataset containing the test steps</param>
		private void UpdateStepPositions(TestCaseData testCaseDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdateStepPositions");

			try
			{
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(testCaseDataSet, "TestStep");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "UpdateStepPositions", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "UpdateStepPositions");
		}

		/// <summary>
		/// Persists the indent levels of the test cases and the user's expanded/visible state
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="testCaseDataSet">The dataset containing the test cases</param>
		private void UpdatePositionalData(int userId, TestCaseData testCaseDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdatePositionalData");

			//Keep a copy of the changes for the per-user navigation data
			TestCaseData userDataSet = (TestCaseData)testCaseDataSet.Copy();
			bool positionSaved = false;

			try
			{
				//Update the hierarchy position
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("FolderYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(testCaseDataSet, "TestCase");
				positionSaved = true;

				//Update the user's navigation data
				this.Clear();
				// The user id is part of the command text, so only three parameters are bound per
				// row.
				this.UpdateCustomCommand = "UPDATE TST_TEST_CASE_USER SET EXPANDED_YN = ?, VISIBLE_YN = ? WHERE TEST_CASE_ID = ? AND USER_ID = " + userId.ToString();
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(userDataSet, "TestCase");
			}
			catch (DBConcurrencyException concurrencyException)
			{
				//A conflict on the hierarchy update is a genuine concurrency failure
				if (!positionSaved)
				{
					Logger.LogErrorEvent(CLASS_NAME + "UpdatePositionalData", concurrencyException);
					Logger.Flush();
					throw;
				}
				//Some navigation records do not exist yet for this user, so insert those instead
				Logger.LogTraceEvent(CLASS_NAME + "UpdatePositionalData", "Need to insert new user navigation metadata");
				// A DataAdapter raises DBConcurrencyException when an update touches no row. Here
				// that means this user lacks a navigation row, so the rows not yet saved are
				// written again, inserting those that are missing and updating the rest.
				this.Clear();
				this.UpdateCustomCommand = "IF NOT EXISTS (SELECT * FROM TST_TEST_CASE_USER WHERE TEST_CASE_ID = ? AND USER_ID = " + userId.ToString() + ") INSERT INTO TST_TEST_CASE_USER (TEST_CASE_ID, USER_ID, EXPANDED_YN, VISIBLE_YN) VALUES (?, " + userId.ToString() + ", ?, ?) ELSE UPDATE TST_TEST_CASE_USER SET EXPANDED_YN = ?, VISIBLE_YN = ? WHERE TEST_CASE_ID = ? AND USER_ID = " + userId.ToString();
				// The items follow the order of the ? marks, with the key last.
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(userDataSet, "TestCase");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "UpdatePositionalData", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "UpdatePositionalData");
		}

		/// <summary>
		/// Retrieves the test steps that call the specified test case
		/// </summary>
		/// <param name="linkedTestCaseId">The id of the test case being called</param>
		/// <returns>A dataset containing LinkingTestSteps records - the TestStepId and TestCaseId</returns>
		protected DataSet RetrieveLinkingTestSteps(int linkedTestCaseId)
		{
			DataSet linkingTestStepsDataSet = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveLinkingTestSteps");

			try
			{
				//Set the SQL Statement
				selectCommand.CommandText = "SELECT" + "\t" +
					"TEST_STEP_ID AS TestStepId, TEST_CASE_ID AS TestCaseId" + " " +
					"FROM" + "\t" + "TST_TEST_STEP" + " " +
					"WHERE" + "\t" + "LINKED_TEST_CASE_ID = " + linkedTestCaseId.ToString() + " ORDER BY TEST_CASE_ID, TEST_STEP_ID";

				//Fill DataSet by loading result into the LinkingTestSteps DataTable
				this.Fill(linkingTestStepsDataSet, "LinkingTestSteps");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveLinkingTestSteps", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveLinkingTestSteps");
			return linkingTestStepsDataSet;
		}

		/// <summary>
		/// Retrieves the parent folder of an item
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The project id</param>
		/// <param name="indentLevel">The indent level of the item</param>
		/// <returns>DataSet containing the parent folder</returns>
		private TestCaseData RetrieveParent(int userId, int projectId, string indentLevel)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveParent");
			TestCaseData dataSet;

			try
			{
				string parentIndentLevel = indentLevel.Substring(0, indentLevel.Length - 3);
				dataSet = this.Retrieve(userId, projectId, "TST.INDENT_LEVEL = '" + parentIndentLevel + "'");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveParent", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveParent");
			return dataSet;
		}

		/// <summary>
		/// Recalculates the execution status and date of the folder containing an item,
		/// then carries on up the hierarchy
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="testCaseIndentLevel">The indent level of the item that changed</param>
		protected internal void RollupExecutionStatus(int projectId, string testCaseIndentLevel)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RollupExecutionStatus");

			//Retrieve the parent folder followed by its contents
			TestCaseData dataSet = this.RetrievePeersAndParent(0, projectId, testCaseIndentLevel, true);
			// Row 0 is the parent only when it is shorter than the item. For a top-level item
			// there is no parent row, and nothing is updated.
			if (dataSet.TestCase.Count > 0 && dataSet.TestCase[0].IndentLevel.Length < testCaseIndentLevel.Length)
			{
				//Failed beats not run, which beats passed; use the earliest execution date
				DateTime executionDate = DataAccess.NullParameterDateTime;
				// Starts at Passed. Failed beats everything, Not Run beats only Passed, and Not
				// Applicable changes nothing. For example, Passed and Not Run gives Not Run;
				// adding a Failed gives Failed; all Not Applicable, or no items left at all, gives
				// Passed. Subfolders count as items, since they are included with their peers.
				int executionStatusId = ExecutionStatusPassed;
				for (int i = 1; i < dataSet.TestCase.Count; i++)
				{
					// The folder gets the earliest execution date among its items, or none if no
					// item has one.
					if (!dataSet.TestCase[i].IsExecutionDateNull())
					{
						if (executionDate == DataAccess.NullParameterDateTime)
						{
							executionDate = dataSet.TestCase[i].ExecutionDate;
						}
						else if (dataSet.TestCase[i].ExecutionDate < executionDate)
						{
							executionDate = dataSet.TestCase[i].ExecutionDate;
						}
					}
					if (dataSet.TestCase[i].ExecutionStatusId == ExecutionStatusFailed)
					{
						executionStatusId = ExecutionStatusFailed;
					}
					if (dataSet.TestCase[i].ExecutionStatusId == ExecutionStatusNotRun && executionStatusId == ExecutionStatusPassed)
					{
						executionStatusId = ExecutionStatusNotRun;
					}
				}

				//Update the folder
				dataSet.TestCase[0].ExecutionStatusId = executionStatusId;
				if (executionDate == DataAccess.NullParameterDateTime)
				{
					dataSet.TestCase[0].SetExecutionDateNull();
				}
				else
				{
					dataSet.TestCase[0].ExecutionDate = executionDate;
				}
				this.UpdateExecutionData(dataSet);

				//Carry on up to the next level
				if (dataSet.TestCase[0].IndentLevel.Length > 3)
				{
					// The recursion stops once a top-level folder has been updated.
					RollupExecutionStatus(projectId, dataSet.TestCase[0].IndentLevel);
				}
			}

			Logger.LogExitingEvent(CLASS_NAME + "RollupExecutionStatus");
		}

		/// <summary>
		/// Persists the execution status and date of test cases and the status of their steps
		/// </summary>
		/// <param name="testCaseDataSet">The dataset containing the test cases and steps</param>
		protected internal void UpdateExecutionData(TestCaseData testCaseDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdateExecutionData");

			try
			{
				//Update the test cases
				this.Clear();
				// For a set without steps, the step save below has nothing to write.
				this.UpdateCustomCommand = "UPDATE TST_TEST_CASE SET EXECUTION_STATUS_ID = ?, LAST_UPDATE_DATE = GETDATE(), EXECUTION_DATE = ? WHERE TEST_CASE_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExecutionDate", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestCaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(testCaseDataSet, "TestCase");

				//Now the test steps
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ExecutionStatusId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("TestStepId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(testCaseDataSet, "TestStep");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "UpdateExecutionData", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "UpdateExecutionData");
		}
		#endregion
	}
}
