using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Summary description for Project.
	/// </summary>
	public class Project : DataAccess 
	{
		//Static constants for the role ids
        public const int ProjectRoleProjectOwner = 1;
        public const int ProjectRoleManager = 2;
        public const int ProjectRoleDeveloper = 3;
        public const int ProjectRoleTester = 4;
        public const int ProjectRoleObserver = 5;
        public const int ProjectRoleIncidentUser = 6;
        /// <summary>
        /// SystemAdministrator is -2, outside the 1–6 range used by the other role constants. The
        /// queries below compare these values with PROJECT_ROLE_ID.
        /// </summary>
        public const int ProjectRoleSystemAdministrator = -2;

        //Special projects
        public const int ProjectIdSampleProject = 1;

		/// <summary>
		/// Prefix for log entries, for example "Branonor.ElsaLix.Business.Project::Insert".
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.Project::";

		/// <summary>
		/// Class constructor
		/// </summary>
		public Project()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Project");
			// Mappings are loaded once per instance from the project dataset schema. The Insert,
			// Update, Delete and Fill calls in this class run on that same instance.
			PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/ProjectDataSet.xsd");
			Logger.LogExitingEvent(CLASS_NAME + "Project");
		}

		/// <summary>
		/// Executes an SQL statement that updates a setting entity
		/// </summary>
		/// <param name="projectId">The project the setting belongs to</param>
		/// <param name="userId">The user id of the user the setting belongs to</param>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The setting key</param>
		/// <param name="entryValue">The setting value</param>
		/// <param name="typeCode">The setting type code we want to add</param>
		/// <returns>Nothing</returns>
		internal void UpdateSetting(int projectId, int userId, string collectionName, string entryKey, string entryValue, TypeCode typeCode)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdateSetting");
			DataSet dataSetUpdate = new DataSet();

			// The collection id is looked up by name in the same batch. If no collection has that
			// name the variable stays NULL, and because a comparison with NULL is never true the
			// UPDATE changes no rows and raises no error. If several collections share the name,
			// the SELECT assignment keeps only one of them. ENTRY_TYPE_CODE stores the numeric
			// TypeCode, so TypeCode.String is stored as 18 and TypeCode.Int32 as 9.
			try
			{
                //The Project Collection ID is found dynamically in SQL from the Project Collection Name
                string sqlCommand = @"DECLARE @PROJECT_COLLECTION_ID INT;
SELECT @PROJECT_COLLECTION_ID = PROJECT_COLLECTION_ID FROM TST_PROJECT_COLLECTION WHERE NAME = '" + SqlEncode(collectionName) + @"';
UPDATE
	TST_PROJECT_COLLECTION_ENTRY
SET
	ENTRY_VALUE = '" + SqlEncode(entryValue) + "', " + @"
	ENTRY_TYPE_CODE = " + ((int)typeCode).ToString() + @"
WHERE
	PROJECT_ID = " + projectId.ToString() + @" AND
	USER_ID = " + userId.ToString() + @" AND
	ENTRY_KEY = '" + SqlEncode(entryKey) + @"' AND
	PROJECT_COLLECTION_ID = @PROJECT_COLLECTION_ID; ";

                //Execute the statement
                ExecuteNonQuery(sqlCommand);
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "UpdateSetting", exception);
				// Flush so the error entry is written out before the exception leaves the method.
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "UpdateSetting");
		}

		/// <summary>
		/// Executes an SQL statement that adds a setting entity
		/// </summary>
		/// <param name="projectId">The project the setting belongs to</param>
		/// <param name="userId">The user id of the user the setting belongs to</param>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The setting key</param>
		/// <param name="entryValue">The setting value</param>
        /// <param name="typeCode">The setting type code we want to add</param>
		/// <returns>Nothing</returns>
		internal void InsertSetting(int projectId, int userId, string collectionName, string entryKey, string entryValue, TypeCode typeCode)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertSetting");
			DataSet dataSetInsert = new DataSet();

			// With an unknown collection name the variable stays NULL, and the INSERT is given
			// NULL for PROJECT_COLLECTION_ID.
			try
			{
                //The Project Collection ID is found dynamically in SQL from the Project Collection Name
                string sqlCommand = @"DECLARE @PROJECT_COLLECTION_ID INT;
SELECT @PROJECT_COLLECTION_ID = PROJECT_COLLECTION_ID FROM TST_PROJECT_COLLECTION WHERE NAME = '" + SqlEncode(collectionName) + @"';
INSERT INTO TST_PROJECT_COLLECTION_ENTRY (PROJECT_ID, USER_ID, PROJECT_COLLECTION_ID, ENTRY_KEY, ENTRY_VALUE, ENTRY_TYPE_CODE)
VALUES (" + projectId.ToString() + ", " + userId.ToString() + ", @PROJECT_COLLECTION_ID, '" + SqlEncode(entryKey) + "', '" + SqlEncode(entryValue) + "', " + ((int)typeCode) + ");";

                //Execute the statement
                ExecuteNonQuery(sqlCommand);
            }
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "InsertSetting", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "InsertSetting");
		}

		/// <summary>
		/// Executes an SQL statement that removes a setting entity
		/// </summary>
		/// <param name="projectId">The project the setting belongs to</param>
		/// <param name="userId">The user id of the user the setting belongs to</param>
		/// <param name="collectionName">The name of the collection</param>
		/// <param name="entryKey">The setting key</param>
		/// <returns>Nothing</returns>
		internal void DeleteSetting(int projectId, int userId, string collectionName, string entryKey)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteSetting");
			DataSet dataSetDelete = new DataSet();

			// Rows are matched on project, user, key and collection together. An unknown
			// collection name leaves the id NULL, so nothing is deleted.
			try
			{
                //The Project Collection ID is found dynamically in SQL from the Project Collection Name
                string sqlCommand = @"DECLARE @PROJECT_COLLECTION_ID INT;
SELECT @PROJECT_COLLECTION_ID = PROJECT_COLLECTION_ID FROM TST_PROJECT_COLLECTION WHERE NAME = '" + SqlEncode(collectionName) + @"';
DELETE FROM TST_PROJECT_COLLECTION_ENTRY WHERE
	PROJECT_ID = " + projectId.ToString() + " AND" + @"
	USER_ID = " + userId.ToString() + " AND" + @"
	ENTRY_KEY = '" + SqlEncode(entryKey) + @"' AND
	PROJECT_COLLECTION_ID = @PROJECT_COLLECTION_ID; ";

                //Execute the statement
                ExecuteNonQuery(sqlCommand);
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "DeleteSetting", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "DeleteSetting");
		}

		/// <summary>
		/// Executes an SQL statement that retrieves a collection of settings
		/// </summary>
		/// <param name="projectId">The project the setting belongs to</param>
		/// <param name="userId">The user id of the user the setting belongs to</param>
		/// <param name="collectionName">The name of the collection</param>
		/// <returns>The setting dataset containing the matching settings</returns>
		internal DataSet RetrieveSettings(int projectId, int userId, string collectionName)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveSettings");
			DataSet currentDataSet = new DataSet();
			
			try
			{
				// Rows come back ordered by ENTRY_KEY in the table "ProjectCollection". An unknown
				// collection name or user gives no rows, not an error.
				selectCommand.CommandText = @"SELECT
	PCE.ENTRY_KEY AS EntryKey, PCE.ENTRY_VALUE AS EntryValue, PCE.ENTRY_TYPE_CODE AS EntryTypeCode
FROM
	TST_PROJECT_COLLECTION_ENTRY PCE INNER JOIN TST_PROJECT_COLLECTION PCL ON
		PCE.PROJECT_COLLECTION_ID = PCL.PROJECT_COLLECTION_ID
WHERE
	PCE.USER_ID = " + userId.ToString() + @" AND
	PCE.PROJECT_ID = " + projectId.ToString() + @" AND
	PCL.NAME = '" + SqlEncode(collectionName) + @"'
ORDER BY ENTRY_KEY";
				Fill(currentDataSet, "ProjectCollection");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveSettings", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveSettings");
			return currentDataSet;
		}

		/// <summary>
		/// Executes an SQL statement that retrieves a list of project entities
		/// </summary>
		/// <param name="filters">The filters we wish to apply as to which projects to return</param>
		/// <param name="projectOwnerId">If -1 then all projects can be accessed,
		/// otherwise only the projects belonging to this owner</param>
		/// <returns>Project dataset</returns>
		public ProjectData Retrieve(Hashtable filters, int projectOwnerId)
		{
			// The keys read are Name, WebSite, CreationDate, ActiveYn and ProjectId; any other key
			// is ignored. Results are ordered by PRJ.NAME, with or without the owner filter.
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");
			ProjectData projectDataSet = new ProjectData();
			
			try
			{
				string whereClause = "";
				
				//Now see if we need to filter
				if (filters != null)
				{
					// Every filter appends its condition followed by " AND ", and the closing "1=1
					// " absorbs the last one. Example: only Name = "Web" gives "WHERE PRJ.NAME
					// LIKE 'Web%' AND 1=1 ". A non-null but empty Hashtable still yields "WHERE
					// 1=1 ", which matches every row.
					whereClause += "WHERE ";
						
					if (filters["Name"] != null)
					{
						// The trailing % makes Name a prefix match. The value must be a string, or
						// the cast throws InvalidCastException.
						whereClause += "PRJ.NAME LIKE '" + SqlEncode((string)filters["Name"]) + "%' AND ";
					}

					if (filters["WebSite"] != null)
					{
						// Prefix match as for Name. The key is "WebSite", not "Website".
						whereClause += "PRJ.WEBSITE LIKE '" + SqlEncode((string)filters["WebSite"]) + "%' AND ";
					}

					if (filters["CreationDate"] != null)
					{
						// A string value is parsed with DateTime.Parse under the current culture
						// and throws FormatException if it cannot be parsed; a DateTime value is
						// used as is. A value of any other type adds no condition. The condition
						// is an equality, not a range.
						if (filters["CreationDate"].GetType() == typeof(string))
						{
						    DateTime creationDateFilter = DateTime.Parse((string) filters["CreationDate"]);
						    whereClause += "PRJ.CREATION_DATE = " + this.CultureInvariantDateTime(creationDateFilter) + " AND ";
						}
						if (filters["CreationDate"].GetType() == typeof(DateTime))
						{
                            DateTime creationDateFilter = (DateTime)filters["CreationDate"];
                            whereClause += "PRJ.CREATION_DATE = " + this.CultureInvariantDateTime(creationDateFilter) + " AND ";
						}
					}

					if (filters["ActiveYn"] != null)
					{
						// Exact equality, for example "Y".
						whereClause += "PRJ.ACTIVE_YN = '" + SqlEncode((string)filters["ActiveYn"]) + "' AND ";
					}

					if (filters["ProjectId"] != null)
					{
						// ProjectId must be a numeric string, or Int32.Parse throws. Formatting
						// the parsed int again means only the integer's digits and sign reach the
						// SQL text.
						whereClause += "PRJ.PROJECT_ID = " + Int32.Parse((string)filters["ProjectId"]).ToString() + " AND ";
					}

					//To make dynamically appending the where clauses easier
					whereClause += "1=1 ";
				}
				// With filters null the clause is empty, so the "AND PRU.USER_ID" and
				// "PRU.PROJECT_ROLE_ID" conditions below extend the join's ON condition; with
				// filters they follow "1=1" in the WHERE. Either way only projects where this user
				// holds role ProjectRoleProjectOwner (1) are returned. Only -1 skips the
				// membership join; any other value, including 0, filters by owner.
				if (projectOwnerId == -1)
				{
					selectCommand.CommandText = @"SELECT
	PRJ.PROJECT_ID,
	PRJ.NAME,
	PRJ.DESCRIPTION,
	PRJ.WEBSITE,
	PRJ.CREATION_DATE,
	PRJ.ACTIVE_YN
FROM
	TST_PROJECT PRJ " + whereClause + @"ORDER BY PRJ.NAME ASC";
				}
				else
				{
					selectCommand.CommandText = @"SELECT
	PRJ.PROJECT_ID,
	PRJ.NAME,
	PRJ.DESCRIPTION,
	PRJ.WEBSITE,
	PRJ.CREATION_DATE,
	PRJ.ACTIVE_YN
FROM
	TST_PROJECT PRJ INNER JOIN TST_PROJECT_USER PRU ON
		PRJ.PROJECT_ID = PRU.PROJECT_ID " + whereClause + @" AND
	PRU.USER_ID = " + projectOwnerId.ToString() + " AND" + @"
	PRU.PROJECT_ROLE_ID = " + ProjectRoleProjectOwner.ToString() + @"
ORDER BY PRJ.NAME ASC";
				}
				Fill(projectDataSet, "Project");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return projectDataSet;
		}

		/// <summary>
		/// Returns the particular project as specified by the project id
		/// </summary>
		/// <param name="projectId">The id of the required project</param>
		/// <returns>Project dataset</returns>
		public ProjectData RetrieveById(int projectId)
		{
			// An id with no matching project returns a dataset with no Project rows.
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");
			ProjectData projectDataSet = new ProjectData();
			
			try
			{
				selectCommand.CommandText = @"SELECT
	PRJ.PROJECT_ID,
	PRJ.NAME,
	PRJ.DESCRIPTION,
	PRJ.WEBSITE,
	PRJ.CREATION_DATE,
	PRJ.ACTIVE_YN
FROM
	TST_PROJECT PRJ
WHERE
	PROJECT_ID = " + projectId.ToString();

				Fill(projectDataSet, "Project");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById",exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById"); 
			return projectDataSet;
		}

		/// <summary>
		/// Retrieves a list of all the project role entities
		/// </summary>
		/// <seealso cref="DataSet"/>
		/// <returns>DataSet</returns>
		public DataSet RetrieveProjectRoles()
		{
			// Only roles with ACTIVE_YN = 'Y' are returned, ordered by id, with the columns
			// aliased to ProjectRoleId, Name and ActiveYn.
			DataSet projectRoleDataSet = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveProjectRoles");
			
			try
			{
				selectCommand.CommandText = @"SELECT
	PROJECT_ROLE_ID AS ProjectRoleId, NAME AS Name, ACTIVE_YN AS ActiveYn
FROM
	TST_PROJECT_ROLE
WHERE
	ACTIVE_YN = 'Y'
ORDER BY PROJECT_ROLE_ID";
				Fill(projectRoleDataSet, "ProjectRole");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveProjectRoles", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectRoles");
			return projectRoleDataSet;
		}

		/// <summary>
		/// Returns the project's membership
		/// </summary>
		/// <param name="projectId">The id of the required project</param>
		/// <returns>ProjectUser dataset</returns>
		public ProjectData RetrieveUserMembershipById(int projectId)
		{
			// FULL_NAME example: first "Ann", middle NULL, last "Lee" gives RTRIM("Ann ") + " Lee"
			// = "Ann Lee"; with middle "B" it gives "Ann B Lee". Because the joins are inner
			// joins, a membership whose user or role row is missing is left out.
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveUserMembershipById");
			ProjectData projectDataSet = new ProjectData();
			
			try
			{
				selectCommand.CommandText = @"SELECT
	PRU.PROJECT_ID,
	PRU.USER_ID,
	PRU.PROJECT_ROLE_ID,
	PRJ.NAME AS PROJECT_NAME,
	(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME,
	USR.USER_NAME,
	PRR.NAME AS PROJECT_ROLE_NAME
FROM
	TST_PROJECT PRJ INNER JOIN TST_PROJECT_USER PRU ON
		PRJ.PROJECT_ID = PRU.PROJECT_ID INNER JOIN TST_USER USR ON
		PRU.USER_ID = USR.USER_ID INNER JOIN TST_PROJECT_ROLE PRR ON
		PRU.PROJECT_ROLE_ID = PRR.PROJECT_ROLE_ID
WHERE
	PRU.PROJECT_ID = " + projectId.ToString() + @"
ORDER BY FULL_NAME";
				Fill(projectDataSet, "ProjectUser");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveUserMembershipById", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveUserMembershipById");
			return projectDataSet;
		}

		/// <summary>
		/// Returns the project's membership to a particular user
		/// </summary>
		/// <param name="projectId">The id of the required project</param>
		/// <param name="userId">The id of the required user</param>
		/// <returns>ProjectData dataset</returns>
		public ProjectData RetrieveUserMembershipById(int projectId, int userId)
		{
			// Same query as the single-argument overload, narrowed to one user.
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveUserMembershipById");
			ProjectData projectDataSet = new ProjectData();
			
			try
			{
				selectCommand.CommandText = @"SELECT
	PRU.PROJECT_ID,
	PRU.USER_ID,
	PRU.PROJECT_ROLE_ID,
	PRJ.NAME AS PROJECT_NAME,
	(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME,
	USR.USER_NAME,
	PRR.NAME AS PROJECT_ROLE_NAME
FROM
	TST_PROJECT PRJ INNER JOIN TST_PROJECT_USER PRU ON
		PRJ.PROJECT_ID = PRU.PROJECT_ID INNER JOIN TST_USER USR ON
		PRU.USER_ID = USR.USER_ID INNER JOIN TST_PROJECT_ROLE PRR ON
		PRU.PROJECT_ROLE_ID = PRR.PROJECT_ROLE_ID
WHERE
	PRU.PROJECT_ID = " + projectId.ToString() + @" AND
	PRU.USER_ID = " + userId.ToString() + @"
ORDER BY FULL_NAME";
				Fill(projectDataSet, "ProjectUser");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveUserMembershipById", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveUserMembershipById");
			return projectDataSet;
		}
				
		/// <summary>
		/// Returns the list of projects the user is a member of
		/// </summary>
		/// <param name="userId">The id of the required user</param>
		/// <returns>ProjectData dataset</returns>
		public ProjectData RetrieveForUser(int userId)
		{
			// Any project role counts. Unlike Retrieve, inactive projects are always excluded.
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveForUser");
			ProjectData projectDataSet = new ProjectData();
			
			try
			{
				selectCommand.CommandText = @"SELECT
	PRJ.PROJECT_ID,
	PRJ.NAME,
	PRJ.DESCRIPTION,
	PRJ.WEBSITE,
	PRJ.CREATION_DATE,
	PRJ.ACTIVE_YN
FROM
	TST_PROJECT PRJ INNER JOIN TST_PROJECT_USER PRU ON
		PRJ.PROJECT_ID = PRU.PROJECT_ID
WHERE
	PRU.USER_ID = " + userId.ToString() + @" AND
    PRJ.ACTIVE_YN = 'Y'
ORDER BY PRJ.NAME ASC";
				Fill(projectDataSet, "Project");
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveForUser", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveForUser");
			return projectDataSet;
		}

		/// <summary>
		/// Adds a new project entity
		/// </summary>
		/// <param name="name">The project name</param>
		/// <param name="description">The project description</param>
		/// <param name="website">The project website</param>
		/// <param name="active">Is the project active or not</param>
		/// <returns>ID of the newly created project</returns>
		public int Insert(
			string name,
			string description,
			string website,
			System.Boolean active
			)
		{
			// Creates the project, then seeds its owner membership, statuses, workflow,
			// transitions, transition roles, field states, incident types, priorities and
			// severities. CreationDate is taken from DateTime.Now, which is local time.
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");
			ProjectData projectDataSet = new ProjectData();

			try
			{
				//Convert the CLR booleans to a 'Y' or 'N'
				string activeYn = (active == true ? "Y" : "N");

				//Create a new row
				projectDataSet.Project.AddProjectRow(name, description, website, DateTime.Now, activeYn);

				//See if we need to set any null fields
				if (description == "")
				{
					// Row 0 is the only row, the one just added. An empty string is stored as a
					// database NULL instead of ''.
					projectDataSet.Project[0].SetDescriptionNull();
				}
				if (website == "")
				{
					projectDataSet.Project[0].SetWebsiteNull();
				}

				//Clear the arraylist in preparation for the insert
				Clear();

				//Next we need to define which fields we are inserting
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Website", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				// ProjectId is the key the insert fills in, and it is read back from row 0
				// afterwards. User 1 is then added with role 1 (ProjectRoleProjectOwner). That is
				// the user the delete and update methods below exclude with USER_ID <> 1, so this
				// owner membership cannot be removed or changed through them.
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Execute the statement
				Insert(projectDataSet, "Project");

                //Get the new project id.
			    int projectId = projectDataSet.Project[0].ProjectId;

			    //By default the 'SYSTEM ADMIN' user is the project owner.
                InsertUserMembership(1, projectId, 1);

                //Create the objects needed to populate the rest of the project
                Incident incidentObj = new Incident();
                // Statuses must exist before the workflow transitions, and transitions before
                // their roles, because each later call takes the ids returned by the earlier ones.
                Workflow workflowObj = new Workflow();

                //Insert a set of default incident statuses.
                int statusNewId = incidentObj.InsertIncidentStatus(projectId, "New", true, true, true);
                int statusOpenId = incidentObj.InsertIncidentStatus(projectId, "Open", true, false, true);
                int statusAssignedId = incidentObj.InsertIncidentStatus(projectId, "Assigned", true, false, true);
                int statusResolvedId = incidentObj.InsertIncidentStatus(projectId, "Resolved", false, false, true);
                int statusClosedId = incidentObj.InsertIncidentStatus(projectId, "Closed", false, false, true);
                int statusNotReproducibleId = incidentObj.InsertIncidentStatus(projectId, "Not Reproducible", false, false, true);
                int statusDuplicateId = incidentObj.InsertIncidentStatus(projectId, "Duplicate", false, false, true);
                int statusReopenId = incidentObj.InsertIncidentStatus(projectId, "Reopen", true, false, true);

                //Insert the default workflow.
                int workflowId = workflowObj.Insert(projectId, "Default Workflow", true, false, true);

                //Insert default transitions and their associated roles
                int transitionReviewIncidentNewToOpenId = workflowObj.InsertTransition(workflowId, statusNewId, statusOpenId, "Review Incident", false, false, false, false);
                // Only the transitions whose ids are kept in variables receive roles below. The
                // rest get no transition role here.
                int transitionAssignIncidentNewToAssignedId = workflowObj.InsertTransition(workflowId, statusNewId, statusAssignedId, "Assign Incident", false, false, false, true);
                int transitionAssignIncidentOpenToAssignedId = workflowObj.InsertTransition(workflowId, statusOpenId, statusAssignedId, "Assign Incident", false, false, false, true);

                workflowObj.InsertTransition(workflowId, statusOpenId, statusDuplicateId, "Duplicate Incident", false, true, false, false);

                workflowObj.InsertTransition(workflowId, statusAssignedId, statusResolvedId, "Resolve Incident", false, true, true, false);
                int transitionUnableToReproduceFromAssignedId = workflowObj.InsertTransition(workflowId, statusAssignedId, statusNotReproducibleId, "Unable to Reproduce", false, true, true, false);
                workflowObj.InsertTransition(workflowId, statusAssignedId, statusDuplicateId, "Duplicate Incident", false, true, false, false);

                int transitionCloseIncidentId = workflowObj.InsertTransition(workflowId, statusResolvedId, statusClosedId, "Close Incident", true, false, false, false);
                workflowObj.InsertTransition(workflowId, statusResolvedId, statusReopenId, "Reopen Incident", true, true, false, true);

                workflowObj.InsertTransition(workflowId, statusClosedId, statusReopenId, "Reopen Incident", true, true, false, true);
                workflowObj.InsertTransition(workflowId, statusNotReproducibleId, statusReopenId, "Reopen Incident", true, true, false, true);
                int transitionReOpenFromDuplicateId = workflowObj.InsertTransition(workflowId, statusDuplicateId, statusReopenId, "Reopen Incident", true, true, false, true);

                workflowObj.InsertTransition(workflowId, statusReopenId, statusAssignedId, "Assign Incident", false, true, false, true);
                workflowObj.InsertTransition(workflowId, statusReopenId, statusResolvedId, "Resolve Incident", false, true, true, false);
                workflowObj.InsertTransition(workflowId, statusReopenId, statusDuplicateId, "Duplicate Incident", false, true, false, false);
                int transitionUnableToReproduceFromReopenId = workflowObj.InsertTransition(workflowId, statusReopenId, statusNotReproducibleId, "Unable to Reproduce", false, true, true, false);

                //Now set the roles for the transitions

                //Allow owners and managers to review a new incident
                workflowObj.InsertTransitionRole(transitionReviewIncidentNewToOpenId, Project.ProjectRoleProjectOwner, Workflow.WorkflowTransitionRoleType.Execute);
                workflowObj.InsertTransitionRole(transitionReviewIncidentNewToOpenId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Execute);

                //Allow owners and managers to assign incidents
                workflowObj.InsertTransitionRole(transitionAssignIncidentNewToAssignedId, Project.ProjectRoleProjectOwner, Workflow.WorkflowTransitionRoleType.Execute);
                workflowObj.InsertTransitionRole(transitionAssignIncidentNewToAssignedId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Execute);

                workflowObj.InsertTransitionRole(transitionAssignIncidentOpenToAssignedId, Project.ProjectRoleProjectOwner, Workflow.WorkflowTransitionRoleType.Execute);
                workflowObj.InsertTransitionRole(transitionAssignIncidentOpenToAssignedId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Execute);

                //Allow owners and managers to close an incident
                workflowObj.InsertTransitionRole(transitionCloseIncidentId, Project.ProjectRoleProjectOwner, Workflow.WorkflowTransitionRoleType.Execute);
                workflowObj.InsertTransitionRole(transitionCloseIncidentId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Execute);

                //Allow owners and managers to reopen a duplicate incident
                workflowObj.InsertTransitionRole(transitionReOpenFromDuplicateId, Project.ProjectRoleProjectOwner, Workflow.WorkflowTransitionRoleType.Execute);
                workflowObj.InsertTransitionRole(transitionReOpenFromDuplicateId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Execute);

                //Notify managers when an incident is marked as not reproducible
                workflowObj.InsertTransitionRole(transitionUnableToReproduceFromAssignedId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Notify);
                workflowObj.InsertTransitionRole(transitionUnableToReproduceFromReopenId, Project.ProjectRoleManager, Workflow.WorkflowTransitionRoleType.Notify);

                //Insert the default field states
                //Workflow: Default Workflow

                //Step: New
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusNewId);
                // In every step, each field listed as Required is also listed as Active for that
                // same step. Keep that pairing when adding or removing fields.
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusNewId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusNewId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusNewId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusNewId);

                //Step: Open
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusOpenId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusOpenId);

                //Step: Assigned
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusAssignedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusAssignedId);

                //Step: Resolved
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 9, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Active, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusResolvedId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Required, statusResolvedId);

                //Step: Closed
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 9, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Active, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Required, statusClosedId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Required, statusClosedId);

                //Step: Not Reproducible
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 9, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Active, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusNotReproducibleId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Required, statusNotReproducibleId);

                //Step: Duplicate
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 9, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Active, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusDuplicateId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Required, statusDuplicateId);

                //Step: Reopen
                workflowObj.InsertFieldState(workflowId, 1, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 7, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 8, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 9, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 14, Workflow.WorkflowFieldStateType.Active, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 2, Workflow.WorkflowFieldStateType.Required, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 5, Workflow.WorkflowFieldStateType.Required, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 6, Workflow.WorkflowFieldStateType.Required, statusReopenId);
                workflowObj.InsertFieldState(workflowId, 12, Workflow.WorkflowFieldStateType.Required, statusReopenId);

                //Now add the incident types.
                incidentObj.InsertIncidentType(projectId, "Incident", workflowId, false, false, true, true);
                // All eight types share the single default workflow created above.
                incidentObj.InsertIncidentType(projectId, "Bug", workflowId, false, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Enhancement", workflowId, false, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Issue", workflowId, true, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Training", workflowId, false, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Limitation", workflowId, false, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Change Request", workflowId, false, false, false, true);
                incidentObj.InsertIncidentType(projectId, "Risk", workflowId, false, true, false, true);

                //Now add the priority levels
                incidentObj.InsertIncidentPriority(projectId, "1 - Critical", "f47457", true);
                // Priorities and severities use the same four names and colour strings, in the
                // same order.
                incidentObj.InsertIncidentPriority(projectId, "2 - High", "f29e56", true);
                incidentObj.InsertIncidentPriority(projectId, "3 - Medium", "f5d857", true);
                incidentObj.InsertIncidentPriority(projectId, "4 - Low", "f4f356", true);

                //Now add the severity levels
                incidentObj.InsertIncidentSeverity(projectId, "1 - Critical", "f47457", true);
                // Same names and colour strings as the priorities above.
                incidentObj.InsertIncidentSeverity(projectId, "2 - High", "f29e56", true);
                incidentObj.InsertIncidentSeverity(projectId, "3 - Medium", "f5d857", true);
                incidentObj.InsertIncidentSeverity(projectId, "4 - Low", "f4f356", true);

				// This is inside the try because the return is there; nothing after the catch runs
				// on success.
				Logger.LogExitingEvent(CLASS_NAME + "Insert");

                return projectId;
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}
		}

		/// <summary>
		/// Adds a new project-to-user membership
		/// </summary>
		/// <param name="userId">The user id of the member</param>
		/// <param name="projectId">The project the user is member of</param>
		/// <param name="projectRoleId">The project role that the user is a member of</param>
		public void InsertUserMembership(
			int userId,
			int projectId,
			int projectRoleId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertUserMembership");
			ProjectData projectDataSet = new ProjectData();

			try
			{
				// The four empty strings fill the row's remaining columns. Only the three
				// properties registered below are written.
				projectDataSet.ProjectUser.AddProjectUserRow(projectId, userId, projectRoleId, "", "", "", "");
				
				//Clear the arraylist in preparation for the insert
				Clear();
				
				//Next we need to define which fields we are inserting
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ProjectRoleId", DataAccessProperty.DataAccessPropertyType.InsertData));

				//Execute the statement
				Insert(projectDataSet, "ProjectUser");
			}
			catch(OleDbException exception)
			{
				// Only an OleDbException with this ErrorCode becomes
				// ProjectDuplicateMembershipRecordException; other OleDbExceptions are rethrown
				// from here. An exception thrown inside this catch does not reach the general
				// catch below, so neither path is logged.
				if (exception.ErrorCode == -2147217873)
				{
					throw new ProjectDuplicateMembershipRecordException("That project membership row already exists!");
				}
				
				//Otherwise rethrow the exception
				throw exception;
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "InsertUserMembership", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "InsertUserMembership");
		}
		
		/// <summary>
		/// Deletes an existing project-to-user membership
		/// </summary>
		/// <param name="projectDataSet">The dataset that contains the project/user membership to delete</param>
		public void DeleteUserMembership(ProjectData projectDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteUserMembership");

			try
			{
				//Clear the arraylist in preparation for the delete
				Clear();

				//Next we need to define which fields we are deleting
				PropertyItems.Add(new DataAccessProperty("ProjectRoleId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				// Rows for user 1 are excluded, so that membership stays in place even when its
				// keys match.
				DeleteAdditionalConstraints = "AND USER_ID <> " + 1;	//Not the default System Admin user!

				//Execute the statement
				Delete(projectDataSet, "ProjectUser");
			}
			catch(DBConcurrencyException exception)
			{
				exception = exception;	//To prevent exception when project member does not exist
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "DeleteUserMembership", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "DeleteUserMembership");
		}
		
		/// <summary>
		/// Deletes an existing project-to-user membership
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="projectId">The id of the project</param>
		public void DeleteUserMembership(int userId, int projectId)
		{
			// The USER_ID <> 1 condition means a request to remove user 1 deletes no rows.
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteUserMembership");

			try
			{
				//Define the delete statement
                string sqlCommand = "DELETE FROM TST_PROJECT_USER WHERE PROJECT_ID = " + projectId.ToString()
					+ " AND USER_ID = " + userId.ToString() + " AND USER_ID <> " + 1;	//Not the default System Admin user!

				//Execute the statement
                ExecuteNonQuery(sqlCommand);
			}
			catch(DBConcurrencyException exception)
			{
				// A DBConcurrencyException ends here without logging, and the method returns
				// normally.
				exception = exception;	//To prevent exception when project member does not exist
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "DeleteUserMembership", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "DeleteUserMembership");
		}		
		
		/// <summary>
		/// Synchronizes updates made to a projectDataSet with the database
		/// </summary>
		/// <seealso cref="DataSet"/>
		/// <param name="projectDataSet">A dataset containing updates to project and project-to-user membership</param>
		public void Update(ProjectData projectDataSet)
		{
			// Project rows are written before ProjectUser rows from the same dataset.
			// PropertyItems is shared by both calls, so Clear runs between them and each call
			// carries only its own property list.
			Logger.LogEnteringEvent(CLASS_NAME + "Update");

			try
			{
				//Update the project table first
				//Clear the arraylist in preparation for the update
				Clear();

				//Next we need to define which fields we are updating
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("Website", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				//Execute the statement
				Update(projectDataSet, "Project");

				//Clear the arraylist in preparation for the next update
				Clear();

				//Next we need to define which fields we are updating
				PropertyItems.Add(new DataAccessProperty("ProjectRoleId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				// Same exclusion as the deletes: membership rows for user 1 are not updated.
				UpdateAdditionalConstraints = "AND USER_ID <> " + 1;	//Not the default System Admin user!

				//Execute the statement
				try
				{
					// Only the ProjectUser update swallows DBConcurrencyException. A concurrency
					// failure on the Project table reaches the outer catch, where it is logged and
					// rethrown.
					Update(projectDataSet, "ProjectUser");
				}
				catch(DBConcurrencyException exception)
				{
					exception = exception;	//To prevent exception when project member does not exist
				}
			}
			catch(DBConcurrencyException exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Logger.Flush();

				//Pass the exception through
				throw exception;
			}
			catch(Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Logger.Flush();
				
				//Pass the exception through
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Update");
		}
	}
}
