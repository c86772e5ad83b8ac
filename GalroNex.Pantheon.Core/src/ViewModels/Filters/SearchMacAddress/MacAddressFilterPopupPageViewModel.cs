/*
 * Backs the MAC address filter popup: a validated text value, prefilled from the folder's selector
 * on initialization, gates the complete command and becomes a MacAddressFilterAction keyed by the
 * folder. The regex comes from the remote UI configuration, and a separate command opens a help
 * page in the browser.
 */
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress
{
    public class MacAddressFilterPopupPageViewModel : BaseFilterPopupViewModel
    {
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly IBrowser _browser;

        public MacAddressFilterPopupPageViewModel(IBaseService baseService,
            IUiConfigurationRemoteService uiConfigurationRemoteService, IBrowser browser) : base(
            baseService)
        {
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _browser = browser;
            OpenMacAddressTooltipUrlCommand = new CustomAsyncCommand(OpenHelpMacAddressUrlAsync);
            // AddValidations creates MacAddress, so it must run before the ValueChanged
            // subscription below; swapping them would dereference a null property.
            AddValidations();
            MacAddress.ValueChanged += OnMacAddressValueChanged;
        }

        private Validatable<string> _macAddress;

        public Validatable<string> MacAddress
        {
            get { return _macAddress; }
            set { SetProperty(ref _macAddress, value); }
        }

        public IAsyncCommand OpenMacAddressTooltipUrlCommand { get; }

        /// <summary>
        /// Completion is allowed only while the entered value matches the configured regex.
        /// </summary>
        protected override bool CanExecuteCompleteCommand => MacAddress.IsValid;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // Prefilling happens only when both the folder and the state were passed; otherwise
            // the field keeps its initial value.
            if (navigationParameters.TryGetValue(NavigationKeys.FilterFolder,
                    out MacAddressFilterFolder filterFolder) &&
                navigationParameters.TryGetValue(NavigationKeys.FilterState, out FilterState filterState))
            {
                MacAddress.Value = filterFolder.MacAdressSelector(filterState);
            }
        }


        public override void Destroy()
        {
            base.Destroy();
            // Detaches the handler added in the constructor so the view model no longer reacts to
            // value changes.
            MacAddress.ValueChanged -= OnMacAddressValueChanged;
        }
        
        protected override FilterAction GetFilterAction()
        {
            return new MacAddressFilterAction
            {
                MacAddress = MacAddress.Value, Key = _folderKey
            };
        }
        
        /// <summary>
        /// Re-evaluates CanExecuteCompleteCommand after each edit, so the complete button follows
        /// the validation state.
        /// </summary>
        private void OnMacAddressValueChanged(object sender, EventArgs e)
        {
            CompleteCommand.RaiseCanExecuteChanged();
        }

        private async Task OpenHelpMacAddressUrlAsync()
        {
            await _browser.OpenAsync(UrlConstants.MacAddressHelpUrl);
        }



        private void AddValidations()
        {
            MacAddress = new Validatable<string>();
            // The pattern is read once here, at construction, from the current UI configuration.
            MacAddress.AddRule(new RegExValidationRule<string>(_uiConfigurationRemoteService.UiConfiguration.MacAddressRegex)
            {
                ValidationMessage = Translator[Translations.SearchMacAddressFilterPopupVmMacAddressValidationMessage]
            });
        }
    }
}
