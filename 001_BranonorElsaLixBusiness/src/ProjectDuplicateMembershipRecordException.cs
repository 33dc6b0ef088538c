/*
 * Defines an application exception for a duplicate project membership record. Its three
 * constructors pass their arguments to ApplicationException unchanged.
 */
using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Summary description for ProjectDuplicateMembershipRecordException.
	/// </summary>
	public class ProjectDuplicateMembershipRecordException : System.ApplicationException
	{
		public ProjectDuplicateMembershipRecordException() 
			: base() {}

		public ProjectDuplicateMembershipRecordException(string message) 
			: base(message) {}

		/// <summary>
		/// Keeps the underlying cause as the inner exception.
		/// </summary>
		public ProjectDuplicateMembershipRecordException(string message,
			Exception inner) 
			: base(message, inner) {}
	}
}
