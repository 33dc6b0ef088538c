using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
    /// This custom control extends the standard data-grid hyperlink column
	/// </summary>
	[ToolboxData("<{0}:HyperLinkColumn runat=server></{0}:HyperLinkColumn>")]
	public class HyperLinkColumn : System.Web.UI.WebControls.HyperLinkColumn
	{
		/// <summary>
		/// Just calls the base constructor ultimately
		/// </summary>
		public HyperLinkColumn()
		{
		}
	}
}
