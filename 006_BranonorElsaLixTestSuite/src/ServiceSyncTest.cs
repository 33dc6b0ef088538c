using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.ElsaLixService;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// New incidents going to Jira as issues, and changes made in Jira coming back, one DataSync cycle each,
	/// against the running web services and the Jira stand-in (StaticMappings.xml: ElsaLix project 1 -> Jira TST).
	/// The service's state is kept in a folder of the fixture's own, seeded so that the cycle sees only the
	/// fixture's incident; the incident is deleted at the end (the stand-in's issues are left in its file)
	/// </summary>
	[TestFixture]
	public class ServiceSyncTest : DataAccess
	{
		private const int PROJECT_ID = 1;
		//The stand-in's data file (JiraStandIn.DataFile of stubs/JiraSoapService/Web.config), seen from the test folder
		private const string JIRA_FILE = "../../../../.data/jira/issues.xml";

		private readonly string testFolder = Path.GetFullPath("ServiceSyncTest");
		private string oldDataHome;
		private string stateFolder;
		private int incidentId = -1;
		private string issueKey;

		/// <summary>
		/// Creates the incident and the service's state: last run at the incident's creation, nothing mapped yet
		/// </summary>
		[OneTimeSetUp]
		public void CreateIncidentAndState()
		{
			Incident incident = new Incident();
			incidentId = incident.Insert(PROJECT_ID, 2, -1, 2, -1, -1, "Sync test incident", "Found by the sync test", "", -1, -1, -1, -1, -1, NullParameterDateTime);

			//LocalApplicationData is XDG_DATA_HOME on Mono; the folder is named as DataSync names it
			oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(testFolder, "state"));
			stateFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Branonor\\ElsaLixService";
			Directory.CreateDirectory(stateFolder);
			WriteState("LastRunDate.xml", incident.RetrieveById(incidentId).Incident[0].CreationDate);
			WriteState("IncidentMapping.xml", new Hashtable());
		}

		/// <summary>
		/// Deletes the incident (and the history the cycles wrote) and the state folder
		/// </summary>
		[OneTimeTearDown]
		public void DeleteIncidentAndState()
		{
			if (incidentId != -1)
			{
				new Incident().Delete(incidentId);
				ExecuteNonQuery("DELETE FROM TST_ARTIFACT_HISTORY WHERE ARTIFACT_TYPE_ID = 3 AND ARTIFACT_ID = " + incidentId);
			}
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
			if (Directory.Exists(testFolder))
			{
				Directory.Delete(testFolder, true);
			}
		}

		/// <summary>After one cycle the new incident is an issue of TST, and the service has mapped it</summary>
		[Test]
		public void _01_NewIncidentGoesToJira()
		{
			RunCycle();
			SoapFormatter formatter = new SoapFormatter();
			Hashtable mapping;
			using (FileStream stream = File.OpenRead(stateFolder + "\\IncidentMapping.xml"))
			{
				mapping = (Hashtable)formatter.Deserialize(stream);
			}
			Assert.AreEqual(1, mapping.Count, "only the test's incident is new since the last run");
			issueKey = (string)mapping[incidentId];
			StringAssert.StartsWith("TST-", issueKey);

			XmlElement issue = FindIssue(LoadJira());
			Assert.AreEqual("TST", issue["project"].InnerText);
			Assert.AreEqual("Sync test incident", issue["summary"].InnerText);
			Assert.AreEqual("Incident " + incidentId + " detected by Fred Bloggs in ElsaLix.<br>\nFound by the sync test", issue["description"].InnerText);
			Assert.AreEqual("3", issue["priority"].InnerText);
			Assert.AreEqual("6", issue["type"].InnerText);
		}

		/// <summary>A Jira user changes the summary and priority and comments; the next cycle copies it back</summary>
		[Test]
		public void _02_ChangesInJiraComeBack()
		{
			Assert.IsNotNull(issueKey, "The first cycle must have created the issue");
			XmlDocument jira = LoadJira();
			XmlElement issue = FindIssue(jira);
			issue["summary"].InnerText = "Changed in Jira";
			issue["priority"].InnerText = "2";
			XmlElement comment = jira.CreateElement("comment");
			comment.InnerXml = "<author>joesmith</author><created>" + XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local) + "</created><body>Cannot reproduce</body>";
			issue["comments"].AppendChild(comment);
			issue["updated"].InnerText = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
			jira.Save(JIRA_FILE);

			RunCycle();
			IncidentData incident = new Incident().RetrieveById(incidentId);
			Assert.AreEqual("Changed in Jira", incident.Incident[0].Name);
			Assert.AreEqual(1, incident.Incident[0].PriorityId);
			Assert.AreEqual(DateTime.Now.ToShortDateString() + " - joesmith\nCannot reproduce\n\n", incident.Incident[0].Resolution);
			Assert.AreEqual(1, incident.Incident[0].IncidentStatusId);
		}

		/// <summary>A Jira status and type with no reverse mapping leave the incident's as they are; the rest comes back</summary>
		[Test]
		public void _03_UnmappedStatusAndTypeAreKept()
		{
			Assert.IsNotNull(issueKey, "The first cycle must have created the issue");
			XmlDocument jira = LoadJira();
			XmlElement issue = FindIssue(jira);
			issue["summary"].InnerText = "Unmapped in Jira";
			issue["status"].InnerText = "2";
			issue["type"].InnerText = "5";
			issue["updated"].InnerText = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
			jira.Save(JIRA_FILE);

			RunCycle();
			IncidentData incident = new Incident().RetrieveById(incidentId);
			Assert.AreEqual("Unmapped in Jira", incident.Incident[0].Name);
			Assert.AreEqual(1, incident.Incident[0].IncidentStatusId);
			Assert.AreEqual(1, incident.Incident[0].IncidentTypeId);
		}

		/// <summary>A comment inside a group of the mapping file is skipped, as one between the groups is</summary>
		[Test]
		public void _04_CommentInsideAMappingGroupIsSkipped()
		{
			XmlDocument group = new XmlDocument();
			group.LoadXml("<usermappings><!-- one user --><mapping spiraid=\"4\" externalid=\"someone\"/></usermappings>");
			Hashtable mappings = new Hashtable();
			using (MappingLoader loader = new MappingLoader())
			{
				loader.Load(mappings, group.DocumentElement);
			}
			Assert.AreEqual("someone", mappings[4]);
		}

		/// <summary>Reaches the service's loading of one group of the mapping file</summary>
		private class MappingLoader : DataSync
		{
			public MappingLoader() : base(new System.Diagnostics.EventLog("Application", ".", "ElsaLixService")) { }

			public void Load(Hashtable hashtable, XmlNode mappings)
			{
				LoadMappings(hashtable, mappings, false);
			}
		}

		private static void RunCycle()
		{
			using (DataSync sync = new DataSync(new System.Diagnostics.EventLog("Application", ".", "ElsaLixService")))
			{
				sync.Execute();
			}
		}

		private void WriteState(string file, object state)
		{
			using (FileStream stream = File.Create(stateFolder + "\\" + file))
			{
				new SoapFormatter().Serialize(stream, state);
			}
		}

		private static XmlDocument LoadJira()
		{
			XmlDocument jira = new XmlDocument();
			jira.Load(JIRA_FILE);
			return jira;
		}

		private XmlElement FindIssue(XmlDocument jira)
		{
			XmlElement issue = (XmlElement)jira.SelectSingleNode("/jira/issue[key='" + issueKey + "']");
			Assert.IsNotNull(issue, issueKey + " is in the stand-in's file");
			return issue;
		}
	}
}
