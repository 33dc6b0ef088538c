namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Defines the multi bar chart server event delegate
	/// </summary>
	public delegate void MultiGraphEventHandler(object sender, MultiGraphEventArgs e);
}
