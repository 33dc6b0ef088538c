// Stand-in for the JIRA SOAP server (jirasoapservice-v2, rpc/encoded) that the ElsaLix service
// (005 DataSync) synchronizes with: login, createIssue, getIssue and getComments.
// Users and their passwords are the appSettings "JiraStandIn.User.<name>" of Web.config. Issues and
// their comments live in the plain XML file named by "JiraStandIn.DataFile" (relative to this folder);
// a person can edit it to play the JIRA user (change a field, set <updated> to now, add a <comment>).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Branonor.ElsaLix.ElsaLixService.JiraSoapService;

namespace Branonor.ElsaLix.Stubs.JiraSoapService
{
	/// <summary>
	/// The four JIRA operations the ElsaLix service calls, with JIRA's wire names: empty SOAPAction
	/// (dispatched on the request element), wrapper in http://soap.rpc.jira.atlassian.com, parameters in0, in1.
	/// </summary>
	[WebService(Namespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
	[SoapRpcService(RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
	public class JiraSoapService : WebService
	{
		private const string RequestNs = "http://soap.rpc.jira.atlassian.com";
		private const string ResponseNs = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2";

		//Tokens handed out by login: token -> user name (lost when the application restarts, as JIRA's expire)
		private static Hashtable tokens = Hashtable.Synchronized(new Hashtable());
		private static object fileLock = new object();

		/// <summary>
		/// Checks the user against Web.config and returns a new token
		/// </summary>
		[WebMethod]
		[SoapRpcMethod("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
		[return: SoapElement("loginReturn")]
		public string login(string in0, string in1)
		{
			string password = ConfigurationManager.AppSettings["JiraStandIn.User." + in0];
			if (password == null || password != in1)
			{
				throw new SoapException("Login refused: unknown user or wrong password", SoapException.ClientFaultCode);
			}
			string token = Guid.NewGuid().ToString("N").Substring(0, 10);
			tokens[token] = in0;
			return token;
		}

		/// <summary>
		/// Stores a new issue: the key is the project key and the next number in that project, created
		/// and updated are now, the status is JIRA's initial one (Open, "1"), the reporter defaults to the caller
		/// </summary>
		[WebMethod]
		[SoapRpcMethod("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
		[return: SoapElement("createIssueReturn")]
		public RemoteIssue createIssue(string in0, RemoteIssue in1)
		{
			string user = CheckToken(in0);
			if (in1 == null || in1.project == null || in1.project == "" || in1.type == null || in1.type == "" || in1.summary == null || in1.summary == "")
			{
				throw new SoapException("The issue needs a project, a type and a summary", SoapException.ClientFaultCode);
			}
			lock (fileLock)
			{
				JiraData data = Load();
				int number = 0;
				foreach (StoredIssue existing in data.Issues)
				{
					if (existing.key.StartsWith(in1.project + "-"))
					{
						number = Math.Max(number, Int32.Parse(existing.key.Substring(in1.project.Length + 1)));
					}
				}
				StoredIssue issue = new StoredIssue();
				issue.key = in1.project + "-" + (number + 1);
				issue.project = in1.project;
				issue.type = in1.type;
				issue.status = "1";
				issue.priority = in1.priority;
				issue.summary = in1.summary;
				issue.description = in1.description;
				issue.reporter = (in1.reporter == null || in1.reporter == "") ? user : in1.reporter;
				issue.assignee = in1.assignee;
				issue.created = DateTime.Now;
				issue.updated = issue.created;
				data.Issues.Add(issue);
				Save(data);
				return ToRemote(issue, data.Issues.Count);
			}
		}

		/// <summary>
		/// Returns the stored issue; an unknown key is a fault
		/// </summary>
		[WebMethod]
		[SoapRpcMethod("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
		[return: SoapElement("getIssueReturn")]
		public RemoteIssue getIssue(string in0, string in1)
		{
			CheckToken(in0);
			lock (fileLock)
			{
				JiraData data = Load();
				StoredIssue issue = Find(data, in1);
				return ToRemote(issue, data.Issues.IndexOf(issue) + 1);
			}
		}

		/// <summary>
		/// Returns the comments of the stored issue in file order (an empty array if none)
		/// </summary>
		[WebMethod]
		[SoapRpcMethod("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
		[return: SoapElement("getCommentsReturn")]
		public RemoteComment[] getComments(string in0, string in1)
		{
			CheckToken(in0);
			lock (fileLock)
			{
				List<StoredComment> stored = Find(Load(), in1).Comments;
				RemoteComment[] comments = new RemoteComment[stored.Count];
				for (int i = 0; i < stored.Count; i++)
				{
					comments[i] = new RemoteComment();
					comments[i].id = (i + 1).ToString();
					comments[i].author = stored[i].author;
					comments[i].body = stored[i].body;
					comments[i].created = stored[i].created;
					comments[i].updated = stored[i].created;
				}
				return comments;
			}
		}

		private static string CheckToken(string token)
		{
			string user = (token == null) ? null : (string)tokens[token];
			if (user == null)
			{
				throw new SoapException("Unknown token: log in first", SoapException.ClientFaultCode);
			}
			return user;
		}

		private static StoredIssue Find(JiraData data, string key)
		{
			foreach (StoredIssue issue in data.Issues)
			{
				if (issue.key == key)
				{
					return issue;
				}
			}
			throw new SoapException("No such issue", SoapException.ClientFaultCode);
		}

		private static RemoteIssue ToRemote(StoredIssue stored, int id)
		{
			RemoteIssue issue = new RemoteIssue();
			issue.id = id.ToString();
			issue.key = stored.key;
			issue.project = stored.project;
			issue.type = stored.type;
			issue.status = stored.status;
			issue.priority = stored.priority;
			issue.summary = stored.summary;
			issue.description = stored.description;
			issue.reporter = stored.reporter;
			issue.assignee = stored.assignee;
			issue.created = stored.created;
			issue.updated = stored.updated;
			return issue;
		}

		private static string DataFile
		{
			get { return Path.Combine(HttpRuntime.AppDomainAppPath, ConfigurationManager.AppSettings["JiraStandIn.DataFile"]); }
		}

		private static JiraData Load()
		{
			if (!File.Exists(DataFile))
			{
				return new JiraData();
			}
			using (FileStream stream = File.OpenRead(DataFile))
			{
				return (JiraData)new XmlSerializer(typeof(JiraData)).Deserialize(stream);
			}
		}

		private static void Save(JiraData data)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
			using (FileStream stream = File.Create(DataFile))
			{
				new XmlSerializer(typeof(JiraData)).Serialize(stream, data);
			}
		}
	}

	/// <summary>
	/// The data file: &lt;jira&gt; with one &lt;issue&gt; per issue
	/// </summary>
	[XmlRoot("jira")]
	public class JiraData
	{
		[XmlElement("issue")]
		public List<StoredIssue> Issues = new List<StoredIssue>();
	}

	/// <summary>
	/// One issue as kept in the data file (type, status and priority are JIRA ids such as "1")
	/// </summary>
	public class StoredIssue
	{
		public string key;
		public string project;
		public string type;
		public string status;
		public string priority;
		public string summary;
		public string description;
		public string reporter;
		public string assignee;
		public DateTime created;
		public DateTime updated;
		[XmlArray("comments"), XmlArrayItem("comment")]
		public List<StoredComment> Comments = new List<StoredComment>();
	}

	/// <summary>
	/// One comment of an issue in the data file
	/// </summary>
	public class StoredComment
	{
		public string author;
		public DateTime created;
		public string body;
	}
}
