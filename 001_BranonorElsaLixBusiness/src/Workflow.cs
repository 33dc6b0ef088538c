using System;
using System.Data;
using System.Data.SqlTypes;
using System.Web.Mail;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Represents the business object for dealing with the workflows. Inherits from the DataAccess layer
	/// since we need to use it quite a bit. Used by all of the client layers to update the
	/// data source.
	/// </summary>
	/// <remarks>
	/// This class adopts the Business Object pattern and is used to
	/// communicate with the data source. It allows the presentation tier
	/// to always work with up-to-date data from the underlying data store
	/// and encapsulates the logic and rules necessary to ensure the
	/// data is valid and consistent.
	/// </remarks>
	public class Workflow : DataAccess
	{
		/// <summary>
		/// Both data-sets hold the state of a single workflow and incident status, identified by
		/// the two ids below. A Load method populates them and the Dispose methods drop them.
		/// </summary>
		protected DataSets.WorkflowData workflowFieldDataSet;
		protected DataSets.WorkflowData workflowCustomPropertyDataSet;
		protected CustomProperty customProperty;
		/// <summary>
		/// -1 means "not loaded". Every Set* and Refresh* method checks for this value.
		/// </summary>
		protected int workflowId = -1;
		protected int incidentStatusId = -1;
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.Workflow::";

		#region Enumerated Constants

		/// <summary>
		/// Represents the possible states for a workflow-driven artifact field or custom property
		/// </summary>
		public enum WorkflowFieldStateType
		{
			/// <summary>
			/// Field can be edited (and might be required), so it should be shown
			/// </summary>
			Active = 1,

			/// <summary>
			/// Field must be filled in
			/// </summary>
			Required = 2
		}

		/// <summary>
		/// Represents the possible types of workflow transition roles
		/// </summary>
		public enum WorkflowTransitionRoleType
		{
			/// <summary>
			/// Executes the workflow transition
			/// </summary>
			Execute = 1,

			/// <summary>
			/// Notified of the workflow transition
			/// </summary>
			Notify = 2
		}

		#endregion

		#region Constructor

		public Workflow()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Workflow");
			// This maps the WorkflowDataSet schema so that Fill, Insert, Update and Delete can
			// resolve table and column names. It must run before any of those methods are used.
			this.PopulateTableAndColumnMappings(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd");
			Logger.LogExitingEvent(CLASS_NAME + "Workflow");
		}

		#endregion

		#region "Custom Business-Layer Methods"

		/// <summary>
		/// Returns the default workflow for a project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <returns>The id of the default workflow</returns>
		public int GetDefaultWorkflow(int projectId)
		{

			//Create a temporary data-set
			DataSets.WorkflowData tempDataSet = new DataSets.WorkflowData();

			Logger.LogEnteringEvent(CLASS_NAME + "GetDefaultWorkflow");
			int workflowId = -1;

			// Any failure, including an empty result, is logged and rethrown to the caller.
			try
			{
				selectCommand.CommandText = "SELECT" +
						"\tWORKFLOW_ID, " +
						"\tPROJECT_ID, " +
						"\tNAME, " +
						"\tDEFAULT_YN, " +
						"\tNOTIFY_YN, " +
						"\tACTIVE_YN " +
						"FROM" +
						"\tTST_WORKFLOW " +
						"WHERE" +
						"\tDEFAULT_YN = 'Y' AND" +
						"\tPROJECT_ID = " + projectId.ToString();
				Fill(tempDataSet, "Workflow");
				// Fill leaves the table empty when no workflow is marked default for the project,
				// and Workflow[0] then throws. The error is logged and rethrown. If more than one
				// row is marked default, the first row Fill returns is used.
				workflowId = tempDataSet.Workflow[0].WorkflowId;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "GetDefaultWorkflow", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "GetDefaultWorkflow");
			return workflowId;
		}

		/// <summary>
		/// Returns the workflow associated with a specific incident type
		/// </summary>
		/// <param name="incidentTypeId">The id of the incident type</param>
		/// <returns>The id of the workflow</returns>
		public int GetWorkflowForIncidentType(int incidentTypeId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "GetWorkflowForIncidentType");

			Incident incidentBL = new Incident();
			DataSets.IncidentData incidentTypeDataSet = incidentBL.RetrieveIncidentTypeById(incidentTypeId);
			// RetrieveIncidentTypeById supplies the row. If the incident type does not exist,
			// IncidentType[0] throws, and that is not caught here.
			int workflowId = incidentTypeDataSet.IncidentType[0].WorkflowId;

			Logger.LogExitingEvent(CLASS_NAME + "GetWorkflowForIncidentType");
			return workflowId;
		}

		/// <summary>
		/// This method is used to load the workflow information that is used
		/// when rendering an incident of a certain type
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="incidentStatusId">The id of the current incident status</param>
		public void LoadWorkflowFieldState(int workflowId, int incidentStatusId)
		{
			this.workflowId = workflowId;
			this.incidentStatusId = incidentStatusId;
			this.workflowFieldDataSet = this.RetrieveFieldStates(workflowId, incidentStatusId);
		}

		/// <summary>
		/// This method is used to load the workflow information that is used
		/// when rendering an incident of a certain type
		/// This is same as LoadWorkflowFieldState above, but it is needed to refresh them
		/// after the fields have been updated.
		/// </summary>
		public void RefreshFieldState()
		{
			// -1 is the "not loaded" marker set on the fields. Either Load method sets both ids,
			// so loading custom property state also satisfies this check.
			if (workflowId == -1 || incidentStatusId == -1)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			this.workflowFieldDataSet = this.RetrieveFieldStates(workflowId, incidentStatusId);
		}

		/// <summary>
		/// This method is used to load the workflow information that is used
		/// when rendering an incident of a certain type
		/// This is same as LoadWorkflowCustomPropertyState, but it is needed to refresh them
		/// after the custom properties have been updated.
		/// </summary>
		public void RefreshCustomPropertyState()
		{
			if (workflowId == -1 || incidentStatusId == -1)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			this.workflowCustomPropertyDataSet = this.RetrieveCustomPropertyStates(workflowId, incidentStatusId);
		}

		/// <summary>
		/// Sets the state of a particular field
		/// </summary>
		/// <param name="artifactFieldId">The id of the field</param>
		/// <param name="active">Whether to set it active/inactive</param>
		/// <remarks>The change is written to the database straight away.
		/// Make sure that you have called LoadWorkflowFieldState before calling this method</remarks>
		public void SetFieldActive(int artifactFieldId, bool active)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SetFieldActive");

			//Make sure we don't have a null workflow
			if (this.workflowId == -1 || this.incidentStatusId == -1 || this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			//Check to see if the field is already in the desired state
			if (this.IsFieldActive(artifactFieldId) == active)
			{
				return;
			}

			try
			{
				//Add it?
				if (active)
				{
					// The insert goes straight to the database. The in-memory field state is not
					// updated, so RefreshFieldState must be called before IsField* can see the
					// change.
					this.InsertFieldState(this.workflowId, artifactFieldId, WorkflowFieldStateType.Active, this.incidentStatusId);
				}
				else
				{
					//Remove it
					Clear();
					PropertyItems.Add(new DataAccessProperty("ArtifactFieldId", DataAccessProperty.DataAccessPropertyType.DeleteKey, artifactFieldId));
					// 1 is the value of WorkflowFieldStateType.Active. Only the Active row for
					// this field, workflow and status is deleted, and any Required row is kept.
					PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.DeleteKey, 1));
					PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.workflowId));
					PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.incidentStatusId));
					this.Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowField");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SetFieldActive", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SetFieldActive");
			Logger.Flush();

		}

		/// <summary>
		/// Sets whether a particular field is required
		/// </summary>
		/// <param name="artifactFieldId">The id of the artifact field</param>
		/// <param name="required">Whether to make the field required or not</param>
		/// <remarks>The change is written to the database straight away.
		/// Make sure that you have called LoadWorkflowFieldState before calling this method</remarks>
		public void SetFieldRequired(int artifactFieldId, bool required)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SetFieldRequired");

			//Make sure we don't have a null workflow
			if (this.workflowId == -1 || this.incidentStatusId == -1 || this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			//Check to see if the field is already in the desired state
			if (this.IsFieldRequired(artifactFieldId) == required)
			{
				return;
			}

			try
			{
				//Add it?
				if (required)
				{
					// Only a Required row is inserted here. Whether the field is Active is stored
					// as a separate row and is not changed by this call.
					this.InsertFieldState(this.workflowId, artifactFieldId, WorkflowFieldStateType.Required, this.incidentStatusId);
				}
				else
				{
					//Remove it
					Clear();
					PropertyItems.Add(new DataAccessProperty("ArtifactFieldId", DataAccessProperty.DataAccessPropertyType.DeleteKey, artifactFieldId));
					// 2 is the value of WorkflowFieldStateType.Required. Clearing Required leaves
					// the Active row of the field in place.
					PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.DeleteKey, 2));
					PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.workflowId));
					PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.incidentStatusId));
					this.Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowField");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SetFieldRequired", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SetFieldRequired");
			Logger.Flush();
		}

		/// <summary>
		/// Sets the state of a particular custom property
		/// </summary>
		/// <param name="customPropertyId">The id of the field</param>
		/// <param name="active">Whether to set it active/inactive</param>
		/// <remarks>The change is written to the database straight away.
		/// Make sure that you have called LoadWorkflowCustomPropertyState before calling this method</remarks>
		public void SetCustomPropertyActive(int customPropertyId, bool active)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SetCustomPropertyActive");

			//Make sure we don't have a null workflow
			if (this.workflowId == -1 || this.incidentStatusId == -1 || this.workflowCustomPropertyDataSet == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			//Check to see if the field is already in the desired state
			if (this.IsCustomPropertyActive(customPropertyId) == active)
			{
				return;
			}

			try
			{
				//Add it?
				if (active)
				{
					// Like the field setters, this writes to the database only.
					// RefreshCustomPropertyState reloads the data-set that IsCustomProperty* read.
					this.InsertCustomPropertyState(this.workflowId, customPropertyId, WorkflowFieldStateType.Active, this.incidentStatusId);
				}
				else
				{
					//Remove it
					Clear();
					PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.DeleteKey, customPropertyId));
					// This has the same value as WorkflowFieldStateType.Active. The delete is
					// limited to the Active row of this custom property in the loaded workflow and
					// status.
					PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.DeleteKey, 1));
					PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.workflowId));
					PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.incidentStatusId));
					this.Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowCustomProperty");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SetCustomPropertyActive", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SetCustomPropertyActive");
			Logger.Flush();

		}

		/// <summary>
		/// Sets whether a particular custom property is required
		/// </summary>
		/// <param name="customPropertyId">The id of the custom property</param>
		/// <param name="required">Whether to make the field required or not</param>
		/// <remarks>The change is written to the database straight away.
		/// Make sure that you have called LoadWorkflowCustomPropertyState before calling this method</remarks>
		public void SetCustomPropertyRequired(int customPropertyId, bool required)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "SetCustomPropertyRequired");

			//Make sure we don't have a null workflow
			if (this.workflowId == -1 || this.incidentStatusId == -1 || this.workflowCustomPropertyDataSet == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			//Check to see if the field is already in the desired state
			if (this.IsCustomPropertyRequired(customPropertyId) == required)
			{
				return;
			}

			try
			{
				//Add it?
				if (required)
				{
					this.InsertCustomPropertyState(this.workflowId, customPropertyId, WorkflowFieldStateType.Required, this.incidentStatusId);
				}
				else
				{
					//Remove it
					Clear();
					PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.DeleteKey, customPropertyId));
					// This has the same value as WorkflowFieldStateType.Required, so only the
					// Required row is removed.
					PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.DeleteKey, 2));
					PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.workflowId));
					PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.DeleteKey, this.incidentStatusId));
					this.Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowCustomProperty");
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SetCustomPropertyRequired", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "SetCustomPropertyRequired");
			Logger.Flush();
		}

		/// <summary>
		/// This method is used to load the workflow information that is used
		/// when rendering an incident of a certain type
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="incidentStatusId">The id of the current incident status</param>
		public void LoadWorkflowCustomPropertyState(int workflowId, int incidentStatusId)
		{
			// A fresh CustomProperty is created on every load. DisposeWorkflowCustomPropertyState
			// sets it back to null, which makes the IsCustomProperty* methods throw until the next
			// load.
			this.customProperty = new CustomProperty();
			this.workflowId = workflowId;
			this.incidentStatusId = incidentStatusId;
			this.workflowCustomPropertyDataSet = this.RetrieveCustomPropertyStates(workflowId, incidentStatusId);
		}

		/// <summary>
		/// Returns whether the field is active or not
		/// </summary>
		/// <param name="fieldName">The name of the artifact field</param>
		/// <returns>True if active, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsFieldActive(string fieldName)
		{
			//Make sure we don't have a null workflow
			if (this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			// The filter is set on the shared DefaultView and stays on it after the method
			// returns. Any caller reading WorkflowField.DefaultView afterwards sees the rows of
			// the last lookup. The name is placed inside single quotes in a DataView expression.
			this.workflowFieldDataSet.WorkflowField.DefaultView.RowFilter =
				"ArtifactFieldName = '" + fieldName + "' AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Active).ToString();

			return (this.workflowFieldDataSet.WorkflowField.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the field is active or not
		/// </summary>
		/// <param name="artifactFieldId">The id of the artifact field</param>
		/// <returns>True if active, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsFieldActive(int artifactFieldId)
		{
			//Make sure we don't have a null workflow
			if (this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			// The id form matches on ArtifactFieldId, while the name form above matches on the
			// joined ARTIFACT_FIELD_NAME. Both forms overwrite the same view filter.
			this.workflowFieldDataSet.WorkflowField.DefaultView.RowFilter =
				"ArtifactFieldId = " + artifactFieldId + " AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Active).ToString();

			return (this.workflowFieldDataSet.WorkflowField.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the field is required or not
		/// </summary>
		/// <param name="fieldName">The name of the artifact field</param>
		/// <returns>True if required, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsFieldRequired(string fieldName)
		{
			//Make sure we don't have a null workflow
			if (this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			this.workflowFieldDataSet.WorkflowField.DefaultView.RowFilter =
				"ArtifactFieldName = '" + fieldName + "' AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Required).ToString();

			return (this.workflowFieldDataSet.WorkflowField.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the field is required or not
		/// </summary>
		/// <param name="artifactFieldId">The id of the artifact field</param>
		/// <returns>True if required, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsFieldRequired(int artifactFieldId)
		{
			//Make sure we don't have a null workflow
			if (this.workflowFieldDataSet == null)
			{
				throw new Exception("You need to load the workflow field state before calling this method");
			}

			this.workflowFieldDataSet.WorkflowField.DefaultView.RowFilter =
				"ArtifactFieldId = " + artifactFieldId + " AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Required).ToString();

			return (this.workflowFieldDataSet.WorkflowField.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the custom property is active or not
		/// </summary>
		/// <param name="customPropertyName">The name of the custom property</param>
		/// <returns>True if active, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsCustomPropertyActive(string customPropertyName)
		{
			//Make sure we don't have a null workflow
			if (this.workflowCustomPropertyDataSet == null || this.customProperty == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.RowFilter =
				"CustomPropertyName = '" + this.customProperty.GetColumnName(customPropertyName) + "' AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Active).ToString();

			return (this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the custom property is required or not
		/// </summary>
		/// <param name="customPropertyName">The name of the custom property</param>
		/// <returns>True if required, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsCustomPropertyRequired(string customPropertyName)
		{
			//Make sure we don't have a null workflow
			if (this.workflowCustomPropertyDataSet == null || this.customProperty == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.RowFilter =
				"CustomPropertyName = '" + this.customProperty.GetColumnName(customPropertyName) + "' AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Required).ToString();

			return (this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the custom property is active or not
		/// </summary>
		/// <param name="customPropertyId">The id of the customProperty</param>
		/// <returns>True if active, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method..</remarks>
		public bool IsCustomPropertyActive(int customPropertyId)
		{
			//Make sure we don't have a null workflow
			if (this.workflowCustomPropertyDataSet == null || this.customProperty == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.RowFilter =
				"CustomPropertyId = " + customPropertyId.ToString() + " AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Active).ToString();

			return (this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.Count > 0);
		}

		/// <summary>
		/// Returns whether the custom property is required or not
		/// </summary>
		/// <param name="customPropertyId">The id of the custom property</param>
		/// <returns>True if required, false otherwise</returns>
		/// <remarks>Make sure that you load the workflow state before calling this method.</remarks>
		public bool IsCustomPropertyRequired(int customPropertyId)
		{
			//Make sure we don't have a null workflow
			if (this.workflowCustomPropertyDataSet == null || this.customProperty == null)
			{
				throw new Exception("You need to load the workflow custom property state before calling this method");
			}

			this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.RowFilter =
				"CustomPropertyId = " + customPropertyId.ToString() + " AND " +
				"WorkflowFieldStateId = " + ((int)WorkflowFieldStateType.Required).ToString();

			return (this.workflowCustomPropertyDataSet.WorkflowCustomProperty.DefaultView.Count > 0);
		}

		/// <summary>
		/// Removes the in-memory workflow field state data-set
		/// </summary>
		public void DisposeWorkflowFieldState()
		{
			// Only the data-set is dropped and the ids are kept. SetField* and IsField* throw
			// afterwards, but RefreshFieldState still succeeds.
			this.workflowFieldDataSet = null;
		}

		/// <summary>
		/// Removes the in-memory workflow custom property state data-set
		/// </summary>
		public void DisposeWorkflowCustomPropertyState()
		{
			// After this call, the custom property setters and lookups throw. However, workflowId
			// and incidentStatusId stay set, so RefreshCustomPropertyState can still repopulate
			// the data-set without calling Load again.
			this.workflowCustomPropertyDataSet = null;
			this.customProperty = null;
		}

		/// <summary>
		/// Retrieves the artifact fields for the specified artifact type
		/// </summary>
		/// <param name="artifactType">The id of the artifact type</param>
		/// <returns>A filled data set with the artifact fields</returns>
		public DataSet RetrieveArtifactFields(ArtifactType artifactType)
		{
			DataSet ds = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveArtifactFields");
			try
			{
				// The filter is the same as the one RetrieveFieldStates uses. The fields offered
				// for configuration are the same set whose states can be read back.
				selectCommand.CommandText = 
					"SELECT" +
					"	ARF.ARTIFACT_FIELD_ID AS ArtifactFieldId, " +
					"	ARF.NAME AS Name, " +
					"	ARF.CAPTION AS Caption " +
					"FROM" +
					"	TST_ARTIFACT_FIELD ARF " +
					"WHERE " +
					"	ARF.ACTIVE_YN = 'Y' AND " +
					"	ARF.WORKFLOW_CONFIG_YN = 'Y' AND" +
					"	ARF.ARTIFACT_TYPE_ID = " + ((int)artifactType).ToString() +
					" ORDER BY Name";
				this.Fill(ds, "ArtifactFields");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveArtifactFields", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveArtifactFields");
			return ds;
		}

		/// <summary>
		/// This method is used to retrieve the fields and their state for the specified
		/// workflow and incident status
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="incidentStatusId">The id of the incident status</param>
		/// <returns>A filled workflow dataset</returns>
		protected DataSets.WorkflowData RetrieveFieldStates(int workflowId, int incidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveFieldStates");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				// Only fields with ACTIVE_YN = 'Y' and WORKFLOW_CONFIG_YN = 'Y' are returned. A
				// state row for any other field behaves as if it were absent: IsField* reports
				// false and SetField* will insert a new row.
				selectCommand.CommandText =
					"SELECT" +
					"	WKF.ARTIFACT_FIELD_ID, " +
					"	WKF.WORKFLOW_FIELD_STATE_ID, " +
					"	WKF.WORKFLOW_ID, " +
					"	WKF.INCIDENT_STATUS_ID, " +
					"	ARF.NAME AS ARTIFACT_FIELD_NAME, " +
					"	ARF.CAPTION AS ARTIFACT_FIELD_CAPTION " +
					"FROM" +
					"	TST_WORKFLOW_FIELD WKF " +
					"	INNER JOIN TST_ARTIFACT_FIELD ARF ON" +
					"		WKF.ARTIFACT_FIELD_ID = ARF.ARTIFACT_FIELD_ID " +
					"WHERE" +
					"	ARF.ACTIVE_YN = 'Y' AND" +
					"	ARF.WORKFLOW_CONFIG_YN = 'Y' AND" +
					"	WORKFLOW_ID = " + workflowId.ToString() +
					" AND" +
					"	INCIDENT_STATUS_ID = " + incidentStatusId.ToString() +
					" ORDER BY WKF.WORKFLOW_FIELD_STATE_ID, WKF.ARTIFACT_FIELD_ID ";
				this.Fill(workflowDataSet, "WorkflowField");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveFieldStates", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveFieldStates");
			return workflowDataSet;
		}

		/// <summary>
		/// This method is used to retrieve the fields and their state for the specified
		/// workflow across all incident states
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <returns>A filled workflow dataset</returns>
		protected DataSets.WorkflowData RetrieveFieldStates(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveFieldStates");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				selectCommand.CommandText =
					"SELECT" +
					"	WKF.ARTIFACT_FIELD_ID, " +
					"	WKF.WORKFLOW_FIELD_STATE_ID, " +
					"	WKF.WORKFLOW_ID, " +
					"	WKF.INCIDENT_STATUS_ID, " +
					"	ARF.NAME AS ARTIFACT_FIELD_NAME, " +
					"	ARF.CAPTION AS ARTIFACT_FIELD_CAPTION " +
					"FROM" +
					"	TST_WORKFLOW_FIELD WKF " +
					"	INNER JOIN TST_ARTIFACT_FIELD ARF ON" +
					"		WKF.ARTIFACT_FIELD_ID = ARF.ARTIFACT_FIELD_ID " +
					"WHERE" +
					"	ARF.ACTIVE_YN = 'Y' AND" +
					"	ARF.WORKFLOW_CONFIG_YN = 'Y' AND" +
					"	WORKFLOW_ID = " + workflowId.ToString() +
					" ORDER BY WKF.WORKFLOW_FIELD_STATE_ID, WKF.ARTIFACT_FIELD_ID ";
				this.Fill(workflowDataSet, "WorkflowField");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveFieldStates", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveFieldStates");
			return workflowDataSet;
		}

		/// <summary>
		/// This function is used to retrieve all roles for the specified transition
		/// and transition role type
		/// </summary>
		/// <param name="workflowTransitionId">The id of the workflow transition</param>
		/// <param name="workflowTransitionRoleType">the workflow transition role id</param>
		/// <returns>DataSet filled with the list of project roles in the transition and
		/// transition role</returns>
		public DataSets.WorkflowData RetrieveTransitionRoles(int workflowTransitionId, WorkflowTransitionRoleType workflowTransitionRoleType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionRoles");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				// The join to TST_PROJECT_ROLE supplies the display name. A role row whose project
				// role no longer exists is not returned, so Copy does not copy it.
				selectCommand.CommandText =
					"SELECT" +
					"	WTR.WORKFLOW_TRANSITION_ID, " +
					"	WTR.PROJECT_ROLE_ID, " +
					"	WTR.WORKFLOW_TRANSITION_ROLE_TYPE_ID, " +
					"	PRR.NAME AS PROJECT_ROLE_NAME " +
					"FROM" +
					"	TST_WORKFLOW_TRANSITION_ROLE WTR " +
					"	INNER JOIN TST_PROJECT_ROLE PRR ON" +
					"		WTR.PROJECT_ROLE_ID = PRR.PROJECT_ROLE_ID " +
					"WHERE" +
					"	WTR.WORKFLOW_TRANSITION_ID = " + workflowTransitionId.ToString() +
					" AND" +
					"	WTR.WORKFLOW_TRANSITION_ROLE_TYPE_ID = " + ((int)workflowTransitionRoleType).ToString() +
					" ORDER BY PROJECT_ROLE_NAME ";
				this.Fill(workflowDataSet, "WorkflowTransitionRole");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveTransitionRoles", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionRoles");
			return workflowDataSet;
		}

		/// <summary>
		/// Retrieves the workflow from the database that has the right ID
		/// </summary>
		/// <param name="workflowId">The ID of the workflow you want to retrieve</param>
		/// <returns>Strong typed workflow dataset</returns>
		public DataSets.WorkflowData RetrieveById(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				selectCommand.CommandText =
					"SELECT" +
					"	WRK.WORKFLOW_ID, " +
					"	WRK.PROJECT_ID, " +
					"	WRK.NAME, " +
					"	WRK.DEFAULT_YN, " +
					"	WRK.NOTIFY_YN, " +
					"	WRK.ACTIVE_YN " +
					"FROM" +
					"	TST_WORKFLOW WRK " +
					"WHERE" +
					"	WRK.WORKFLOW_ID = " + workflowId.ToString() + " ";
				this.Fill(workflowDataSet, "Workflow");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			return workflowDataSet;
		}

		/// <summary>
		/// Indicates whether an incident type is using a workflow
		/// </summary>
		/// <param name="workflowId">The ID of the workflow</param>
		/// <returns>True or false.</returns>
		protected bool IsInUse(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "IsInUse");
			bool inUse = false;

			try
			{
				System.Data.DataSet ds = new System.Data.DataSet();
				selectCommand.CommandText =
					"SELECT" +
					"	COUNT(ITP.INCIDENT_TYPE_ID) AS IncidentTypeCount " +
					"FROM" +
					"	TST_INCIDENT_TYPE ITP " +
					"WHERE" +
					"	ITP.WORKFLOW_ID = " + workflowId.ToString() + " ";
				this.Fill(ds, "WorkflowInUse");
				// COUNT always returns exactly one row, even when no incident types match, so
				// Rows[0] is present. SQL Server returns COUNT as an int, which makes the cast
				// match.
				int incidentTypeCount = (int)ds.Tables["WorkflowInUse"].Rows[0]["IncidentTypeCount"];
				if (incidentTypeCount > 0)
				{
					inUse = true;
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "IsInUse", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "IsInUse");
			return inUse;
		}

		/// <summary>
		/// Retrieves all the workflows from the database for a project
		/// </summary>
		/// <param name="projectId">The project who's workflows we want to retrieve</param>
		/// <param name="activeOnly">Whether to show only active ones or not</param>
		/// <returns>Strong typed dataset</returns>
		public DataSets.WorkflowData Retrieve(int projectId, bool activeOnly)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				selectCommand.CommandText =
					"SELECT" +
					"	WRK.WORKFLOW_ID, " +
					"	WRK.PROJECT_ID, " +
					"	WRK.NAME, " +
					"	WRK.DEFAULT_YN, " +
					"	WRK.NOTIFY_YN, " +
					"	WRK.ACTIVE_YN " +
					"FROM" +
					"	TST_WORKFLOW WRK " +
					"WHERE" +
					"	WRK.PROJECT_ID = " + projectId.ToString() + " ";
				// Lists of active workflows are sorted by name. The full list is sorted by id, so
				// configuration rows keep their creation order.
				if (activeOnly)
				{
					//Don't display inactive ones
					selectCommand.CommandText += "AND WRK.ACTIVE_YN = 'Y' ORDER BY WRK.NAME";
				}
				else
				{
					//Configuration page
					selectCommand.CommandText += "ORDER BY WRK.WORKFLOW_ID";
				}
				this.Fill(workflowDataSet, "Workflow");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return workflowDataSet;
		}

		/// <summary>
		/// Returns a transition from a specific input status to a specific output status
		/// Used by the Incident module
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="inputIncidentStatusId">The id of the input incident status</param>
		/// <param name="outputIncidentStatusId">The id of the output incident status</param>
		/// <returns>Filled dataset of connections</returns>
		public DataSets.WorkflowData RetrieveTransitionByStatus(int workflowId, int inputIncidentStatusId, int outputIncidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionByStatus");

			// The trailing space keeps the SQL valid if anything is appended later. The input and
			// output ids together pick at most the transitions between those two statuses.
			string customFilterSort =
				"WTN.INPUT_INCIDENT_STATUS_ID = " + inputIncidentStatusId.ToString() + " AND" +
				"	WTN.OUTPUT_INCIDENT_STATUS_ID = " + outputIncidentStatusId.ToString() + " ";

			DataSets.WorkflowData dataSet = this.RetrieveTransition(workflowId, customFilterSort);

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionByStatus");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the list of workflow transitions for a specific input status
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="inputIncidentStatusId">The id of the input incident status</param>
		/// <returns>The dataset</returns>
		public DataSets.WorkflowData RetrieveTransitionByInputStatus(int workflowId, int inputIncidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionByInputStatus");
			string customFilterSort = "WTN.INPUT_INCIDENT_STATUS_ID = " + inputIncidentStatusId.ToString();
			DataSets.WorkflowData dataSet = this.RetrieveTransition(workflowId, customFilterSort);
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionByInputStatus");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the list of workflow transitions for a specific output status
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="outputIncidentStatusId">The id of the output incident status</param>
		/// <returns>The dataset</returns>
		public DataSets.WorkflowData RetrieveTransitionByOutputStatus(int workflowId, int outputIncidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionByOutputStatus");
			string customFilterSort = "WTN.OUTPUT_INCIDENT_STATUS_ID = " + outputIncidentStatusId.ToString();
			DataSets.WorkflowData dataSet = this.RetrieveTransition(workflowId, customFilterSort);
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionByOutputStatus");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the transitions from the database
		/// based on user-specified custom sorts and filters
		/// </summary>
		/// <param name="workflowId">The ID of the workflow to retrieve the transitions for</param>
		/// <param name="customFilterSort">The custom filter and sort options</param>
		/// <returns>Strong typed workflow transitions dataset</returns>
		/// <remarks>
		/// This overloaded version can also be used with multiple filters
		/// and sorts so that it can be better integrated with the .NET grid controls
		/// </remarks>
		protected DataSets.WorkflowData RetrieveTransition(int workflowId, string customFilterSort)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransition");
			DataSets.WorkflowData workflowDataSet;
			try
			{
				//First the select command -> retrieve workflow
				workflowDataSet = this.RetrieveById(workflowId);

				selectCommand.CommandText =
						"SELECT" +
						"	WTN.WORKFLOW_TRANSITION_ID, " +
						"	WTN.WORKFLOW_ID, " +
						"	WTN.INPUT_INCIDENT_STATUS_ID, " +
						"	WTN.OUTPUT_INCIDENT_STATUS_ID, " +
						"	WTN.NAME, " +
						"	WTN.EXECUTE_BY_DETECTOR_YN, " +
						"	WTN.EXECUTE_BY_OWNER_YN, " +
						"	WTN.NOTIFY_DETECTOR_YN, " +
						"	WTN.NOTIFY_OWNER_YN, " +
						"	IIS.NAME AS INPUT_INCIDENT_STATUS_NAME, " +
						"	OIS.NAME AS OUTPUT_INCIDENT_STATUS_NAME " +
						"FROM" +
						"	TST_WORKFLOW_TRANSITION WTN " +
						"	INNER JOIN TST_INCIDENT_STATUS IIS ON" +
						"	WTN.INPUT_INCIDENT_STATUS_ID = IIS.INCIDENT_STATUS_ID " +
						"	INNER JOIN TST_INCIDENT_STATUS OIS ON" +
						"	WTN.OUTPUT_INCIDENT_STATUS_ID = OIS.INCIDENT_STATUS_ID " +
						"WHERE" +
						"	WTN.WORKFLOW_ID = " + workflowId.ToString() + " AND" +
						"	" + customFilterSort;

				//Populate the new workflow transition rows in the workflow dataset
				this.Fill(workflowDataSet, "WorkflowTransition");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveTransition", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransition");
			return workflowDataSet;
		}

		/// <summary>
		/// Retrieves all the transitions of the specified workflow, sorted by name
		/// </summary>
		/// <param name="workflowId">The ID of the workflow</param>
		/// <returns>Strong typed dataset</returns>
		public DataSets.WorkflowData RetrieveTransitions(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitions");
			// "1=1" gives RetrieveTransition a valid condition after its trailing "AND". The ORDER
			// BY travels in the same filter string because it is appended as the very last text.
			string customFilterSort = "1=1 ORDER BY WTN.NAME ASC";
			DataSets.WorkflowData dataSet = this.RetrieveTransition(workflowId, customFilterSort);
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitions");
			return dataSet;
		}

		/// <summary>
		/// Retrieves the workflow transition with the specified id
		/// </summary>
		/// <param name="workflowId">The ID of the workflow</param>
		/// <param name="workflowTransitionId">The id of the transition to retrieve</param>
		/// <returns>Strong typed dataset</returns>
		public DataSets.WorkflowData RetrieveTransitionById(int workflowId, int workflowTransitionId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionById");
			string customFilterSort = "WTN.WORKFLOW_TRANSITION_ID = " + workflowTransitionId.ToString();
			DataSets.WorkflowData dataSet = this.RetrieveTransition(workflowId, customFilterSort);
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionById");
			return dataSet;
		}

		/// <summary>
		/// Persists the workflow in the dataset into the database.
		/// </summary>
		/// <param name="workflowDataSet">The strong-typed dataset of the workflow</param>
		public void Update(DataSets.WorkflowData workflowDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Update");
			try
			{
				//First we need to validate the workflow dataset to make sure we haven't made a default
				//workflow inactive or a workflow in use inactive
				int rowsCount = workflowDataSet.Workflow.Count;
				// Only rows in the Modified state are checked. Added rows are not validated here,
				// and neither are deleted rows. Every row is validated before any write, so a
				// rejected row means nothing in the data-set is saved.
				for (int workflowRow = 0; workflowRow < rowsCount; workflowRow++)
				{
					if (workflowDataSet.Workflow[workflowRow].RowState == DataRowState.Modified)
					{
						//Cannot make a workflow default and inactive
						if (workflowDataSet.Workflow[workflowRow].DefaultYn == "Y" && workflowDataSet.Workflow[workflowRow].ActiveYn == "N")
						{
							throw new WorkflowMustBeActiveException("You cannot make an inactive workflow default");
						}

						//Need to make sure we're not making a workflow in use inactive.
						if (
							workflowDataSet.Workflow[workflowRow].ActiveYn == "N"
							&&
							this.IsInUse(workflowDataSet.Workflow[workflowRow].WorkflowId)
							)
						{
							throw new WorkflowInUseException("You cannot make a workflow that is in use inactive");
						}
					}
				}

				//First the update command  -> workflow
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("NotifyYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				// The workflow rows are written before the transition rows, using a fresh property
				// list. Clear must run between the two, or the workflow columns would leak into
				// the transition update.
				Update(workflowDataSet, "Workflow");

				//Complete the second update command -> transition
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ExecuteByDetectorYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("ExecuteByOwnerYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("NotifyDetectorYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("NotifyOwnerYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.UpdateKey));

				// Only the name and the four Y/N flags of a transition can change through this
				// path. The input and output statuses are not in the property list, so they are
				// never updated here.
				Update(workflowDataSet, "WorkflowTransition");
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
		/// Inserts a new workflow into the database.
		/// </summary>
		/// <param name="projectId">The ID of the parent project</param>
		/// <param name="name">The name of the workflow</param>
		/// <param name="defaultWorkflow">Whether the workflow is the default</param>
		/// <param name="notify">Whether to notify for transitions</param>
		/// <param name="active">Whether the workflow is active</param>
		/// <returns>The ID of the newly created workflow</returns>
		public int Insert(int projectId, string name, bool defaultWorkflow, bool notify, bool active)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");

			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			// -1 is returned only if the try block fails, and in that case the exception
			// propagates anyway.
			int workflowId = -1;

			try
			{
				//Default workflows must be active
				if (defaultWorkflow && !active)
				{
					throw new WorkflowMustBeActiveException("You cannot make an inactive workflow default");
				}

				//Add the row
				string defaultYn = (defaultWorkflow) ? "Y" : "N";
				string notifyYn = (notify) ? "Y" : "N";
				string activeYn = (active) ? "Y" : "N";
				DataSets.WorkflowData.WorkflowRow workflowRow = workflowDataSet.Workflow.AddWorkflowRow(projectId, name, defaultYn, notifyYn, activeYn);

				//Insert the row
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("ProjectId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("DefaultYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("NotifyYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.InsertKey));
				Insert(workflowDataSet, "Workflow");

				//Read the sequence number that got inserted
				workflowId = workflowRow.WorkflowId;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Insert");
			return workflowId;
		}

		/// <summary>
		/// Inserts a new workflow transition into the database
		/// (without notifications or detectors executing)
		/// </summary>
		/// <param name="workflowId">The ID of the parent workflow</param>
		/// <param name="inputIncidentStatusId">The input incident status</param>
		/// <param name="outputIncidentStatusId">The output incident status</param>
		/// <param name="name">The name of the transition</param>
		/// <returns>The ID of the newly created transition</returns>
		public int InsertTransition(int workflowId, int inputIncidentStatusId, int outputIncidentStatusId, string name)
		{
			// A transition created through this overload can be executed and notified only through
			// roles. The detector and owner flags all start as "N".
			return InsertTransition(workflowId, inputIncidentStatusId, outputIncidentStatusId, name, false, false, false, false);
		}

		/// <summary>
		/// Inserts a new workflow transition into the database
		/// </summary>
		/// <param name="workflowId">The ID of the parent workflow</param>
		/// <param name="inputIncidentStatusId">The input incident status</param>
		/// <param name="outputIncidentStatusId">The output incident status</param>
		/// <param name="name">The name of the transition</param>
		/// <param name="executeByDetector">Whether the transition is available to the detector</param>
		/// <param name="executeByOwner">Whether the transition is available to the owner</param>
		/// <param name="notifyDetector">Whether the detector gets notified of transition</param>
		/// <param name="notifyOwner">Whether the owner gets notified of transition</param>
		/// <returns>The ID of the newly created transition</returns>
		protected internal int InsertTransition(int workflowId, int inputIncidentStatusId, int outputIncidentStatusId, string name, bool executeByDetector, bool executeByOwner, bool notifyDetector, bool notifyOwner)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertTransition");

			int workflowTransitionId = -1;

			try
			{
				//Need to get the actual workflow to create the new row
				DataSets.WorkflowData workflowDataSet = this.RetrieveById(workflowId);

				//Add the row
				string executeByDetectorYn = (executeByDetector) ? "Y" : "N";
				string executeByOwnerYn = (executeByOwner) ? "Y" : "N";
				string notifyDetectorYn = (notifyDetector) ? "Y" : "N";
				string notifyOwnerYn = (notifyOwner) ? "Y" : "N";
				// The two empty strings fill the status name columns. Those columns are not in the
				// insert list below, so they are never written.
				DataSets.WorkflowData.WorkflowTransitionRow workflowTransitionRow = workflowDataSet.WorkflowTransition.AddWorkflowTransitionRow(workflowDataSet.Workflow[0], inputIncidentStatusId, outputIncidentStatusId, name, executeByDetectorYn, executeByOwnerYn, notifyDetectorYn, notifyOwnerYn, "", "");

				//Insert the row
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("InputIncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("OutputIncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("Name", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ExecuteByDetectorYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ExecuteByOwnerYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("NotifyDetectorYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("NotifyOwnerYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				Insert(workflowDataSet, "WorkflowTransition");

				//Read the sequence number that got inserted
				workflowTransitionId = workflowTransitionRow.WorkflowTransitionId;
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertTransition", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "InsertTransition");
			return workflowTransitionId;
		}

		/// <summary>
		/// Inserts a new workflow transition role into the database
		/// </summary>
		/// <param name="workflowTransitionId">The ID of parent workflow transition</param>
		/// <param name="projectRoleId">The project role that can execute/is notified of the transition</param>
		/// <param name="workflowTransitionRoleType">The type of transition role</param>
		public void InsertTransitionRole(int workflowTransitionId, int projectRoleId, WorkflowTransitionRoleType workflowTransitionRoleType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertTransitionRole");
			try
			{
				//Create a new dataset to hold the new row
				DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();

				//Add the row
				DataSets.WorkflowData.WorkflowTransitionRoleRow workflowTransitionRoleRow = workflowDataSet.WorkflowTransitionRole.AddWorkflowTransitionRoleRow(workflowTransitionId, projectRoleId, (int)workflowTransitionRoleType, "");

				//Insert the row
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("ProjectRoleId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionRoleTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));

				// No InsertKey is registered, so no id is read back. The row is identified by the
				// transition, role and type columns, and nothing stops a duplicate row being
				// inserted.
				Insert(workflowDataSet, "WorkflowTransitionRole");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertTransitionRole", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "InsertTransitionRole");
		}

		/// <summary>
		/// Inserts a new workflow field state into the database
		/// </summary>
		/// <param name="workflowId">The ID of the workflow</param>
		/// <param name="artifactFieldId">The ID of the artifact field</param>
		/// <param name="workflowFieldStateType">Whether the field is visible or required</param>
		/// <param name="incidentStatusId">The id of the incident status</param>
		protected internal void InsertFieldState(int workflowId, int artifactFieldId, WorkflowFieldStateType workflowFieldStateType, int incidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertFieldState");
			try
			{
				//Create a new dataset to hold the new row
				DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();

				//Add the row
				DataSets.WorkflowData.WorkflowFieldRow workflowFieldRow = workflowDataSet.WorkflowField.AddWorkflowFieldRow(artifactFieldId, (int)workflowFieldStateType, workflowId, incidentStatusId, "", "");

				//Insert the row
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("ArtifactFieldId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				// No InsertKey is registered, so the method returns nothing. Duplicate rows are
				// prevented only by the state check in SetField*, and Copy inserts without that
				// check.
				Insert(workflowDataSet, "WorkflowField");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertFieldState", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "InsertFieldState");
		}

		/// <summary>
		/// Inserts a new workflow custom property state into the database
		/// </summary>
		/// <param name="workflowId">The ID of the workflow</param>
		/// <param name="customPropertyId">The ID of the custom property</param>
		/// <param name="workflowFieldStateType">Whether the field is visible or required</param>
		/// <param name="incidentStatusId">The id of the incident status</param>
		protected void InsertCustomPropertyState(int workflowId, int customPropertyId, WorkflowFieldStateType workflowFieldStateType, int incidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "InsertCustomPropertyState");
			try
			{
				//Create a new dataset to hold the new row
				DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();

				//Add the row
				DataSets.WorkflowData.WorkflowCustomPropertyRow workflowCustomPropertyRow = workflowDataSet.WorkflowCustomProperty.AddWorkflowCustomPropertyRow(customPropertyId, (int)workflowFieldStateType, workflowId, incidentStatusId, "", "");

				//Insert the row
				this.Clear();
				PropertyItems.Add(new DataAccessProperty("CustomPropertyId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowFieldStateId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new DataAccessProperty("IncidentStatusId", DataAccessProperty.DataAccessPropertyType.InsertData));
				Insert(workflowDataSet, "WorkflowCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "InsertCustomPropertyState", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "InsertCustomPropertyState");
		}

		/// <summary>
		/// Deletes a particular workflow transition (and its roles) from the database
		/// </summary>
		/// <param name="workflowTransitionId">The ID of the transition</param>
		public void DeleteTransition(int workflowTransitionId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteTransition");
			try
			{
				this.Clear();
				// Two statements run in one command, and the role rows go first because they
				// belong to the transition. If the order were swapped, the transition row would be
				// deleted while its roles still pointed at it. Each "?" placeholder takes the next
				// DeleteKey property in the order it was added, so both statements need their own
				// copy of the same transition id.
				this.DeleteCustomCommand = "DELETE FROM TST_WORKFLOW_TRANSITION_ROLE WHERE WORKFLOW_TRANSITION_ID = ?; DELETE FROM TST_WORKFLOW_TRANSITION WHERE WORKFLOW_TRANSITION_ID = ?;";
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowTransitionId));
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowTransitionId));
				Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowTransition");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteTransition", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "DeleteTransition");
		}

		/// <summary>
		/// Copies the specified source workflow
		/// </summary>
		/// <param name="sourceWorkflowId">The workflow you want to copy</param>
		/// <returns>The ID of the new workflow</returns>
		/// <remarks>The copy is named the same as the source but with a copy prefix.
		/// The copy is always inactive and not the default; the notify setting is copied.</remarks>
		public int Copy(int sourceWorkflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Copy");

			int newWorkflowId = -1;

			try
			{
				//Need to get the source workflow
				DataSets.WorkflowData workflowDataSet = this.RetrieveTransitions(sourceWorkflowId);

				// The copy is always created inactive and not default, so Insert's rule that a
				// default workflow must be active can never reject it. The name is the source name
				// with CopiedArtifactNamePrefix in front. If the source id does not exist,
				// Workflow[0] throws before anything is inserted.
				newWorkflowId = this.Insert(workflowDataSet.Workflow[0].ProjectId, CopiedArtifactNamePrefix + workflowDataSet.Workflow[0].Name, false, (workflowDataSet.Workflow[0].NotifyYn == "Y"), false);

				//We now need to add the transitions
				for (int row = 0; row < workflowDataSet.WorkflowTransition.Count; row++)
				{
					//First do the base transition
					int workflowTransitionId = workflowDataSet.WorkflowTransition[row].WorkflowTransitionId;
					// Roles are read using the source transition id but written against the new
					// transition id. The old id must be captured before the insert, because the
					// loop needs both ids.
					int newWorkflowTransitionId = this.InsertTransition(newWorkflowId, workflowDataSet.WorkflowTransition[row].InputIncidentStatusId, workflowDataSet.WorkflowTransition[row].OutputIncidentStatusId, workflowDataSet.WorkflowTransition[row].Name, (workflowDataSet.WorkflowTransition[row].ExecuteByDetectorYn == "Y"), (workflowDataSet.WorkflowTransition[row].ExecuteByOwnerYn == "Y"), (workflowDataSet.WorkflowTransition[row].NotifyDetectorYn == "Y"), (workflowDataSet.WorkflowTransition[row].NotifyOwnerYn == "Y"));

					//Get the roles in the execute role
					DataSets.WorkflowData workflowRolesDataSet = this.RetrieveTransitionRoles(workflowTransitionId, WorkflowTransitionRoleType.Execute);
					// Execute and Notify roles are copied in two separate passes, and each pass
					// keeps its own role type. If they were merged into one query, the type would
					// be lost.
					for (int roleRow = 0; roleRow < workflowRolesDataSet.WorkflowTransitionRole.Count; roleRow++)
					{
						this.InsertTransitionRole(newWorkflowTransitionId, workflowRolesDataSet.WorkflowTransitionRole[roleRow].ProjectRoleId, WorkflowTransitionRoleType.Execute);
					}

					//Get the roles in the notify role
					workflowRolesDataSet = this.RetrieveTransitionRoles(workflowTransitionId, WorkflowTransitionRoleType.Notify);
					for (int roleRow = 0; roleRow < workflowRolesDataSet.WorkflowTransitionRole.Count; roleRow++)
					{
						this.InsertTransitionRole(newWorkflowTransitionId, workflowRolesDataSet.WorkflowTransitionRole[roleRow].ProjectRoleId, WorkflowTransitionRoleType.Notify);
					}
				}

				//Now copy the workflow field state
				workflowDataSet = this.RetrieveFieldStates(sourceWorkflowId);
				for (int row = 0; row < workflowDataSet.WorkflowField.Count; row++)
				{
					// The stored state id is cast straight to the enum. This relies on the
					// database values 1 and 2 matching Active and Required.
					this.InsertFieldState(newWorkflowId, workflowDataSet.WorkflowField[row].ArtifactFieldId, (WorkflowFieldStateType)workflowDataSet.WorkflowField[row].WorkflowFieldStateId, workflowDataSet.WorkflowField[row].IncidentStatusId);
				}

				//Now copy the workflow custom property state
				workflowDataSet = this.RetrieveCustomPropertyStates(sourceWorkflowId);
				for (int row = 0; row < workflowDataSet.WorkflowCustomProperty.Count; row++)
				{
					this.InsertCustomPropertyState(newWorkflowId, workflowDataSet.WorkflowCustomProperty[row].CustomPropertyId, (WorkflowFieldStateType)workflowDataSet.WorkflowCustomProperty[row].WorkflowFieldStateId, workflowDataSet.WorkflowCustomProperty[row].IncidentStatusId);
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Copy", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Copy");
			return newWorkflowId;
		}

		/// <summary>
		/// Deletes a particular workflow from the database
		/// </summary>
		/// <param name="workflowId">The ID of the workflow to delete</param>
		public void Delete(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Delete");

			try
			{
				//First we need to make sure the workflow is not in use
				if (this.IsInUse(workflowId))
				{
					throw new WorkflowInUseException("You cannot delete a workflow that is in use");
				}

				//Select the transitions
				DataSets.WorkflowData workflowTransitionDataSet = this.RetrieveTransitions(workflowId);

				//We cannot delete the default workflow
				if (workflowTransitionDataSet.Workflow[0].DefaultYn == "Y")
				{
					throw new WorkflowInUseException("You cannot delete a workflow that is marked as the default");
				}

				//Then we need to delete all the transitions and their roles
				for (int transitionRow = 0; transitionRow < workflowTransitionDataSet.WorkflowTransition.Count; transitionRow++)
				{
					this.DeleteTransition(workflowTransitionDataSet.WorkflowTransition[transitionRow].WorkflowTransitionId);
				}

				//Now update the command parameters and specify the delete command
				this.Clear();
				// The field state rows and the custom property state rows are deleted before the
				// workflow row they belong to. The three "?" placeholders are bound in order, so
				// there must be exactly one WorkflowId property below for each statement.
				this.DeleteCustomCommand = "DELETE FROM TST_WORKFLOW_FIELD WHERE WORKFLOW_ID = ?; DELETE FROM TST_WORKFLOW_CUSTOM_PROPERTY WHERE WORKFLOW_ID = ?; DELETE FROM TST_WORKFLOW WHERE WORKFLOW_ID = ?;";
				this.PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowId));
				this.PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowId));
				this.PropertyItems.Add(new DataAccessProperty("WorkflowId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowId));

				//Delete the workflow row
				Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "Workflow");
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
		/// Deletes a particular workflow transition role from the database
		/// </summary>
		/// <param name="workflowTransitionId">The ID of the parent transition</param>
		/// <param name="projectRoleId">The ID of the project role</param>
		/// <param name="workflowTransitionRoleType">The type of transition role</param>
		public void DeleteTransitionRole(int workflowTransitionId, int projectRoleId, WorkflowTransitionRoleType workflowTransitionRoleType)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteTransitionRole");
			try
			{
				//Now update the command parameters and specify the delete command
				this.Clear();
				// All three keys must match for a row to be deleted. A role that holds both
				// Execute and Notify loses only the type given here.
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionId", DataAccessProperty.DataAccessPropertyType.DeleteKey, workflowTransitionId));
				PropertyItems.Add(new DataAccessProperty("ProjectRoleId", DataAccessProperty.DataAccessPropertyType.DeleteKey, projectRoleId));
				PropertyItems.Add(new DataAccessProperty("WorkflowTransitionRoleTypeId", DataAccessProperty.DataAccessPropertyType.DeleteKey, (int)workflowTransitionRoleType));

				//Delete the transition role row
				this.Delete(@"http://www.branonor.com/ElsaLix/DataSets/WorkflowDataSet.xsd", "WorkflowTransitionRole");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteTransitionRole", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "DeleteTransitionRole");
		}

		/// <summary>
		/// Notifies users of a status change in the approval workflow
		/// </summary>
		/// <param name="incidentId">The ID of the incident</param>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="inputIncidentStatusId">The input incident status</param>
		/// <param name="outputIncidentStatusId">The output incident status</param>
		/// <param name="detectorId">The id of the detector</param>
		/// <param name="ownerId">The id of the owner</param>
		/// <returns>The number of users notified</returns>
		public int NotifyStatusChange(int incidentId, int workflowId, int inputIncidentStatusId, int outputIncidentStatusId, int detectorId, int ownerId)
		{
			// Entry, exit and errors are logged under the name RetrieveTransitionByStatus rather
			// than this method's own name.
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveTransitionByStatus");
			int notifyCount = 0;

			//If notifications fail, just continue on
			try
			{
				//We need to retrieve myself (the administrator)
				User userBL = new User();
				DataSets.UserData userDataSet;

				//First select the workflow transition details for the current input and output status
				DataSets.WorkflowData dataSet = this.RetrieveTransitionByStatus(workflowId, inputIncidentStatusId, outputIncidentStatusId);
				// When no transition joins the two statuses, nobody is notified and the method
				// returns 0.
				if (dataSet.WorkflowTransition.Count > 0)
				{
					string inputIncidentStatusName = dataSet.WorkflowTransition[0].InputIncidentStatusName;
					string outputIncidentStatusName = dataSet.WorkflowTransition[0].OutputIncidentStatusName;

					//Get the administrator to send the emails from
					userDataSet = userBL.RetrieveById(1);
					string fromEmailAddress = userDataSet.User[0].EmailAddress;

					//First check if we need to notify the detector
					if (dataSet.WorkflowTransition[0].NotifyDetectorYn == "Y")
					{
						//Get the detectors email address
						userDataSet = userBL.RetrieveById(detectorId);
						string toEmailAddress = userDataSet.User[0].EmailAddress;

						//Send the notification
						SendNotification(incidentId, fromEmailAddress, toEmailAddress, inputIncidentStatusName, outputIncidentStatusName, "Detector/Opener");

						//Increment the counter
						notifyCount++;
					}

					//Next check if we need to notify the owner (if the incident has one)
					if (dataSet.WorkflowTransition[0].NotifyOwnerYn == "Y" && ownerId != -1)
					{
						//Get the owners email address
						userDataSet = userBL.RetrieveById(ownerId);
						string toEmailAddress = userDataSet.User[0].EmailAddress;

						//Send the notification
						SendNotification(incidentId, fromEmailAddress, toEmailAddress, inputIncidentStatusName, outputIncidentStatusName, "Owner");

						//Increment the counter
						notifyCount++;
					}
					//Next retrieve the list of notify users for this transition
					userDataSet = userBL.RetrieveNotifyListForWorkflowRole(workflowId, inputIncidentStatusId, outputIncidentStatusId);

					//Now we step though the rows and email each of them
					for (int userRow = 0; userRow < userDataSet.User.Count; userRow++)
					{
						string toEmailAddress = userDataSet.User[userRow].EmailAddress;

						//Send the notification
						SendNotification(incidentId, fromEmailAddress, toEmailAddress, inputIncidentStatusName, outputIncidentStatusName, "");

						//Increment the counter
						notifyCount++;
					}
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveTransitionByStatus", exception);
				Logger.Flush();
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveTransitionByStatus");

			//We return the number of people notified
			return notifyCount;
		}

		/// <summary>
		/// Sends an email notification for an incident
		/// </summary>
		/// <param name="incidentId">The ID of the incident</param>
		/// <param name="fromEmailAddress">The from email address</param>
		/// <param name="toEmailAddress">The who should get the email</param>
		/// <param name="inputStatus">The old status</param>
		/// <param name="outputStatus">The new status</param>
		/// <param name="roleName">The role that gets notified</param>
		protected void SendNotification(int incidentId, string fromEmailAddress, string toEmailAddress, string inputStatus, string outputStatus, string roleName)
		{
			//Now get the email configuration parameters
			string mailServerName = Configuration.GetMailServerSetting();
			string smtpUsername = Configuration.GetSmtpUserSetting();
			string smtpPassword = Configuration.GetSmtpPasswordSetting();

			//First construct the email message
			MailMessage ObjMail = new MailMessage();
			ObjMail.To = toEmailAddress;
			ObjMail.From = fromEmailAddress;
			ObjMail.Subject = "ElsaLix | Incident changed to " + outputStatus + " status";
			// The detector and owner get wording that names their role. List members get the
			// generic text, which asks them to review the incident.
			if (roleName == "")
			{
				ObjMail.Body = "Incident #" + incidentId.ToString() + " has changed status from " + inputStatus + " to " + outputStatus + ".\n\n" +
					"Please log into ElsaLix and review the incident to determine if you need to take any action.\n";
			}
			else
			{
				ObjMail.Body = "Incident #" + incidentId.ToString() + " that you are the " + roleName + " of has changed status from " +
					inputStatus + " to " + outputStatus + ".\n\n" +
					"Please log into ElsaLix and take the appropriate action.\n";
			}
			ObjMail.BodyFormat = MailFormat.Text;	//No HTML

			//Now send the notification and catch any exceptions
			try
			{
				// SmtpMail.SmtpServer is a static setting. Once a server name has been configured,
				// it stays in force for later sends in the process even if a later read returns
				// empty.
				if ((mailServerName != null) && (mailServerName != ""))
				{
					System.Web.Mail.SmtpMail.SmtpServer = mailServerName;
				}
				// Credentials are attached only when both the user name and the password are
				// non-empty. If either one is missing, the mail is sent without authentication.
				if ((smtpUsername != null) && (smtpUsername != "") && (smtpPassword != null) && (smtpPassword != ""))
				{
					//Use user-specific name and password instead of global one
					ObjMail.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = 1;
					ObjMail.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = smtpUsername;
					ObjMail.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = smtpPassword;
				}
				// The error is logged and rethrown. NotifyStatusChange catches it, so the
				// remaining recipients are skipped.
				SmtpMail.Send(ObjMail);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "SendNotification", exception);
				Logger.Flush();

				throw exception;
			}
		}

		/// <summary>
		/// This method is used to retrieve the custom properties and their state for the specified
		/// workflow and incident status
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <param name="incidentStatusId">The id of the incident status</param>
		/// <returns>A filled workflow dataset</returns>
		protected DataSets.WorkflowData RetrieveCustomPropertyStates(int workflowId, int incidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCustomPropertyStates");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				selectCommand.CommandText =
					"SELECT" +
					"	WCP.CUSTOM_PROPERTY_ID, " +
					"	WCP.WORKFLOW_FIELD_STATE_ID, " +
					"	WCP.WORKFLOW_ID, " +
					"	WCP.INCIDENT_STATUS_ID, " +
					"	CPR.NAME AS CUSTOM_PROPERTY_NAME " +
					"FROM" +
					"	TST_WORKFLOW_CUSTOM_PROPERTY WCP " +
					"	INNER JOIN TST_CUSTOM_PROPERTY CPR ON" +
					"		WCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
					"WHERE" +
					"	CPR.ACTIVE_YN = 'Y'" +
					" AND" +
					"	WORKFLOW_ID = " + workflowId.ToString() +
					" AND" +
					"	INCIDENT_STATUS_ID = " + incidentStatusId.ToString() +
					" ORDER BY WCP.WORKFLOW_FIELD_STATE_ID, WCP.CUSTOM_PROPERTY_ID";
				this.Fill(workflowDataSet, "WorkflowCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCustomPropertyStates", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCustomPropertyStates");
			return workflowDataSet;
		}

		/// <summary>
		/// This method is used to retrieve the custom properties and their state for the specified workflow across all statuses
		/// </summary>
		/// <param name="workflowId">The id of the workflow</param>
		/// <returns>A filled workflow dataset</returns>
		protected DataSets.WorkflowData RetrieveCustomPropertyStates(int workflowId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveCustomPropertyStates");
			DataSets.WorkflowData workflowDataSet = new DataSets.WorkflowData();
			try
			{
				selectCommand.CommandText =
					"SELECT" +
					"	WCP.CUSTOM_PROPERTY_ID, " +
					"	WCP.WORKFLOW_FIELD_STATE_ID, " +
					"	WCP.WORKFLOW_ID, " +
					"	WCP.INCIDENT_STATUS_ID, " +
					"	CPR.NAME AS CUSTOM_PROPERTY_NAME " +
					"FROM" +
					"	TST_WORKFLOW_CUSTOM_PROPERTY WCP " +
					"	INNER JOIN TST_CUSTOM_PROPERTY CPR ON" +
					"		WCP.CUSTOM_PROPERTY_ID = CPR.CUSTOM_PROPERTY_ID " +
					"WHERE" +
					"	CPR.ACTIVE_YN = 'Y'" +
					" AND" +
					"	WORKFLOW_ID = " + workflowId.ToString() +
					" ORDER BY WCP.WORKFLOW_FIELD_STATE_ID, WCP.CUSTOM_PROPERTY_ID";
				this.Fill(workflowDataSet, "WorkflowCustomProperty");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveCustomPropertyStates", exception);
				Logger.Flush();

				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveCustomPropertyStates");
			return workflowDataSet;
		}
		#endregion
	}
}
