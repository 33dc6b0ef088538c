using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Summary description for Release.
	/// </summary>
	public class Release : Branonor.ElsaLix.Business.DataAccess
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.Release::";

		public Release()
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "Release");

			// These mappings are what CreateFiltersClause uses to turn dataset column names into
			// database columns.
			PopulateTableAndColumnMappings("http://www.acme.example/ElsaLix/DataSets/ReleaseDataSet.xsd");

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "Release");
		}

		/// <summary>
		/// Creates the filters clause
		/// </summary>
		/// <param name="filters">The filters</param>
		/// <returns>The clause, or blank if none</returns>
		protected string CreateFiltersClause(Hashtable filters)
		{
			//First we add in a filter clause, if there is one
			string filtersClause = "";
			// A null table gives an empty string. Every clause built here starts with "AND", so
			// callers must put a condition in front of it, as the "1=1 " prefix in
			// RetrieveByProjectId does.
			if (filters != null)
			{
				ReleaseData tempData = new ReleaseData();
				IDictionaryEnumerator filtersEnum = filters.GetEnumerator();
				while (filtersEnum.MoveNext())
				{
					//Get the filter column and value
					string key = filtersEnum.Key.ToString();
					object filterValue = filtersEnum.Value;

					//Lookup the equivalent real column from the mapping
					string columnName = "";
					// Filter keys are dataset column names. The mapping translates each one into
					// its database column.
					DataColumnMapping columnMapping = this.dataAdapter.TableMappings["Release"].ColumnMappings.GetByDataSetColumn(key);
					if (columnMapping != null)
					{
						columnName = columnMapping.SourceColumn;
					}

					// Only an exact ArrayList gives an IN list, and each entry is quoted as text.
					// For example, 3 and 5 become IN ('3', '5').
					if (filterValue.GetType() == typeof(System.Collections.ArrayList))
					{
						//Multiple values for a filter means 'IN (...)' clause
						System.Collections.ArrayList filterValues = (System.Collections.ArrayList)filterValue;
						string sqlStatement = "";
						for (int i = 0; i < filterValues.Count; i++)
						{
							if (i == 0)
							{
								sqlStatement = "'" + SqlEncode(filterValues[i].ToString()) + "'";
							}
							else
							{
								sqlStatement += ", '" + SqlEncode(filterValues[i].ToString()) + "'";
							}
						}

						filtersClause += "AND REL." + columnName + " IN (" + sqlStatement + ") ";
					}
					else
					{
						//Depends on the type of the field
						if (tempData.Release.Columns[key].DataType == typeof(System.String))
						{
							//Use a 'LIKE' clause for matching text fields only
							filtersClause += "AND REL." + columnName + " LIKE '%" + SqlEncode((string)filterValue) + "%' ";
						}
						// The type checks are separate ifs, not else-ifs. A column of any other
						// type adds no condition.
						if (tempData.Release.Columns[key].DataType == typeof(System.Int32))
						{
							//Use a numeric match for the numeric and ID fields
							filtersClause += "AND REL." + columnName + " = '" + SqlEncode(filterValue.ToString()) + "' ";
						}
						if (tempData.Release.Columns[key].DataType == typeof(System.DateTime))
						{
							//Use a date match for the date fields
							DateTime filterDate = DateTime.Parse(filterValue.ToString());
							// Casting to float, flooring and casting back drops the time of day,
							// so a row matches on any time during the filter's date.
							filtersClause += "AND CAST(FLOOR(CAST(REL." + columnName + " AS FLOAT))AS DATETIME) = " + CultureInvariantDateTime(filterDate) + " ";
						}
					}
				}
			}

			return filtersClause;
		}

		/// <summary>
		/// customFilterSort is appended verbatim after "AND", so it must begin with a complete
		/// condition and may end with its own ORDER BY. The inner join leaves out releases whose
		/// creator has no user row. Entry, exit and error events are logged under the RetrieveById
		/// name.
		/// </summary>
		protected ReleaseData Retrieve(int projectId, string customFilterSort)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");

			ReleaseData releaseDataSet = new ReleaseData();
			// When MIDDLE_INITIAL is null, ISNULL gives '' and RTRIM drops the trailing space, so
			// "Ann " plus "Lee" reads "Ann Lee".
			try
			{
				//Set the select command
				this.selectCommand.CommandText = "SELECT" +
					"	REL.RELEASE_ID, REL.CREATOR_ID, REL.PROJECT_ID, REL.NAME, REL.DESCRIPTION, REL.VERSION_NUMBER, REL.CREATION_DATE, REL.POSITION, " +
					"		REL.ACTIVE_YN, (RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS CREATOR_NAME, " +
					"(REL.VERSION_NUMBER + ' - ' + REL.NAME) AS FULL_NAME " +
					"FROM" +
					"	TST_RELEASE REL INNER JOIN TST_USER USR ON" +
					"		REL.CREATOR_ID = USR.USER_ID " +
					"WHERE" +
					"	REL.PROJECT_ID = " + projectId.ToString() +
					" AND " + customFilterSort;

				//Run the query and fill the dataset
				Fill(releaseDataSet, "Release");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");

			return releaseDataSet;
		}

		/// <summary>
		/// This function retrieves a release by the releaseId
		/// </summary>
		/// <param name="releaseId">The id of the release</param>
		/// <returns>A release dataset with the release populated</returns>
		public ReleaseData RetrieveById(int releaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");

			// FULL_NAME is not selected here, so it is not filled in the returned row. An unknown
			// id returns an empty table.
			ReleaseData releaseDataSet = new ReleaseData();
			try
			{
				//Set the select command
				this.selectCommand.CommandText = "SELECT" +
					"	REL.RELEASE_ID, REL.CREATOR_ID, REL.PROJECT_ID, REL.NAME, REL.DESCRIPTION, REL.VERSION_NUMBER, REL.CREATION_DATE, REL.POSITION, REL.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS CREATOR_NAME " +
					"FROM" +
					"	TST_RELEASE REL INNER JOIN TST_USER USR ON" +
					"		REL.CREATOR_ID = USR.USER_ID " +
					"WHERE" +
					"	REL.RELEASE_ID = " + releaseId.ToString();

				//Run the query and fill the dataset
				Fill(releaseDataSet, "Release");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");

			return releaseDataSet;
		}

		/// <summary>
		/// Returns project releases not yet mapped to the test case, ordered by list position.
		/// </summary>
		public ReleaseData RetrieveAvailableByTestCaseId(int projectId, int testCaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId");

			ReleaseData releaseDataSet;
			try
			{
				releaseDataSet = Retrieve(projectId, "REL.RELEASE_ID NOT IN (SELECT RELEASE_ID FROM TST_RELEASE_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId.ToString() + ") ORDER BY POSITION ASC");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveAvailableByTestCaseId");

			return releaseDataSet;
		}

		/// <summary>
		/// Returns releases already mapped to the test case, ordered by name rather than by
		/// position.
		/// </summary>
		public ReleaseData RetrieveMappedByTestCaseId(int projectId, int testCaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveMappedByTestCaseId");

			ReleaseData releaseDataSet;
			try
			{
				releaseDataSet = Retrieve(projectId, "REL.RELEASE_ID IN (SELECT RELEASE_ID FROM TST_RELEASE_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId.ToString() + ") ORDER BY REL.NAME ASC");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveMappedByTestCaseId", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveMappedByTestCaseId");

			return releaseDataSet;
		}

		/// <summary>
		/// Inserts a new release into the list. This is primarily for testing purposes
		/// only since releases don't really have an insert method
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="creatorId">The id of the creator of the release</param>
		/// <param name="name">The name of the release</param>
		/// <param name="description">The description of the release</param>
		/// <param name="versionNumber">The version number of the release</param>
		/// <param name="position">The position of the release</param>
		/// <param name="active">Is the release active?</param>
		/// <returns>The new id of the release</returns>
		public int Insert(int projectId, int creatorId, string name, string description, string versionNumber, int position, bool active)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");

			int releaseId = -1;
			try
			{
				//We need to get the current size of the list and set the position appropriately
				ReleaseData releaseDataSet = RetrieveByProjectId(projectId, false);

				// -1 means append. With 4 existing releases the new one gets position 5.
				if (position == -1)
				{
					position = releaseDataSet.Release.Count + 1;
				}

				//Account for boolean value
				string activeYn = (active) ? "Y" : "N";

				//Now add the data row to the release table
				ReleaseData.ReleaseRow releaseRow = releaseDataSet.Release.AddReleaseRow(
					creatorId,
					projectId,
					position,
					name,
					description,
					versionNumber,
					DateTime.Now,
					activeYn,
					"",
					""
					);

				//Need to account for the nullable fields
				if (description == "")
				{
					// An empty description is stored as NULL rather than as an empty string.
					releaseRow.SetDescriptionNull();
				}

				//Need to set up the insert statement and mapping
				Clear();
				PropertyItems.Add(new DataAccessProperty("CreatorId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("VersionNumber", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("CreationDate", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				// ReleaseId is the key that is read back into releaseRow after the insert.
				PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Do the save
				Insert(releaseDataSet, "Release");

				//Now we need to get the release id from this save
				releaseId = releaseRow.ReleaseId;

				//If we have successfully inserted the new record, update the positions of any items that need to be moved down to account for the new item
				//All release rows except this one that have a position greater than or equal to the inserted one need to be incremented by one
				foreach (ReleaseData.ReleaseRow tempReleaseRow in releaseDataSet.Release.Rows)
				{
					//Only for valid ones
					if (tempReleaseRow.Position >= position && tempReleaseRow.ReleaseId != releaseId)
					{
						// The new row is in this dataset too, so its id is excluded. For example,
						// inserting at 2 into 1, 2, 3 shifts the old 2 and 3 to 3 and 4.
						tempReleaseRow.Position++;
					}
				}
				// This must run after Insert, because it replaces the property list with Position
				// and ReleaseId only.
				this.UpdatePositionalData(releaseDataSet);
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "Insert");

			return releaseId;
		}

		/// <summary>
		/// Deletes a release from the list
		/// </summary>
		/// <param name="projectId">The project id</param>
		/// <param name="releaseId">The id of the release to be deleted</param>
		/// <remarks>
		/// Has to do a cascade delete on table TST_RELEASE_TEST_CASE and
		/// also has to re-calculate the positional data
		/// </remarks>
		public void Delete(int projectId, int releaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "Delete");

			try
			{
				//Since releases may have dependencies on them that we cannot fully track
				//we just nullify them to have the minimal amount of corruption afterwards
				ReleaseData releaseDataSet = RetrieveByProjectId(projectId, false);
				// Rows arrive in position order, so every row after the deleted one moves up by
				// one. For example, deleting position 2 of 1..4 turns 3 and 4 into 2 and 3. The
				// deleted row keeps its position until it is removed. An id that is not found
				// changes no position.
				bool foundNeedingLabel = false;
				foreach (ReleaseData.ReleaseRow removingReleaseRow in releaseDataSet.Release.Rows)
				{
					//All release rows after the one being deleted need to be decremented by one
					if (foundNeedingLabel)
					{
						removingReleaseRow.Position--;
					}

					//Now check for the triggering one
					if (removingReleaseRow.ReleaseId == releaseId)
					{
						foundNeedingLabel = true;
					}
				}
				this.UpdatePositionalData(releaseDataSet);

				// Incidents, requirements and test runs keep their rows; only their link to this
				// release is set to NULL.
				string deleteStatement = "UPDATE TST_INCIDENT SET DETECTED_RELEASE_ID = NULL WHERE DETECTED_RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				deleteStatement = "UPDATE TST_INCIDENT SET RESOLVED_RELEASE_ID = NULL WHERE RESOLVED_RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				deleteStatement = "UPDATE TST_INCIDENT SET VERIFIED_RELEASE_ID = NULL WHERE VERIFIED_RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				deleteStatement = "UPDATE TST_REQUIREMENT SET RELEASE_ID = NULL WHERE RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				deleteStatement = "UPDATE TST_TEST_RUN SET RELEASE_ID = NULL WHERE RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				//Delete any mapped test cases
				deleteStatement = "DELETE FROM TST_RELEASE_TEST_CASE WHERE RELEASE_ID = " + releaseId.ToString();
				this.ExecuteNonQuery(deleteStatement);

				//Next delete all attachments
				Attachment attachmentAccess = new Attachment();
				attachmentAccess.DeleteByArtifactId(releaseId, ArtifactType.Release);

				//Then all of any custom properties
				CustomProperty customPropertyAccess = new CustomProperty();
				customPropertyAccess.DeleteByArtifactId(releaseId, ArtifactType.Release);

				//Now delete the release itself
				deleteStatement = "DELETE FROM TST_RELEASE WHERE RELEASE_ID = " + releaseId.ToString();
				// The release row is deleted last, after every record that refers to it has been
				// cleared or removed.
				this.ExecuteNonQuery(deleteStatement);

			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Delete", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "Delete");
		}

		/// <summary>
		/// Saves a new or updated rlease to the database
		/// </summary>
		/// <param name="releaseDataSet">The release dataset to update</param>
		public void Update(ReleaseData releaseDataSet, int userId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "Update");

			try
			{
				//Set the insert/update/delete commands
				Clear();
				// Position, ProjectId and CreationDate are not written here. Order changes go
				// through UpdatePositionalData.
				PropertyItems.Add(new DataAccessProperty("CreatorId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("Description", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("VersionNumber", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				//Do the save
				Update(releaseDataSet, "Release", ArtifactType.Release, userId);
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "Update");
		}

		/// <summary>
		/// This function updates just the positional information in the release
		/// table. You can safely update all the rows of a cached DataSet, and then
		/// call this function
		/// </summary>
		/// <param name="releaseDataSet">The complete release dataset</param>
		protected void UpdatePositionalData(ReleaseData releaseDataSet)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "UpdatePositionalData");

			try
			{
				//Set the insert/update/delete commands
				Clear();
				// Only Position is written, keyed by ReleaseId, so other edits held in the rows
				// are not saved by this call.
				PropertyItems.Add(new DataAccessProperty("Position", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				//Do the save
				Update(releaseDataSet, "Release");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "UpdatePositionalData", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "UpdatePositionalData");
		}

		/// <summary>
		/// Moves a release down the list
		/// </summary>
		/// <param name="releaseId">The release id to move</param>
		public void MoveDown(int projectId, int releaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "MoveDown");

			try
			{
				//Get the full release list
				ReleaseData releaseDataSet = RetrieveByProjectId(projectId, false);
				// Positions are expected to run 1..Count without gaps, because the bottom check
				// compares against Count. If the id is not in the list, positions are saved
				// unchanged.
				if (releaseDataSet.Release.Count == 0)
				{
					//Error - cannot move a release in a project with no releases
					throw new System.SystemException("The passed in project doesn't have any releases!");
				}

				//Loop through from the beginning to the end. If we find an release that
				//matches the one we're moving we remember its position and set it to the
				//next one's position. Then if we find the next one, we set it to the saved
				//position. This accomplishes the move-down
				int tempPostion = -1;
				// Rows are in position order, so the row visited after the moved one is the one
				// below it. For example, moving 2 of 4 sets it to 3 and sets the old 3 to 2.
				for (int counter=0; counter<releaseDataSet.Release.Count;counter++)
				{
					// This check comes before the id match so that the swap lands on the following
					// row, not on the moved row itself.
					if (tempPostion != -1)
					{
						//We know that we need to swap this release's position with the saved one
						releaseDataSet.Release[counter].Position = tempPostion;
						tempPostion = -1;
					}

					if (releaseDataSet.Release[counter].ReleaseId == releaseId)
					{
						//Save the position so we can use it later and swap it
						tempPostion = releaseDataSet.Release[counter].Position;

						//If it's the last [i.e. already bottom] throw an exception
						if (tempPostion == releaseDataSet.Release.Count)
						{
							//Custom exception 'cannot move below bottom limit'
							throw new ReleaseMovingException("Cannot move position below bottom of release list");
						}

						//Now update the position
						releaseDataSet.Release[counter].Position = tempPostion + 1;
					}
				}

				//Re-save the whole re-ordered dataset
				UpdatePositionalData(releaseDataSet);
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "MoveDown", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "MoveDown");
		}

		/// <summary>
		/// Moves a release up the list
		/// </summary>
		/// <param name="releaseId">The release id to move</param>
		public void MoveUp(int projectId, int releaseId)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "MoveUp");

			try
			{
				//Get the full release list
				ReleaseData releaseDataSet = RetrieveByProjectId(projectId, false);
				if (releaseDataSet.Release.Count == 0)
				{
					//Error - cannot move a release in a project with no releases
					throw new System.SystemException("The passed in project doesn't have any releases!");
				}

				//Loop through from the end to the beginning. If we find an release that
				//matches the one we're moving we remember its position and set it to the
				//one above's position. Then if we find the one above, we set it to the saved
				//position. This accomplishes the move-up
				int tempPostion = -1;
				// Walking backwards makes the next row visited the one above. For example, moving
				// 3 sets it to 2 and sets the old 2 to 3. Position 1 is treated as the top.
				for (int counter=releaseDataSet.Release.Count -1; counter >= 0; counter--)
				{
					if (tempPostion != -1)
					{
						//We know that we need to swap this release's position with the saved one
						releaseDataSet.Release[counter].Position = tempPostion;
						tempPostion = -1;
					}

					if (releaseDataSet.Release[counter].ReleaseId == releaseId)
					{
						//Save the position so we can use it later and swap it
						tempPostion = releaseDataSet.Release[counter].Position;

						//If it's the first [i.e. already top] throw an exception
						if (tempPostion == 1)
						{
							//Custom exception 'cannot move above top limit'
							throw new ReleaseMovingException("Cannot move position above top of release list");
						}

						//Now update the position
						releaseDataSet.Release[counter].Position = tempPostion - 1;
					}
				}

				//Re-save the whole re-ordered dataset
				UpdatePositionalData(releaseDataSet);
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "MoveUp", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "MoveUp");
		}

		/// <summary>
		/// Adds a release to the left-hand coverage list from the right-hand
		/// </summary>
		/// <param name="releaseId">The release id to move</param>
		/// <param name="sourceDataSet">The dataset the release is taken from</param>
		/// <param name="destDataSet">The dataset the release is added to</param>
		public void AddCoverage(int releaseId, ReleaseData sourceDataSet, ReleaseData destDataSet)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "AddCoverage");

			try
			{
				//Get the key data row from the source
				ReleaseData.ReleaseRow sourceRow = sourceDataSet.Release.FindByReleaseId(releaseId);
				// A release id that is not in the source leaves both datasets unchanged.
				if (sourceRow != null)
				{
					//We need to create a new row and copy the data across one-by-one
					ReleaseData.ReleaseRow destRow = destDataSet.Release.NewReleaseRow();
					// Values are copied by column index, so both datasets must share the Release
					// schema.
					for (int i = 0; i < sourceRow.ItemArray.Length; i++)
					{
						destRow[i] = sourceRow[i];
					}

					//We add at the end of the list
					destDataSet.Release.AddReleaseRow(destRow);

					//Now we have to delete the original
					sourceRow.Delete();
				}
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "AddCoverage", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "AddCoverage");
		}

		/// <summary>
		/// Removes a release from the left-hand coverage list and adds it to the right-hand list
		/// in the correct position
		/// </summary>
		/// <param name="releaseId">The release id to move</param>
		/// <param name="sourceDataSet">The dataset the release is taken from</param>
		/// <param name="destDataSet">The dataset whose position we need to find</param>
		public void RemoveCoverage(int releaseId, ReleaseData sourceDataSet, ReleaseData destDataSet)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RemoveCoverage");

			try
			{
				//Get the key data row from the source
				ReleaseData.ReleaseRow sourceRow = sourceDataSet.Release.FindByReleaseId(releaseId);
				if (sourceRow != null)
				{
					//We need to create a new row and copy the data across one-by-one
					ReleaseData.ReleaseRow destRow = destDataSet.Release.NewReleaseRow();
					for (int i = 0; i < sourceRow.ItemArray.Length; i++)
					{
						destRow[i] = sourceRow[i];
					}

					//We find the first valid row after where we want to insert this item
					int insertPos = -1;
					// Rows marked deleted are skipped. The first live row with a larger Position
					// is the insertion point, which keeps the list in position order. For example,
					// position 3 goes before 5 in 1, 2, 5. The index counts deleted rows too,
					// matching what InsertAt expects.
					for (int i = 0; i < destDataSet.Release.Rows.Count; i++)
					{
						DataRow tempRow = destDataSet.Release[i];
						if (tempRow.RowState != DataRowState.Deleted)
						{
							// The insertPos check keeps the first match; later larger positions
							// must not overwrite it.
							if (insertPos == -1 && destDataSet.Release[i].Position > destRow.Position)
							{
								insertPos = i;
							}
						}
					}

					if (insertPos == -1)
					{
						//We simply add to the end
						destDataSet.Release.AddReleaseRow(destRow);
					}
					else
					{
						//We have to insert
						destDataSet.Release.Rows.InsertAt(destRow, insertPos);
					}

					//Now we have to delete the original
					sourceRow.Delete();
				}
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "RemoveCoverage", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RemoveCoverage");
		}

		/// <summary>
		/// Saves a release to the coverage list for a specific test case
		/// </summary>
		/// <param name="projectId">The current project id</param>
		/// <param name="testCaseId">The id of the test case</param>
		/// <param name="releaseDataSet">The release dataset to update</param>
		public void SaveTestCoverage(int projectId, int testCaseId, ReleaseData releaseDataSet)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "SaveTestCoverage");

			// Both commands pair a row's ReleaseId with this testCaseId. Added rows become
			// mappings and rows marked deleted remove mappings, so the deleted rows must remain in
			// the dataset until this save.
			try
			{
				//Set the insert/update/delete commands
				Clear();

				//We have to hard code in the test case id into the INSERT command to get around
				//The problem with not having an explicit valuetype parameter
				InsertCustomCommand = "INSERT INTO TST_RELEASE_TEST_CASE (RELEASE_ID, TEST_CASE_ID) VALUES (?, " + testCaseId.ToString() + ")";
				PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.InsertData));

				//We have to hard code in the test case id into the DELETE command to get around
				//The problem with not having an explicit valuetype parameter
				DeleteCustomCommand = "DELETE FROM TST_RELEASE_TEST_CASE WHERE TEST_CASE_ID = " + testCaseId.ToString() + " AND RELEASE_ID = ?";
				PropertyItems.Add(new DataAccessProperty("ReleaseId", DataAccessProperty.DataAccessPropertyType.DeleteKey));

				//Do the save
				Save(releaseDataSet, "Release");
			}
			catch (Exception exception)
			{
				//Log the exception
				Logger.LogErrorEvent(CLASS_NAME + "SaveTestCoverage", exception);
				Logger.Flush();

				//Pass on the exception
				throw;
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "SaveTestCoverage");
		}

		/// <summary>
		/// Returns all releases
		/// </summary>
		/// <returns>Dataset</returns>
		public ReleaseData RetrieveByProjectId(int projectId, Hashtable filters)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByProjectId");

			//Create the filtering clauses
			string filtersClause = CreateFiltersClause(filters);

			// "1=1" gives the AND clauses something to follow. With no filters, every release in
			// the project is returned.
			ReleaseData releaseDataSet = this.Retrieve(projectId, "1=1 " + filtersClause + " ORDER BY REL.POSITION");

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByProjectId");

			return releaseDataSet;
		}
		public ReleaseData RetrieveByProjectId(int projectId, bool activeOnly)
		{
			//Log the fact that we're entering this function
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByProjectId");

			ReleaseData incidentDataSet;

			// Inactive releases are excluded only when activeOnly is true; both branches order by
			// position.
			if (activeOnly)
			{
				incidentDataSet = this.Retrieve(projectId, "REL.ACTIVE_YN = 'Y' ORDER BY REL.POSITION");
			}
			else
			{
				incidentDataSet = this.Retrieve(projectId, "1=1 ORDER BY REL.POSITION");
			}

			//Log the fact that we're exiting this function
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByProjectId");

			return incidentDataSet;
		}
	}
}
