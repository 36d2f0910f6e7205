/*
 * A grid view that names the business object it shows, the applet opened for a row's detail and
 * the method raised when that applet returns. Its GridState keeps the selected key across
 * requests.
 */
using System;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// A grid of a business object; selecting a row raises OnRowSelected.
	/// </summary>
	public class Grid : GridView
	{
		public Grid()
		{
			this.State = new GridState(this);
		}

		public GridState State { get; private set; }

		public string Title
		{
			get
			{
				return this.Caption;
			}
			set
			{
				this.Caption = value;
			}
		}

		public string BusinessObject { get; set; }

		public string DetailApplet { get; set; }

		public string DetailReturn { get; set; }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			// The key is stored before the event bubbles, so whoever handles OnRowSelected reads
			// the new selection from State.
			this.State.SelectedKey = this.SelectedValue;
			this.RaiseBubbleEvent(this, new CommandEventArgs("OnRowSelected", this));
		}
	}
}
