/*
 * Checks the login history opened by selecting a searched user. Its title names the user, logins
 * are listed newest first, and Back returns to the search form. A user with no logins still gets
 * the titled grid with its header.
 */
using Xunit;

namespace LicenseAudit.Tests
{
	/// <summary>
	/// One audited user's login history, opened by selecting the user in the search.
	/// </summary>
	public class DetailTests
	{
		[Fact]
		public void SelectedUsersLoginsShowNewestFirstAndBackReturnsToTheSearch()
		{
			Site site = new Site().Post("view$searchButton", "Search").Select("view$UsersList", 0);
			Assert.Contains("alice Login History", site.Html);
			Assert.Equal(new[] { "2026-11-04 09:00", "2026-11-03 09:00", "2026-11-02 09:00" }, site.Column("DetailsListGrid", 0));

			site.Post("backButton", "Back");
			Assert.Contains("name=\"view$searchByLicense\"", site.Html);
		}

		[Fact]
		public void UserWithNoLoginsKeepsTheTitledEmptyHistory()
		{
			// Row 3 is dave, the fourth user in the search order, who has no logins.
			Site site = new Site().Post("view$searchButton", "Search").Select("view$UsersList", 3);
			Assert.Contains("dave Login History", site.Html);
			Assert.Contains("<th scope=\"col\">Login</th>", site.Html);
		}
	}
}
