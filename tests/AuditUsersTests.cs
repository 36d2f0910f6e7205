/*
 * Checks the audited-user search page through a Site that posts form fields and reads the rendered
 * HTML and grid columns. The start page shows five text boxes, and each search lists the matching
 * users once, narrowing the list with every filled box.
 */
using Xunit;

namespace LicenseAudit.Tests
{
	/// <summary>
	/// The start page: AuditUsersApplet's search of the audited users in tests/data.sql.
	/// </summary>
	public class AuditUsersTests
	{
		[Fact]
		public void StartShowsTheSearchFormWithItsFiveBoxes()
		{
			Site site = new Site();

			foreach (string box in new[] { "searchUserNameEditBox", "searchByLicense", "SearchByEmployeeID", "SearchByDepartment", "SearchBySupervisor" })
			{
				Assert.Contains("<input type=\"text\" name=\"view$" + box + "\"", site.Html);
			}
		}

		[Fact]
		public void SearchListsEachMatchingUserOnceAndEveryFilledBoxNarrowsIt()
		{
			Site site = new Site().Post("view$searchButton", "Search");
			// Column 1 of the users grid holds the user name.
			Assert.Equal(new[] { "alice", "bob", "carol", "dave" }, site.Column("view_UsersList", 1));

			// % acts as a wildcard in the Like condition, so Office% matches licence names that
			// start with Office.
			site.Post("view$searchByLicense", "Office%", "view$searchButton", "Search");
			Assert.Equal(new[] { "alice", "carol" }, site.Column("view_UsersList", 1));

			// The licence box is posted empty, so it adds no condition and only the department
			// filter applies.
			site.Post("view$SearchByDepartment", "IT", "view$searchByLicense", "", "view$searchButton", "Search");
			Assert.Equal(new[] { "bob", "dave" }, site.Column("view_UsersList", 1));

			site.Post("view$SearchByDepartment", "IT", "view$searchUserNameEditBox", "d%", "view$searchButton", "Search");
			Assert.Equal(new[] { "dave" }, site.Column("view_UsersList", 1));
		}
	}
}
