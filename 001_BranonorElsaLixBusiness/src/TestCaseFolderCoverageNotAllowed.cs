using System;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Represents an exception thrown when coverage is not allowed on a test case folder
    /// </summary>
    public class TestCaseFolderCoverageNotAllowed : ApplicationException
    {
        /// <summary>
        /// Handlers that catch ApplicationException also catch this, since the class derives from
        /// it and adds no members.
        /// </summary>
        public TestCaseFolderCoverageNotAllowed()
            : base()
        {
        }
        public TestCaseFolderCoverageNotAllowed(string message)
            : base(message)
        {
        }
        public TestCaseFolderCoverageNotAllowed(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
