/*
 * Child applet that shows one audited user's login and logout details on /UserDetail.aspx. The
 * user key arrives as a string through InitView(string) and is kept in _auditUserKey, which is
 * saved to and restored from applet state under "AuditUserKey" between requests. SetDefaultValues
 * registers the Details and User objects. InitialLoad then loads both for that key, refreshes the
 * details grid and prefixes the grid title with the user name.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Subsystem;
using Welririx.Core.Build;
using Welririx.UI.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Core.License.Audit
{
	public class DetailApplet : ChildVisualApplet
	{
		private const string _ASSOCIATED_PAGE = "/UserDetail.aspx";
		private const string _AUDIT_USER_KEY_SESSION_KEY = "AuditUserKey";
		private const string _DETAILS_MONIKER = "Welririx.Core.License.Audit.DetailCollection";
		private const string _DETAILS_BUSINESS_OBJECT_NAME = "Details";
		private const string _USER_MONIKER = "Welririx.Core.License.Audit.User";
		private const string _USER_BUSINESS_OBJECT_NAME = "User";
		private const string _DETAILS_LIST_GRID_ID = "DetailsListGrid";

		private int _auditUserKey;

		public override Result InitView()
		{
			return this.SetViewPage(this.PagePath + _ASSOCIATED_PAGE);
		}

		public Result InitView(string auditUserKey)
		{
			// Convert.ToInt32 turns null into 0 and throws FormatException on non-numeric text.
			_auditUserKey = Convert.ToInt32(auditUserKey);
			return this.SetViewPage(this.PagePath + _ASSOCIATED_PAGE);
		}

		protected override Result InitialLoad()
		{
			// Both lookups depend on SetDefaultValues having registered objects under "Details"
			// and "User".
			IDetailCollection details = this.CompList.GetByID(_DETAILS_BUSINESS_OBJECT_NAME) as IDetailCollection;
			details.AuditUserKey = _auditUserKey;
			// The load result is not checked; the grid refresh follows regardless.
			details.Load();

			Grid detailsListGrid = this.FindControl(_DETAILS_LIST_GRID_ID) as Grid;

			detailsListGrid.State.Refresh(true);

			IUser user = this.CompList.GetByID(_USER_BUSINESS_OBJECT_NAME) as IUser;
			user.AuditUserKey = _auditUserKey;
			Result result = user.LoadByKey();
			
			// Only a no-data result skips the prefix. With user "jdoe" and title "Details" the
			// title becomes "jdoe Details".
			if (!result.IsNoDataFound)
			{
				detailsListGrid.Title = user.UserName + " " + detailsListGrid.Title;
			}

			return base.InitialLoad();
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			if (result.IsSuccess)
			{
				this.CompList.Add(_DETAILS_MONIKER, _DETAILS_BUSINESS_OBJECT_NAME);
				this.CompList.Add(_USER_MONIKER, _USER_BUSINESS_OBJECT_NAME);
			}

			return result;
		}

		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			this.SaveStateValue(_AUDIT_USER_KEY_SESSION_KEY, _auditUserKey);
		}

		protected override Result RetrieveStateSettings()
		{
			// The key is restored before the base runs. The stored value must be a boxed int, or
			// the cast throws.
			_auditUserKey = (int)this.GetStateValue(_AUDIT_USER_KEY_SESSION_KEY);
			return base.RetrieveStateSettings();
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();
			this.ClearStateValue(_AUDIT_USER_KEY_SESSION_KEY);
		}
	}
}
