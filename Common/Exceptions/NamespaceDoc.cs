namespace Branonor.ElsaLix.Common.Exceptions
{
	/// <summary>
	/// Makes the namespace Branonor.ElsaLix.Common.Exceptions exist, as the web's ProjectList imports it;
	/// nothing in it is used. The exceptions the code throws by name are Branonor.ElsaLix.Business's.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
