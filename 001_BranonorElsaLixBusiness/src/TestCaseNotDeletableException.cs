using System;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Represents an exception thrown when a test case cannot be deleted
    /// </summary>
    public class TestCaseNotDeletableException : ApplicationException
    {
        public TestCaseNotDeletableException()
            : base()
        {
        }
        public TestCaseNotDeletableException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Wraps the failure that blocked the delete; it stays reachable through InnerException for
        /// callers and logs.
        /// </summary>
        public TestCaseNotDeletableException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
