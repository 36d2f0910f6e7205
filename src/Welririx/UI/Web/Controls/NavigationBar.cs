using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// The bar of a view's buttons.
	/// </summary>
	public class NavigationBar : Panel
	{
	}
}
