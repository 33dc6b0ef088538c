using System.Web;
using System.Web.UI;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	/// Defines the RequirementSelector event handler delegates
	/// </summary>
	public delegate void RequirementSelectorConfirmationStatus(RequirementSelectorConfirmationStatusEventArgs e);
}
