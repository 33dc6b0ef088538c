namespace Branonor.ElsaLix.ElsaLixService.SpiraImport
{
	/// <summary>
	/// The DataSets the Import service sends and takes, as the project's typed DataSets
	/// </summary>
	public class IncidentData : Branonor.ElsaLix.DataSets.IncidentData { }
	public class ProjectData : Branonor.ElsaLix.DataSets.ProjectData { }
	public class TestRunData : Branonor.ElsaLix.DataSets.TestRunData { }
}
