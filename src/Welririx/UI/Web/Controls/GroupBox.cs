using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// A titled group of a view's controls.
	/// </summary>
	public class GroupBox : Panel
	{
	}
}
