/*
 * Loads a purchased licence's name by key: set LicenseKey and call LoadByKey. On success,
 * LicenseName takes the first returned row's value; on failure it keeps whatever it held, because
 * it has a public setter.
 */
using Welririx.Core.Data;

namespace Welririx.Core.License
{
	/// <summary>
	/// A purchased licence; searched through the LicenseSearch view.
	/// </summary>
	public class PurchasedLicense : BusinessObject, IPurchasedLicense
	{
		public PurchasedLicense() : base("LicenseSearch")
		{
		}

		public int LicenseKey { get; set; }

		public string LicenseName { get; set; }

		public Result LoadByKey()
		{
			Result result = this.Load("SELECT LicenseName FROM PurchasedLicense WHERE LicenseKey = @p0", this.LicenseKey);

			if (result.IsSuccess)
			{
				this.LicenseName = (string)this.Rows.Rows[0]["LicenseName"];
			}

			return result;
		}
	}
}
