using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Thrown by User.ChangePassword when the old password given is not the user's.
	/// </summary>
	public class UserOldPasswordIncorrectException : System.ApplicationException
	{
		public UserOldPasswordIncorrectException(string message) 
			: base(message) {}
	}
}
