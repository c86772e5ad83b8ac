/*
 * Shows a list of discount vendors and opens either the general discounts link or a chosen
 * vendor's link in the browser. Each open logs an analytics event first. The parent page passes
 * the loaded savings data in through navigation parameters. OnNavigatedToAsync copies the
 * discounts URL and the vendor list into the fields that the two commands later read, so it has to
 * run before either command executes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Models.Models.Booking;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Xaml;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Models.Models.Benefits;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings
{
	public class AccessToDiscountsViewModel : BaseViewModel
	{
		#region Properties

		readonly IBrowser _browser;
		private string _discountsUrl;
		public IAsyncCommand EstimateSavingsCommand { get; }
		public IAsyncCommand<Vendor> OpenPartnerCommand { get; }

		private const string VendorDealsUrl = "VendorDeals";
		private ObservableCollection<Vendor> _vendors;

		public ObservableCollection<Vendor> Vendors
		{
			get => _vendors;
			set => SetProperty(ref _vendors, value);
		}
		#endregion
		#region Constructor

		public AccessToDiscountsViewModel(IBaseService baseService, IBrowser browser) : base(baseService)
		{
			_browser = browser;
			// The can-execute check returns false while IsBusy is set, so taps made while work is
			// running are refused.
			EstimateSavingsCommand = new CustomAsyncCommand(ExecuteEstimateSavings, (obj) => !IsBusy);
			// The vendor command is enabled only for a Vendor argument that has a non-null Url
			// while the model is not busy. A null or other-typed parameter disables it.
			OpenPartnerCommand = new CustomAsyncCommand<Vendor>(ExecuteOpenPartner, (obj) =>
			 {
				 if (obj is Vendor vendor && vendor.Url != null && !IsBusy)
					 return true;
				 return false;
			 });

		}

		#endregion
		#region Public Methods

		public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters , CancellationToken cancellationToken)
		{
			await base.OnNavigatedToAsync(navigationParameters,cancellationToken);
			// When the key is missing or Discounts is null, nothing changes and the earlier URL
			// and vendor list stay in place.
			if (navigationParameters.TryGetValue(NavigationParameterKeys.BusinessSavings, out GalroNex.Pantheon.Models.Models.Benefits.BusinessSavings businessSavings) && businessSavings?.Discounts is not null)
			{
				_discountsUrl = businessSavings.Discounts.Url;
				if (businessSavings.Discounts.Vendors is not null)
				{
					// A new ObservableCollection is assigned through the property setter, so the
					// bound list gets a change notification for the whole set.
					Vendors = new(businessSavings.Discounts.Vendors);
				}
			}
		}

		#endregion

		#region Private Methods
		async Task ExecuteEstimateSavings()
		{
			// The event records the current user's country, home location and customer type before
			// the browser opens.
			AnalyticsService.BusinessSavingsDealsAndSavings(UserContext.CountryIsoCode, UserContext.HomeLocation, UserContext.CustomerTypeId, NavigationParameterKeys.BusinessSavings);
			await _browser.OpenAsync(_discountsUrl);
		}

		private async Task ExecuteOpenPartner(Vendor vendor)
		{
			// Logs the chosen vendor's logo, discount and name along with the same user context
			// fields.
			AnalyticsService.BusinessSavingsVendorDiscount(UserContext.CountryIsoCode, UserContext.HomeLocation, UserContext.CustomerTypeId, vendor.Logo, vendor.Discount, vendor.Name);
			await _browser.OpenAsync(vendor.Url);
		}

		#endregion
	}
}
