namespace Branonor.ElsaLix.Web.ServerControls.Authorization
{
	/// <summary>
	/// Defines an interface that all authorized controls must implement
	/// </summary>
	public interface IAuthorizedControl
	{
		//Public Properties
		int MinimumProjectRoleId{get;set;}
		/// <summary>
		/// Both module properties are plain strings, and how they are matched is left to each
		/// implementing control.
		/// </summary>
		string VisibleForModule{get;set;}
		string ActiveForModule{get;set;}
	}
}
