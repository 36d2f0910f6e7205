/*
 * Drives the user audit search page and lets a license name be picked through a child lookup. It
 * registers the User business object for the search once base defaults succeed. OnLicenseLookup
 * reads the license box and opens LookupLicensesApplet, passing the text with a trailing %
 * wildcard. When the child returns, OnLicenseLookupReturn loads the picked license by key and
 * writes its name back into the box, so the box always holds a name rather than a key.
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

namespace Welririx.Core.License.Audit
{
	public class AuditUsersApplet : SearchApplet
	{
		private const string _ASSOCIATED_PAGE = "/AuditUsers.ascx";
		private const string _USER_MONIKER = "Welririx.Core.License.Audit.User";
		private const string _USER_BUSINESS_OBJECT_NAME = "User";
		private const string _LICENSE_MONIKER = "Welririx.Core.License.PurchasedLicense";
		private const string _LICENSE_BUSINESS_OBJECT_NAME = "PurchasedLicense";
		private const string _SEARCHBYLICENSE_ID = "searchByLicense";
		private const string _SEARCHBY_LICENSENAME_PRODUCTFAMILY = "Core.License.Audit";
		private const string _SEARCHBY_LICENSENAME_PROPERTY_NAME = "User.Details.Licenses.LicenseName";
		private const string _LOOKUPLICENSE_APPLET_NAME = "Welririx.Core.License.Audit.LookupLicensesApplet";
		private const string _LOOKUPSUPERVISOR_APPLET_NAME = "Welririx.Resources.SupervisorPopupApplet";

		public override Result InitView()
		{
			return base.InitView(false, this.PagePath + _ASSOCIATED_PAGE);
		}

		protected override Result InitialLoad()
		{
			return base.InitialLoad();
		}

		/// <summary>
		/// Reading always yields true, whatever was assigned; the setter only forwards the value to
		/// the base property.
		/// </summary>
		protected override bool UseDistinctSelect
		{
			get
			{
				return true;
			}
			set
			{
				base.UseDistinctSelect = value;
			}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			if(result.IsSuccess)
			{
				// Registered under "User" only when base defaults succeeded; on failure the
				// failing result is returned and nothing is added.
				this.CompList.Add(_USER_MONIKER, _USER_BUSINESS_OBJECT_NAME);
			}

			return result;
		}

		public override Result PerformSearch()
		{
			return base.PerformSearch();
		}

		/// <summary>
		/// With "Pro" in the box the child is called with "Pro%", and "Pro%" is passed unchanged.
		/// With an empty or missing value the child opens with no filter argument.
		/// </summary>
		public Result OnLicenseLookup()
		{
			object licenseFilter = this.GetControlValueContaining(_SEARCHBYLICENSE_ID);

			if (licenseFilter != null)
			{
				string licenseFilterValue = licenseFilter.ToString();

				if (licenseFilterValue != null && licenseFilterValue.Length > 0)
				{

					if (!licenseFilterValue.EndsWith("%"))
					{
						licenseFilterValue += "%";
					}

					// LookupLicensesApplet has an InitView(string) overload that takes such a
					// value as the license name to search on; OnLicenseLookupReturn is the
					// callback.
					return this.CallChildApplet(_LOOKUPLICENSE_APPLET_NAME, new EventDelegate(OnLicenseLookupReturn), licenseFilterValue);
				}
			}

			return this.CallChildApplet(_LOOKUPLICENSE_APPLET_NAME, new EventDelegate(OnLicenseLookupReturn));
		}

		public Result OnLicenseLookupReturn(params object[] args)
		{
			Result result = Result.Success;

			// No arguments means nothing was picked: Success is returned and the box keeps its
			// text.
			if (args.Length > 0)
			{
				int licenseKey = 0;
				
				// Assumes args[0] is a GridState with a selected key; any other type throws here.
				// If the key does not parse, licenseKey stays 0 and LoadByKey runs with key 0.
				Int32.TryParse((args[0] as GridState).SelectedKey.ToString(), out licenseKey);
				
				IPurchasedLicense license = this.NewComponent(_LICENSE_MONIKER) as IPurchasedLicense;

				license.LicenseKey = licenseKey;

				// If the load fails, that result is returned and the box is left as it was.
				result = license.LoadByKey();

				if (result.IsSuccess)
				{
					// The name, not the key, goes into the box, so a later OnLicenseLookup filters
					// on that name.
					result = this.SetControlValueContaining(_SEARCHBYLICENSE_ID, license.LicenseName);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Returns Success without touching any state.
		/// </summary>
		public Result OnDetailLookupReturn()
		{
			return Result.Success;
		}
	}
}
