namespace Branonor.ElsaLix.ElsaLixService.SpiraExport
{
	/// <summary>
	/// The DataSets the Export service returns, as the project's typed DataSets
	/// </summary>
	public class IncidentData : Branonor.ElsaLix.DataSets.IncidentData { }
	public class ProjectData : Branonor.ElsaLix.DataSets.ProjectData { }
}
