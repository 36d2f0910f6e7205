/*
 * Contract for an audited user whose UserName LoadByKey fills from AuditUserKey.
 */
namespace Welririx.Core.License.Audit
{
	public interface IUser
	{
		int AuditUserKey { get; set; }

		string UserName { get; }

		Result LoadByKey();
	}
}
