using Welririx.Core.Data;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// The logins and logouts of the user whose key is AuditUserKey, newest first.
	/// </summary>
	public class DetailCollection : BusinessObject, IDetailCollection
	{
		public DetailCollection() : base("AuditDetail")
		{
		}

		public int AuditUserKey { get; set; }

		public Result Load()
		{
			return this.Load("SELECT Login, Logout FROM AuditDetail WHERE AuditUserKey = @p0 ORDER BY Login DESC", this.AuditUserKey);
		}
	}
}
