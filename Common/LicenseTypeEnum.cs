namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// The types of licence that the pages check for
	/// </summary>
	public enum LicenseTypeEnum
	{
		Invalid,
		Floating,
		Demonstration,
		Express
	}
}
