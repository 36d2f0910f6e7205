using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace Welririx.Utility
{
	/// <summary>
	/// Runs queries on the audit database, the values bound as @p0, @p1, ...
	/// </summary>
	public static class Database
	{
		public static DataTable Query(string sql, params object[] values)
		{
			using (SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["Audit"].ConnectionString))
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
				{
					command.Parameters.AddWithValue("@p" + i, values[i]);
				}

				connection.Open();
				DataTable table = new DataTable();
				table.Load(command.ExecuteReader());
				return table;
			}
		}
	}
}
