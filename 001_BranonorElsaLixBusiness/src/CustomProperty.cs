using System;
using System.Data;
using System.Data.OleDb;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Contains all functions that relate to accessing information about custom properties
	/// </summary>
	/// <remarks>
	/// Inherits from the DataAccess object
	/// </remarks>
	public class CustomProperty : DataAccess
	{
		#region Class Constructor

		/// <summary>
		/// Prefix for every log entry written by this class.
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.CustomProperty::";

		/// <summary>
		/// Constructor
		/// </summary>
		public CustomProperty()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "CustomProperty");
			// Table and column mappings must be loaded before any Fill or Save, and
			// GetPropertyName and GetColumnName read them.
			PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/CustomPropertyDataSet.xsd");
			Logger.LogExitingEvent(CLASS_NAME + "CustomProperty");

		}
		#endregion

		#region Public Constants

		//Define the custom property types
		public enum CustomPropertyType
		{
			/// <summary>
			/// These numbers are compared with CUSTOM_PROPERTY_TYPE_ID in the database, so they
			/// must not be renumbered.
			/// </summary>
			Text = 1,
			List = 2
		}
			
		#endregion

		#region Business Functions (public)

		/// <summary>
		/// Retrieves the current list of custom properties for a project+artifact type
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <param name="returnEmptyRows">Should we return empty rows for any property without aliases</param>
		/// <returns>DataSet containing the custom property alias data</returns>
		/// <exception cref="ApplicationException">Thrown if there are any problems</exception>
		public CustomPropertyData RetrieveProjectCustomProperties(int projectId, DataAccess.ArtifactType artifactType, bool returnEmptyRows)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveProjectCustomProperties");

			CustomPropertyData customPropertyDataSet = new CustomPropertyData();

			// With returnEmptyRows, the RIGHT JOIN gives one row for every custom property, even
			// one without an alias for this project. The missing PROJECT_ID and ARTIFACT_TYPE_ID
			// are filled from the arguments, and ALIAS becomes ''. The project and type filter
			// sits inside the derived table, not in a WHERE, because a WHERE on PCP would drop the
			// unmatched outer rows. Without the flag, only properties that have an alias row are
			// returned. Both forms are ordered by custom property id.
			try
			{
				//Populate the dataset. What gets returned depends on the returnEmptyRows flag
				if (returnEmptyRows)
				{
					//Return a dataset with empty rows for properties missing aliases
					selectCommand.CommandText = "SELECT" +
						"		CPR.CUSTOM_PROPERTY_ID, " + projectId + " AS PROJECT_ID, " + artifactType.GetHashCode() + " AS ARTIFACT_TYPE_ID, " +
						"		ISNULL(PCP.ALIAS, '') AS ALIAS, " +
						"		CPR.NAME AS CUSTOM_PROPERTY_NAME, CPR.CUSTOM_PROPERTY_TYPE_ID, CPT.NAME AS CUSTOM_PROPERTY_TYPE_NAME " +
						"FROM" +
						"		(SELECT * FROM TST_PROJECT_CUSTOM_PROPERTY WHERE PROJECT_ID = " + projectId + " AND ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() + ") PCP " +
						"		RIGHT JOIN TST_CUSTOM_PROPERTY CPR ON" +
						"			PCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
						"		INNER JOIN TST_CUSTOM_PROPERTY_TYPE CPT ON" +
						"			CPR.CUSTOM_PROPERTY_TYPE_ID = CPT.CUSTOM_PROPERTY_TYPE_ID " +
						"ORDER BY" +
						"	CPR.CUSTOM_PROPERTY_ID ASC";
				}
				else
				{
					//Return a dataset without empty rows
					selectCommand.CommandText = "SELECT" +
						"		PCP.CUSTOM_PROPERTY_ID, PCP.PROJECT_ID, PCP.ARTIFACT_TYPE_ID, PCP.ALIAS, " +
						"		CPR.NAME AS CUSTOM_PROPERTY_NAME, CPR.CUSTOM_PROPERTY_TYPE_ID, CPT.NAME AS CUSTOM_PROPERTY_TYPE_NAME " +
						"FROM" +
						"		TST_PROJECT_CUSTOM_PROPERTY PCP " +
						"		INNER JOIN TST_CUSTOM_PROPERTY CPR ON" +
						"			PCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
						"		INNER JOIN TST_CUSTOM_PROPERTY_TYPE CPT ON" +
						"			CPR.CUSTOM_PROPERTY_TYPE_ID = CPT.CUSTOM_PROPERTY_TYPE_ID " +
						"WHERE" +
						"		PCP.PROJECT_ID = " + projectId + " AND" +
						"		PCP.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() +
						" ORDER BY" +
						"	PCP.CUSTOM_PROPERTY_ID ASC";
				}
				
				//Execute the command
				this.Fill(customPropertyDataSet, "ProjectCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveProjectCustomProperties", exception);
				Logger.Flush();
				// The log is flushed before rethrowing, so the error is written even if the caller
				// stops the process.
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectCustomProperties");
			return customPropertyDataSet;
		}

		/// <summary>
		/// Retrieves the current values of an artifact's custom properties
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="artifactId">The id of the artifact</param>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <returns>DataSet containing the custom property data</returns>
		/// <exception cref="ApplicationException">Thrown if there are any problems</exception>
		public CustomPropertyData RetrieveByArtifactId(int projectId, int artifactId, DataAccess.ArtifactType artifactType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByArtifactId");

			CustomPropertyData customPropertyDataSet = new CustomPropertyData();

			// Three tables are filled into one dataset: this artifact's stored values, the
			// project's aliased properties, and only the active pick-list values. The artifact row
			// is matched by artifact id and type alone, so projectId only narrows the alias and
			// value queries. An artifact with no stored values yields an empty
			// ArtifactCustomProperty table, not an error.
			try
			{
				//Retrieve the current artifact properties

				//Populate the dataset
				selectCommand.CommandText = "SELECT" +
					"		ACP.ARTIFACT_ID, ACP.ARTIFACT_TYPE_ID, ACP.PROJECT_ID, " +
					"			ACP.TEXT_01, ACP.TEXT_02, ACP.TEXT_03, ACP.TEXT_04, ACP.TEXT_05, ACP.TEXT_06, ACP.TEXT_07, ACP.TEXT_08, ACP.TEXT_09, ACP.TEXT_10, " +
					"			ACP.LIST_01, ACP.LIST_02, ACP.LIST_03, ACP.LIST_04, ACP.LIST_05, ACP.LIST_06, ACP.LIST_07, ACP.LIST_08, ACP.LIST_09, ACP.LIST_10 " +
					"FROM" +
					"		TST_ARTIFACT_CUSTOM_PROPERTY ACP " +
					"WHERE" +
					"		ACP.ARTIFACT_ID = " + artifactId + " AND" +
					"		ACP.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() + " " +
					" ";

				//Execute the command
				this.Fill(customPropertyDataSet, "ArtifactCustomProperty");

				//Retrieve the current project custom properties
				selectCommand.CommandText = "SELECT" +
					"		PCP.CUSTOM_PROPERTY_ID, PCP.PROJECT_ID, PCP.ARTIFACT_TYPE_ID, PCP.ALIAS, " +
					"		CPR.NAME AS CUSTOM_PROPERTY_NAME, CPR.CUSTOM_PROPERTY_TYPE_ID, CPT.NAME AS CUSTOM_PROPERTY_TYPE_NAME " +
					"FROM" +
					"		TST_PROJECT_CUSTOM_PROPERTY PCP " +
					"		INNER JOIN TST_CUSTOM_PROPERTY CPR ON" +
					"			PCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
					"		INNER JOIN TST_CUSTOM_PROPERTY_TYPE CPT ON" +
					"			CPR.CUSTOM_PROPERTY_TYPE_ID = CPT.CUSTOM_PROPERTY_TYPE_ID " +
					"WHERE" +
					"		PCP.PROJECT_ID = " + projectId + " AND" +
					"		PCP.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() +
					" ORDER BY" +
					"	PCP.CUSTOM_PROPERTY_ID ASC";

				//Execute the command
				this.Fill(customPropertyDataSet, "ProjectCustomProperty");


				//Retrieve the current custom property values
				selectCommand.CommandText = "SELECT" +
					"		CPV.CUSTOM_PROPERTY_VALUE_ID, CPV.CUSTOM_PROPERTY_ID, CPV.PROJECT_ID, CPV.ARTIFACT_TYPE_ID, CPV.NAME, CPV.ACTIVE_YN " +
					"FROM" +
					"		TST_CUSTOM_PROPERTY_VALUE CPV " +
					"WHERE" +
					"		CPV.PROJECT_ID = " + projectId + " AND" +
					"		CPV.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() + " AND" +
					"		CPV.ACTIVE_YN = 'Y' " +
					"ORDER BY" +
					"	CPV.CUSTOM_PROPERTY_ID ASC, NAME ASC";

				//Execute the command
				this.Fill(customPropertyDataSet, "CustomPropertyValue");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByArtifactId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByArtifactId");
			return customPropertyDataSet;
		}

		/// <summary>
		/// Creates a new property value
		/// </summary>
		/// <param name="customPropertyId">The id of the custom property</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <param name="name">The property value name</param>
		/// <param name="active">whether the new value is active or not</param>
		/// <returns>The id of the new property value</returns>
		/// <exception cref="ApplicationException">Thrown if there are any problems</exception>
		public int InsertPropertyValue(int customPropertyId, int projectId, DataAccess.ArtifactType artifactType, string name, bool active)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertPropertyValue");
			// Existing values are loaded before the new row is added, so the dataset holds the
			// full list for this property. This call sits outside the try, so its failures are
			// logged under its own method name.
			CustomPropertyData customPropertyDataSet = RetrieveValuesByCustomPropertyId(projectId, customPropertyId, artifactType);

			try
			{
				//Insert a new property value

				//Create a new property value row and insert it into the dataset
				string activeString = (active) ? "Y" : "N";
				// The artifact type is stored through GetHashCode, which returns the underlying
				// integer of an int-backed enum. The active flag is kept as "Y" or "N", matching
				// the ACTIVE_YN filter in RetrieveByArtifactId.
				customPropertyDataSet.CustomPropertyValue.AddCustomPropertyValueRow(customPropertyId, projectId, artifactType.GetHashCode(), name, activeString);

				//Finally save the new value
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyValueId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Insert and return the new property value id
				this.Insert(customPropertyDataSet, "CustomPropertyValue");
				// The new id is read from the last row, which is the row added at 217, because new
				// rows are appended. This relies on Insert writing the generated key back into
				// that row, as CustomPropertyValueId is registered as InsertKey at 226.
				int customPropertyValueId = customPropertyDataSet.CustomPropertyValue[customPropertyDataSet.CustomPropertyValue.Count - 1].CustomPropertyValueId; 

				Logger.LogExitingEvent(CLASS_NAME + "InsertPropertyValue");
				return customPropertyValueId;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertPropertyValue", exception);
				Logger.Flush();
				throw exception;
			}
		}

		/// <summary>
		/// Retrieves a list of the property values for a multi-value property
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="customPropertyId">The id of the multi-value property</param>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <returns>DataSet containing a complete list of values</returns>
		/// <exception cref="ApplicationException">Thrown if there are any problems</exception>
		public CustomPropertyData RetrieveValuesByCustomPropertyId(int projectId, int customPropertyId, DataAccess.ArtifactType artifactType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveValuesByCustomPropertyId");

			CustomPropertyData customPropertyDataSet = new CustomPropertyData();

			// Only aliases of List-type properties are loaded here. Values of the given property
			// are loaded whether active or not, ordered by id, so the most recently inserted value
			// comes last. InsertPropertyValue relies on that order.
			try
			{
				//Retrieve the aliases
				selectCommand.CommandText = "SELECT" +
					"		PCP.CUSTOM_PROPERTY_ID, PCP.PROJECT_ID, PCP.ARTIFACT_TYPE_ID, PCP.ALIAS, " +
					"		CPR.NAME AS CUSTOM_PROPERTY_NAME, CPR.CUSTOM_PROPERTY_TYPE_ID, CPT.NAME AS CUSTOM_PROPERTY_TYPE_NAME " +
					"FROM" +
					"		TST_PROJECT_CUSTOM_PROPERTY PCP " +
					"		INNER JOIN TST_CUSTOM_PROPERTY CPR ON" +
					"			PCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
					"		INNER JOIN TST_CUSTOM_PROPERTY_TYPE CPT ON" +
					"			CPR.CUSTOM_PROPERTY_TYPE_ID = CPT.CUSTOM_PROPERTY_TYPE_ID " +
					"WHERE" +
					"		PCP.PROJECT_ID = " + projectId + " AND" +
					"		PCP.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() + " AND" +
					"		CPR.CUSTOM_PROPERTY_TYPE_ID = " + CustomPropertyType.List.GetHashCode() +
					" ORDER BY" +
					"	PCP.CUSTOM_PROPERTY_ID ASC";

				//Execute the command
				this.Fill(customPropertyDataSet, "ProjectCustomProperty");

				//Retrieve the current custom property values
				selectCommand.CommandText = "SELECT" +
					"		CPV.CUSTOM_PROPERTY_VALUE_ID, CPV.CUSTOM_PROPERTY_ID, CPV.PROJECT_ID, CPV.ARTIFACT_TYPE_ID, CPV.NAME, CPV.ACTIVE_YN " +
					"FROM" +
					"		TST_CUSTOM_PROPERTY_VALUE CPV " +
					"WHERE" +
					"		CPV.PROJECT_ID = " + projectId + " AND" +
					"		CPV.ARTIFACT_TYPE_ID = " + artifactType.GetHashCode() + " AND" +
					"		CPV.CUSTOM_PROPERTY_ID = " + customPropertyId +
					" ORDER BY" +
					"	CPV.CUSTOM_PROPERTY_VALUE_ID ASC";

				//Execute the command
				this.Fill(customPropertyDataSet, "CustomPropertyValue");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveValuesByCustomPropertyId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveValuesByCustomPropertyId");
			return customPropertyDataSet;
		}


		/// <summary>
		/// Updates the a number of property values for a list
		/// </summary>
		/// <param name="customPropertyDataSet">The dataset containing the current property values</param>
		/// <exception cref="ApplicationException">Thrown any problems</exception>
		public void UpdatePropertyValues(CustomPropertyData customPropertyDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdatePropertyValues");

			try
			{
				//Update the list of property values
				this.Clear();
				// Only Name and ActiveYn can change. Rows are matched by CustomPropertyValueId, so
				// the property, project and type of a value stay fixed.
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyValueId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.Save(customPropertyDataSet, "CustomPropertyValue");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "UpdatePropertyValues", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "UpdatePropertyValues");
			// Flushing on success as well writes the entry and exit events of this save at once.
			Logger.Flush();
		}


		/// <summary>
		/// Updates the custom property aliases
		/// </summary>
		/// <param name="customPropertyDataSet">The dataset containing the custom property aliases</param>
		/// <exception cref="ApplicationException">Thrown any problems</exception>
		public void SaveProjectProperties(CustomPropertyData customPropertyDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SaveProjectProperties");

			try
			{
				//First loop through records deleting them and empty strings from the appropriate artifact custom property table
				for (int row = 0; row < customPropertyDataSet.ProjectCustomProperty.Count; row++ )
				{
					//See if the row is deleted
					if (customPropertyDataSet.ProjectCustomProperty[row].RowState == DataRowState.Deleted)
					{
						// Deleted rows cannot be read through their current version, so key values
						// come from the Original version. This loop must run before Save at 376,
						// while the deleted rows are still in the table. Once the project alias
						// row is removed, its artifact values and pick-list entries are no longer
						// cleared here.
						DeleteCustomPropertyValues((int)customPropertyDataSet.ProjectCustomProperty[row]["CustomPropertyId", DataRowVersion.Original],
							(string)customPropertyDataSet.ProjectCustomProperty[row]["CustomPropertyName", DataRowVersion.Original],
							(int)customPropertyDataSet.ProjectCustomProperty[row]["ProjectId", DataRowVersion.Original],
							(int)customPropertyDataSet.ProjectCustomProperty[row]["ArtifactTypeId", DataRowVersion.Original]);
					}
				}


				//Define the insert, update, and delete data items
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Alias", DataAccessProperty.DataAccessPropertyType.InsertData));

				// An alias row is identified by custom property, project and artifact type
				// together. Only Alias can be changed on an existing row.
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Alias", DataAccessProperty.DataAccessPropertyType.UpdateData));

				// Deleting by the same three-part key removes only this project and type's alias,
				// not the custom property itself.
				this.PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.DeleteKey));

				this.Save(customPropertyDataSet, "ProjectCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SaveProjectProperties", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SaveProjectProperties");
			Logger.Flush();
		}

		/// <summary>
		/// Firstly deletes all the values for the specified custom property
		/// </summary>
		/// <param name="customPropertyId">The id of the custom property</param>
		/// <param name="customPropertyName">The name of the custom property (not alias) to allow deletion of artifact property values</param>
		/// <param name="projectId">The id of the project</param>
		/// <param name="artifactTypeId">The id of the artifact type</param>
		/// <exception cref="ApplicationException">Thrown any problems</exception>
		protected void DeleteCustomPropertyValues(int customPropertyId, string customPropertyName, int projectId, int artifactTypeId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteCustomPropertyValues");

			try
			{
				//Delete the artifact values
				ExecuteNonQuery("UPDATE TST_ARTIFACT_CUSTOM_PROPERTY SET " + customPropertyName + " = NULL WHERE PROJECT_ID = " + projectId +
					" AND ARTIFACT_TYPE_ID = " + artifactTypeId);

				//Delete the custom property values
				ExecuteNonQuery("DELETE FROM TST_CUSTOM_PROPERTY_VALUE WHERE CUSTOM_PROPERTY_ID = " + customPropertyId +
					" AND PROJECT_ID = " + projectId + " AND ARTIFACT_TYPE_ID = " + artifactTypeId);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteCustomPropertyValues", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "DeleteCustomPropertyValues");
			Logger.Flush();
		}

		/// <summary>
		/// Saves an artifact's custom property values
		/// </summary>
		/// <param name="customPropertyDataSet">The dataset containing the artifact custom property values</param>
		/// <exception cref="ApplicationException">Thrown any problems</exception>
		public void SaveArtifactProperties(CustomPropertyData customPropertyDataSet, DataAccess.ArtifactType artifactType, int changerId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SaveArtifactProperties");

			try
			{
				//Save the custom property values for the specified artifact
				this.Clear();
				// The dataset column names listed here must match the column mappings loaded in
				// the constructor. A Text or List column missing from this list is not written.
				this.PropertyItems.Add(new DataAccessProperty("ArtifactId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text01", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text02", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text03", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text04", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text05", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text06", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text07", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text08", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text09", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Text10", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List01", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List02", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List03", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List04", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List05", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List06", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List07", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List08", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List09", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("List10", DataAccessProperty.DataAccessPropertyType.InsertData));

				this.PropertyItems.Add(new DataAccessProperty("ArtifactId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.PropertyItems.Add(new DataAccessProperty("Text01", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text02", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text03", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text04", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text05", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text06", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text07", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text08", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text09", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("Text10", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List01", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List02", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List03", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List04", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List05", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List06", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List07", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List08", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List09", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("List10", DataAccessProperty.DataAccessPropertyType.UpdateData));

				this.PropertyItems.Add(new DataAccessProperty("ArtifactId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				this.PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.DeleteKey));
				this.PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.DeleteKey));

				//Add the history if it is specified
				if (artifactType != DataAccess.ArtifactType.None)
				{
					// History is logged before Save, so it sees the dataset before it is written.
					// Moving this after Save changes what it is given.
					History history = new History();
					history.LogChanges(customPropertyDataSet, artifactType, changerId);
				}
				// Rows are written by their row state: added rows through the InsertData items,
				// modified rows through the UpdateData items, and deleted rows by the key of
				// artifact id, artifact type and project.
				this.Save(customPropertyDataSet, "ArtifactCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SaveArtifactProperties", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SaveArtifactProperties");
			Logger.Flush();
		}

		/// <summary>
		/// Copies the custom properties from one artifact to another
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <param name="sourceArtifactId">The id of the source artifact</param>
		/// <param name="destArtifactId">The id of the destination artifact</param>
		/// <param name="artifactType">The artifact type</param>
		/// <exception cref="ApplicationException">Any error that occurs</exception>
		protected internal void Copy(int projectId, int sourceArtifactId, int destArtifactId, DataAccess.ArtifactType artifactType, int changerId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Copy");

			try
			{
				CustomPropertyData customPropertyData = new CustomPropertyData();
				// Values are read with the same project and artifact type as the destination, so a
				// copy never crosses artifact types.
				CustomPropertyData customPropertyDataSource = this.RetrieveByArtifactId(projectId, sourceArtifactId, artifactType);

				//Copy the source custom property values to the destination in our in-memory dataset
				for (int rowCount = 0; rowCount < customPropertyDataSource.ArtifactCustomProperty.Count; rowCount++)
				{
					// The new row comes from the destination table, which has the same typed
					// layout as the source. Copying by position therefore puts each value in the
					// same column.
					CustomPropertyData.ArtifactCustomPropertyRow customPropertyRow = customPropertyData.ArtifactCustomProperty.NewArtifactCustomPropertyRow();

					//Null on a single record will throw an exception, so iterate through manually
					for (int count = 0; count < customPropertyDataSource.ArtifactCustomProperty[rowCount].ItemArray.Length; count++)
					{
						customPropertyRow[count] = customPropertyDataSource.ArtifactCustomProperty[rowCount][count];
					}

					//Override the source artifact id with the destination
					customPropertyRow.ArtifactId = destArtifactId;
					// Each source row becomes one added row for the destination artifact, so the
					// save at 537 inserts rather than updates. If the source has no stored values,
					// an empty dataset is saved and nothing is written.
					customPropertyData.ArtifactCustomProperty.AddArtifactCustomPropertyRow(customPropertyRow);
				}

				//Save the destination in bulk
				this.SaveArtifactProperties(customPropertyData, artifactType, changerId);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Copy", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Copy");
		}

		/// <summary>
		/// Deletes all the artifact custom property data using the artifact id
		/// </summary>
		/// <param name="artifactId">Id of the artifact to delete</param>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <exception cref="ApplicationException">Thrown if any errors occur</exception>
		protected internal void DeleteByArtifactId(int artifactId, DataAccess.ArtifactType artifactType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteByArtifactId");

			try
			{
				//Execute a non-returning SQL statement
				this.ExecuteNonQuery("DELETE FROM TST_ARTIFACT_CUSTOM_PROPERTY WHERE ARTIFACT_ID = " + artifactId + " AND ARTIFACT_TYPE_ID = " + artifactType.GetHashCode());
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteByArtifactId", exception);
				Logger.Flush();
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "DeleteByArtifactId");
		}

		/// <summary>
		/// Converts an artifact column name into a qualified property name
		/// </summary>
		/// <param name="columnName">The column name of the custom property</param>
		/// <returns>The qualified data column name</returns>
		public string GetPropertyName(string columnName)
		{
			string result = columnName;
			// The match is case-insensitive, and the loop does not stop at the first hit, so the
			// last matching mapping wins. A name with no mapping is returned unchanged. For
			// example, a source column TEXT_01 mapped to Text01 comes back as Text01.
			for (int count = 0; count < dataAdapter.TableMappings["ArtifactCustomProperty"].ColumnMappings.Count; count++)
			{
				if (dataAdapter.TableMappings["ArtifactCustomProperty"].ColumnMappings[count].SourceColumn.ToUpper() == columnName.ToUpper())
				{
					result = dataAdapter.TableMappings["ArtifactCustomProperty"].ColumnMappings[count].DataSetColumn;
				}
			}

			return result;
		}

		/// <summary>
		/// Converts an artifact property name into a custom property column name
		/// </summary>
		/// <param name="propertyName">The data property name</param>
		/// <returns>The qualified database column name</returns>
		public string GetColumnName(string propertyName)
		{
			try
			{
				// Any failure to find a mapping falls back to returning the given name, so an
				// unknown name passes through unchanged.
				return dataAdapter.TableMappings["ArtifactCustomProperty"].ColumnMappings.GetByDataSetColumn(propertyName).SourceColumn;
			}
			catch (Exception)
			{
				return propertyName;
			}
		}
		#endregion
	}
}
