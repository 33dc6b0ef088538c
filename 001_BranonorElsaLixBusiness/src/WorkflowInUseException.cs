using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Thrown by Workflow.Update and Workflow.Delete when a workflow in use would be made inactive or deleted, or the default one deleted.
	/// </summary>
	public class WorkflowInUseException : System.ApplicationException
	{
		public WorkflowInUseException(string message) 
			: base(message) {}
	}
}
