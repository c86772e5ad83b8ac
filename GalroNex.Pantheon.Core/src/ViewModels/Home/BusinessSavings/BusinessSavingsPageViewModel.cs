/*
 * Hosts the business savings page, which holds two child view models: discounts and the tech
 * savings program. The constructor decides access once from a user context flag; without access
 * the children are never attached and stay null. On forward navigation the page fetches savings
 * data remotely, adds it to the navigation parameters and hands those same parameters to each
 * child in turn. This is how the children receive their data. Destroy tears the children down
 * before the base.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Managers;
using Xamarin.Essentials;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings
{
	public class BusinessSavingsPageViewModel : BaseViewModel
	{
		readonly IBenefitsRemoteService _benefitsRemoteService;
		private AccessToDiscountsViewModel _accessToDiscountsViewModel;
		private TechSavingsProgramViewModel _techSavingsProgramViewModel;
		private int _selectedIndex;

		public AccessToDiscountsViewModel AccessToDiscountsViewModel
		{
			get => _accessToDiscountsViewModel;
			set => SetProperty(ref _accessToDiscountsViewModel, value);
		}
		public TechSavingsProgramViewModel TechSavingsProgramViewModel
		{
			get => _techSavingsProgramViewModel;
			set => SetProperty(ref _techSavingsProgramViewModel, value);
		}

		public int SelectedIndex
		{
			get => _selectedIndex;
			set => SetProperty(ref _selectedIndex, value);
		}

		public BusinessSavingsPageViewModel(IBaseService baseService, IBenefitsRemoteService benefitsRemoteService,
										AccessToDiscountsViewModel accessToDiscountsViewModel,
										TechSavingsProgramViewModel techSavingsProgramViewModel ) : base(baseService)
		{
			HasBottomNavigationBar = false;
			_benefitsRemoteService = benefitsRemoteService;

			// If the flag is absent, TryGetValue leaves canAccess false, so NoAccess becomes true.
			UserContext.ContextOptions.TryGetValue(ZionFeatureRoles.CanAccessBusinessSavingsArea, out bool canAccess);
			NoAccess = !canAccess;
			SelectedIndex = 0;
			if (!NoAccess)
			{
				// Each child gets a link back to this page before it is exposed through the bound
				// properties.
				accessToDiscountsViewModel.ParentViewModel = this;
				techSavingsProgramViewModel.ParentViewModel = this;
				AccessToDiscountsViewModel = accessToDiscountsViewModel;
				TechSavingsProgramViewModel = techSavingsProgramViewModel;
			}
		}

		public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
		{
			await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
			// Coming back via Back skips the reload and keeps the data already shown. The NoAccess
			// exit also keeps the null children from being called below.
			if (NoAccess || navigationParameters.NavigationMode == NavigationMode.Back)
				return;
			IsLoading = true;

			var businessSavingsResponse =
				await ProcessRequest<GalroNex.Pantheon.Models.Models.Benefits.BusinessSavings>(() => _benefitsRemoteService.GetBusinessSavings(false, cancellationToken));


			// On a failed response or null data the children are not notified and keep their
			// earlier state, but IsLoading is still cleared.
			if (businessSavingsResponse.IsSuccessful && businessSavingsResponse.Data != null)
			{
				// Stored under the BusinessSavings key that AccessToDiscountsViewModel looks up.
				// The discounts child runs before the tech savings child.
				navigationParameters.Add(NavigationParameterKeys.BusinessSavings, businessSavingsResponse.Data);
				await AccessToDiscountsViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
				await TechSavingsProgramViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
				
			}
			
			IsLoading = false;
		}

		public override void Destroy()
		{
			// The null-conditional calls cover the case where access was denied and the children
			// were never assigned.
			AccessToDiscountsViewModel?.Destroy();
			TechSavingsProgramViewModel?.Destroy();

			base.Destroy();
		}
	}
}
