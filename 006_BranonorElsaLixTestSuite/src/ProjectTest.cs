using System;
using System.Collections;
using NUnit.Framework;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;

using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;

namespace Branonor.ElsaLix.TestSuite
{
    /// <summary>
    /// Unit test for both Project business object or Dataset.
    /// THIS UNIT TEST CAN ONLY BE RUN ONCE SINCE IT REFERENCES CONSTANTS IN THE DATABASE
    /// </summary>
	[ElsaLixConfiguration("http://spira.example/SpiraInternal", "testuser", "PASSWORD_PLACEHOLDER", 6, 9)]
    [TestFixture]
    public class ProjectTest : Branonor.ElsaLix.Business.DataAccess
    {
        //PUBLIC CONSTANTS
        private const int PROJECT_ID = 1;             //Library Information System
		/// <summary>
		/// These IDs point at seeded sample rows. The name and membership asserts below rely on
		/// those rows being as seeded when the run starts.
		/// </summary>
		private const int USER_ID_FRED_BLOGGS = 2;    //Fred Bloggs
		private const int USER_ID_JOE_SMITH = 3;      //Joe P Smith

        /// <summary>
        /// These are static so that values set in one test, such as projectId and
        /// lastArtifactHistoryId, carry into later tests. The tests rely on running in name order,
        /// _01 to _07 and then _XX_CleanUp.
        /// </summary>
        protected static Branonor.ElsaLix.Business.Project project;
        protected static Branonor.ElsaLix.DataSets.ProjectData projectDataSet;
        protected static int projectId;
        /// <summary>
        /// This is the highest history ID before any test ran. _XX_CleanUp deletes only the history
        /// rows above it.
        /// </summary>
        protected static int lastArtifactHistoryId;


        /// <summary>
        /// Runs once before any test in the fixture, so the history ID is captured before any test
        /// writes history rows.
        /// </summary>
        [TestFixtureSetUp]
        public void Init()
        {
            project = new Branonor.ElsaLix.Business.Project();

            //We need to add a line to the keep the sequencer correct
            Branonor.ElsaLix.Business.History historyObj = new Branonor.ElsaLix.Business.History();

            //Get the latest artifact history we have already
            lastArtifactHistoryId = historyObj.RetrieveLatest();
        }

        /// <summary>
        /// Tests that projects and their memberships can be retrieved successfully 
        /// through either the dataset or the business object.
        /// [1.6.1]
        /// </summary>
        [ElsaLixCase(26)]
        [Test]
        public void _01_Retrieves()
        {
            //Test basic retrieval for a project via the dataset
            projectDataSet = project.RetrieveById(PROJECT_ID);
            // The expected values are the seeded sample data. _02 and _03 put back whatever they
            // change, so a rerun still matches.
            Assert.AreEqual(PROJECT_ID, projectDataSet.Project[0].ProjectId);
            Assert.AreEqual("Library Information System", projectDataSet.Project[0].Name);
            Assert.AreEqual("Sample application that allows users to manage " +
                "books, authors and lending records for a typical branch library",
                projectDataSet.Project[0].Description);
            Assert.AreEqual("www.libraryinformationsystem.org", projectDataSet.Project[0].Website);
            // DateTime.Parse uses the current culture, so under en-US this is 1 December 2005. The
            // stored date must parse the same way for the compare to hold.
            Assert.AreEqual(System.DateTime.Parse("12/1/2005"), projectDataSet.Project[0].CreationDate);
            Assert.AreEqual("Y", projectDataSet.Project[0].ActiveYn);

            //Now test retrieving for a user
            projectDataSet = project.RetrieveForUser(USER_ID_FRED_BLOGGS);
            Assert.AreEqual(3, projectDataSet.Project.Count);
            Assert.AreEqual(3, projectDataSet.Project[2].ProjectId);
            Assert.AreEqual("Sample Application Two", projectDataSet.Project[2].Name);
            Assert.IsTrue(projectDataSet.Project[2].IsDescriptionNull());
            Assert.IsTrue(projectDataSet.Project[2].IsWebsiteNull());
            Assert.AreEqual(System.DateTime.Parse("12/1/2005"), projectDataSet.Project[2].CreationDate);
            Assert.AreEqual("Y", projectDataSet.Project[2].ActiveYn);

            //Try a listing of all projects supressing filter and sort
            projectDataSet = project.Retrieve(null, -1);
            // With no filter and -1, all four projects come back. The asserts fix the order:
            // "Legacy Application" is first and "Sample Application Two" is last.
            Assert.AreEqual(4, projectDataSet.Project.Count);
            Assert.AreEqual("Legacy Application", projectDataSet.Project[0].Name);
            Assert.AreEqual("Sample Application Two", projectDataSet.Project[3].Name);

            //Try a listing of all current projects with filter
            Hashtable filterList = new Hashtable();
            filterList.Add("Name", "L");
            filterList.Add("WebSite", "w");
            filterList.Add("CreationDate", System.DateTime.Parse("12/1/2005"));
            filterList.Add("ActiveYn", "Y");
            projectDataSet = project.Retrieve(filterList, -1);
            // Of the four projects, only "Library Information System" meets all four filter
            // entries.
            Assert.AreEqual(1, projectDataSet.Project.Count);
            Assert.AreEqual("Library Information System", projectDataSet.Project[0].Name);

            //Try a listing with no filter but a second argument of 2
            projectDataSet = project.Retrieve(null, 2);
            // With no filter, a second argument of 2 yields no rows, whereas -1 yields all four.
            Assert.AreEqual(0, projectDataSet.Project.Count);
        }

        /// <summary>
        /// Tests that that projects can be edited successfully through
        /// the dataset and with the business object.
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(49)]
        public void _02_EditProject()
        {
            //First retrieve a project
            projectDataSet = project.RetrieveById(PROJECT_ID);

            Assert.AreEqual(PROJECT_ID, projectDataSet.Project[0].ProjectId);
            Assert.AreEqual("Library Information System", projectDataSet.Project[0].Name);
            Assert.AreEqual("Sample application that allows users to manage " +
                "books, authors and lending records for a typical branch library",
                projectDataSet.Project[0].Description);
            Assert.AreEqual("www.libraryinformationsystem.org", projectDataSet.Project[0].Website);
            Assert.AreEqual(System.DateTime.Parse("12/1/2005"), projectDataSet.Project[0].CreationDate);
            Assert.AreEqual("Y", projectDataSet.Project[0].ActiveYn);

            //Now edit it's values
            projectDataSet.Project[0].Name = "Library Management System";
            projectDataSet.Project[0].Description = "Changed Project Description";

            projectDataSet.Project[0].Website = "www.librarymanagementsystem.org";
            projectDataSet.Project[0].ActiveYn = "N";
            // The re-retrieve that follows checks what was written to the database, not the edited
            // in-memory row.
            project.Update(projectDataSet);

            //Re-retrieve it
            projectDataSet = project.RetrieveById(PROJECT_ID);

            //Validate the edits
            Assert.AreEqual(PROJECT_ID, projectDataSet.Project[0].ProjectId);
            Assert.AreEqual("Library Management System", projectDataSet.Project[0].Name);
            Assert.AreEqual("Changed Project Description", projectDataSet.Project[0].Description);
            Assert.AreEqual("www.librarymanagementsystem.org", projectDataSet.Project[0].Website);
            Assert.AreEqual(System.DateTime.Parse("12/1/2005"), projectDataSet.Project[0].CreationDate);
            // CreationDate was not edited and must come through the update unchanged.
            Assert.AreEqual("N", projectDataSet.Project[0].ActiveYn);

            //Now edit back to original
            projectDataSet.Project[0].Name = "Library Information System";
            projectDataSet.Project[0].Description =
                "Sample application that allows users to manage books, authors and lending records for a typical branch library";
            projectDataSet.Project[0].Website = "www.libraryinformationsystem.org";
            projectDataSet.Project[0].ActiveYn= "Y";
            // Putting the seeded values back keeps the later tests and any rerun working against
            // the original data.
            project.Update(projectDataSet);

            //Re-retrieve it
            projectDataSet = project.RetrieveById(PROJECT_ID);

            //Validate the edits
            Assert.AreEqual(PROJECT_ID, projectDataSet.Project[0].ProjectId);
            Assert.AreEqual("Library Information System", projectDataSet.Project[0].Name);
            Assert.AreEqual("Sample application that allows users to manage " +
                "books, authors and lending records for a typical branch library",
                projectDataSet.Project[0].Description);
            Assert.AreEqual("www.libraryinformationsystem.org", projectDataSet.Project[0].Website);
            Assert.AreEqual(System.DateTime.Parse("12/1/2005"), projectDataSet.Project[0].CreationDate);
            Assert.AreEqual("Y", projectDataSet.Project[0].ActiveYn);
        }

        /// <summary>
        /// Tests that that project user membership be edited 
        /// successfully through the dataset and with the business object.
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(158)]
        public void _03_Edit_Membership()
        {
            //First retrieve a project
            projectDataSet = project.RetrieveUserMembershipById(PROJECT_ID);

            // Rows come back in the order Fred Bloggs, Joe P Smith, System Administrator. The
            // index-based edits below rely on that order.
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);
            Assert.AreEqual("System Administrator", projectDataSet.ProjectUser[2].FullName);
            Assert.AreEqual("administrator", projectDataSet.ProjectUser[2].UserName);
            Assert.AreEqual("Project Owner", projectDataSet.ProjectUser[2].ProjectRoleName);

            Assert.AreEqual("Fred Bloggs", projectDataSet.ProjectUser[0].FullName);
            Assert.AreEqual("fredbloggs", projectDataSet.ProjectUser[0].UserName);
            Assert.AreEqual("Manager", projectDataSet.ProjectUser[0].ProjectRoleName);

            Assert.AreEqual("Joe P Smith", projectDataSet.ProjectUser[1].FullName);
            Assert.AreEqual("joesmith", projectDataSet.ProjectUser[1].UserName);
            Assert.AreEqual("Observer", projectDataSet.ProjectUser[1].ProjectRoleName);

            //Now promote these two users to Developers
            projectDataSet.ProjectUser[0].ProjectRoleId = 3;
            projectDataSet.ProjectUser[1].ProjectRoleId = 3;
            project.Update(projectDataSet);

            //Re-retrieve it
            projectDataSet = project.RetrieveUserMembershipById(PROJECT_ID);

            //Validate the update
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);
            Assert.AreEqual("System Administrator", projectDataSet.ProjectUser[2].FullName);
            Assert.AreEqual("administrator", projectDataSet.ProjectUser[2].UserName);
            Assert.AreEqual("Project Owner", projectDataSet.ProjectUser[2].ProjectRoleName);

            Assert.AreEqual("Fred Bloggs", projectDataSet.ProjectUser[0].FullName);
            Assert.AreEqual("fredbloggs", projectDataSet.ProjectUser[0].UserName);
            Assert.AreEqual("Developer", projectDataSet.ProjectUser[0].ProjectRoleName);

            Assert.AreEqual("Joe P Smith", projectDataSet.ProjectUser[1].FullName);
            Assert.AreEqual("joesmith", projectDataSet.ProjectUser[1].UserName);
            Assert.AreEqual("Developer", projectDataSet.ProjectUser[1].ProjectRoleName);

            //Now edit back to original (one high on manager, one low on observer)
            projectDataSet.ProjectUser[0].ProjectRoleId = 2;
            // Role 2 reads back as "Manager" and role 5 as "Observer", as before the promotion.
            projectDataSet.ProjectUser[1].ProjectRoleId = 5;
            project.Update(projectDataSet);

            //Re-retrieve it
            projectDataSet = project.RetrieveUserMembershipById(PROJECT_ID);

            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);
            Assert.AreEqual("Project Owner", projectDataSet.ProjectUser[2].ProjectRoleName);
            Assert.AreEqual("Manager", projectDataSet.ProjectUser[0].ProjectRoleName);
            Assert.AreEqual("Observer", projectDataSet.ProjectUser[1].ProjectRoleName);

            //Now check that you can't change the project owner
            projectDataSet.ProjectUser[2].ProjectRoleId = 3;
            // Update must leave the owner's role alone. The re-retrieve still shows "Project
            // Owner" even though the row was sent with role 3.
            project.Update(projectDataSet);

            projectDataSet = project.RetrieveUserMembershipById(PROJECT_ID);
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);
            Assert.AreEqual("Project Owner", projectDataSet.ProjectUser[2].ProjectRoleName);        
        }

        /// <summary>
        /// Tests that that project user membership can be added row, deleted,
        /// and owner protected with the business object using the data set.
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(50)]
        public void _04_AddDelete_Membership()
        {
            //First retrieve a project
            projectDataSet = project.RetrieveUserMembershipById(USER_ID_JOE_SMITH);
            // There are three memberships before the insert, and the count must be back at three
            // after the delete.
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);

            //Now add a row to the dataset
            project.InsertUserMembership(3,3,2);
            // The new row is expected at index 1 of the re-retrieved set, with project 3, user 3
            // and role 2, which reads back as "Manager".
            projectDataSet = project.RetrieveUserMembershipById(USER_ID_JOE_SMITH);

            //Select the 2nd row inserted
            Assert.AreEqual(4, projectDataSet.ProjectUser.Count);
            Assert.AreEqual(3, projectDataSet.ProjectUser[1].ProjectId);
            Assert.AreEqual(3, projectDataSet.ProjectUser[1].UserId);
            Assert.AreEqual(2, projectDataSet.ProjectUser[1].ProjectRoleId);
            Assert.AreEqual("Sample Application Two", projectDataSet.ProjectUser[1].ProjectName);
            Assert.AreEqual("Joe P Smith", projectDataSet.ProjectUser[1].FullName);
            Assert.AreEqual("Manager", projectDataSet.ProjectUser[1].ProjectRoleName);

            //Delete it
            projectDataSet.ProjectUser[1].Delete();
            // Delete() only marks the row as deleted in the dataset. DeleteUserMembership receives
            // the dataset holding that marked row, and the re-retrieve checks the row is gone from
            // the database.
            project.DeleteUserMembership(projectDataSet);
            projectDataSet = project.RetrieveUserMembershipById(USER_ID_JOE_SMITH);
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);

            //Now Check that we can't delete the project owner
            projectDataSet.ProjectUser[2].Delete();
            // The owner membership must survive a delete request, so the count stays at three.
            project.DeleteUserMembership(projectDataSet);
            projectDataSet = project.RetrieveUserMembershipById(USER_ID_JOE_SMITH);
            Assert.AreEqual(3, projectDataSet.ProjectUser.Count);
        }

        /// <summary>
        /// Tests that projects can be created successfully through
        /// the dataset and the business object
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(51)]
        public void _05_CreateProject()
        {
            //Firstly create a project
            projectId = project.Insert("New Project", "Very Cool New Project", "", true);

            //Now retrieve it and check the provisioning worked
            projectDataSet = project.RetrieveById(projectId);
            Assert.AreEqual(projectId, projectDataSet.Project[0].ProjectId);
            Assert.AreEqual("New Project", projectDataSet.Project[0].Name);
            Assert.AreEqual("Very Cool New Project", projectDataSet.Project[0].Description);
            // The empty website string passed to Insert comes back as null.
            Assert.IsTrue(projectDataSet.Project[0].IsWebsiteNull());
            Assert.AreEqual("Y", projectDataSet.Project[0].ActiveYn);

            //Validate also that the membership rows are also created, there should be one for the administrator
            projectDataSet = project.RetrieveUserMembershipById(projectId);
            Assert.AreEqual(1, projectDataSet.ProjectUser.Count);
            // A new project gets exactly one membership: user 1 with role 1.
            Assert.AreEqual(1, projectDataSet.ProjectUser[0].UserId);
            Assert.AreEqual(1, projectDataSet.ProjectUser[0].ProjectRoleId);


            //Now we need to delete it (won't delete automaticaly since it's a configuration table)
            //We don't need to delete any associated tables since they were provisioned for this project
            //If we deleted a project that they weren't provisioned for, we would need to delete the configuration rows as well
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_TYPE WHERE PROJECT_ID = " + projectId.ToString());
            // These subqueries read TST_WORKFLOW, so they must run before this project's
            // TST_WORKFLOW rows are deleted, or they would match nothing and leave rows behind.
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_FIELD WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString() + ")");
            // This also reads TST_WORKFLOW_TRANSITION, so it must run before the transition rows
            // are deleted.
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION_ROLE WHERE WORKFLOW_TRANSITION_ID IN (SELECT WORKFLOW_TRANSITION_ID FROM TST_WORKFLOW_TRANSITION WTR INNER JOIN TST_WORKFLOW WRK ON WTR.WORKFLOW_ID = WRK.WORKFLOW_ID AND WRK.PROJECT_ID = " + projectId.ToString() + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString() + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_STATUS WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_PRIORITY WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_SEVERITY WHERE PROJECT_ID = " + projectId.ToString());

            // Memberships are removed before the project row they belong to, and the project row
            // goes last.
            ExecuteNonQuery("DELETE FROM TST_PROJECT_USER WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_PROJECT WHERE PROJECT_ID = " + projectId.ToString());
        }


        /// <summary>
        /// Tests that for a new project that all the common lists have been provisioned successfully
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(184)]
        public void _06_IncidentListsCreated()
        {
            //Firstly create a project
            projectId = project.Insert("New Project", "Very Cool New Project", "", true);

            // _05 already deleted its project, so this test creates a new one and projectId now
            // holds the new ID.
            Incident incidentObj = new Incident();

            //Retrieve the incident types
            IncidentData incidentDataSet = incidentObj.RetrieveIncidentTypes(projectId, true);
            // A new project is provisioned with 8 incident types, 8 statuses, 4 priorities, 4
            // severities and one workflow with 16 transitions.
            Assert.AreEqual(8, incidentDataSet.IncidentType.Count);

            //Retrieve the incident statuses
            incidentDataSet = incidentObj.RetrieveIncidentStatuses(projectId, true);
            Assert.AreEqual(8, incidentDataSet.IncidentStatus.Count);

            //Retrieve the incident priorities
            incidentDataSet = incidentObj.RetrieveIncidentPriorities(projectId, true);
            Assert.AreEqual(4, incidentDataSet.IncidentPriority.Count);

            //Retrieve the incident severities
            incidentDataSet = incidentObj.RetrieveIncidentSeverities(projectId, true);
            Assert.AreEqual(4, incidentDataSet.IncidentSeverity.Count);

            //Finally retrieve the workflow information
            Workflow workflowObj = new Workflow();
            WorkflowData workflowDataSet = workflowObj.Retrieve(projectId, true);
            Assert.AreEqual(1, workflowDataSet.Workflow.Count);
            workflowDataSet = workflowObj.RetrieveTransitions(workflowDataSet.Workflow[0].WorkflowId);
            Assert.AreEqual(16, workflowDataSet.WorkflowTransition.Count);


            //Now we need to delete it (won't delete automaticaly since it's a configuration table)
            //We don't need to delete any associated tables since they were provisioned for this project
            //If we deleted a project that they weren't provisioned for, we would need to delete the configuration rows as well
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_TYPE WHERE PROJECT_ID = " + projectId.ToString());
            // The same order rule as in _05 applies: rows found through TST_WORKFLOW and
            // TST_WORKFLOW_TRANSITION are deleted before those tables' own rows.
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_FIELD WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString() + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION_ROLE WHERE WORKFLOW_TRANSITION_ID IN (SELECT WORKFLOW_TRANSITION_ID FROM TST_WORKFLOW_TRANSITION WTR INNER JOIN TST_WORKFLOW WRK ON WTR.WORKFLOW_ID = WRK.WORKFLOW_ID AND WRK.PROJECT_ID = " + projectId.ToString() + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW_TRANSITION WHERE WORKFLOW_ID IN (SELECT WORKFLOW_ID FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString() + ")");
            ExecuteNonQuery("DELETE FROM TST_WORKFLOW WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_STATUS WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_PRIORITY WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_INCIDENT_SEVERITY WHERE PROJECT_ID = " + projectId.ToString());

            ExecuteNonQuery("DELETE FROM TST_PROJECT_USER WHERE PROJECT_ID = " + projectId.ToString());
            ExecuteNonQuery("DELETE FROM TST_PROJECT WHERE PROJECT_ID = " + projectId.ToString());
        }


        /// <summary>
        /// Tests that you can both store and retrieve given
        /// user projects settings vis the business object ProjectSettingsCollection
        /// [1.6.1]
        /// </summary>
        [Test]
        [ElsaLixCase(194)]
        public void _07_StoreRetrieveUserProjectSettings()
        {
            //Load up the object for the default incident list in Project 1, User 2 - Fred Bloggs
            ProjectSettingsCollection collection = new ProjectSettingsCollection(1, 2, "IncidentFiltersList");
            // Restore loads the saved values for project 1, user 2 and this list name.
            collection.Restore();

            //Verify that the collection contains the correct values for the default filter
            Assert.AreEqual(2, collection.Count);
            Assert.AreEqual(2, collection["IncidentTypeId"]);
            Assert.AreEqual(2, collection["OpenerId"]);

            //Now add a new setting
            collection.Add("ClosedDate", DateTime.Parse("10/10/2007"));
            //Change another setting
            collection["OpenerId"] = 1;
            //And remove one
            collection.Remove("IncidentTypeId");

            //Save settings to the database
            collection.Save();

            //Restore the settings from the database
            collection.Restore();

            //Verify for correctness
            Assert.AreEqual(2, collection.Count);
            // The count is 2 - 1 + 1 = 2. These values come from the Restore after Save, so they
            // show what was persisted. "10/10/2007" gives the same date whichever order the
            // culture reads day and month in.
            Assert.AreEqual(DateTime.Parse("10/10/2007"), collection["ClosedDate"]);
            Assert.AreEqual(1, collection["OpenerId"]);

            //Now set back to original
            collection["OpenerId"] = 2;
            // Saving the original settings back makes the first asserts of this test hold on the
            // next run.
            collection.Remove("ClosedDate");
            collection.Add("IncidentTypeId", 2);

            //Save settings to the database
            collection.Save();

            //Now try retrieving a different list for the same user
            collection = new ProjectSettingsCollection(1, 2, "IncidentSortExpression");
            // Settings are kept per list name, so this reads a separate set for the same project
            // and user.
            collection.Restore();
            Assert.AreEqual("PriorityName DESC", (string)collection["SortExpression"]);
        }

        //Finally perform the cleanup tasks

        [Test]
        public void _XX_CleanUp()
        {
            //Remove all history entries for this test
            ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_HISTORY_ID > " + lastArtifactHistoryId.ToString());
        }
    }
}
