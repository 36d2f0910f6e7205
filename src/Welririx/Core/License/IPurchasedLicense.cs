/*
 * Contract for a purchased licence whose name LoadByKey fills from LicenseKey.
 */
namespace Welririx.Core.License
{
	public interface IPurchasedLicense
	{
		int LicenseKey { get; set; }

		string LicenseName { get; set; }

		Result LoadByKey();
	}
}
