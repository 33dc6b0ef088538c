extern alias SystemWeb;
using System;
using System.Collections;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.Services;
using System.Web.Services.Protocols;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.Classes;

namespace Branonor.ElsaLix.Web.Services
{
	/// <summary>
	/// Provides the functionality for importing data from an external application.
	/// </summary>
	[WebService(Namespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Description="This service provides the functionality for importing data from an external application into ElsaLix")]
	public class Import : WebServiceBase
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Services.Import::";
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Basic constructor required by ASP.NET Web Services
        /// </summary>
		public Import()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion


        #region Methods

        #region Connection/Projects

        /// <summary>
        /// Connects the service to a specific project
        /// </summary>
        /// <param name="projectId">The id of the project to connect to</param>
        /// <returns>True if connected, false otherwise</returns>
        [WebMethod(EnableSession = true, Description = "Connects to a project, needed before calling other artifact import methods")]
        public bool ConnectToProject(Int32 projectId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "ConnectToProject");
            bool retVal = false;

            //First close any existing connections
            Session[Session_Authorized] = null;

            //Make sure that we have a valid user id
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "ConnectToProject");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }

            Int32 userId = (Int32)Session[Session_Authenticated];

            //Now make sure the user belongs to this project
            Project projectBusinessObject = new Project();
            ProjectData projectDataSet = projectBusinessObject.RetrieveUserMembershipById(projectId, userId);
            if (projectDataSet.ProjectUser.Count >= 1)
            {
                //Now make sure the user belongs to this project as an active user
                if (projectDataSet.ProjectUser[0].ProjectRoleId == (int)Project.ProjectRoleManager
                    || projectDataSet.ProjectUser[0].ProjectRoleId == (int)Project.ProjectRoleProjectOwner)
                {
                    Session[Session_Authorized] = projectId;
                    retVal = true;
                }

            }
            Logger.LogExitingEvent(CLASS_NAME + "ConnectToProject");
            return retVal;
        }

        /// <summary>
        /// Creates a new project in the system
        /// </summary>
        /// <param name="name">The name of the new project</param>
        /// <param name="description">The description of the projcet</param>
        /// <param name="url">The location of the file attachment repository</param>
        /// <returns>The new project id</returns>
        [WebMethod(EnableSession = true, Description = "Creates a new project in the system and makes the authenticated user owner of it")]
        public int CreateProject(String name, String description, String url)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "CreateProject");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "CreateProject");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 currentUserId = (Int32)Session[Session_Authenticated];

            //Next create the project
            //Now create the project record
            Project projectBusinessObject = new Project();
            Int32 projectId = projectBusinessObject.Insert(name, description, url, true);

            //Make the current user the project manager (unless this is an admin)
            if (currentUserId != 1)
            {
                projectBusinessObject.InsertUserMembership(currentUserId, projectId, (int)Project.ProjectRoleManager);
            }
            
            //Set the project
            Session[Session_Authorized] = projectId;

            //Return the new project id to the caller
            Logger.LogExitingEvent(CLASS_NAME + "CreateProject");
            Logger.Flush();
            return projectId;
        }

        #endregion

        #region Users

        /// <summary>
        /// Adds a new user to the system (if they don't already exist)
        /// </summary>
        /// <param name="firstName">The first name</param>
        /// <param name="middleInitial">The middle initial</param>
        /// <param name="lastName">The last name</param>
        /// <param name="userName">The login name</param>
        /// <param name="emailAddress">The email address</param>
        /// <param name="password">The password (in plain-text)</param>
        /// <param name="isAdmin">Whether the user is a global admin</param>
        /// <param name="isActive">Whether the user is active</param>
        /// <param name="projectRoleId">The role to be assigned to the user</param>
        /// <returns>The new user's id</returns>
        [WebMethod(EnableSession=true, Description="Adds a new user to the system and to the current project")]
        public int AddUser (string firstName, string middleInitial, string lastName, string userName, string emailAddress, string password, bool isAdmin, bool isActive, int projectRoleId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddUser");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddUser");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddUser");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next create the user
            User userBusinessObject = new User();
            Int32 userId = -1;

            //Only a system administrator may add another one
            if (isAdmin && userBusinessObject.RetrieveById((Int32)Session[Session_Authenticated]).User[0].AdminYn != "Y")
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddUser");
                Logger.Flush();
                throw new SoapException ("Not Authorized to Add an Administrator", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }

            try
            {
                userId = userBusinessObject.Insert(firstName, middleInitial, lastName, userName, emailAddress, password, isAdmin, isActive);
            }
            catch (UserDuplicateUserNameException)
            {
                //Retrieve the existing record id instead
                UserData userDataSet = userBusinessObject.RetrieveByUserName(userName);
                userId = userDataSet.User[0].UserId;
            }
            catch (System.Data.OleDb.OleDbException exception)
            {
                //only log errors where it's not a dup key
                if (exception.ErrorCode == OLEDB_ERROR_DUPLICATE_KEY)
                {
                    //Retrieve the existing record id instead
                    UserData userDataSet = userBusinessObject.RetrieveByUserName(userName);
                    userId = userDataSet.User[0].UserId;
                }
                else
                {
                    Logger.LogErrorEvent(CLASS_NAME + "AddUser", exception);
                    Logger.Flush();
                    throw (exception);
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddUser", exception);
                Logger.Flush();
                throw (exception);
            }

            //Now create the user to project mapping
            Project projectBusinessObject = new Project();
            try
            {
                projectBusinessObject.InsertUserMembership (userId, projectId, projectRoleId);
            }
            catch (ProjectDuplicateMembershipRecordException)
            {
                //Do Nothing, mapping exists
            }
            catch (System.Data.OleDb.OleDbException exception)
            {
                //only log errors where it's not a dup key
                if (exception.ErrorCode != OLEDB_ERROR_DUPLICATE_KEY)
                {
                    Logger.LogErrorEvent(CLASS_NAME + "AddUser", exception);
                    Logger.Flush();
                    throw (exception);                    
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddUser", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddUser");
            Logger.Flush();
            return userId;
        }
        #endregion

        #region Requirements

        /// <summary>
        /// Inserts a new 'manual' trace from a requirement to a test case, indicating
        /// that a requirement has been covered by test cases        
        /// </summary>
        /// <param name="requirementId">The requirement id</param>
        /// <param name="testCaseId">The test case id</param>
        /// <remarks>Will just ignore the request if the mapping already exists</remarks>
        [WebMethod(EnableSession = true, Description="Maps a requirement to a test case, so that the test case 'covers' the requirement")]
        public void AddRequirementTestCoverage (Int32 requirementId, Int32 testCaseId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddRequirementTestCoverage");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirementTestCoverage");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirementTestCoverage");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next create the coverage
            try
            {
                //We need to simulate a test-case dataset
                TestCase testCaseBusinessObject = new TestCase();
                TestCaseData testCaseDataSet = new TestCaseData();
                TestCaseData.TestCaseRow newRow = testCaseDataSet.TestCase.NewTestCaseRow();
                newRow.TestCaseId = testCaseId;
                newRow.ProjectId = projectId;
                newRow.Name = "";
                newRow.ExecutionStatusId = -1;
                newRow.FolderYn = "";
                newRow.ExpandedYn = "";
                newRow.VisibleYn = "";
                newRow.ActiveYn = "";
                newRow.IndentLevel = "";
                newRow.CreationDate = DateTime.Now;
                newRow.LastUpdateDate = DateTime.Now;
                newRow.AuthorId = -1;
                testCaseDataSet.TestCase.AddTestCaseRow(newRow);

                //Now save the trace
                testCaseBusinessObject.SaveCoverage(projectId, requirementId, testCaseDataSet);
            }
            catch (System.Data.OleDb.OleDbException exception)
            {
                //only log errors where it's not a dup key
                if (exception.ErrorCode != OLEDB_ERROR_DUPLICATE_KEY)
                {
                    Logger.LogErrorEvent(CLASS_NAME + "AddRequirementTestCoverage", exception);
                    Logger.Flush();
                    throw (exception);                    
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddRequirementTestCoverage", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddRequirementTestCoverage");
            Logger.Flush();
        }

        /// <summary>
        /// Removes a specific manual trace from a requirement to a test case, indicating
        /// that a requirement is no longer covered by the test case
        /// </summary>
        /// <param name="requirementId">The requirement id</param>
        /// <param name="testCaseId">The test case id</param>
        [WebMethod(EnableSession = true, Description="Removes a coverage mapping entry for a specific requirement and test case")]
        public void RemoveRequirementTestCoverage (Int32 requirementId, Int32 testCaseId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RemoveRequirementTestCoverage");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RemoveRequirementTestCoverage");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RemoveRequirementTestCoverage");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next remove the coverage
            try
            {
                //Retrieve the test case and mark it as deleted
                TestCase testCaseBusinessObject = new TestCase();
                TestCaseData testCaseDataSet = testCaseBusinessObject.RetrieveById(userId, projectId, testCaseId);
                testCaseDataSet.TestCase[0].Delete();

                //Now save the trace
                testCaseBusinessObject.SaveCoverage(projectId, requirementId, testCaseDataSet);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "RemoveRequirementTestCoverage", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "RemoveRequirementTestCoverage");
            Logger.Flush();
        }

        /// <summary>
        /// Adds a new requirement to the system
        /// </summary>
        /// <param name="releaseId">The id of the release/iteration this requirement is targeted for</param>
        /// <param name="statusId">The status of the testcase</param>		
        /// <param name="importanceId">The importance of the requirement</param>
        /// <param name="requirementName">The name of the requirement</param>
        /// <param name="requirementDescription">The description of the requirement in plain-text or HTML</param>
        /// <param name="indentPosition">The indent level for the new requirement, expressed in increments and decrements from the previous requirement in the list (+ve,-ve)</param>
        /// <param name="authorUserId">The id of the requirement 'Author', if not using default</param>
        /// <returns>The id of the new requirement</returns>
        [WebMethod(EnableSession=true, Description="Adds a new requirement record to the current project using the position offset method")]
        public int AddRequirement (Int32 releaseId, Int32 statusId, Int32 importanceId, String requirementName, string requirementDescription, Int32 indentPosition, Int32 authorUserId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddRequirement");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirement");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirement");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 requirementId = -1;

            //Next create the requirement
            try
            {
                //Encode/Truncate required properties
                requirementName = Truncate(HttpUtility.HtmlEncode(requirementName), 255);

                //Check if default user
                if (authorUserId == -1)
                {
                    authorUserId = userId;
                }

                Requirement requirementBusinessObject = new Requirement();
                requirementId = requirementBusinessObject.Insert(userId, projectId, releaseId, -1, statusId, authorUserId, importanceId, requirementName, requirementDescription );

                //Now see if the indenting needs to take place
                if (indentPosition > 0)
                {
                    for (int i = 0; i < indentPosition; i++)
                    {
                        requirementBusinessObject.Indent(userId, projectId, requirementId);
                    }
                }
                if (indentPosition < 0)
                {
                    for (int i = 0; i > indentPosition; i--)
                    {
                        requirementBusinessObject.Outdent(userId, projectId, requirementId);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddRequirement", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddRequirement");
            Logger.Flush();
            return requirementId;
        }

        #endregion

        #region Incidents

        /// <summary>
        /// Returns the list of incident priorities in the project
        /// </summary>
        /// <returns>IncidentData dataset</returns>
        [WebMethod(EnableSession = true, Description = "Retrieves a list of the active incident priorities for a project")]
        public IncidentData RetrieveIncidentPriorities()
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentPriorities");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentPriorities");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentPriorities");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now retrieve the priorities
            Incident incidentBusinessObject = new Incident();
            IncidentData incidentDataSet = incidentBusinessObject.RetrieveIncidentPriorities(projectId, true);

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentPriorities");
            Logger.Flush();
            return incidentDataSet;
        }

        /// <summary>
        /// Returns the list of incident severities in the project
        /// </summary>
        /// <returns>IncidentData dataset</returns>
        [WebMethod(EnableSession = true, Description = "Retrieves a list of the active incident severities for a project")]
        public IncidentData RetrieveIncidentSeverities()
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentSeverities");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentSeverities");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentSeverities");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now retrieve the severities
            Incident incidentBusinessObject = new Incident();
            IncidentData incidentDataSet = incidentBusinessObject.RetrieveIncidentSeverities(projectId, true);

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentSeverities");
            Logger.Flush();
            return incidentDataSet;
        }

        /// <summary>
        /// Returns the list of incident types in the project
        /// </summary>
        /// <returns>IncidentData dataset</returns>
        [WebMethod(EnableSession = true, Description = "Retrieves a list of the active incident types for a project")]
        public IncidentData RetrieveIncidentTypes()
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentTypes");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentTypes");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentTypes");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now retrieve the types
            Incident incidentBusinessObject = new Incident();
            IncidentData incidentDataSet = incidentBusinessObject.RetrieveIncidentTypes(projectId, true);

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentTypes");
            Logger.Flush();
            return incidentDataSet;
        }

        /// <summary>
        /// Returns the list of incident statuses in the project
        /// </summary>
        /// <returns>IncidentData dataset</returns>
        [WebMethod(EnableSession = true, Description = "Retrieves a list of the active incident statuses for a project")]
        public IncidentData RetrieveIncidentStatuses()
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentStatuses");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatuses");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatuses");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now retrieve the statuses
            Incident incidentBusinessObject = new Incident();
            IncidentData incidentDataSet = incidentBusinessObject.RetrieveIncidentStatuses(projectId, true);

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentStatuses");
            Logger.Flush();
            return incidentDataSet;
        }

        /// <summary>
        /// Returns a specific incident selected by its id
        /// </summary>
        /// <param name="incidentId">The incident identifier</param>
        [WebMethod(EnableSession = true, Description = "Retrieves a single incident by its identifier")]
        public IncidentData RetrieveIncidentById(Int32 incidentId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentById");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now retrieve the incident
            Incident incidentBusinessObject = new Incident();
            IncidentData incidentDataSet = incidentBusinessObject.RetrieveById(incidentId);
            if (incidentDataSet.Incident.Count > 0 && incidentDataSet.Incident[0].ProjectId != projectId)
            {
                Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
                Logger.Flush();
                throw new SoapException("Not Authorized for this Incident", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }

            Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
            Logger.Flush();
            return incidentDataSet;
        }

        /// <summary>
        /// Updates an existing incident entry in the system
        /// </summary>
        /// <param name="incidentDataSet">The dataset to be saved</param>
        [WebMethod(EnableSession = true, Description = "Updates an existing incident entry in the system")]
        public void UpdateIncident(IncidentData incidentDataSet)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "UpdateIncident");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateIncident");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateIncident");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Now save the updates
            try
            {
                Incident incidentBusinessObject = new Incident();
                incidentBusinessObject.Update(incidentDataSet, userId);
            }

            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "UpdateIncident", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "UpdateIncident");
            Logger.Flush();
        }

        #endregion

        #region Requirements

        /// <summary>
        /// Updates an existing requirement entry in the system
        /// </summary>
        /// <param name="requirementId">The requirement id</param>
        /// <param name="statusId">The status of the testcase</param>		
        /// <param name="importanceId">The importance of the requirement</param>
        /// <param name="requirementName">The name of the requirement</param>
        /// <param name="authorUserId">The id of the requirement 'Author', if not using default</param>
        [WebMethod(EnableSession=true, Description="Updates an existing requirement entry in the system (only its data, not its position)")]
        public void UpdateRequirement (Int32 requirementId, Int32 statusId, Int32 importanceId, String requirementName, Int32 authorUserId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "UpdateRequirement");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateRequirement");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateRequirement");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next update the requirement
            try
            {
                //Retrieve the requirement's current dataset and update
                Requirement requirementBusinessObject = new Requirement();
                RequirementData requirementDataSet = requirementBusinessObject.RetrieveById(userId, projectId, requirementId);
                //See if we actually retrieved anything
                if (requirementDataSet.Requirement.Count == 0)
                {
                    throw new SoapException("Cannot find the supplied requirement id in the system", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
                }
                requirementDataSet.Requirement[0].Name = requirementName;
                requirementDataSet.Requirement[0].ImportanceId = importanceId;
                requirementDataSet.Requirement[0].ScopeLevelId = statusId;
                requirementDataSet.Requirement[0].AuthorId = (authorUserId == -1) ? userId : authorUserId;
                if (importanceId == -1)
                {
                    requirementDataSet.Requirement[0].SetImportanceIdNull();
                }

                //Update
                requirementBusinessObject.Update(userId, projectId, requirementDataSet);

            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "UpdateRequirement", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "UpdateRequirement");
            Logger.Flush();
        }

        /// <summary>
        /// Updates an existing test-case in the system
        /// </summary>
        /// <param name="testCaseId">The test-case id</param>
        /// <param name="testCaseName">The name of the test-case</param>
        /// <param name="authorUserId">The id of the test author, if not using default</param>
        /// <param name="ownerUserId">The id of the user owner, if not using default</param>
        [WebMethod(EnableSession=true, Description="Updates an existing test case entry in the system (only its data, not its position)")]
        public void UpdateTestCase(Int32 testCaseId, String testCaseName, Int32 authorUserId, Int32 ownerUserId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "UpdateTestCase");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateTestCase");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "UpdateTestCase");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next update the test case
            try
            {
                //Retrieve the test case's current dataset and update
                TestCase testCaseBusinessObject = new TestCase();
                TestCaseData testCaseDataSet = testCaseBusinessObject.RetrieveById(userId, projectId, testCaseId);
                //See if we actually retrieved anything
                if (testCaseDataSet.TestCase.Count == 0)
                {
                    throw new SoapException("Cannot find the supplied test case id in the system", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
                }
                testCaseDataSet.TestCase[0].Name = testCaseName;
                testCaseDataSet.TestCase[0].OwnerId = ownerUserId;
                testCaseDataSet.TestCase[0].AuthorId = (authorUserId == -1) ? userId : authorUserId;
                if (ownerUserId == -1)
                {
                    testCaseDataSet.TestCase[0].SetOwnerIdNull();
                }

                //Update
                testCaseBusinessObject.Update(testCaseDataSet, userId);

            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "UpdateTestCase", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "UpdateTestCase");
            Logger.Flush();
        }

        /// <summary>
        /// Adds a new requirement to the system using the parent method instead of offsets.
        /// This is completely new for v1.2.0
        /// </summary>
        /// <param name="releaseId">The id of the release/iteration this requirement is targeted for</param>
        /// <param name="statusId">The status of the testcase</param>		
        /// <param name="importanceId">The importance of the requirement</param>
        /// <param name="requirementName">The name of the requirement</param>
        /// <param name="requirementDescription">The description of the requirement in plain-text or HTML</param>
        /// <param name="parentRequirementId">The parent requirement id, if blank then added as top-level</param>
        /// <param name="authorUserId">The id of the requirement 'Author', if not using default</param>
        /// <returns>The id of the new requirement</returns>
        [WebMethod(EnableSession=true, Description="Adds a new requirement record to the current project using the parent requirement method")]
        public int AddRequirement2 (Int32 releaseId, Int32 statusId, Int32 importanceId, String requirementName, string requirementDescription, Int32 parentRequirementId, Int32 authorUserId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddRequirement2");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirement2");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddRequirement2");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 requirementId = -1;

            //Next create the requirement
            try
            {
                //Encode/Truncate required properties
                requirementName = Truncate(HttpUtility.HtmlEncode(requirementName), 255);

                //Check if default user
                if (authorUserId == -1)
                {
                    authorUserId = userId;
                }

                Requirement requirementBusinessObject = new Requirement();

                //Several options depending on whether parent is specified
                if (parentRequirementId == -1)
                {
                    //No parent, so create as a top-level requirement
                    requirementId = requirementBusinessObject.Insert(userId, projectId, releaseId, -1, statusId, authorUserId, importanceId, requirementName, requirementDescription );
                }
                else
                {
                    //First retrieve the supplied parent
                    RequirementData parentDataSet = requirementBusinessObject.RetrieveById(0, projectId, parentRequirementId);
                    if (parentDataSet.Requirement.Count == 0)
                    {
                        throw new SoapException("Cannot find the supplied requirement id in the system", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
                    }

                    //Now get all the child requirements
                    RequirementData childrenDataSet = requirementBusinessObject.RetrieveChildren(0, projectId, parentDataSet.Requirement[0].IndentLevel, false);
                    if (childrenDataSet.Requirement.Count > 0)
                    {
                        //If child is '1.2', new indent = '1.2.3' (ie. last child's indent +1 )
                        //Wierd method call here since we only want to increment by one
                        //Need to get the last row since depending on it being active/inactive
                        //the order in the dataset may not be be like we think it will be
                        string indentLevel = childrenDataSet.Requirement[childrenDataSet.Requirement.Count-1].IndentLevel;
                        indentLevel = HierarchicalList.IncrementIndentLevel (indentLevel);
                        requirementId = requirementBusinessObject.Insert(userId, projectId, releaseId, indentLevel, statusId, authorUserId, importanceId, requirementName, requirementDescription);
                    }
                    else
                    {
                        //No children, so ID = ParentID + '1'
                        string indentLevel = HierarchicalList.IncrementIndentLevel (parentDataSet.Requirement[0].IndentLevel);

                        //Insert the new requirement
                        requirementId = requirementBusinessObject.Insert(userId, projectId, releaseId, indentLevel, statusId, authorUserId, importanceId, requirementName, requirementDescription);

                        //Now indent it so it is a child of the parent
                        requirementBusinessObject.Indent (userId, projectId, requirementId);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddRequirement2", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddRequirement2");
            Logger.Flush();
            return requirementId;
        }

        #endregion

        #region Test Cases

        /// <summary>
        /// Adds a new test-folder to the system
        /// </summary>
        /// <param name="folderName">The name of the test-folder</param>
        /// <param name="folderDescription">The description of the test folder in plain-text or HTML</param>
        /// <param name="parentTestFolderId">The parent test-case id</param>
        /// <param name="authorUserId">The id of the test-case author, if not using default</param>
        /// <param name="ownerUserId">The id of the test-case user owner, if not using default</param>
        /// <returns>The id of the new test folder</returns>
        [WebMethod(EnableSession = true, Description = "Adds a new test folder to the current project")]
        public int AddTestFolder(String folderName, string folderDescription, Int32 parentTestFolderId, Int32 authorUserId, Int32 ownerUserId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddTestFolder");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestFolder");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestFolder");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 testCaseId = -1;

            //Next create the test folder
            try
            {
                //Check if default users
                if (authorUserId == -1)
                {
                    authorUserId = userId;
                }
                if (ownerUserId == -1)
                {
                    ownerUserId = userId;
                }

                //If a parent was supplied the parent doesn't actually get stored with the
                //test-case record, instead everything is stored via the indent level
                //so we need to retrieve the child item to get its indent level.
                TestCase testCaseBusinessObject = new TestCase();
                if (parentTestFolderId != -1)
                {
                    TestCaseData parentTestCaseDataSet = testCaseBusinessObject.RetrieveById(0, projectId, parentTestFolderId);
                    TestCaseData childrenTestCaseDataSet = testCaseBusinessObject.RetrieveChildren(0, projectId, parentTestCaseDataSet.TestCase[0].IndentLevel, false);
                    //We indent the folder to be placed as a child of the last item in the existing list
                    if (childrenTestCaseDataSet.TestCase.Count > 0)
                    {
                        parentTestFolderId = childrenTestCaseDataSet.TestCase[childrenTestCaseDataSet.TestCase.Count-1].TestCaseId;
                    }
                }

                //Encode Required Properties
                folderName = Truncate (HttpUtility.HtmlEncode (folderName), 255);

                //Call Business Object to Add
                testCaseId = testCaseBusinessObject.InsertFolder(userId, projectId, parentTestFolderId, authorUserId, ownerUserId, folderName, folderDescription);
                Logger.LogExitingEvent(CLASS_NAME + "AddTestFolder");
                Logger.Flush();
                return testCaseId;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddTestFolder", exception);
                Logger.Flush();
                throw (exception);
            }
        }

        /// <summary>
        /// Adds a new test-case to the system
        /// </summary>
        /// <param name="testCaseName">The name of the test-case</param>
        /// <param name="testCaseDescription">The description of the test case</param>
        /// <param name="parentTestFolderId">The parent test-case id</param>
        /// <param name="authorUserId">The id of the test-case author, if not using default</param>
        /// <param name="ownerUserId">The id of the test-case user owner, if not using default</param>
        /// <param name="activeTestCase">Indicates if the test-case is an active one, use false for 'draft' tests</param>
        /// <returns>The id of the new test case</returns>
        /// <remarks>Description can be plain-text or HTML-text in any character set</remarks>
        [WebMethod(EnableSession = true, Description = "Adds a new test case to the current project")]
        public int AddTestCase(string testCaseName, string testCaseDescription, Int32 parentTestFolderId, Int32 authorUserId, Int32 ownerUserId, bool activeTestCase)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddTestCase");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestCase");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestCase");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 testCaseId = -1;

            //Next create the test case
            try
            {
                //Check if default users
                if (authorUserId == -1)
                {
                    authorUserId = userId;
                }
                if (ownerUserId == -1)
                {
                    ownerUserId = userId;
                }

                //If a parent was supplied the parent doesn't actually get stored with the
                //test-case record, instead everything is stored via the indent level
                //so we need to retrieve the child item to get its indent level.
                TestCase testCaseBusinessObject = new TestCase();
                if (parentTestFolderId != -1)
                {
                    TestCaseData parentTestCaseDataSet = testCaseBusinessObject.RetrieveById(0, projectId, parentTestFolderId);
                    TestCaseData childrenTestCaseDataSet = testCaseBusinessObject.RetrieveChildren(0, projectId, parentTestCaseDataSet.TestCase[0].IndentLevel, false);
                    //We indent the test case to be placed as a child of the last item in the existing list
                    if (childrenTestCaseDataSet.TestCase.Count > 0)
                    {
                        parentTestFolderId = childrenTestCaseDataSet.TestCase[childrenTestCaseDataSet.TestCase.Count-1].TestCaseId;
                    }
                }

                //Encode Required Properties
                testCaseName = Truncate (HttpUtility.HtmlEncode (testCaseName), 255);

                //Call Business Object to Add
                testCaseId = testCaseBusinessObject.Insert(userId, projectId, parentTestFolderId, authorUserId, ownerUserId, testCaseName, testCaseDescription, activeTestCase);
                Logger.LogExitingEvent(CLASS_NAME + "AddTestCase");
                Logger.Flush();
                return testCaseId;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddTestCase", exception);
                Logger.Flush();
                throw (exception);
            }
        }

        /// <summary>
        /// Adds a new test-step to the system
        /// </summary>
        /// <param name="testCaseId">The id of the test-case</param>
        /// <param name="position">The position of the step in the test-case</param>
        /// <param name="description">The description of the test step in plain-text or HTML</param>
        /// <param name="expectedResult">The expected result of the test step in plain-text or HTML</param>
        /// <param name="sampleData">The sample data for the step in plain-text or HTML</param>
        /// <returns>The id of the new test step</returns>
        [WebMethod(EnableSession = true, Description = "Adds a new test step to the test case specified")]
        public int AddTestStep(Int32 testCaseId, Int32 position, String description, String expectedResult, String sampleData)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddTestStep");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStep");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStep");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 testStepId = -1;

            //Next create the step
            try
            {
                TestCase testCaseBusinessObject = new TestCase();
                
                //Check whether the strings are OK
                description = Truncate (description, 2000);
                expectedResult = Truncate (expectedResult, 2000);
                sampleData = Truncate (sampleData, 1000);

                //Call Business Object to Add
                testStepId = testCaseBusinessObject.InsertStep(userId, testCaseId, position, description, expectedResult, sampleData);
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStep");
                Logger.Flush();
                return testStepId;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddTestStep", exception);
                Logger.Flush();
                throw (exception);
            }
        }

        /// <summary>
        /// Adds a new test-step to the system that is actually a link to another test-case
        /// </summary>
        /// <param name="testCaseId">The id of the test-case</param>
        /// <param name="position">The position of the step in the test-case</param>
        /// <param name="linkedTestCaseId">The id of the test case that the step links to</param>
        /// <returns>The id of the new test step</returns>
        [WebMethod(EnableSession = true, Description = "Adds a new test step that is actually a link to a test case")]
        public int AddTestStepLink(Int32 testCaseId, Int32 position, Int32 linkedTestCaseId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddTestStepLink");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStepLink");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStepLink");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next create the step
            try
            {
                TestCase testCaseBusinessObject = new TestCase();

                //Call Business Object to Add
                int testStepId = testCaseBusinessObject.InsertLink(userId, testCaseId, position, linkedTestCaseId);
                Logger.LogExitingEvent(CLASS_NAME + "AddTestStepLink");
                Logger.Flush();
                return testStepId;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddTestStepLink", exception);
                Logger.Flush();
                throw (exception);
            }
        }
        #endregion

        #region Custom Properties

        /// <summary>
        /// Adds empty custom properties rows for a requirement, test-case or incident
        /// </summary>
        /// <param name="artifactId">The id of the artifact (requirement, test, incident)</param>
        /// <param name="artifactTypeId">The artifact type (1 = requirement, 2 = incident, 3 = test)</param>
        /// <param name="text01">The value of the 1st custom text property (100 char limit)</param>
        /// <param name="text02">The value of the 2nd custom text property (100 char limit)</param>
        /// <param name="text03">The value of the 3rd custom text property (100 char limit)</param>
        /// <param name="text04">The value of the 4th custom text property (100 char limit)</param>
        /// <param name="text05">The value of the 5th custom text property (100 char limit)</param>
        /// <param name="text06">The value of the 6th custom text property (100 char limit)</param>
        /// <param name="text07">The value of the 7th custom text property (100 char limit)</param>
        /// <param name="text08">The value of the 8th custom text property (100 char limit)</param>
        /// <param name="text09">The value of the 9th custom text property (50 char limit)</param>
        /// <param name="text10">The value of the 10th custom text property (50 char limit)</param>
        /// <param name="list01">The id of the appropriate list value in the 1st custom BIT list, pass -1 for none</param>
        /// <param name="list02">The id of the appropriate list value in the 2nd custom softlist, pass -1 for none</param>
        /// <param name="list03">The id of the appropriate list value in the 3rd custom softlist, pass -1 for none</param>
        /// <param name="list04">The id of the appropriate list value in the 4th custom intlist, pass -1 for none</param>
        /// <param name="list05">The id of the appropriate list value in the 5th custom intlist, pass -1 for none</param>
        /// <param name="list06">The id of the appropriate list value in the 6th custom intlist, pass -1 for none</param>
        /// <param name="list07">The id of the appropriate list value in the 7th custom intlist, pass -1 for none</param>
        /// <param name="list08">The id of the appropriate list value in the 8th custom intlist, pass -1 for none</param>
        /// <param name="list09">The id of the appropriate list value in the 9th custom intlist, pass -1 for none</param>
        /// <param name="list10">The id of the appropriate list value in the 10th custom multilist, pass -1 for none</param>
        [WebMethod(EnableSession = true, Description = "Adds new custom properties to an artifact")]
        public void AddCustomProperties(Int32 artifactId, Int32 artifactTypeId,
            string text01, string text02, string text03, string text04, string text05, string text06, string text07, string text08, string text09, string text10,
            Int32 list01, Int32 list02, Int32 list03, Int32 list04, Int32 list05, Int32 list06, Int32 list07, Int32 list08, Int32 list09, Int32 list10)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncident");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next create the custom properties
            try
            {
                CustomProperty customPropertyBusinessObject = new CustomProperty();
                CustomPropertyData customPropertyDataSet = customPropertyBusinessObject.RetrieveByArtifactId(projectId, artifactId, (Branonor.ElsaLix.Business.DataAccess.ArtifactType)artifactTypeId);

                //Add the data
                CustomPropertyData.ArtifactCustomPropertyRow newCustomProperty = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
                newCustomProperty.ArtifactId = artifactId;
                newCustomProperty.ArtifactTypeId = artifactTypeId;
                newCustomProperty.ProjectId = projectId;
                if (text01 != "") { newCustomProperty.Text01 = text01; }
                if (text02 != "") { newCustomProperty.Text02 = text02; }
                if (text03 != "") { newCustomProperty.Text03 = text03; }
                if (text04 != "") { newCustomProperty.Text04 = text04; }
                if (text05 != "") { newCustomProperty.Text05 = text05; }
                if (text06 != "") { newCustomProperty.Text06 = text06; }
                if (text07 != "") { newCustomProperty.Text07 = text07; }
                if (text08 != "") { newCustomProperty.Text08 = text08; }
                if (text09 != "") { newCustomProperty.Text09 = text09; }
                if (text10 != "") { newCustomProperty.Text10 = text10; }
                if (list01 != -1) { newCustomProperty.List01 = list01; }
                if (list02 != -1) { newCustomProperty.List02 = list02; }
                if (list03 != -1) { newCustomProperty.List03 = list03; }
                if (list04 != -1) { newCustomProperty.List04 = list04; }
                if (list05 != -1) { newCustomProperty.List05 = list05; }
                if (list06 != -1) { newCustomProperty.List06 = list06; }
                if (list07 != -1) { newCustomProperty.List07 = list07; }
                if (list08 != -1) { newCustomProperty.List08 = list08; }
                if (list09 != -1) { newCustomProperty.List09 = list09; }
                if (list10 != -1) { newCustomProperty.List10 = list10; }

                customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow(newCustomProperty);
                customPropertyBusinessObject.SaveArtifactProperties(customPropertyDataSet, (Branonor.ElsaLix.Business.DataAccess.ArtifactType)artifactTypeId, userId);

            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "AddIncident", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
            Logger.Flush();
        }
        #endregion
        
        #region Incident Lookups

        /// <summary>
        /// Adds a new incident severity entry in the system for use with incidents.
        /// </summary>
        /// <param name="name">The name of the severity</param>
        /// <param name="colorCode">The HTML hex color code</param>
        [WebMethod(EnableSession = true, Description = "Adds a new incident severity to the current project")]
        public int AddIncidentSeverity(string name, string colorCode)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncidentSeverity");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentSeverity");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentSeverity");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 typeId = -1;

            //Next create the severity
            try
            {
                //Encode/Truncate required properties
                name = Truncate(HttpUtility.HtmlEncode(name), 20);
                colorCode = Truncate(HttpUtility.HtmlEncode(colorCode), 6);

                Incident incidentBusinessObject = new Incident();
                typeId = incidentBusinessObject.InsertIncidentSeverity(projectId, name, colorCode, true);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "AddIncidentSeverity", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncidentSeverity");
            Logger.Flush();
            return typeId;
        }

        /// <summary>
        /// Adds a new incident type entry in the system for use with incidents.
        /// </summary>
        /// <param name="name">The name of the type</param>
        [WebMethod(EnableSession = true, Description = "Adds a new incident type to the current project")]
        public int AddIncidentType(string name)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncidentType");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentType");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentType");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 typeId = -1;

            //Next create the type
            try
            {
                //Encode/Truncate required properties
                name = Truncate(HttpUtility.HtmlEncode(name), 20);

                Incident incidentBusinessObject = new Incident();
                typeId = incidentBusinessObject.InsertIncidentType(projectId, name, -1, false, false, false, true);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "AddIncidentType", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncidentType");
            Logger.Flush();
            return typeId;
        }

        /// <summary>
        /// Adds a new incident status entry in the system for use with incidents.
        /// </summary>
        /// <param name="name">The name of the type</param>
        [WebMethod(EnableSession = true, Description = "Adds a new incident status to the current project")]
        public int AddIncidentStatus(string name)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncidentStatus");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentStatus");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentStatus");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 typeId = -1;

            //Next create the status
            try
            {
                //Encode/Truncate required properties
                name = Truncate(HttpUtility.HtmlEncode(name), 20);

                Incident incidentBusinessObject = new Incident();
                typeId = incidentBusinessObject.InsertIncidentStatus(projectId, name, true, false, true);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "AddIncidentStatus", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncidentStatus");
            Logger.Flush();
            return typeId;
        }

        /// <summary>
        /// Adds a new incident priority entry in the system for use with incidents.
        /// </summary>
        /// <param name="name">The name of the priority</param>	
        /// <param name="colorCode">The HTML color code to use when displaying this priority</param>
        [WebMethod(EnableSession = true, Description = "Adds a new incident priority to the current project")]
        public int AddIncidentPriority(string name, string colorCode)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncidentPriority");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentPriority");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncidentPriority");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 typeId = -1;

            //Next create the priority
            try
            {
                //Encode/Truncate required properties
                name = Truncate(HttpUtility.HtmlEncode(name), 20);
                colorCode = Truncate(HttpUtility.HtmlEncode(colorCode), 6);

                Incident incidentBusinessObject = new Incident();
                typeId = incidentBusinessObject.InsertIncidentPriority(projectId, name, colorCode, true);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + "AddIncidentPriority", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncidentPriority");
            Logger.Flush();
            return typeId;
        }

        #endregion

        #region Incidents

        /// <summary>
        /// Adds a new incident entry in the system
        /// </summary>
        /// <param name="typeId">The id of the type</param>		
        /// <param name="priorityId">The id of the priority</param>		
        /// <param name="severityId">The id of the severity</param>		
        /// <param name="statusId">The id of the status</param>		
        /// <param name="name">The name of the incident</param>
        /// <param name="description">Description of the incident</param>
        /// <param name="resolution">The resolution of the incident</param>
        /// <param name="testRunStepId">The test run step during which the incident was detected</param>
        /// <param name="detectedByUserId">The user detecting the incident. Specify -1 for default (authenticated user)</param>
        /// <param name="ownerUserId">The id of the user owner(can be -1 if none)</param>
        /// <param name="closedDate">When the the incident was closed (leave blank if incident not closed)</param>
        /// <param name="isClosed">Is the incident currently closed?</param>
        /// <returns>The id of the new incident</returns>
        [WebMethod(EnableSession = true, Description = "Adds a new incident to the current project")]
        public int AddIncident(Int32 typeId, Int32 priorityId, Int32 severityId, Int32 statusId, String name, String description, String resolution, Int32 testRunStepId, Int32 detectedByUserId, Int32 ownerUserId, DateTime closedDate, bool isClosed)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "AddIncident");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
                Logger.Flush();
                throw new SoapException ("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
                Logger.Flush();
                throw new SoapException ("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];
            Int32 incidentId = -1;

            //Next create the incident
            try
            {
                //Encode/Truncate required properties
                name = Truncate(HttpUtility.HtmlEncode(name), 255);
                description = Truncate(description, 4000);
                resolution = Truncate(resolution, 2000);

                //Set up default values
                if (detectedByUserId == -1)
                {
                    detectedByUserId = userId;
                }
                if (!isClosed)
                {
                    closedDate = DataAccess.NullParameterDateTime;
                }

                Incident incidentBusinessObject = new Incident();
                incidentId = incidentBusinessObject.Insert(projectId, priorityId, severityId, detectedByUserId, ownerUserId, testRunStepId, name, description, resolution, -1, -1, -1, typeId, statusId, closedDate);
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "AddIncident", exception);
                Logger.Flush();
                throw (exception);
            }
            Logger.LogExitingEvent(CLASS_NAME + "AddIncident");
            Logger.Flush();
            return incidentId;
        }
        #endregion

        #region Test Runs

        /// <summary>
        /// Creates a new test run from a single test case given its id
        /// </summary>
        /// <param name="testCaseId">The test-case id</param>
        /// <returns>The new dataset with the test run(s)</returns>
        [WebMethod(EnableSession = true, Description = "Creates a new test run shell from the provided test case")]
        public TestRunData CreateTestRun(Int32 testCaseId)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "CreateTestRun");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "CreateTestRun");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "CreateTestRun");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next create the test run
            try
            {
                //Create a new test run from the test case
                TestRun testRunBusinessObject = new TestRun();
                ArrayList testCases = new ArrayList();
                testCases.Add(testCaseId);
                //No release is passed, so we set it to -1
                TestRunData testRun = testRunBusinessObject.CreateFromTestCase(userId, projectId, -1, testCases);
                Logger.LogExitingEvent(CLASS_NAME + "CreateTestRun");
                Logger.Flush();
                return testRun;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "CreateTestRun", exception);
                Logger.Flush();
                throw (exception);
            }
        }

        /// <summary>
        /// Updates an existing test run and/or adds new ones
        /// </summary>
        /// <param name="testRunDataSet">The dataset containing the test-run and test-run steps we wish to save</param>
        /// <param name="endDate">The end date of the test-run</param>
        /// <returns>The updated dataset after any updates</returns>
        [WebMethod(EnableSession = true, Description = "Saves a single test run containing test run steps")]
        public TestRunData SaveTestRun(TestRunData testRunDataSet, DateTime endDate)
        {
            //Set logging
            Logger.LogEnteringEvent(CLASS_NAME + "SaveTestRun");

            //First make sure the user has authenticated
            if (Session[Session_Authenticated] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "SaveTestRun");
                Logger.Flush();
                throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 userId = (Int32)Session[Session_Authenticated];

            //Next make sure they are connected to a project
            if (Session[Session_Authorized] == null)
            {
                Logger.LogExitingEvent(CLASS_NAME + "SaveTestRun");
                Logger.Flush();
                throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
            }
            Int32 projectId = (Int32)Session[Session_Authorized];

            //Next save the test run
            try
            {
                //Update the execution status and save the test run
                TestRun testRunBusinessObject = new TestRun();
                testRunBusinessObject.UpdateExecutionStatus(testRunDataSet, 0, endDate);
                TestRunData returnedTestRun = testRunBusinessObject.Save(testRunDataSet, projectId);
                Logger.LogExitingEvent(CLASS_NAME + "SaveTestRun");
                Logger.Flush();
                return returnedTestRun;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent (CLASS_NAME + "SaveTestRun", exception);
                Logger.Flush();
                throw (exception);
            }
        }
        #endregion

    #endregion
	}
}
