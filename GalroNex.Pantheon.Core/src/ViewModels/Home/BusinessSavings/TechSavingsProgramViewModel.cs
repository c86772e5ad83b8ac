/*
 * Presents a business tech savings program that arrives through navigation, reading the program's
 * link, partner logo and vendor list from the navigation parameters on arrival. The estimate
 * command opens the program link in the browser. The partner command opens a chosen vendor's link.
 * Each logs an analytics event before opening. The estimate command stays disabled until a link
 * has been stored, so the navigation step has to run before it can execute.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings
{
	public class TechSavingsProgramViewModel : BaseViewModel
	{
		#region Private Members
		/// <summary>
		/// Passed as the page label argument of the analytics call; it is never opened in the
		/// browser.
		/// </summary>
		private const string VendorTechDealsPageUrl = "VendorTechDeals";
		private readonly IBrowser _browser;
		/// <summary>
		/// Set only from navigation parameters. While it is null or empty, the estimate command
		/// cannot execute.
		/// </summary>
		private string _techSavingsUrl;
		private string _analyticsPartnerLogo;
		private ObservableCollection<Models.Models.Benefits.Vendor> _vendors;
		#endregion

		#region Constructors
		public TechSavingsProgramViewModel(IBaseService baseService, IBrowser browser) : base(baseService)
		{
			_browser = browser;
			EstimateSavingsCommand = new CustomAsyncCommand(ArrangeEstimateSavings, CanArrangeEstimateSavings, allowsMultipleExecutions: false);
			// Can-execute is false for any argument that is not a Vendor, for a vendor whose Url
			// is null, and while IsBusy is set.
			OpenPartnerCommand = new CustomAsyncCommand<Models.Models.Benefits.Vendor>(OpenVendorPopup,
				vendor =>
					!(vendor is Models.Models.Benefits.Vendor vendorModel) ? false : vendorModel.Url != null && !IsBusy,
				allowsMultipleExecutions: false);
		}
		#endregion

		#region Commands
		public IAsyncCommand EstimateSavingsCommand { get; }

		public IAsyncCommand<Models.Models.Benefits.Vendor> OpenPartnerCommand { get; }
        #endregion

        #region Properties
        public string AnalyticsPartnerLogo
        {
            get => _analyticsPartnerLogo;
            set => SetProperty(ref _analyticsPartnerLogo, value);
        }

        public ObservableCollection<Models.Models.Benefits.Vendor> Providers
		{
			get => _vendors;
			set => SetProperty(ref _vendors, value);
		}
        #endregion

        #region Lifecycle Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
           await base.OnNavigatedToAsync(navigationParameters, cancellationToken);


            // If the key is missing or the deal has no tech savings program, none of the state
            // below changes.
            if (navigationParameters.TryGetValue(Constants.NavKeys.businessDeals, out Models.Models.Benefits.BusinessSavings userSavingsDeal) && userSavingsDeal?.TechSavingsProgram != null)
            {
               
                _techSavingsUrl = userSavingsDeal.TechSavingsProgram.Url;
                // Needed because the can-execute result depends on _techSavingsUrl, which was just
                // assigned. Without this call, bound controls keep their earlier disabled state.
                EstimateSavingsCommand.RaiseCanExecuteChanged();
                AnalyticsPartnerLogo = userSavingsDeal.TechSavingsProgram.PartnerLogo;
                // When Vendors is null, Providers keeps whatever value it already had, which may
                // itself be null.
                if (userSavingsDeal.TechSavingsProgram.Vendors != null)
                {
                    Providers = new ObservableCollection<Models.Models.Benefits.Vendor>(userSavingsDeal.TechSavingsProgram.Vendors);
                }
            }
        }
        #endregion

        #region Command Actions and Helpers
        private async Task ArrangeEstimateSavings()
        {
            // Repeats the can-execute check, so a direct call with no stored link returns without
            // logging analytics or opening anything.
            if (string.IsNullOrEmpty(_techSavingsUrl))
                return;

            AnalyticsService.BusinessSavingsDealsAndSavings(UserContext.CountryIsoCode, UserContext.HomeLocation,
                UserContext.CustomerTypeId, VendorTechDealsPageUrl);

            await _browser.OpenAsync(_techSavingsUrl);
        }

		private async Task OpenVendorPopup(Models.Models.Benefits.Vendor vendor)
        {
            AnalyticsService.BusinessSavingsVendorDiscount(UserContext.CountryIsoCode, UserContext.HomeLocation,
                UserContext.CustomerTypeId, vendor.Logo, vendor.Discount, vendor.Name);

            // A null Url is filtered out only by the command's can-execute, so this method itself
            // does no null check.
            await _browser.OpenAsync(vendor.Url);
		}

		/// <summary>
		/// For example, with IsBusy false and a stored link, this returns true. A link of ""
		/// returns false, exactly as null does.
		/// </summary>
		private bool CanArrangeEstimateSavings(object arg) => !IsBusy && !string.IsNullOrEmpty(_techSavingsUrl);
		#endregion
	}
}
