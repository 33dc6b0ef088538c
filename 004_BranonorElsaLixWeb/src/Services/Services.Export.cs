using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web.Services
{
	/// <summary>
	/// This class provides the functionality for exporting data to an external application
	/// from ElsaLix
	/// </summary>
	[
	WebService(Namespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Description="This class provides the functionality for exporting data to an external application from ElsaLix")
	]
	public class Export : WebServiceBase
	{
		/// <summary>Used by logging class to provide context</summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Services.Export::";

		/// <summary>Required designer variable</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Service Constructor</summary> 
		public Export()
		{
			InitializeComponent();
		}

		#region Connection Methods

		/// <summary>
		/// Connects to a specific project within the portfolio
		/// </summary>
		/// <param name="projectId">Identifier of the project to use</param>
		/// <returns>true if connected successfully</returns>
		/// <exception cref="SoapException">Thrown if there is any problem with the connection</exception>
		[
		WebMethod(Description="Connects to a project, needed before calling other artifact import methods", EnableSession=true)
		]
		public bool ConnectToProject(int projectId)
		{
			//Create the Logging Operation
			Logger.LogEnteringEvent(CLASS_NAME + "ConnectToProject");

			bool returnValue = false;

			//Clear out the Session authorized variable
			Session[Session_Authorized] = null;

			//First see if the session has already been authenticated, otherwise throw SOAP exception
			if (Session[Session_Authenticated] == null)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "ConnectToProject");
				// Flushed before throwing so the exit entry is written even though the method ends
				// in an exception.
				Logger.Flush();
				throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			// Assumes the session holds the user ID as a boxed int; any other type throws
			// InvalidCastException.
			int userId = (int)Session[Session_Authenticated];

			//Now see if the user has permissions for the specified project
			Project projectObject = new Project();
			ProjectData dataSet = projectObject.RetrieveUserMembershipById(projectId, userId);

			// Only the first membership row's role is checked.
			if (dataSet.ProjectUser.Count >= 1)
			{
				//Get the role of the user
				int projectRoleId = dataSet.ProjectUser[0].ProjectRoleId;
				// A role not listed here returns false rather than throwing, leaving the session
				// with no connected project.
				if (projectRoleId == (int)Project.ProjectRoleManager ||
					projectRoleId == (int)Project.ProjectRoleManager ||
					projectRoleId == (int)Project.ProjectRoleTester ||
					projectRoleId == (int)Project.ProjectRoleProjectOwner ||
					projectRoleId == (int)Project.ProjectRoleDeveloper)
				{
					//Set the session authorized variable
					Session[Session_Authorized] = projectId;

					returnValue = true;
				}
			}

			//Log exiting event
			Logger.LogExitingEvent(CLASS_NAME + "ConnectToProject");

			return returnValue;
		}

		#endregion

		#region Incident Functions
		/// <summary>
		/// Retrieves a single incident
		/// </summary>
		/// <param name="incidentId">The ID of the incident to retrieve</param>
		/// <returns></returns>
		/// <exception cref="SoapException">Thrown if there is any problem with the retrieval</exception>
		[
		WebMethod(Description="Retrieves a single incident by its identifier", EnableSession=true)
		]
		public IncidentData RetrieveIncidentById(int incidentId)
		{
			//Create the Logging Operation
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveIncidentById");

			//First see if the session has already been authenticated, otherwise throw SOAP exception
			if (Session[Session_Authenticated] == null)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
				Logger.Flush();
				throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			int userId = (int)Session[Session_Authenticated];

			//Now see if there is a current connected project
			if (Session[Session_Authorized] == null)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
				Logger.Flush();
				throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			// The project scope comes only from the session set by ConnectToProject, never from
			// the caller.
			int projectId = (int)Session[Session_Authorized];

			//Retrieve the artifact
			Incident incidentObject = new Incident();
			// The lookup is by ID alone, across all projects, so the project check below is what
			// limits the result.
			IncidentData dataSet = incidentObject.RetrieveById(incidentId);

			//Make sure the incident belongs to the currently connected project
			if (dataSet.Incident.Count > 0 && dataSet.Incident[0].ProjectId != projectId)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
				Logger.Flush();
				throw new SoapException("Incident Not In Connected Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			//Returning to calling function because our return type is a typed dataset
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveIncidentById");
			Logger.Flush();
			return dataSet;
		}

		/// <summary>
		/// Retrieves all the incidents that were created since a specified point
		/// </summary>
		/// <param name="startDate">The date/time of the oldest incident to retrieve</param>
		/// <returns></returns>
		/// <exception cref="SoapException">Thrown if there is any problem with the retrieval</exception>
		[
		WebMethod(Description="Retrieves a list of all incidents since a certain date", EnableSession=true)
		]
		public IncidentData RetrieveNewIncidents(DateTime startDate)
		{
			//Create the Logging Operation
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveNewIncidents");

			//First see if the session has already been authenticated, otherwise throw SOAP exception
			if (Session[Session_Authenticated] == null)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveNewIncidents");
				Logger.Flush();
				throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			int userId = (int)Session[Session_Authenticated];

			//Now see if there is a current connected project
			if (Session[Session_Authorized] == null)
			{
				//Log and throw message
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveNewIncidents");
				Logger.Flush();
				throw new SoapException("Not Connected to a Project", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}

			int projectId = (int)Session[Session_Authorized];

			//Retrieve the artifact
			Incident incidentObject = new Incident();
			// Filtered by the connected project, so one session cannot read incidents from another
			// project here.
			IncidentData dataSet = incidentObject.RetrieveByCreationDate(projectId, startDate);

			//Returning to calling function because our return type is a typed dataset
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveNewIncidents");
			Logger.Flush();
			return dataSet;
		}

		#endregion

		#region WebService Members

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless designer code fills it, so this branch is usually
			// skipped.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
