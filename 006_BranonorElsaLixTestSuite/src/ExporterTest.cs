using System;
using System.Net;
using System.Configuration;

using NUnit.Framework;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.ElsaLixService.SpiraExport;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn;
using Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// This is the NUnit Test Class used for testing the Import and Export functions of Spira
	/// </summary>
	[TestFixture]
    [ElsaLixConfiguration ("http://spira.example/SpiraInternal", "testuser", "PASSWORD", 6, 9)]
	public class ExporterTest : DataAccess
	{
        /// <summary>
        /// Project 1 is the one whose preloaded incidents are asserted below.
        /// </summary>
        private const int PROJECT_ID = 1;
		private const int USER_ID_FRED_BLOGGS = 2;
		private const int USER_ID_JOE_SMITH = 3;
        /// <summary>
        /// User name and password match the test database account for Fred Bloggs, who must have
        /// access to project 1.
        /// </summary>
        private const string USER_NAME_FRED_BLOGGS = "fredbloggs";
        private const string PASSWORD_FRED_BLOGGS = "fredbloggs";

		protected static Export spiraExport;
		/// <summary>
		/// The service keeps the login in a session cookie, so the same container has to be reused
		/// by every call after Authenticate.
		/// </summary>
		protected static CookieContainer cookieContainer;

		/// <summary>
		/// This is the 'Setup' function. Only used once because scheme of one test method per
		/// test suite class.
		/// We setup the authentication for the first user that we have in our test database
		/// </summary>
		[TestFixtureSetUp]
		public void Init()
		{
			spiraExport = new Export();
			// The base address comes from configuration and must end with a slash, since the
			// service file name is appended directly.
			spiraExport.Url = ConfigurationSettings.AppSettings["ElsaLix.TestSuite.WebServiceUrl"] + "Export.asmx";
			cookieContainer = new CookieContainer();
			spiraExport.CookieContainer = cookieContainer;
		}

		/// <summary>
		/// Checks that the logic of the RetrieveNewIncidents has been rectified
		/// </summary>
		[Test()]
        [ElsaLixCase(137)]
		public void _01_RetrieveNewIncidents()
		{
			// Authentication and project selection have to come first; the retrieval calls below
			// act on the session's current project.
			spiraExport.Authenticate(USER_NAME_FRED_BLOGGS, PASSWORD_FRED_BLOGGS);
            spiraExport.ConnectToProject(PROJECT_ID);

			//We will have only 4 new incidents since 12-9-2003
			IncidentData dsIncidents = spiraExport.RetrieveNewIncidents(DateTime.Parse("12/9/2003"));
			Assert.AreEqual(4, dsIncidents.Incident.Count);

			//Incident 57 - Test Change Request
			Assert.AreEqual(57, dsIncidents.Incident[0].IncidentId);
			Assert.AreEqual("Test Change Request", dsIncidents.Incident[0].Name);
			Assert.AreEqual(7, dsIncidents.Incident[0].IncidentTypeId);
			Assert.AreEqual(7, dsIncidents.Incident[0].IncidentStatusId);
			Assert.AreEqual(3, dsIncidents.Incident[0].PriorityId);
			Assert.AreEqual("Duplicate", dsIncidents.Incident[0].Description);
			Assert.IsTrue(dsIncidents.Incident[0].IsResolutionNull());
			Assert.IsTrue(dsIncidents.Incident[0].IsClosedDateNull());
			Assert.AreEqual(3, dsIncidents.Incident[0].OpenerId);

			//Incident 59 - Sample Risk 1
			dsIncidents = spiraExport.RetrieveIncidentById(59);
			Assert.AreEqual(59, dsIncidents.Incident[0].IncidentId);
			Assert.AreEqual("Sample Risk 1", dsIncidents.Incident[0].Name);
			Assert.AreEqual(8, dsIncidents.Incident[0].IncidentTypeId);
			Assert.AreEqual(2, dsIncidents.Incident[0].IncidentStatusId);
			Assert.AreEqual(1, dsIncidents.Incident[0].PriorityId);
			Assert.AreEqual("Description of Risk 1", dsIncidents.Incident[0].Description);
			Assert.IsTrue(dsIncidents.Incident[0].IsResolutionNull());
			Assert.IsTrue(dsIncidents.Incident[0].IsClosedDateNull());
			Assert.AreEqual(2, dsIncidents.Incident[0].OpenerId);
		}
	}
}
