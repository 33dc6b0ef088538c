using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
    /// This custom control extends the standard data-grid button column
	/// </summary>
	[ToolboxData("<{0}:ButtonColumn runat=server></{0}:ButtonColumn>")]
	public class ButtonColumn : System.Web.UI.WebControls.ButtonColumn
	{
		/// <summary>
		/// Just calls the base constructor ultimately
		/// </summary>
		public ButtonColumn()
		{
		}
	}
}
