using System;
using System.Collections;
using System.Xml;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using Branonor.ElsaLix.ElsaLixService.SpiraImport;
using Branonor.ElsaLix.ElsaLixService.SpiraExport;
using Branonor.ElsaLix.ElsaLixService.JiraSoapService;

namespace Branonor.ElsaLix.ElsaLixService
{
	/// <summary>
	/// Runs a cycle of bi-directional synchronization between ElsaLix and Atlassian JIRA.
	/// </summary>
	public class DataSync : IDisposable
	{
		#region Class Constructors

		/// <summary>
		/// The default constructor - takes the event log to write log messages to
		/// </summary>
		/// <remarks>
		/// The constructor loads the various tables that map the ElsaLix projects, users
		/// and priorities to JIRA projects, user and priorities.
		/// </remarks>
		/// <param name="eventLog">The event log that we'll use for logging.</param>
		public DataSync(System.Diagnostics.EventLog eventLog)
		{
			this.eventLog = eventLog;

			try
			{
				// Open the XML file that has the static mappings loaded
				string mappingsPath = System.Configuration.ConfigurationSettings.AppSettings.Get("ElsaLixService.StaticMappings.Path");

				System.Xml.XmlDocument mappingsDoc = new System.Xml.XmlDocument();
				mappingsDoc.Load(mappingsPath);

				//Load the Various static Mapping tables from the file
				XmlNodeList sections = mappingsDoc.GetElementsByTagName("staticmappings");
				if (sections.Count == 0)
				{
					throw new Exception("Could not find a 'staticmappings' section in the configuration file");
				}

				XmlNode section = sections[0];
				for (int j = 0; j < section.ChildNodes.Count; j++)
				{
					XmlNode mappings = section.ChildNodes[j];

					if (mappings.Name.ToLower() == "projectmappings")
					{
						//Loads a simple one-to-one mapping of ElsaLix projectid to JIRA name
						LoadMappings(this.projectMappings, mappings, false);
					}
					else if (mappings.Name.ToLower() == "usermappings")
					{
						//Loads a simple one-to-one mapping of ElsaLix UserId to JIRA username
						LoadMappings(this.userMappings, mappings, false);
					}
					else if (mappings.Name.ToLower() == "incidenttypemappings")
					{
						//Loads a simple one-to-one mapping of ElsaLix IncidentTypeIds to JIRA types
						LoadMappings(this.incidentTypeMappings, mappings, false);
					}
					else if (mappings.Name.ToLower() == "incidenttypereversemappings")
					{
						//Loads a simple one-to-one mapping of JIRA projectname+types to ElsaLix IncidentTypes
						LoadMappings(this.incidentTypeReverseMappings, mappings, true);
					}
					else if (mappings.Name.ToLower() == "incidentstatusmappings")
					{
						//Loads a simple one-to-one mapping of ElsaLix IncidentStatuses to JIRA statuses
						LoadMappings(this.incidentStatusMappings, mappings, false);
					}
					else if (mappings.Name.ToLower() == "incidentstatusreversemappings")
					{
						//Loads a simple one-to-one mapping of JIRA statuses to ElsaLix IncidentStatuses
						LoadMappings(this.incidentStatusReverseMappings, mappings, true);
					}
					else if (mappings.Name.ToLower() == "prioritymappings")
					{
						//Loads a simple one-to-one mapping of ElsaLix ProjectPrioritiesIds to JIRA priorities
						LoadMappings(this.priorityMappings, mappings, false);
					}
					else if (mappings.Name.ToLower() == "priorityreversemappings")
					{
						//Loads a simple one-to-one mapping of JIRA projectname+priorities to ElsaLix ProjectPrioritiesIds
						LoadMappings(this.priorityReverseMappings, mappings, true);
					}
					else if (mappings.Name.ToLower() == "#comment")
					{
						//Ignore comments
					}
					else
					{
						throw new Exception("Unrecognized mapping entry '" + mappings.Name + "' found");
					}
				}
			}
			catch (Exception exception)
			{
				//Log the exception
				eventLog.WriteEntry(exception.Message + "\n" + exception.StackTrace, EventLogEntryType.Error);

				throw exception;
			}
		}

		/// <summary>
		/// Loads a specific <XmlNode> with mappings into a particular mapping hashtable.
		/// </summary>
		/// <param name="hashtable">The hashtable the mappings will be loaded into.</param>
		/// <param name="mappings">The child <XmlNode> containing all the mappings.</param>
		/// <param name="reverseMapping">Create a reverse built mapping table?</param>
		protected void LoadMappings(Hashtable hashtable, System.Xml.XmlNode mappings, bool reverseMapping)
		{
			for (int j = 0; j < mappings.ChildNodes.Count; j++)
			{
				XmlNode mapping = mappings.ChildNodes[j];

				//Ignore comments
				if (mapping.Name.ToLower() == "#comment")
				{
					continue;
				}

				int spiraId = Int32.Parse(mapping.Attributes["spiraid"].Value);
				string externalId = mapping.Attributes["externalid"].Value;

				//Ignore the projectid attribute if not specified
				int projectId = -1;
				if (mapping.Attributes["projectid"] != null)
				{
					projectId = Int32.Parse(mapping.Attributes["projectid"].Value);
				}

				if (reverseMapping)
				{
					//Write the mapping out from the nodes in the XML file
					if (!hashtable.Contains(externalId))
					{
						if (projectId == -1)
						{
							hashtable.Add(externalId, spiraId);
						}
						else
						{
							hashtable.Add((projectId.ToString() + "+" + externalId), spiraId);
						}
					}
				}
				else
				{
					//Write the mapping out from the nodes in the XML file
					if (!hashtable.Contains(spiraId))
					{
						hashtable.Add(spiraId, externalId);
					}
				}
			}
		}
		#endregion

		#region Class Variables

		//Holds the data synchronization properties
		protected Hashtable projectMappings = new Hashtable();
		protected Hashtable userMappings = new Hashtable();
		protected Hashtable priorityMappings = new Hashtable();
		protected Hashtable incidentTypeMappings = new Hashtable();
		protected Hashtable incidentStatusMappings = new Hashtable();
		protected Hashtable priorityReverseMappings = new Hashtable();
		protected Hashtable incidentStatusReverseMappings = new Hashtable();
		protected Hashtable incidentTypeReverseMappings = new Hashtable();
		protected Hashtable incidentMappings;
		protected DateTime lastRunDate;
		protected EventLog eventLog;

		#endregion

		#region Public Methods

		/// <summary>
		/// Executes a single synchronization cycle
		/// </summary>
		/// <remarks>
		/// A cycle will be run for each mapping that is found between a ElsaLix project and a JIRA project.
		/// New incidents in ElsaLix that have not yet been mapped are added to JIRA as issues.
		/// Then every mapped issue that has been updated in JIRA since the last run is copied
		/// back into the matching ElsaLix incident. Finally it saves the last run date and
		/// the updated mapping data to disk for the next time.
		/// </remarks>
		public void Execute()
		{
			//Open the datafile with the mapping data between ElsaLix and JIRA
			try
			{
				string baseDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Branonor\\ElsaLixService";

				//Load the last run date and the various mappings from the serialized data files - if the files exist
				SoapFormatter formatter = new SoapFormatter();

				if (Directory.Exists(baseDirectory))
				{
					FileStream fs = new FileStream((baseDirectory + "\\LastRunDate.xml"), FileMode.Open);
					lastRunDate = (DateTime)formatter.Deserialize(fs);
					fs.Close();
					fs = new FileStream((baseDirectory + "\\IncidentMapping.xml"), FileMode.Open);
					incidentMappings = (Hashtable)formatter.Deserialize(fs);
					fs.Close();
				}
				else
				{
					//Otherwise start a new mapping dataset
					incidentMappings = new Hashtable();
					System.IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
					lastRunDate = DateTime.Parse("1/1/1990", culture);
				}

				//Get the web-service login credentials from the settings file
				string spiraLogin = System.Configuration.ConfigurationSettings.AppSettings.Get("ElsaLixService.SpiraApi.Login");
				string spiraPassword = System.Configuration.ConfigurationSettings.AppSettings.Get("ElsaLixService.SpiraApi.Password");
				string jiraLogin = System.Configuration.ConfigurationSettings.AppSettings.Get("ElsaLixService.JiraApi.Login");
				string jiraPassword = System.Configuration.ConfigurationSettings.AppSettings.Get("ElsaLixService.JiraApi.Password");

				//Instantiate the Web Service
				SpiraExport.Export elsaLixExportService = new SpiraExport.Export();
				SpiraImport.Import elsaLixImportService = new SpiraImport.Import();
				JiraSoapServiceService jiraSoapService = new JiraSoapServiceService();

				//Create a cookie container to store the cookies from the services
				//This minimizes the number of authentications that occur
				CookieContainer spiraExportCookies = new CookieContainer();
				CookieContainer spiraImportCookies = new CookieContainer();

				//Assign the cookies to the services
				elsaLixExportService.CookieContainer = spiraExportCookies;
				elsaLixImportService.CookieContainer = spiraImportCookies;

				//First we need to retrieve the current date as known by the server at the start of this transaction
				DateTime serverDateTimeBeforeUpdate = elsaLixExportService.RetrieveServerDateTime();

				//Now iterate through the mappings and perform the bi-directional synchronization
				foreach (DictionaryEntry mapping in projectMappings)
				{
					//Project IDs
					int spiraProjectId = (int)mapping.Key;
					string jiraProjectName = (string)mapping.Value;

					//First we need to connect to the projects we'll be dealing with
					elsaLixExportService.Authenticate(spiraLogin, spiraPassword);
					elsaLixExportService.ConnectToProject(spiraProjectId);
					elsaLixImportService.Authenticate(spiraLogin, spiraPassword);
					elsaLixImportService.ConnectToProject(spiraProjectId);
					string jiraAuthToken = jiraSoapService.login(jiraLogin, jiraPassword);

					//********************BEGIN ELSALIX TO JIRA*********************************
					//************************************************************************
					//Retrieve a list of all incident statuses in ElsaLix
					SpiraImport.IncidentData incidentStatusesFromSpira = elsaLixImportService.RetrieveIncidentStatuses();

					//Now retrieve all the artifacts that need to be synced into JIRA
					SpiraExport.IncidentData incidentsFromSpira = elsaLixExportService.RetrieveNewIncidents(lastRunDate);

					for (int j = 0; j < incidentsFromSpira.Incident.Count; j++)
					{
						int incidentId = incidentsFromSpira.Incident[j].IncidentId;
						int incidentStatusId = incidentsFromSpira.Incident[j].IncidentStatusId;

						if (incidentMappings[incidentId] == null)
						{
							//Create the new remote issue from the incident
							//Similar info in same place as the RTF version
							string description = "Incident " + incidentsFromSpira.Incident[j].IncidentId
								+ " detected by " + incidentsFromSpira.Incident[j].OpenerName
								+ " in ElsaLix.<br>\n" + incidentsFromSpira.Incident[j].Description;

							RemoteIssue issueToJira = new RemoteIssue();

							issueToJira.project = jiraProjectName;
							issueToJira.created = incidentsFromSpira.Incident[j].CreationDate;
							issueToJira.type = (string)incidentTypeMappings[incidentsFromSpira.Incident[j].IncidentTypeId];
							issueToJira.status = (string)incidentStatusMappings[incidentStatusId];
							if (!(incidentsFromSpira.Incident[j].IsPriorityIdNull()))
							{
								issueToJira.priority = (string)priorityMappings[incidentsFromSpira.Incident[j].PriorityId];
							}
							issueToJira.summary = incidentsFromSpira.Incident[j].Name;
							issueToJira.description = description;
							//assign to reporter
							issueToJira.reporter = (string)userMappings[incidentsFromSpira.Incident[j].OpenerId];
							if (incidentsFromSpira.Incident[j].IsOwnerIdNull())
							{
								// if there's no owner, use the JIRA login
								issueToJira.assignee = jiraLogin;
							}
							else
							{
								//assign the the owner if there is one.
								issueToJira.assignee = (string)userMappings[incidentsFromSpira.Incident[j].OwnerId];
							}

							//Return type is Issue
							issueToJira = jiraSoapService.createIssue(jiraAuthToken, issueToJira);
							string jiraId = issueToJira.key;

							incidentMappings.Add(incidentId, jiraId);
						}
					}
					//************************************************************************
					//********************END ELSALIX TO JIRA***********************************


					//What about issues that have been deleted in JIRA but still exist in ElsaLix?
					//Sucker, just skip

					//********************BEGIN JIRA to ELSALIX*********************************
					//************************************************************************
					//for all issues in the mapping table:
					foreach (DictionaryEntry issue in incidentMappings)
					{
						int incidentId = (int)issue.Key;
						string jiraIssueId = (string)issue.Value;

						RemoteIssue issueFromJira = null;
						try
						{
							issueFromJira = jiraSoapService.getIssue(jiraAuthToken, jiraIssueId);
						}
						catch (Exception)
						{

						}

						//if last-update date is greater than last synch and has been sync
						//This suposes that the JIRA project hasn't changed.
						if (issueFromJira != null && issueFromJira.project == jiraProjectName && issueFromJira.updated.AddMinutes(5) > lastRunDate)
						{

							//replicate changes into ElsaLix
							SpiraImport.IncidentData incidentToSpira = elsaLixImportService.RetrieveIncidentById(incidentId);
							incidentToSpira.Incident[0].Name = issueFromJira.summary;
							incidentToSpira.Incident[0].Description = issueFromJira.description;

							if (issueFromJira.priority != null && issueFromJira.priority != "")
							{
								string jiraPriorityId = spiraProjectId.ToString() + "+" + issueFromJira.priority;
								if (priorityReverseMappings[jiraPriorityId] == null)
								{
									incidentToSpira.Incident[0].SetPriorityIdNull();
								}
								else
								{
									incidentToSpira.Incident[0].PriorityId = (int)priorityReverseMappings[jiraPriorityId];
								}
							}

							string jiraStatus = spiraProjectId.ToString() + "+" + issueFromJira.status;
							//A status with no mapping leaves the incident's status as it is
							int newIncidentStatusId = (incidentStatusReverseMappings[jiraStatus] == null) ? incidentToSpira.Incident[0].IncidentStatusId : (int)incidentStatusReverseMappings[jiraStatus];

							//test open to close
							if (incidentToSpira.Incident[0].IncidentStatusId != newIncidentStatusId)
							{
								//opening will be set with spira update
								//closing, so set closed date to JIRA date.
								if (incidentStatusesFromSpira.IncidentStatus.FindByIncidentStatusId(newIncidentStatusId).OpenStatusYn == "N")
								{
									incidentToSpira.Incident[0].ClosedDate = issueFromJira.updated;
								}
								//Switch to open
								else if (incidentStatusesFromSpira.IncidentStatus.FindByIncidentStatusId(incidentToSpira.Incident[0].IncidentStatusId).OpenStatusYn == "N")
								{
									incidentToSpira.Incident[0].SetClosedDateNull();
								}
								incidentToSpira.Incident[0].IncidentStatusId = newIncidentStatusId;
							}

							string jiraTypeId = spiraProjectId.ToString() + "+" + issueFromJira.type;
							if (incidentTypeReverseMappings[jiraTypeId] != null)
							{
								incidentToSpira.Incident[0].IncidentTypeId = (int)incidentTypeReverseMappings[jiraTypeId];
							}

							//Copy the JIRA comments into the resolution
							RemoteComment[] comments = jiraSoapService.getComments(jiraAuthToken, jiraIssueId);
							string jiraComments = "";
							for (int j = 0; j < comments.Length; j++)
							{
								jiraComments = jiraComments + comments[j].created.ToShortDateString() + " - " + comments[j].author + "\n";
								jiraComments = jiraComments + comments[j].body + "\n\n";
							}
							incidentToSpira.Incident[0].Resolution = jiraComments;

							//Find the user assignment
							foreach (DictionaryEntry user in userMappings)
							{
								int spiraUserId = (int)user.Key;
								string jiraUserId = (string)user.Value;
								if (jiraUserId == issueFromJira.assignee)
								{
									incidentToSpira.Incident[0].OwnerId = spiraUserId;
								}
							}

							//That's about it.  Other than, you know, actually UPDATING SPIRA!
							elsaLixImportService.UpdateIncident(incidentToSpira);
							//************************************************************************
							//********************END JIRA to ELSALIX***********************************
						}
					}
				}
				//Write out the last run date and the various mappings to a file

				if (!Directory.Exists(baseDirectory))
				{
					Directory.CreateDirectory(baseDirectory);
				}

				FileStream fs2 = new FileStream((baseDirectory + "\\LastRunDate.xml"), FileMode.Create);
				formatter.Serialize(fs2, serverDateTimeBeforeUpdate);
				fs2.Close();
				fs2 = new FileStream((baseDirectory + "\\IncidentMapping.xml"), FileMode.Create);
				formatter.Serialize(fs2, incidentMappings);
				fs2.Close();
				incidentMappings = null;

				//Free up the resources used by the webservices
				elsaLixExportService.Dispose();
				elsaLixExportService = null;
				elsaLixImportService.Dispose();
				elsaLixImportService = null;
				jiraSoapService.Dispose();
				jiraSoapService = null;
			}
			catch (Exception exception)
			{
				//Log the exception
				eventLog.WriteEntry(exception.Message + "\n" + exception.StackTrace, EventLogEntryType.Error);

				throw exception;
			}
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			//Free up the variables used
			this.projectMappings = null;
			this.userMappings = null;
			this.priorityMappings = null;
			this.priorityReverseMappings = null;
			this.incidentTypeMappings = null;
			this.incidentTypeReverseMappings = null;
			this.incidentStatusMappings = null;
			this.incidentStatusReverseMappings = null;
			this.eventLog = null;
		}
		#endregion
	}
}
