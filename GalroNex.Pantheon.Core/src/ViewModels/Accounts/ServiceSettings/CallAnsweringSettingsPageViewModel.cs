/*
 * Shows and edits the call-answering contact configurations of one user's call-answering
 * configurations. On navigation it takes the user id and name from the parameters and loads every
 * configuration for that user from the remote service. It gives a numbered label to any
 * configuration without a DDI number, keeps or picks the current configuration, and fills Items
 * with its contacts sorted by name, each with its own menu. A picker switches the current
 * configuration. Other commands open edit, report and contacts pages with the current
 * configuration, and deleting a contact sends an updated copy of the configuration to the service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using IAsyncCommand = Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Items holds the contact configurations of CurrentCcaConfiguration only, and is rebuilt
    /// whenever the current configuration is loaded or picked.
    /// </summary>
    public sealed class CallAnsweringSettingsPageViewModel : BaseListViewModel<CcaContactConfiguration>
    {
        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;
        /// <summary>
        /// Every configuration loaded for _userId. It is replaced as a whole on reload, and single
        /// entries are swapped after a contact is deleted.
        /// </summary>
        private IList<CcaConfiguration> _accountSettings;
        private int _userId;
        private CcaConfiguration _currentCcaConfiguration;
        /// <summary>
        /// The user name from navigation, used as the first argument of the page title.
        /// </summary>
        private string _title;

        public IAsyncCommand SelectPhoneNumberCommand { get; }
        public IAsyncCommand EditDetailsCommand { get; }
        public IAsyncCommand OpenCallAnsweringReportCommand { get; }
        public IAsyncCommand OpenContactsSettingsCommand { get; }

        /// <summary>
        /// True only when more than one configuration is loaded. It is raised again whenever
        /// CurrentCcaConfiguration changes, because LoadData replaces _accountSettings just before
        /// it sets the current configuration.
        /// </summary>
        public bool CanChangePhoneNumber => _accountSettings != null && _accountSettings.Count > 1;
        public CcaConfiguration CurrentCcaConfiguration
        {
            get => _currentCcaConfiguration;
            set
            {
                if (SetProperty(ref _currentCcaConfiguration, value))
                    OnPropertyChanged(nameof(CanChangePhoneNumber));
            }
        }

        public CallAnsweringSettingsPageViewModel(IBaseService baseService, IServiceSettingsRemoteService serviceSettingsRemoteService) : base(baseService, null)
        {
            _serviceSettingsRemoteService = serviceSettingsRemoteService;
            _accountSettings = new List<CcaConfiguration>();

            // The picker command is only enabled through CanChangePhoneNumber, so a user with a
            // single configuration cannot open it.
            SelectPhoneNumberCommand = new CustomAsyncCommand(SelectPhoneNumberCommandHandlerAsync, () => CanChangePhoneNumber);
            EditDetailsCommand = new CustomAsyncCommand(EditDetailsCommandHandlerAsync);
            OpenCallAnsweringReportCommand = new CustomAsyncCommand(OpenCallAnsweringReportCommandHandlerAsync);
            OpenContactsSettingsCommand = new CustomAsyncCommand(OpenContactsSettingsCommandHandlerAsync);
        }
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Values missing from the parameters leave the previous user id and name in place, so
            // returning to the page keeps its user.
            if (navigationParameters.TryGetValue(Parameters.Account.UserId, out int userId)) _userId = userId;
            if (navigationParameters.TryGetValue(Parameters.Account.UserName, out string userName)) _title = userName;
            // Data reloads on any forward navigation, and on back navigation only when UpdateList
            // is present. It never reloads while _userId is zero or negative.
            if ((navigationParameters.NavigationMode != NavigationMode.Back || navigationParameters.ContainsKey(Parameters.Common.UpdateList)) && _userId > 0)
                await LoadData(cancellationToken);
        }
        private async Task LoadData(CancellationToken cancellationToken = default)
        {
            ShowLoader();

            var getAccountSettingsResponse =
                await ProcessRequest(() => _serviceSettingsRemoteService.GetCcaConfigurations(_userId, cancellationToken));

            // A failed or empty response leaves the previous configurations, current selection and
            // Items unchanged, but the title is still set and the loader hidden.
            if (getAccountSettingsResponse.IsSuccessful && getAccountSettingsResponse.Data?.Any() == true)
            {
                var phoneNumberLabel = Translator[TranslationConstants.DisplayedPhoneNumber];
                var index = 1;

                // Only configurations missing a DDI number advance the counter. For numbers "",
                // "555" and null, the first and third get the label with "index" set to 1 and 2,
                // and both are marked as not having an active DDI number.
                getAccountSettingsResponse.Data.ForEach(_ =>
                {
                    if (string.IsNullOrEmpty(_.DdiNumber))
                    {
                        _.DdiNumber = phoneNumberLabel.Interpolate(new Dictionary<string, string>()
                        {
                            [nameof(index)] = index.ToString()
                        });
                        _.IsActiveDdiNumber = false;
                        index++;
                    }
                });

                _accountSettings = getAccountSettingsResponse.Data.ToList();

                // After a reload, the previously selected configuration is found again by Id. If
                // it is gone, or nothing was selected, the first configuration is used.
                CurrentCcaConfiguration = CurrentCcaConfiguration != null
                    ? _accountSettings.FirstOrDefault(_ => _.Id == CurrentCcaConfiguration.Id) ?? _accountSettings.FirstOrDefault()
                    : _accountSettings.FirstOrDefault();
                // Menu items are attached before the contacts go into Items, so every row already
                // has its Edit and, when allowed, Delete actions. Rows are sorted by
                // PersonalName.ToString().
                if (!CurrentCcaConfiguration.CcaContactConfigurations.IsNullOrEmpty())
                {
                    AssignMenuItemsForContactItems(CurrentCcaConfiguration.CcaContactConfigurations);
                    Items.ReplaceRange(CurrentCcaConfiguration.CcaContactConfigurations.OrderBy(section => section.PersonalName.ToString()).ToList());
                }
                else
                {
                    // With no contacts the collection object is replaced rather than cleared,
                    // which is why the Items change is raised explicitly afterwards.
                    Items = new ObservableRangeCollection<CcaContactConfiguration>();
                }
                OnPropertyChanged(nameof(Items));
            }

            SetTitle();
            HideLoader();
        }

        private void SetTitle()
        {
            // Before any configuration is loaded, the title is just the user name.
            if (CurrentCcaConfiguration == null)
            {
                Title = _title;

                return;
            }

            var premiumServicePlantValue = CurrentCcaConfiguration.IsPremiumServicePlan
                ? Translator[TranslationConstants.Premium]
                : Translator[TranslationConstants.Basic];

            // A ProductTypeId that maps to a defined ProductType uses the three-argument title
            // (name, translated product description, plan). Any other value uses the two-argument
            // title (name, plan). Both are upper-cased in the translator's culture.
            if (Enum.IsDefined(typeof(ProductType), CurrentCcaConfiguration.ProductTypeId))
                Title = string.Format(CultureInfo.CurrentCulture,
                    Translator[TranslationConstants.CallAnsweringSettingsForTitle],
                    _title, Translator[((ProductType) CurrentCcaConfiguration.ProductTypeId).GetDescription()], premiumServicePlantValue).ToUpper(Translator.CurrentCultureInfo);
            else
                Title = string.Format(CultureInfo.CurrentCulture,
                    Translator[TranslationConstants.CallAnsweringSettingsTitle],
                    _title, premiumServicePlantValue).ToUpper(Translator.CurrentCultureInfo);
        }

        /// <summary>
        /// The picker's item source wraps the already-loaded configurations in a completed
        /// response, without calling the service.
        /// </summary>
        private async Task<ResponseData<IEnumerable>> ProductTypesFactory() => await Task.FromResult(new ResponseData<IEnumerable>(_accountSettings));
        /// <summary>
        /// The picker lists configurations by DdiNumber, which may be the numbered labels set in
        /// LoadData. It marks the current configuration as selected by Id, not by reference.
        /// </summary>
        private async Task SelectPhoneNumberCommandHandlerAsync()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = ProductTypesFactory,
                TitleSelector = _ => ((CcaConfiguration) _).DdiNumber,
                SelectedItems = new List<CcaConfiguration> {CurrentCcaConfiguration},
                CheckIsSelectedFunc = _ => _ is CcaConfiguration configuration && configuration.Id == CurrentCcaConfiguration.Id,
                DataSelectionConfirmed = new Command<CcaConfiguration>(_ =>
                {
                    // On confirmation, Items is rebuilt the same way LoadData does, but without
                    // going back to the service.
                    CurrentCcaConfiguration = _;
                    if (!CurrentCcaConfiguration.CcaContactConfigurations.IsNullOrEmpty())
                    {
                        AssignMenuItemsForContactItems(CurrentCcaConfiguration.CcaContactConfigurations);
                        Items.ReplaceRange(CurrentCcaConfiguration.CcaContactConfigurations.OrderBy(section => section.PersonalName.ToString()).ToList());
                    }
                    else
                    {
                        Items = new ObservableRangeCollection<CcaContactConfiguration>();
                    }
                    OnPropertyChanged(nameof(Items));
                })
            };

            var navigationParameters = new NavigationParameters
            {
                {NavigationParameterKeys.SelectionPickerPage.SelectionPickerParametersKeys, pickerParameters},
                {Parameters.Title.ScreenTitle, Translator[TranslationConstants.PhoneNumbers]}
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }
        /// <summary>
        /// The current configuration object itself is passed on, so the edit page receives the same
        /// instance this page shows.
        /// </summary>
        private async Task EditDetailsCommandHandlerAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                [Parameters.Account.CurrentCcaConfiguration] = CurrentCcaConfiguration
            };

            await NavigationService.NavigateAsync<EditCASettingsDetailsPageViewModel>(navigationParameters);
        }
        /// <summary>
        /// The report page gets every loaded configuration, the current one under the key
        /// nameof(CurrentCcaConfiguration), and the user id.
        /// </summary>
        private async Task OpenCallAnsweringReportCommandHandlerAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                [Parameters.Account.AccountSettings] = _accountSettings,
                [nameof(CurrentCcaConfiguration)] = CurrentCcaConfiguration,
                [Parameters.Account.UserId] = _userId
            };

            await NavigationService.NavigateAsync<CallAnsweringReportPageViewModel>(navigationParameters);
        }
        private async Task OpenContactsSettingsCommandHandlerAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                [Parameters.Account.CurrentCcaConfiguration] = CurrentCcaConfiguration,
                [Parameters.Account.UserId] = _userId
            };

            await NavigationService.NavigateAsync<ContactsSettingsPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Each contact gets an Edit action. Delete is added only when the collection holds more
        /// than one contact, so the last remaining contact cannot be deleted from its menu. The
        /// actions receive the row as an object and cast it back with as.
        /// </summary>
        private void AssignMenuItemsForContactItems(IEnumerable<CcaContactConfiguration> contactConfigurations)
        {
            foreach (var accountContactConfiguration in contactConfigurations)
            {
                accountContactConfiguration.MenuItems = new List<ActionMenuItem>
                {
                    new ActionMenuItem
                    {
                        Command = new Action<object>(_ => EditContactCommandHandlerAsync(_ as CcaContactConfiguration).FireAndForgetSafeAsync()),
                        Title = Translator[TranslationConstants.ButtonEdit]
                    }
                };

                // Count() is evaluated again for every contact. It is always the full collection
                // size, so all rows get the same set of actions.
                if (contactConfigurations.Count() > 1)
                {
                    accountContactConfiguration.MenuItems.Add(new ActionMenuItem
                    {
                        Command = new Action<object>(_ => DeleteContactCommandHandler(_ as CcaContactConfiguration).FireAndForgetSafeAsync()),
                        Title = Translator[TranslationConstants.ButtonDelete]
                    });
                }
            }
        }
        /// <summary>
        /// Only the contact's Id is passed, together with the configuration that contains it.
        /// </summary>
        private async Task EditContactCommandHandlerAsync(CcaContactConfiguration ccaContactConfiguration)
        {
            var navigationParameters = new NavigationParameters
            {
                [Parameters.Account.CurrentCcaConfiguration] = CurrentCcaConfiguration,
                [Parameters.Account.ContactConfigurationId] = ccaContactConfiguration.Id
            };

            await NavigationService.NavigateAsync<EditContactDetailsPageViewModel>(navigationParameters);
        }
        /// <summary>
        /// Nothing is changed unless the user confirms the popup.
        /// </summary>
        private async Task DeleteContactCommandHandler(CcaContactConfiguration ccaContactConfiguration)
        {
            var popupParameters = new NavigationParameters
            {
                [Parameters.Title.ScreenTitle] = Translator[TranslationConstants.ButtonDelete],
                [NavigationParameterKeys.Confirmation.HeaderText] = Translator[TranslationConstants.CallAnsweringSettingsContactModalDeleteContactConfirmationTitle],
                [NavigationParameterKeys.Confirmation.MessageText] = Translator[TranslationConstants.CallAnsweringSettingsContactModalDeleteContactConfirmationMessage],
                [NavigationParameterKeys.Confirmation.CancelButtonText] = Translator[TranslationConstants.ButtonCancel],
                [NavigationParameterKeys.Confirmation.ConfirmButtonText] = Translator[TranslationConstants.ButtonRemove]
            };

            var shouldDeleteContact = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParameters);
            if (shouldDeleteContact)
            {
                ShowLoader();

                // The contact is removed from the result of Clone, and the update is sent with
                // that configuration. CurrentCcaConfiguration is only replaced by it after the
                // service reports success.
                var updatedCcaConfiguration = CurrentCcaConfiguration.Clone();
                updatedCcaConfiguration.CcaContactConfigurations.Remove(_ => _.Id == ccaContactConfiguration.Id);

                var updateAccountSettingsResponse = await ProcessRequest(() =>
                    _serviceSettingsRemoteService.UpdateCcaConfiguration(updatedCcaConfiguration));

                if (updateAccountSettingsResponse.IsSuccessful)
                {
                    // The local list, the current configuration and Items are only updated when
                    // SingleUpdate reports that a configuration with the same Id was replaced in
                    // _accountSettings.
                    if (_accountSettings.SingleUpdate(_ => _.Id == updatedCcaConfiguration.Id, updatedCcaConfiguration))
                    {
                        CurrentCcaConfiguration = updatedCcaConfiguration;
                        Items.Remove(_ => _.Id == ccaContactConfiguration.Id);
                        // When two contacts become one, the menus are rebuilt so the remaining
                        // contact loses its Delete action. For example, with 3 contacts left to 2,
                        // both keep Delete.
                        if (Items.Count == 1) AssignMenuItemsForContactItems(Items);
                        ToastService.Success(null, Translator[TranslationConstants.CallAnsweringSettingsDeleteContactSuccess]);
                    }
                }

                // The loader is hidden after a confirmed delete whether the update succeeded or
                // not.
                HideLoader(false);
            }
        }
    }
}
