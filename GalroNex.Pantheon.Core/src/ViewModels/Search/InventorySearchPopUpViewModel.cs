using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Represents inventory search popup view-model.
    /// </summary>
    /// <seealso cref="GalroNex.Pantheon.Core.ViewModels.BaseSearchPopUpViewModel" />
    public sealed class InventorySearchPopUpViewModel : BaseSearchPopUpViewModel
    {
        /// <summary>
        /// The price
        /// </summary>
        private Price _price;

        /// <summary>
        /// The on availability selected callback
        /// </summary>
        private Func<Task> _onAvailabilitySelectedCallback;

        /// <summary>
        /// The on centre details selected callback
        /// </summary>
        private Func<Task> _onCentreDetailsSelectedCallback;

        #region Commands

        /// <summary>
        /// Gets or sets the availability selected command.
        /// </summary>
        /// <value>The availability selected command.</value>
        public ICommand AvailabilitySelectedCommand { get; set; }

        /// <summary>
        /// Gets or sets the view centre details command.
        /// </summary>
        /// <value>The view centre details command.</value>
        public ICommand ViewCentreDetailsCommand { get; set; }

        #endregion

        #region Property's

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        /// <value>The price.</value>
        public Price Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorySearchPopUpViewModel"/> class.
        /// </summary>
        /// <param name="baseService">The base service.</param>
        public InventorySearchPopUpViewModel(IBaseService baseService) : base(baseService)
        {
            // Starts as available with an empty price so bindings have values before the refresh
            // completes.
            CentreItemModel = new CentreItemModel
            {
                IsAvailable = true
            };
            Price = new Price();
            AvailabilitySelectedCommand = new CustomAsyncCommand(AvailabilitySelectedCommandExecuted);
            ViewCentreDetailsCommand = new CustomAsyncCommand(ViewCentreDetailsCommandExecuted);
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // A callback is stored only when the matching key holds a Func<Task>; otherwise the
            // field stays null and running that action's command would fail.
            if (navigationParameters.TryGetValue(NavigationConstants.NavigateToAvailabilityCallback, out Func<Task> availabilityCallback))
            {

                _onAvailabilitySelectedCallback = availabilityCallback;
            }

            if (navigationParameters.TryGetValue(NavigationConstants.NavigateToDetailsCallback, out Func<Task> viewCentreDetailsCallback))
            {
                _onCentreDetailsSelectedCallback = viewCentreDetailsCallback;
            }

            // Callbacks are captured before the base navigation runs, so they are in place before
            // any base loading work.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Gets the needed data (if any...)
        /// </summary>
        protected override async Task UpdateDataIfNeeded()
        {
            // The refresh delegate is optional; when it is absent the model and price set in the
            // constructor stay in place.
            if(UpdateDetailsInformationOnCentrePopUp is not null)
            {
                // take an updated copy from the search list
                CentreItemModel = await UpdateDetailsInformationOnCentrePopUp(CentreNumber);

                // The price comes from the refreshed copy, not the one set in the constructor, and
                // may be null; the null check below guards the formatting only.
                Price = CentreItemModel.Price;
                if (Price != null)
                {
                    // The formatted total is written onto the same Price object the centre model
                    // holds, so the centre model also carries the formatted value.
                    Price.TotalPriceFormatted = PriceTotalFormat(CentreItemModel);
                }
            }

            // The loading indicator is cleared even when no refresh delegate is set, so it never
            // stays on over the default data.
            IsShowDataLoading = false;
        }

        /// <summary>
        /// Availabilities the selected command executed.
        /// </summary>
        private async Task AvailabilitySelectedCommandExecuted()
        {
            // Close the popup
            await Dismiss();

            // Continue with the action
            await _onAvailabilitySelectedCallback();
        }

        /// <summary>
        /// Views the more details command executed.
        /// </summary>
        private async Task ViewCentreDetailsCommandExecuted()
        {
            // Close the popup
            await Dismiss();

            // Continue with the action
            await _onCentreDetailsSelectedCallback();
        }

        /// <summary>
        /// Prices the total format.
        /// </summary>
        /// <param name="centreItemModel">The centre item model.</param>
        /// <returns>System.String.</returns>
        private string PriceTotalFormat(CentreItemModel centreItemModel)
        {
            // Shown total is the tax-exclusive amount minus the total discount, e.g. 120.00 ex tax
            // with a 20.00 discount shows 100.00 in the price's currency. Callers only reach this
            // after checking Price is not null.
            var priceFormatted = (centreItemModel.Price.AmountExTax - centreItemModel.Price.TotalDiscount)
                .ToPriceFormat(centreItemModel.Price.Currency, Translator);

            return priceFormatted;
        }
    }
}
