/*
 * Searches for an applet whose view holds edit boxes and a grid. Each filled edit box with a
 * common ID becomes a Like condition, and the grid's bound columns become the selected columns.
 * The business object registered under the grid's BusinessObject ID runs the search, and then the
 * grid rebinds. InitView records whether to search on first load and whether the applet is a
 * lookup, which decides what a selected row does.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.Search
{
	/// <summary>
	/// Searches a business object into the grid of its view.
	/// </summary>
	public abstract class SearchApplet : ChildVisualApplet
	{
		/// <summary>
		/// Set by InitView; when true, InitialLoad searches once with no conditions.
		/// </summary>
		private bool _initialSearch;
		/// <summary>
		/// When true, selecting a row returns the grid state to the calling applet instead of
		/// opening a detail applet.
		/// </summary>
		private bool _lookup;

		protected virtual bool UseDistinctSelect { get; set; }

		protected Result InitView(bool initialSearch, string page)
		{
			return this.InitView(initialSearch, false, page);
		}

		protected Result InitView(bool initialSearch, bool lookup, string page)
		{
			_initialSearch = initialSearch;
			_lookup = lookup;
			return this.SetViewPage(page);
		}

		protected override Result InitialLoad()
		{
			Result result = base.InitialLoad();

			if (_initialSearch)
			{
				result += this.PerformSearch(new DBOperativeCollection(), false);
			}

			return result;
		}

		public virtual Result PerformSearch()
		{
			return this.PerformSearch(new DBOperativeCollection(), false);
		}

		/// <summary>
		/// Unless substitute, each filled edit box with a common ID adds a Like condition.
		/// </summary>
		protected virtual Result PerformSearch(DBOperativeCollection wheres, bool substitute)
		{
			// A substitute search keeps only the caller's conditions and ignores the edit boxes.
			if (!substitute)
			{
				foreach (EditBox box in this.ViewControls().OfType<EditBox>())
				{
					if (!string.IsNullOrEmpty(box.CommonID) && box.Text.Length > 0)
					{
						wheres.Add(new IDOperativeByCommonID(box.ProductFamily, box.CommonID, ComparisonOperator.Like, box.Text));
					}
				}
			}

			// Only the first grid found in the depth-first walk of the view is searched.
			Grid grid = this.ViewControls().OfType<Grid>().First();
			BusinessObject businessObject = this.CompList.GetByID(grid.BusinessObject) as BusinessObject;
			IEnumerable<string> columns = grid.Columns.OfType<BoundField>().Select(column => column.DataField);
			Result result = businessObject.Search(columns, wheres, this.UseDistinctSelect);
			// Passing true clears the selection before the new rows are bound.
			grid.State.Refresh(true);
			return result;
		}

		public Result OnRowSelected(Grid grid)
		{
			if (_lookup)
			{
				return this.Return(grid.State);
			}

			string detailReturn = grid.DetailReturn;
			// The detail applet is opened with the selected key as a string. When it returns, the
			// method named by DetailReturn is raised on this applet with the returned arguments.
			return this.CallChildApplet(grid.DetailApplet, args => this.RaiseEvent(detailReturn, args), grid.State.SelectedKey.ToString());
		}
	}
}
