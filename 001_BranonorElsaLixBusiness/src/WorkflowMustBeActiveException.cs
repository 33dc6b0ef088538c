using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Thrown by Workflow.Insert and Workflow.Update when a workflow would be made the default while inactive.
	/// </summary>
	public class WorkflowMustBeActiveException : System.ApplicationException
	{
		public WorkflowMustBeActiveException(string message) 
			: base(message) {}
	}
}
