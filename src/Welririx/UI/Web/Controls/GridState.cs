/*
 * Rebinds a grid to the rows of its business object, found through the page's applet component
 * list under the grid's BusinessObject ID. It also holds the selected row key.
 */
using Welririx.Core.Data;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// A grid's selected key, kept past the request.
	/// </summary>
	public class GridState
	{
		private readonly Grid _grid;

		public GridState(Grid grid)
		{
			_grid = grid;
		}

		public object SelectedKey { get; set; }

		public void Refresh(bool clearSelection)
		{
			BusinessObject businessObject = ((Page)_grid.Page).Applet.CompList.GetByID(_grid.BusinessObject) as BusinessObject;

			if (clearSelection)
			{
				// In a GridView, -1 means no row is selected.
				_grid.SelectedIndex = -1;
			}

			_grid.DataSource = businessObject.Rows;
			_grid.DataBind();
		}
	}
}
