/*
 * A text box whose CommonID, when set and the box is filled, makes it a Like search condition
 * together with its ProductFamily.
 */
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	public class EditBox : TextBox
	{
		public string ProductFamily { get; set; }

		public string CommonID { get; set; }
	}
}
