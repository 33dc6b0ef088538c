using System.Collections;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// Job W9 (releases), through the business calls the Releases page makes
	/// </summary>
	[TestFixture]
	public class ReleaseJobsTest : JobsTestBase
	{
		/// <summary>W9: releases are added at the end or at a checked row, moved, edited, filtered and deleted</summary>
		[Test]
		public void _01_ReleasesAreAddedMovedEditedFilteredAndDeleted()
		{
			int projectId = NewProject("Jobs Releases");
			Release release = new Release();
			int first = release.Insert(projectId, 1, "First", "", "1.0", -1, true);
			int second = release.Insert(projectId, 1, "Second", "", "2.0", -1, true);
			int between = release.Insert(projectId, 1, "Between", "", "1.5", 2, true);
			ReleaseData releases = release.RetrieveByProjectId(projectId, false);
			Assert.AreEqual("First,Between,Second", Column(releases.Release, "Name"));
			Assert.AreEqual("1,2,3", Column(releases.Release, "Position"));

			release.MoveDown(projectId, first);
			release.MoveUp(projectId, second);
			Assert.AreEqual("Between,Second,First", Column(release.RetrieveByProjectId(projectId, false).Release, "Name"));
			Assert.Throws<ReleaseMovingException>(() => release.MoveUp(projectId, between));

			ReleaseData edited = release.RetrieveById(between);
			edited.Release[0].VersionNumber = "1.5.1";
			release.Update(edited, 1);
			Assert.AreEqual(1, new History().RetrieveByArtifactId(between, ArtifactType.Release).ArtifactHistory.Select("FieldName = 'VersionNumber' AND OldValue = '1.5' AND NewValue = '1.5.1'").Length);
			Hashtable filters = new Hashtable();
			filters["VersionNumber"] = "1.5";
			Assert.AreEqual("Between", Column(release.RetrieveByProjectId(projectId, filters).Release, "Name"));

			//An incident detected in a deleted release keeps no release
			Incident incident = new Incident();
			int incidentId = incident.Insert(projectId, -1, -1, 1, -1, -1, "Found in 2.0", "", "", second, -1, -1, -1, -1, NullParameterDateTime);
			release.Delete(projectId, second);
			releases = release.RetrieveByProjectId(projectId, false);
			Assert.AreEqual("Between,First", Column(releases.Release, "Name"));
			Assert.AreEqual("1,2", Column(releases.Release, "Position"));
			Assert.IsTrue(incident.RetrieveById(incidentId).Incident[0].IsDetectedReleaseIdNull());
		}
	}
}
