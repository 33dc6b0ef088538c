/*
 * Drives the incident business layer through the same calls the incident pages make: list filters,
 * sorting, paging and navigation, then workflow transitions, attachments, custom properties,
 * charts and workflow rules. Each test makes its own project through NewProject from JobsTestBase,
 * which deletes the project, its artifacts and the test users when the fixture ends, so the tests
 * do not share data. Incidents are created through NewIncident, and lists are compared as one
 * comma-joined column string from Column, so both the contents and the order of the rows are
 * checked in one assert.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// The incident list, the incident details and their panels, and the incident charts, through the business
	/// calls their pages make
	/// </summary>
	[TestFixture]
	public class IncidentJobsTest : JobsTestBase
	{
		/// <summary>
		/// One Incident business object serves every test of the fixture.
		/// </summary>
		private Incident incident = new Incident();

		/// <summary>
		/// Wraps Incident.Insert with the other arguments fixed; as tests _03 and _06 show,
		/// statusId -1 with NullParameterDateTime gives an open incident in the "New" status.
		/// </summary>
		private int NewIncident(int projectId, int priorityId, string name, int statusId, DateTime closedDate)
		{
			return incident.Insert(projectId, priorityId, -1, 1, -1, -1, name, "Description of " + name, "", -1, -1, -1, -1, statusId, closedDate);
		}

		/// <summary>Incident list and details navigation: the list applies the stored filters, sorts, counts, steps through them, hides a
		/// column and deletes</summary>
		[Test]
		public void _01_ListFiltersSortsNavigatesHidesColumnsAndDeletes()
		{
			// Priority rows 0 and 3 are taken as critical and low; test _01 checks that row 3's
			// name is "4 - Low".
			int projectId = NewProject("Jobs Incident List");
			IncidentData priorities = incident.RetrieveIncidentPriorities(projectId, true);
			int critical = priorities.IncidentPriority[0].PriorityId, low = priorities.IncidentPriority[3].PriorityId;
			int freezes = NewIncident(projectId, critical, "Screen freezes", -1, NullParameterDateTime);
			int flickers = NewIncident(projectId, low, "Screen flickers", -1, NullParameterDateTime);
			// This third incident does not match the "SCREEN" name filter below, so it drops out
			// of the filtered count.
			NewIncident(projectId, low, "Printout garbled", -1, NullParameterDateTime);

			//The filters the list's filter row stores, read back as the page does
			ProjectSettingsCollection filters = new ProjectSettingsCollection(projectId, 1, "IncidentFiltersList");
			// The lowercase "Screen" names still match "SCREEN", so the name filter ignores case.
			filters.Add("Name", "SCREEN");
			// The date is written in the dd-MMM-yyyy form with the invariant culture, and it is
			// today so that it matches the incidents just created.
			filters.Add("CreationDate", DateTime.Today.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));
			filters.Save();
			// A fresh collection is restored here so that the test reads back what Save stored, as
			// the page does on a later request.
			filters = new ProjectSettingsCollection(projectId, 1, "IncidentFiltersList");
			filters.Restore();
			Assert.AreEqual(2, incident.Count(projectId, filters));
			// With ascending false, "4 - Low" sorts before the critical incident, so flickers
			// comes first; 1 and 15 are the starting row and the row count, as test _02 traces.
			IncidentData page = incident.Retrieve(projectId, "PriorityName", false, 1, 15, filters);
			Assert.AreEqual(flickers + "," + freezes, Column(page.Incident, "IncidentId"));
			Assert.AreEqual("4 - Low", page.Incident[0].PriorityName);

			// The same navigation DataSet is passed by ref to both LocateAdjacent calls.
			DataSet navigation = new DataSet();
			Assert.AreEqual(freezes, incident.LocateAdjacent(flickers, Incident.LocateAdjacentType.Next, "PriorityName", false, filters, ref navigation, projectId));
			// Flickers is the first row of the sorted list, so Previous from it returns flickers
			// itself rather than another id.
			Assert.AreEqual(flickers, incident.LocateAdjacent(flickers, Incident.LocateAdjacentType.Previous, "PriorityName", false, filters, ref navigation, projectId));

			//The user hides a column the list shows by default
			incident.ToggleArtifactFieldListVisibility(projectId, 1, ArtifactType.Incident, "PriorityId");
			// The list still has 12 fields after the toggle, and the hidden PriorityId stays
			// listed with the legend "Show Priority".
			DataTable columns = incident.RetrieveArtifactFieldsForLists(projectId, 1, ArtifactType.Incident).Tables["ArtifactFields"];
			Assert.AreEqual(12, columns.Rows.Count);
			Assert.AreEqual("Show Priority", columns.Select("Name = 'PriorityId'")[0]["Legend"]);

			// The added priority filter is only in memory and is not saved; it leaves flickers as
			// the only low-priority "Screen" incident.
			filters.Add("PriorityId", low);
			Assert.AreEqual(flickers, incident.Retrieve(projectId, "IncidentId", true, 1, 15, filters).Incident[0].IncidentId);
			incident.Delete(flickers);
			Assert.AreEqual(0, incident.Count(projectId, filters));
			// A null filter collection counts the whole project: the two incidents left after the
			// delete.
			Assert.AreEqual(2, incident.Count(projectId, null));
		}

		/// <summary>The list pages stop at the last incident: a short last page, then nothing</summary>
		[Test]
		public void _02_PagesEndAtTheLastIncident()
		{
			int projectId = NewProject("Jobs Incident Paging");
			int[] ids = new int[5];
			for (int i = 0; i < ids.Length; i++)
			{
				// Priority -1 leaves the priority unset; only the ids matter for paging.
				ids[i] = NewIncident(projectId, -1, "Paged " + i, -1, NullParameterDateTime);
			}
			// The incidents are sorted by id, descending. Rows 1 and 2 are ids[4] and ids[3].
			Assert.AreEqual(ids[4] + "," + ids[3], Column(incident.Retrieve(projectId, "IncidentId", false, 1, 2, null).Incident, "IncidentId"));
			// The fourth argument is a starting row, not a page number: starting at row 5 of 5
			// with 2 rows gives only ids[0].
			Assert.AreEqual(ids[0].ToString(), Column(incident.Retrieve(projectId, "IncidentId", false, 5, 2, null).Incident, "IncidentId"));
			// Starting at row 7, past the end, returns an empty table rather than failing.
			Assert.AreEqual(0, incident.Retrieve(projectId, "IncidentId", false, 7, 2, null).Incident.Count);
		}

		/// <summary>A new incident starts in the default status; the workflow offers the role its next statuses, sets
		/// the fields' states, and the change is kept in the history</summary>
		[Test]
		public void _03_IncidentMovesThroughTheWorkflowWithHistory()
		{
			int projectId = NewProject("Jobs Incident Workflow");
			int ownerId = NewUser("jobs.owner", projectId, Project.ProjectRoleDeveloper);
			int typeId = incident.GetDefaultIncidentType(projectId);
			// The default incident type is used, so that its workflow can be looked up from the
			// type.
			int incidentId = incident.Insert(projectId, -1, -1, 1, -1, -1, "Crash on save", "Steps", "", -1, -1, -1, typeId, -1, NullParameterDateTime);
			IncidentData data = incident.RetrieveById(incidentId);
			Assert.AreEqual("New", data.Incident[0].IncidentStatusName);

			Workflow workflow = new Workflow();
			int workflowId = workflow.GetWorkflowForIncidentType(typeId);
			// From New, the manager is offered Assigned, New and Open in name order. The observer
			// is offered only New, so the current status is always in the list.
			IncidentData statuses = incident.RetrieveIncidentStatusesFromWorkflow(workflowId, data.Incident[0].IncidentStatusId, Project.ProjectRoleManager, false, false);
			Assert.AreEqual("Assigned,New,Open", Column(statuses.IncidentStatus, "Name"));
			Assert.AreEqual("New", Column(incident.RetrieveIncidentStatusesFromWorkflow(workflowId, data.Incident[0].IncidentStatusId, Project.ProjectRoleObserver, false, false).IncidentStatus, "Name"));
			// Index 0 is Assigned because of the name order asserted above.
			int assignedId = statuses.IncidentStatus[0].IncidentStatusId;
			// The field states must be loaded for a status before IsFieldRequired and
			// IsFieldActive can answer, and they are disposed after the checks.
			workflow.LoadWorkflowFieldState(workflowId, assignedId);
			Assert.IsTrue(workflow.IsFieldRequired("OwnerId"));
			Assert.IsFalse(workflow.IsFieldActive("VerifiedReleaseId"));
			workflow.DisposeWorkflowFieldState();

			data.Incident[0].IncidentStatusId = assignedId;
			data.Incident[0].OwnerId = ownerId;
			// The update is made as user 1. The status and the owner both change, and the history
			// holds two rows.
			incident.Update(data, 1);
			data = incident.RetrieveById(incidentId);
			Assert.AreEqual("Assigned", data.Incident[0].IncidentStatusName);
			Assert.AreEqual("Job jobs.owner", data.Incident[0].OwnerName);
			HistoryData history = new History().RetrieveByArtifactId(incidentId, ArtifactType.Incident);
			DataRow[] statusChange = history.ArtifactHistory.Select("FieldName = 'IncidentStatusId'");
			Assert.AreEqual(2, history.ArtifactHistory.Count);
			// The history holds the status names rather than their ids.
			Assert.AreEqual("New", statusChange[0]["OldValue"]);
			Assert.AreEqual("Assigned", statusChange[0]["NewValue"]);
		}

		/// <summary>Attachments panel: a file is uploaded to an incident, listed, opened and deleted</summary>
		[Test]
		public void _04_AttachmentIsUploadedListedOpenedAndDeleted()
		{
			int projectId = NewProject("Jobs Attachments");
			int userId = NewUser("jobs.attacher", projectId, Project.ProjectRoleTester);
			int incidentId = NewIncident(projectId, -1, "With a log", -1, NullParameterDateTime);
			// The attachment folder from the configuration has to exist before Insert writes the
			// file content.
			Directory.CreateDirectory(Common.Configuration.GetAttachmentFolderSetting());
			Attachment attachment = new Attachment();
			byte[] content = Encoding.UTF8.GetBytes("error at line 42");
			int attachmentId = attachment.Insert("error.log", "The log", userId, content, incidentId, ArtifactType.Incident);

			AttachmentData listed = attachment.RetrieveByArtifactId(incidentId, ArtifactType.Incident);
			Assert.AreEqual(1, listed.Attachment.Count);
			Assert.AreEqual("error.log", listed.Attachment[0].Filename);
			Assert.AreEqual("Job jobs.attacher", listed.Attachment[0].AuthorName);
			// OpenById returns a stream of the stored bytes, so the text reads back unchanged.
			using (StreamReader reader = new StreamReader(attachment.OpenById(attachmentId)))
			{
				Assert.AreEqual("error at line 42", reader.ReadToEnd());
			}
			attachment.Delete(attachmentId);
			Assert.AreEqual(0, attachment.RetrieveByArtifactId(incidentId, ArtifactType.Incident).Attachment.Count);
		}

		/// <summary>Custom properties panel: the project's text and list properties are saved on an incident and a
		/// change is kept in its history</summary>
		[Test]
		public void _05_CustomPropertiesAreSavedWithHistory()
		{
			int projectId = NewProject("Jobs Custom Properties");
			CustomProperty customProperty = new CustomProperty();
			CustomPropertyData definition = customProperty.RetrieveProjectCustomProperties(projectId, ArtifactType.Incident, false);
			// The TEXT_01 and LIST_01 fields map to the Text01 and List01 columns of the artifact
			// rows set below.
			definition.ProjectCustomProperty.AddProjectCustomPropertyRow(1, projectId, (int)ArtifactType.Incident, "Environment", "TEXT_01", 1, "Text");
			definition.ProjectCustomProperty.AddProjectCustomPropertyRow(11, projectId, (int)ArtifactType.Incident, "OS", "LIST_01", 2, "List");
			customProperty.SaveProjectProperties(definition);
			// The list value is added to property 11, the LIST_01 row defined above, and its id is
			// what List01 stores.
			int linuxId = customProperty.InsertPropertyValue(11, projectId, ArtifactType.Incident, "Linux", true);
			int incidentId = NewIncident(projectId, -1, "Custom", -1, NullParameterDateTime);

			CustomPropertyData values = customProperty.RetrieveByArtifactId(projectId, incidentId, ArtifactType.Incident);
			Assert.AreEqual("Environment,OS", Column(values.ProjectCustomProperty, "Alias"));
			Assert.AreEqual("Linux", Column(values.CustomPropertyValue, "Name"));
			// The incident has no custom property row yet, so the first save adds a new one.
			CustomPropertyData.ArtifactCustomPropertyRow row = values.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
			row.ArtifactId = incidentId;
			row.ArtifactTypeId = (int)ArtifactType.Incident;
			row.ProjectId = projectId;
			row.Text01 = "Staging";
			row.List01 = linuxId;
			values.ArtifactCustomProperty.AddArtifactCustomPropertyRow(row);
			customProperty.SaveArtifactProperties(values, ArtifactType.Incident, 1);

			values = customProperty.RetrieveByArtifactId(projectId, incidentId, ArtifactType.Incident);
			Assert.AreEqual(linuxId, values.ArtifactCustomProperty[0].List01);
			// The second save changes the existing row. Only Text01 changes, so the history gets
			// an Environment entry with the old and new text.
			values.ArtifactCustomProperty[0].Text01 = "Production";
			customProperty.SaveArtifactProperties(values, ArtifactType.Incident, 1);
			Assert.AreEqual("Production", customProperty.RetrieveByArtifactId(projectId, incidentId, ArtifactType.Incident).ArtifactCustomProperty[0].Text01);
			HistoryData history = new History().RetrieveByArtifactId(incidentId, ArtifactType.Incident);
			// History rows for custom properties use the property alias as the caption and the
			// list value's name, not its id.
			Assert.AreEqual(1, history.ArtifactHistory.Select("FieldCaption = 'OS' AND NewValue = 'Linux'").Length);
			Assert.AreEqual(1, history.ArtifactHistory.Select("FieldCaption = 'Environment' AND OldValue = 'Staging' AND NewValue = 'Production'").Length);
		}

		/// <summary>The charts count discovered, closed, open and total incidents per day, week, priority and age</summary>
		[Test]
		public void _06_ChartsCountTheIncidents()
		{
			int projectId = NewProject("Jobs Incident Charts");
			IncidentData priorities = incident.RetrieveIncidentPriorities(projectId, true);
			int critical = priorities.IncidentPriority[0].PriorityId, low = priorities.IncidentPriority[3].PriorityId;
			// The Closed status id is looked up by name, because each project has its own status
			// rows.
			int closedId = (int)incident.RetrieveIncidentStatuses(projectId, true).IncidentStatus.Select("Name = 'Closed'")[0]["IncidentStatusId"];
			NewIncident(projectId, critical, "Open critical", -1, NullParameterDateTime);
			NewIncident(projectId, low, "Open low", -1, NullParameterDateTime);
			// This closed incident counts as discovered and as closed today, but not as open.
			NewIncident(projectId, low, "Closed low", closedId, DateTime.Now);
			DateTime endDate = DateTime.Today;

			DataTable discovery = incident.RetrieveDiscoveryCounts(projectId, IncidentReportingInterval.Daily, endDate, -1).Tables["IncidentCount"];
			// Row 59 of the daily series is the end date, so the assertions read today's counts
			// there.
			Assert.AreEqual(endDate, discovery.Rows[59]["Date"]);
			Assert.AreEqual(3, discovery.Rows[59]["DiscoveredCount"]);
			Assert.AreEqual(1, discovery.Rows[59]["ClosedCount"]);
			DataTable weeks = incident.RetrieveDiscoveryCounts(projectId, IncidentReportingInterval.Weekly, endDate, -1).Tables["IncidentCount"];
			// Index 51 of the weekly series holds the three incidents discovered this week.
			Assert.AreEqual(3, weeks.Rows[51]["DiscoveredCount"]);
			DataTable cumulative = incident.RetrieveCumulativeCounts(projectId, IncidentReportingInterval.Daily, endDate, -1).Tables["IncidentCount"];
			// The open count excludes the closed incident (2 of 3), while the total counts all of
			// them.
			Assert.AreEqual(2, cumulative.Rows[59]["OpenCount"]);
			Assert.AreEqual(3, cumulative.Rows[59]["TotalCount"]);
			// The open-by-priority table has one column per priority, named by the priority id.
			DataTable byPriority = incident.RetrieveOpenCountsByPriority(projectId, IncidentReportingInterval.Daily, endDate, -1).Tables["IncidentCount"];
			Assert.AreEqual(1, byPriority.Rows[59][critical.ToString()]);
			Assert.AreEqual(1, byPriority.Rows[59][low.ToString()]);
			DataTable aging = incident.RetrieveAgingByPriority(projectId, -1).Tables["IncidentAging"];
			Assert.AreEqual("0-14 days", aging.Rows[0]["Age"]);
			// The low column counts 1, not 2, because the closed low incident is left out of the
			// ageing.
			Assert.AreEqual(1, aging.Rows[0][low.ToString()]);
		}

		/// <summary>Workflows: an execute role on a transition offers its status to that role alone (a notify role does
		/// not), and a field made inactive or required for a status is reported so</summary>
		[Test]
		public void _07_WorkflowRolesAndFieldStatesDecideWhatIsOffered()
		{
			int projectId = NewProject("Jobs Workflow Rules");
			Workflow workflow = new Workflow();
			int workflowId = workflow.GetDefaultWorkflow(projectId);
			IncidentData statuses = incident.RetrieveIncidentStatuses(projectId, false);
			int newId = (int)statuses.IncidentStatus.Select("Name = 'New'")[0]["IncidentStatusId"];
			int closedId = (int)statuses.IncidentStatus.Select("Name = 'Closed'")[0]["IncidentStatusId"];
			// A new transition from New straight to Closed is added to the project's default
			// workflow.
			int transitionId = workflow.InsertTransition(workflowId, newId, closedId, "Close At Once");
			workflow.InsertTransitionRole(transitionId, Project.ProjectRoleObserver, Workflow.WorkflowTransitionRoleType.Execute);
			workflow.InsertTransitionRole(transitionId, Project.ProjectRoleTester, Workflow.WorkflowTransitionRoleType.Notify);
			Assert.AreEqual("Closed,New", Column(incident.RetrieveIncidentStatusesFromWorkflow(workflowId, newId, Project.ProjectRoleObserver, false, false).IncidentStatus, "Name"));
			// The tester has only a Notify role on the transition, so Closed is not offered to the
			// tester; only an Execute role offers the status.
			StringAssert.DoesNotContain("Closed", Column(incident.RetrieveIncidentStatusesFromWorkflow(workflowId, newId, Project.ProjectRoleTester, false, false).IncidentStatus, "Name"));

			workflow.LoadWorkflowFieldState(workflowId, newId);
			Assert.IsTrue(workflow.IsFieldActive("SeverityId"));
			//SeverityId and OwnerId, as the reference rows number the incident fields
			workflow.SetFieldActive(1, false);
			// Ids 1 and 6 stand for SeverityId and OwnerId, as the comment above says.
			workflow.SetFieldActive(6, true);
			workflow.SetFieldRequired(6, true);
			// The state is loaded again so that the checks below read the changes just set.
			workflow.LoadWorkflowFieldState(workflowId, newId);
			Assert.IsFalse(workflow.IsFieldActive("SeverityId"));
			Assert.IsTrue(workflow.IsFieldActive("OwnerId"));
			Assert.IsTrue(workflow.IsFieldRequired("OwnerId"));
		}
	}
}
