using System.Web;
using System.Web.UI;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	/// Defines the ReleaseSelector event handler delegates
	/// </summary>
	public delegate void ReleaseSelectorConfirmationStatus(ReleaseSelectorConfirmationStatusEventArgs e);
}
