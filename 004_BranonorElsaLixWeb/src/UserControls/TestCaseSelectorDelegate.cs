using System.Web;
using System.Web.UI;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	/// Defines the TestCaseSelector event handler delegates
	/// </summary>
	public delegate void TestCaseSelectorConfirmationStatus(TestCaseSelectorConfirmationStatusEventArgs e);
}
