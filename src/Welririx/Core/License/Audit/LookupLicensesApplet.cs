/*
 * Search applet that lists purchased licenses, always leaving out those whose type is "Client".
 * Opened through InitView(string), it first registers a license object whose name becomes the
 * initial filter. The public PerformSearch sets _isNoInitialSearchValue and builds conditions from
 * the edit box. The protected overload checks that flag: while it is still false, it ignores the
 * conditions it was given, builds a name filter from the registered license and copies that name
 * into the box.
 */
using System;
using Welririx.Core;
using Welririx.Core.License;
using Welririx.Core.Data;
using Welririx.Core.Subsystem;
using Welririx.Core.Build;
using Welririx.Search;
using Welririx.UI.Core;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Utility;

namespace Welririx.Core.License.Audit
{
	public class LookupLicensesApplet : SearchApplet
	{
		private const string _ASSOCIATED_PAGE = "/LookupLicenses.ascx";
		private const string _LICENSE_MONIKER = "Welririx.Core.License.PurchasedLicense";
		private const string _LICENSE_BUSINESS_OBJECT_NAME = "PurchasedLicense";
		private const string _SEARCHBY_LICENSE_PRODUCTFAMILY = "Core.License";
		private const string _SEARCHBY_LICENSETYPE = "PurchasedLicense.LicenseType";
		private const string _SEARCHBY_LICENSENAME = "PurchasedLicense.LicenseName";
		private const string _LICENSE_EDITBOX_ID = "searchLicenseEditBox";
		
		/// <summary>
		/// Stays false until the public PerformSearch first runs, and nothing here resets it to
		/// false.
		/// </summary>
		private bool _isNoInitialSearchValue;

		public override Result InitView()
		{
			return base.InitView(true, true, this.PagePath + _ASSOCIATED_PAGE);
		}

		public Result InitView(string searchLicenseValue)
		{
			// If the component is not an IPurchasedLicense, nothing is registered and the initial
			// search has no name filter.
			IPurchasedLicense license = this.NewComponent(_LICENSE_MONIKER) as IPurchasedLicense;
			
			if (license != null)
			{
				license.LicenseName = searchLicenseValue;
				this.CompList.Add(license, _LICENSE_BUSINESS_OBJECT_NAME);
			}

			return base.InitView(true, true, this.PagePath + _ASSOCIATED_PAGE);
		}

		protected override Result InitialLoad()
		{
			return base.InitialLoad();
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			if(result.IsSuccess)
			{
				this.CompList.Add(_LICENSE_MONIKER, _LICENSE_BUSINESS_OBJECT_NAME);
			}

			return result;
		}

		public override Result PerformSearch()
		{
			// Setting this before calling the overload makes it keep the conditions built here
			// rather than the registered license's name.
			_isNoInitialSearchValue = true;

			DBOperativeCollection wheres = new DBOperativeCollection();

			wheres.Add(new IDOperativeByCommonID(_SEARCHBY_LICENSE_PRODUCTFAMILY,
			                                     _SEARCHBY_LICENSETYPE,
			                                     ComparisonOperator.NotEqual,
			                                     "Client"));

			object licenseValue = this.GetControlValueContaining(_LICENSE_EDITBOX_ID);

			if (licenseValue != null)
			{
				string licenseFilterValue = licenseValue.ToString();

				// A trailing % turns the text into a prefix match, so "Ent" becomes "Ent%".
				if (!licenseFilterValue.EndsWith("%"))
				{
					licenseFilterValue += "%";
				}

				if (!string.IsNullOrEmpty(licenseFilterValue))
				{
					wheres.Add(new IDOperativeByCommonID(_SEARCHBY_LICENSE_PRODUCTFAMILY,
					                                     _SEARCHBY_LICENSENAME,
					                                     ComparisonOperator.Like,
					                                     licenseFilterValue));
				}
			}

			return this.PerformSearch(wheres, true);
		}

		protected override Result PerformSearch(DBOperativeCollection wheres, bool substitute)
		{
			Result result = Result.Success;

			// Still false means the overload was reached without the public PerformSearch first,
			// as on an initial search, so the incoming conditions are replaced.
			if (!_isNoInitialSearchValue)
			{
				wheres = new DBOperativeCollection();
				IPurchasedLicense license = this.CompList.GetByID(_LICENSE_BUSINESS_OBJECT_NAME) as IPurchasedLicense;
				if (license != null && !string.IsNullOrEmpty(license.LicenseName))
				{
					wheres.Add(new IDOperativeByCommonID(_SEARCHBY_LICENSE_PRODUCTFAMILY,
					                                     _SEARCHBY_LICENSENAME,
					                                     ComparisonOperator.Like,
					                                     license.LicenseName));

					// With "Pro%" passed from AuditUsersApplet, the filter matches names starting
					// with "Pro" and the box shows "Pro".
					result += this.SetControlValue(_LICENSE_EDITBOX_ID, license.LicenseName.Replace("%", ""));
				}
			}

			// Added on both paths, so the "Client" exclusion applies to every search.
			wheres.Add(new IDOperativeByCommonID(_SEARCHBY_LICENSE_PRODUCTFAMILY,
			                                     _SEARCHBY_LICENSETYPE,
			                                     ComparisonOperator.NotEqual,
			                                     "Client"));

			result += base.PerformSearch(wheres, substitute);
			return result;
		}
	}
}
