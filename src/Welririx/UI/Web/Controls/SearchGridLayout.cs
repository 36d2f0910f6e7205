using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// The frame of a search view: its buttons, boxes and grid.
	/// </summary>
	public class SearchGridLayout : Panel
	{
	}
}
