/*
 * Checks the licence lookup opened from the search page. The typed licence text is copied into the
 * lookup's own box as a prefix, and the list shows only non-client licences. Picking a row writes
 * that licence's name back into the search page's licence box.
 */
using Xunit;

namespace LicenseAudit.Tests
{
	/// <summary>
	/// The licence lookup that the search page opens beside its licence box.
	/// </summary>
	public class LookupLicensesTests
	{
		[Fact]
		public void TypedPrefixListsItsNonClientLicencesAndTheChosenOneFillsTheLicenceBox()
		{
			Site site = new Site().Post("view$searchByLicense", "Office", "view$licenseLookupButton", "...");
			Assert.Equal("Office", site.Box("view$searchLicenseEditBox"));
			Assert.Equal(new[] { "Office Pro", "Office Basic" }, site.Column("view_LicensesList", 1));

			// Row 1 is Office Basic, the second licence listed.
			site.Select("view$LicensesList", 1);
			Assert.Equal("Office Basic", site.Box("view$searchByLicense"));
		}

		[Fact]
		public void EmptyBoxListsEveryNonClientLicenceAndSearchFiltersOnTheLookupBox()
		{
			// With no text typed, the lookup lists every non-client licence.
			Site site = new Site().Post("view$licenseLookupButton", "...");
			Assert.Equal(new[] { "Office Pro", "Office Basic", "Visio" }, site.Column("view_LicensesList", 1));

			// Search on the lookup page filters on the lookup's own box, not the search page's
			// licence box.
			site.Post("view$searchLicenseEditBox", "Off", "view$searchButton", "Search");
			Assert.Equal(new[] { "Office Pro", "Office Basic" }, site.Column("view_LicensesList", 1));
		}
	}
}
