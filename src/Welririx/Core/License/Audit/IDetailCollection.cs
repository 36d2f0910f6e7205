/*
 * Contract for loading one audited user's detail rows: set AuditUserKey, then call Load.
 */
namespace Welririx.Core.License.Audit
{
	public interface IDetailCollection
	{
		int AuditUserKey { get; set; }

		Result Load();
	}
}
