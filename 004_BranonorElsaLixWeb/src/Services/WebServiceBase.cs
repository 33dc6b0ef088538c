using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Web.Services
{
	/// <summary>
	/// Base of the Import and Export web services: holds the session keys and the web methods that
	/// both services offer (authentication, disconnection, project list and server time).
	/// </summary>
	/// <remarks>
	/// A client first calls Authenticate, then ConnectToProject (on the derived service). Both
	/// are kept in the ASP.NET session, so the client has to send the session cookie back.
	/// </remarks>
	public class WebServiceBase : WebService
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.Services.WebServiceBase::";

		/// <summary>Session key holding the id (int) of the authenticated user</summary>
		protected const string Session_Authenticated = "Authenticated";

		/// <summary>Session key holding the id (int) of the project the user is connected to</summary>
		protected const string Session_Authorized = "Authorized";

		/// <summary>The OleDbException.ErrorCode raised by an integrity (duplicate key) violation</summary>
		protected const int OLEDB_ERROR_DUPLICATE_KEY = -2147217873;

		#region Connection Methods

		/// <summary>
		/// Authenticates the user against ElsaLix; needed before calling any other method
		/// </summary>
		/// <param name="userName">The login name of the user</param>
		/// <param name="password">The password of the user</param>
		/// <returns>true if the user name and password are valid</returns>
		/// <remarks>Any earlier authentication and project connection of the session is dropped first</remarks>
		[WebMethod(EnableSession = true, Description = "Authenticates the user, needed before calling any other method")]
		public bool Authenticate(string userName, string password)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Authenticate");

			//First close any existing connections
			Session[Session_Authenticated] = null;
			Session[Session_Authorized] = null;

			//Check the user name and password in the same way as the login page
			User userBusinessObject = new User();
			bool authenticated = userBusinessObject.Authenticate(userName, password);
			if (authenticated)
			{
				UserData userDataSet = userBusinessObject.RetrieveByUserName(userName);
				Session[Session_Authenticated] = userDataSet.User[0].UserId;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Authenticate");
			Logger.Flush();
			return authenticated;
		}

		/// <summary>
		/// Drops the authentication and the project connection of the session
		/// </summary>
		[WebMethod(EnableSession = true, Description = "Disconnects from the current project and logs out")]
		public void Disconnect()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Disconnect");

			Session[Session_Authorized] = null;
			Session[Session_Authenticated] = null;

			Logger.LogExitingEvent(CLASS_NAME + "Disconnect");
			Logger.Flush();
		}

		/// <summary>
		/// Retrieves the projects the authenticated user is a member of
		/// </summary>
		/// <returns>The active projects of the user, by name</returns>
		/// <exception cref="SoapException">Thrown if the session has not been authenticated</exception>
		[WebMethod(EnableSession = true, Description = "Retrieves the list of projects the authenticated user is a member of")]
		public ProjectData RetrieveProjectList()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveProjectList");

			//Make sure that we have a valid user id
			if (Session[Session_Authenticated] == null)
			{
				Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectList");
				Logger.Flush();
				throw new SoapException("Session Not Authenticated", SoapException.ClientFaultCode, Context.Request.Url.AbsoluteUri);
			}
			int userId = (int)Session[Session_Authenticated];

			//Retrieve the projects in the same way as the project list page
			Project projectBusinessObject = new Project();
			ProjectData projectDataSet = projectBusinessObject.RetrieveForUser(userId);

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveProjectList");
			Logger.Flush();
			return projectDataSet;
		}

		/// <summary>
		/// Retrieves the current date and time of the server
		/// </summary>
		/// <returns>The server's local date and time</returns>
		/// <remarks>Needs no authentication: the synchronisation service reads it before logging in</remarks>
		[WebMethod(EnableSession = true, Description = "Retrieves the current date and time on the server")]
		public DateTime RetrieveServerDateTime()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveServerDateTime");
			DateTime serverDateTime = DateTime.Now;
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveServerDateTime");
			Logger.Flush();
			return serverDateTime;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Cuts a string down to the length its database column can hold
		/// </summary>
		/// <param name="input">The string (may be null)</param>
		/// <param name="maxLength">The largest length allowed</param>
		/// <returns>The first maxLength characters of the string, or the string itself if shorter</returns>
		protected string Truncate(string input, int maxLength)
		{
			if (input != null && input.Length > maxLength)
			{
				return input.Substring(0, maxLength);
			}
			return input;
		}

		#endregion
	}
}
