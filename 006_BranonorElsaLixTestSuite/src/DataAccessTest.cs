/*
 * Checks the DataAccess business class against a preloaded test database through NUnit. A single
 * DataAccess instance is created once in the fixture setup and kept in a static field. The one
 * test uses it to read the artifact types, the list field settings for each project and user, the
 * lookup field names and the field data types. It then toggles one field's list visibility twice,
 * so the setting ends where it started. Finally it deletes Fred Bloggs's stored field row through
 * ExecuteNonQuery, reached through base because the fixture derives from DataAccess.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using NUnit.Framework;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// This is the NUnit Test Class used for testing the DataAccess class in the Business Services Assembly.
	/// </summary>
	[TestFixture]
    [ElsaLixConfiguration("http://spira.example/SpiraInternal", "testuser", "PASSWORD", 6, 9)]
	public class DataAccessTest : DataAccess
	{
		//The id of the current project
		private const int PROJECT_ID_1 = 1;
		/// <summary>
		/// Second project, used to show that list field settings are kept separately for each
		/// project.
		/// </summary>
		private const int PROJECT_ID_2 = 2;

		//The id's of the current users
		private const int USER_ID_FRED_BLOGGS = 2;
		/// <summary>
		/// Second user, compared against Fred Bloggs in the same project to show that settings are
		/// kept separately for each user.
		/// </summary>
		private const int USER_ID_JOE_SMITH = 3;

		/// <summary>
		/// The DataAccess instance used for the assertions against the preloaded test data
		/// </summary>
		protected static DataAccess dataAccess;
		/// <summary>
		/// This is the 'Setup' function. Only used once because scheme of one test method per
		/// test suite class
		/// </summary>
		[TestFixtureSetUp]
		public void Init()
		{
			// Created once for the fixture and shared through the static field, so every read and
			// the toggles below go through the same instance against the same database.
			dataAccess = new DataAccess();
		}

		/// <summary>
		/// Tests the retrieval and configuration of the artifact fields shown in lists
		/// </summary>
		[Test()]
        [ElsaLixCase(185)]
		public void _01_ConfigureArtifactTypeFields()
		{
			//We have four artifact types
			DataSet artifactTypesDataSet = dataAccess.RetrieveArtifactTypes();
			// The four types come back in a fixed order, so the name checks below rely on row
			// positions 0 to 3 as well as on the count.
			Assert.AreEqual(4, artifactTypesDataSet.Tables["ArtifactType"].Rows.Count);
			Assert.AreEqual("Requirement", (string)artifactTypesDataSet.Tables["ArtifactType"].Rows[0]["Name"]);
			Assert.AreEqual("Test Case", (string)artifactTypesDataSet.Tables["ArtifactType"].Rows[1]["Name"]);
			Assert.AreEqual("Incident", (string)artifactTypesDataSet.Tables["ArtifactType"].Rows[2]["Name"]);
			Assert.AreEqual("Release", (string)artifactTypesDataSet.Tables["ArtifactType"].Rows[3]["Name"]);

			//We have two configurable fields - IncidentTypeId, SeverityId
			DataSet fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident);
			// Fred Bloggs in project 1 gets 12 field rows, and the count stays 12 for the other
			// project and user checked below.
			Assert.AreEqual(12, fieldsTypesDataSet.Tables["ArtifactFields"].Rows.Count);
			// The row position follows the field's visibility. Here visible IncidentTypeId sits at
			// row 6 while hidden Severity sits at row 0. The Legend text names the action offered,
			// so a visible field reads Hide and a hidden one reads Show.
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Name"]);
			Assert.AreEqual("Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Caption"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["VisibleYn"]);
			Assert.AreEqual("Hide Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Legend"]);
			Assert.AreEqual("SeverityId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Name"]);
			Assert.AreEqual("Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Caption"]);
			Assert.AreEqual("N", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["VisibleYn"]);
			Assert.AreEqual("Show Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Legend"]);
			// ClosedDate is visible for this user and project and appears at the last row, index
			// 11.
			Assert.AreEqual("ClosedDate", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[11]["Name"]);
			Assert.AreEqual("Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[11]["Caption"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[11]["VisibleYn"]);
			Assert.AreEqual("Hide Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[11]["Legend"]);

			// Same user in project 2: Severity is now visible at row 8 and ClosedDate is hidden at
			// row 1, so the same field can differ between projects for one user.
			fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_2, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident);
			Assert.AreEqual(12, fieldsTypesDataSet.Tables["ArtifactFields"].Rows.Count);
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Name"]);
			Assert.AreEqual("Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Caption"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["VisibleYn"]);
			Assert.AreEqual("Hide Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Legend"]);
			Assert.AreEqual("SeverityId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[8]["Name"]);
			Assert.AreEqual("Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[8]["Caption"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[8]["VisibleYn"]);
			Assert.AreEqual("Hide Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[8]["Legend"]);
			Assert.AreEqual("ClosedDate", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Name"]);
			Assert.AreEqual("Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Caption"]);
			Assert.AreEqual("N", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["VisibleYn"]);
			Assert.AreEqual("Show Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Legend"]);

			// Joe Smith in project 1 has both Severity and ClosedDate hidden, at rows 0 and 1,
			// unlike Fred Bloggs in the same project.
			fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_1, USER_ID_JOE_SMITH, DataAccess.ArtifactType.Incident);
			Assert.AreEqual(12, fieldsTypesDataSet.Tables["ArtifactFields"].Rows.Count);
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Name"]);
			Assert.AreEqual("Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Caption"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["VisibleYn"]);
			Assert.AreEqual("Hide Type", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Legend"]);
			Assert.AreEqual("SeverityId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Name"]);
			Assert.AreEqual("Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Caption"]);
			Assert.AreEqual("N", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["VisibleYn"]);
			Assert.AreEqual("Show Severity", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Legend"]);
			Assert.AreEqual("ClosedDate", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Name"]);
			Assert.AreEqual("Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Caption"]);
			Assert.AreEqual("N", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["VisibleYn"]);
			Assert.AreEqual("Show Closed On", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[1]["Legend"]);

			// GetLookupField maps each id column of the Incident table in the incident schema to
			// the column holding its display text, for example DetectedReleaseId to
			// DetectedReleaseVersionNumber.
			Assert.AreEqual("IncidentTypeName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "IncidentTypeId"));
			Assert.AreEqual("IncidentStatusName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "IncidentStatusId"));
			Assert.AreEqual("PriorityName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "PriorityId"));
			Assert.AreEqual("SeverityName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "SeverityId"));
			Assert.AreEqual("OpenerName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "OpenerId"));
			Assert.AreEqual("OwnerName", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "OwnerId"));
			Assert.AreEqual("DetectedReleaseVersionNumber", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "DetectedReleaseId"));
			Assert.AreEqual("ResolvedReleaseVersionNumber", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "ResolvedReleaseId"));
			Assert.AreEqual("VerifiedReleaseVersionNumber", dataAccess.GetLookupField(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "VerifiedReleaseId"));

			//Field Datatypes
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "IncidentTypeId"));
			// Every id column checked here resolves to int, read from the same schema namespace
			// and table as the lookups above.
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "IncidentStatusId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "PriorityId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "SeverityId"));

			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "OpenerId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "OwnerId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "DetectedReleaseId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "ResolvedReleaseId"));
			Assert.AreEqual(typeof(int), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "VerifiedReleaseId"));

			// The three date columns resolve to DateTime.
			Assert.AreEqual(typeof(DateTime), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "CreationDate"));
			Assert.AreEqual(typeof(DateTime), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "LastUpdateDate"));
			Assert.AreEqual(typeof(DateTime), dataAccess.GetFieldDataType(IncidentDataSet.SCHEMA_NAMESPACE, "Incident", "ClosedDate"));


			//Changing the IncidentTypeId setting to be invisible, prior to that we were visible, and is now invisible
			fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident);
			// The field must start visible at row 6 so that a single toggle is known to hide it.
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Name"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["VisibleYn"]);
			// The toggle flips the saved flag for this project, user and field, so two calls in a
			// row return it to its first value.
			dataAccess.ToggleArtifactFieldListVisibility(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident, "IncidentTypeId");
			fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident);
			// Once hidden, IncidentTypeId moves from row 6 to row 0, so both its position and its
			// flag change.
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["Name"]);
			Assert.AreEqual("N", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[0]["VisibleYn"]);

			//Changing the IncidentTypeId setting to be visible, prior to that we were invisible, and is now visible
			dataAccess.ToggleArtifactFieldListVisibility(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident, "IncidentTypeId");
			// The second toggle restores row 6 and Y. The user's stored field row is still saved
			// afterwards, so the test deletes it for this project and user before returning, to
			// keep the data the same for other tests.
			fieldsTypesDataSet = dataAccess.RetrieveArtifactFieldsForLists(PROJECT_ID_1, USER_ID_FRED_BLOGGS, DataAccess.ArtifactType.Incident);
			Assert.AreEqual("IncidentTypeId", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["Name"]);
			Assert.AreEqual("Y", (string)fieldsTypesDataSet.Tables["ArtifactFields"].Rows[6]["VisibleYn"]);

			//Clean up so that we don't mess up other tests
			base.ExecuteNonQuery("DELETE FROM TST_USER_ARTIFACT_FIELD WHERE PROJECT_ID = " + PROJECT_ID_1.ToString() + " AND USER_ID = " + USER_ID_FRED_BLOGGS.ToString() + " AND ARTIFACT_FIELD_ID = 3");
		}
	}
}
