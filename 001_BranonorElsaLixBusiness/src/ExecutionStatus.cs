using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// The execution status ids of test runs and test run steps (EXECUTION_STATUS_ID in TST_EXECUTION_STATUS)
	/// </summary>
	public static class ExecutionStatus
	{
		public const int Failed = 1;
		public const int Passed = 2;
		public const int NotAvailable = 3;
	}
}
