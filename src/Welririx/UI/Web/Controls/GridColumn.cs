/*
 * A bound grid column with an ID property of its own.
 */
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	public class GridColumn : BoundField
	{
		public string ID { get; set; }
	}
}
