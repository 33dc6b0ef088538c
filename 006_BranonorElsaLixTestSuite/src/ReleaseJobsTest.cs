/*
 * Two NUnit tests drive the release business calls, each on a new project made by the base class's
 * NewProject. The first inserts three releases, reorders, edits, filters and deletes them,
 * checking positions, a history row and an incident's detected release. The second files three
 * incidents across two releases and checks each release filter's list and count, then that a
 * folder can't be added to a release's test-case mapping.
 */
using System.Collections;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// The releases list and the release details, through the business calls their pages make
	/// </summary>
	[TestFixture]
	public class ReleaseJobsTest : JobsTestBase
	{
		/// <summary>Releases are added at the end or at a checked row, moved, edited, filtered and deleted</summary>
		[Test]
		public void _01_ReleasesAreAddedMovedEditedFilteredAndDeleted()
		{
			int projectId = NewProject("Jobs Releases");
			Release release = new Release();
			int first = release.Insert(projectId, 1, "First", "", "1.0", -1, true);
			int second = release.Insert(projectId, 1, "Second", "", "2.0", -1, true);
			// Position 2 puts Between between the other two and pushes Second to 3; -1 appends at
			// the end.
			int between = release.Insert(projectId, 1, "Between", "", "1.5", 2, true);
			ReleaseData releases = release.RetrieveByProjectId(projectId, false);
			Assert.AreEqual("First,Between,Second", Column(releases.Release, "Name"));
			Assert.AreEqual("1,2,3", Column(releases.Release, "Position"));

			// Each move swaps with the neighbour: First then Second moving gives
			// Between,First,Second and then Between,Second,First.
			release.MoveDown(projectId, first);
			release.MoveUp(projectId, second);
			Assert.AreEqual("Between,Second,First", Column(release.RetrieveByProjectId(projectId, false).Release, "Name"));
			// Between now sits at position 1, so there is nothing above it to swap with.
			Assert.Throws<ReleaseMovingException>(() => release.MoveUp(projectId, between));

			ReleaseData edited = release.RetrieveById(between);
			edited.Release[0].VersionNumber = "1.5.1";
			release.Update(edited, 1);
			// Update writes one history row per changed field with its old and new value.
			Assert.AreEqual(1, new History().RetrieveByArtifactId(between, ArtifactType.Release).ArtifactHistory.Select("FieldName = 'VersionNumber' AND OldValue = '1.5' AND NewValue = '1.5.1'").Length);
			Hashtable filters = new Hashtable();
			filters["VersionNumber"] = "1.5";
			// The filter value 1.5 finds the release numbered 1.5.1, so it matches part of the
			// version, not the whole value.
			Assert.AreEqual("Between", Column(release.RetrieveByProjectId(projectId, filters).Release, "Name"));

			//An incident detected in a deleted release keeps no release
			Incident incident = new Incident();
			int incidentId = incident.Insert(projectId, -1, -1, 1, -1, -1, "Found in 2.0", "", "", second, -1, -1, -1, -1, NullParameterDateTime);
			release.Delete(projectId, second);
			releases = release.RetrieveByProjectId(projectId, false);
			Assert.AreEqual("Between,First", Column(releases.Release, "Name"));
			// Deleting Second at position 2 closes the gap: First moves from 3 to 2.
			Assert.AreEqual("1,2", Column(releases.Release, "Position"));
			Assert.IsTrue(incident.RetrieveById(incidentId).Incident[0].IsDetectedReleaseIdNull());
		}

		/// <summary>The release's incidents (detected, resolved or verified in it, as its filter chooses) by type;
		/// its test cases are mapped to it, folders not</summary>
		[Test]
		public void _02_ReleaseDetailsListItsIncidentsAndMapNoFolder()
		{
			int projectId = NewProject("Jobs Release Details");
			Release release = new Release();
			int releaseId = release.Insert(projectId, 1, "Details", "", "3.0", -1, true);
			int otherId = release.Insert(projectId, 1, "Other", "", "3.1", -1, true);
			Incident incident = new Incident();
			IncidentData types = incident.RetrieveIncidentTypes(projectId, true);
			int bug = (int)types.IncidentType.Select("Name = 'Bug'")[0]["IncidentTypeId"];
			incident.Insert(projectId, -1, -1, 1, -1, -1, "Wish", "", "", releaseId, -1, -1, (int)types.IncidentType.Select("Name = 'Enhancement'")[0]["IncidentTypeId"], -1, NullParameterDateTime);
			// Crash is detected in this release and resolved in the other; Fixed, below, is the
			// reverse and also verified here.
			incident.Insert(projectId, -1, -1, 1, -1, -1, "Crash", "", "", releaseId, otherId, -1, bug, -1, NullParameterDateTime);
			incident.Insert(projectId, -1, -1, 1, -1, -1, "Fixed", "", "", otherId, releaseId, releaseId, bug, -1, NullParameterDateTime);
			foreach (string[] filter in new[] { new[] { "DetectedReleaseId", "Crash,Wish" }, new[] { "ResolvedReleaseId", "Fixed" }, new[] { "VerifiedReleaseId", "Fixed" } })
			{
				Hashtable filters = new Hashtable();
				filters.Add(filter[0], releaseId);
				// Sorting ascending by type name puts Crash, a Bug, before Wish, an Enhancement.
				Assert.AreEqual(filter[1], Column(incident.Retrieve(projectId, "IncidentTypeName", true, 1, 15, filters).Incident, "Name"));
				// The count must agree with the listed names: 2 for detected, 1 for the others.
				Assert.AreEqual(filter[1].Split(',').Length, incident.Count(projectId, filters));
			}

			//The test case tab's selector (its mapping path is CoverageTest's) refuses a folder
			TestCase testCase = new TestCase();
			int folder = testCase.InsertFolder(1, projectId, -1, 1, -1, "Folder", "");
			DataSets.TestCaseData available = testCase.RetrieveAvailableByReleaseId(0, projectId, releaseId);
			Assert.Throws<TestCaseFolderCoverageNotAllowed>(() => testCase.AddCoverage(folder, available, testCase.RetrieveMappedByReleaseId(0, projectId, releaseId)));
		}
	}
}
