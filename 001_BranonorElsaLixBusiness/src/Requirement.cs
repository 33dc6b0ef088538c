using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Manages the requirements
	/// </summary>
	public class Requirement : HierarchicalList
	{
		/// <summary>
		/// The name of this class. Used in logging
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.Requirement::";

		#region Constants

		public const int ImportanceCritical = 1;
		public const int ImportanceHigh = 2;
		public const int ImportanceMedium = 3;
		public const int ImportanceLow = 4;

		public const int ScopeLevelRequested = 1;
		public const int ScopeLevelPlanned = 2;
		public const int ScopeLevelInProgress = 3;
		public const int ScopeLevelCompleted = 4;

		#endregion

		protected SortedList coverageFiltersList;

		/// <summary>
		/// Default constructor
		/// </summary>
		public Requirement()
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Requirement");

			//Setup the table and column mapping
			this.PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/RequirementDataSet.xsd");

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Requirement");
		}

		/// <summary>
		/// Returns a sortedlist if possible values for requirements coverage filtering
		/// </summary>
		/// <returns>Lookup collection</returns>
		public SortedList RetrieveCoverageFiltersLookup()
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCoverageFiltersLookup");

			try
			{
				// The list is built once per instance and reused on later calls.
				if (this.coverageFiltersList == null)
				{
					//We create the sortedlist manually since it is very small for performance
					//In case we convert this to an in memory dataset, the key is the actual convert value (i.e. not the filter returned value)
					this.coverageFiltersList = new SortedList();
					this.coverageFiltersList.Add("1", "Not Covered");		//Not Covered
					this.coverageFiltersList.Add("2", "=  0% Run");			//Coverage all not run
					this.coverageFiltersList.Add("3", "<= 50% Run");		//Coverage count > 0 and Run percentage less than or equal to 50 percent
					this.coverageFiltersList.Add("4", "<  100% Run");		//Coverage count > 0 and Run percentage less than 100 percent
					this.coverageFiltersList.Add("5", ">  0% Failed");		//Coverage count > 0 and Failed percentage greater than 0 percent
					this.coverageFiltersList.Add("6", ">= 50% Failed");		//Coverage count > 0 and Failed percentage greater than or equal to 50 percent
					this.coverageFiltersList.Add("7", "=  100% Failed");	//Coverage all failed
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCoverageFiltersLookup", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}
			
			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCoverageFiltersLookup");
			return this.coverageFiltersList;
		}

		/// <summary>
		/// Returns all the requirements for a project
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we want requirements from</param>
		/// <returns>untyped dataset</returns>
		public RequirementData Retrieve(int userId, int projectId)
		{
			return this.Retrieve(userId, projectId, (Hashtable)null);
		}

		/// <summary>
		/// Returns a required set of filtered requirements for a project
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we want requirements from</param>
		/// <returns>Dataset of requested requirements</returns>
		/// <returns>untyped dataset</returns>
		/// <param name="filters">A collection of fieldname:values to build the filter from</param>
		public RequirementData Retrieve(int userId, int projectId, Hashtable filters)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			RequirementData requirementData = new RequirementData();
			try
			{
				//Execute the command
				string filtersClause = this.CreateFiltersClause(filters);
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID, REQ.PROJECT_ID, REQ.RELEASE_ID, REQ.SCOPE_LEVEL_ID, REQ.AUTHOR_ID, REQ.IMPORTANCE_ID, REQ.NAME, REQ.DESCRIPTION, REQ.CREATION_DATE, REQ.LAST_UPDATE_DATE, REQ.INDENT_LEVEL, " +
					"ISNULL(RQU.EXPANDED_YN, CASE SUMMARY_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, " +
					"ISNULL(RQU.VISIBLE_YN, 'Y') AS VISIBLE_YN, REQ.SUMMARY_YN, REQ.COVERAGE_COUNT_TOTAL, REQ.COVERAGE_COUNT_PASSED, REQ.COVERAGE_COUNT_FAILED, LVL.NAME AS SCOPE_LEVEL_NAME, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME, IMP.NAME AS IMPORTANCE_NAME, REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER " +
					"FROM\tTST_REQUIREMENT REQ LEFT JOIN TST_SCOPE_LEVEL LVL ON" +
					"\t\tREQ.SCOPE_LEVEL_ID = LVL.SCOPE_LEVEL_ID LEFT JOIN TST_IMPORTANCE IMP ON" +
					"\t\tREQ.IMPORTANCE_ID = IMP.IMPORTANCE_ID LEFT JOIN (SELECT * FROM TST_REQUIREMENT_USER WHERE USER_ID = " + userId.ToString() + ") AS RQU ON" +
					"\t\tREQ.REQUIREMENT_ID = RQU.REQUIREMENT_ID INNER JOIN TST_USER USR ON" +
					"\t\tREQ.AUTHOR_ID = USR.USER_ID LEFT JOIN TST_RELEASE REL ON" +
					"\t\tREQ.RELEASE_ID = REL.RELEASE_ID " +
					"WHERE\t(VISIBLE_YN = 'Y' OR VISIBLE_YN IS NULL)" +
					"AND\tREQ.PROJECT_ID = " + projectId + " " +
					filtersClause +
					" ORDER BY REQ.INDENT_LEVEL";

				//Execute the command
				this.Fill(requirementData, "Requirement");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return requirementData;
		}

		/// <summary>
		/// Returns a single requirement indexed by its id
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The project we're currently looking at</param>
		/// <param name="requirementId">The id of the requirement we want to return</param>
		/// <returns>Dataset of requested requirements</returns>
		public RequirementData RetrieveById(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");

			RequirementData requirementData;
			try
			{
				//Execute the command
				requirementData = this.Retrieve(userId, projectId, "REQ.REQUIREMENT_ID = " + requirementId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			return requirementData;
		}

		/// <summary>
		/// Retrieves all the requirements covered by a specified test case
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="testCaseId">The id of the test case</param>
		/// <returns>Right now the dataset only returns the primary key of the entity
		/// We could add in other fields if needed</returns>
		public RequirementData RetrieveCoveredByTestCaseId(int userId, int projectId, int testCaseId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCoveredByTestCaseId");

			RequirementData requirementDataSet;
			try
			{
				//Execute the command
				requirementDataSet = this.Retrieve(userId, projectId, "REQ.REQUIREMENT_ID IN (SELECT REQUIREMENT_ID FROM TST_REQUIREMENT_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId + ") ORDER BY REQ.NAME ASC");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCoveredByTestCaseId", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCoveredByTestCaseId");
			return requirementDataSet;
		}

		/// <summary>
		/// Retrieves all the requirements available to the test case but not already linked
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="testCaseId">The id of the test case</param>
		/// <returns>Right now the dataset only returns the primary key of the entity
		/// We could add in other fields if needed</returns>
		public RequirementData RetrieveAvailableByTestCaseId(int userId, int projectId, int testCaseId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId");

			RequirementData requirementDataSet;
			try
			{
				//Execute the command
				requirementDataSet = this.Retrieve(userId, projectId, "REQ.REQUIREMENT_ID NOT IN (SELECT REQUIREMENT_ID FROM TST_REQUIREMENT_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId + ") ORDER BY INDENT_LEVEL ASC");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId");
			return requirementDataSet;
		}

		/// <summary>
		/// Adds a requirement to an existing dataset that has been retrieved from the database for proper deletion
		/// </summary>
		/// <param name="requirementId">The id of the requirement</param>
		/// <param name="sourceDataSet">The original dataset that contains the covered requirement ids</param>
		/// <param name="destDataSet">The dataset that contains all the currently displayed requirement coverage</param>
		public void AddCoverage(int requirementId, RequirementData sourceDataSet, RequirementData destDataSet)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "AddCoverage");

			try
			{
				//See if the requirement id exists in the original dataset;
				//if it does then we delete it from the original dataset and add to the new dataset;
				//this ensures that it will be formally deleted if the user chooses to save. Copy all the contents across

				RequirementData.RequirementRow requirementRow = sourceDataSet.Requirement.FindByRequirementId(requirementId);
				if (requirementRow != null)
				{
					//We do not allow summary requirements to have coverage
					if (requirementRow.SummaryYn == "Y")
					{
						throw new RequirementSummaryCoverageNotAllowed("You cannot add coverage for a summary requirement");
					}

					// The row is copied value by value into a new row of the other dataset. That
					// row is saved as an insert, and the source row is marked deleted so it is
					// saved as a delete.
					RequirementData.RequirementRow otherRow = destDataSet.Requirement.NewRequirementRow();
					for (int i = 0; i < requirementRow.ItemArray.Length; i++)
					{
						otherRow[i] = requirementRow[i];
					}
					destDataSet.Requirement.AddRequirementRow(otherRow);
					requirementRow.Delete();
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "AddCoverage", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "AddCoverage");
		}

		/// <summary>
		/// Removes a requirement to an existing dataset that has been retrieved from the database for proper deletion
		/// </summary>
		/// <param name="requirementId">The id of the requirement</param>
		/// <param name="sourceDataSet">The original dataset that contains the covered requirement ids</param>
		/// <param name="destDataSet">The dataset that contains all the currently displayed requirement coverage</param>
		public void RemoveCoverage(int requirementId, RequirementData sourceDataSet, RequirementData destDataSet)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RemoveCoverage");

			try
			{
				//See if the requirement id exists in the original dataset;
				//if it does then we delete it from the original dataset and add to the new dataset;
				//this ensures that it will be formally deleted if the user chooses to save. Copy all the contents across

				RequirementData.RequirementRow requirementRow = sourceDataSet.Requirement.FindByRequirementId(requirementId);
				if (requirementRow != null)
				{
					//We do not allow summary requirements to have coverage
					if (requirementRow.SummaryYn == "Y")
					{
						throw new RequirementSummaryCoverageNotAllowed("You cannot remove coverage for a summary requirement");
					}

					//Copy to temporary object so sort maintained
					RequirementData.RequirementRow otherRow = destDataSet.Requirement.NewRequirementRow();
					for (int i = 0; i < requirementRow.ItemArray.Length; i++)
					{
						otherRow[i] = requirementRow[i];
					}

					//See if any other rows exist with the same or greater indent level
					int insertPos = -1;
					for (int i = 0; i < destDataSet.Requirement.Rows.Count; i ++)
					{
						if (destDataSet.Requirement[i].RowState != DataRowState.Deleted)
						{
							if (insertPos == -1)
							{
								if (destDataSet.Requirement[i].IndentLevel.CompareTo(otherRow.IndentLevel) > 0)
								{
									insertPos = i;
								}
							}
						}
					}

					//If no result then append to end, otherwise insert at position
					if (insertPos == -1)
					{
						destDataSet.Requirement.AddRequirementRow(otherRow);
					}
					else
					{
						destDataSet.Requirement.Rows.InsertAt(otherRow, insertPos);
					}

					//Delete from source data set
					requirementRow.Delete();
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RemoveCoverage", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RemoveCoverage");
		}

		/// <summary>
		/// Saves the requested requirement dataset back to the database
		/// </summary>
		/// <param name="projectId">The project of the test case being edited</param>
		/// <param name="testCaseId">The id of the test case</param>
		/// <param name="requirementDataSet">The dataset</param>
		public void SaveCoverage(int projectId, int testCaseId, RequirementData requirementDataSet)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "SaveCoverage");

			try
			{
				//Replace the insert and delete custom commands since we're inserting/deleting records in a join table
				//Also add the special PropertyItems
				this.Clear();
				// The test case id is fixed in the SQL. The only placeholder in each statement is
				// the requirement id, so links for this test case are inserted or removed
				// according to each row's state.
				this.InsertCustomCommand = "INSERT INTO TST_REQUIREMENT_TEST_CASE (REQUIREMENT_ID, TEST_CASE_ID) VALUES (?, " + testCaseId + ")";
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.DeleteCustomCommand = "DELETE FROM TST_REQUIREMENT_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId + " AND REQUIREMENT_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.DeleteKey));

				//Execute the command
				this.Save(requirementDataSet, "Requirement");

				//Now update requirement coverage stats
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "SaveCoverage", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "SaveCoverage");
		}

		/// <summary>
		/// Returns the requirement associated with an indent level
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="indentLevel">The level we want to delete</param>
		/// <returns></returns>
		public RequirementData RetrieveByIndentLevel(int userId, int projectId, string indentLevel)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByIndentLevel");

			RequirementData requirementData;
			try
			{
				//Execute the command
				requirementData = this.Retrieve(userId, projectId, "REQ.INDENT_LEVEL = '" + (indentLevel == null ? null : indentLevel.Replace("'", "''")) + "'");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByIndentLevel", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByIndentLevel");
			return requirementData;
		}

		/// <summary>
		/// Returns the requirements matching a custom filter and sort clause
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The project we're in</param>
		/// <param name="customFilterSort">The custom filter string</param>
		/// <returns>A dataset containing the data</returns>
		protected RequirementData Retrieve(int userId, int projectId, string customFilterSort)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			RequirementData requirementData = new RequirementData();
			try
			{
				//Actual number of rows doesn't equal number of entities since joining to user navigation data table
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID, REQ.PROJECT_ID, REQ.RELEASE_ID, REQ.SCOPE_LEVEL_ID, REQ.AUTHOR_ID, REQ.IMPORTANCE_ID, REQ.NAME, REQ.DESCRIPTION, REQ.CREATION_DATE, REQ.LAST_UPDATE_DATE, REQ.INDENT_LEVEL, " +
					"ISNULL(RQU.EXPANDED_YN, CASE SUMMARY_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, " +
					"ISNULL(RQU.VISIBLE_YN, 'Y') AS VISIBLE_YN, REQ.SUMMARY_YN, REQ.COVERAGE_COUNT_TOTAL, REQ.COVERAGE_COUNT_PASSED, REQ.COVERAGE_COUNT_FAILED, LVL.NAME AS SCOPE_LEVEL_NAME, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME, IMP.NAME AS IMPORTANCE_NAME, REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER " +
					"FROM\tTST_REQUIREMENT REQ LEFT JOIN TST_SCOPE_LEVEL LVL ON" +
					"\t\tREQ.SCOPE_LEVEL_ID = LVL.SCOPE_LEVEL_ID LEFT JOIN TST_IMPORTANCE IMP ON" +
					"\t\tREQ.IMPORTANCE_ID = IMP.IMPORTANCE_ID LEFT JOIN (SELECT * FROM TST_REQUIREMENT_USER WHERE USER_ID = " + userId.ToString() + ") AS RQU ON" +
					"\t\tREQ.REQUIREMENT_ID = RQU.REQUIREMENT_ID INNER JOIN TST_USER USR ON" +
					"\t\tREQ.AUTHOR_ID = USR.USER_ID LEFT JOIN TST_RELEASE REL ON" +
					"\t\tREQ.RELEASE_ID = REL.RELEASE_ID " +
					"WHERE\tREQ.PROJECT_ID = " + projectId + " AND " + customFilterSort;

				//Execute the command
				this.Fill(requirementData, "Requirement");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return requirementData;
		}

		/// <summary>
		/// Returns all the peers and the immediate parent of the row specified
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="indentLevel">The indent level of the row whose peers we want</param>
		/// <param name="includeSubFolders">Should we include sub-levels</param>
		/// <returns>The dataset containing the data</returns>
		public RequirementData RetrievePeersAndParent(int userId, int projectId, string indentLevel, bool includeSubFolders)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrievePeersAndParent");

			RequirementData requirementData;
			try
			{
				int depth = indentLevel.Length;
				// An indent level shorter than three characters would make this substring length
				// negative.
				string parentIndentLevel = indentLevel.Substring(0, depth - 3).Replace("'", "''");
				if (includeSubFolders)
				{
					// The parent is one level up (three characters shorter) and must be a summary.
					// It sorts before its children. With includeSubFolders the peers may be
					// summaries too; otherwise only non-summary peers are returned.
					requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (depth - 3) + ") = '" + parentIndentLevel + "' AND ((LEN(INDENT_LEVEL) = " + (depth - 3) + " AND SUMMARY_YN = 'Y') OR (LEN(INDENT_LEVEL) = " + depth + ")) ORDER BY INDENT_LEVEL");
				}
				else
				{
					requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (depth - 3) + ") = '" + parentIndentLevel + "' AND ((LEN(INDENT_LEVEL) = " + (depth - 3) + " AND SUMMARY_YN = 'Y') OR (LEN(INDENT_LEVEL) = " + depth + " AND SUMMARY_YN = 'N')) ORDER BY INDENT_LEVEL");
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrievePeersAndParent", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrievePeersAndParent");
			return requirementData;
		}

		/// <summary>
		/// Returns up to a number of requirements matching a custom filter and sort clause
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The project we're in</param>
		/// <param name="customFilterSort">The custom filter string</param>
		/// <param name="numRows">The maximum number of rows to return</param>
		/// <returns>A dataset containing the data</returns>
		protected RequirementData Retrieve(int userId, int projectId, string customFilterSort, int numRows)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			RequirementData requirementData = new RequirementData();
			try
			{
				//Execute the command
				//Actual number of rows doesn't equal number of entities since joining to user navigation data table
				this.selectCommand.CommandText = "SELECT" +
					"\tTOP " + numRows + " REQ.REQUIREMENT_ID, REQ.PROJECT_ID, REQ.RELEASE_ID, REQ.SCOPE_LEVEL_ID, REQ.AUTHOR_ID, REQ.IMPORTANCE_ID, REQ.NAME, REQ.DESCRIPTION, REQ.CREATION_DATE, REQ.LAST_UPDATE_DATE, REQ.INDENT_LEVEL, " +
					"ISNULL(RQU.EXPANDED_YN, CASE SUMMARY_YN WHEN 'Y' THEN 'Y' ELSE 'N' END) AS EXPANDED_YN, " +
					"ISNULL(RQU.VISIBLE_YN, 'Y') AS VISIBLE_YN, REQ.SUMMARY_YN, REQ.COVERAGE_COUNT_TOTAL, REQ.COVERAGE_COUNT_PASSED, REQ.COVERAGE_COUNT_FAILED, LVL.NAME AS SCOPE_LEVEL_NAME, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME, IMP.NAME AS IMPORTANCE_NAME, REL.VERSION_NUMBER AS RELEASE_VERSION_NUMBER " +
					"FROM\tTST_REQUIREMENT REQ LEFT JOIN TST_SCOPE_LEVEL LVL ON" +
					"\t\tREQ.SCOPE_LEVEL_ID = LVL.SCOPE_LEVEL_ID LEFT JOIN TST_IMPORTANCE IMP ON" +
					"\t\tREQ.IMPORTANCE_ID = IMP.IMPORTANCE_ID LEFT JOIN (SELECT * FROM TST_REQUIREMENT_USER WHERE USER_ID = " + userId.ToString() + ") AS RQU ON" +
					"\t\tREQ.REQUIREMENT_ID = RQU.REQUIREMENT_ID INNER JOIN TST_USER USR ON" +
					"\t\tREQ.AUTHOR_ID = USR.USER_ID LEFT JOIN TST_RELEASE REL ON" +
					"\t\tREQ.RELEASE_ID = REL.RELEASE_ID " +
					"WHERE\tREQ.PROJECT_ID = " + projectId + " AND " + customFilterSort;

				//Execute the command
				this.Fill(requirementData, "Requirement");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return requirementData;
		}

		/// <summary>
		/// Returns a summary grid of the project requirements (importance down and scope level across)
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="releaseId">The id of the release (-1 for all)</param>
		public DataSet RetrieveProjectSummary(int projectId, int releaseId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveProjectSummary");

			DataSet requirementSummary = new DataSet();

			//Create the dataset
			requirementSummary.Tables.Add("RequirementSummary");
			requirementSummary.Tables["RequirementSummary"].Columns.Add("ScopeLevelId", typeof(int));
			requirementSummary.Tables["RequirementSummary"].Columns.Add("ScopeLevelName", typeof(string));
			DataTable requirementSummaryTable = requirementSummary.Tables["RequirementSummary"];

			//Get the importance and scope level lists
			requirementSummaryTable.PrimaryKey = new DataColumn[] { requirementSummary.Tables["RequirementSummary"].Columns["ScopeLevelId"] };
			DataSet importanceList = this.RetrieveImportanceLevels();
			for (int i = 0; i < importanceList.Tables["Importance"].Rows.Count; i++)
			{
				// Each active importance id becomes a column named by its id. It is later filled
				// by matching importanceId.ToString().
				requirementSummary.Tables["RequirementSummary"].Columns.Add(importanceList.Tables["Importance"].Rows[i]["ImportanceId"].ToString(), typeof(int));
			}
			requirementSummary.Tables["RequirementSummary"].Columns.Add("None", typeof(int));
			requirementSummary.Tables["RequirementSummary"].Columns.Add("Total", typeof(int));
			DataSet scopeLevelList = this.RetrieveScopeLevels();
			for (int i = 0; i < scopeLevelList.Tables["ScopeLevel"].Rows.Count; i ++)
			{
				DataRow row = requirementSummary.Tables["RequirementSummary"].NewRow();
				row["ScopeLevelId"] = scopeLevelList.Tables["ScopeLevel"].Rows[i]["ScopeLevelId"];
				row["ScopeLevelName"] = scopeLevelList.Tables["ScopeLevel"].Rows[i]["Name"];
				requirementSummary.Tables["RequirementSummary"].Rows.Add(row);
			}

			//Get the counts by importance levels and scope levels
			for (int i = 0; i < importanceList.Tables["Importance"].Rows.Count; i++)
			{
				int importanceId = (int)importanceList.Tables["Importance"].Rows[i]["ImportanceId"];
				DataSet importanceCount = this.RetrieveCountByImportance(projectId, importanceId, releaseId);
				for (int j = 0; j < importanceCount.Tables["RequirementCount"].Rows.Count; j++)
				{
					int scopeLevelId = (int)importanceCount.Tables["RequirementCount"].Rows[j]["ScopeLevelId"];
					// Count rows are matched to summary rows through the ScopeLevelId primary key
					// set above.
					DataRow row = requirementSummary.Tables["RequirementSummary"].Rows.Find(scopeLevelId);
					row[importanceId.ToString()] = importanceCount.Tables["RequirementCount"].Rows[j]["RequirementCount"];
				}
			}

			//Now get the count for importance not specified
			DataSet noneCount = this.RetrieveCountByImportance(projectId, -1, releaseId);
			for (int j = 0; j < noneCount.Tables["RequirementCount"].Rows.Count; j++)
			{
				int scopeLevelId = (int)noneCount.Tables["RequirementCount"].Rows[j]["ScopeLevelId"];
				DataRow row = requirementSummary.Tables["RequirementSummary"].Rows.Find(scopeLevelId);
				row["None"] = noneCount.Tables["RequirementCount"].Rows[j]["RequirementCount"];
			}


			//Finally calculate the totals
			for (int i = 0; i < requirementSummary.Tables["RequirementSummary"].Rows.Count; i++)
			{
				int total = 0;
				// Column 0 (ScopeLevelId) is skipped. The type check skips the name and any empty
				// (DBNull) cells, including Total itself before it is set. Example: counts 2, 0
				// and 3 plus None 1 give a Total of 6.
				for (int j = 1; j < requirementSummary.Tables["RequirementSummary"].Columns.Count; j++)
				{
					if (requirementSummary.Tables["RequirementSummary"].Rows[i][j].GetType() == typeof(int))
					{
						int value = (int)requirementSummary.Tables["RequirementSummary"].Rows[i][j];
						total += value;
					}
				}
				requirementSummary.Tables["RequirementSummary"].Rows[i]["Total"] = total;
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectSummary");
			return requirementSummary;
		}

		/// <summary>
		/// Returns a collection of counts for requirements with a certain priority
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="importanceId">The id of the priority requested (-1 = not specified)</param>
		/// <param name="releaseId">Optional release id</param>
		/// <returns></returns>
		protected DataSet RetrieveCountByImportance(int projectId, int importanceId, int releaseId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCountByImportance");

			DataSet importanceCount = new DataSet();
			try
			{
				string releaseClause = "";
				if (releaseId != -1)
				{
					releaseClause = " AND RELEASE_ID = " + releaseId + " ";
				}

				//Execute the command
				if (importanceId == -1)
				{
					this.selectCommand.CommandText = "SELECT" +
						"\tSCOPE_LEVEL_ID AS ScopeLevelId, COUNT(REQUIREMENT_ID) AS RequirementCount " +
						"FROM\tTST_REQUIREMENT " +
						"WHERE\tPROJECT_ID = " + projectId +
						" AND\tIMPORTANCE_ID IS NULL " + releaseClause +
						"GROUP BY SCOPE_LEVEL_ID ORDER BY SCOPE_LEVEL_ID";
				}
				else
				{
					this.selectCommand.CommandText = "SELECT" +
						"\tSCOPE_LEVEL_ID AS ScopeLevelId, COUNT(REQUIREMENT_ID) AS RequirementCount " +
						"FROM\tTST_REQUIREMENT " +
						"WHERE\tPROJECT_ID = " + projectId +
						" AND\tIMPORTANCE_ID = " + importanceId + " " + releaseClause +
						"GROUP BY SCOPE_LEVEL_ID ORDER BY SCOPE_LEVEL_ID";
				}
				this.Fill(importanceCount, "RequirementCount");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCountByImportance", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCountByImportance");
			return importanceCount;
		}

		/// <summary>
		/// Returns all the incident numbers for the requirements (sorted by indent level)
		/// </summary>
		/// <param name="releaseId">Filter releases</param>
		/// <returns>Dataset with incident counts</returns>
		public DataSet RetrieveIncidentCount(int projectId, int releaseId)
		{
			DataSet incidentCounts = new DataSet();
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentCount");

			try
			{
				//Prepare the release clause (applies to same column on both joins)
				string releaseClause = "";
				if (releaseId != -1)
				{
					releaseClause = " AND DETECTED_RELEASE_ID = " + releaseId + " ";
				}

				//Execute the command
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID AS RequirementId, MIN(REQ.NAME) AS Name, MIN(REQ.INDENT_LEVEL) AS IndentLevel, MIN(REQ.SUMMARY_YN) AS SummaryYn, " +
					"COUNT(DISTINCT INC1.INCIDENT_ID) AS IncidentTotalCount, COUNT(DISTINCT INC2.INCIDENT_ID) AS IncidentOpenCount " +
					"FROM\tTST_REQUIREMENT REQ LEFT JOIN TST_REQUIREMENT_TEST_CASE RTC ON" +
					"\t\tREQ.REQUIREMENT_ID = RTC.REQUIREMENT_ID LEFT JOIN TST_TEST_RUN TRN ON" +
					"\t\tRTC.TEST_CASE_ID = TRN.TEST_CASE_ID LEFT JOIN TST_TEST_RUN_STEP TRS ON" +
					"\t\tTRN.TEST_RUN_ID = TRS.TEST_RUN_ID LEFT JOIN (SELECT INCIDENT_ID, TEST_RUN_STEP_ID FROM TST_INCIDENT WHERE 1=1" + releaseClause + ") INC1" + " ON" +
					"\t\tTRS.TEST_RUN_STEP_ID = INC1.TEST_RUN_STEP_ID LEFT JOIN " +
					"\t\t\t(SELECT INC.INCIDENT_ID, INC.TEST_RUN_STEP_ID FROM TST_INCIDENT INC INNER JOIN TST_INCIDENT_STATUS IST ON INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID WHERE INC.PROJECT_ID = " + projectId + " AND IST.OPEN_STATUS_YN = 'Y'" + releaseClause + ") INC2" + " ON" +
					"\t\tTRS.TEST_RUN_STEP_ID = INC2.TEST_RUN_STEP_ID " +
					"WHERE\t(REQ.SUMMARY_YN = 'Y' OR" +
					"\t\tINC1.INCIDENT_ID IS NOT NULL OR" +
					"\t\tINC2.INCIDENT_ID IS NOT NULL) " +
					"AND\tREQ.PROJECT_ID = " + projectId + " "  +
					"GROUP BY REQ.REQUIREMENT_ID ORDER BY IndentLevel";
				this.Fill(incidentCounts, "RequirementIncidentCount");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentCount", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentCount");

			//Return to caller
			return incidentCounts;
		}

		/// <summary>
		/// Returns a summary of requirements grouped by coverage
		/// </summary>
		/// <param name="projectId">The current project id</param>
		/// <param name="releaseId">Filter releases</param>
		/// <returns>Dataset with summary counts</returns>
		public DataSet RetrieveCoverageSummary(int projectId, int releaseId)
		{
			DataSet coverageCounts = new DataSet();
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCoverageSummary");

			try
			{
				//Prepare the release clause (applies to same column on both joins)
				string releaseClause = "";
				if (releaseId != -1)
				{
					releaseClause = " AND RELEASE_ID = " + releaseId + " ";
				}

				//Execute the command
				this.selectCommand.CommandText = "SELECT" +
					"\t1 AS CoverageStatusOrder, 'Passed' AS CoverageStatus, SUM(CASE COVERAGE_COUNT_TOTAL WHEN 0 THEN 0 ELSE CAST(COVERAGE_COUNT_PASSED AS FLOAT(53)) / CAST (COVERAGE_COUNT_TOTAL AS FLOAT(53)) END) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT " +
					"WHERE\tPROJECT_ID = " + projectId + " " + releaseClause +
					"UNION " +
					"SELECT\t2 AS CoverageStatusOrder, 'Failed' AS CoverageStatus, SUM(CASE COVERAGE_COUNT_TOTAL WHEN 0 THEN 0 ELSE CAST(COVERAGE_COUNT_FAILED AS FLOAT(53)) / CAST(COVERAGE_COUNT_TOTAL AS FLOAT(53)) END) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT " +
					"WHERE\tPROJECT_ID = " + projectId + " " + releaseClause +
					"UNION " +
					"SELECT\t3 AS CoverageStatusOrder, 'Not Run' AS CoverageStatus, SUM(CASE COVERAGE_COUNT_TOTAL WHEN 0 THEN 0 ELSE (CAST (COVERAGE_COUNT_TOTAL AS FLOAT(53)) - CAST (COVERAGE_COUNT_PASSED AS FLOAT(53)) - CAST (COVERAGE_COUNT_FAILED AS FLOAT(53))) / CAST (COVERAGE_COUNT_TOTAL AS FLOAT(53)) END) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT " +
					"WHERE\tPROJECT_ID = " + projectId + " " + releaseClause +
					"UNION " +
					"SELECT\t4 AS CoverageStatusOrder, 'Not Covered' AS CoverageStatus, CAST (COUNT(REQUIREMENT_ID) - SUM(CASE COVERAGE_COUNT_TOTAL WHEN 0 THEN 0 ELSE 1 END) AS FLOAT(53)) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT " +
					"WHERE\tPROJECT_ID = " + projectId + " " + releaseClause;
				this.Fill(coverageCounts, "RequirementsCoverage");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCoverageSummary", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCoverageSummary");

			//Return to caller
			return coverageCounts;
		}

		/// <summary>
		/// Retrieves the different scope levels for the application
		/// </summary>
		/// <returns>Dataset of the scope levels</returns>
		public DataSet RetrieveScopeLevels()
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveScopeLevels");

			DataSet scopeLevels = new DataSet();
			try
			{
				//Execute the command
				this.selectCommand.CommandText = "SELECT" +
					"\tSCOPE_LEVEL_ID AS ScopeLevelId, NAME AS Name, ACTIVE_YN AS ActiveYn " +
					"FROM\tTST_SCOPE_LEVEL " +
					"WHERE\tACTIVE_YN = 'Y' " +
					"ORDER BY SCOPE_LEVEL_ID";
				this.Fill(scopeLevels, "ScopeLevel");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveScopeLevels", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveScopeLevels");
			return scopeLevels;
		}

		/// <summary>
		/// Retrieves the different authors in the application
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <returns>Dataset of the priority levels</returns>
		public DataSet RetrieveAuthors(int projectId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAuthors");

			//Retrieve the author list
			User userBll = new User();
			DataSet users = userBll.RetrieveActiveByProjectId(projectId);

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveAuthors");
			return users;
		}

		/// <summary>
		/// Retrieves the different importance levels in the application
		/// </summary>
		/// <returns>Dataset of the priority levels</returns>
		public DataSet RetrieveImportanceLevels()
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveImportanceLevels");

			DataSet importance = new DataSet();
			try
			{
				//Execute the command
				this.selectCommand.CommandText = "SELECT" +
					"\tIMPORTANCE_ID AS ImportanceId, NAME AS Name, ACTIVE_YN AS ActiveYn " +
					"FROM\tTST_IMPORTANCE " +
					"WHERE\tACTIVE_YN = 'Y' " +
					"ORDER BY IMPORTANCE_ID";
				this.Fill(importance, "Importance");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveImportanceLevels", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveImportanceLevels");
			return importance;
		}

		/// <summary>
		/// Saves the requirement data source back to the database, but fails if the requirement has changed
		/// since the data was retrieved (optimistic concurrency)
		/// This function updates only the scope level (used when bubbling stats up the tree)
		/// </summary>
		/// <param name="requirementDataSet">The updated data source that we want to save back to the database</param>
		/// <param name="userId">The user saving the record</param>
		public void UpdateScopeLevelOnly(RequirementData requirementDataSet, int userId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "UpdateScopeLevelOnly");

			try
			{
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ScopeLevelId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				// Only the scope level is written, keyed by RequirementId, so rollups do not
				// overwrite other edited fields.
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(requirementDataSet, "Requirement", DataAccess.ArtifactType.Requirement, userId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "UpdateScopeLevelOnly", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "UpdateScopeLevelOnly");
		}

		/// <summary>
		/// Saves the requirement data source back to the database, but fails if the requirement has changed
		/// since the data was retrieved (optimistic concurrency)
		/// </summary>
		/// <param name="requirementDataSet">The updated data source that we want to save back to the database</param>
		/// <param name="userId">The user saving the record</param>
		/// <param name="projectId">The project that the requirements belong to</param>
		public void Update(int userId, int projectId, RequirementData requirementDataSet)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Update");

			try
			{
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ScopeLevelId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ImportanceId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.UpdateCustomCommand = "UPDATE TST_REQUIREMENT SET " +
					"RELEASE_ID = ?, SCOPE_LEVEL_ID = ?, AUTHOR_ID = ?, IMPORTANCE_ID = ?, NAME = ?, DESCRIPTION = ?, LAST_UPDATE_DATE = GETDATE() " +
					"WHERE REQUIREMENT_ID = ?";

				this.Update(requirementDataSet, "Requirement", DataAccess.ArtifactType.Requirement, userId);

				//Now we need to rollup the scope levels for each relevant folder
				for (int i = 0; i < requirementDataSet.Requirement.Count; i ++)
				{
					// Every saved row has its parent chain rolled up, since a scope level change
					// on a child can change each ancestor.
					RollupScopeLevel(projectId, requirementDataSet.Requirement[i].IndentLevel, userId);
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Update");
		}

		/// <summary>
		/// Inserts a new requirement using the indentlevel of an existing requirement
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we're updating</param>
		/// <param name="releaseId">The id of the release we're using (-1) for none</param>
		/// <param name="existingRequirementId">The id of the requirement to append the new one after (-1 for none)</param>
		/// <param name="scopeLevelId">The id of the scope level</param>
		/// <param name="authorId">Id of who it is assigned to</param>
		/// <param name="importanceId">The priority</param>
		/// <param name="name">The name of the requirement</param>
		/// <param name="description">The description of the requirement</param>
		/// <returns>The id of the inserted requirement</returns>
		public int Insert(int userId, int projectId, int releaseId, int existingRequirementId, int scopeLevelId, int authorId, int importanceId, string name, string description)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");

			int requirementId = -1;
			try
			{
				string indentLevel;
				// With no anchor, the new row goes after the last visible row in indent order. An
				// empty project starts at AAA.
				if (existingRequirementId == -1)
				{
					//Get the indent level of the last requirement (retrieve all and get the top one since we don't have any order retrieve functions)
					RequirementData requirementData = Retrieve(userId, projectId, "ISNULL(RQU.VISIBLE_YN, 'Y') = 'Y' ORDER BY INDENT_LEVEL DESC", 1);
					if (requirementData.Requirement.Count > 0)
					{
						indentLevel = requirementData.Requirement[0].IndentLevel;
						indentLevel = Requirement.IncrementIndentLevel(indentLevel);
					}
					else
					{
						//Create a new indent level
						indentLevel = "AAA";
					}
				}
				else
				{
					//Get the indent level of the existing requirement
					RequirementData requirementOldData = this.RetrieveById(userId, projectId, existingRequirementId);
					if (requirementOldData.Requirement.Count == 0)
					{
						throw new Exception("Cannot retrieve existing requirement");
					}

					// The existing row's level is reused. The called Insert then pushes the
					// existing row and its later siblings down, so the new row lands just before
					// the anchor.
					indentLevel = requirementOldData.Requirement[0].IndentLevel;
				}

				//Now call the insert function
				requirementId = Insert(userId, projectId, releaseId, indentLevel, scopeLevelId, authorId, importanceId, name, description);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Insert");
			return requirementId;
		}

		/// <summary>
		/// Inserts a new requirement, but using an existing requirement's indent level
		/// this means we're reusing a prior indent level
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we're updating</param>
		/// <param name="releaseId">The id of the release we're using (-1) for none</param>
		/// <param name="indentLevel">The indent level we want to assign</param>
		/// <param name="scopeLevelId">The id of the scope level</param>
		/// <param name="authorId">Id of who it is assigned to</param>
		/// <param name="importanceId">The priority</param>
		/// <param name="name">The name of the requirement</param>
		/// <param name="description">The description of the requirement</param>
		/// <returns>The id of the inserted requirement</returns>
		public int Insert(int userId, int projectId, int releaseId, string indentLevel, int scopeLevelId, int authorId, int importanceId, string name, string description)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");

			int requirementId = -1;
			RequirementData requirementDataSet = new RequirementData();
			try
			{
				requirementDataSet.Requirement.AddRequirementRow(
					projectId,
					scopeLevelId,
					authorId, 
					importanceId,
					releaseId,
					name, 
					description, 
					DateTime.Now, 
					DateTime.Now,
					indentLevel,
					"N",	//SummaryYn
					"Y",	//VisibleYn
					"N",	//ExpandedYn
					0,		//CoverageCountTotal
					0,		//CoverageCountPassed
					0,		//CoverageCountFailed
					"",		//AuthorName
					"",		//ReleaseVersionNumber
					"",		//ImportanceName
					"");	//ScopeLevelName

				this.Clear();

				//Add the fields that need to be null if the ids are -1
				if (importanceId == -1)
				{
					requirementDataSet.Requirement[0].SetImportanceIdNull();
				}
				if (releaseId == -1)
				{
					requirementDataSet.Requirement[0].SetReleaseIdNull();
				}
				if (description == "")
				{
					requirementDataSet.Requirement[0].SetDescriptionNull();
				}

				//Property items are inserted as normal
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ScopeLevelId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("AuthorId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ImportanceId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("LastUpdateDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("SummaryYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountTotal", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountPassed", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountFailed", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.InsertData));

				//If we have a user navigation column, then we need to change the insert statement
				this.InsertCustomCommand = "DECLARE @NEW_REQUIREMENT_ID INT; INSERT INTO TST_REQUIREMENT" +
					" (PROJECT_ID, RELEASE_ID, SCOPE_LEVEL_ID, AUTHOR_ID, IMPORTANCE_ID, NAME, DESCRIPTION, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, SUMMARY_YN, COVERAGE_COUNT_TOTAL, COVERAGE_COUNT_PASSED, COVERAGE_COUNT_FAILED)" +
					" VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); " +
					"SET @NEW_REQUIREMENT_ID = @@IDENTITY; " +
					"INSERT INTO TST_REQUIREMENT_USER" +
					" (REQUIREMENT_ID, USER_ID, EXPANDED_YN, VISIBLE_YN)" +
					" VALUES (@NEW_REQUIREMENT_ID, " + userId + ", ?, ?); " +
					"SELECT REQ.REQUIREMENT_ID, PROJECT_ID, RELEASE_ID, SCOPE_LEVEL_ID, AUTHOR_ID, IMPORTANCE_ID, NAME, DESCRIPTION, CREATION_DATE, LAST_UPDATE_DATE, INDENT_LEVEL, EXPANDED_YN, VISIBLE_YN, SUMMARY_YN " +
					"FROM TST_REQUIREMENT REQ INNER JOIN TST_REQUIREMENT_USER RQU ON REQ.REQUIREMENT_ID = RQU.REQUIREMENT_ID WHERE (REQ.REQUIREMENT_ID = @NEW_REQUIREMENT_ID)";

				//Process the insert
				this.Insert(requirementDataSet, "Requirement");

				//Get the id of the inserted record and return it
				requirementId = requirementDataSet.Requirement[0].RequirementId;

				//Reorder the requirements
				ReorderRequirementsAfterInsert(userId, projectId, indentLevel, requirementId);

				//Now calibrate the upper level requirement folder
				RollupScopeLevel(projectId, indentLevel, userId);

				//Update the coverage status
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Insert");
			return requirementId;
		}

		/// <summary>
		/// Indents the requirement one more level
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we're updating</param>
		/// <param name="requirementId">The id of the requirement to be edited</param>
		/// <returns></returns>
		public void Indent(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Indent");

			try
			{
				//Get the indent level of our requirement;
				//if it's already as an indent level of top level (i.e. one set), exit immediately
				RequirementData requirementData = this.RetrieveById(userId, projectId, requirementId);
				string indentLevel = requirementData.Requirement[0].IndentLevel;
				// If the last segment is AAA, the row is the first child of its parent. It has no
				// previous sibling that could become its new parent, so it cannot be indented.
				if (indentLevel.Substring(indentLevel.Length-3, 3) == "AAA")
				{
					return;
				}

				//If it's a summary, get all the child requirements
				RequirementData childData = null;
				if (requirementData.Requirement[0].SummaryYn == "Y")
				{
					// Descendants are read before the row's level changes. They are found by the
					// old prefix and rebased on the new one.
					childData = this.RetrieveChildren(userId, projectId, indentLevel, true);
				}

				//Ok, we should be able to indent, so decrement the indent level to give the "parent" level
				string parentIndentLevel = Requirement.DecrementIndentLevel(indentLevel);

				//Make the requirement at the parent level into an expanded summary requirement
				RequirementData largestChildIndentLevelData = this.RetrieveByIndentLevel(userId, projectId, parentIndentLevel);
				// The new parent becomes a summary and is expanded, so the indented row stays
				// visible under it.
				largestChildIndentLevelData.Requirement[0].SummaryYn = "Y";
				largestChildIndentLevelData.Requirement[0].ExpandedYn = "Y";
				this.UpdatePositionalData(userId, largestChildIndentLevelData);

				//Now see if the parent folder has any child requirements, and if so increment the last one,
				//otherwise make use of the top of our group
				RequirementData metadata = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + parentIndentLevel.Length + ") = '" + parentIndentLevel + "' AND LEN(INDENT_LEVEL) = " + (parentIndentLevel.Length + 3) + " ORDER BY INDENT_LEVEL DESC", 1);
				string newIndentLevel;
				if (metadata.Requirement.Count == 0)
				{
					newIndentLevel = parentIndentLevel + "AAA";
				}
				else
				{
					string lastIndentLevel = metadata.Requirement[0].IndentLevel;
					newIndentLevel = Requirement.IncrementIndentLevel(lastIndentLevel);
				}

				//Update the requirement with the new indent level
				requirementData.Requirement[0].IndentLevel = newIndentLevel;
				this.UpdatePositionalData(userId, requirementData);

				//If it's a summary, change the indent level of the child requirements
				if (requirementData.Requirement[0].SummaryYn == "Y")
				{
					foreach (RequirementData.RequirementRow requirementRow in childData.Requirement.Rows)
					{
						string oldIndentLevel = requirementRow.IndentLevel;
						// Only the leading old prefix is swapped for the new one. The rest of each
						// descendant's level keeps its relative position.
						string updatedIndentLevel = Requirement.ReplaceIndentLevelBase(oldIndentLevel, indentLevel, newIndentLevel);
						requirementRow.IndentLevel = updatedIndentLevel;
					}
					this.UpdatePositionalData(userId, childData);
				}

				//Reorder requirements so there isn't a hole in the indent level
				this.ReorderRequirementsAfterDelete(userId, projectId, indentLevel);

				//Now bubble up the scope level
				this.RollupScopeLevel(projectId, newIndentLevel, userId);

				//Update the coverage status
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Indent", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Indent");
		}

		/// <summary>
		/// Outdents the requirement one level
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we're updating</param>
		/// <param name="requirementId">The id of the requirement to be edited</param>
		/// <returns></returns>
		public void Outdent(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Outdent");

			try
			{
				//Get the indent level of our requirement;
				//if it's already as top level (i.e. three characters) exit immediately
				RequirementData requirementData = this.RetrieveById(userId, projectId, requirementId);
				string indentLevel = requirementData.Requirement[0].IndentLevel;
				if (indentLevel.Length <= 3)
				{
					return;
				}

				RequirementData childData = null;
				if (requirementData.Requirement[0].SummaryYn == "Y")
				{
					childData = this.RetrieveChildren(userId, projectId, indentLevel, true);
				}

				//Ok, we should be able to outdent, so get the parent's indent level
				RequirementData parentData = this.RetrieveParent(userId, projectId, indentLevel);
				string parentIndentLevel = parentData.Requirement[0].IndentLevel;

				//We need to increment the base indent level for the requirement that we're holding
				//to make sure there isn't a clash with our new parent
				string newIndentLevel = Requirement.IncrementIndentLevel(parentIndentLevel);
				requirementData.Requirement[0].IndentLevel = newIndentLevel;

				//Now if there is no other child requirements remaining, reset the parent to no longer
				//be a summary requirement
				RequirementData simblingData = this.RetrieveChildren(userId, projectId, parentIndentLevel, false);
				if (simblingData.Requirement.Count <= 1)
				{
					parentData.Requirement[0].SummaryYn = "N";
					parentData.Requirement[0].ExpandedYn = "N";
					this.UpdatePositionalData(userId, parentData);
				}

				//Look for the highest requirement as the new indent level, increment it
				this.ReorderRequirementsAfterInsert(userId, projectId, newIndentLevel);

				//Update the requirement
				this.UpdatePositionalData(userId, requirementData);

				//If it's a summary, change the indent level of the child requirements
				if (requirementData.Requirement[0].SummaryYn == "Y")
				{
					foreach (RequirementData.RequirementRow requirementRow in childData.Requirement.Rows)
					{
						string oldIndentLevel = requirementRow.IndentLevel;
						string updatedIndentLevel = Requirement.ReplaceIndentLevelBase(oldIndentLevel, indentLevel, newIndentLevel);
						requirementRow.IndentLevel = updatedIndentLevel;
					}
					this.UpdatePositionalData(userId, childData);
				}
				
				//Reorder requirements so there isn't a hole in the indent level
				this.ReorderRequirementsAfterDelete(userId, projectId, indentLevel);

				//Now bubble up the scope level of the new indent level and the old one
				this.RollupScopeLevel(projectId, newIndentLevel, userId);
				// Both the new parent chain and the old one are rolled up, since the scope of each
				// may now differ.
				this.RollupScopeLevel(projectId, indentLevel, userId);

				//Update the coverage status
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Outdent", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Outdent");
		}

		/// <summary>
		/// Expands all folders to a specific level
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="level">The level to expand to (-1 for all levels)</param>
		public void ExpandToLevel(int userId, int projectId, int level)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "ExpandToLevel");

			//If -1, set to max levels
			if (level == -1)
			{
				level = 999;
			}

			try
			{
				//Retrieve the datasets and fix each row
				RequirementData requirementData = this.Retrieve(0, projectId);
				for (int i = 0; i < requirementData.Requirement.Count; i ++)
				{
					string indentLevel = requirementData.Requirement[i].IndentLevel;
					// Each level uses three characters. Example: with level 2, rows of length up
					// to 6 are visible, and summaries shorter than 6 are expanded. A level of 999
					// effectively shows every row.
					if (indentLevel.Length <= (level*3))
					{
						requirementData.Requirement[i].VisibleYn = "Y";
					}
					else
					{
						requirementData.Requirement[i].VisibleYn = "N";
					}
					if (requirementData.Requirement[i].SummaryYn == "Y")
					{
						if (indentLevel.Length < (level*3))
						{
							requirementData.Requirement[i].ExpandedYn = "Y";
						}
						else
						{
							requirementData.Requirement[i].ExpandedYn = "N";
						}
					}
				}

				//Update to the database
				this.UpdatePositionalData(userId, requirementData);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "ExpandToLevel", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "ExpandToLevel");
		}

		/// <summary>
		/// Expands a heirarchically summarized task list for the current user
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="requirementId">The id of the requirement to expand</param>
		public void Expand(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Expand");

			try
			{
				//Retrieve the requirement that we're expanding
				RequirementData requirementData = this.RetrieveById(userId, projectId, requirementId);
				if (requirementData.Requirement[0].SummaryYn == "Y" && requirementData.Requirement[0].ExpandedYn == "N")
				{
					requirementData.Requirement[0].ExpandedYn = "Y";
					this.UpdatePositionalData(userId, requirementData);

					//Now find all the child requirements
					RequirementData childRequirementsData = this.RetrieveChildren(userId, projectId, requirementData.Requirement[0].IndentLevel, false);
					foreach (RequirementData.RequirementRow requirementRow in childRequirementsData.Requirement.Rows)
					{
						requirementRow.VisibleYn = "Y";
					}
					this.UpdatePositionalData(userId, childRequirementsData);
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Expand", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Expand");
		}

		/// <summary>
		/// Collapses a heirarchically summarized task list for the current user
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="requirementId">The id of the requirement to collapse</param>
		public void Collapse(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Collapse " + requirementId.ToString());

			try
			{
				//Retrieve the requirement that we're collapsing
				RequirementData requirementData = this.RetrieveById(userId, projectId, requirementId);
				if (requirementData.Requirement[0].SummaryYn == "Y" && requirementData.Requirement[0].ExpandedYn == "Y")
				{
					requirementData.Requirement[0].ExpandedYn = "N";
					this.UpdatePositionalData(userId, requirementData);

					//Now find all the child requirements
					RequirementData childRequirementsData = this.RetrieveChildren(userId, projectId, requirementData.Requirement[0].IndentLevel, false);
					foreach (RequirementData.RequirementRow requirementRow in childRequirementsData.Requirement.Rows)
					{
						if (requirementRow.SummaryYn == "Y" && requirementRow.ExpandedYn == "Y")
						{
							// Expanded sub-folders are collapsed recursively first, so their
							// descendants are hidden too. The in-memory flag is then set so the
							// save below does not write the stale value.
							this.Collapse(userId, projectId, requirementRow.RequirementId);
							requirementRow.ExpandedYn = "N";
						}
						requirementRow.VisibleYn = "N";
					}
					this.UpdatePositionalData(userId, childRequirementsData);
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Collapse", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Collapse");
		}

		/// <summary>
		/// Moves the specified requirement and it's children to the indent level of
		/// the destination requirement
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="sourceRequirementId">The id of the requirement to move</param>
		/// <param name="destRequirementId">The id of the requirement to move to (-1 for folder level)</param>
		/// <returns>Nothing</returns>
		public void Move(int userId, int projectId, int sourceRequirementId, int destRequirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Move");

			try
			{
				//Retrieve the source requirement
				RequirementData sourceRequirementData = this.RetrieveById(userId, projectId, sourceRequirementId);
				string sourceIndentLevel = sourceRequirementData.Requirement[0].IndentLevel;

				//If it's a summary, get all the child requirements
				RequirementData childData = null;
				if (sourceRequirementData.Requirement[0].SummaryYn == "Y")
				{
					childData = this.RetrieveChildren(userId, projectId, sourceIndentLevel, true);
				}

				//Retrieve the destination requirement
				string destIndentLevel = "";
				RequirementData destRequirementData;
				if (destRequirementId == -1)
				{
					// With no destination, the target is the slot after the last visible row in
					// indent order. This may be nested if the last row is nested.
					destRequirementData = this.Retrieve(userId, projectId, "ISNULL(RQU.VISIBLE_YN, 'Y') = 'Y' ORDER BY INDENT_LEVEL DESC", 1);
					destIndentLevel = destRequirementData.Requirement[0].IndentLevel;
					destIndentLevel = Requirement.IncrementIndentLevel(destIndentLevel);
				}
				else
				{
					destRequirementData = this.RetrieveById(userId, projectId, destRequirementId);
					if (destRequirementData.Requirement.Count == 0)
					{
						throw new Exception("Cannot retrieve destination requirement");
					}
					destIndentLevel = destRequirementData.Requirement[0].IndentLevel;
				}

				//Update the requirement with the new indent level
				sourceRequirementData.Requirement[0].IndentLevel = destIndentLevel;
				this.UpdatePositionalData(userId, sourceRequirementData);

				//Reorder requirements so there isn't a hole in the indent level
				this.ReorderRequirementsAfterDelete(userId, projectId, sourceIndentLevel);

				//Now we need to find the highest requirement at the destination level,
				//increment its id and make it a peer of our sourceRequirement
				destRequirementData = this.RetrieveById(userId, projectId, sourceRequirementId);
				destIndentLevel = destRequirementData.Requirement[0].IndentLevel;
				// The moved row is ignored while siblings at its new level are pushed down, so it
				// keeps its slot ahead of them.
				this.ReorderRequirementsAfterInsert(userId, projectId, destIndentLevel, sourceRequirementId);

				//If it's a summary, change the indent level of the child requirements
				destRequirementData = this.RetrieveById(userId, projectId, sourceRequirementId);
				destIndentLevel = destRequirementData.Requirement[0].IndentLevel;
				if (sourceRequirementData.Requirement[0].SummaryYn == "Y")
				{
					foreach (RequirementData.RequirementRow requirementRow in childData.Requirement.Rows)
					{
						string oldIndentLevel = requirementRow.IndentLevel;
						string updatedIndentLevel = Requirement.ReplaceIndentLevelBase(oldIndentLevel, sourceIndentLevel, destIndentLevel);
						requirementRow.IndentLevel = updatedIndentLevel;
					}
					this.UpdatePositionalData(userId, childData);
				}

				//Now bubble up the scope level of the new indent level and the old one
				this.RollupScopeLevel(projectId, destIndentLevel, userId);
				this.RollupScopeLevel(projectId, sourceIndentLevel, userId);

				//Update the coverage status
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Move", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Move");
		}

		/// <summary>
		/// Copies the specified requirement and it's children to the indent level of
		/// the destination requirement
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="sourceRequirementId">The id of the requirement to copy</param>
		/// <param name="destRequirementId">The id of the requirement to move to (-1 for folder level)</param>
		/// <returns>The new requirement id</returns>
		public int Copy(int userId, int projectId, int sourceRequirementId, int destRequirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Copy");

			try
			{
				//Retrieve the source requirement
				RequirementData sourceRequirementData = this.RetrieveById(userId, projectId, sourceRequirementId);
				string sourceIndentLevel = sourceRequirementData.Requirement[0].IndentLevel;

				//If it's a summary, get all the child requirements
				RequirementData childData = null;
				if (sourceRequirementData.Requirement[0].SummaryYn == "Y")
				{
					childData = this.RetrieveChildren(userId, projectId, sourceIndentLevel, true);
				}

				//Retrieve the iportance & release (may be null)
				int importanceId = -1;
				if (!sourceRequirementData.Requirement[0].IsImportanceIdNull())
				{
					importanceId = sourceRequirementData.Requirement[0].ImportanceId;
				}
				int releaseId = -1;
				if (!sourceRequirementData.Requirement[0].IsReleaseIdNull())
				{
					releaseId = sourceRequirementData.Requirement[0].ReleaseId;
				}
				string description = "";
				if (!sourceRequirementData.Requirement[0].IsDescriptionNull())
				{
					description = sourceRequirementData.Requirement[0].Description;
				}
				//Copy the requirement's core data fields
				int copiedRequirementId = Insert(userId, projectId, releaseId, destRequirementId, sourceRequirementData.Requirement[0].ScopeLevelId, sourceRequirementData.Requirement[0].AuthorId, importanceId, CopiedArtifactNamePrefix + sourceRequirementData.Requirement[0].Name, description);

				//Copy it's actual explicit coverage
				CopyCoverage(userId, projectId, sourceRequirementId, copiedRequirementId);

				//Copy the custom properties
				CustomProperty customPropertyBll = new CustomProperty();
				customPropertyBll.Copy(projectId, sourceRequirementId, copiedRequirementId, DataAccess.ArtifactType.Requirement, userId);

				//If it's a summary, copy the child requirements, making them children of the new requirement
				RequirementData copiedRequirementData = RetrieveById(userId, projectId, copiedRequirementId);
				string copiedIndentLevel = copiedRequirementData.Requirement[0].IndentLevel;
				// The copy is inserted as a plain requirement. It is turned into an expanded
				// summary before its children are inserted.
				if (sourceRequirementData.Requirement[0].SummaryYn == "Y")
				{
					//Make the copy an expanded summary requirement
					copiedRequirementData.Requirement[0].SummaryYn = "Y";
					copiedRequirementData.Requirement[0].ExpandedYn = "Y";
					this.UpdatePositionalData(userId, copiedRequirementData);

					//Copy the children and set their correct indent levels
					foreach (RequirementData.RequirementRow childRow in childData.Requirement.Rows)
					{
						//Parse all the fields
						importanceId = -1;
						if (!childRow.IsImportanceIdNull())
						{
							importanceId = childRow.ImportanceId;
						}
						releaseId = -1;
						if (!childRow.IsReleaseIdNull())
						{
							releaseId = childRow.ReleaseId;
						}
						description = "";
						if (!childRow.IsDescriptionNull())
						{
							description = childRow.Description;
						}
						string childIndentLevel = childRow.IndentLevel;
						// Each child's level is rebased from the source prefix onto the copy's
						// prefix. Children are processed in indent order, so parents are created
						// before their own children.
						string newChildIndentLevel = Requirement.ReplaceIndentLevelBase(childIndentLevel, sourceIndentLevel, copiedIndentLevel);

						//Copy the child requirement
						int childRequirementId = Insert(userId, projectId, releaseId, newChildIndentLevel, childRow.ScopeLevelId, childRow.AuthorId, importanceId, childRow.Name, description);
						copiedRequirementData = RetrieveById(userId, projectId, childRequirementId);
						// Insert always creates a non-summary row, so copied child folders are
						// re-flagged here and shown expanded.
						copiedRequirementData.Requirement[0].SummaryYn = childRow.SummaryYn;
						if (childRow.SummaryYn == "Y")
						{
							copiedRequirementData.Requirement[0].ExpandedYn = "Y";
						}
						this.UpdatePositionalData(userId, copiedRequirementData);

						//Copy its coverage
						CopyCoverage(userId, projectId, childRow.RequirementId, childRequirementId);

						//Copy the custom properties
						customPropertyBll.Copy(projectId, childRow.RequirementId, childRequirementId, DataAccess.ArtifactType.Requirement, userId);
					}
				}

				//Write to the log
				Logger.LogExitingEvent(CLASS_NAME + "Copy");

				//Return back to the caller
				return copiedRequirementId;
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Copy", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}
		}

		/// <summary>
		/// Gets rid of a particular requirement and any of it's children at the indent level specified
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the project we're updating</param>
		/// <param name="requirementId">The id of the requirement to be deleted</param>
		public void Delete(int userId, int projectId, int requirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "Delete");

			try
			{
				//Get the indent level of our requirement;
				RequirementData requirementData = this.RetrieveById(userId, projectId, requirementId);
				string indentLevel = requirementData.Requirement[0].IndentLevel;

				//Retrieve the original parent folder, so we can re-calculate the scope level after the delete
				if (indentLevel.Length > 3)
				{
					RequirementData parentData = this.RetrieveParent(userId, projectId, indentLevel);
					string parentIndentLevel = parentData.Requirement[0].IndentLevel;

					//Now if there is no other child requirements remaining, reset the parent to no longer
					//be a summary requirement
					RequirementData simblingData = this.RetrieveChildren(userId, projectId, parentIndentLevel, false);
					if (simblingData.Requirement.Count <= 1)
					{
						parentData.Requirement[0].SummaryYn = "N";
						parentData.Requirement[0].ExpandedYn = "N";
						this.UpdatePositionalData(userId, parentData);
					}
				}

				//Get the child requirements if any and recursively outdent them (but only if we're expanded)
				if (requirementData.Requirement[0].SummaryYn == "Y")
				{
					//Only outdent the direct child requirements if we're expanded; otherwise delete then recursively
					if (requirementData.Requirement[0].ExpandedYn == "Y")
					{
						RequirementData childData = this.RetrieveChildren(userId, projectId, indentLevel, false);
						for (int i = childData.Requirement.Count - 1; i >= 0; i--)
						{
							this.Outdent(userId, projectId, childData.Requirement[i].RequirementId);
						}
					}
					else
					{
						RequirementData childData = this.RetrieveChildren(userId, projectId, indentLevel, false);
						foreach (RequirementData.RequirementRow requirementRow in childData.Requirement.Rows)
						{
							this.Delete(userId, projectId, requirementRow.RequirementId);
						}
					}
				}

				//Delete any associated attachment links
				Attachment attachmentBll = new Attachment();
				attachmentBll.DeleteByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);

				//Delete any associated custom properties
				CustomProperty customPropertyBll = new CustomProperty();
				customPropertyBll.DeleteByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);

				//Now actually do the deletes for this item
				this.Clear();
				// The three statements are run in this order so link and per-user rows are removed
				// before the requirement row they refer to. Each statement has one placeholder,
				// hence three identical RequirementId items.
				this.DeleteCustomCommand = "DELETE FROM TST_REQUIREMENT_TEST_CASE WHERE REQUIREMENT_ID = ?; DELETE FROM TST_REQUIREMENT_USER WHERE REQUIREMENT_ID = ?; DELETE FROM TST_REQUIREMENT WHERE REQUIREMENT_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.DeleteKey, requirementId));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.DeleteKey, requirementId));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.DeleteKey, requirementId));
				this.Delete("http://www.branonor.com/ElsaLix/DataSets/RequirementDataSet.xsd", "Requirement");

				//Reorder requirements so there isn't a hole in the indent level
				this.ReorderRequirementsAfterDelete(userId, projectId, indentLevel);

				//Now bubble up the scope level
				this.RollupScopeLevel(projectId, indentLevel, userId);

				//Update the coverage status
				this.RefreshCoverageStatus(projectId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "Delete", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "Delete");
		}

		/// <summary>
		/// Deletes all of a user's requirement navigation metadata since it
		/// will no longer be valid
		/// </summary>
		/// <param name="userId">The current user id</param>
		public void DeleteUserNavigationData(int userId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteUserNavigationData");

			try
			{
				// This removes every per-user expanded/visible record for the user. Later reads
				// fall back to the defaults in the SELECT.
				this.ExecuteNonQuery("DELETE FROM TST_REQUIREMENT_USER WHERE USER_ID = " + userId);
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "DeleteUserNavigationData", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "DeleteUserNavigationData");
		}

		/// <summary>
		/// Copies all of one requirement's test case coverage across to another requirement
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="sourceRequirementId">The source requirement id</param>
		/// <param name="destRequirementId">The destination requirement id</param>
		protected void CopyCoverage(int userId, int projectId, int sourceRequirementId, int destRequirementId)
		{
			TestCase testCaseBll = new TestCase();

			//Need to convert it to test case dataset format first
			TestCaseData testCaseData = new TestCaseData();
			// The linked test cases are copied into a fresh dataset so each row is new. Saving
			// then inserts links for the destination requirement.
			TestCaseData sourceTestCaseData = testCaseBll.RetrieveCoveredByRequirementId(userId, projectId, sourceRequirementId);
			for (int i = 0; i < sourceTestCaseData.TestCase.Count; i++)
			{
				TestCaseData.TestCaseRow newTestCaseRow = testCaseData.TestCase.NewTestCaseRow();
				for (int j = 0; j < sourceTestCaseData.TestCase[i].ItemArray.Length; j++)
				{
					newTestCaseRow[j] = sourceTestCaseData.TestCase[i][j];
				}
				testCaseData.TestCase.AddTestCaseRow(newTestCaseRow);
			}

			//Now save
			testCaseBll.SaveCoverage(projectId, destRequirementId, testCaseData);
		}

		/// <summary>
		/// Override the filter clause and provide an upper level set of filters
		/// </summary>
		/// <param name="filters">The filters</param>
		/// <returns>A string contained a formatted SQL clause</returns>
		protected string CreateFiltersClause(Hashtable filters)
		{
			//See if we have any custom filters
			string customFiltersClause = "";

			// Null or empty filters give an empty clause, which leaves the base query unchanged.
			if (filters != null)
			{
				RequirementData requirementData = new RequirementData();
				IDictionaryEnumerator filterEnumerator = filters.GetEnumerator();
				while (filterEnumerator.MoveNext())
				{
					//Handle special named filters differently
					string columnName = filterEnumerator.Key.ToString();
					object objFilterValue = filterEnumerator.Value;
					string convertedTableColumn = "";
					if (columnName.ToLower() == "coverageid")
					{
						//This is a special case
						int intFilterValue = (int)objFilterValue;
						switch (intFilterValue)
						{
							// The integer comparisons avoid division. Example for case 3: a total
							// of 4 with 2 run (passed plus failed) gives 2*2 <= 4, which counts as
							// at most 50% run. Keys 1 to 7 match the lookup keys in
							// RetrieveCoverageFiltersLookup.
							case 1:	//Not covered
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL = 0 ";
								break;
							case 2:	//Coverage all not run
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND (REQ.COVERAGE_COUNT_PASSED + REQ.COVERAGE_COUNT_FAILED) = 0 ";
								break;
							case 3:	//Coverage count > 0 and Run percentage less than or equal to 50 percent
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND ((REQ.COVERAGE_COUNT_PASSED + REQ.COVERAGE_COUNT_FAILED) * 2) <= REQ.COVERAGE_COUNT_TOTAL ";
								break;
							case 4:	//Coverage count > 0 and Run percentage less than 100 percent
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND (REQ.COVERAGE_COUNT_PASSED + REQ.COVERAGE_COUNT_FAILED) < REQ.COVERAGE_COUNT_TOTAL ";
								break;
							case 5:	//Coverage count > 0 and Failed percentage greater than 0 percent
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND REQ.COVERAGE_COUNT_FAILED > 0 ";
								break;
							case 6:	//Coverage count > 0 and Failed percentage greater than or equal to 50 percent
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND (REQ.COVERAGE_COUNT_FAILED * 2) >= REQ.COVERAGE_COUNT_TOTAL ";
								break;
							case 7:	//Coverage all failed
								customFiltersClause += "AND REQ.COVERAGE_COUNT_TOTAL > 0 AND REQ.COVERAGE_COUNT_PASSED = 0 ";
								break;
						}
						// The coverage key is not a real column, so no column mapping is looked up
						// for it.
						continue;
					}
					// The filter key is a dataset column name. It is mapped to the database column
					// used in the SQL.
					DataColumnMapping columnMapping = this.dataAdapter.TableMappings["Requirement"].ColumnMappings.GetByDataSetColumn(columnName);
					if (columnMapping != null)
					{
						convertedTableColumn = columnMapping.SourceColumn;
					}
					// An ArrayList becomes an IN list. Each item is converted to an integer first,
					// so only numbers reach the SQL.
					if (objFilterValue.GetType() == typeof(ArrayList))
					{
						ArrayList filterValueList = (ArrayList)objFilterValue;
						string listText = "";
						for (int j = 0; j < filterValueList.Count; j ++)
						{
							if (j == 0)
							{
								listText = Convert.ToInt32(filterValueList[j]).ToString();
							}
							else
							{
								listText += ", " + Convert.ToInt32(filterValueList[j]).ToString();
							}
						}
						customFiltersClause += "AND REQ." + convertedTableColumn + " IN (" + listText + ") ";
					}
					else
					{
						if (requirementData.Requirement.Columns[columnName].DataType == typeof(string))
						{
							// String columns are matched as substrings, after the value is passed
							// through SqlEncode.
							customFiltersClause += "AND REQ." + convertedTableColumn + " LIKE '%" + SqlEncode((string)objFilterValue) + "%' ";
						}
						if (requirementData.Requirement.Columns[columnName].DataType == typeof(int))
						{
							customFiltersClause += "AND REQ." + convertedTableColumn + " = " + Convert.ToInt32(objFilterValue).ToString() + " ";
						}
						if (requirementData.Requirement.Columns[columnName].DataType == typeof(DateTime))
						{
							DateTime objFilterDateValue;
							if (objFilterValue.GetType() == typeof(string))
							{
								objFilterDateValue = DateTime.Parse((string)objFilterValue);
								// The stored value is floored to whole days, so any time of day on
								// the filter date matches.
								customFiltersClause += "AND CAST(FLOOR(CAST(REQ." + convertedTableColumn + " AS FLOAT))AS DATETIME) = " + CultureInvariantDateTime(objFilterDateValue) + " ";
							}
							if (objFilterValue.GetType() == typeof(DateTime))
							{
								objFilterDateValue = (DateTime)objFilterValue;
								customFiltersClause += "AND CAST(FLOOR(CAST(REQ." + convertedTableColumn + " AS FLOAT))AS DATETIME) = " + CultureInvariantDateTime(objFilterDateValue) + " ";
							}
						}
					}
				}
			}

			//Return the base class with our custom clause params
			return customFiltersClause;
		}

		/// <summary>
		/// Recursively goes through and sets the scope level of the parent requirements
		/// for every child requirement that has subfolders
		/// </summary>
		/// <param name="projectId">The id of the current project</param>
		/// <param name="requirementIndentLevel">The indent level of the requirement which we want
		/// to rollup the scope level from</param>
		/// <param name="userId">The current user id</param>
		/// <returns>Nothing</returns>
		protected internal void RollupScopeLevel(int projectId, string requirementIndentLevel, int userId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RollupScopeLevel");

			// A three-character indent level is a top-level row with no parent folder, so there is
			// nothing to roll up.
			if (requirementIndentLevel.Length == 3)
			{
				return;
			}
			else
			{
				//Need to retrieve the parent row and then set the new scope level
				RequirementData requirementData = this.RetrievePeersAndParent(0, projectId, requirementIndentLevel, true);
				// The parent row sorts first because its indent level is three characters shorter
				// than its children's. If no row is shorter than the input level, there is no
				// parent row, so nothing is rolled up.
				if (requirementData.Requirement.Count > 0 && requirementData.Requirement[0].IndentLevel.Length < requirementIndentLevel.Length)
				{
					//First derive the current scope level from the child items
					int scopeLevel = 4;
					for (int i = 1; i < requirementData.Requirement.Count; i ++)
					{
						if (scopeLevel == 4)
						{
							if (requirementData.Requirement[i].ScopeLevelId == 1 || requirementData.Requirement[i].ScopeLevelId == 2 || requirementData.Requirement[i].ScopeLevelId == 3)
							{
								if (i == 1)
								{
									scopeLevel = requirementData.Requirement[i].ScopeLevelId;
								}
								else
								{
									scopeLevel = 3;
								}
							}
						}
						if (scopeLevel == 1)	//Item yet been started
						{
							if (requirementData.Requirement[i].ScopeLevelId == 2 || requirementData.Requirement[i].ScopeLevelId == 3)
							{
								scopeLevel = requirementData.Requirement[i].ScopeLevelId;
							}
						}
						if (scopeLevel == 2)	//Item planned
						{
							if (requirementData.Requirement[i].ScopeLevelId == 3)
							{
								scopeLevel = requirementData.Requirement[i].ScopeLevelId;
							}
						}
						if (scopeLevel != 4 && requirementData.Requirement[i].ScopeLevelId == 4)
						{
							scopeLevel = 3;
						}
					}

					//Now update the parent and bubble up to the next level
					requirementData.Requirement[0].ScopeLevelId = scopeLevel;
					this.UpdateScopeLevelOnly(requirementData, userId);

					//Now bubble up if we're not at the top already
					if (requirementData.Requirement[0].IndentLevel.Length > 3)
					{
						// The rollup recurses with the parent's own indent level, so each ancestor
						// is recalculated from its peers in turn. It stops once a three-character
						// top-level row has been updated.
						this.RollupScopeLevel(projectId, requirementData.Requirement[0].IndentLevel, userId);
					}
				}
			}
			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RollupScopeLevel");
		}

		/// <summary>
		/// Changes the indent level of all requirements belonging to the same parent in reaction to a new item
		/// being inserted in the middle
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the current project</param>
		/// <param name="indentLevel">The indent level of the requirement being inserted in the middle</param>
		/// <param name="ignoreRequirementId">The id of the item being inserted</param>
		/// <returns>Nothing</returns>
		private void ReorderRequirementsAfterInsert(int userId, int projectId, string indentLevel, int ignoreRequirementId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderRequirementsAfterInsert");

			//Copy the second to last letter and last letter portions of the base strings
			int depth = indentLevel.Length;
			string topLevelIndentText = indentLevel.Substring(0, depth-3);
			string lastLevelIndentText = indentLevel.Substring(depth-3, 3);
			// All siblings whose last three characters sort at or after the inserted slot move
			// down one place. The >= includes the row that already held the slot. The newly
			// inserted row is excluded by id so it keeps the slot. Example: inserting at AAB with
			// siblings AAB and AAC makes them AAC and AAD.
			RequirementData requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (depth-3) + ") = '" + topLevelIndentText + "' AND SUBSTRING(INDENT_LEVEL, " + (depth-3+1) + ", 3) >= '" + lastLevelIndentText + "' AND REQ.REQUIREMENT_ID <> " + ignoreRequirementId);

			//Iterate through each one and increment it by one and put back in the relevant order
			//in the same portion of the indent level
			for (int i = 0; i < requirementData.Requirement.Count; i ++)
			{
				topLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(0, depth-3);
				lastLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(depth-3, 3);
				// The text after the sibling segment is kept, so descendants of a shifted row move
				// with it. Example: AACAAA under a shifted AAC becomes AADAAA.
				string endLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(depth, requirementData.Requirement[i].IndentLevel.Length-depth);

				//Increment the indent level
				lastLevelIndentText = Requirement.IncrementIndentLevel(lastLevelIndentText);
				requirementData.Requirement[i].IndentLevel = topLevelIndentText + lastLevelIndentText + endLevelIndentText;
			}
			this.UpdatePositionalData(userId, requirementData);

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "ReorderRequirementsAfterInsert");
		}

		/// <summary>
		/// Changes the indent level of all requirements belonging to the same parent in reaction to a new item
		/// being added at the end of the list
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the current project</param>
		/// <param name="indentLevel">The indent level of the requirement being inserted in the middle</param>
		/// <returns>Nothing</returns>
		private void ReorderRequirementsAfterInsert(int userId, int projectId, string indentLevel)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderRequirementsAfterInsert");

			//Copy the second to last letter and last letter portions of the base strings
			int depth = indentLevel.Length;
			string topLevelIndentText = indentLevel.Substring(0, depth-3);
			string lastLevelIndentText = indentLevel.Substring(depth-3, 3);
			// This overload has no row to ignore. The caller must run it before writing the moved
			// row's new level, otherwise that row would also be shifted.
			RequirementData requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + (depth-3) + ") = '" + topLevelIndentText + "' AND SUBSTRING(INDENT_LEVEL, " + (depth-3+1) + ", 3) >= '" + lastLevelIndentText + "'");

			//Iterate through each one and increment it by one and put back in the relevant order
			//in the same portion of the indent level
			for (int i = 0; i < requirementData.Requirement.Count; i ++)
			{
				topLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(0, depth-3);
				lastLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(depth-3, 3);
				string endLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(depth, requirementData.Requirement[i].IndentLevel.Length-depth);

				//Increment the indent level
				lastLevelIndentText = Requirement.IncrementIndentLevel(lastLevelIndentText);
				requirementData.Requirement[i].IndentLevel = topLevelIndentText + lastLevelIndentText + endLevelIndentText;
			}
			this.UpdatePositionalData(userId, requirementData);

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "ReorderRequirementsAfterInsert");
		}

		/// <summary>
		/// Changes the indent level of all requirements after a deleted item has been deleted
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The id of the current project</param>
		/// <param name="indentLevel">The indent level of the requirement being inserted in the middle</param>
		/// <returns>Nothing</returns>
		private void ReorderRequirementsAfterDelete(int userId, int projectId, string indentLevel)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "ReorderRequirementsAfterDelete");
			
			//Copy the second to last letter and last letter portions of the base strings
			int depth = indentLevel.Length;
			int prefixLength = depth - 3;
			string topLevelIndentText = indentLevel.Substring(0, prefixLength);
			string lastLevelIndentText = indentLevel.Substring(prefixLength, 3);
			// A strict > is used because the vacated slot itself is gone. Later siblings and their
			// descendants shift up by one to close the gap. Example: deleting AAB turns AAC into
			// AAB and AACAAA into AABAAA.
			RequirementData requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + prefixLength + ") = '" + topLevelIndentText + "' AND SUBSTRING(INDENT_LEVEL, " + (prefixLength+1) + ", 3) > '" + lastLevelIndentText + "'");

			//Iterate through each one and decrement it by one and put back in the relevant order
			//that there isn't a hole
			for (int i = 0; i < requirementData.Requirement.Count; i ++)
			{
				topLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(0, prefixLength);
				lastLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(prefixLength, 3);
				string endLevelIndentText = requirementData.Requirement[i].IndentLevel.Substring(depth, requirementData.Requirement[i].IndentLevel.Length-depth);

				//Decrement the indent level
				lastLevelIndentText = Requirement.DecrementIndentLevel(lastLevelIndentText);
				requirementData.Requirement[i].IndentLevel = topLevelIndentText + lastLevelIndentText + endLevelIndentText;
			}
			this.UpdatePositionalData(userId, requirementData);

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "ReorderRequirementsAfterDelete");
		}

		/// <summary>
		/// Performs a straight update with a dataset that we're updating the indent level,
		/// summary status, expanded status and visible status. We take a copy just in case of a concurrency error where we insert
		/// a new row instead
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="requirementDataSet">The dataset with modified rows</param>
		private void UpdatePositionalData(int userId, RequirementData requirementDataSet)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "UpdatePositionalData");

			//Make a copy in case we need to update
			RequirementData requirementUpdatedDataSet = (RequirementData)requirementDataSet.Copy();
			try
			{
				//First update just the indent level, and summary yn
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("IndentLevel", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("SummaryYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				// Indent level and summary flag are shared by every user and go to
				// TST_REQUIREMENT. Expanded and visible are per user and go to
				// TST_REQUIREMENT_USER in the next step, keyed by userId.
				this.Update(requirementDataSet, "Requirement");

				//Now update the user-specific stuff into the user navigation table
				this.Clear();
				this.UpdateCustomCommand = "UPDATE TST_REQUIREMENT_USER SET EXPANDED_YN = ?, VISIBLE_YN = ? WHERE REQUIREMENT_ID = ? AND USER_ID = " + userId + "";
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(requirementUpdatedDataSet, "Requirement");
			}
			catch (DBConcurrencyException)
			{
				//Write to the log
				Logger.LogTraceEvent(CLASS_NAME + "UpdatePositionalData", "Need to insert new user navigation metadata");

				//This will occur if the user doesn't have an existing row in the metadata table, so insert a new one instead
				this.Clear();
				// This branch runs when the first update throws DBConcurrencyException. The code
				// assumes that happens because this user has no TST_REQUIREMENT_USER row yet for a
				// requirement. The statement inserts the row if the count is zero and updates it
				// otherwise. Its seven placeholders are filled in order by the seven PropertyItems
				// below: RequirementId for the count, then ExpandedYn, VisibleYn and RequirementId
				// for the insert, then ExpandedYn, VisibleYn and RequirementId for the update.
				// Reordering either the SQL or the items would put values into the wrong columns.
				this.UpdateCustomCommand = "DECLARE @REQUIREMENT_COUNT INT; SET @REQUIREMENT_COUNT = (SELECT COUNT(*) FROM TST_REQUIREMENT_USER WHERE REQUIREMENT_ID = ? AND USER_ID = " + userId + "); IF @REQUIREMENT_COUNT = 0 INSERT INTO TST_REQUIREMENT_USER (USER_ID, EXPANDED_YN, VISIBLE_YN, REQUIREMENT_ID) VALUES (" + userId + ", ?, ?, ?)ELSE UPDATE TST_REQUIREMENT_USER SET EXPANDED_YN = ?, VISIBLE_YN = ? WHERE (REQUIREMENT_ID = ? AND USER_ID = " + userId + ")";
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ExpandedYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VisibleYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.Update(requirementUpdatedDataSet, "Requirement");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "UpdatePositionalData", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "UpdatePositionalData");
		}

		/// <summary>
		/// Returns the direct parent row based on the indentlevel
		/// </summary>
		/// <param name="userId">The current user id</param>
		/// <param name="projectId">The current project id</param>
		/// <param name="indentLevel">The indent level we want to delete</param>
		/// <returns></returns>
		private RequirementData RetrieveParent(int userId, int projectId, string indentLevel)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveParent");

			RequirementData requirementData;
			try
			{
				//Get the indent level one up
				string parentIndentLevel = indentLevel.Substring(0, indentLevel.Length-3);

				//Execute the command
				requirementData = this.Retrieve(userId, projectId, "REQ.INDENT_LEVEL = '" + parentIndentLevel + "'");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveParent", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveParent");
			return requirementData;
		}

		/// <summary>
		/// Returns child requirement of a particular requirement based on their indent level
		/// </summary>
		/// <param name="userId">The User id</param>
		/// <param name="projectId">The id of the current project</param>
		/// <param name="indentLevel">The indent level of the parent</param>
		/// <param name="recursive">Should we recursively retrieve all children</param>
		/// <returns>Dataset of the child requirements</returns>
		public RequirementData RetrieveChildren(int userId, int projectId, string indentLevel, bool recursive)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveChildren");

			RequirementData requirementData;
			try
			{
				//Execute the command
				int depth = indentLevel.Length;
				string encodedIndentLevel = indentLevel.Replace("'", "''");
				if (recursive)
				{
					// Descendants share the parent's prefix and are longer. Recursive includes
					// every depth; otherwise only rows exactly three characters longer are
					// returned.
					requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + depth + ") = '" + encodedIndentLevel + "' AND LEN(INDENT_LEVEL) >= " + (indentLevel.Length+3) + " ORDER BY INDENT_LEVEL");
				}
				else
				{
					requirementData = this.Retrieve(userId, projectId, "SUBSTRING(INDENT_LEVEL, 1, " + depth + ") = '" + encodedIndentLevel + "' AND LEN(INDENT_LEVEL) = " + (indentLevel.Length+3) + " ORDER BY INDENT_LEVEL");
				}
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveChildren", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveChildren");
			return requirementData;
		}

		/// <summary>
		/// Recalculates the covered requirement totals for each requirement based upon the 
		/// coverage and the actual test run status
		/// </summary>
		/// <param name="projectId">The project id</param>
		protected internal void RefreshCoverageStatus(int projectId)
		{
			//Write to the log
			Logger.LogEnteringEvent(CLASS_NAME + "RefreshCoverageStatus");

			try
			{
				//First retrieve all the requirements and their current coverage status
				//This will be the dataset we update to the database
				RequirementData requirementDataSet = this.Retrieve(0, projectId);

				//Now retrieve the coverage totals and type, store in a dataset
				DataSet coverageTotals = new DataSet();
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID AS RequirementId, COUNT(RTC.TEST_CASE_ID) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT REQ INNER JOIN TST_REQUIREMENT_TEST_CASE RTC ON" +
					"\t\tREQ.REQUIREMENT_ID = RTC.REQUIREMENT_ID " +
					"WHERE\tREQ.PROJECT_ID = " + projectId + " GROUP BY REQ.REQUIREMENT_ID ORDER BY REQ.REQUIREMENT_ID";
				this.Fill(coverageTotals, "RequirementsCoverage");
				DataTable coverageTotalsTable = coverageTotals.Tables["RequirementsCoverage"];
				coverageTotalsTable.PrimaryKey = new DataColumn[] { coverageTotals.Tables["RequirementsCoverage"].Columns["RequirementId"] };

				//Now retrieve the coverage total passed and store in a dataset
				DataSet coveragePassed = new DataSet();
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID AS RequirementId, COUNT(RTC.TEST_CASE_ID) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT REQ INNER JOIN TST_REQUIREMENT_TEST_CASE RTC ON" +
					"\t\tREQ.REQUIREMENT_ID = RTC.REQUIREMENT_ID INNER JOIN TST_TEST_CASE TST ON" +
					"\tRTC.TEST_CASE_ID = TST.TEST_CASE_ID " +
					"WHERE\tREQ.PROJECT_ID = " + projectId + " AND" +
					"\tTST.EXECUTION_STATUS_ID = " + 2 + " GROUP BY REQ.REQUIREMENT_ID ORDER BY REQ.REQUIREMENT_ID";
				this.Fill(coveragePassed, "RequirementsCoverage");
				DataTable coveragePassedTable = coveragePassed.Tables["RequirementsCoverage"];
				coveragePassedTable.PrimaryKey = new DataColumn[] { coveragePassed.Tables["RequirementsCoverage"].Columns["RequirementId"] };

				//Now retrieve the coverage total failed and store in a dataset
				DataSet coverageFailed = new DataSet();
				this.selectCommand.CommandText = "SELECT" +
					"\tREQ.REQUIREMENT_ID AS RequirementId, COUNT(RTC.TEST_CASE_ID) AS CoverageCount " +
					"FROM\tTST_REQUIREMENT REQ INNER JOIN TST_REQUIREMENT_TEST_CASE RTC ON" +
					"\t\tREQ.REQUIREMENT_ID = RTC.REQUIREMENT_ID INNER JOIN TST_TEST_CASE TST ON" +
					"\tRTC.TEST_CASE_ID = TST.TEST_CASE_ID " +
					"WHERE\tREQ.PROJECT_ID = " + projectId + " AND" +
					"\tTST.EXECUTION_STATUS_ID = " + 1 + " GROUP BY REQ.REQUIREMENT_ID ORDER BY REQ.REQUIREMENT_ID";
				this.Fill(coverageFailed, "RequirementsCoverage");
				DataTable coverageFailedTable = coverageFailed.Tables["RequirementsCoverage"];
				coverageFailedTable.PrimaryKey = new DataColumn[] { coverageFailed.Tables["RequirementsCoverage"].Columns["RequirementId"] };

				//Now iterate through each requirement and update with the new coverage (only for non-summary requirements)
				for (int i = 0; i < requirementDataSet.Requirement.Count; i ++)
				{
					//Get the requirement id
					int requirementId = requirementDataSet.Requirement[i].RequirementId;

					// Summary rows get no direct coverage. Their counts are derived from
					// descendants in the second loop.
					if (requirementDataSet.Requirement[i].SummaryYn == "N")
					{
						int coverageTotal;
						int coveragePassedVal;
						int coverageFailedVal;

						//If a row doesn't exist it means there is no coverage - set to zero to clear any existing
						DataRow row = coverageTotals.Tables["RequirementsCoverage"].Rows.Find(requirementId);
						if (row == null)
						{
							coverageTotal = 0;
						}
						else
						{
							coverageTotal = (int)row["CoverageCount"];
						}

						row = coveragePassed.Tables["RequirementsCoverage"].Rows.Find(requirementId);
						if (row == null)
						{
							coveragePassedVal = 0;
						}
						else
						{
							coveragePassedVal = (int)row["CoverageCount"];
						}

						row = coverageFailed.Tables["RequirementsCoverage"].Rows.Find(requirementId);
						if (row == null)
						{
							coverageFailedVal = 0;
						}
						else
						{
							coverageFailedVal = (int)row["CoverageCount"];
						}
						
						//Now skip the update if there isn't any change
						if (coverageTotal != requirementDataSet.Requirement[i].CoverageCountTotal)
						{
							requirementDataSet.Requirement[i].CoverageCountTotal = coverageTotal;
						}
						if (coveragePassedVal != requirementDataSet.Requirement[i].CoverageCountPassed)
						{
							requirementDataSet.Requirement[i].CoverageCountPassed = coveragePassedVal;
						}
						if (coverageFailedVal != requirementDataSet.Requirement[i].CoverageCountFailed)
						{
							requirementDataSet.Requirement[i].CoverageCountFailed = coverageFailedVal;
						}
					}
				}

				//Now we have to process all the summary requirements ensure the sum of all the child non-summary requirmeents
				for (int i = 0; i < requirementDataSet.Requirement.Count; i ++)
				{
					//If it's a summary requirement, get the total of the non-summary requirements at or greater than the current indent level
					if (requirementDataSet.Requirement[i].SummaryYn == "Y")
					{
						string indentLevel = requirementDataSet.Requirement[i].IndentLevel;
						int coverageTotal = 0;
						int coveragePassedVal = 0;
						int coverageFailedVal = 0;
						bool anyUncovered = false;

						//Now iterate through all the non-summary ones that are lower down
						for (int j = 0; j < requirementDataSet.Requirement.Count; j ++)
						{
							// A child counts toward this summary if it is a non-summary row whose
							// indent level begins with the summary's level and sorts after it.
							// This covers every descendant at any depth, not just the direct
							// children. The CompareTo check excludes the summary itself.
							if (requirementDataSet.Requirement[j].SummaryYn == "N" && requirementDataSet.Requirement[j].IndentLevel.Length >= indentLevel.Length && requirementDataSet.Requirement[j].IndentLevel.Substring(0, indentLevel.Length) == indentLevel && requirementDataSet.Requirement[j].IndentLevel.CompareTo(indentLevel) > 0)
							{
								coverageTotal += requirementDataSet.Requirement[j].CoverageCountTotal;
								coveragePassedVal += requirementDataSet.Requirement[j].CoverageCountPassed;
								coverageFailedVal += requirementDataSet.Requirement[j].CoverageCountFailed;

								//If any uncovered requirements, we need to indicate the summary is uncovered
								if (requirementDataSet.Requirement[j].CoverageCountTotal == 0)
								{
									anyUncovered = true;
								}
							}
						}

						//Set to zero if any uncovered requirement
						if (anyUncovered)
						{
							coverageTotal = 0;
							coveragePassedVal = 0;
							coverageFailedVal = 0;
						}

						//Now skip the update if there isn't any change
						if (coverageTotal != requirementDataSet.Requirement[i].CoverageCountTotal)
						{
							requirementDataSet.Requirement[i].CoverageCountTotal = coverageTotal;
						}
						if (coveragePassedVal != requirementDataSet.Requirement[i].CoverageCountPassed)
						{
							requirementDataSet.Requirement[i].CoverageCountPassed = coveragePassedVal;
						}
						if (coverageFailedVal != requirementDataSet.Requirement[i].CoverageCountFailed)
						{
							requirementDataSet.Requirement[i].CoverageCountFailed = coverageFailedVal;
						}
					}
				}

				//Finally we need to update any requirements that have changed
				//Need to customize since we don't want to update the user-specific dataset
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountTotal", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountPassed", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("CoverageCountFailed", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RequirementId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(requirementDataSet, "Requirement");
			}
			catch (Exception exception)
			{
				//Write any errors to the event log
				Logger.LogErrorEvent(CLASS_NAME + "RefreshCoverageStatus", exception);

				//Flush the logs to ensure saved
				Logger.Flush();

				//Pass exception up
				throw (exception);
			}

			//Write to the log
			Logger.LogExitingEvent(CLASS_NAME + "RefreshCoverageStatus");
		}
	}
}
