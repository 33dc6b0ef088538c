/*
 * Checks that edits to requirements, test cases, incidents and releases are written to a change
 * log, and that the log can be read back with field names, captions, old and new values, changer
 * names and dates. Init records the current history threshold. _01 reads seeded history. Tests _02
 * to _05 each make three one-field updates, read the log back, then put the original values back
 * in a single update. _XX_CleanUp deletes every history row above the recorded threshold, so it
 * has to run after the numbered tests; its name sorts after theirs. The history object and the
 * last retrieved data set are static and shared by all tests.
 */
using System;
using NUnit.Framework;

using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.TestSuite
{
    /// <summary>
    /// Tests the ability to retrieve and record changes made to various ElsaLix entities
    /// </summary>
    [TestFixture]
    [ElsaLixConfiguration("http://spira.example/SpiraInternal", "testuser", "PASSWORD_PLACEHOLDER", 6, 9)]
    public class HistoryTest : DataAccess
    {
        /// <summary>
        /// Passed only to the requirement calls; the test-case calls also take it, but the incident
        /// and release business objects are called without a project.
        /// </summary>
        const int PROJECT_ID = 1;
        /// <summary>
        /// Used only to retrieve records; the changer names asserted below come from the user
        /// passed to Update, not from this one.
        /// </summary>
        const int USER_ID_FRED_BLOGGS = 2;
        /// <summary>
        /// The changing user for every update. The other Update calls pass the literal 3, which is
        /// the same id, so every logged ChangerName is this user's name.
        /// </summary>
        const int USER_ID_JOE_SMITH = 3;
        /// <summary>
        /// Created once in Init and reused by every test, so it must exist before any retrieval
        /// runs.
        /// </summary>
        protected static History history;
        /// <summary>
        /// Overwritten by each RetrieveByArtifactId call, so it only ever holds the latest
        /// artifact's log.
        /// </summary>
        protected static HistoryData historyDataSet;
        /// <summary>
        /// Threshold for _XX_CleanUp, which deletes rows with a higher history id. That removes
        /// both the logged test changes and the rows written by the restoring updates, so a later
        /// run again finds the seeded counts.
        /// </summary>
        protected static int lastArtifactHistoryId;

        /// <summary>
        /// Used to initialize the unit test
        /// </summary>
        [TestFixtureSetUp]
        public void Init()
        {
            history = new History();
            // Must run before any test writes history; a threshold read afterwards would leave
            // this run's rows behind after cleanup.
            lastArtifactHistoryId = history.RetrieveLatest();
        }

        /// <summary>
        /// Tests that the existing change history can be retrieved for each type of artifact
        /// </summary>   
        [Test]
        [ElsaLixCase(139)]
        public void _01_Retrieves()
        {
            //Requirement change log
            historyDataSet = history.RetrieveByArtifactId(4, DataAccess.ArtifactType.Requirement);
            // Entries come back newest first. Read oldest to newest, requirement 4 went
            // "Requested" to "In Progress" ([1]) and then "In Progress" to "Completed" ([0]).
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            // FieldName is the underlying column and FieldCaption is its display label, so
            // ScopeLevelId is shown as "Status".
            Assert.AreEqual("ScopeLevelId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Status", historyDataSet.ArtifactHistory[0].FieldCaption);
            // OldValue and NewValue hold display text, not lookup ids.
            Assert.AreEqual("In Progress", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.AreEqual("Completed", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[0].ChangerName);           //05/02/2006
            // AreEqual on DateTime compares exactly, so the seeded change date must carry no time
            // of day.
            Assert.AreEqual(DateTime.Parse("2-May-2006"), historyDataSet.ArtifactHistory[0].ChangeDate);
            Assert.AreEqual("ScopeLevelId", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Status", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Requested", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("In Progress", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);
            Assert.AreEqual(DateTime.Parse("4-Mar-2005"), historyDataSet.ArtifactHistory[1].ChangeDate);

            //Test caseChange log
            historyDataSet = history.RetrieveByArtifactId(2, DataAccess.ArtifactType.TestCase);
            // Test case 2 has two seeded entries, with the rename the newest.
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Need to create new book", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.AreEqual("Ability to create new book", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[0].ChangerName);           //05/02/2006
            Assert.AreEqual(DateTime.Parse("2-May-2006"), historyDataSet.ArtifactHistory[0].ChangeDate);
            Assert.AreEqual("OwnerId", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Owner", historyDataSet.ArtifactHistory[1].FieldCaption);
            // Typed DataSet rows expose Is...Null checks because reading a null typed column
            // throws; the owner was unset before this change, so there is no old value.
            Assert.IsTrue(historyDataSet.ArtifactHistory[1].IsOldValueNull());
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);
            Assert.AreEqual(DateTime.Parse("4-Mar-2005"), historyDataSet.ArtifactHistory[1].ChangeDate);

            //Incident Change log
            historyDataSet = history.RetrieveByArtifactId(7, DataAccess.ArtifactType.Incident);
            // Incident 7 has three entries, but only the newest one is checked.
            Assert.AreEqual(3, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("IncidentStatusId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Status", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Open", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.AreEqual("Assigned", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[0].ChangerName);           //05/02/2006
            Assert.AreEqual(DateTime.Parse("2-May-2006"), historyDataSet.ArtifactHistory[0].ChangeDate);

            //Release Change log
            historyDataSet = history.RetrieveByArtifactId(1, DataAccess.ArtifactType.Release);
            // Release 1 has two entries, but only the older one, at index 1, is checked.
            Assert.AreEqual(2, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("VersionNumber", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Version Number", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("1.0.0", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("1.0.0.0", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);
            Assert.AreEqual(DateTime.Parse("4-Mar-2005"), historyDataSet.ArtifactHistory[1].ChangeDate);
        }

        /// <summary>
        /// Tests the ability to retrieve and record changes to a requirement
        /// </summary>
        [Test]
        [ElsaLixCase(140)]
        public void _02_RequirementChanges()
        {
            //Create the business object for doing updates
            Requirement requirement = new Requirement();

            //Retrieve the requirement
            RequirementData requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, 8);

            //Change the scope level, name and importance
            requirementDataSet.Requirement[0].ScopeLevelId = 3;
            // Logs ScopeLevelId moving from 4 ("Completed") to 3 ("In Progress"); this becomes the
            // oldest of the three new entries.
            requirement.Update(USER_ID_JOE_SMITH, PROJECT_ID, requirementDataSet);
            // Pauses between updates so the three changes don't share a timestamp; the assertions
            // below depend on a strict newest-first order.
            InternalRoutines.Wait(1);
            // The same data set is reused, and each update adds exactly one entry, so only fields
            // that differ from the stored row are logged.
            requirementDataSet.Requirement[0].Name = "Need to associate books with different authors";
            requirement.Update(USER_ID_JOE_SMITH, PROJECT_ID, requirementDataSet);
            InternalRoutines.Wait(1);
            requirementDataSet.Requirement[0].ImportanceId = 3;
            requirement.Update(USER_ID_JOE_SMITH, PROJECT_ID, requirementDataSet);

            //Now retrieve the changelog
            historyDataSet = history.RetrieveByArtifactId(8, DataAccess.ArtifactType.Requirement);
            // A count of 3 assumes requirement 8 has no earlier history; the restore below and
            // _XX_CleanUp keep that true across runs.
            Assert.AreEqual(3, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("ImportanceId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Importance", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("1 - Critical", historyDataSet.ArtifactHistory[0].OldValue);
            // OldValueInt and NewValueInt carry the lookup id behind the text, for example 1
            // behind "1 - Critical" and 3 behind "3 - Medium".
            Assert.AreEqual(1, historyDataSet.ArtifactHistory[0].OldValueInt);
            Assert.AreEqual("3 - Medium", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[0].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[0].ChangerName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Ability to associate books with different authors", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Need to associate books with different authors", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);
            // The first update made is the last entry in the list.
            Assert.AreEqual("ScopeLevelId", historyDataSet.ArtifactHistory[2].FieldName);
            Assert.AreEqual("Status", historyDataSet.ArtifactHistory[2].FieldCaption);
            Assert.AreEqual("Completed", historyDataSet.ArtifactHistory[2].OldValue);
            Assert.AreEqual(4, historyDataSet.ArtifactHistory[2].OldValueInt);
            Assert.AreEqual("In Progress", historyDataSet.ArtifactHistory[2].NewValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[2].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[2].ChangerName);

            //Now restore the original value
            requirementDataSet = requirement.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, 8);
            // Puts all three fields back in one update on a freshly retrieved copy. This writes
            // more history rows, which _XX_CleanUp removes.
            requirementDataSet.Requirement[0].ImportanceId = 1;
            requirementDataSet.Requirement[0].Name = "Ability to associate books with different authors";
            requirementDataSet.Requirement[0].ScopeLevelId = 4;
            requirement.Update(USER_ID_JOE_SMITH, PROJECT_ID, requirementDataSet);
        }

        /// <summary>
        /// Tests the ability to retrieve and record changes made to a test-case
        /// </summary>
        [Test]
        [ElsaLixCase(141)]
        public void _03_TestCaseChanges()
        {
            //Create the business object for doing updates
            TestCase tc = new TestCase();

            //Retrieve the test-case
            TestCaseData testCaseDataSet = tc.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, 6);
            
            //Change the owner to person A
            testCaseDataSet.TestCase[0].OwnerId = 2;
            // Unlike Requirement.Update, this call takes the data set first and then the changing
            // user's id; no project is passed.
            tc.Update(testCaseDataSet, 3);
            InternalRoutines.Wait(1);
            testCaseDataSet.TestCase[0].Name = "Reassign book to different author";
            tc.Update(testCaseDataSet, 3);
            InternalRoutines.Wait(1);
            testCaseDataSet.TestCase[0].ExecutionStatusId = 3;
            tc.Update(testCaseDataSet, 3);

            //Now retrieve the changelog
            historyDataSet = history.RetrieveByArtifactId(6, DataAccess.ArtifactType.TestCase);
            // Newest first: the execution status change, then the rename, then the owner change
            // made first.
            Assert.AreEqual(3, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("ExecutionStatusId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Execution Status", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Passed", historyDataSet.ArtifactHistory[0].OldValue);
            // "Passed" is stored as id 2 and "Not Run" as id 3, the value set above.
            Assert.AreEqual(2, historyDataSet.ArtifactHistory[0].OldValueInt);
            Assert.AreEqual("Not Run", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[0].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[0].ChangerName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Ability to reassign book to different author", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Reassign book to different author", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);          
            Assert.AreEqual("OwnerId", historyDataSet.ArtifactHistory[2].FieldName);
            Assert.AreEqual("Owner", historyDataSet.ArtifactHistory[2].FieldCaption);
            // The owner moved from user 3 to user 2; both the text and the int columns are
            // checked, so each value is logged as a display name and an id.
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[2].OldValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[2].OldValueInt);
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[2].NewValue);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory[2].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[2].ChangerName);

            //Now restore the original value           
            testCaseDataSet = tc.RetrieveById(USER_ID_FRED_BLOGGS, PROJECT_ID, 6);
            // Restores status 2, the old name and owner 3 in a single update.
            testCaseDataSet.TestCase[0].ExecutionStatusId = 2;
            testCaseDataSet.TestCase[0].Name = "Ability to reassign book to different author";
            testCaseDataSet.TestCase[0].OwnerId = 3;
            tc.Update(testCaseDataSet, 3);
        }

        /// <summary>
        /// Tests the ability to retrieve and record changes made to an incident
        /// </summary>
        [Test]
        [ElsaLixCase(142)]
        public void _04_IncidentChanges()
        {
            //Create the business object for doing updates
            Incident incident = new Incident();

            //Keep track of the current system time
            DateTime dt = DateTime.Now;

            //Retrieve the incident
            IncidentData incidentDataSet = incident.RetrieveById(61);
            // Status goes from 3 ("Assigned") to 4 ("Resolved"), as asserted in entry [2] below.
            incidentDataSet.Incident[0].IncidentStatusId = 4;
            incident.Update(incidentDataSet, 3);
            InternalRoutines.Wait(1);
            // Uses the time captured at the start so the expected closed date below can be rebuilt
            // from dt.
            incidentDataSet.Incident[0].ClosedDate = dt;
            incident.Update(incidentDataSet, 3);
            InternalRoutines.Wait(1);
            // The detected release was null before, so the old value of this entry is null in both
            // its text and int forms.
            incidentDataSet.Incident[0].DetectedReleaseId = 1;
            incident.Update(incidentDataSet, 3);

            //Now retrieve the changelog
            historyDataSet = history.RetrieveByArtifactId(61, DataAccess.ArtifactType.Incident);
            // Three updates give three entries, newest first: release, closed date, then status.
            Assert.AreEqual(3, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("DetectedReleaseId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Detected In Release", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueNull());
            // A null old value leaves both the text and the int columns null, not just the text.
            Assert.IsTrue(historyDataSet.ArtifactHistory[0].IsOldValueIntNull());
            Assert.AreEqual("1.0.0.0", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual(1, historyDataSet.ArtifactHistory[0].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[0].ChangerName); 
            Assert.AreEqual("ClosedDate", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Closed Date", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.IsTrue(historyDataSet.ArtifactHistory[1].IsOldValueNull());
            // For a date field the typed old value sits in a date column rather than an int
            // column.
            Assert.IsTrue(historyDataSet.ArtifactHistory[1].IsOldValueDateNull());
            // "{0:d}" is the current culture's short date, so the logged NewValue text must be the
            // date alone, without a time.
            Assert.AreEqual(String.Format("{0:d}", dt), historyDataSet.ArtifactHistory[1].NewValue, "Closed Date Caption");
            // Both sides are formatted the same way, so any time of day stored in NewValueDate is
            // ignored.
            Assert.AreEqual(String.Format("{0:d}", dt), String.Format("{0:d}", historyDataSet.ArtifactHistory[1].NewValueDate), "Closed Date Value");
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);
            Assert.AreEqual("IncidentStatusId", historyDataSet.ArtifactHistory[2].FieldName);
            Assert.AreEqual("Status", historyDataSet.ArtifactHistory[2].FieldCaption);
            Assert.AreEqual("Assigned", historyDataSet.ArtifactHistory[2].OldValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[2].OldValueInt);
            Assert.AreEqual("Resolved", historyDataSet.ArtifactHistory[2].NewValue);
            Assert.AreEqual(4, historyDataSet.ArtifactHistory[2].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[2].ChangerName); 

            //Now restore the original value           
            incidentDataSet = incident.RetrieveById(61);
            // The originals were null, so the typed Set...Null methods are used to clear the
            // columns instead of assigning a value.
            incidentDataSet.Incident[0].IncidentStatusId = 3;
            incidentDataSet.Incident[0].SetClosedDateNull();
            incidentDataSet.Incident[0].SetDetectedReleaseIdNull();
            incident.Update(incidentDataSet, 3);
        }

        /// <summary>
        ///Tests the ability to retrieve and record changes made to a release
        /// </summary>
        [Test]
        [ElsaLixCase(143)]
        public void _05_ReleaseChanges()
        {
            //Create the business object for doing updates
            Release rel = new Release();

            //Retrieve the release
            ReleaseData releaseDataSet = rel.RetrieveById(2);

            //Change the version
            releaseDataSet.Release[0].VersionNumber = "1.0.1";
            rel.Update(releaseDataSet, 3);
            InternalRoutines.Wait(1);
            releaseDataSet.Release[0].Name = "Library System Release 1.0.1";
            rel.Update(releaseDataSet, 3);
            InternalRoutines.Wait(1);
            // The creator moves from user 3 to user 2 and is logged with names as text and ids as
            // ints.
            releaseDataSet.Release[0].CreatorId = 2;
            rel.Update(releaseDataSet, 3);

            //Now retrieve the changelog
            historyDataSet = history.RetrieveByArtifactId(2, DataAccess.ArtifactType.Release);
            // Newest first: creator, then name, then the version change made first.
            Assert.AreEqual(3, historyDataSet.ArtifactHistory.Count);
            Assert.AreEqual("CreatorId", historyDataSet.ArtifactHistory[0].FieldName);
            Assert.AreEqual("Created By", historyDataSet.ArtifactHistory[0].FieldCaption);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[0].OldValue);
            Assert.AreEqual(3, historyDataSet.ArtifactHistory[0].OldValueInt);
            Assert.AreEqual("Fred Bloggs", historyDataSet.ArtifactHistory[0].NewValue);
            Assert.AreEqual(2, historyDataSet.ArtifactHistory[0].NewValueInt);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[0].ChangerName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldName);
            Assert.AreEqual("Name", historyDataSet.ArtifactHistory[1].FieldCaption);
            Assert.AreEqual("Library System Release 1 SP1", historyDataSet.ArtifactHistory[1].OldValue);
            Assert.AreEqual("Library System Release 1.0.1", historyDataSet.ArtifactHistory[1].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[1].ChangerName);            
            Assert.AreEqual("VersionNumber", historyDataSet.ArtifactHistory[2].FieldName);
            // This caption differs from the one _01 expects for the same field on release 1, so
            // each entry's caption is checked on its own.
            Assert.AreEqual("Version #", historyDataSet.ArtifactHistory[2].FieldCaption);
            Assert.AreEqual("1.0.1.0", historyDataSet.ArtifactHistory[2].OldValue);
            Assert.AreEqual("1.0.1", historyDataSet.ArtifactHistory[2].NewValue);
            Assert.AreEqual("Joe P Smith", historyDataSet.ArtifactHistory[2].ChangerName);

            //Now restore the original value           
            releaseDataSet = rel.RetrieveById(2);
            // Restores the version, name and creator in one update, which adds rows above the
            // threshold for _XX_CleanUp to delete.
            releaseDataSet.Release[0].VersionNumber = "1.0.1.0";
            releaseDataSet.Release[0].Name = "Library System Release 1 SP1";
            releaseDataSet.Release[0].CreatorId = 3;
            rel.Update(releaseDataSet, 3);
        }

        /// <summary>
        /// Cleans up the database after the tests
        /// </summary>
        [Test]
        public void _XX_CleanUp()
        {
            //Clean up any change history we've added
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId.ToString());
        }
    }
}
