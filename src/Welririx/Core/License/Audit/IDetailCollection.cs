namespace Welririx.Core.License.Audit
{
	public interface IDetailCollection
	{
		int AuditUser { get; set; }

		Result Load();
	}
}
