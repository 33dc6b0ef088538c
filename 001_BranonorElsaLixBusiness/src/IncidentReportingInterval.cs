using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// The intervals that the incident charts count by
	/// </summary>
	public enum IncidentReportingInterval
	{
		Daily,
		Weekly,
		Monthly
	}
}
