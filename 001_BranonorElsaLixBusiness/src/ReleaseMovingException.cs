/*
 * Defines the exception that Release.MoveUp and Release.MoveDown throw when a release is already
 * first or last in its project's list.
 */
using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Summary description for ReleaseMovingException.
	/// </summary>
	public class ReleaseMovingException : System.ApplicationException
	{
		public ReleaseMovingException() 
			: base() {}

		public ReleaseMovingException(string message) 
			: base(message) {}

		public ReleaseMovingException(string message,
			Exception inner) 
			: base(message, inner) {}
	}
}
