namespace Branonor.ElsaLix.Web.ServerControls
{
	/// <summary>
	/// Defines the bar chart server event delegate
	/// </summary>
	public delegate void BarChartEventHandler(object sender, BarChartEventArgs e);
}
