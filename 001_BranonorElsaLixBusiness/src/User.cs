using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mail;
using System.Web.Security;
using System.Collections;

using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// The User business object is used for managing user records
	/// in the database. It has methods for adding, editing and
	/// deleting.
	/// </summary>
	public class User : DataAccess
	{
		/// <summary>
		/// Prefix for every log entry, in the form "&lt;class&gt;::&lt;method&gt;".
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.User::";
		/// <summary>
		/// UserSystemAdministrator is used both as a user id (RetrieveById, the ownership
		/// reassignments in DeleteDemoAccount) and as a project role id
		/// (RetrieveOwnersByProjectId). UserDemoFirstName is the only mark that tells demo accounts
		/// apart.
		/// </summary>
		public const int UserInternal = 0;
		public const int UserSystemAdministrator = 1;
		public const string UserDemoFirstName = "demo";

		/// <summary>
		/// Constructor
		/// </summary>
		public User()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "User");

			PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/UserDataSet.xsd");

			Logger.LogExitingEvent(CLASS_NAME + "User");
		}

		#region User-Specific Methods
		/// <summary>
		/// Resets the user's password to a random string, and then emails it to them
		/// </summary>
		/// <param name="userId">The id of the user to send the password to</param>
		public void ResetAndSendPassword(int userId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "ResetAndSendPassword");
			
			//Retrieve the user record
			UserData userDataSet = this.RetrieveById(userId);
			// User[0] throws if no user has this id. That happens before the password is touched.
			string emailAddress = userDataSet.User[0].EmailAddress;

			//First create a random password from cryptographically random bytes
			byte[] randomBytes = new byte[12];
			using (RandomNumberGenerator randomGenerator = RandomNumberGenerator.Create())
			{
				randomGenerator.GetBytes(randomBytes);
			}
			string newPassword = Convert.ToBase64String(randomBytes);		//password = random string
		
			//Change the password to the random string
			this.ChangePassword(userId, newPassword);
	  
			//Now we need to send the new password to the user...
			//First retrieve the system administrator's information
			userDataSet = this.RetrieveById(1);
			string fromEmailAddress = userDataSet.User[0].EmailAddress;

			//Read the mail server setting
			string mailServer = Configuration.GetMailServerSetting();
			string smtpUser = Configuration.GetSmtpUserSetting();
			string smtpPassword = Configuration.GetSmtpPasswordSetting();

			//Now create and send the email message
			MailMessage myMessage = new MailMessage();
			myMessage.To = emailAddress;
			myMessage.From = fromEmailAddress;
			myMessage.Subject = "Reset ElsaLix Password";
			myMessage.Body = "Your ElsaLix password has been reset to:\r\n\r\n" + newPassword + "\r\n\r\nPlease contact the System Administrator with any questions.\r\n";
			myMessage.BodyFormat = MailFormat.Text;

			try
			{
				// SmtpMail.SmtpServer is static, so the value set here stays for every later send
				// in the process. An empty setting leaves the previous or default server in place.
				if (mailServer != null && mailServer != "")
				{
					SmtpMail.SmtpServer = mailServer;
				}
				// Credentials are attached only when both user and password are non-empty;
				// otherwise the mail goes out unauthenticated. A smtpauthenticate value of 1
				// selects basic authentication.
				if (smtpUser != null && smtpUser != "" && smtpPassword != null && smtpPassword != "")
				{
					//See http://www.systemwebmail.com/faq/4.2.8.aspx 
					myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = 1; 
					myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = smtpUser;
					myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = smtpPassword;
				}
				SmtpMail.Send(myMessage);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "ResetAndSendPassword", exception);
				// Flushed before rethrowing so the error entry is written even if the caller ends
				// the request.
				Logger.Flush();

				//We still need to throw the exception since we want the user to be informed that the message wasn't sent
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "ResetAndSendPassword");
			Logger.Flush();
		}

		/// <summary>
		/// Sends an email to the administrator, requesting a new account
		/// </summary>
		/// <param name="firstName">The First Name of the new user</param>
		/// <param name="lastName">The Last Name of the new user</param>
		/// <param name="middleInitial">The middle initial of the new user</param>
		/// <param name="emailAddress">The email address of the new user</param>
		public void RequestNewAccount(string firstName, string lastName, string middleInitial, string emailAddress)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RequestNewAccount");

			//First we need to get the email address of the Administrator (userId=1)
			UserData userDataSet = this.RetrieveById(1);
			string toEmailAddress = userDataSet.User[0].EmailAddress;

			//Read the mail server setting
			string mailServer = Configuration.GetMailServerSetting();

			//Now create and send the email message
			MailMessage myMessage = new MailMessage();
			myMessage.To = toEmailAddress;
			// The requester's own address is the sender, so a reply from the administrator goes
			// back to them. Only the server setting is applied on this path; no SMTP credentials
			// are added.
			myMessage.From = emailAddress;
			myMessage.Subject = "Request for New ElsaLix Account";
			myMessage.Body = "I would like to request a new ElsaLix account be created with the following information:" +
				"\n\nFirst Name: " + firstName +
				"\nLast Name: " + lastName + 
				"\nMiddle Initial: " + middleInitial + 
				"\nEmail Address: " + emailAddress + 
				"\n\nThanks\n\n" + firstName + "\n";
			myMessage.BodyFormat = MailFormat.Text;

			try
			{
				//See if we have a mail server setting
				if (mailServer != null && mailServer != "")
				{
					SmtpMail.SmtpServer = mailServer;
				}
				SmtpMail.Send(myMessage);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RequestNewAccount", exception);
				Logger.Flush();

				//We still need to throw the exception since we want the user to be informed that the message wasn't sent
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RequestNewAccount");
			Logger.Flush();

		}

		/// <summary>
		/// Retrieves all of the Active users associated with the specified project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <returns>Dataset containing all the users</returns>
		public DataSet RetrieveActiveByProjectId(int projectId)
		{
			//First create an empty data-set
			DataSet dataSet = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveActiveByProjectId");

			//Now populate it with selected users and roles
			try
			{
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID AS UserId, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS Name, " +
					"USR.ACTIVE_YN AS ActiveYn " +
					"FROM	TST_USER USR " + 
					"INNER JOIN TST_PROJECT_USER PRU " + 
					"ON		USR.USER_ID = PRU.USER_ID " +
					"WHERE	USR.ACTIVE_YN = 'Y' " +
					"AND	PRU.PROJECT_ID = " + projectId.ToString() + " " +
					"ORDER BY USR.FIRST_NAME, USR.LAST_NAME, USR.MIDDLE_INITIAL";
				this.Fill(dataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveActiveByProjectId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveActiveByProjectId");

			return dataSet;
		}


		/// <summary>
		/// Retrieves all of the Active users in the system
		/// </summary>
		/// <returns>Dataset containing all the users with just their full-name</returns>
		public DataSet RetrieveActiveLookup()
		{
			//First create an empty data-set
			DataSet dataSet = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveActiveLookup");

			//Now populate it with selected users and roles
			try
			{
				selectCommand.CommandText = 
					"SELECT	USER_ID AS UserId, " +
					"(RTRIM(FIRST_NAME + ' ' + ISNULL(MIDDLE_INITIAL,'')) + ' ' + LAST_NAME) AS Name, " +
					"ACTIVE_YN AS ActiveYn " +
					"FROM	TST_USER " +
					"WHERE	ACTIVE_YN = 'Y' " +
					"ORDER BY FIRST_NAME, LAST_NAME, MIDDLE_INITIAL";
				this.Fill(dataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveActiveLookup", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveActiveLookup");

			return dataSet;
		}

		/// <summary>
		/// Determines whether the specified user is authorized to use
		/// to specified project
		/// </summary>
		/// <param name="userId">The requested user</param>
		/// <param name="projectId">The requested project</param>
		/// <returns>True if authorized, otherwise false</returns>
		public bool Authorize (int userId, int projectId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Authorize");

			bool authorized = false;
			try
			{
				//Retrieve the number of project/user matches
				DataSet dataSet = new DataSet();
				selectCommand.CommandText = 
					"SELECT	USER_ID AS UserId, " +
					"PROJECT_ID AS ProjectId " +
					"FROM	TST_PROJECT_USER " +
					"WHERE	PROJECT_ID = " + projectId.ToString() + " " +
					"AND USER_ID = " + userId.ToString();

				this.Fill(dataSet, "ProjectUser");

				// Any matching row authorizes, so a duplicate membership row gives the same result
				// as one.
				if (dataSet.Tables["ProjectUser"].Rows.Count > 0)
				{
					authorized = true;
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Authorize", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Authorize");

			return authorized;
		}

		/// <summary>
		/// Determines whether the specified username is valid and matches the password
		/// </summary>
		/// <param name="userName">The requested user name</param>
		/// <param name="password">The requested password</param>
		/// <returns>True if password is valid, otherwise false</returns>
		public bool Authenticate (string userName, string password)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Authenticate");

			bool authenticated = false;
			try
			{
				//Retrieve the user record by username
				UserData userDataSet = this.RetrieveByUserName(userName);

				//Authenticate the password
				if (userDataSet.User.Count > 0)
				{
					//Get the encrypted password
					string encryptedPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(password,"md5");
					// The stored value must have been produced by the same MD5 call, as Insert and
					// ChangePassword do. The call returns upper-case hex, and the string
					// comparison is case-sensitive.
					if (userDataSet.User[0].Password == encryptedPassword)
					{
						authenticated = true;
					}
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Authenticate", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Authenticate");

			return authenticated;
		}

		/// <summary>
		/// Retrieves a user by their login name. This is unique
		/// </summary>
		/// <param name="userName">The user's login name</param>
		/// <returns>Strongly typed dataset containing the user</returns>
		public UserData RetrieveByUserName(string userName)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByUserName");

			UserData userDataSet = new UserData();
			
			try
			{
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID, " +
					"USR.FIRST_NAME, " +
					"USR.LAST_NAME, " +
					"USR.MIDDLE_INITIAL, " +
					"USR.USER_NAME, " +
					"USR.PASSWORD, " +
					"USR.LAST_OPENED_PROJECT_ID, " +
					"USR.EMAIL_ADDRESS, " +
					"USR.ADMIN_YN, " +
					"USR.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME " +
					"FROM	TST_USER USR " +
					"WHERE	LOWER(USER_NAME) = '" + SqlEncode(userName.ToLower()) + "' " +
					"AND ACTIVE_YN = 'Y'";
				this.Fill(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveByUserName", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveByUserName");
			return userDataSet;
		}

		/// <summary>
		/// Change the password of the specified user
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="newPassword">The new password</param>
		/// <returns></returns>
		public void ChangePassword(int userId, string newPassword)
		{
			// Sets the password without checking the old one. ResetAndSendPassword relies on this
			// overload.
			Logger.LogEnteringEvent(CLASS_NAME + "ChangePassword");

			try
			{
				//Retrieve existing user
				UserData userDataSet = this.RetrieveById(userId);
				
				//Now edit password and save
				string encryptedPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(newPassword,"md5");
				// User[0] throws if the id does not exist, before anything is written.
				userDataSet.User[0].Password = encryptedPassword;

				//Map to the DataAccess framework
				this.Clear();
				// Only Password is written, keyed on UserId, so every other column keeps its
				// stored value.
				this.PropertyItems.Add(new DataAccessProperty("Password", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "ChangePassword", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "ChangePassword");
		}

		/// <summary>
		/// Change the password of the specified user
		/// </summary>
		/// <param name="userId">The id of the user</param>
		/// <param name="oldPassword">The Old password</param>
		/// <param name="newPassword">The new password</param>
		/// <returns></returns>
		public void ChangePassword(int userId, string oldPassword, string newPassword)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "ChangePassword");

			try
			{
				//Retrieve existing user
				UserData userDataSet = this.RetrieveById(userId);

				//Make sure the old password is correct
				string encryptedOldPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(oldPassword, "md5");
				if (userDataSet.User[0].Password != encryptedOldPassword)
				{
					// The catch below logs this exception and rethrows the same object, so callers
					// still receive UserOldPasswordIncorrectException.
					throw new UserOldPasswordIncorrectException("Old Password Incorrect");
				}
				
				//Now edit password and save
				string encryptedNewPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(newPassword,"md5");
				userDataSet.User[0].Password = encryptedNewPassword;

				//Map to the DataAccess framework
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("Password", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "ChangePassword", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "ChangePassword");
		}

		/// <summary>
		/// Updates the user in the database
		/// </summary>
		/// <param name="userDataSet">A strongly typed dataset containing user information</param>
		/// <returns></returns>
		public void Update (UserData userDataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Update");

			try
			{
				//Map to the DataAccess framework
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("FirstName", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("MiddleInitial", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("LastName", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("UserName", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("LastOpenedProjectId", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("EmailAddress", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("AdminYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.UpdateData));
				this.PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.UpdateKey));
				this.Update(userDataSet, "User");
			}
			catch (OleDbException oleDbException)
			{
				//Look for duplicate user-name error
				if (oleDbException.ErrorCode == -2147217873)
				{
					throw new UserDuplicateUserNameException("That user-name is already in use!");
				}
				else
				{
					throw oleDbException; //Rethrow for parent to deal with
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Update", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Update");
		}

		/// <summary>
		/// Updates the last-opened project id after a user has logged-in
		/// </summary>
		/// <param name="userId">The user who logged-in</param>
		/// <param name="lastOpenedProjectId">The last project they opened</param>
		public void UpdateLastOpenedProject (int userId, int lastOpenedProjectId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "UpdateLastOpenedProject");

			try
			{
				string updateQuery = 
					"UPDATE TST_USER " + 
					"SET LAST_OPENED_PROJECT_ID = " + lastOpenedProjectId.ToString() + " " + 
					"WHERE USER_ID = " + userId.ToString();
				
				this.ExecuteNonQuery(updateQuery);
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "UpdateLastOpenedProject", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "UpdateLastOpenedProject");
		}

		/// <summary>
		/// Retrieves one-or-more users in the database
		/// </summary>
		/// <param name="filters">The filters to apply (null for no filters)</param>
		/// <returns>Strongly typed dataset</returns>
		public UserData Retrieve (Hashtable filters)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Retrieve");

			UserData userDataSet = new UserData();
			
			try
			{
				//Populate the filters
				string filterString = "";
				// A null Hashtable adds no WHERE clause. Otherwise every clause ends in "AND " and
				// the trailing "1=1" closes it, so an empty Hashtable gives "WHERE 1=1" and
				// returns every user. With only FirstName = "Jo" the result is "WHERE
				// USR.FIRST_NAME LIKE 'Jo%' AND 1=1 ".
				if (filters != null)
				{
					filterString +="WHERE ";
					// Name and user-name filters are prefix matches (value + '%'). MiddleInitial,
					// AdminYn and ActiveYn must match exactly. Every value is cast to string, so a
					// non-string entry throws InvalidCastException.
					if (filters["FirstName"] != null)
					{
						filterString += "USR.FIRST_NAME LIKE '" + SqlEncode((string)filters["FirstName"]) + "%' AND ";
					}
					if (filters["MiddleInitial"] != null)
					{
						filterString += "USR.MIDDLE_INITIAL = '" + SqlEncode((string)filters["MiddleInitial"]) + "' AND ";
					}
					if (filters["LastName"] != null)
					{
						filterString += "USR.LAST_NAME LIKE '" + SqlEncode((string)filters["LastName"]) + "%' AND ";
					}
					if (filters["UserName"] != null)
					{
						filterString += "USR.USER_NAME LIKE '" + SqlEncode((string)filters["UserName"]) + "%' AND ";
					}
					if (filters["AdminYn"] != null)
					{
						filterString += "USR.ADMIN_YN = '" + SqlEncode((string)filters["AdminYn"]) + "' AND ";
					}
					if (filters["ActiveYn"] != null)
					{
						filterString += "USR.ACTIVE_YN = '" + SqlEncode((string)filters["ActiveYn"]) + "' AND ";
					}
					if (filters["UserId"] != null)
					{
						// UserId is parsed and re-formatted, so only an integer reaches the SQL.
						// Non-numeric text throws FormatException, which is logged and rethrown.
						filterString += "USR.USER_ID = " + Int32.Parse((string)filters["UserId"]).ToString() + " AND ";
					}
					filterString += "1=1 ";
				}

				//Set the SELECT command
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID, " +
					"USR.FIRST_NAME, " +
					"USR.LAST_NAME, " +
					"USR.MIDDLE_INITIAL, " +
					"USR.USER_NAME, " +
					"USR.PASSWORD, " +
					"USR.LAST_OPENED_PROJECT_ID, " +
					"USR.EMAIL_ADDRESS, " +
					"USR.ADMIN_YN, " +
					"USR.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME " +
					"FROM	TST_USER USR " +
					 filterString + 
					" ORDER BY USR.FIRST_NAME, USR.LAST_NAME";
				this.Fill(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Retrieve", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "Retrieve");
			return userDataSet;
		}

		/// <summary>
		/// Retrieves the user with a specific project role who's name we should use
		/// when sending mail
		/// </summary>
		/// <param name="projectId">The id of the project</param>
		/// <returns>Strongly typed dataset</returns>
		public UserData RetrieveOwnersByProjectId(int projectId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveOwnersByProjectId");

			UserData userDataSet = new UserData();
			
			try
			{
				//Set the SELECT command
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID, " +
					"USR.FIRST_NAME, " +
					"USR.LAST_NAME, " +
					"USR.MIDDLE_INITIAL, " +
					"USR.USER_NAME, " +
					"USR.PASSWORD, " +
					"USR.LAST_OPENED_PROJECT_ID, " +
					"USR.EMAIL_ADDRESS, " +
					"USR.ADMIN_YN, " +
					"USR.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME " +
					"FROM	TST_USER USR " +
					"INNER JOIN TST_PROJECT_USER PRU " +
					"ON		USR.USER_ID = PRU.USER_ID " +
					"WHERE	PRU.PROJECT_ID = " + projectId.ToString() + " " +
					"AND	PRU.PROJECT_ROLE_ID = " + User.UserSystemAdministrator.ToString();
				this.Fill(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveOwnersByProjectId", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveOwnersByProjectId");
			return userDataSet;
		}

		/// <summary>
		/// Retrieves the list of users that should be notified about a status change in the workflow for a particular
		/// workflow role
		/// </summary>
		/// <param name="workflowId">The project workflow id</param>
		/// <param name="inputIncidentStatusId">The input status of the transition</param>
		/// <param name="outputIncidentStatusId">The output status of the transition</param>
		/// <returns>List of users that need to be notifed</returns>
		public UserData RetrieveNotifyListForWorkflowRole(int workflowId, int inputIncidentStatusId, int outputIncidentStatusId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveNotifyListForWorkflowRole");

			UserData userDataSet = new UserData();

			try
			{
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID, " +
					"USR.FIRST_NAME, " +
					"USR.LAST_NAME, " +
					"USR.MIDDLE_INITIAL, " +
					"USR.USER_NAME, " +
					"USR.PASSWORD, " +
					"USR.LAST_OPENED_PROJECT_ID, " +
					"USR.EMAIL_ADDRESS, " +
					"USR.ADMIN_YN, " +
					"USR.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME " +
					"FROM	TST_WORKFLOW_TRANSITION WTN " +
					"INNER JOIN TST_WORKFLOW_TRANSITION_ROLE WTR " +
					"ON		WTN.WORKFLOW_TRANSITION_ID = WTR.WORKFLOW_TRANSITION_ID " +
					"INNER JOIN TST_WORKFLOW WRK " +
					"ON		WRK.WORKFLOW_ID = WTN.WORKFLOW_ID " +
					"INNER JOIN TST_PROJECT_USER PRU " +
					"ON		WTR.PROJECT_ROLE_ID = PRU.PROJECT_ROLE_ID " +
					"AND WRK.PROJECT_ID = PRU.PROJECT_ID " +
					"INNER JOIN TST_USER USR " +
					"ON		PRU.USER_ID = USR.USER_ID " +
					"WHERE	WTN.WORKFLOW_ID = " + workflowId.ToString() + " " +
					"AND	WTN.INPUT_INCIDENT_STATUS_ID = " + inputIncidentStatusId.ToString() + " " +
					"AND	WTN.OUTPUT_INCIDENT_STATUS_ID = " + outputIncidentStatusId.ToString() + " " +
					"AND	WORKFLOW_TRANSITION_ROLE_TYPE_ID = " + ((int)Workflow.WorkflowTransitionRoleType.Notify).ToString() + " " +
					"ORDER BY WTR.PROJECT_ROLE_ID ";
				this.Fill(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveNotifyListForWorkflowRole", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveNotifyListForWorkflowRole");
			return userDataSet;
		}

		/// <summary>
		/// Retrieves a user by their id
		/// </summary>
		/// <param name="userId">The user's id</param>
		/// <returns>Strongly typed dataset containing the user</returns>
		public UserData RetrieveById(int userId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");

			UserData userDataSet = new UserData();
			
			try
			{
				selectCommand.CommandText = 
					"SELECT	USR.USER_ID, " +
					"USR.FIRST_NAME, " +
					"USR.LAST_NAME, " +
					"USR.MIDDLE_INITIAL, " +
					"USR.USER_NAME, " +
					"USR.PASSWORD, " +
					"USR.LAST_OPENED_PROJECT_ID, " +
					"USR.EMAIL_ADDRESS, " +
					"USR.ADMIN_YN, " +
					"USR.ACTIVE_YN, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS FULL_NAME " +
					"FROM	TST_USER USR " +
					"WHERE	USER_ID = " + userId.ToString();
				this.Fill(userDataSet, "User");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			return userDataSet;
		}

		/// <summary>
		/// Deletes a demo account from the system
		/// </summary>
		/// <param name="userId">The user's id</param>
		public void DeleteDemoAccount(int userId)
		{
			// Rejects any account whose first name is not exactly "demo". The comparison is
			// case-sensitive, and a missing id throws at User[0] before anything is changed.
			Logger.LogEnteringEvent(CLASS_NAME + "DeleteDemoAccount");


			//First check that this record is a demo account
			UserData userDataSet = RetrieveById(userId);

			if (userDataSet.User[0].FirstName != User.UserDemoFirstName)
			{
				throw new UserCannotDeleteRealUserException("Cannot delete a real user account, you need to make it inactive instead");
			}

			Requirement requirement = new Requirement();
			TestCase testCase = new TestCase();

			//First perform a number of 'Update' commands that will remove any dependencies that the
			//demo user is referenced in
			//Will set the demo user's own records to the system administrator
			requirement.DeleteUserNavigationData(userId);
			testCase.DeleteUserNavigationData(userId);

			Project project = new Project(); 
			project.DeleteUserMembership(userId, User.UserSystemAdministrator);
			
			try
			{
				//Updates
				ExecuteNonQuery("UPDATE TST_INCIDENT SET OPENER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE OPENER_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_INCIDENT SET OWNER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE OWNER_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_TEST_CASE SET OWNER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE OWNER_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_TEST_CASE SET AUTHOR_ID = " + User.UserSystemAdministrator.ToString() + " WHERE AUTHOR_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_REQUIREMENT SET AUTHOR_ID = " + User.UserSystemAdministrator.ToString() + " WHERE AUTHOR_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_RELEASE SET CREATOR_ID = " + User.UserSystemAdministrator.ToString() + " WHERE CREATOR_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_TEST_RUN SET TESTER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE TESTER_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_TEST_RUN SET TESTER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE TESTER_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_ATTACHMENT SET AUTHOR_ID = " + User.UserSystemAdministrator.ToString() + " WHERE AUTHOR_ID = " + userId.ToString());
				ExecuteNonQuery("UPDATE TST_ARTIFACT_HISTORY SET CHANGER_ID = " + User.UserSystemAdministrator.ToString() + " WHERE CHANGER_ID = " + userId.ToString());

				//Deletes
				ExecuteNonQuery("DELETE FROM TST_PROJECT_COLLECTION_ENTRY WHERE USER_ID = " + userId.ToString());	
				ExecuteNonQuery("DELETE FROM TST_USER_ARTIFACT_FIELD WHERE USER_ID = " + userId.ToString());	
				// This must stay the last statement. Everything above it removes or repoints rows
				// that refer to this user.
				ExecuteNonQuery("DELETE FROM TST_USER WHERE USER_ID = " + userId.ToString());
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "DeleteDemoAccount", exception);
				Logger.Flush();
				throw exception;
			}

			Logger.LogExitingEvent(CLASS_NAME + "DeleteDemoAccount");
			Logger.Flush();
		}

		/// <summary>
		/// Creates a new demo account for playing with ElsaLix
		/// </summary>
		/// <returns>The username generated</returns>
		public string CreateDemoAccount()
		{
			// The first name "demo" makes Insert skip the welcome mail and lets DeleteDemoAccount
			// remove the account later.
			Logger.LogEnteringEvent(CLASS_NAME + "CreateDemoAccount");

			//Makes use of the built-in routine for inserting a new record into the database using
			//random first-name, last-name and user-name

			//First we generate random usernames (random number + date + time)
			Random randomUserNumber = new Random();
			// "hh" is the 12-hour clock with no AM/PM marker, so the stamp alone repeats twelve
			// hours apart within a day. The random suffix is what separates such names.
			string todayString = DateTime.Now.ToString("yyyyMMdd-hhmmss");
			// Next(999) yields 0–998, so the user name is "demo", then the 15-character stamp,
			// then one to three digits.
			string username = UserDemoFirstName + todayString + randomUserNumber.Next(999).ToString();
			string firstName = UserDemoFirstName;
			string lastName = todayString;
			// Next(9) yields a single digit 0–8, so the password is the stamp plus one digit.
			string password = todayString + randomUserNumber.Next(9).ToString();

			//Now create the user
			int userId = this.Insert (firstName, "", lastName, username, "demo@demo-account.example", password, false, true);

			//Now add to the demo project
			Project demoProject = new Project();
			demoProject.InsertUserMembership(userId, 1, 2);
			// The project id recorded as last opened here must stay consistent with the membership
			// added on the line above.
			this.UpdateLastOpenedProject(userId, 1);

			Logger.LogExitingEvent(CLASS_NAME + "CreateDemoAccount");
			Logger.Flush();

			return username;
		}

		/// <summary>
		/// Adds a new user
		/// </summary>
		/// <param name="firstName">The user's first name</param>
		/// <param name="middleInitial">The user's middle initial</param>
		/// <param name="lastName">The user's last name</param>
		/// <param name="userName">The user's username (has to be unique)</param>
		/// <param name="emailAddress">The user's email address</param>
		/// <param name="password">The password to hash and assign</param>
		/// <param name="admin">Is the user an administrator</param>
		/// <param name="active">Is the user active</param>
		/// <returns>The id of the new user</returns>
		public int Insert (string firstName, string middleInitial, string lastName, string userName, string emailAddress, string password, bool admin, bool active)
		{
			// The password is stored only as an MD5 hash, but the plain value goes into the
			// welcome mail for non-demo users. Duplicate user names are reported as
			// UserDuplicateUserNameException.
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");

			UserData userDataSet = new UserData();

			try
			{
				string adminYn, activeYn;
				if (admin)
				{
					adminYn = "Y";
				}
				else
				{
					adminYn = "N";
				}

				if (active)
				{
					activeYn = "Y";
				}
				else
				{
					activeYn = "N";
				}

				//Encrypt the password
				string encryptedPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5");

				//Map to the strongly-typed dataset
				userDataSet.User.AddUserRow(firstName, lastName, middleInitial, userName, 
					encryptedPassword, emailAddress, 0, adminYn, activeYn, "");

				// An empty middle initial becomes NULL so the ISNULL/RTRIM in the name queries
				// yields "First Last" without a double space. A null middleInitial is passed
				// through as is.
				if (middleInitial == "")
				{
					userDataSet.User[0].SetMiddleInitialNull();
				}

				//Map to the DataAccess framework
				userDataSet.User[0].SetLastOpenedProjectIdNull();
				// Clear removes mappings left by an earlier call on this instance before the
				// insert columns are listed.
				this.Clear();
				this.PropertyItems.Add(new DataAccessProperty("FirstName", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("LastName", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("MiddleInitial", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("UserName", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("Password", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("EmailAddress", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("AdminYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("ActiveYn", DataAccessProperty.DataAccessPropertyType.InsertData));
				this.PropertyItems.Add(new DataAccessProperty("UserId", DataAccessProperty.DataAccessPropertyType.InsertKey));

				this.Insert(userDataSet, "User");

				//Get the new user Id
				int userId = userDataSet.User[0].UserId;

				//Now send an email to the new user (unless it's a demo user being created from the demo login form
				if (firstName != User.UserDemoFirstName)
				{
					//First we need to get the email address of the Administrator (userId=1)
					userDataSet = this.RetrieveById(User.UserSystemAdministrator);
					string fromEmailAddress = userDataSet.User[0].EmailAddress;

					//Read the mail server setting
					string mailServer = Configuration.GetMailServerSetting();
					string smtpUser = Configuration.GetSmtpUserSetting();
					string smtpPassword = Configuration.GetSmtpPasswordSetting();

					//Now create and send the email message
					MailMessage myMessage = new MailMessage();
					myMessage.To = emailAddress;
					myMessage.From = fromEmailAddress;
					myMessage.Subject = "New ElsaLix Account";
					myMessage.Body = "A ElsaLix account has been created for you with the following logon information:" +
						"\r\n\r\nUser Name: " + userName +
						"\r\nPassword: " + password + 
						"\r\n\r\nPlease contact the System Administrator with any questions.\r\n";
					myMessage.BodyFormat = MailFormat.Text;

					// Mail failures are swallowed so that a user who has already been inserted is
					// still returned with their id instead of an error.
					try
					{
						//See if we have a mail server setting
						if (mailServer != null && mailServer != "")
						{
							SmtpMail.SmtpServer = mailServer;
						}

						//SMTP Authentication if the values are set in web.config
						// web.config does not exist in the Unit Testing project and will return
						// null, so there is a check to not authenticate if this is the case
						if (smtpUser != null && smtpUser != "" && smtpPassword != null && smtpPassword != "")
						{
							//See http://www.systemwebmail.com/faq/4.2.8.aspx 
							myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = 1; 
							myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = smtpUser;
							myMessage.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = smtpPassword;
						}
						SmtpMail.Send(myMessage);
					}
					catch (Exception)
					{
						//We don't need the exception cascading up from failed attempts to send emails
					}
				}

				Logger.LogExitingEvent(CLASS_NAME + "Insert");
				return (userId);
			}
			catch (OleDbException oleDbException)
			{
				//Look for duplicate user-name error
				if (oleDbException.ErrorCode == -2147217873)
				{
					throw new UserDuplicateUserNameException("That user-name is already in use!");
				}
				else
				{
					throw oleDbException; //Rethrow for parent to deal with
				}
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush();
				throw exception;
			}
		}
		#endregion
	}
}
