using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Thrown by User.Insert and User.Update when the user name is already taken.
	/// </summary>
	public class UserDuplicateUserNameException : System.ApplicationException
	{
		public UserDuplicateUserNameException(string message) 
			: base(message) {}
	}
}
