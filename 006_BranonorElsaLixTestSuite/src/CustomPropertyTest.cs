using System;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
    /// <summary>
    /// Performs the unit testing of the custom properties business object
    /// </summary>
    [ElsaLixConfiguration(
        "http://spira-server.example/SpiraInternal",
        "testuser",
        "PASSWORD_PLACEHOLDER",
        6,
        9
        )]
    [TestFixture]
    public class CustomPropertyTest : DataAccess
    {
        #region Local Constants

        /// <summary>
        /// Every expected count, ID and name in these tests assumes the sample data of this
        /// project. If that data changes, the hard-coded asserts must change with it.
        /// </summary>
        private const int PROJECT_ID = 1;
        /// <summary>
        /// This user is the one recorded as making every change. The second user is declared but
        /// not used by any test here.
        /// </summary>
        private const int USER_ID_FRED_BLOGGS = 2;
        private const int USER_ID_JOE_SMITH = 3;

        #endregion

        #region Global Variables

        /// <summary>
        /// These fields are static so every test shares one business object and one set of
        /// datasets. The tests also depend on running in name order, _01_ through _10_ and then
        /// _XX_CleanUp, which sorts last because 'X' comes after the digits.
        /// </summary>
        protected static CustomProperty customProperty;
        protected static History history;

        //Datasets returned by the business layer are circulated throughout the test function
        //so that errors can be viewed by the main routine and show to the users
        protected static CustomPropertyData customPropertyDataSet;
        protected static HistoryData historyDataSet;

        /// <summary>
        /// History rows with an ID above this value were written by this fixture, and _XX_CleanUp
        /// deletes exactly those rows. It must therefore be captured before any test saves a
        /// change.
        /// </summary>
        protected static int lastArtifactHistoryId;

        #endregion

        /// <summary>
        /// Sets up the test class prior to running the tests
        /// </summary>
        [TestFixtureSetUp]
        public void Init()
        {
            //Create a new instance of the business object
            customProperty = new CustomProperty();
            // The history object is created here, rather than inside each test, so that the
            // baseline ID below can be read once before anything is written.
            history = new History();

            //Get the most recent artifact history id so that we will be able to delete any subsequently added items
            lastArtifactHistoryId = history.RetrieveLatest();
        }

        //TEST CASE RX-1: Retrieving Custom Properties
        /// <summary>
        /// Tests Case RX-1: Retrieving Custom Properties
        /// </summary>
        [Test, ElsaLixCase(161)]
        public void _01_Retrieves()
        {
            //Retrieve the custom properties for a requirement that should have two
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, 4, DataAccess.ArtifactType.Requirement);
            //Verify the artifact properties are there
            Assert.AreEqual("http://www.libraries.org", customPropertyDataSet.ArtifactCustomProperty[0].Text01);
            // List fields hold the ID of a CustomPropertyValue row, not its name. For
            // requirements, ID 2 shows as "Moderate" in the history asserts of _02_.
            Assert.AreEqual(2, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            // An unset list field is a DB null and must be tested with IsList02Null. Reading
            // List02 directly would throw.
            Assert.IsTrue(customPropertyDataSet.ArtifactCustomProperty[0].IsList02Null());
            //Verify the project properties are there
            Assert.AreEqual(3, customPropertyDataSet.ProjectCustomProperty.Count);
            // Project properties come back ordered by CustomPropertyId. Text slots (1, 2) come
            // before list slots (11, 12), so the index positions asserted here depend on that
            // order.
            Assert.AreEqual(1, customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyId);
            Assert.AreEqual("TEXT_01", customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyName);
            Assert.AreEqual("URL", customPropertyDataSet.ProjectCustomProperty[0].Alias);
            Assert.AreEqual(11, customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyId);
            Assert.AreEqual("LIST_01", customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyName);
            Assert.AreEqual("Difficulty", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            Assert.AreEqual(12, customPropertyDataSet.ProjectCustomProperty[2].CustomPropertyId);
            Assert.AreEqual("LIST_02", customPropertyDataSet.ProjectCustomProperty[2].CustomPropertyName);
            Assert.AreEqual("Requirement Type", customPropertyDataSet.ProjectCustomProperty[2].Alias);
            //Verify the supplementary field definitions for range properties
            customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter =
                "ProjectID = " + PROJECT_ID.ToString() + " AND ArtifactTypeId = " + DataAccess.ArtifactType.Requirement.GetHashCode().ToString() + " AND CustomPropertyId = 11";
            // The rows behind this view are checked in alphabetical order of Name. ID 1 shows as
            // "Difficult" and ID 2 as "Moderate" in the history checks later.
            Assert.AreEqual(3, customPropertyDataSet.CustomPropertyValue.DefaultView.Count);
            Assert.AreEqual("Difficult", customPropertyDataSet.CustomPropertyValue.DefaultView[0]["Name"]);
            Assert.AreEqual("Easy", customPropertyDataSet.CustomPropertyValue.DefaultView[1]["Name"]);
            Assert.AreEqual("Moderate", customPropertyDataSet.CustomPropertyValue.DefaultView[2]["Name"]);
            // Assigning a new RowFilter replaces the previous filter rather than combining with
            // it. Each block therefore restates project, artifact type and property.
            customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter =
                "ProjectID = " + PROJECT_ID.ToString() + " AND ArtifactTypeId = " + DataAccess.ArtifactType.Requirement.GetHashCode().ToString() + " AND CustomPropertyId = 12";
            Assert.AreEqual(2, customPropertyDataSet.CustomPropertyValue.DefaultView.Count);
            Assert.AreEqual("Business Feature", customPropertyDataSet.CustomPropertyValue.DefaultView[0]["Name"]);
            Assert.AreEqual("Technical Quality", customPropertyDataSet.CustomPropertyValue.DefaultView[1]["Name"]);

            //Now test a test case
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, 2, DataAccess.ArtifactType.TestCase);
            //Verify the artifact properties are there
            Assert.AreEqual("http://www.libraryreferences.org", customPropertyDataSet.ArtifactCustomProperty[0].Text01);
            // For test cases, list value 6 is "Functional Test" and 7 is "Regression Test", as the
            // history asserts in _03_ show.
            Assert.AreEqual(6, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            //Verify the project properties are there
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty.Count);
            Assert.AreEqual(1, customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyId);
            Assert.AreEqual("TEXT_01", customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyName);
            Assert.AreEqual("URL", customPropertyDataSet.ProjectCustomProperty[0].Alias);
            Assert.AreEqual(11, customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyId);
            Assert.AreEqual("LIST_01", customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyName);
            Assert.AreEqual("Test Type", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            //Verify the supplementary field definitions for range properties
            customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter =
                "ProjectID = " + PROJECT_ID.ToString() + " AND ArtifactTypeId = " + DataAccess.ArtifactType.TestCase.GetHashCode().ToString() + " AND CustomPropertyId = 11";
            Assert.AreEqual(2, customPropertyDataSet.CustomPropertyValue.DefaultView.Count);
            Assert.AreEqual("Functional Test", customPropertyDataSet.CustomPropertyValue.DefaultView[0]["Name"]);
            Assert.AreEqual("Regression Test", customPropertyDataSet.CustomPropertyValue.DefaultView[1]["Name"]);

            //Now test an incident
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, 6, DataAccess.ArtifactType.Incident);
            //Verify the artifact properties are there
            Assert.AreEqual("This may be hard to reproduce", customPropertyDataSet.ArtifactCustomProperty[0].Text02);
            // For incidents, list value 9 is "Windows 2003" and 10 is "Windows Vista". The same
            // property ID 12 has a different value set per artifact type.
            Assert.AreEqual(9, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify the project properties are there
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty.Count);
            // Incidents and releases use TEXT_02 and LIST_02, not the 01 slots, so their tests set
            // Text02 and List02.
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyId);
            Assert.AreEqual("TEXT_02", customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyName);
            Assert.AreEqual("Notes", customPropertyDataSet.ProjectCustomProperty[0].Alias);
            Assert.AreEqual(12, customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyId);
            Assert.AreEqual("LIST_02", customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyName);
            Assert.AreEqual("Operating System", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            
            //Verify the supplementary field definitions for range properties
            customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter =
                "ProjectID = " + PROJECT_ID.ToString() + " AND ArtifactTypeId = " + DataAccess.ArtifactType.Incident.GetHashCode().ToString() + " AND CustomPropertyId = 12";
            Assert.AreEqual(4, customPropertyDataSet.CustomPropertyValue.DefaultView.Count);
            Assert.AreEqual("Windows 2000", customPropertyDataSet.CustomPropertyValue.DefaultView[0]["Name"]);
            Assert.AreEqual("Windows 2003", customPropertyDataSet.CustomPropertyValue.DefaultView[1]["Name"]);
            Assert.AreEqual("Windows Vista", customPropertyDataSet.CustomPropertyValue.DefaultView[2]["Name"]);
            Assert.AreEqual("Windows XP", customPropertyDataSet.CustomPropertyValue.DefaultView[3]["Name"]);

            //Now test a release
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, 1, DataAccess.ArtifactType.Release);
            //Verify the artifact properties are there
            Assert.AreEqual("This is the first version of the system", customPropertyDataSet.ArtifactCustomProperty[0].Text02);
            // For releases, value 14 is "Windows Vista" and 15 is "Windows XP". Releases have only
            // three active values, while incidents have four.
            Assert.AreEqual(14, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify the project properties are there
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty.Count);
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyId);
            Assert.AreEqual("TEXT_02", customPropertyDataSet.ProjectCustomProperty[0].CustomPropertyName);
            Assert.AreEqual("Notes", customPropertyDataSet.ProjectCustomProperty[0].Alias);
            Assert.AreEqual(12, customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyId);
            Assert.AreEqual("LIST_02", customPropertyDataSet.ProjectCustomProperty[1].CustomPropertyName);
            Assert.AreEqual("Operating System", customPropertyDataSet.ProjectCustomProperty[1].Alias);

            //Verify the supplementary field definitions for range properties
            customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter =
                "ProjectID = " + PROJECT_ID.ToString() + " AND ArtifactTypeId = " + DataAccess.ArtifactType.Release.GetHashCode().ToString() + " AND CustomPropertyId = 12";
            Assert.AreEqual(3, customPropertyDataSet.CustomPropertyValue.DefaultView.Count);
            Assert.AreEqual("Windows 2000", customPropertyDataSet.CustomPropertyValue.DefaultView[0]["Name"]);
            Assert.AreEqual("Windows Vista", customPropertyDataSet.CustomPropertyValue.DefaultView[1]["Name"]);
            Assert.AreEqual("Windows XP", customPropertyDataSet.CustomPropertyValue.DefaultView[2]["Name"]);
        }

        //TEST CASE RX-2: Edit Requirement Custom Properties
        /// <summary>
        /// Tests Case RX-2: Edit Requirement Custom Properties
        /// </summary>
        [Test, ElsaLixCase(162)]
        public void _02_Edit_Requirement_Custom_Properties()
        {
            Requirement requirement = new Requirement();

            //First create a new requirement
            int requirementId = requirement.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, -1, 1, USER_ID_FRED_BLOGGS, -1, "Requirement with Custom Properties", "");

            //First lets see that this new the custom properties are empty when first created
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);

            //Create a new custom property datarow
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            // A new artifact has no custom property row yet, so one has to be added rather than
            // edited. Fields left unset stay null.
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = requirementId;
            // GetHashCode on an int-backed enum returns its underlying value. That gives the
            // numeric artifact type ID the row column needs.
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Requirement.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);

            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);

            //Now retrieve it to see that it was created successfully
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual("http://www.vendor.example", customPropertyDataSet.ArtifactCustomProperty[0].Text01);

            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);
            // Each changed field produces one history row per save. Only Text01 changed here, so
            // exactly one row is expected.
            Assert.AreEqual(1, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("URL", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("http://www.vendor.example", historyDataSet.ArtifactHistory[0].NewValue);


            //Now retrieve it and add a list item value and see if that saves correctly
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            customPropertyDataSet.ArtifactCustomProperty[0].List01 = 2;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual(2, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            // History is returned newest first, so index 0 is always the change just saved. The
            // value is stored by its name: ID 2 becomes "Moderate".
            Assert.AreEqual("Difficulty", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Moderate", historyDataSet.ArtifactHistory[0].NewValue);

            //Change the list item again, and clear the text
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            customPropertyDataSet.ArtifactCustomProperty[0].List01 = 1;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);

            //Give it 1 second to record the next change, so that it truncates
            InternalRoutines.Wait(1);

            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            customPropertyDataSet.ArtifactCustomProperty[0].SetText01Null();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            Assert.IsTrue(customPropertyDataSet.ArtifactCustomProperty[0].IsText01Null());
            Assert.AreEqual(1, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);
            // Two saves each changed one field, so the count goes from 2 to 4. The list change
            // shows as "Moderate" to "Difficult" because ID 1 is "Difficult".
            Assert.AreEqual(4, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("URL", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("http://www.vendor.example", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());
            Assert.AreEqual("Difficulty", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Moderate", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Difficult", historyDataSet.ArtifactHistory[1].NewValue);

            //Now, remove the last list item property for the requirement type
            //But don't remove the property, just its value
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            // The list value is cleared before the row is deleted. That way the save records the
            // old value going to null, adding exactly one history row (4 to 5), since Text01 is
            // already null.
            customPropertyDataSet.ArtifactCustomProperty[0].SetList01Null();
            // Deleting the row removes the artifact's custom property record entirely. The
            // retrieve below then returns zero rows.
            customPropertyDataSet.ArtifactCustomProperty[0].Delete();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);
            //Make sure deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual(5, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Difficulty", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Difficult", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());
            
            //Lastly add back property, and then delete artifact
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = requirementId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Requirement.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            // A row is saved again just before the artifact is deleted. This checks that deleting
            // the artifact also removes its custom property row.
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);

            //Delete the requirement
            requirement.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);

            //Make sure its properties were deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
        }

        //TEST CASE RX-3: Edit TestCase Custom Properties
        /// <summary>
        /// Tests Case RX-3: Edit TestCase Custom Properties
        /// </summary>
        [Test, ElsaLixCase(163)]
        public void _03_Edit_TestCase_Custom_Properties()
        {
            TestCase testCase = new TestCase();

            //First create a new testCase
            int testCaseId = testCase.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, USER_ID_FRED_BLOGGS, USER_ID_FRED_BLOGGS, "Test Case with Custom Properties", "", true);

            //First lets see that this new the custom properties are empty when first created
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);

            //Create a new custom property datarow
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = testCaseId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.TestCase.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);

            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);

            //Now retrieve it to see that it was created successfully
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual("http://www.vendor.example", customPropertyDataSet.ArtifactCustomProperty[0].Text01);

            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(1, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("URL", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("http://www.vendor.example", historyDataSet.ArtifactHistory[0].NewValue);


            //Now retrieve it and add a list item value and see if that saves correctly
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            // Value 6 belongs to the test case list and is recorded as "Functional Test".
            customPropertyDataSet.ArtifactCustomProperty[0].List01 = 6;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(6, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Test Type", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Functional Test", historyDataSet.ArtifactHistory[0].NewValue);

            //Change the list item again, and clear the text
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            customPropertyDataSet.ArtifactCustomProperty[0].List01 = 7;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);

            //Give it 1 second to record the next change, so that it truncates
            InternalRoutines.Wait(1);

            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            customPropertyDataSet.ArtifactCustomProperty[0].SetText01Null();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.IsTrue(customPropertyDataSet.ArtifactCustomProperty[0].IsText01Null());
            Assert.AreEqual(7, customPropertyDataSet.ArtifactCustomProperty[0].List01);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(4, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("URL", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("http://www.vendor.example", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());
            Assert.AreEqual("Test Type", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Functional Test", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Regression Test", historyDataSet.ArtifactHistory[1].NewValue);

            //Now, remove the last list item property for the testCase type
            //But don't remove the property, just its value
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            // The value is cleared before the delete so the removal leaves a "Regression Test" to
            // null history row.
            customPropertyDataSet.ArtifactCustomProperty[0].SetList01Null();
            customPropertyDataSet.ArtifactCustomProperty[0].Delete();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);
            //Make sure deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(5, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Test Type", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Regression Test", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());

            //Lastly add back property, and then delete artifact
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = testCaseId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.TestCase.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);

            //Delete the test case
            testCase.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);

            //Make sure its properties were deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
        }

        //TEST CASE RX-4: Edit Incident Custom Properties
        /// <summary>
        /// Tests Case RX-4: Edit Incident Custom Properties
        /// </summary>
        [Test, ElsaLixCase(164)]
        public void _04_Edit_Incident_Custom_Properties()
        {
            Incident incident = new Incident();

            //First create a new incident
            int incidentId = incident.Insert(PROJECT_ID, -1, -1, USER_ID_FRED_BLOGGS, -1, -1, "Incident with Custom Properties", "Incident Description", "", -1, -1, -1, 1, -1, DataAccess.NullParameterDateTime);

            //First lets see that this new the custom properties are empty when first created
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);

            //Create a new custom property datarow
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = incidentId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Incident.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text02 = "Some notes here";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);

            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);

            //Now retrieve it to see that it was created successfully
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual("Some notes here", customPropertyDataSet.ArtifactCustomProperty[0].Text02);

            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(1, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Notes", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Some notes here", historyDataSet.ArtifactHistory[0].NewValue);


            //Now retrieve it and add a list item value and see if that saves correctly
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            // Value 9 is recorded as "Windows 2003" in incident history.
            customPropertyDataSet.ArtifactCustomProperty[0].List02 = 9;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(9, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Windows 2003", historyDataSet.ArtifactHistory[0].NewValue);

            //Change the list item again, and clear the text
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            customPropertyDataSet.ArtifactCustomProperty[0].List02 = 10;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);

            //Give it 1 second to record the next change, so that it truncates
            InternalRoutines.Wait(1);

            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            customPropertyDataSet.ArtifactCustomProperty[0].SetText02Null();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            Assert.IsTrue(customPropertyDataSet.ArtifactCustomProperty[0].IsText02Null());
            Assert.AreEqual(10, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(4, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Notes", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Some notes here", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Windows 2003", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Windows Vista", historyDataSet.ArtifactHistory[1].NewValue);

            //Now, remove the last list item property for the incident type
            //But don't remove the property, just its value
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            // The value is cleared before the delete so the removal leaves a "Windows Vista" to
            // null history row.
            customPropertyDataSet.ArtifactCustomProperty[0].SetList02Null();
            customPropertyDataSet.ArtifactCustomProperty[0].Delete();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);
            //Make sure deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(5, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Windows Vista", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());

            //Lastly add back property, and then delete artifact
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = incidentId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Incident.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text02 = "Some notes here";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Incident, USER_ID_FRED_BLOGGS);

            //Delete the incident
            incident.Delete(incidentId);

            //Make sure its properties were deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, incidentId, DataAccess.ArtifactType.Incident);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
        }

        //TEST CASE RX-5: Edit Release Custom Properties
        /// <summary>
        /// Tests Case RX-5: Edit Release Custom Properties
        /// </summary>
        [Test, ElsaLixCase(165)]
        public void _05_Edit_Release_Custom_Properties()
        {
            Release release = new Release();

            //First create a new release
            int releaseId = release.Insert(PROJECT_ID, USER_ID_FRED_BLOGGS, "Release with Custom Properties", "", "1.0.0", -1, true);

            //First lets see that this new the custom properties are empty when first created
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);

            //Create a new custom property datarow
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = releaseId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Release.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text02 = "Some notes here";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);

            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);

            //Now retrieve it to see that it was created successfully
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual("Some notes here", customPropertyDataSet.ArtifactCustomProperty[0].Text02);

            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(1, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Notes", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Some notes here", historyDataSet.ArtifactHistory[0].NewValue);


            //Now retrieve it and add a list item value and see if that saves correctly
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            // Value 14 is recorded as "Windows Vista" for releases, unlike incident value 9.
            customPropertyDataSet.ArtifactCustomProperty[0].List02 = 14;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(14, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            Assert.AreEqual("Windows Vista", historyDataSet.ArtifactHistory[0].NewValue);

            //Change the list item again, and clear the text
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            customPropertyDataSet.ArtifactCustomProperty[0].List02 = 15;
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);

            //Give it 1 second to record the next change, so that it truncates
            InternalRoutines.Wait(1);

            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            customPropertyDataSet.ArtifactCustomProperty[0].SetText02Null();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            Assert.IsTrue(customPropertyDataSet.ArtifactCustomProperty[0].IsText02Null());
            Assert.AreEqual(15, customPropertyDataSet.ArtifactCustomProperty[0].List02);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(4, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Notes", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Some notes here", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Windows Vista", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Windows XP", historyDataSet.ArtifactHistory[1].NewValue);

            //Now, remove the last list item property for the release type
            //But don't remove the property, just its value
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            // The value is cleared before the delete so the removal leaves a "Windows XP" to null
            // history row.
            customPropertyDataSet.ArtifactCustomProperty[0].SetList02Null();
            customPropertyDataSet.ArtifactCustomProperty[0].Delete();
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);
            //Make sure deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
            //Verify that this import item was also recorded on the history
            historyDataSet = history.RetrieveByArtifactId(releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(5, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Operating System", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Windows XP", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsNewValueNull());

            //Lastly add back property, and then delete artifact
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = releaseId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Release.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text02 = "Some notes here";
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Release, USER_ID_FRED_BLOGGS);

            //Delete the release
            release.Delete(PROJECT_ID, releaseId);

            //Make sure its properties were deleted
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, releaseId, DataAccess.ArtifactType.Release);
            Assert.AreEqual(0, customPropertyDataSet.ArtifactCustomProperty.Count);
        }

        //TEST CASE RX-6: Copy Requirement Custom Properties
        /// <summary>
        /// Tests Case RX-6: Copy Requirement Custom Properties
        /// </summary>
        [Test, ElsaLixCase(166)]
        public void _06_Copy_Requirement_Custom_Properties()
        {
            Requirement requirement = new Requirement();

            //First create a new requirement and set its custom properties
            int requirementId = requirement.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, -1, 1, USER_ID_FRED_BLOGGS, -1, "Requirement with Custom Properties", "");
            //Lets set some custom properties and save
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, requirementId, DataAccess.ArtifactType.Requirement);
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = requirementId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.Requirement.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            // The list value is set in the same new row as the text, so both are saved in one
            // call.
            artifactCustomPropertyRow.List01 = 2;
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.Requirement, USER_ID_FRED_BLOGGS);

            //Now copy the requirement
            int copyRequirementId = requirement.Copy(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId, -1);
            RequirementData requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, copyRequirementId);
            // A copied requirement gets "Copy of " prefixed to its name.
            Assert.AreEqual("Copy of Requirement with Custom Properties", requirementDataSet.Requirement[0].Name);

            //Verify that the properties were copied too
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, copyRequirementId, DataAccess.ArtifactType.Requirement);
            // The copy carries the original's custom property values under the new artifact ID.
            Assert.AreEqual("http://www.vendor.example", customPropertyDataSet.ArtifactCustomProperty[0].Text01);
            Assert.AreEqual(2, customPropertyDataSet.ArtifactCustomProperty[0].List01);

            //Lastly delete the original and copied artifacts
            requirement.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, requirementId);
            // Both artifacts are deleted here because _XX_CleanUp removes only history rows.
            requirement.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, copyRequirementId);
        }

        //TEST CASE RX-7: Copy TestCase Custom Properties
        /// <summary>
        /// Tests Case RX-7: Copy TestCase Custom Properties
        /// </summary>
        [Test, ElsaLixCase(167)]
        public void _07_Copy_TestCase_Custom_Properties()
        {
            TestCase testCase = new TestCase();

            //First create a new testCase and set its custom properties
            int testCaseId = testCase.Insert(USER_ID_FRED_BLOGGS, PROJECT_ID, -1, USER_ID_FRED_BLOGGS, USER_ID_FRED_BLOGGS, "Test Case with Custom Properties", "", true);
            //Lets set some custom properties and save
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, testCaseId, DataAccess.ArtifactType.TestCase);
            CustomPropertyData.ArtifactCustomPropertyRow artifactCustomPropertyRow;
            artifactCustomPropertyRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
            artifactCustomPropertyRow.ArtifactId = testCaseId;
            artifactCustomPropertyRow.ArtifactTypeId = DataAccess.ArtifactType.TestCase.GetHashCode();
            artifactCustomPropertyRow.ProjectId = PROJECT_ID;
            artifactCustomPropertyRow.Text01 = "http://www.vendor.example";
            artifactCustomPropertyRow.List01 = 6;
            //No need to set anything more than this, since all other fields are null
            customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(artifactCustomPropertyRow);
            //Commit the change
            customProperty.SaveArtifactProperties(customPropertyDataSet, DataAccess.ArtifactType.TestCase, USER_ID_FRED_BLOGGS);

            //Now copy the testCase
            int copyTestCaseId = testCase.Copy(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId, -1);
            TestCaseData testCaseDataSet = testCase.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, copyTestCaseId);
            // A copied test case gets "Copy of " prefixed to its name, the same as requirements.
            Assert.AreEqual("Copy of Test Case with Custom Properties", testCaseDataSet.TestCase[0].Name);

            //Verify that the properties were copied too
            customPropertyDataSet = customProperty.RetrieveByArtifactId(PROJECT_ID, copyTestCaseId, DataAccess.ArtifactType.TestCase);
            Assert.AreEqual("http://www.vendor.example", customPropertyDataSet.ArtifactCustomProperty[0].Text01);
            Assert.AreEqual(6, customPropertyDataSet.ArtifactCustomProperty[0].List01);

            //Lastly delete the original and copied artifacts
            testCase.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, testCaseId);
            // Both artifacts are deleted here because _XX_CleanUp removes only history rows.
            testCase.Delete(USER_ID_FRED_BLOGGS, PROJECT_ID, copyTestCaseId);
        }

        //TEST CASE RX-8: Edit Project Custom Properties
        /// <summary>
        /// Tests Case RX-8: Edit Project Custom Properties
        /// </summary>
        [Test, ElsaLixCase(168)]
        public void _08_Edit_Project_Custom_Properties()
        {
            //Retrieve all of the project custom properties for release (includes inactive ones) and make sure count good
            customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(PROJECT_ID, DataAccess.ArtifactType.Release, true);
            // Passing true returns every slot, active or not: 20 for releases. An unused slot,
            // such as index 12, has an empty alias.
            Assert.AreEqual(20, customPropertyDataSet.ProjectCustomProperty.Count);
            //Spot check a few names
            Assert.AreEqual("Notes", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            Assert.AreEqual("Operating System", customPropertyDataSet.ProjectCustomProperty[11].Alias);
            Assert.AreEqual("", customPropertyDataSet.ProjectCustomProperty[12].Alias);

            //Retrieve the active ones, update the name of Notes to Notes Modified, delete test property
            customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(PROJECT_ID, DataAccess.ArtifactType.Release, false);
            // Passing false returns only the slots in use: Notes (ID 2) and Operating System (ID
            // 12).
            Assert.AreEqual(2, customPropertyDataSet.ProjectCustomProperty.Count);
            customPropertyDataSet.ProjectCustomProperty[0].Alias = "Notes Modified";

            //Add a new property
            CustomPropertyData.ProjectCustomPropertyRow projectCustomProperty = customPropertyDataSet.ProjectCustomProperty.NewProjectCustomPropertyRow();
            // ID 13 is the unused slot at index 12 of the full list, so giving it an alias shows
            // up there.
            projectCustomProperty.CustomPropertyId = 13;
            projectCustomProperty.ProjectId = PROJECT_ID;
            projectCustomProperty.ArtifactTypeId = DataAccess.ArtifactType.Release.GetHashCode();
            projectCustomProperty.Alias = "Test Property";
            customPropertyDataSet.ProjectCustomProperty.AddProjectCustomPropertyRow(projectCustomProperty);
            
            //Commit the change
            customProperty.SaveProjectProperties(customPropertyDataSet);
            //Make sure the changes have been saved properly
            customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(PROJECT_ID, DataAccess.ArtifactType.Release, true);
            // The total stays at 20 after adding, because adding fills an existing slot rather
            // than creating a new one.
            Assert.AreEqual(20, customPropertyDataSet.ProjectCustomProperty.Count);
            Assert.AreEqual("Notes Modified", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            Assert.AreEqual("Operating System", customPropertyDataSet.ProjectCustomProperty[11].Alias);
            Assert.AreEqual("Test Property", customPropertyDataSet.ProjectCustomProperty[12].Alias);

            //Undo changes, update notes name and delete new custom property
            customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(PROJECT_ID, DataAccess.ArtifactType.Release, false);
            // The active list now has 3 rows ordered by ID, so index 2 is the property with ID 13
            // added above.
            Assert.AreEqual(3, customPropertyDataSet.ProjectCustomProperty.Count);
            customPropertyDataSet.ProjectCustomProperty[0].Alias = "Notes";
            // Deleting a project property leaves its slot in the full list with an empty alias.
            // That is why the count below is still 20.
            customPropertyDataSet.ProjectCustomProperty[2].Delete();
            //Commit the change
            customProperty.SaveProjectProperties(customPropertyDataSet);
            //Make sure the changes have been saved properly
            customPropertyDataSet = customProperty.RetrieveProjectCustomProperties(PROJECT_ID, DataAccess.ArtifactType.Release, true);
            Assert.AreEqual(20, customPropertyDataSet.ProjectCustomProperty.Count);
            Assert.AreEqual("Notes", customPropertyDataSet.ProjectCustomProperty[1].Alias);
            Assert.AreEqual("Operating System", customPropertyDataSet.ProjectCustomProperty[11].Alias);
            Assert.AreEqual("", customPropertyDataSet.ProjectCustomProperty[12].Alias);
        }

        //TEST CASE RX-9: Edit Custom Property Values
        /// <summary>
        /// Tests Case RX-9: Edit Custom Property Values
        /// </summary>
        [Test, ElsaLixCase(169)]
        public void _09_Edit_Custom_Property_Values()
        {
            //Retrieve the property values for release
            customPropertyDataSet = customProperty.RetrieveValuesByCustomPropertyId(PROJECT_ID, 12, DataAccess.ArtifactType.Release);
            // This retrieval includes inactive values, so there are 4 here against the 3 active
            // release values seen in _01_. Index 2 is "Windows 2000" in this ordering.
            Assert.AreEqual(4, customPropertyDataSet.CustomPropertyValue.Count);
            //Modify an item and save
            Assert.AreEqual("Windows 2000", customPropertyDataSet.CustomPropertyValue[2].Name);
            Assert.AreEqual("Y", customPropertyDataSet.CustomPropertyValue[2].ActiveYn);
            customPropertyDataSet.CustomPropertyValue[2].Name = "Windows 2000 Professional";
            // ActiveYn holds "Y" or "N". Deactivating a value does not remove it from this list,
            // so the count stays 4.
            customPropertyDataSet.CustomPropertyValue[2].ActiveYn = "N";
            //Commit the change
            customProperty.UpdatePropertyValues(customPropertyDataSet);

            //Make sure the changes have been saved properly
            customPropertyDataSet = customProperty.RetrieveValuesByCustomPropertyId(PROJECT_ID, 12, DataAccess.ArtifactType.Release);
            Assert.AreEqual(4, customPropertyDataSet.CustomPropertyValue.Count);
            Assert.AreEqual("Windows 2000 Professional", customPropertyDataSet.CustomPropertyValue[2].Name);
            Assert.AreEqual("N", customPropertyDataSet.CustomPropertyValue[2].ActiveYn);

            //Now undo the change and make sure this worked correctly
            customPropertyDataSet.CustomPropertyValue[2].Name = "Windows 2000";
            customPropertyDataSet.CustomPropertyValue[2].ActiveYn = "Y";
            //Commit the change
            customProperty.UpdatePropertyValues(customPropertyDataSet);

            //Make sure the changes have been saved properly
            customPropertyDataSet = customProperty.RetrieveValuesByCustomPropertyId(PROJECT_ID, 12, DataAccess.ArtifactType.Release);
            Assert.AreEqual(4, customPropertyDataSet.CustomPropertyValue.Count);
            Assert.AreEqual("Windows 2000", customPropertyDataSet.CustomPropertyValue[2].Name);
            Assert.AreEqual("Y", customPropertyDataSet.CustomPropertyValue[2].ActiveYn);
        }

        //TEST CASE RX-10: Add Custom Property Values
        /// <summary>
        /// Tests Case RX-10: Add Custom Property Values
        /// </summary>
        [Test, ElsaLixCase(170)]
        public void _10_Add_Custom_Property_Values()
        {
            customPropertyDataSet = customProperty.RetrieveValuesByCustomPropertyId(PROJECT_ID, 12, DataAccess.ArtifactType.Release);
            Assert.AreEqual(4, customPropertyDataSet.CustomPropertyValue.Count);
            //Add a new value and verify it is displayed correctly
            int newCustomPropertyValueId = customProperty.InsertPropertyValue(12, PROJECT_ID, DataAccess.ArtifactType.Release, "MAC OS X", true);
            customPropertyDataSet = customProperty.RetrieveValuesByCustomPropertyId(PROJECT_ID, 12, DataAccess.ArtifactType.Release);
            Assert.AreEqual(5, customPropertyDataSet.CustomPropertyValue.Count);
            Assert.AreEqual("MAC OS X", customPropertyDataSet.CustomPropertyValue[4].Name);
            Assert.AreEqual("Y", customPropertyDataSet.CustomPropertyValue[4].ActiveYn);
            //Clean up the added value by deleting it
            Assert.AreEqual(newCustomPropertyValueId, customPropertyDataSet.CustomPropertyValue[4].CustomPropertyValueId);
            // The added value is removed with direct SQL, by the ID the insert returned, so the
            // list is back to 4 values for later runs.
            ExecuteNonQuery("DELETE FROM TST_CUSTOM_PROPERTY_VALUE WHERE CUSTOM_PROPERTY_VALUE_ID = " + newCustomPropertyValueId.ToString());
        }

        /// <summary>
        /// Cleans up any data entered into the table by this test fixture
        /// </summary>
        [Test]
        public void _XX_CleanUp()
        {
            //Delete any newly added history items
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId.ToString());
        }
    }
}
