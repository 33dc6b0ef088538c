using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Thrown by User.DeleteDemoAccount when the account is a real one, which has to be made inactive instead.
	/// </summary>
	public class UserCannotDeleteRealUserException : System.ApplicationException
	{
		public UserCannotDeleteRealUserException(string message) 
			: base(message) {}
	}
}
