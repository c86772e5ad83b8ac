using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    /// <summary>
    ///     A Modal view that provides a visual representation of delivery method and billing frequency options.
    /// </summary>
    /// <seealso cref="BasePopupViewModel" />
    public sealed class InvoicePreferencesTooltipPageViewModel : BasePopupViewModel
    {
        private bool _isDeliveryMethodVisible;

        private bool _isBillingFrequencyVisible;

        /// <summary>Initializes a new instance of the <see cref="InvoicePreferencesTooltipPageViewModel"></see> class.</summary>
        /// <param name="baseService">
        ///     The base service, a wrapper over internal services e.g. logger, analytics, dialog service,
        ///     translator, EventAggregator and message dialog service.
        /// </param>
        public InvoicePreferencesTooltipPageViewModel(Common.Abstractions.IBaseService baseService) : base(baseService)
        {
        }

        /// <summary>
        /// SetProperty raises change notification only when the value actually changes.
        /// </summary>
        public bool IsDeliveryMethodVisible
        {
            get => _isDeliveryMethodVisible;
            set => SetProperty(ref _isDeliveryMethodVisible, value);
        }

        public bool IsBillingFrequencyVisible
        {
            get => _isBillingFrequencyVisible;
            set => SetProperty(ref _isBillingFrequencyVisible, value);
        }

        /// <inheritdoc />
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The base class is initialized before the flags are read, so the flags set below are
            // not reset by base initialization.
            await base.InitializeAwareAsync(navigationParameters);

            // A missing title leaves the inherited Title as it was; a present one is upper-cased
            // with the translator's culture, not the device culture.
            if (navigationParameters.TryGetValue(Keys.Title, out string titleData))
            {
                Title = titleData.ToUpper(Translator.CurrentCultureInfo);
            }

            // TryGetValue with bool only matches a value of that type, so a missing or differently
            // typed flag leaves the section hidden, because the flag defaults to false.
            if (navigationParameters.TryGetValue(Keys.IsBillingFrequencyVisible, out bool isBillingFrequencyVisible))
            {
                IsBillingFrequencyVisible = isBillingFrequencyVisible;
            }

            if (navigationParameters.TryGetValue(Keys.IsDeliveryMethodVisible, out bool isDeliveryMethodVisible))
            {
                IsDeliveryMethodVisible = isDeliveryMethodVisible;
            }
        }
    }
}
