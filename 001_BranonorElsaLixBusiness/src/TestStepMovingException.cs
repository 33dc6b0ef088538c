using System;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Represents an exception thrown when a test step cannot be moved
    /// </summary>
    public class TestStepMovingException : ApplicationException
    {
        public TestStepMovingException()
            : base()
        {
        }
        public TestStepMovingException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Keeps the cause of the failed step move in InnerException; both arguments pass unchanged
        /// to the base.
        /// </summary>
        public TestStepMovingException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
