/*
 * Page that DetailApplet opens as /UserDetail.aspx to list one user's login and logout times. Its
 * constructor sets the header title, and its fields expose the navigation bar and the details grid
 * with its columns. The page itself adds no logic.
 */
namespace Welririx.Core.LicenseAudit
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;

	using Welririx.UI.Core;
	using Welririx.UI.Web.Controls;

	public class UserDetail : Welririx.UI.Web.Controls.Page
	{
		protected HtmlForm auditUserDetails;
		protected NavigationBar auditUsersDetailsNavigatorBar;
		/// <summary>
		/// DetailApplet finds this grid by the id DetailsListGrid, refreshes it and prefixes its
		/// title with the user's name.
		/// </summary>
		protected Grid DetailsListGrid;
		protected GridColumn userKey;
		protected GridColumn loginGridColumn;
		protected GridColumn logoutGridColumn;

		#region Constructors

		/// <summary>
		/// constructor
		/// </summary>
		public UserDetail()
		{
			this.HeaderTitle = "License Auditing - User Details";
		}
		#endregion

		#region Methods

		/// <summary>
		/// Page Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		#endregion
	}
}
