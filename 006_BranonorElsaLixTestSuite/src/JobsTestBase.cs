using System.Collections.Generic;
using System.Data;
using Branonor.ElsaLix.Business;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// The base of the job fixtures: each fixture makes its own project and users through the business layer and
	/// removes all of them and what they hold when it ends, so the sample data stays as the other fixtures expect it
	/// </summary>
	public abstract class JobsTestBase : DataAccess
	{
		private readonly List<int> projectIds = new List<int>();
		private readonly List<int> userIds = new List<int>();

		/// <summary>Creates a project as the administrator does (default statuses, workflow, types, priorities)</summary>
		protected int NewProject(string name)
		{
			int projectId = new Project().Insert(name, "", "", true);
			projectIds.Add(projectId);
			return projectId;
		}

		/// <summary>Has the fixture delete a project that a test created through a page</summary>
		protected void AdoptProject(int projectId)
		{
			projectIds.Add(projectId);
		}

		/// <summary>Creates an active user (password "secret"), a member of the project in the given role unless projectId is -1</summary>
		protected int NewUser(string userName, int projectId, int projectRoleId)
		{
			int userId = new User().Insert("Job", "", userName, userName, userName + "@example.com", "secret", false, true);
			userIds.Add(userId);
			if (projectId != -1)
			{
				new Project().InsertUserMembership(userId, projectId, projectRoleId);
			}
			return userId;
		}

		/// <summary>The values of one column of a table, joined with commas, to compare lists in one assert</summary>
		protected static string Column(DataTable table, string column)
		{
			List<string> values = new List<string>();
			foreach (DataRow row in table.Rows)
			{
				values.Add(row[column].ToString());
			}
			return string.Join(",", values);
		}

		/// <summary>Deletes the fixture's projects with all their artifacts, then its users</summary>
		[OneTimeTearDown]
		public void DeleteCreatedData()
		{
			foreach (int id in projectIds)
			{
				string p = " = " + id;
				string tc = "(SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID" + p + ")";
				string wf = "(SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID" + p + ")";
				string[][] artifacts = {
					new[] { "1", "SELECT REQUIREMENT_ID FROM TST_REQUIREMENT WHERE PROJECT_ID" + p },
					new[] { "2", "SELECT TEST_CASE_ID FROM TST_TEST_CASE WHERE PROJECT_ID" + p },
					new[] { "3", "SELECT INCIDENT_ID FROM TST_INCIDENT WHERE PROJECT_ID" + p },
					new[] { "4", "SELECT RELEASE_ID FROM TST_RELEASE WHERE PROJECT_ID" + p } };
				foreach (string[] artifact in artifacts)
				{
					string where = " WHERE ARTIFACT_TYPE_ID = " + artifact[0] + " AND ARTIFACT_ID IN (" + artifact[1] + ")";
					ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY" + where);
					ExecuteNonQuery("DELETE FROM TST_ARTIFACT_ATTACHMENT" + where);
				}
				foreach (string sql in new[] {
					"TST_ARTIFACT_CUSTOM_PROPERTY WHERE PROJECT_ID" + p, "TST_CUSTOM_PROPERTY_VALUE WHERE PROJECT_ID" + p,
					"TST_PROJECT_CUSTOM_PROPERTY WHERE PROJECT_ID" + p, "TST_INCIDENT WHERE PROJECT_ID" + p,
					"TST_TEST_RUN_STEP WHERE TEST_RUN_ID IN (SELECT TEST_RUN_ID FROM TST_TEST_RUN WHERE TEST_CASE_ID IN " + tc + ")",
					"TST_TEST_RUN WHERE TEST_CASE_ID IN " + tc, "TST_TEST_STEP WHERE TEST_CASE_ID IN " + tc,
					"TST_REQUIREMENT_TEST_CASE WHERE TEST_CASE_ID IN " + tc, "TST_RELEASE_TEST_CASE WHERE TEST_CASE_ID IN " + tc,
					"TST_TEST_CASE_USER WHERE TEST_CASE_ID IN " + tc, "TST_TEST_CASE WHERE PROJECT_ID" + p,
					"TST_REQUIREMENT_USER WHERE REQUIREMENT_ID IN (SELECT REQUIREMENT_ID FROM TST_REQUIREMENT WHERE PROJECT_ID" + p + ")",
					"TST_REQUIREMENT WHERE PROJECT_ID" + p, "TST_RELEASE WHERE PROJECT_ID" + p,
					"TST_INCIDENT_TYPE WHERE PROJECT_ID" + p,
					"TST_WORKFLOW_FIELD WHERE WORKFLOW_ID IN " + wf, "TST_WORKFLOW_CUSTOM_PROPERTY WHERE WORKFLOW_ID IN " + wf,
					"TST_WORKFLOW_TRANSITION_ROLE WHERE WORKFLOW_TRANSITION_ID IN (SELECT WORKFLOW_TRANSITION_ID FROM TST_WORKFLOW_TRANSITION WHERE WORKFLOW_ID IN " + wf + ")",
					"TST_WORKFLOW_TRANSITION WHERE WORKFLOW_ID IN " + wf,
					"TST_WORKFLOW WHERE PROJECT_ID" + p, "TST_INCIDENT_STATUS WHERE PROJECT_ID" + p,
					"TST_INCIDENT_PRIORITY WHERE PROJECT_ID" + p, "TST_INCIDENT_SEVERITY WHERE PROJECT_ID" + p,
					"TST_PROJECT_COLLECTION_ENTRY WHERE PROJECT_ID" + p, "TST_USER_ARTIFACT_FIELD WHERE PROJECT_ID" + p,
					"TST_PROJECT_USER WHERE PROJECT_ID" + p, "TST_PROJECT WHERE PROJECT_ID" + p })
				{
					ExecuteNonQuery("DELETE FROM " + sql);
				}
				ExecuteNonQuery("UPDATE TST_USER SET LAST_OPENED_PROJECT_ID = NULL WHERE LAST_OPENED_PROJECT_ID" + p);
			}
			foreach (int id in userIds)
			{
				string u = " = " + id;
				foreach (string sql in new[] {
					"TST_ARTIFACT_ATTACHMENT WHERE ATTACHMENT_ID IN (SELECT ATTACHMENT_ID FROM TST_ATTACHMENT WHERE AUTHOR_ID" + u + ")",
					"TST_ATTACHMENT WHERE AUTHOR_ID" + u, "TST_ARTIFACT_HISTORY WHERE CHANGER_ID" + u,
					"TST_PROJECT_COLLECTION_ENTRY WHERE USER_ID" + u, "TST_USER_ARTIFACT_FIELD WHERE USER_ID" + u,
					"TST_REQUIREMENT_USER WHERE USER_ID" + u, "TST_TEST_CASE_USER WHERE USER_ID" + u,
					"TST_PROJECT_USER WHERE USER_ID" + u, "TST_USER WHERE USER_ID" + u })
				{
					ExecuteNonQuery("DELETE FROM " + sql);
				}
			}
		}
	}
}
