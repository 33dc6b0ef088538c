using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// Logging in, account requests, password resets, the licence check, help and every page through the started web
	/// application, as a browser uses it; mail is caught by an SMTP sink
	/// </summary>
	[TestFixture]
	public class WebApplicationTest : JobsTestBase
	{
		private const string UserName = "web.jobs";
		private Uri baseUri;
		private CookieContainer cookies;
		private Uri url;
		private HttpStatusCode status;
		private string lastHtml;

		/// <summary>The web services' host serves the application; the fixture's user has password "secret"</summary>
		[OneTimeSetUp]
		public void CreateUser()
		{
			baseUri = new Uri(new Uri(ConfigurationManager.AppSettings["ElsaLix.TestSuite.WebServiceUrl"]), "/");
			NewUser(UserName, -1, -1);
		}

		/// <summary>Each test starts as a new browser</summary>
		[SetUp]
		public void NewBrowser()
		{
			cookies = new CookieContainer();
		}

		/// <summary>A wrong password is refused; the right one logs in; the navigation bar logs out</summary>
		[Test]
		public void _01_LoginRefusesWrongPasswordAndLogsOut()
		{
			string html = LogIn(UserName, "wrong");
			AssertAt("Login.aspx");
			StringAssert.Contains("Invalid user name or password entered, please try again", html);
			Assert.IsFalse(LoggedIn);

			LogIn(UserName, "secret");
			Assert.IsTrue(LoggedIn);
			AssertAt("InvalidLicense.aspx");

			//Administration.aspx skips the licence check, so it is where the navigation bar shows
			html = OpenPage("Administration.aspx");
			StringAssert.Contains("Only system administrators can use the administration pages.", html);
			Submit(html, "__EVENTTARGET", "tstGlobalNavigation$btnLogOut");
			AssertAt("Login.aspx");
			Open("ProjectList.aspx");
			AssertAt("Login.aspx");
		}

		/// <summary>The demo login makes a demo account in project 1 and logs it in</summary>
		[Test]
		public void _02_DemoLoginCreatesAccountInProjectOne()
		{
			User user = new User();
			Hashtable filters = new Hashtable();
			filters["FirstName"] = User.UserDemoFirstName;
			UserData before = user.Retrieve(filters);

			Open("Login.aspx?demoLogin=true");
			List<int> created = new List<int>();
			foreach (UserData.UserRow row in user.Retrieve(filters).User)
			{
				if (before.User.Select("UserId = " + row.UserId).Length == 0) created.Add(row.UserId);
			}
			try
			{
				AssertAt("InvalidLicense.aspx");
				Assert.IsTrue(LoggedIn);
				Assert.AreEqual(1, created.Count);
				Assert.AreEqual(1, user.RetrieveById(created[0]).User[0].LastOpenedProjectId);
				Assert.AreEqual(Project.ProjectRoleManager, new Project().RetrieveUserMembershipById(1, created[0]).ProjectUser[0].ProjectRoleId);
			}
			finally
			{
				created.ForEach(user.DeleteDemoAccount);
			}
		}

		/// <summary>Asking for an account mails the administrator</summary>
		[Test]
		public void _03_NeedAccountMailsTheAdministrator()
		{
			string html = Open("NeedAccount.aspx");
			string mail = CatchMail(() => html = Submit(html, "txtFirstName", "Webjob", "txtMiddleInitial", "Q", "txtLastName", "Asker",
				"txtEmailAddress", "asker@example.com", "btnSubmit.x", "1", "btnSubmit.y", "1"));
			StringAssert.Contains("An email requesting new account access has been sent to the Administrator", html);
			StringAssert.Contains("RCPT TO: <" + new User().RetrieveById(1).User[0].EmailAddress + ">", mail);
			StringAssert.Contains("Request for New ElsaLix Account", mail);
			StringAssert.Contains("First Name: Webjob", mail);

			//With a required field left empty, nothing is sent
			html = Submit(Open("NeedAccount.aspx"), "txtFirstName", "", "txtLastName", "Asker", "txtEmailAddress", "asker@example.com",
				"btnSubmit.x", "1", "btnSubmit.y", "1");
			StringAssert.DoesNotContain("An email requesting new account access", html);
			StringAssert.DoesNotContain("Error sending the email", html);
		}

		/// <summary>An unknown user is refused; a known one gets a new password by mail, and it logs in</summary>
		[Test]
		public void _04_EmailPasswordResetsAndMailsIt()
		{
			NewUser("web.jobs.reset", -1, -1);
			string html = Submit(Open("EmailPassword.aspx"), "txtUsername", "web.jobs.nobody", "btnReset.x", "1", "btnReset.y", "1");
			StringAssert.Contains("No such user exists with that username!", html);

			string mail = CatchMail(() => html = Submit(html, "txtUsername", "web.jobs.reset", "btnReset.x", "1", "btnReset.y", "1"));
			StringAssert.Contains("The password has been sent to your email address!", html);
			StringAssert.Contains("RCPT TO: <web.jobs.reset@example.com>", mail);
			Match password = Regex.Match(mail, @"reset to:\s+(\S{16})\s");
			Assert.IsTrue(password.Success, mail);
			LogIn("web.jobs.reset", password.Groups[1].Value);
			Assert.IsTrue(LoggedIn);
		}

		/// <summary>Pages behind the licence check show why they cannot open; a second session asks to take over</summary>
		[Test]
		public void _05_LicenceCheckAndSingleSession()
		{
			LogIn(UserName, "secret");
			string html = OpenPage("ProjectList.aspx");
			AssertAt("InvalidLicense.aspx");
			StringAssert.Contains("This installation has no valid license.", html);

			//The licence check ended that session while the user's entry stays: the next session must take over
			html = Open("ProjectList.aspx");
			AssertAt("ForceSession.aspx");
			Submit(html, "__EVENTTARGET", "btnContinue");
			AssertAt("InvalidLicense.aspx");

			html = Open("ProjectList.aspx");
			AssertAt("ForceSession.aspx");
			Submit(html, "__EVENTTARGET", "btnLogOut");
			AssertAt("Login.aspx");
			Assert.IsFalse(LoggedIn);
		}

		/// <summary>An error in a page reaches the error page; request validation errors re-run the page</summary>
		[Test]
		public void _06_ErrorsAreHandledByPageLayout()
		{
			LogIn(UserName, "secret");
			string html = Open("ProjectList.aspx", "__VIEWSTATE=damaged!&__EVENTTARGET=");
			Assert.AreEqual(HttpStatusCode.OK, status);
			StringAssert.Contains("An error has occurred", html);
			StringAssert.Contains("System.FormatException", html);

			//Login.aspx has no such handler, so there the framework refuses the value
			Open("Login.aspx?text=%3Cscript%3E");
			Assert.AreEqual(HttpStatusCode.InternalServerError, status);
			Open("ProjectList.aspx?text=%3Cscript%3E");
			Assert.AreEqual(HttpStatusCode.OK, status);
		}

		/// <summary>The help frameset, its contents, a section and a picture</summary>
		[Test]
		public void _07_HelpShowsContentsSectionsAndPictures()
		{
			string manual = "helpUrl=ElsaLix%20User%20Manual.xml";
			StringAssert.Contains("ReadingPane.aspx?helpUrl=ElsaLix User Manual.xml&amp;section=Login", Open("Help/Frameset.aspx?section=Login"));
			StringAssert.Contains(">Logging In</a>", Open("Help/TableOfContents.aspx?" + manual));
			string html = Open("Help/ReadingPane.aspx?" + manual + "&section=Login");
			StringAssert.Contains("<a name=\"Login\">Logging In</a>", html);
			StringAssert.Contains("GraphicsViewer.aspx?helpUrl=ElsaLix User Manual.xml&amp;name=login.png", html);
			html = Open("Help/GraphicsViewer.aspx?" + manual + "&name=login.png");
			StringAssert.StartsWith("\u0089PNG\r\n", html);
		}

		/// <summary>Every page compiles and binds; all but Administration.aspx stop at the licence check</summary>
		[Test]
		public void _08_EveryPageOpens()
		{
			LogIn("administrator", "PleaseChange");
			string[] pages = { "Default.aspx", "ProjectList.aspx", "ProjectHome.aspx", "IncidentList.aspx", "IncidentDetails.aspx",
				"Releases.aspx", "ReleaseDetails.aspx", "Requirements.aspx", "RequirementDetails.aspx", "TestCaseList.aspx",
				"TestCaseDetails.aspx", "TestCaseExecution.aspx", "TestRunDetails.aspx", "ChartViewer.aspx", "Reports.aspx",
				"ReportConfiguration.aspx", "ReportViewer.aspx", "UserProfile.aspx", "AdministrationUserDetails.aspx", "AttachmentDownload.aspx?attachmentId=1",
				"Administration.aspx" };
			string html = null;
			foreach (string page in pages)
			{
				html = OpenPage(page);
				Assert.AreEqual(HttpStatusCode.OK, status, page);
				Assert.AreEqual(page == "Administration.aspx" ? "/" + page : "/InvalidLicense.aspx", url.AbsolutePath, page);
				StringAssert.DoesNotContain("An error has occurred", html, page);
			}
			StringAssert.Contains("System Administrator", html);
		}

		/// <summary>A project added on the projects panel is found by the name filter and edited there</summary>
		[Test]
		public void _09_AdministrationAddsFiltersAndEditsProjects()
		{
			string name = "Web Jobs Admin " + DateTime.Now.Ticks;
			OpenAdministration("pnlViewEditProjects");
			string html = Submit(lastHtml, "txtNewProjectName", name, "txtNewProjectDescription", "", "txtNewProjectWebsite", "", "ddlNewProjectActive", "Y",
				"btnInsertProject.x", "1", "btnInsertProject.y", "1");
			StringAssert.Contains("The project was added.", html);
			html = Submit(html, "__EVENTTARGET", "grdProjectList$SubHeaderRow$btnFilter", "grdProjectList$SubHeaderRow$txtNameFilter", name);
			ProjectData found = new Project().Retrieve(new Hashtable { { "Name", name } }, -1);
			Assert.AreEqual(1, found.Project.Count);
			AdoptProject(found.Project[0].ProjectId);
			Assert.AreEqual(1, Regex.Matches(html, "grdProjectList\\$ctl\\d+\\$btnEdit").Count);
			StringAssert.Contains(string.Format("PR{0:000000}", found.Project[0].ProjectId), html);

			html = Submit(html, "__EVENTTARGET", "grdProjectList$ctl02$btnEdit");
			html = Submit(html, "__EVENTTARGET", "grdProjectList$ctl02$btnUpdate", "grdProjectList$ctl02$txtName", name + " B",
				"grdProjectList$ctl02$txtWebsite", "www.example.com", "grdProjectList$ctl02$txtDescription", "", "grdProjectList$ctl02$ddlActive", "N");
			ProjectData.ProjectRow project = new Project().RetrieveById(found.Project[0].ProjectId).Project[0];
			Assert.AreEqual(name + " B", project.Name);
			Assert.AreEqual("www.example.com", project.Website);
			Assert.AreEqual("N", project.ActiveYn);
		}

		/// <summary>The users panel filters the users; a non-administrator sees none of it</summary>
		[Test]
		public void _10_AdministrationFiltersUsers()
		{
			OpenAdministration("pnlViewEditUsers");
			string html = Submit(lastHtml, "__EVENTTARGET", "grdUserList$SubHeaderRow$btnFilter", "grdUserList$SubHeaderRow$txtUserNameFilter", UserName + ".");
			Assert.AreEqual(Column(new User().Retrieve(new Hashtable { { "UserName", UserName + "." } }).User, "UserId"),
				string.Join(",", Regex.Matches(html, "AdministrationUserDetails.aspx\\?userId=(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value)));
			StringAssert.DoesNotContain("userId=1\"", html);

			NewBrowser();
			OpenAdministration("pnlViewEditProjects", UserName, "secret");
			StringAssert.Contains("Only system administrators can use the administration pages.", lastHtml);
			StringAssert.DoesNotContain("grdProjectList", lastHtml);
		}

		/// <summary>On the project in session, a member is added, given another role and removed</summary>
		[Test]
		public void _11_AdministrationManagesProjectMembership()
		{
			int projectId = NewProject("Web Jobs Membership");
			int userId = NewUser("web.jobs.member", -1, -1);
			OpenProjectAdministration(projectId, "pnlProjectMembership");
			string html = lastHtml;

			html = Submit(html, "ddlNewMember", userId.ToString(), "ddlNewMemberRole", Project.ProjectRoleTester.ToString(), "btnAddMember.x", "1", "btnAddMember.y", "1");
			Assert.AreEqual(Project.ProjectRoleTester, new Project().RetrieveUserMembershipById(projectId, userId).ProjectUser[0].ProjectRoleId);
			string row = Regex.Match(html, "<td>web.jobs.member</td>(?:(?!</tr>).)*__doPostBack\\(&#39;(grdProjectMembership\\$ctl\\d+\\$)btnEdit", RegexOptions.Singleline).Groups[1].Value;
			html = Submit(html, "__EVENTTARGET", row + "btnEdit");
			html = Submit(html, "__EVENTTARGET", row + "btnUpdate", row + "ddlProjectRole", Project.ProjectRoleManager.ToString());
			Assert.AreEqual(Project.ProjectRoleManager, new Project().RetrieveUserMembershipById(projectId, userId).ProjectUser[0].ProjectRoleId);
			StringAssert.Contains("<td>web.jobs.member</td><td>Manager</td>", html.Replace("\t", "").Replace("\n", ""));

			html = Submit(html, "__EVENTTARGET", row + "btnRemove");
			Assert.AreEqual(0, new Project().RetrieveUserMembershipById(projectId, userId).ProjectUser.Count);
			StringAssert.DoesNotContain("<td>web.jobs.member</td>", html);
		}

		/// <summary>The active users panel names the logged-in user; the licence panel reports the licence Invalid</summary>
		[Test]
		public void _12_AdministrationShowsActiveUsersAndLicence()
		{
			OpenAdministration("pnlActiveUsers");
			StringAssert.Contains("<td>System Administrator</td><td>administrator</td>", lastHtml);
			string html = OpenPage("Administration.aspx?administrationPanel=pnlLicenseDetails");
			StringAssert.Contains("<td>License Type:</td><td><span id=\"lblLicenseType\">Invalid</span>", html);
		}

		/// <summary>An incident type is added on its panel and renamed in the grid</summary>
		[Test]
		public void _13_AdministrationAddsAndRenamesIncidentTypes()
		{
			int projectId = NewProject("Web Jobs Types");
			OpenProjectAdministration(projectId, "pnlEditIncidentTypes");
			string html = Submit(lastHtml, "txtNewIncidentType", "Defect", "chkNewIncidentTypeRisk", "on", "btnAddIncidentType.x", "1", "btnAddIncidentType.y", "1");
			html = Submit(html, RowField(html, "Defect", "txtName"), "Flaw", "btnSaveIncidentTypes.x", "1", "btnSaveIncidentTypes.y", "1");
			DataRow[] types = new Incident().RetrieveIncidentTypes(projectId, false).IncidentType.Select("Name IN ('Defect', 'Flaw')");
			Assert.AreEqual(1, types.Length);
			Assert.AreEqual("Flaw", types[0]["Name"]);
			Assert.AreEqual("Y", types[0]["RiskYn"]);
			Assert.AreEqual(new Workflow().GetDefaultWorkflow(projectId), types[0]["WorkflowId"]);
			StringAssert.Contains("value=\"Flaw\"", html);
		}

		/// <summary>A status, a priority with its colour (a wrong colour refused) and a severity are added on their panels</summary>
		[Test]
		public void _14_AdministrationAddsStatusesPrioritiesAndSeverities()
		{
			int projectId = NewProject("Web Jobs Lookups");
			Incident incident = new Incident();
			OpenProjectAdministration(projectId, "pnlEditIncidentStatuses");
			Submit(lastHtml, "txtNewIncidentStatus", "Parked", "chkNewIncidentStatusOpen", null, "btnAddIncidentStatus.x", "1", "btnAddIncidentStatus.y", "1");
			Assert.AreEqual("N", incident.RetrieveIncidentStatuses(projectId, false).IncidentStatus.Select("Name = 'Parked'")[0]["OpenStatusYn"]);

			string html = OpenPage("Administration.aspx?administrationPanel=pnlEditIncidentPriorities");
			html = Submit(html, "txtNewIncidentPriority", "Urgent", "txtNewIncidentPriorityColor", "red", "btnAddIncidentPriority.x", "1", "btnAddIncidentPriority.y", "1");
			StringAssert.Contains("You need to enter a color as six hexadecimal digits", html);
			Submit(html, "txtNewIncidentPriority", "Urgent", "txtNewIncidentPriorityColor", "ff0000", "btnAddIncidentPriority.x", "1", "btnAddIncidentPriority.y", "1");
			Assert.AreEqual("ff0000", incident.RetrieveIncidentPriorities(projectId, false).IncidentPriority.Select("Name = 'Urgent'")[0]["Color"]);

			html = OpenPage("Administration.aspx?administrationPanel=pnlEditIncidentSeverities");
			Submit(html, "txtNewIncidentSeverity", "Cosmetic", "txtNewIncidentSeverityColor", "cccccc", "btnAddIncidentSeverity.x", "1", "btnAddIncidentSeverity.y", "1");
			Assert.AreEqual(1, incident.RetrieveIncidentSeverities(projectId, true).IncidentSeverity.Select("Name = 'Cosmetic' AND Color = 'cccccc'").Length);
		}

		/// <summary>An incident list property is given a name, and its list a value, on their panels</summary>
		[Test]
		public void _15_AdministrationNamesCustomPropertiesAndListValues()
		{
			int projectId = NewProject("Web Jobs Properties");
			OpenProjectAdministration(projectId, "pnlEditCustomProperties");
			string html = Submit(lastHtml, "__EVENTTARGET", "ddlArtifactType", "ddlArtifactType", ((int)ArtifactType.Incident).ToString());
			Submit(html, RowField(html, "LIST_01", "txtAlias"), "Platform", "btnSaveCustomProperties.x", "1", "btnSaveCustomProperties.y", "1");
			CustomProperty customProperty = new CustomProperty();
			CustomPropertyData properties = customProperty.RetrieveProjectCustomProperties(projectId, ArtifactType.Incident, false);
			Assert.AreEqual("Platform", Column(properties.ProjectCustomProperty, "Alias"));

			html = OpenPage("Administration.aspx?administrationPanel=pnlEditPropertyLists");
			html = Submit(html, "__EVENTTARGET", "ddlListArtifactType", "ddlListArtifactType", ((int)ArtifactType.Incident).ToString());
			html = Submit(html, "__EVENTTARGET", "ddlCustomProperty", "ddlCustomProperty", properties.ProjectCustomProperty[0].CustomPropertyId.ToString());
			Submit(html, "txtNewPropertyValue", "Linux", "btnAddPropertyValue.x", "1", "btnAddPropertyValue.y", "1");
			CustomPropertyData values = customProperty.RetrieveValuesByCustomPropertyId(projectId, properties.ProjectCustomProperty[0].CustomPropertyId, ArtifactType.Incident);
			Assert.AreEqual("Linux", Column(values.CustomPropertyValue, "Name"));
		}

		/// <summary>A workflow is copied; a transition is added and given an execute role; a field is made required for a status</summary>
		[Test]
		public void _16_AdministrationEditsWorkflows()
		{
			int projectId = NewProject("Web Jobs Workflows");
			Workflow workflow = new Workflow();
			int workflowId = workflow.GetDefaultWorkflow(projectId);
			OpenProjectAdministration(projectId, "pnlEditIncidentWorkflows");
			Submit(lastHtml, "__EVENTTARGET", "grdWorkflows$ctl01$btnCopy");
			Assert.AreEqual("Default Workflow,Copy of Default Workflow", Column(workflow.Retrieve(projectId, false).Workflow, "Name"));

			IncidentData statuses = new Incident().RetrieveIncidentStatuses(projectId, false);
			string newId = statuses.IncidentStatus.Select("Name = 'New'")[0]["IncidentStatusId"].ToString();
			string closedId = statuses.IncidentStatus.Select("Name = 'Closed'")[0]["IncidentStatusId"].ToString();
			string html = OpenPage("Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&workflowId=" + workflowId);
			Submit(html, "ddlInputStatus", newId, "ddlOutputStatus", closedId, "txtNewTransition", "Close At Once", "btnAddTransition.x", "1", "btnAddTransition.y", "1");
			WorkflowData transition = workflow.RetrieveTransitionByStatus(workflowId, Int32.Parse(newId), Int32.Parse(closedId));
			Assert.AreEqual("Close At Once", Column(transition.WorkflowTransition, "Name"));
			html = OpenPage("Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&workflowId=" + workflowId + "&workflowTransitionId=" + transition.WorkflowTransition[0].WorkflowTransitionId);
			Submit(html, "ddlExecuteRole", Project.ProjectRoleObserver.ToString(), "btnAddExecuteRole.x", "1", "btnAddExecuteRole.y", "1");
			Assert.AreEqual("Observer", Column(workflow.RetrieveTransitionRoles(transition.WorkflowTransition[0].WorkflowTransitionId, Workflow.WorkflowTransitionRoleType.Execute).WorkflowTransitionRole, "ProjectRoleName"));

			html = OpenPage("Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&workflowId=" + workflowId + "&incidentStatusId=" + newId);
			Submit(html, RowField(html, "Resolution", "chkRequired"), "on", "btnSaveFieldStates.x", "1", "btnSaveFieldStates.y", "1");
			workflow.LoadWorkflowFieldState(workflowId, Int32.Parse(newId));
			Assert.IsTrue(workflow.IsFieldRequired("Resolution"));
		}

		/// <summary>Logs in as the administrator, chooses the project in the navigation's project list and opens a panel</summary>
		private void OpenProjectAdministration(int projectId, string panel)
		{
			OpenAdministration("pnlViewEditUsers");
			Submit(lastHtml, "__EVENTTARGET", "tstGlobalNavigation$ddlChooseProject", "tstGlobalNavigation$ddlChooseProject", projectId.ToString());
			lastHtml = OpenPage("Administration.aspx?administrationPanel=" + panel);
		}

		/// <summary>Logs in (the administrator unless told) and opens a panel of the administration page in a session that stays</summary>
		private void OpenAdministration(string panel, string userName = "administrator", string password = "PleaseChange")
		{
			string html = LogIn(userName, password);
			if (url.AbsolutePath == "/ForceSession.aspx")
			{
				Submit(html, "__EVENTTARGET", "btnContinue");
			}
			lastHtml = OpenPage("Administration.aspx?administrationPanel=" + panel);
			AssertAt("Administration.aspx");
		}

		/// <summary>Whether the browser holds the forms authentication ticket</summary>
		private bool LoggedIn => cookies.GetCookies(baseUri)[".ELSALIXAUTH"] != null;

		/// <summary>Checks the page the last request ended on</summary>
		private void AssertAt(string page)
		{
			Assert.AreEqual("/" + page, url.AbsolutePath);
		}

		/// <summary>Logs in through the login form</summary>
		private string LogIn(string userName, string password)
		{
			return Submit(Open("Login.aspx"), "txtUsername", userName, "txtPassword", password, "btnLogin.x", "1", "btnLogin.y", "1");
		}

		/// <summary>Opens a page; when ForceSession.aspx asks, ends the user's other session and goes on</summary>
		private string OpenPage(string page)
		{
			string html = Open(page);
			return url.AbsolutePath == "/ForceSession.aspx" ? Submit(html, "__EVENTTARGET", "btnContinue") : html;
		}

		/// <summary>Posts the form of the page last opened as a browser does (its hidden and text fields, ticked check boxes
		/// and chosen options) with the given name/value pairs over them; a null value leaves a field out (an unticked box)</summary>
		private string Submit(string html, params string[] fields)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(html, "<input [^>]*>"))
			{
				string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
				if (name != null && (type == "hidden" || type == "text" || (type == "checkbox" && input.Value.Contains("checked=\"checked\""))))
				{
					values[name] = (type == "checkbox") ? "on" : Attribute(input.Value, "value") ?? "";
				}
			}
			foreach (Match select in Regex.Matches(html, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
				values[HttpUtility.HtmlDecode(select.Groups[1].Value)] = HttpUtility.HtmlDecode((option.Success ? option : Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"")).Groups[1].Value);
			}
			for (int i = 0; i < fields.Length; i += 2)
			{
				values.Remove(fields[i]);
				if (fields[i + 1] != null)
				{
					values[fields[i]] = fields[i + 1];
				}
			}
			return Open(url.PathAndQuery, string.Join("&", values.Select(v => HttpUtility.UrlEncode(v.Key) + "=" + HttpUtility.UrlEncode(v.Value))));
		}

		/// <summary>The value of an attribute of an element's tag, or null</summary>
		private static string Attribute(string tag, string name)
		{
			Match value = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
			return value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : null;
		}

		/// <summary>The name of the input in a grid row that shows the given text, with the given id, e.g. grdX$ctl03$txtName</summary>
		private static string RowField(string html, string text, string id)
		{
			return Regex.Match(html, "(?:<td>" + Regex.Escape(text) + "</td>|value=\"" + Regex.Escape(text) + "\")(?:(?!</tr>).)*?name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline).Groups[1].Value;
		}

		/// <summary>Requests a page (POST when a form is given), follows redirects, returns the last response's text</summary>
		private string Open(string page, string form = null)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(baseUri, page));
			request.CookieContainer = cookies;
			request.Proxy = null;
			if (form != null)
			{
				byte[] data = Encoding.ASCII.GetBytes(form);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(data, 0, data.Length);
				}
			}
			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch (WebException exception) when (exception.Response != null)
			{
				response = (HttpWebResponse)exception.Response;
			}
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(28591)))
			{
				status = response.StatusCode;
				url = response.ResponseUri;
				return reader.ReadToEnd();
			}
		}

		/// <summary>Runs a step while an SMTP sink on 127.0.0.1:25 (the mail server) takes one mail; returns the dialogue</summary>
		private static string CatchMail(Action step)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
			listener.Start();
			try
			{
				Task<string> mail = Task.Run(() =>
				{
					using (TcpClient client = listener.AcceptTcpClient())
					{
						StreamReader reader = new StreamReader(client.GetStream());
						StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
						StringBuilder received = new StringBuilder();
						bool data = false;
						writer.WriteLine("220 localhost");
						for (string line; (line = reader.ReadLine()) != null; received.AppendLine(line))
						{
							if (!data || line == ".")
							{
								writer.WriteLine(data ? "250 OK" : line.StartsWith("DATA") ? "354 Go ahead" : line.StartsWith("QUIT") ? "221 Bye" : "250 OK");
							}
							data = data ? line != "." : line.StartsWith("DATA");
						}
						return received.ToString();
					}
				});
				step();
				Assert.IsTrue(mail.Wait(10000), "No mail reached the SMTP sink");
				return mail.Result;
			}
			finally
			{
				listener.Stop();
			}
		}
	}
}
