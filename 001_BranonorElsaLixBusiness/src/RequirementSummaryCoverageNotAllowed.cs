using System;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Represents the case where we're trying to generate coverage for summary requirements
    /// </summary>
    public class RequirementSummaryCoverageNotAllowed : ApplicationException
    {
        /// <summary>Parameterless constructor</summary>
        public RequirementSummaryCoverageNotAllowed()
        {
        }

        /// <summary>Message-only constructor</summary>
        /// <param name="message">the error message</param>
        public RequirementSummaryCoverageNotAllowed(string message)
            : base(message)
        {
        }

        /// <summary>Message and Inner exception consturctor</summary>
        /// <param name="message">the error message</param>
        /// <param name="inner">the inner error</param>
        public RequirementSummaryCoverageNotAllowed(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
