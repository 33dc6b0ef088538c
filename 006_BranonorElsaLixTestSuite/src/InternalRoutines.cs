namespace Branonor.ElsaLix.TestSuite
{
	using System.Threading;

	/// <summary>
	/// Routines shared by the test fixtures
	/// </summary>
	public static class InternalRoutines
	{
		/// <summary>
		/// Pauses the test for the given number of seconds, so that successive changes get distinct dates
		/// </summary>
		/// <param name="seconds">The number of seconds to wait</param>
		public static void Wait(int seconds)
		{
			Thread.Sleep(seconds * 1000);
		}
	}

	/// <summary>
	/// The incident DataSet's schema, as the tests look its fields up
	/// </summary>
	public static class IncidentDataSet
	{
		/// <summary>
		/// The target namespace of IncidentDataSet.xsd
		/// </summary>
		public const string SCHEMA_NAMESPACE = "http://www.branonor.com/ElsaLix/DataSets/IncidentDataSet.xsd";
	}
}
