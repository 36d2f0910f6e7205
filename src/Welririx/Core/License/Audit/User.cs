/*
 * Loads an audited user's name by key: set AuditUserKey, call LoadByKey, then read UserName, which
 * stays as it was if loading fails.
 */
using Welririx.Core.Data;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// An audited user; searched through the UserSearch view.
	/// </summary>
	public class User : BusinessObject, IUser
	{
		public User() : base("UserSearch")
		{
		}

		public int AuditUserKey { get; set; }

		public string UserName { get; private set; }

		public Result LoadByKey()
		{
			Result result = this.Load("SELECT UserName FROM AuditUser WHERE AuditUserKey = @p0", this.AuditUserKey);

			if (result.IsSuccess)
			{
				// Only the first returned row is read.
				this.UserName = (string)this.Rows.Rows[0]["UserName"];
			}

			return result;
		}
	}
}
