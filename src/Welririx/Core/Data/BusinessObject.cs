using System.Collections.Generic;
using System.Data;
using System.Text;
using Welririx.Utility;

namespace Welririx.Core.Data
{
	/// <summary>
	/// Base of the business objects.
	/// </summary>
	public abstract class BusinessObject
	{
		private readonly string _view;

		protected BusinessObject(string view)
		{
			_view = view;
		}

		public DataTable Rows { get; private set; }

		/// <summary>
		/// Loads the columns of the view's rows that meet every condition.
		/// </summary>
		public Result Search(IEnumerable<string> columns, DBOperativeCollection wheres, bool distinct)
		{
			StringBuilder sql = new StringBuilder(distinct ? "SELECT DISTINCT \"" : "SELECT \"");
			sql.Append(string.Join("\", \"", columns)).Append("\" FROM ").Append(_view);
			object[] values = new object[wheres.Count];

			for (int i = 0; i < wheres.Count; i++)
			{
				sql.Append(i == 0 ? " WHERE \"" : " AND \"").Append(wheres[i].CommonID);
				sql.Append(wheres[i].Comparison == ComparisonOperator.Like ? "\" LIKE @p" : "\" <> @p").Append(i);
				values[i] = wheres[i].Value;
			}

			return this.Load(sql.ToString(), values);
		}

		/// <summary>
		/// NoDataFound when the query gives no row.
		/// </summary>
		protected Result Load(string sql, params object[] values)
		{
			this.Rows = Database.Query(sql, values);
			return this.Rows.Rows.Count == 0 ? Result.NoDataFound : Result.Success;
		}
	}
}
