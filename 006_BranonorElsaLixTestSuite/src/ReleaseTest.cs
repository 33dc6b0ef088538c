using System;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Business;

using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// This class tests the Release BLL
	/// </summary>
	[TestFixture]
	[Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixConfiguration("http://spira.example/SpiraInternal", "testuser", "PASSWORD", 6, 9)]
	public class ReleaseTest : Branonor.ElsaLix.Business.DataAccess
	{
		//# define some standard IDs that won't change (other than main Project ID)
		private const int PROJECT_ID = 1;
        private const int PROJECT_EMPTY_ID = 3;
		private const int USER_ID_FRED_BLOGGS = 2;
        private const int USER_ID_JOE_SMITH = 3;

		/// <summary>test class variables that will be shared between tests</summary>
		protected static Branonor.ElsaLix.Business.Release release;
		protected static Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
		protected static int releaseId1;
		protected static int releaseId2;
		protected static int lastArtifactHistoryId;

		/// <summary>
		/// Runs once before any test; the history id captured here is the cut-off that _XX_CleanUp
		/// deletes above.
		/// </summary>
		[TestFixtureSetUp] public void Init()
		{
			//Instantiate the test classes
			release = new Branonor.ElsaLix.Business.Release();
			Branonor.ElsaLix.Business.History historyObject = new Branonor.ElsaLix.Business.History();

			//We need to get the last artifact history id in
			lastArtifactHistoryId = historyObject.RetrieveLatest();
		}

		/// <summary>
		/// Tests share static state and sample data, so they depend on NUnit running them in name
		/// order (_01, _02, ...); changing a prefix changes the order and breaks later asserts.
		/// </summary>
		[Test][Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(116)]public void _01_Retrieves()
		{
			//First retrieve a single release by Id
			releaseDataSet = release.RetrieveById(2);
			Assert.AreEqual(1, releaseDataSet.Release.Count);

			//Check the contents
			Assert.AreEqual(2, releaseDataSet.Release[0].Position);
			Assert.AreEqual("Library System Release 1 SP1", releaseDataSet.Release[0].Name);
			Assert.AreEqual("1.0.1.0", releaseDataSet.Release[0].VersionNumber);
			Assert.AreEqual(1, releaseDataSet.Release[0].ProjectId);
			Assert.AreEqual("Joe P Smith", releaseDataSet.Release[0].CreatorName);
			Assert.AreEqual(DateTime.Parse("5/5/2004"), releaseDataSet.Release[0].CreationDate);
			Assert.AreEqual("This service pack fixes identified bugs and a small security vulnerability", releaseDataSet.Release[0].Description);
			Assert.AreEqual("Y", releaseDataSet.Release[0].ActiveYn);

			//Now retrieve the full list of releases for the project and verify no filters first
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, false);
			// Seven releases in the project; the active-only call below drops one, so the sample
			// data holds exactly one inactive release.
			Assert.AreEqual(7, releaseDataSet.Release.Count);

			//Next with inactive filter
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			Assert.AreEqual(6, releaseDataSet.Release.Count);

			//Now check some specific release contents
			Assert.AreEqual(1, releaseDataSet.Release[0].Position);
			Assert.AreEqual("Library System Release 1", releaseDataSet.Release[0].Name);
			Assert.AreEqual("1.0.0.0", releaseDataSet.Release[0].VersionNumber);
			Assert.AreEqual("Fred Bloggs", releaseDataSet.Release[0].CreatorName);
			Assert.AreEqual(DateTime.Parse("2/15/2004"), releaseDataSet.Release[0].CreationDate);
			Assert.AreEqual("This is the initial release of the Library Management System", releaseDataSet.Release[0].Description);
			Assert.AreEqual("Y", releaseDataSet.Release[0].ActiveYn);

			// Index 5 holds position 7 because the inactive release is filtered out, so list index
			// and Position differ from here on.
			Assert.AreEqual(7, releaseDataSet.Release[5].Position);
			Assert.AreEqual("Library System Release 2005", releaseDataSet.Release[5].Name);
			Assert.AreEqual("1.2.0.0", releaseDataSet.Release[5].VersionNumber);
			Assert.AreEqual("Fred Bloggs", releaseDataSet.Release[5].CreatorName);
			Assert.AreEqual(DateTime.Parse("4/1/2005"), releaseDataSet.Release[5].CreationDate);
			Assert.IsTrue(releaseDataSet.Release[5].IsDescriptionNull());
            Assert.AreEqual("Y", releaseDataSet.Release[5].ActiveYn);
		}

		[Test][Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(117)]public void _02_InsertRelease()
		{
			//Test that we can insert new releases
			releaseId1 = release.Insert(PROJECT_ID, USER_ID_FRED_BLOGGS, "Test Release 1.0", "Test Description of Release 1.0", "1.0.0.0", 3, true);

			//Get the release list
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			// Count is seven again: one active release was added to the six active ones.
			Assert.AreEqual(7, releaseDataSet.Release.Count);

			//Check that it appears right
			Assert.AreEqual(releaseId1, releaseDataSet.Release[2].ReleaseId);
			Assert.AreEqual("Test Release 1.0", releaseDataSet.Release[2].Name);
			Assert.AreEqual("1.0.0.0", releaseDataSet.Release[2].VersionNumber);
			Assert.AreEqual("Fred Bloggs", releaseDataSet.Release[2].CreatorName);
			Assert.AreEqual(3, releaseDataSet.Release[2].Position);
			Assert.AreEqual("Test Description of Release 1.0", releaseDataSet.Release[2].Description);
            Assert.AreEqual("Y", releaseDataSet.Release[2].ActiveYn);

			Assert.AreEqual("Library System Release 1 SP2", releaseDataSet.Release[3].Name);
			Assert.AreEqual(4, releaseDataSet.Release[3].Position);

			//Test that we can insert a new release at the end of the list using the
			//position of -1. Also pass in a null (empty string) description
			releaseId2 = release.Insert(PROJECT_ID, USER_ID_FRED_BLOGGS, "Test Release 2.0", "", "2.0.0.0", -1, true);

			//Get the release list
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			Assert.AreEqual(8, releaseDataSet.Release.Count);

			//Check that it appears right
			Assert.AreEqual(releaseId2, releaseDataSet.Release[7].ReleaseId);
			Assert.AreEqual("Test Release 2.0", releaseDataSet.Release[7].Name);
			Assert.AreEqual("2.0.0.0", releaseDataSet.Release[7].VersionNumber);
			Assert.AreEqual("Fred Bloggs", releaseDataSet.Release[7].CreatorName);
			// Position 9 at index 7: positions are numbered over all releases, the inactive one
			// included, so they run one past the active list index.
			Assert.AreEqual(9, releaseDataSet.Release[7].Position);
			Assert.IsTrue(releaseDataSet.Release[7].IsDescriptionNull());
            Assert.AreEqual("Y", releaseDataSet.Release[7].ActiveYn);
		}

		[Test][Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(118)]public void _03_UpdateRelease()
		{
			//First retrieve the release
			releaseDataSet = release.RetrieveById(releaseId1);

			//Set some new values
			releaseDataSet.Release[0].Name = "Test Release 1.1";
			releaseDataSet.Release[0].Description = "Description of Test Release 1.1";
			releaseDataSet.Release[0].VersionNumber = "1.1.0.0";
			// Setting CreatorId to 3 must come back as Joe P Smith's name, so the join to the user
			// is refreshed on read.
			releaseDataSet.Release[0].CreatorId = 3;
            // Marking it inactive is undone at the end of this test; later tests count on
            // releaseId1 being active again.
            releaseDataSet.Release[0].ActiveYn = "N";			

			//Update this release
			release.Update(releaseDataSet, USER_ID_FRED_BLOGGS);

			//Verify the data
			releaseDataSet = release.RetrieveById(releaseId1);

			Assert.AreEqual(releaseId1, releaseDataSet.Release[0].ReleaseId);
			Assert.AreEqual("Test Release 1.1", releaseDataSet.Release[0].Name);
			Assert.AreEqual("Description of Test Release 1.1", releaseDataSet.Release[0].Description);
			Assert.AreEqual("1.1.0.0", releaseDataSet.Release[0].VersionNumber);
			Assert.AreEqual("Joe P Smith", releaseDataSet.Release[0].CreatorName);
			Assert.AreEqual("N", releaseDataSet.Release[0].ActiveYn);
            //Update it back
            releaseDataSet.Release[0].ActiveYn = "Y";
            release.Update(releaseDataSet, USER_ID_FRED_BLOGGS);
		}

		[Test][Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(119)]public void _04_MovePositions()
		{
			//Get the release list and verify the order
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			// These index checks assume both inserted releases are still present and active from
			// the earlier tests.
			Assert.AreEqual("Library System Release 1.1", releaseDataSet.Release[4].Name, "1");
			Assert.AreEqual("Library System Release 1.1 SP1", releaseDataSet.Release[5].Name, "2");
			Assert.AreEqual("Library System Release 2005", releaseDataSet.Release[6].Name, "3");

			//Move a release up
			release.MoveUp (PROJECT_ID, releaseDataSet.Release[5].ReleaseId);

			//Get the release list and verify the order
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			Assert.AreEqual("Library System Release 1.1 SP1", releaseDataSet.Release[4].Name, "4");
			Assert.AreEqual("Library System Release 1.1", releaseDataSet.Release[5].Name, "5");
			Assert.AreEqual("Library System Release 2005", releaseDataSet.Release[6].Name, "6");

			//Move a release down
			release.MoveDown (PROJECT_ID, releaseDataSet.Release[4].ReleaseId);

			//Get the release list and verify the order
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, true);
			Assert.AreEqual("Library System Release 1.1", releaseDataSet.Release[4].Name, "7");
			Assert.AreEqual("Library System Release 1.1 SP1", releaseDataSet.Release[5].Name, "8");
			Assert.AreEqual("Library System Release 2005", releaseDataSet.Release[6].Name, "9");

			//Verify that we can't move up the first one and down the last one
			bool exceptionOccurred = false;
			try
			{
				// Release 1 is at position 1, so moving it up must fail with this exact message.
				release.MoveUp(PROJECT_ID, 1);
			}
			catch (ReleaseMovingException exception)
			{
				exceptionOccurred = (exception.Message == "Cannot move position above top of release list");
			}
			finally
			{
				Assert.AreEqual(true, exceptionOccurred, "Shouldn't be able to move release above top of list");
			}

			//Move a release down
			exceptionOccurred = false;
			try
			{
				// releaseId2 was appended last, so moving it down must fail.
				release.MoveDown (PROJECT_ID, releaseId2);
			}
			catch (ReleaseMovingException exception)
			{
				exceptionOccurred = (exception.Message == "Cannot move position below bottom of release list");
			}
			finally
			{
				Assert.AreEqual(true, exceptionOccurred, "Shouldn't be able to move release below bottom of list");
			}
		}

		[Test][Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(120)]public void _05_DeleteRelease()
		{
			//First change some incidents and requirements to one of the releases we are going to delete
			//to check it doesn't cause a problem with the key relationship
			Branonor.ElsaLix.Business.Incident incidentObject = new Branonor.ElsaLix.Business.Incident();
			// Incident 52 and the requirement below must exist in the sample data; the update is
			// made by user 2.
			Branonor.ElsaLix.DataSets.IncidentData incidentDataSet = incidentObject.RetrieveById(52);
			incidentDataSet.Incident[0].DetectedReleaseId = releaseId1;
			incidentDataSet.Incident[0].ResolvedReleaseId = releaseId1;
			incidentDataSet.Incident[0].VerifiedReleaseId = releaseId1;
			incidentObject.Update(incidentDataSet, 2);

			Branonor.ElsaLix.Business.Requirement requirementObject = new Branonor.ElsaLix.Business.Requirement();
			Branonor.ElsaLix.DataSets.RequirementData requirementDataSet = requirementObject.RetrieveById(2, PROJECT_ID, 20);
			requirementDataSet.Requirement[0].ReleaseId = releaseId1;
			// Both now point at releaseId1, so the delete below checks that deleting a release
			// still referenced by incidents and requirements does not fail on a foreign key.
			requirementObject.Update(2, PROJECT_ID, requirementDataSet);

			//Delete the releases
			release.Delete (1, releaseId1);
			// Deleting both test releases brings the project back to its sample count, which the
			// filter tests below rely on.
			release.Delete (1, releaseId2);
		}
		
		[Test]
		[Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework.ElsaLixCase(180)]
		public void _06_RetrieveFilteredList()
		{
			//Create the filter hashtable;
			System.Collections.Hashtable filters = new System.Collections.Hashtable();

			//* Populate with some filters
			//Name
			filters.Add("Name", "SP1");
			// Name matches a substring, giving two releases whose names contain "SP1".
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			Assert.AreEqual(2, releaseDataSet.Release.Count);

			//VersionNumber
			filters.Clear();
			filters.Add("VersionNumber", "1.1");
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			// VersionNumber also matches a part of the string, so "1.1" finds three releases.
			Assert.AreEqual(3, releaseDataSet.Release.Count);

			//CreationDate
			filters.Clear();
			filters.Add("CreationDate", DateTime.Parse("2/15/2004"));
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			// The date filter matches the creation day, giving the single release created on that
			// day.
			Assert.AreEqual(1, releaseDataSet.Release.Count);

			//CreatorId
			filters.Clear();
			filters.Add("CreatorId", USER_ID_FRED_BLOGGS);
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			Assert.AreEqual(4, releaseDataSet.Release.Count);

			//Active/Inactive filter combined with CreatorId
			filters.Add("ActiveYn", "Y");
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			Assert.AreEqual(3, releaseDataSet.Release.Count);

			//** Verify that we can pass in a specific release id as a filter
			filters.Clear();
			// USER_ID_FRED_BLOGGS is used here only for its value 2 as a release id, and exactly
			// one release matches.
			filters.Add("ReleaseId", USER_ID_FRED_BLOGGS);
			releaseDataSet = release.RetrieveByProjectId(PROJECT_ID, filters);
			Assert.AreEqual(1, releaseDataSet.Release.Count);
		}

		/// <summary>
		/// Must run last: deletes every history row with an id above the one read in Init, so any
		/// history written by tests between Init and here is removed, including rows from earlier
		/// tests.
		/// </summary>
		[Test]public void _XX_CleanUp()
		{
			//Restore the data, this is needed due to requirements historyId dependence on the emptyId
			ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId.ToString());
		}
	}
}
