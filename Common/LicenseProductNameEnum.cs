namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// The products a licence can be for; only Invalid is checked for
	/// </summary>
	public enum LicenseProductNameEnum
	{
		Invalid
	}
}
