using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Stores all the business logic and database access for the Incident object
	/// </summary>
	public class Incident : DataAccess
	{
    private const string CLASS_NAME = "Branonor.ElsaLix.Business.Incident::";

		/// <summary>The number of days in each band of the aging and turnaround reports</summary>
		private const int AgeBandDays = 15;
		/// <summary>The number of bands in the aging and turnaround reports (the last one has no end)</summary>
		private const int AgeBandCount = 7;

		/// <summary>
		/// This enumeration is used to locate the adjacent Incident in the filtered dataset
		/// </summary>
		public enum LocateAdjacentType
		{
			/// <summary>first incident in dataset</summary>
			First,
			/// <summary>last incident in dataset</summary>
			Last,
			/// <summary>previous incident in dataset</summary>
			Previous,
			/// <summary>next incident in dataset</summary>
			Next
		}

		/// <summary>
		/// Our default constructor
		/// </summary>
		public Incident ()
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent("Branonor.ElsaLix.Business.Incident::Incident");
			//Set up our data bindings
			this.PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/IncidentDataSet.xsd");

			Branonor.ElsaLix.Common.Logger.LogExitingEvent("Branonor.ElsaLix.Business.Incident::Incident");
		}

		/// <summary>
		/// Retrieves any unresolved incidents linked to the specified test case
		/// </summary>
		/// <param name="testCaseId">The id of the test case</param>
		/// <returns>An incident dataset</returns>
		public IncidentData RetrieveOpenByTestCaseId(int testCaseId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOpenByTestCaseId");
			IncidentData incidentDataSet = new IncidentData();

			// The inner joins to the test run step and the test run leave out incidents that are
			// not linked to a test run step, as well as incidents for other test cases.
			try
			{
				//Select all the specified columns from the primary and linked tables
				this.selectCommand.CommandText = (@"SELECT
	INC.INCIDENT_ID, INC.PROJECT_ID, INC.PRIORITY_ID, INC.SEVERITY_ID, INC.INCIDENT_STATUS_ID, INC.INCIDENT_TYPE_ID, INC.OPENER_ID, INC.OWNER_ID, 
		INC.TEST_RUN_STEP_ID, INC.NAME AS INCIDENT_NAME, INC.DESCRIPTION, INC.RESOLUTION, INC.CREATION_DATE, INC.CLOSED_DATE, INC.LAST_UPDATE_DATE, 
		INC.DETECTED_RELEASE_ID, PRI.NAME AS PRIORITY_NAME, PRI.COLOR AS PRIORITY_COLOR, SEV.NAME AS SEVERITY_NAME, SEV.COLOR AS SEVERITY_COLOR,
		IST.NAME AS INCIDENT_STATUS_NAME, IST.OPEN_STATUS_YN AS INCIDENT_STATUS_OPEN_STATUS_YN, ITP.NAME AS INCIDENT_TYPE_NAME, 
		(RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS OPENER_NAME,
		(RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME
FROM
	TST_INCIDENT INC LEFT JOIN TST_INCIDENT_PRIORITY PRI ON
		INC.PRIORITY_ID = PRI.PRIORITY_ID LEFT JOIN TST_INCIDENT_TYPE ITP ON
		INC.INCIDENT_TYPE_ID = ITP.INCIDENT_TYPE_ID LEFT JOIN TST_USER USR2 ON
		INC.OWNER_ID = USR2.USER_ID INNER JOIN TST_INCIDENT_STATUS IST ON
		INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID INNER JOIN TST_USER USR1 ON
		INC.OPENER_ID = USR1.USER_ID INNER JOIN TST_TEST_RUN_STEP TRS ON
		INC.TEST_RUN_STEP_ID = TRS.TEST_RUN_STEP_ID INNER JOIN TST_TEST_RUN TRN ON
		TRS.TEST_RUN_ID = TRN.TEST_RUN_ID LEFT JOIN TST_INCIDENT_SEVERITY SEV ON
		INC.SEVERITY_ID = SEV.SEVERITY_ID
WHERE
	TRN.TEST_CASE_ID = " + testCaseId + @" AND
	IST.OPEN_STATUS_YN = 'Y'
ORDER BY INC.PRIORITY_ID, ITP.NAME");

				//Fill the dataset
				this.Fill((DataSet)incidentDataSet, "Incident");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveOpenByTestCaseId", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveOpenByTestCaseId");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves any unresolved incidents belonging to the specified user
		/// </summary>
		/// <param name="ownerId">The id of the owner user</param>
		/// <returns>An incident dataset</returns>
		public IncidentData RetrieveOpenByOwnerId(int ownerId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOpenByOwnerId");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//Can't retrieve by parent id so just call the custom filter method specifying this one
				incidentDataSet = this.Retrieve("INC.OWNER_ID = " + ownerId + " AND IST.OPEN_STATUS_YN = 'Y' ORDER BY INC.PRIORITY_ID, ITP.NAME");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveOpenByOwnerId", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveOpenByOwnerId");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves any unresolved issue incidents belonging to the specified project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="releaseId">
		/// The release filter parameter. 
		/// If set to -1 it will retrieve all the unresolved incidents regardless of release
		/// If set to 0 it will show the incidents not linked to any release
		/// Otherwise it will filter by the id of the specific release
		/// </param>
		/// <returns>An incident dataset</returns>
		public IncidentData RetrieveOpenIssues(int projectId, int releaseId, int incidentCount)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOpenIssues");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				// -1 means all releases and 0 means no release. Any other value is compared with
				// DETECTED_RELEASE_ID.
				if (releaseId == -1)
				{
					// incidentCount is passed through as the TOP limit, and -1 means no limit.
					incidentDataSet = this.Retrieve("INC.PROJECT_ID = " + projectId + " AND IST.OPEN_STATUS_YN = 'Y' AND ITP.ISSUE_YN = 'Y' ORDER BY PRI.NAME", incidentCount);
				}
				else
				{
					incidentDataSet = this.Retrieve("INC.PROJECT_ID = " + projectId + (releaseId == 0 ? " AND INC.DETECTED_RELEASE_ID IS NULL" : " AND INC.DETECTED_RELEASE_ID = " + releaseId) + " AND IST.OPEN_STATUS_YN = 'Y' AND ITP.ISSUE_YN = 'Y' ORDER BY PRI.NAME", incidentCount);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveOpenIssues", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveOpenIssues");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves any unresolved risk incidents belonging to the specified project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="releaseId">
		/// The release filter parameter. 
		/// If set to -1 it will retrieve all the unresolved incidents regardless of release
		/// If set to 0 it will show the incidents not linked to any release
		/// Otherwise it will filter by the id of the specific release
		/// </param>
		/// <returns>An incident dataset</returns>
		public IncidentData RetrieveOpenRisks(int projectId, int releaseId, int incidentCount)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOpenRisks");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				// -1 means all releases and 0 means no release. Any other value is compared with
				// DETECTED_RELEASE_ID.
				if (releaseId == -1)
				{
					incidentDataSet = this.Retrieve("INC.PROJECT_ID = " + projectId + " AND IST.OPEN_STATUS_YN = 'Y' AND ITP.RISK_YN = 'Y' ORDER BY PRI.NAME", incidentCount);
				}
				else
				{
					incidentDataSet = this.Retrieve("INC.PROJECT_ID = " + projectId + (releaseId == 0 ? " AND INC.DETECTED_RELEASE_ID IS NULL" : " AND INC.DETECTED_RELEASE_ID = " + releaseId) + " AND IST.OPEN_STATUS_YN = 'Y' AND ITP.RISK_YN = 'Y' ORDER BY PRI.NAME", incidentCount);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveOpenRisks", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveOpenRisks");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves all the incidents for a project.  This is the paged version
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="sortProperty">The property to sort by</param>
		/// <param name="sortAscending">Sort asc or desc</param>
		/// <param name="startRow">Which page are we retrieving</param>
		/// <param name="numberOfRows">How many rows are we retrieving</param>
		/// <param name="filters">Any filters to apply</param>
		/// <returns>IncidentDataSet representing a page of the incidents</returns>
		public IncidentData Retrieve(int projectId, string sortProperty, bool sortAscending, int startRow, int numberOfRows, Hashtable filters)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");
			// Every filter fragment from CreateFiltersClause starts with "AND" and ends with a
			// space. That lets each fragment be placed straight after the project condition and
			// before the ORDER BY at each nesting level.
			IncidentData incidentDataSet = new IncidentData();

			// The page is built with nested TOP queries. For startRow 21 and numberOfRows 20, the
			// innermost TOP 20 collects the first 20 ids in sort order, the middle TOP 20 takes
			// the next 20 ids that are not in that set, and the outer query fetches full rows for
			// those ids and sorts them again. Rows 21 to 40 come back in order. For startRow 1 the
			// innermost query is TOP 0, so nothing is excluded. The filters and the sort direction
			// are repeated at all three levels so that each level ranks the same set of rows in
			// the same order.
			try
			{
				//First we need to get the sort columns
				string sortColumn;
				string sortTables;
				// The paged query below needs a sort column and the join that supplies it. The
				// inner subqueries select only from sortTables, so the alias in sortColumn must be
				// one that sortTables defines.
				this.GetSortClauseInfo(sortProperty, out sortColumn, out sortTables);

				//Next we need to see if we have any filters
				string filtersClause = this.CreateFiltersClause(filters);

				/*
				 * This is the most complex SQL query we use, so I've added some detail on it.
				 * 
				 * The main principals behind it are simple:
				 *	- Find the number of rows in a table that occur before our page
				 *	- Eliminate those incidents from the total incident result set
				 *	- Get the columns from the remaining rows but only the top (number of rows in our page) rows
				 *	- Sort the the top (number of rows in our page) rows once more so they are outputted in the right order
				 * 
				 * The first two clauses are used to get the incidents starting from page 2
				 */
				this.selectCommand.CommandText = (@"SELECT
	INC.INCIDENT_ID, INC.PROJECT_ID, INC.PRIORITY_ID, INC.SEVERITY_ID, INC.INCIDENT_STATUS_ID, INC.INCIDENT_TYPE_ID, INC.OPENER_ID, INC.OWNER_ID, INC.TEST_RUN_STEP_ID, 
		INC.NAME AS INCIDENT_NAME, INC.DESCRIPTION, INC.RESOLUTION, INC.CREATION_DATE, INC.CLOSED_DATE, INC.LAST_UPDATE_DATE, INC.DETECTED_RELEASE_ID, INC.RESOLVED_RELEASE_ID, 
		INC.VERIFIED_RELEASE_ID, PRI.NAME AS PRIORITY_NAME, PRI.COLOR AS PRIORITY_COLOR, SEV.NAME AS SEVERITY_NAME, SEV.COLOR AS SEVERITY_COLOR, IST.NAME AS INCIDENT_STATUS_NAME, IST.OPEN_STATUS_YN AS INCIDENT_STATUS_OPEN_STATUS_YN, ITP.NAME AS INCIDENT_TYPE_NAME, 
		(RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS OPENER_NAME, (RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME, 
		REL1.VERSION_NUMBER AS DETECTED_RELEASE_VERSION_NUMBER, REL2.VERSION_NUMBER AS RESOLVED_RELEASE_VERSION_NUMBER, REL3.VERSION_NUMBER AS VERIFIED_RELEASE_VERSION_NUMBER
FROM
	TST_INCIDENT INC LEFT JOIN TST_INCIDENT_PRIORITY PRI ON
		INC.PRIORITY_ID = PRI.PRIORITY_ID LEFT JOIN TST_INCIDENT_TYPE ITP ON
		INC.INCIDENT_TYPE_ID = ITP.INCIDENT_TYPE_ID LEFT JOIN TST_USER USR2 ON
		INC.OWNER_ID = USR2.USER_ID INNER JOIN TST_INCIDENT_STATUS IST ON
		INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID INNER JOIN TST_USER USR1 ON
		INC.OPENER_ID = USR1.USER_ID LEFT JOIN TST_INCIDENT_SEVERITY SEV ON
		INC.SEVERITY_ID = SEV.SEVERITY_ID LEFT JOIN TST_RELEASE REL1 ON
		INC.DETECTED_RELEASE_ID = REL1.RELEASE_ID LEFT JOIN TST_RELEASE REL2 ON
		INC.RESOLVED_RELEASE_ID = REL2.RELEASE_ID LEFT JOIN TST_RELEASE REL3 ON
		INC.VERIFIED_RELEASE_ID = REL3.RELEASE_ID
WHERE
	INC.PROJECT_ID = " + projectId + @" AND
	INCIDENT_ID IN 
	(SELECT TOP " + numberOfRows + " INCIDENT_ID FROM " + sortTables + " WHERE INC.PROJECT_ID = " + projectId + @" AND INCIDENT_ID NOT IN 
		(SELECT TOP " + (startRow - 1) + " INCIDENT_ID FROM " + sortTables + " WHERE INC.PROJECT_ID = " + projectId + @" " + filtersClause + "ORDER BY " + sortColumn + (sortAscending ? " ASC" : " DESC") + ") " + filtersClause + @"
	ORDER BY " + sortColumn + (sortAscending ? " ASC" : " DESC") + ") " + filtersClause + @"ORDER BY " + sortColumn + (sortAscending ? " ASC" : " DESC"));

				//Fill the dataset
				this.Fill((DataSet)incidentDataSet, "Incident");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves a single incident by its primary key
		/// </summary>
		/// <param name="incidentId">the incident to retrieve</param>
		/// <returns>DataSet containing the incident</returns>
		public IncidentData RetrieveById(int incidentId)
		{
			const string METHOD_NAME = CLASS_NAME + "RetrieveById";
			Common.Logger.LogEnteringEvent(METHOD_NAME);
			IncidentData incidentDataSet;

			try
			{
				//Can't retrieve by parent id so just call the custom filter method specifying this one
				incidentDataSet = this.Retrieve("INC.INCIDENT_ID = '" + incidentId + "'");
			}
			catch (Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(METHOD_NAME, exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(METHOD_NAME);
			return incidentDataSet;
		}


		/// <summary>
		/// Supports retrieving a single incident
		/// </summary>
		/// <param name="customFilterSort">A customized where clause (without WHERE)</param>
		/// <returns>DataSet containing the incidents</returns>
		protected IncidentData Retrieve(string customFilterSort)
		{
			//Just pass it the special value meaning no limit
			return Retrieve(customFilterSort, -1);
		}

		/// <summary>
		/// Supports retrieving a single incident
		/// </summary>
		/// <param name="customFilterSort">A customized where clause (without WHERE)</param>
		/// <param name="incidentCount">Cutoff on number of incidents to return (-1 for all)</param>
		/// <returns>DataSet containing the incidents</returns>
		protected IncidentData Retrieve(string customFilterSort, int incidentCount)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//See if we're truncating
				string truncateString = "";
				if (incidentCount != -1)
				{
					// -1 means no limit. Any other value becomes a TOP n prefix on the select
					// list.
					truncateString = "TOP " + incidentCount + " ";
				}
				//Select all the specified columns from the primary and linked tables
				this.selectCommand.CommandText = (@"SELECT
	" + truncateString + @" INC.INCIDENT_ID, INC.PROJECT_ID, INC.PRIORITY_ID, INC.SEVERITY_ID, INC.INCIDENT_STATUS_ID, INC.INCIDENT_TYPE_ID, INC.OPENER_ID, INC.OWNER_ID, 
		INC.TEST_RUN_STEP_ID, INC.NAME AS INCIDENT_NAME, INC.DESCRIPTION, INC.RESOLUTION, INC.CREATION_DATE, INC.CLOSED_DATE, INC.LAST_UPDATE_DATE, 
		INC.DETECTED_RELEASE_ID, INC.RESOLVED_RELEASE_ID, INC.VERIFIED_RELEASE_ID, PRI.NAME AS PRIORITY_NAME, PRI.COLOR AS PRIORITY_COLOR, SEV.NAME AS SEVERITY_NAME, SEV.COLOR AS SEVERITY_COLOR, IST.NAME AS INCIDENT_STATUS_NAME, 
		IST.OPEN_STATUS_YN AS INCIDENT_STATUS_OPEN_STATUS_YN, ITP.NAME AS INCIDENT_TYPE_NAME, (RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME) AS OPENER_NAME, 
		(RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME) AS OWNER_NAME, 
		REL1.VERSION_NUMBER AS DETECTED_RELEASE_VERSION_NUMBER, REL2.VERSION_NUMBER AS RESOLVED_RELEASE_VERSION_NUMBER, REL3.VERSION_NUMBER AS VERIFIED_RELEASE_VERSION_NUMBER, 
		PRJ.NAME AS PROJECT_NAME
FROM
	TST_INCIDENT INC LEFT JOIN TST_INCIDENT_PRIORITY PRI ON
		INC.PRIORITY_ID = PRI.PRIORITY_ID LEFT JOIN TST_INCIDENT_TYPE ITP ON
		INC.INCIDENT_TYPE_ID = ITP.INCIDENT_TYPE_ID LEFT JOIN TST_USER USR2 ON
		INC.OWNER_ID = USR2.USER_ID INNER JOIN TST_INCIDENT_STATUS IST ON
		INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID INNER JOIN TST_USER USR1 ON
		INC.OPENER_ID = USR1.USER_ID LEFT JOIN TST_INCIDENT_SEVERITY SEV ON
		INC.SEVERITY_ID = SEV.SEVERITY_ID LEFT JOIN TST_RELEASE REL1 ON
		INC.DETECTED_RELEASE_ID = REL1.RELEASE_ID LEFT JOIN TST_RELEASE REL2 ON
		INC.RESOLVED_RELEASE_ID = REL2.RELEASE_ID LEFT JOIN TST_RELEASE REL3 ON
		INC.VERIFIED_RELEASE_ID = REL3.RELEASE_ID INNER JOIN TST_PROJECT PRJ ON
		INC.PROJECT_ID = PRJ.PROJECT_ID");

				//If we have a custom filter, then add it
				if (customFilterSort != "")
				{
					//Next append the custom statements
					this.selectCommand.CommandText += " WHERE " + customFilterSort;
				}

				//Fill the dataset
				this.Fill((DataSet)incidentDataSet, "Incident");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incidents by creation date
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="creationDate">Retrieves incidents after this creation date</param>
		/// <returns>IncidentDataSet representing the incidents</returns>
		public IncidentData RetrieveByCreationDate(int projectId, DateTime creationDate)
		{
			const string METHOD_NAME = CLASS_NAME + "RetrieveByCreationDate";
			Common.Logger.LogEnteringEvent(METHOD_NAME);
			IncidentData incidentDataSet;

			try
			{
				// The date goes through CultureInvariantDateTime so the SQL literal does not
				// depend on the server's culture. The comparison is >=, so incidents created at
				// exactly that moment are included.
				incidentDataSet = this.Retrieve("INC.CREATION_DATE >= " + this.CultureInvariantDateTime(creationDate) + " AND INC.PROJECT_ID = " + projectId + " ORDER BY INC.CREATION_DATE ASC");
			}
			catch (Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(METHOD_NAME, exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(METHOD_NAME);
			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves a single incident by its containing test run step
		/// </summary>
		/// <param name="testRunStepId">The id of the test run step</param>
		/// <returns>IncidentData containing the incident</returns>
		public IncidentData RetrieveByTestRunStepId(int testRunStepId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByTestRunStepId");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//Can't retrieve by parent id so just call the custom filter method specifying this one
				incidentDataSet = this.Retrieve("INC.TEST_RUN_STEP_ID = " + testRunStepId + " ORDER BY INC.CREATION_DATE DESC");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveByTestRunStepId", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveByTestRunStepId");
			return incidentDataSet;
		}

		/// <summary>
		/// Deletes an incident from the database
		/// </summary>
		/// <param name="incidentId">The id of the incident to delete</param>
		public void Delete(int incidentId)
		{
			const string METHOD_NAME = CLASS_NAME + "Delete";
			Common.Logger.LogEnteringEvent(METHOD_NAME);

			try
			{
				//First delete any binary attachments
				Attachment attachment = new Attachment();
				// Attachments and custom properties are removed before the incident row itself.
				attachment.DeleteByArtifactId(incidentId, ArtifactType.Incident);

				//Next delete any associated custom properties
				CustomProperty customProperty = new CustomProperty();
				customProperty.DeleteByArtifactId(incidentId, ArtifactType.Incident);

				// This clears the property items from any earlier call, so only the delete key
				// below is bound to the single "?".
				this.Clear();

				//Add on the custom sql statement to manually delete the incident
				this.DeleteCustomCommand = "DELETE FROM TST_INCIDENT WHERE INCIDENT_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("IncidentId", DataAccessProperty.DataAccessPropertyType.DeleteKey, incidentId));

				//Now call
				this.Delete("http://www.branonor.com/ElsaLix/DataSets/IncidentDataSet.xsd", "Incident");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(METHOD_NAME, exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(METHOD_NAME);
		}

		/// <summary>
		/// This will update the dataset to the database
		/// </summary>
		/// <param name="incidentDataSet">The incident dataset to be updated</param>
		/// <param name="userId">The user performing the change</param>
		public void Update(IncidentData incidentDataSet, int userId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "Update");

			//First detect if the status of the incident has changed so that we can send any notifications
			try
			{
				for (int i = 0; i < incidentDataSet.Incident.Count; i++)
				{
					// Reading the Original version requires every row to have one. Freshly added
					// rows have none, and deleted rows have no Current version, so the dataset
					// passed here must contain only existing, unchanged or modified rows.
					int currentStatus = (int)incidentDataSet.Incident[i]["IncidentStatusId", DataRowVersion.Current];
					int originalStatus = (int)incidentDataSet.Incident[i]["IncidentStatusId", DataRowVersion.Original];
					if (currentStatus != originalStatus)
					{
						// The opener is the sender. The recipient is -1 when the incident has no
						// owner.
						int senderUserId = incidentDataSet.Incident[i].OpenerId;
						int recipientUserId = -1;
						if (!incidentDataSet.Incident[i].IsOwnerIdNull())
							recipientUserId = incidentDataSet.Incident[i].OwnerId;
						//Create a new workflow object that we'll be working with
						Workflow workflow = new Workflow();

						//Now retireve the workflow associated with the incident
						int workflowId = workflow.GetWorkflowForIncidentType(incidentDataSet.Incident[i].IncidentTypeId);

						//Finally notify that the status has changed
						workflow.NotifyStatusChange(incidentDataSet.Incident[i].IncidentId, workflowId, originalStatus, currentStatus, senderUserId, recipientUserId);
					}
				}

				// Clear resets the property list left on this shared instance by any earlier
				// command, before the update parameters are added.
				this.Clear();

				//Setup the update statements
				this.UpdateCustomCommand = "UPDATE TST_INCIDENT SET PRIORITY_ID = ?, SEVERITY_ID = ?, INCIDENT_STATUS_ID = ?, INCIDENT_TYPE_ID = ?, OPENER_ID = ?, OWNER_ID = ?, "
					+ "NAME = ?, DESCRIPTION = ?, RESOLUTION = ?, CLOSED_DATE = ?, LAST_UPDATE_DATE = GETDATE(), DETECTED_RELEASE_ID = ?, RESOLVED_RELEASE_ID = ?, "
					+ "VERIFIED_RELEASE_ID = ? WHERE INCIDENT_ID = ?";
				this.PropertyItems.Add(new DataAccessProperty("PriorityId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("SeverityId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentTypeId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("OpenerId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Resolution", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ClosedDate", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("DetectedReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ResolvedReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("VerifiedReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				// userId is passed to the base Update together with ArtifactType.Incident.
				this.Update((DataSet)incidentDataSet, "Incident", ArtifactType.Incident, userId);

			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "Update");
		}

		/// <summary>
		/// This will insert a new record into the database if it has changed
		/// </summary>
		/// <param name="projectId">project id</param>
		/// <param name="priorityId">priority id</param>
		/// <param name="severityId">severity id</param>
		/// <param name="openerId">opener user id</param>
		/// <param name="ownerId">owner user id</param>
		/// <param name="testRunStepId">test run step id or -1</param>
		/// <param name="name">name</param>
		/// <param name="description">description</param>
		/// <param name="resolution">resolution</param>
		/// <param name="detectedReleaseId">detected release id or -1</param>
		/// <param name="resolvedReleaseId">resolved release id or -1</param>
		/// <param name="verifiedReleaseId">verified release id or -1</param>
		/// <param name="incidentTypeId">The incident type id (-1 for default)</param>
		/// <param name="incidentStatusId">The incident status id (-1 for default)</param>
		/// <param name="closedDate">null means not closed</param>
		/// <returns>ID of the newly inserted row</returns>
		public int Insert(int projectId, int priorityId, int severityId, int openerId, int ownerId, int testRunStepId, string name, string description, string resolution, int detectedReleaseId, int resolvedReleaseId, int verifiedReleaseId, int incidentTypeId, int incidentStatusId, DateTime closedDate)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "Insert");
			int incidentId = -1;
			IncidentData incidentDataSet = new IncidentData();

			try
			{

				// -1 for status or type means the project default is used. GetDefault... throws if
				// the project has no row flagged DEFAULT_YN = 'Y'.
				if (incidentStatusId == -1)
				{
					incidentStatusId = this.GetDefaultIncidentStatus(projectId);
				}
				if (incidentTypeId == -1)
				{
					incidentTypeId = this.GetDefaultIncidentType(projectId);
				}

				//Create new data row
				incidentDataSet.Incident.AddIncidentRow(projectId, priorityId, severityId, incidentStatusId, incidentTypeId, openerId, ownerId, testRunStepId, detectedReleaseId,
					resolvedReleaseId, verifiedReleaseId, name, description, resolution, DateTime.Now, closedDate, DateTime.Now, "", "", "", "", "", "", "", "", "", "", "", "", "");

				//Manage the nulls
				if (closedDate == DataAccess.NullParameterDateTime)
				{
					incidentDataSet.Incident[0].SetClosedDateNull();
				}
				if (ownerId == -1)
				{
					incidentDataSet.Incident[0].SetOwnerIdNull();
				}
				if (resolvedReleaseId == -1)
				{
					incidentDataSet.Incident[0].SetResolvedReleaseIdNull();
				}
				if (verifiedReleaseId == -1)
				{
					incidentDataSet.Incident[0].SetVerifiedReleaseIdNull();
				}
				if (priorityId == -1)
				{
					incidentDataSet.Incident[0].SetPriorityIdNull();
				}
				if (severityId == -1)
				{
					incidentDataSet.Incident[0].SetSeverityIdNull();
				}
				if (resolution == "")
				{
					incidentDataSet.Incident[0].SetResolutionNull();
				}
				if (testRunStepId == -1)
				{
					incidentDataSet.Incident[0].SetTestRunStepIdNull();
				}
				if (detectedReleaseId == -1)
				{
					incidentDataSet.Incident[0].SetDetectedReleaseIdNull();
				}

				//Set up commands
				this.Clear();
				// The order of the InsertData properties sets the parameter order for the
				// generated insert. IncidentId is the InsertKey and is read back into the row
				// after the insert.
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("PriorityId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("SeverityId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("OpenerId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("OwnerId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("TestRunStepId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Resolution", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ClosedDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("LastUpdateDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("DetectedReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ResolvedReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("VerifiedReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Do Insert
				this.Insert(incidentDataSet, "Incident");
				// After Insert, the key column holds the id the database assigned.
				incidentId = incidentDataSet.Incident[0].IncidentId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "Insert");
			return incidentId;
		}

		/// <summary>
		/// Locates the id of the adjacent incident in the incident dataset.
		/// Used to allow the record navigation buttons to work with large sets
		/// of data.
		/// </summary>
		/// <param name="incidentId">The current incident</param>
		/// <param name="locateAdjacentType">The position we want to find (Next/previous/first/last)</param>
		/// <param name="sortProperty">The current sort property</param>
		/// <param name="sortAscending">Are we sorting ascending or descending</param>
		/// <param name="filters">What are the filter properties</param>
		/// <param name="incidentIdDataSet">A dataset that is passed as a reference and filled with the incident id's.
		/// This will be more efficient as the user clicks through the pages.</param>
		/// <param name="projectId">The current project id</param>
		/// <returns>The incident id of the adjacent one</returns>
		public int LocateAdjacent(int incidentId, LocateAdjacentType locateAdjacentType, string sortProperty, bool sortAscending, Hashtable filters, ref DataSet incidentIdDataSet, int projectId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "LocateAdjacent");
			// The default result is the incoming id, so a move that has no target leaves the user
			// on the same incident.
			int newIncidentId = incidentId;

			//First check to see if we have any data in the dataset, if we don't then we need
			//to run the full query to retrieve all the incident id's
			if (incidentIdDataSet.Tables.Count == 0)
			{
				//First we need to get the sort columns
				string sortColumn;
				string sortTables;
				this.GetSortClauseInfo(sortProperty, out sortColumn, out sortTables);

				//Next we need to see if we have any filters
				string filtersClause = this.CreateFiltersClause(filters);

				try
				{
					//Select all the incident id's
					this.selectCommand.CommandText = (@"SELECT
	INCIDENT_ID AS IncidentId FROM
	" + sortTables + @" WHERE
	INC.PROJECT_ID = " + projectId + @" " + filtersClause + @"
ORDER BY " + sortColumn + @" " + (sortAscending ? "ASC" : "DESC"));

					// Only the ids are filled, in the same sort and filter order as the paged
					// grid, so First, Last, Previous and Next match what the user sees.
					this.Fill(incidentIdDataSet, "Incident");
				}
				catch (Exception exception)
				{
					Common.Logger.LogErrorEvent(CLASS_NAME + "LocateAdjacent", exception);
					Branonor.ElsaLix.Common.Logger.Flush();
					throw exception;
				}
			}

			//Now go to the cache and find the adjacent record
			try
			{
				int rowCount = incidentIdDataSet.Tables["Incident"].Rows.Count;
				switch (locateAdjacentType)
				{
					case LocateAdjacentType.First:
						//We need the first record in the dataset
						newIncidentId = (int)incidentIdDataSet.Tables["Incident"].Rows[0]["IncidentId"];
						break;
					case LocateAdjacentType.Last:
						//We need the last record in the dataset
						newIncidentId = (int)incidentIdDataSet.Tables["Incident"].Rows[(rowCount - 1)]["IncidentId"];
						break;
					case LocateAdjacentType.Previous:
						//We need the row before
						int previousRowIndex = -1;
						for (int i = 0; i < rowCount; i++)
						{
							if ((int)incidentIdDataSet.Tables["Incident"].Rows[i]["IncidentId"] == incidentId)
							{
								// If the current id is not in the cache the index stays -1 and the
								// id is returned unchanged. At index 0 there is no earlier row, so
								// the id is also returned unchanged.
								previousRowIndex = i;
							}
						}
						//Make sure it's valid
						if (previousRowIndex != -1 && previousRowIndex > 0)
						{
							newIncidentId = (int)incidentIdDataSet.Tables["Incident"].Rows[(previousRowIndex - 1)]["IncidentId"];
						}
						break;
					case LocateAdjacentType.Next:
						//We need the row after
						int nextRowIndex = -1;
						for (int i = 0; i < rowCount; i++)
						{
							if ((int)incidentIdDataSet.Tables["Incident"].Rows[i]["IncidentId"] == incidentId)
							{
								nextRowIndex = i;
							}
						}
						//Make sure it's valid
						if (nextRowIndex != -1 && nextRowIndex < (rowCount - 1))
						{
							newIncidentId = (int)incidentIdDataSet.Tables["Incident"].Rows[(nextRowIndex + 1)]["IncidentId"];
						}
						break;
				}

			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "LocateAdjacent", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "LocateAdjacent");
			return newIncidentId;
		}

		/// <summary>
		/// Counts the total number of incidents in a project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="filters">Any filters to apply</param>
		/// <returns>The count</returns>
		public int Count(int projectId, Hashtable filters)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "Count");

			DataSet tempDataSet = new DataSet();
			int incidentCount = 0;

			//We need to create the filters clause if any filters specified
			string filtersClause = this.CreateFiltersClause(filters);

			try
			{
				//Select the count
				this.selectCommand.CommandText = (@"SELECT
	COUNT(INCIDENT_ID) AS incidentCount FROM
	TST_INCIDENT INC
WHERE
	PROJECT_ID = " + projectId + " " + filtersClause);

				//Fill the dataset
				this.Fill(tempDataSet, "IncidentCount");
				// COUNT always returns one row, even when nothing matches, so Rows[0] exists.
				incidentCount = (int)tempDataSet.Tables["IncidentCount"].Rows[0]["incidentCount"];
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "Count", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "Count");

			return incidentCount;
		}

		/// <summary>
		/// Retrieves a list of all the users who are responsible for incidents
		/// for populating the Opener/Owner Filters
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <returns>List of users in form FirstName MiddleInitial(if not blank) Lastname</returns>
		public DataSet RetrieveUsers(int projectId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveUsers");

			User user = new User();
			DataSet tempDataSet = user.RetrieveActiveByProjectId(projectId);

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveUsers");
			return tempDataSet;
		}

		/// <summary>
		/// Counts the incidents for a project by creation date
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="incidentReportingInterval">The method of reporting the data</param>
		/// <param name="endDate">The final date for the report</param>
		/// <param name="incidentTypeId">The optional incident type id filter (-1 for all)</param>
		/// <returns>The count</returns>
		public DataSet RetrieveDiscoveryCounts(int projectId, IncidentReportingInterval incidentReportingInterval, DateTime endDate, int incidentTypeId)
		{
			// Daily or weekly discovered and closed counts for a fixed window of 60 days or 52
			// weeks that ends on the latest data day.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveDiscoveryCounts");

			DataSet discoveryDataSet = new DataSet();
			DataSet closedDataSet = new DataSet();
			DataSet reportDataSet = new DataSet();

			try
			{
				//First we need to add the incident type filter
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					// A type id of -1 leaves the filter empty, so the inner WHERE 1=1 still
					// parses.
					incidentTypeFilter = " AND INCIDENT_TYPE_ID = " + incidentTypeId + " ";
				}


				//We need to get the count of incidents created by date
				/*
				 * First we get the date from the datetime (using the floor/datediff trick)
				 * then we truncate using the having clause
				 */
				this.selectCommand.CommandText = (@"SELECT
	CREATION_DATE As Date, COUNT(INCIDENT_ID) AS DiscoveredCount
FROM
	(SELECT CAST(FLOOR(CAST(CREATION_DATE AS FLOAT))AS DATETIME) AS CREATION_DATE, PROJECT_ID, INCIDENT_ID FROM TST_INCIDENT WHERE 1=1" + incidentTypeFilter + @") AS INC WHERE
	PROJECT_ID = " + projectId + @" AND
	CREATION_DATE <= " + this.CultureInvariantDateTime(endDate) + @"
GROUP BY CREATION_DATE ORDER BY CREATION_DATE DESC");
				// The inner SELECT casts CREATION_DATE to FLOAT and floors it, which removes the
				// time of day. The outer GROUP BY then counts per calendar day.
				this.Fill(discoveryDataSet, "DiscoveryCount");

				//We need to get the count of incidents closed by date
				/*
				 * First we get the date from the datetime (using the floor/datediff trick)
				 * then we truncate using the having clause
				 */
				this.selectCommand.CommandText = (@"SELECT
	CLOSED_DATE As Date, COUNT(INCIDENT_ID) AS ClosedCount
FROM
	(SELECT CAST(FLOOR(CAST(CLOSED_DATE AS FLOAT))AS DATETIME) AS CLOSED_DATE, PROJECT_ID, INCIDENT_ID FROM TST_INCIDENT WHERE CLOSED_DATE IS NOT NULL" + incidentTypeFilter + @") AS INC WHERE
	PROJECT_ID = " + projectId + @" AND
	CLOSED_DATE <= " + this.CultureInvariantDateTime(endDate) + @"
GROUP BY CLOSED_DATE ORDER BY CLOSED_DATE DESC");
				// Only closed incidents are counted here. They are grouped by the day they closed,
				// not the day they were created.
				this.Fill(closedDataSet, "ClosedCount");

				//Finally we'll combine the two tables (both of which are sorted in descending date order) into a
				//single dataset
				reportDataSet.Tables.Add("IncidentCount");
				// The report has a Date column plus per-interval counts. These counts are not
				// cumulative.
				reportDataSet.Tables["IncidentCount"].Columns.Add("Date", typeof(DateTime));
				reportDataSet.Tables["IncidentCount"].Columns.Add("DiscoveredCount", typeof(int));
				reportDataSet.Tables["IncidentCount"].Columns.Add("ClosedCount", typeof(int));

				//Create a primary key so we can find rows by date quickly
				discoveryDataSet.Tables["DiscoveryCount"].PrimaryKey = new DataColumn[1] { discoveryDataSet.Tables["DiscoveryCount"].Columns["Date"] };
				// Date keys let Rows.Find look up one day's count. The query groups by date, so
				// each date appears at most once.
				closedDataSet.Tables["ClosedCount"].PrimaryKey = new DataColumn[1] { closedDataSet.Tables["ClosedCount"].Columns["Date"] };
				reportDataSet.Tables["IncidentCount"].PrimaryKey = new DataColumn[1] { reportDataSet.Tables["IncidentCount"].Columns["Date"] };

				//Now we need to start at the end date and step backwards and add it to the table
				//as though there was an entry for each day (even if non existent)
				//Also we need to select the proper source temp table
				DateTime thisDate = endDate;
				//Use either of the two tables for the date reference
				if (discoveryDataSet.Tables["DiscoveryCount"].Rows.Count > 0)
				{
					// The window ends on the latest day that has discoveries, or on the latest
					// closed day, and only falls back to endDate when both are empty. The day
					// values come from the FLOOR cast, so they are whole dates with no time part,
					// and Rows.Find needs exact matches on those dates.
					thisDate = (DateTime)discoveryDataSet.Tables["DiscoveryCount"].Rows[0]["Date"];
				}
				else if (closedDataSet.Tables["ClosedCount"].Rows.Count > 0)
				{
					thisDate = (DateTime)closedDataSet.Tables["ClosedCount"].Rows[0]["Date"];
				}

				//Set up the number of reporting intervals and the number of days difference
				int numberOfIntervals = 0;
				int daysBetweenIntervals = 0;
				if (incidentReportingInterval == IncidentReportingInterval.Daily)
				{
					numberOfIntervals = 60;
					daysBetweenIntervals = 1;
				}
				if (incidentReportingInterval == IncidentReportingInterval.Weekly)
				{
					numberOfIntervals = 52;
					daysBetweenIntervals = 7;
				}

				//Need to adjust so we end up with the first date in the reporting period
				thisDate = thisDate.AddDays(-((numberOfIntervals - 1) * daysBetweenIntervals));

				//Now loop through all the rows one by one
				for (int i = 0; i < numberOfIntervals; i++)
				{
					//Create a new row
					DataRow dataRow = reportDataSet.Tables["IncidentCount"].NewRow();

					dataRow["Date"] = thisDate;
					reportDataSet.Tables["IncidentCount"].Rows.Add(dataRow);
					int discoveredCount = 0;
					int closedCount = 0;

					//Check to see if we have an entry it each of the tables for this date and 
					//for each of the days in the specified interval, the use the time-travelling sum should be incremental
					for (int j = 0; j < daysBetweenIntervals; j++)
					{
						//Check discovered
						DataRow discoveryRow = discoveryDataSet.Tables["DiscoveryCount"].Rows.Find(thisDate.AddDays(-j));
						if (discoveryRow != null)
						{
							discoveredCount += (int)discoveryRow["DiscoveredCount"];
						}

						//Check closed
						DataRow closedRow = closedDataSet.Tables["ClosedCount"].Rows.Find(thisDate.AddDays(-j));
						if (closedRow != null)
						{
							closedCount += (int)closedRow["ClosedCount"];
						}
					}

					//Add the entry to the report
					dataRow["DiscoveredCount"] = discoveredCount;
					dataRow["ClosedCount"] = closedCount;

					//Move to the next date
					thisDate = thisDate.AddDays(daysBetweenIntervals);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveDiscoveryCounts", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveDiscoveryCounts");
			return reportDataSet;
		}

		/// <summary>
		/// Counts the total and open incidents for a project by creation date
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="incidentReportingInterval">The method of reporting the data</param>
		/// <param name="endDate">The final date for the report</param>
		/// <param name="incidentTypeId">The optional incident type id filter (-1 for all)</param>
		/// <returns>The count</returns>
		public DataSet RetrieveCumulativeCounts(int projectId, IncidentReportingInterval incidentReportingInterval, DateTime endDate, int incidentTypeId)
		{
			// Same windowing as RetrieveDiscoveryCounts, except that OpenCount and TotalCount are
			// running totals across the intervals.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCumulativeCounts");

			DataSet openDataSet = new DataSet();
			DataSet totalDataSet = new DataSet();
			DataSet reportDataSet = new DataSet();

			try
			{
				//First we need to add the incident type filter
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					incidentTypeFilter = " AND INCIDENT_TYPE_ID = " + incidentTypeId + " ";
				}

				//We need to get the count of open incidents created by date
				/*
				 * First we get the date from the datetime (using the floor/datediff trick)
				 * then we truncate using the having clause
				 */
				this.selectCommand.CommandText = (@"SELECT
	CREATION_DATE As Date, COUNT(INCIDENT_ID) AS OpenCount
FROM
	(SELECT CAST(FLOOR(CAST(CREATION_DATE AS FLOAT))AS DATETIME) AS CREATION_DATE, INC.PROJECT_ID, INCIDENT_ID FROM TST_INCIDENT INC INNER JOIN TST_INCIDENT_STATUS IST ON INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID WHERE IST.OPEN_STATUS_YN = 'Y'" + incidentTypeFilter + @") AS INC WHERE
	PROJECT_ID = " + projectId + @" AND
	CREATION_DATE <= " + this.CultureInvariantDateTime(endDate) + @"
GROUP BY CREATION_DATE ORDER BY CREATION_DATE DESC");
				// "Open" means the incident's current status has OPEN_STATUS_YN = 'Y'. The
				// incidents are still grouped by creation day, so the open series shows incidents
				// that are open now, by the day they were created.
				this.Fill(openDataSet, "OpenCount");

				//We need to get the count of all incidents created by date
				/*
				 * First we get the date from the datetime (using the floor/datediff trick)
				 * then we truncate using the having clause
				 */
				this.selectCommand.CommandText = (@"SELECT
	CREATION_DATE As Date, COUNT(INCIDENT_ID) AS TotalCount
FROM
	(SELECT CAST(FLOOR(CAST(CREATION_DATE AS FLOAT))AS DATETIME) AS CREATION_DATE, PROJECT_ID, INCIDENT_ID FROM TST_INCIDENT WHERE 1=1" + incidentTypeFilter + @") AS INC WHERE
	PROJECT_ID = " + projectId + @" AND
	CREATION_DATE <= " + this.CultureInvariantDateTime(endDate) + @"
GROUP BY CREATION_DATE ORDER BY CREATION_DATE DESC");
				this.Fill(totalDataSet, "TotalCount");

				//Finally we'll combine the two tables (both of which are sorted in descending date order) into a
				//single dataset
				reportDataSet.Tables.Add("IncidentCount");
				reportDataSet.Tables["IncidentCount"].Columns.Add("Date", typeof(DateTime));
				reportDataSet.Tables["IncidentCount"].Columns.Add("OpenCount", typeof(int));
				reportDataSet.Tables["IncidentCount"].Columns.Add("TotalCount", typeof(int));

				//Create a primary key so we can find rows by date quickly
				openDataSet.Tables["OpenCount"].PrimaryKey = new DataColumn[1] { openDataSet.Tables["OpenCount"].Columns["Date"] };
				totalDataSet.Tables["TotalCount"].PrimaryKey = new DataColumn[1] { totalDataSet.Tables["TotalCount"].Columns["Date"] };
				reportDataSet.Tables["IncidentCount"].PrimaryKey = new DataColumn[1] { reportDataSet.Tables["IncidentCount"].Columns["Date"] };

				//Now we need to start at the end date and step backwards and add it to the table
				//as though there was an entry for each day (even if non existent)
				//Also we need to select the proper source temp table
				DateTime thisDate = endDate;
				//Use either of the two tables for the date reference
				if (openDataSet.Tables["OpenCount"].Rows.Count > 0)
				{
					// The reference day comes from the open series first and from the total series
					// second. This decides where the 60- or 52-interval window ends.
					thisDate = (DateTime)openDataSet.Tables["OpenCount"].Rows[0]["Date"];
				}
				else if (totalDataSet.Tables["TotalCount"].Rows.Count > 0)
				{
					thisDate = (DateTime)totalDataSet.Tables["TotalCount"].Rows[0]["Date"];
				}

				//Set up the number of reporting intervals and the number of days difference
				int numberOfIntervals = 0;
				int daysBetweenIntervals = 0;
				if (incidentReportingInterval == IncidentReportingInterval.Daily)
				{
					numberOfIntervals = 60;
					daysBetweenIntervals = 1;
				}
				if (incidentReportingInterval == IncidentReportingInterval.Weekly)
				{
					numberOfIntervals = 52;
					daysBetweenIntervals = 7;
				}

				//Need to adjust so we end up with the first date in the reporting period
				thisDate = thisDate.AddDays(-((numberOfIntervals - 1) * daysBetweenIntervals));

				// The running totals start at zero at the first interval. Incidents created before
				// the window are not carried in, so the first value covers only that interval.
				int openCumulativeCount = 0;
				int totalCumulativeCount = 0;

				//Now loop through all the rows one by one
				for (int i = 0; i < numberOfIntervals; i++)
				{
					//Create a new row
					DataRow dataRow = reportDataSet.Tables["IncidentCount"].NewRow();

					dataRow["Date"] = thisDate;
					reportDataSet.Tables["IncidentCount"].Rows.Add(dataRow);

					int openCount = 0;
					int totalCount = 0;

					//Check to see if we have an entry it each of the tables for this date and 
					//for each of the days in the specified interval, the use the time-travelling sum should be incremental
					for (int j = 0; j < daysBetweenIntervals; j++)
					{
						//Check open
						DataRow openRow = openDataSet.Tables["OpenCount"].Rows.Find(thisDate.AddDays(-j));
						if (openRow != null)
						{
							openCount += (int)openRow["OpenCount"];
						}

						//Check total
						DataRow totalRow = totalDataSet.Tables["TotalCount"].Rows.Find(thisDate.AddDays(-j));
						if (totalRow != null)
						{
							totalCount += (int)totalRow["TotalCount"];
						}
					}

					//Update the cumulative count
					openCumulativeCount += openCount;
					// Each row stores the running total up to and including its interval. The last
					// row equals the sum of all intervals in the window.
					totalCumulativeCount += totalCount;


					//Add the entry to the report
					dataRow["OpenCount"] = openCumulativeCount;
					dataRow["TotalCount"] = totalCumulativeCount;

					//Move to the next date
					thisDate = thisDate.AddDays(daysBetweenIntervals);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveCumulativeCounts", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveCumulativeCounts");
			return reportDataSet;
		}

		/// <summary>
		/// Counts the open incidents for a project by creation date and priority
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="incidentReportingInterval">The method of reporting the data</param>
		/// <param name="endDate">The final date for the report</param>
		/// <param name="incidentTypeId">The optional incident type id filter (-1 for all)</param>
		/// <returns>The count, with one column per active priority named by its id</returns>
		public DataSet RetrieveOpenCountsByPriority(int projectId, IncidentReportingInterval incidentReportingInterval, DateTime endDate, int incidentTypeId)
		{
			// Same intervals as RetrieveDiscoveryCounts, ending on endDate. Each interval counts the
			// incidents open now that were created in it, per priority; incidents with no priority
			// are left out.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOpenCountsByPriority");

			DataSet openDataSet = new DataSet();
			DataSet reportDataSet = new DataSet();

			try
			{
				//Get the priorities for the project, only active ones
				IncidentData priorityData = this.RetrieveIncidentPriorities(projectId, true);

				//First we need to add the incident type filter
				this.selectCommand.Parameters.Clear();
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					incidentTypeFilter = " AND INC.INCIDENT_TYPE_ID = ?";
					this.selectCommand.Parameters.Add(CreateParameter("IncidentTypeId", OleDbType.Integer, 4, incidentTypeId));
				}
				this.selectCommand.Parameters.Add(CreateParameter("ProjectId", OleDbType.Integer, 4, projectId));
				this.selectCommand.Parameters.Add(CreateParameter("EndDate", OleDbType.DBTimeStamp, 8, endDate));

				//We need to get the count of open incidents created by date and priority
				this.selectCommand.CommandText = (@"SELECT
	CREATION_DATE As Date, PRIORITY_ID AS PriorityId, COUNT(INCIDENT_ID) AS OpenCount
FROM
	(SELECT CAST(FLOOR(CAST(INC.CREATION_DATE AS FLOAT))AS DATETIME) AS CREATION_DATE, INC.PROJECT_ID, INC.PRIORITY_ID, INC.INCIDENT_ID FROM TST_INCIDENT INC INNER JOIN TST_INCIDENT_STATUS IST ON INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID WHERE IST.OPEN_STATUS_YN = 'Y'" + incidentTypeFilter + @") AS INC WHERE
	PROJECT_ID = ? AND
	PRIORITY_ID IS NOT NULL AND
	CREATION_DATE <= ?
GROUP BY CREATION_DATE, PRIORITY_ID ORDER BY CREATION_DATE DESC");
				this.Fill(openDataSet, "OpenCount");
				this.selectCommand.Parameters.Clear();

				//The report has a Date column plus one count column per priority
				reportDataSet.Tables.Add("IncidentCount");
				reportDataSet.Tables["IncidentCount"].Columns.Add("Date", typeof(DateTime));
				for (int i = 0; i < priorityData.IncidentPriority.Count; i++)
				{
					reportDataSet.Tables["IncidentCount"].Columns.Add(priorityData.IncidentPriority[i].PriorityId.ToString(), typeof(int));
				}

				//Create a primary key so we can find rows by date and priority quickly
				openDataSet.Tables["OpenCount"].PrimaryKey = new DataColumn[2] { openDataSet.Tables["OpenCount"].Columns["Date"], openDataSet.Tables["OpenCount"].Columns["PriorityId"] };

				//Set up the number of reporting intervals and the number of days difference
				int numberOfIntervals = 0;
				int daysBetweenIntervals = 0;
				if (incidentReportingInterval == IncidentReportingInterval.Daily)
				{
					numberOfIntervals = 60;
					daysBetweenIntervals = 1;
				}
				if (incidentReportingInterval == IncidentReportingInterval.Weekly)
				{
					numberOfIntervals = 52;
					daysBetweenIntervals = 7;
				}

				//Start at the first date in the reporting period, which ends on the end date
				DateTime thisDate = endDate.Date.AddDays(-((numberOfIntervals - 1) * daysBetweenIntervals));

				//Now loop through the intervals, adding up the days of each interval for each priority
				for (int i = 0; i < numberOfIntervals; i++)
				{
					DataRow dataRow = reportDataSet.Tables["IncidentCount"].NewRow();
					dataRow["Date"] = thisDate;
					for (int k = 0; k < priorityData.IncidentPriority.Count; k++)
					{
						int priorityId = priorityData.IncidentPriority[k].PriorityId;
						int openCount = 0;
						for (int j = 0; j < daysBetweenIntervals; j++)
						{
							DataRow openRow = openDataSet.Tables["OpenCount"].Rows.Find(new object[2] { thisDate.AddDays(-j), priorityId });
							if (openRow != null)
							{
								openCount += (int)openRow["OpenCount"];
							}
						}
						dataRow[priorityId.ToString()] = openCount;
					}
					reportDataSet.Tables["IncidentCount"].Rows.Add(dataRow);

					//Move to the next date
					thisDate = thisDate.AddDays(daysBetweenIntervals);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveOpenCountsByPriority", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveOpenCountsByPriority");
			return reportDataSet;
		}

		/// <summary>
		/// Counts the open incidents for a project by age and priority
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="incidentTypeId">The optional incident type id filter (-1 for all)</param>
		/// <returns>The count, with one row per age band (Age) and one column per active priority named by its id</returns>
		public DataSet RetrieveAgingByPriority(int projectId, int incidentTypeId)
		{
			// The age of an open incident is the number of whole days since it was created.
			// Incidents with no priority are left out.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAgingByPriority");

			DataSet openDataSet = new DataSet();
			DataSet reportDataSet;

			try
			{
				//Get the priorities for the project, only active ones, and make the empty report
				IncidentData priorityData = this.RetrieveIncidentPriorities(projectId, true);
				reportDataSet = CreateAgeBandReport(priorityData, "IncidentAging", "Age");

				//Get the open incidents, with the incident type filter if there is one
				this.selectCommand.Parameters.Clear();
				this.selectCommand.Parameters.Add(CreateParameter("ProjectId", OleDbType.Integer, 4, projectId));
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					incidentTypeFilter = " AND INC.INCIDENT_TYPE_ID = ?";
					this.selectCommand.Parameters.Add(CreateParameter("IncidentTypeId", OleDbType.Integer, 4, incidentTypeId));
				}
				this.selectCommand.CommandText = (@"SELECT
	INC.PRIORITY_ID AS PriorityId, INC.CREATION_DATE AS CreationDate
FROM
	TST_INCIDENT INC INNER JOIN TST_INCIDENT_STATUS IST ON INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID
WHERE
	IST.OPEN_STATUS_YN = 'Y' AND
	INC.PROJECT_ID = ? AND
	INC.PRIORITY_ID IS NOT NULL" + incidentTypeFilter);
				this.Fill(openDataSet, "OpenIncident");
				this.selectCommand.Parameters.Clear();

				//Count each incident in the band of its age
				DateTime now = DateTime.Now;
				foreach (DataRow openRow in openDataSet.Tables["OpenIncident"].Rows)
				{
					int days = (now - (DateTime)openRow["CreationDate"]).Days;
					CountInAgeBandReport(reportDataSet.Tables["IncidentAging"], days, (int)openRow["PriorityId"]);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveAgingByPriority", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveAgingByPriority");
			return reportDataSet;
		}

		/// <summary>
		/// Counts the closed incidents for a project by the time they took to close and priority
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="incidentTypeId">The optional incident type id filter (-1 for all)</param>
		/// <returns>The count, with one row per age band (Turnaround) and one column per active priority named by its id</returns>
		public DataSet RetrieveTurnaroundByPriority(int projectId, int incidentTypeId)
		{
			// The turnaround of a closed incident is the number of whole days from its creation to
			// its closed date. Incidents with no priority are left out.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTurnaroundByPriority");

			DataSet closedDataSet = new DataSet();
			DataSet reportDataSet;

			try
			{
				//Get the priorities for the project, only active ones, and make the empty report
				IncidentData priorityData = this.RetrieveIncidentPriorities(projectId, true);
				reportDataSet = CreateAgeBandReport(priorityData, "IncidentTurnaround", "Turnaround");

				//Get the closed incidents, with the incident type filter if there is one
				this.selectCommand.Parameters.Clear();
				this.selectCommand.Parameters.Add(CreateParameter("ProjectId", OleDbType.Integer, 4, projectId));
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					incidentTypeFilter = " AND INCIDENT_TYPE_ID = ?";
					this.selectCommand.Parameters.Add(CreateParameter("IncidentTypeId", OleDbType.Integer, 4, incidentTypeId));
				}
				this.selectCommand.CommandText = (@"SELECT
	PRIORITY_ID AS PriorityId, CREATION_DATE AS CreationDate, CLOSED_DATE AS ClosedDate
FROM
	TST_INCIDENT
WHERE
	PROJECT_ID = ? AND
	CLOSED_DATE IS NOT NULL AND
	PRIORITY_ID IS NOT NULL" + incidentTypeFilter);
				this.Fill(closedDataSet, "ClosedIncident");
				this.selectCommand.Parameters.Clear();

				//Count each incident in the band of its turnaround
				foreach (DataRow closedRow in closedDataSet.Tables["ClosedIncident"].Rows)
				{
					int days = ((DateTime)closedRow["ClosedDate"] - (DateTime)closedRow["CreationDate"]).Days;
					CountInAgeBandReport(reportDataSet.Tables["IncidentTurnaround"], days, (int)closedRow["PriorityId"]);
				}
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveTurnaroundByPriority", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveTurnaroundByPriority");
			return reportDataSet;
		}

		/// <summary>
		/// Creates the empty report of the aging and turnaround charts: one row per band of days
		/// (0-14, 15-29, ..., 75-89, 90+) and one count column per priority, named by its id
		/// </summary>
		/// <param name="priorityData">The priorities</param>
		/// <param name="tableName">The name of the report table</param>
		/// <param name="bandColumn">The name of the column holding each band's caption</param>
		/// <returns>The report, with all counts zero</returns>
		private DataSet CreateAgeBandReport(IncidentData priorityData, string tableName, string bandColumn)
		{
			DataSet reportDataSet = new DataSet();
			reportDataSet.Tables.Add(tableName);
			reportDataSet.Tables[tableName].Columns.Add(bandColumn, typeof(string));
			for (int i = 0; i < priorityData.IncidentPriority.Count; i++)
			{
				reportDataSet.Tables[tableName].Columns.Add(priorityData.IncidentPriority[i].PriorityId.ToString(), typeof(int)).DefaultValue = 0;
			}
			for (int i = 0; i < AgeBandCount; i++)
			{
				DataRow dataRow = reportDataSet.Tables[tableName].NewRow();
				if (i < AgeBandCount - 1)
				{
					dataRow[bandColumn] = (i * AgeBandDays) + "-" + (((i + 1) * AgeBandDays) - 1) + " days";
				}
				else
				{
					dataRow[bandColumn] = (i * AgeBandDays) + "+ days";
				}
				reportDataSet.Tables[tableName].Rows.Add(dataRow);
			}
			return reportDataSet;
		}

		/// <summary>
		/// Adds one incident to the count of its band and priority in an aging or turnaround report
		/// </summary>
		/// <param name="reportTable">The report table made by CreateAgeBandReport</param>
		/// <param name="days">The incident's age or turnaround in days</param>
		/// <param name="priorityId">The incident's priority</param>
		/// <remarks>Incidents of a priority with no column (an inactive one) are not counted</remarks>
		private void CountInAgeBandReport(DataTable reportTable, int days, int priorityId)
		{
			int band = Math.Min(Math.Max(days, 0) / AgeBandDays, AgeBandCount - 1);
			if (reportTable.Columns.Contains(priorityId.ToString()))
			{
				reportTable.Rows[band][priorityId.ToString()] = (int)reportTable.Rows[band][priorityId.ToString()] + 1;
			}
		}

		/// <summary>
		/// Creates an input parameter for the next '?' in the select command
		/// </summary>
		/// <param name="name">The name of the parameter</param>
		/// <param name="oleDbType">The type of the parameter</param>
		/// <param name="size">The size of the parameter</param>
		/// <param name="value">The value</param>
		/// <returns>The parameter</returns>
		private OleDbParameter CreateParameter(string name, OleDbType oleDbType, int size, object value)
		{
			OleDbParameter parameter = new OleDbParameter(name, oleDbType, size, name);
			parameter.Value = value;
			return parameter;
		}

		/// <summary>
		/// Retrieves a summary of the incidents by priority for the specified project
		/// </summary>
		/// <param name="projectId">The ID of the project</param>
		/// <param name="incidentTypeId">The ID of the incident type</param>
		/// <param name="releaseId">The ID of the release</param>
		/// <returns>Dataset of results</returns>
		/// <remarks>Both type and release are used as filters, -1 is for none</remarks>
		public DataSet RetrieveProjectSummary(int projectId, int incidentTypeId, int releaseId)
		{
			// Builds a status-by-priority grid. There is one row per active status, one int column
			// per active priority, plus "None" and "Total". Cells with no incidents stay DBNull.
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveProjectSummary");
			DataSet reportDataSet = new DataSet();

			//First we need to get the list of priorities for the project
			reportDataSet.Tables.Add("IncidentSummary");
			reportDataSet.Tables["IncidentSummary"].Columns.Add("IncidentStatusId", typeof(int));
			reportDataSet.Tables["IncidentSummary"].Columns.Add("IncidentStatusName", typeof(string));
			// The status id is the key so that Rows.Find can put each grouped count on its status
			// row.
			reportDataSet.Tables["IncidentSummary"].PrimaryKey = new DataColumn[1] { reportDataSet.Tables["IncidentSummary"].Columns["IncidentStatusId"] };

			//Get the priorities for the project, only active ones
			IncidentData priorityData = this.RetrieveIncidentPriorities(projectId, true);

			//Now go through and add in columns for each priority
			for (int i = 0; i < priorityData.IncidentPriority.Count; i++)
			{
				// Each priority column is named after its id as a string. The count loop below
				// writes to the cell with the same priorityId.ToString() key, so the two must stay
				// in step.
				reportDataSet.Tables["IncidentSummary"].Columns.Add(priorityData.IncidentPriority[i].PriorityId.ToString(), typeof(int));
			}
			//Add in a null field column and a total
			reportDataSet.Tables["IncidentSummary"].Columns.Add("None", typeof(int));
			// "None" holds incidents whose PRIORITY_ID is null. It is filled by calling
			// RetrieveCountByPriority with -1.
			reportDataSet.Tables["IncidentSummary"].Columns.Add("Total", typeof(int));

			//Now we need to pre-fill in all the statuses in the table for this project
			IncidentData incidentStatusData = this.RetrieveIncidentStatuses(projectId, true);
			// Every active status gets a row before any counts arrive, so statuses with no
			// incidents still show up, with only a zero Total.
			for (int i = 0; i < incidentStatusData.IncidentStatus.Count; i++)
			{
				//Create a new row
				DataRow dataRow = reportDataSet.Tables["IncidentSummary"].NewRow();
				dataRow["IncidentStatusId"] = incidentStatusData.IncidentStatus[i].IncidentStatusId;
				dataRow["IncidentStatusName"] = incidentStatusData.IncidentStatus[i].Name;
				reportDataSet.Tables["IncidentSummary"].Rows.Add(dataRow);
			}

			//Now we need to get count for each priority individually
			for (int i = 0; i < priorityData.IncidentPriority.Count; i++)
			{
				int priorityId = priorityData.IncidentPriority[i].PriorityId;

				//Get the count for the priority
				DataSet countDataSet = this.RetrieveCountByPriority(projectId, priorityId, incidentTypeId, releaseId);

				//Now loop through and add it to our data tables
				for (int j = 0; j < countDataSet.Tables["IncidentCount"].Rows.Count; j++)
				{
					int incidentStatusId = (int)countDataSet.Tables["IncidentCount"].Rows[j]["IncidentStatusId"];

					//Now find the row in the summary table
					DataRow dataRow = reportDataSet.Tables["IncidentSummary"].Rows.Find(incidentStatusId);
					// Counts for a status that is missing from the pre-filled rows are dropped.
					// That happens when the status is inactive, because only active statuses were
					// loaded.
					if (dataRow != null)
					{
						//Now insert the count
						dataRow[priorityId.ToString()] = countDataSet.Tables["IncidentCount"].Rows[j]["IncidentCount"];
					}
				}
			}

			//Now get the count of null values
			//Now get the count for null
			//Get the count for the priority
			DataSet countDataSetNull = this.RetrieveCountByPriority(projectId, -1, incidentTypeId, releaseId);

			//Now loop through and add it to our data tables
			for (int j = 0; j < countDataSetNull.Tables["IncidentCount"].Rows.Count; j++)
			{
				int incidentStatusId = (int)countDataSetNull.Tables["IncidentCount"].Rows[j]["IncidentStatusId"];

				//Now find the row in the summary table
				DataRow dataRow = reportDataSet.Tables["IncidentSummary"].Rows.Find(incidentStatusId);
				if (dataRow != null)
				{
					//Now insert the count
					dataRow["None"] = countDataSetNull.Tables["IncidentCount"].Rows[j]["IncidentCount"];
				}
			}


			//Finally we need to add the total column in all at the end
			for (int i = 0; i < reportDataSet.Tables["IncidentSummary"].Rows.Count; i++)
			{
				//Count the total for the row
				int rowTotal = 0;
				// Column 0 is IncidentStatusId and is skipped. The string status name, priority
				// cells that were never filled (DBNull) and the Total column, which is still
				// DBNull at this point, all fail the int type test. Only the filled priority
				// counts and "None" are added.
				for (int j = 1; j < reportDataSet.Tables["IncidentSummary"].Columns.Count; j++)
				{
					//Only include it if it is a number
					if (reportDataSet.Tables["IncidentSummary"].Rows[i][j].GetType() == typeof(int))
					{
						int columnCount = (int)reportDataSet.Tables["IncidentSummary"].Rows[i][j];
						rowTotal += columnCount;
					}
				}

				//Now add the total for the row
				reportDataSet.Tables["IncidentSummary"].Rows[i]["Total"] = rowTotal;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectSummary");
			return reportDataSet;
		}

		/// <summary>
		/// Counts the incidents for a project grouped by status for a given priority
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="priorityId">The id of the priority</param>
		/// <param name="incidentTypeId">The incident type filter (-1 for none)</param>
		/// <param name="releaseId">The release filter (-1 for none)</param>
		/// <returns>The count</returns>
		/// <remarks>Done this way to rationalize the code between handling null and non-null values for priority</remarks>
		protected DataSet RetrieveCountByPriority(int projectId, int priorityId, int incidentTypeId, int releaseId)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCountByPriority");

			DataSet reportDataSet = new DataSet();

			try
			{
				//Select the count
				//First we need to add the release filter
				string releaseFilter = "";
				if (releaseId != -1)
				{
					releaseFilter = " AND DETECTED_RELEASE_ID = " + releaseId + " ";
				}

				//Add in the incident type filter
				string incidentTypeFilter = "";
				if (incidentTypeId != -1)
				{
					incidentTypeFilter = "AND INCIDENT_TYPE_ID = " + incidentTypeId + " ";
				}

				//Two separate SQLs for null and non-null
				if (priorityId == -1)
				{
					this.selectCommand.CommandText = (@"SELECT
	INCIDENT_STATUS_ID AS IncidentStatusId, COUNT(INCIDENT_ID) AS IncidentCount
FROM
	TST_INCIDENT WHERE
	PROJECT_ID = " + projectId + @" AND
	PRIORITY_ID IS NULL " + incidentTypeFilter + releaseFilter + @"GROUP BY INCIDENT_STATUS_ID ORDER BY INCIDENT_STATUS_ID");

				}
				else
				{
					this.selectCommand.CommandText = (@"SELECT
	INCIDENT_STATUS_ID AS IncidentStatusId, COUNT(INCIDENT_ID) AS IncidentCount
FROM
	TST_INCIDENT WHERE
	PROJECT_ID = " + projectId + @" AND
	PRIORITY_ID = " + priorityId + @" " + incidentTypeFilter + releaseFilter + @"GROUP BY INCIDENT_STATUS_ID ORDER BY INCIDENT_STATUS_ID");
				}

				//Fill the dataset
				this.Fill(reportDataSet, "IncidentCount");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveCountByPriority", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveCountByPriority");

			return reportDataSet;
		}

		/// <summary>
		/// Retrieves the incident priorities for the project
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="activeOnly">If true, only return the active priorities, else all of them</param>
		/// <returns>List of priorities in the IncidentData dataset</returns>
		public IncidentData RetrieveIncidentPriorities(int projectId, bool activeOnly)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentPriorities");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//Retrieve all the incident priorities
				this.selectCommand.CommandText = (@"SELECT
	PRIORITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN
FROM
	TST_INCIDENT_PRIORITY
WHERE
	PROJECT_ID = " + projectId + " ");
				//See if we only need the active ones
				if (activeOnly)
				{
					// With activeOnly the list is ordered by name for display. Otherwise it is
					// ordered by id.
					this.selectCommand.CommandText += "AND ACTIVE_YN = 'Y' ORDER BY NAME";
				}
				else
				{
					this.selectCommand.CommandText += "ORDER BY PRIORITY_ID";
				}

				//Fill the incidents dataset
				this.Fill((DataSet)incidentDataSet, "IncidentPriority");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentPriorities", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentPriorities");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incident severities for the project
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="activeOnly">If true, only return the active severities, else all of them</param>
		/// <returns>List of severities in the IncidentData dataset</returns>
		public IncidentData RetrieveIncidentSeverities(int projectId, bool activeOnly)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentSeverities");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//Retrieve all the incident severities
				this.selectCommand.CommandText = (@"SELECT
	SEVERITY_ID, PROJECT_ID, NAME, COLOR, ACTIVE_YN
FROM
	TST_INCIDENT_SEVERITY
WHERE
	PROJECT_ID = " + projectId + " ");
				//See if we only need the active ones
				if (activeOnly)
				{
					this.selectCommand.CommandText += "AND ACTIVE_YN = 'Y' ORDER BY NAME";
				}
				else
				{
					this.selectCommand.CommandText += "ORDER BY SEVERITY_ID";
				}

				//Fill the incidents dataset
				this.Fill((DataSet)incidentDataSet, "IncidentSeverity");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentSeverities", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentSeverities");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incident types for the project
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="activeOnly">If true, only return the active ones, else all of them</param>
		/// <returns>List of types in the IncidentData dataset</returns>
		public IncidentData RetrieveIncidentTypes(int projectId, bool activeOnly)
		{
			IncidentData incidentDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentTypes");

			try
			{
				//Retrieve all the incident types
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_TYPE_ID, PROJECT_ID, NAME, WORKFLOW_ID, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_TYPE
WHERE
	PROJECT_ID = " + projectId + " ");
				//See if we only need the active ones
				if (activeOnly)
				{
					this.selectCommand.CommandText += "AND ACTIVE_YN = 'Y' ORDER BY NAME";
				}
				else
				{
					this.selectCommand.CommandText += "ORDER BY INCIDENT_TYPE_ID";
				}

				//Fill the incidents dataset
				this.Fill((DataSet)incidentDataSet, "IncidentType");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentTypes", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentTypes");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incident type by its primary key
		/// </summary>
		/// <param name="incidentTypeId">The id of the type</param>
		/// <returns>Dataset representing the type</returns>
		public IncidentData RetrieveIncidentTypeById(int incidentTypeId)
		{
			IncidentData incidentDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentTypeById");

			try
			{
				//Retrieve all the incident type
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_TYPE_ID, PROJECT_ID, NAME, WORKFLOW_ID, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_TYPE
WHERE
	INCIDENT_TYPE_ID = " + incidentTypeId);

				//Fill the incident type dataset
				this.Fill((DataSet)incidentDataSet, "IncidentType");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentTypeById", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentTypeById");

			return incidentDataSet;
		}

		/// <summary>
		/// Inserts a new incident type into the database
		/// </summary>
		/// <param name="projectId">Project id to add to</param>
		/// <param name="name">Type name</param>
		/// <param name="workflowId">Type workflow (-1 for default)</param>
		/// <param name="issue">Is this an issue</param>
		/// <param name="risk">Is this a risk</param>
		/// <param name="defaultType">Is it a default</param>
		/// <param name="active">Is it active</param>
		/// <returns>The new row's id</returns>
		public int InsertIncidentType(int projectId, string name, int workflowId, bool issue, bool risk, bool defaultType, bool active)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "InsertIncidentType");

			try
			{
				// Set up the flags
				string activeFlag = (active) ? "Y" : "N";
				string issueFlag = (issue) ? "Y" : "N";
				string riskFlag = (risk) ? "Y" : "N";
				string defaultFlag = (defaultType) ? "Y" : "N";

				//See if we need to use the default workflow
				if (workflowId == -1)
				{
					//Need to use a workflow object to retrieve
					Workflow workflow = new Workflow();
					// -1 means the project's default workflow is used.
					workflowId = workflow.GetDefaultWorkflow(projectId);
				}

				//Create a new dataset and row
				IncidentData incidentDataSet = new IncidentData();
				incidentDataSet.IncidentType.AddIncidentTypeRow(
					projectId,
					name,
					workflowId,
					issueFlag,
					riskFlag,
					defaultFlag,
					activeFlag);

				//Set up the command
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IssueYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("RiskYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentTypeId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Execute the insert
				this.Insert(incidentDataSet, "IncidentType");

				int newId = incidentDataSet.IncidentType[0].IncidentTypeId;
				Common.Logger.LogExitingEvent(CLASS_NAME + "InsertIncidentType");
				return newId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "InsertIncidentType", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Inserts a new incident status into the database
		/// </summary>
		/// <param name="projectId">Project id to add to</param>
		/// <param name="name">Status name</param>
		/// <param name="open">Is this an open status</param>
		/// <param name="defaultStatus">Is it a default status flag</param>
		/// <param name="active">Is it active</param>
		/// <returns>The new row's id</returns>
		public int InsertIncidentStatus(int projectId, string name, bool open, bool defaultStatus, bool active)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "InsertIncidentStatus");

			try
			{
				// Set up the flags
				string activeFlag = (active) ? "Y" : "N";
				string openFlag = (open) ? "Y" : "N";
				string defaultFlag = (defaultStatus) ? "Y" : "N";

				//Create a new dataset and row
				IncidentData incidentDataSet = new IncidentData();
				incidentDataSet.IncidentStatus.AddIncidentStatusRow(
					projectId,
					name,
					openFlag,
					defaultFlag,
					activeFlag);

				//Set up the command
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("OpenStatusYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Execute the insert
				this.Insert(incidentDataSet, "IncidentStatus");

				int newId = incidentDataSet.IncidentStatus[0].IncidentStatusId;
				Common.Logger.LogExitingEvent(CLASS_NAME + "InsertIncidentStatus");
				return newId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "InsertIncidentStatus", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Inserts a new incident priority into the database
		/// </summary>
		/// <param name="projectId">Project id to add to</param>
		/// <param name="name">Priority name</param>
		/// <param name="color">Display color</param>
		/// <param name="active">Is it active</param>
		/// <returns>The new row's id</returns>
		public int InsertIncidentPriority(int projectId, string name, string color, bool active)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "InsertIncidentPriority");

			try
			{
				// Set up the flags
				string activeFlag = (active) ? "Y" : "N";

				//Create a new dataset and row
				IncidentData incidentDataSet = new IncidentData();
				incidentDataSet.IncidentPriority.AddIncidentPriorityRow(
					projectId,
					name,
					color,
					activeFlag);

				//Set up the command
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Color", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("PriorityId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Execute the insert
				this.Insert(incidentDataSet, "IncidentPriority");

				int newId = incidentDataSet.IncidentPriority[0].PriorityId;
				Common.Logger.LogExitingEvent(CLASS_NAME + "InsertIncidentPriority");
				return newId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "InsertIncidentPriority", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Inserts a new incident severity into the database
		/// </summary>
		/// <param name="projectId">Project id to add to</param>
		/// <param name="name">Severity name</param>
		/// <param name="color">Display color</param>
		/// <param name="active">Is it active</param>
		/// <returns>The new row's id</returns>
		public int InsertIncidentSeverity(int projectId, string name, string color, bool active)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "InsertIncidentSeverity");

			try
			{
				// Set up the flags
				string activeFlag = (active) ? "Y" : "N";

				//Create a new dataset and row
				IncidentData incidentDataSet = new IncidentData();
				incidentDataSet.IncidentSeverity.AddIncidentSeverityRow(
					projectId,
					name,
					color,
					activeFlag);

				//Set up the command
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Color", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("SeverityId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Execute the insert
				this.Insert(incidentDataSet, "IncidentSeverity");

				int newId = incidentDataSet.IncidentSeverity[0].SeverityId;
				Common.Logger.LogExitingEvent(CLASS_NAME + "InsertIncidentSeverity");
				return newId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "InsertIncidentSeverity", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Updates the specified incident types to the database
		/// </summary>
		/// <param name="incidentTypeDataSet">The dataset containing the action types</param>
		public void UpdateIncidentTypes(IncidentData incidentTypeDataSet)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "UpdateIncidentTypes");

			try
			{
				//Setup the update statements
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("IncidentTypeId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("IssueYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("RiskYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));

				// Save is given UpdateKey/UpdateData properties for this table. The key is added
				// first in these update methods.
				this.Save(incidentTypeDataSet, "IncidentType");

			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "UpdateIncidentTypes", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "UpdateIncidentTypes");
			Common.Logger.Flush();
		}

		/// <summary>
		/// Updates the specified incident statuses to the database
		/// </summary>
		/// <param name="incidentStatusDataSet">The dataset containing the action statuses</param>
		public void UpdateIncidentStatuses(IncidentData incidentStatusDataSet)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "UpdateIncidentStatuses");

			try
			{
				//Setup the update statements
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("OpenStatusYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));

				this.Save(incidentStatusDataSet, "IncidentStatus");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "UpdateIncidentStatuses", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "UpdateIncidentStatuses");
			Common.Logger.Flush();
		}

		/// <summary>
		/// Updates the specified incident priority to the database
		/// </summary>
		/// <param name="incidentPriorityDataSet">The dataset containing the action priorities</param>
		public void UpdateIncidentPriorities(IncidentData incidentPriorityDataSet)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "UpdateIncidentPriorities");

			try
			{
				//Setup the update statements
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("PriorityId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Color", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));

				this.Save(incidentPriorityDataSet, "IncidentPriority");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "UpdateIncidentPriorities", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "UpdateIncidentPriorities");
			Common.Logger.Flush();
		}

		/// <summary>
		/// Updates the specified incident severity to the database
		/// </summary>
		/// <param name="incidentSeverityDataSet">The dataset containing the action severitys</param>
		public void UpdateIncidentSeverities(IncidentData incidentSeverityDataSet)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "UpdateIncidentSeverities");

			try
			{
				//Setup the update statements
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("SeverityId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Color", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));

				this.Save(incidentSeverityDataSet, "IncidentSeverity");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "UpdateIncidentSeverities", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "UpdateIncidentSeverities");
			Common.Logger.Flush();
		}

		/// <summary>
		/// Retrieves the incident statuses for the project
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="activeOnly">If true, only return the active ones, else all of them</param>
		/// <returns>List of statuses in the IncidentData dataset</returns>
		public IncidentData RetrieveIncidentStatuses(int projectId, bool activeOnly)
		{
			IncidentData incidentDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentStatuses");

			try
			{
				//Retrieve all the incident statuses
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_STATUS
WHERE
	PROJECT_ID = " + projectId + " ");
				//See if we only need the active ones
				if (activeOnly)
				{
					this.selectCommand.CommandText += "AND ACTIVE_YN = 'Y' ORDER BY NAME";
				}
				else
				{
					this.selectCommand.CommandText += "ORDER BY INCIDENT_STATUS_ID";
				}


				//Fill the incidents dataset
				this.Fill((DataSet)incidentDataSet, "IncidentStatus");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentStatuses", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatuses");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incident statuses that are valid for a new incident status
		/// </summary>
		/// <param name="workflowId">The workflow to retrieve the status from</param>
		/// <param name="currentIncidentStatusId">The id of the current status</param>
		/// <param name="projectRoleId">The id of the users role</param>
		/// <param name="isDetector">Is the current user the detector</param>
		/// <param name="isOwner">Is the current user the owner</param>
		/// <returns>Valid statuses in the IncidentData dataset</returns>
		public IncidentData RetrieveIncidentStatusesFromWorkflow(int workflowId, int currentIncidentStatusId, int projectRoleId, bool isDetector, bool isOwner)
		{
			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentStatusesFromWorkflow");
			IncidentData incidentDataSet = new IncidentData();

			try
			{
				//Implementing query union as the 
				//Second query returns the current status
				string detectorOwnerClause = "";
				if (isDetector)
				{
					detectorOwnerClause += " OR WTN.EXECUTE_BY_DETECTOR_YN = 'Y'";
				}
				if (isOwner)
				{
					detectorOwnerClause += " OR WTN.EXECUTE_BY_OWNER_YN = 'Y'";
				}
				// The first SELECT returns the target statuses of the workflow transitions that
				// this role may execute from the current status. The detector and owner flags
				// widen this with OR inside the same parentheses. The UNION always adds the
				// current status itself, even when no transition leads back to it.
				this.selectCommand.CommandText = (@"SELECT
	IST.INCIDENT_STATUS_ID, IST.PROJECT_ID, IST.NAME, IST.OPEN_STATUS_YN, IST.DEFAULT_YN, IST.ACTIVE_YN
FROM
	TST_INCIDENT_STATUS IST INNER JOIN TST_WORKFLOW_TRANSITION WTN ON
	IST.INCIDENT_STATUS_ID = WTN.OUTPUT_INCIDENT_STATUS_ID
WHERE
	WTN.WORKFLOW_ID = " + workflowId + @" AND
	WTN.INPUT_INCIDENT_STATUS_ID = " + currentIncidentStatusId + @" AND
	IST.ACTIVE_YN = 'Y' AND
	(WTN.WORKFLOW_TRANSITION_ID IN 
			(SELECT WORKFLOW_TRANSITION_ID FROM TST_WORKFLOW_TRANSITION_ROLE WHERE PROJECT_ROLE_ID = " + projectRoleId + @" 
			AND WORKFLOW_TRANSITION_ROLE_TYPE_ID = " + Workflow.WorkflowTransitionRoleType.Execute.GetHashCode() + ") " +
			detectorOwnerClause +
			") UNION " +
@"SELECT
	INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_STATUS
WHERE
	INCIDENT_STATUS_ID = " + currentIncidentStatusId + @"
ORDER BY IST.NAME");

				//Fill the dataset
				this.Fill((DataSet)incidentDataSet, "IncidentStatus");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentStatusesFromWorkflow", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatusesFromWorkflow");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the incident status by its primary key
		/// </summary>
		/// <param name="incidentStatusId">The id of the status</param>
		/// <returns>Dataset representing the status</returns>
		public IncidentData RetrieveIncidentStatusById(int incidentStatusId)
		{
			IncidentData incidentDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentStatus");

			try
			{
				//Retrieve all the incident statuses
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_STATUS
WHERE
	INCIDENT_STATUS_ID = " + incidentStatusId);

				//Fill the incidents dataset
				this.Fill((DataSet)incidentDataSet, "IncidentStatus");
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveIncidentStatus", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatus");

			return incidentDataSet;
		}

		/// <summary>
		/// Retrieves the id of the default incident status
		/// </summary>
		/// <param name="projectId">The project to return the status from</param>
		/// <returns>Integer</returns>
		public int GetDefaultIncidentStatus(int projectId)
		{
			IncidentData incidentStatusDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "GetDefaultIncidentStatus");

			int incidentStatusId = -1;

			try
			{
				//Retrieve the status
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_STATUS_ID, PROJECT_ID, NAME, OPEN_STATUS_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_STATUS
WHERE
	DEFAULT_YN = 'Y' AND
	PROJECT_ID = " + projectId);

				//Fill the incidents dataset
				this.Fill((DataSet)incidentStatusDataSet, "IncidentStatus");

				//Extract the id
				incidentStatusId = incidentStatusDataSet.IncidentStatus[0].IncidentStatusId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "GetDefaultIncidentStatus", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "GetDefaultIncidentStatus");

			return incidentStatusId;
		}

		/// <summary>
		/// Retrieves the id of the default incident type
		/// </summary>
		/// <param name="projectId">The project to return the type from</param>
		/// <returns>Integer</returns>
		public int GetDefaultIncidentType(int projectId)
		{
			IncidentData incidentTypeDataSet = new IncidentData();

			Common.Logger.LogEnteringEvent(CLASS_NAME + "GetDefaultIncidentType");

			int incidentTypeId = -1;

			try
			{
				//Retrieve the type
				this.selectCommand.CommandText = (@"SELECT
	INCIDENT_TYPE_ID, PROJECT_ID, NAME, WORKFLOW_ID, ISSUE_YN, RISK_YN, DEFAULT_YN, ACTIVE_YN
FROM
	TST_INCIDENT_TYPE
WHERE
	DEFAULT_YN = 'Y' AND
	PROJECT_ID = " + projectId);

				//Fill the incidents dataset
				this.Fill((DataSet)incidentTypeDataSet, "IncidentType");

				//Extract the id
				incidentTypeId = incidentTypeDataSet.IncidentType[0].IncidentTypeId;
			}
			catch (Exception exception)
			{
				Common.Logger.LogErrorEvent(CLASS_NAME + "GetDefaultIncidentType", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}

			Common.Logger.LogExitingEvent(CLASS_NAME + "GetDefaultIncidentType");

			return incidentTypeId;
		}

		/// <summary>
		/// Retrieves a default sort clause and the corresponding tables
		/// </summary>
		/// <param name="sortProperty">The sortproperty</param>
		/// <param name="sortColumn">The sort column to use</param>
		/// <param name="sortTables">The database tables needed for the sort</param>
		protected void GetSortClauseInfo(string sortProperty, out string sortColumn, out string sortTables)
		{
			//Default to sorting by the incident id
			sortColumn = "INCIDENT_ID";
			// This is the default when the sort property is not recognised. sortProperty must not
			// be null, because ToLower is called on it.
			sortTables = "TST_INCIDENT INC";

			//Now get the sort clause for the property
			switch (sortProperty.ToLower())
			{
				case "incidentid":
					sortColumn = "INCIDENT_ID";
					break;
				case "incidenttypename":
					sortColumn = "ITP.NAME";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_INCIDENT_TYPE ITP ON INC.INCIDENT_TYPE_ID = ITP.INCIDENT_TYPE_ID";
					break;
				case "incidentstatusname":
					sortColumn = "IST.NAME";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_INCIDENT_STATUS IST ON INC.INCIDENT_STATUS_ID = IST.INCIDENT_STATUS_ID";
					break;
				case "priorityname":
					sortColumn = "PRI.NAME";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_INCIDENT_PRIORITY PRI ON INC.PRIORITY_ID = PRI.PRIORITY_ID";
					break;
				case "severityname":
					sortColumn = "SEV.NAME";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_INCIDENT_SEVERITY SEV ON INC.SEVERITY_ID = SEV.SEVERITY_ID";
					break;
				case "detectedreleaseversionnumber":
					sortColumn = "REL1.VERSION_NUMBER";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_RELEASE REL1 ON INC.DETECTED_RELEASE_ID = REL1.RELEASE_ID";
					break;
				case "resolvedreleaseversionnumber":
					sortColumn = "REL2.VERSION_NUMBER";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_RELEASE REL2 ON INC.RESOLVED_RELEASE_ID = REL2.RELEASE_ID";
					break;
				case "verifiedreleaseversionnumber":
					sortColumn = "REL3.VERSION_NUMBER";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_RELEASE REL3 ON INC.VERIFIED_RELEASE_ID = REL3.RELEASE_ID";
					break;
				case "name":
					sortColumn = "INC.NAME";
					break;
				case "ownername":
					// Sorting by owner uses the same name expression as OWNER_NAME in the select
					// list, so the order matches the displayed text. Incidents with no owner give
					// a null name from the LEFT JOIN.
					sortColumn = "(RTRIM(USR2.FIRST_NAME + ' ' + ISNULL(USR2.MIDDLE_INITIAL,'')) + ' ' + USR2.LAST_NAME)";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_USER USR2 ON INC.OWNER_ID = USR2.USER_ID";
					break;
				case "creationdate":
					sortColumn = "INC.CREATION_DATE";
					break;
				case "lastupdatedate":
					sortColumn = "INC.LAST_UPDATE_DATE";
					break;
				case "closeddate":
					sortColumn = "INC.CLOSED_DATE";
					break;
				case "openername":
					sortColumn = "(RTRIM(USR1.FIRST_NAME + ' ' + ISNULL(USR1.MIDDLE_INITIAL,'')) + ' ' + USR1.LAST_NAME)";
					sortTables = "TST_INCIDENT INC LEFT JOIN TST_USER USR1 ON INC.OPENER_ID = USR1.USER_ID";
					break;
			}
		}

		/// <summary>
		/// Creates a string clause containing the filters for this artifact
		/// </summary>
		/// <param name="filters">The filter name/value pairs</param>
		/// <returns>Valid sql clause</returns>
		protected string CreateFiltersClause(Hashtable filters)
		{
			//These will hold our current filters
			string filtersClause = "";

			//Next see if we have any filters
			if (filters != null)
			{
				//Get a reference to an incident object
				IncidentData incidentData = new IncidentData();

				//See how many filters we have
				IDictionaryEnumerator enumerator = filters.GetEnumerator();

				// Every filter is added with AND, so all of them must match. The order of the
				// entries does not change the result.
				while (enumerator.MoveNext())
				{
					//The column name is held in the key
					string columnName = enumerator.Key.ToString();
					//Find out the datatype of the specified column
					object filterValue = enumerator.Value;

					//Attempt to find the database field for this grid column
					string databaseField = "";
					// The grid column name is mapped to the database column through the table
					// mappings loaded in the constructor. If no mapping is found, databaseField
					// stays empty.
					DataColumnMapping databaseMapping = this.dataAdapter.TableMappings["Incident"].ColumnMappings.GetByDataSetColumn(columnName);
					if (databaseMapping != null)
					{
						databaseField = databaseMapping.SourceColumn;

						//Need to handle the single field names manually
						if (databaseField.ToUpper() == "INCIDENT_NAME")
						{
							// The select lists alias INC.NAME as INCIDENT_NAME, so the mapping
							// names the alias. Filters run against TST_INCIDENT INC directly and
							// need the real column name.
							databaseField = "NAME";
						}
					}

					//Handle Arrays for multi-selects
					if (filterValue.GetType() == typeof(ArrayList))
					{
						//Construct the list of values, each one quoted and encoded
						ArrayList arrayList = (ArrayList)filterValue;
						// Multi-select values are each SQL-encoded and quoted, then joined into an
						// IN list such as 'a', 'b'.
						string valuesList = "";
						for (int i = 0; i < arrayList.Count; i++)
						{
							if (i == 0)
							{
								valuesList = "'" + this.SqlEncode(arrayList[i].ToString()) + "'";
							}
							else
							{
								valuesList += ", '" + this.SqlEncode(arrayList[i].ToString()) + "'";
							}
						}

						//Add it to the filter
						filtersClause += "AND INC." + databaseField + " IN (" + valuesList + ") ";
					}
					else
					{
						//If the dataset column is a string then do a
						//LIKE comparison
						if (incidentData.Incident.Columns[columnName].DataType == typeof(string))
						{
							//Need to handle the two-part name field
							if (databaseField == "NAME")
							{
								// A name filter also searches the description, with a substring
								// match on both.
								filtersClause += "AND (INC.NAME LIKE '%" + this.SqlEncode((string)filterValue) + "%' OR INC.DESCRIPTION LIKE '%" + this.SqlEncode((string)filterValue) + "%')";
							}
							else
							{
								//Else add it to the filter
								filtersClause += "AND INC." + databaseField + " LIKE '%" + this.SqlEncode((string)filterValue) + "%' ";
							}
						}
						//If we have a filter on a numeric column then do an equality
						if (incidentData.Incident.Columns[columnName].DataType == typeof(int))
						{
							//Add it to the filter, quoted and encoded
							filtersClause += "AND INC." + databaseField + " = '" + this.SqlEncode(filterValue.ToString()) + "' ";
						}
						//If we have a filter on a date column then do a comparison ignoring the time
						if (incidentData.Incident.Columns[columnName].DataType == typeof(DateTime))
						{
							// The time of day is removed from both the column and the value, so a
							// date filter matches any time on that day.
							DateTime dateTime = DateTime.Parse(filterValue.ToString());

							//Add it to the filter
							filtersClause += "AND CAST(FLOOR(CAST(INC." + databaseField + " AS FLOAT))AS DATETIME) = " + this.CultureInvariantDateTime(dateTime) + " ";
						}
					}
				}
			}

			//Return the completed filter clause
			return filtersClause;
		}
	}
}
