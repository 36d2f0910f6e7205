using Welririx.Core.Data;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// The logins and logouts of the user AuditUser, newest first.
	/// </summary>
	public class DetailCollection : BusinessObject, IDetailCollection
	{
		public DetailCollection() : base("AuditDetail")
		{
		}

		public int AuditUser { get; set; }

		public Result Load()
		{
			return this.Load("SELECT Login, Logout FROM AuditDetail WHERE AuditUserKey = @p0 ORDER BY Login DESC", this.AuditUser);
		}
	}
}
