/*
 * Lets the user edit one centre's invoice preferences and send the changes to the remote service.
 * On first navigation it loads the preference object, centre data and language list from the
 * navigation parameters, then fills the selected-value properties and the PO number rows from
 * them. Each picker command opens a single-selection picker page. The picker's confirm callback
 * writes the chosen value back here and sets CanExecuteSaveCommand, which serves as both the save
 * gate and the unsaved-changes flag. SaveAsync copies the selections into PreferencesToUpdate,
 * submits it, and on success navigates back with the updated object. CanNavigateFromAsync asks for
 * confirmation before a back navigation while that flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    /// <inheritdoc />
    public sealed class UpdateInvoicePreferencesViewModel : BaseViewModel
    {
        #region Fields
        private readonly IInvoicePreferencesRemoteService invoicePreferencesRemoteService;
        private readonly ITelemetryService telemetryService;
        private InvoicePreference preferencesToUpdate;
        private IEnumerable<Language> availableInvoiceLanguages;
        private string centreName;
        /// <summary>
        /// Set only from navigation parameters and never shown. It is kept so SaveAsync can pass it
        /// back alongside the updated preferences.
        /// </summary>
        private int centreId;
        private InvoiceOptionType<InvoiceFormat> selectedInvoiceFormat;
        private Language selectedInvoiceLanguage;
        private InvoiceOptionType<SplitInvoicingType> selectedInvoiceLayout;
        private int? selectedInvoiceFrequency;
        private InvoiceOptionType<InvoiceMethod> selectedDeliveryMethod;
        private bool canChangeDeliveryMethod;
        /// <summary>
        /// Backs CanExecuteSaveCommand. It is set to true by every confirmed picker choice and PO
        /// number edit, and to false only after a successful save.
        /// </summary>
        private bool canExecuteSaveCommand;
        /// <summary>
        /// True only while the leave confirmation popup is awaited, so that a second navigation
        /// request during that time is refused instead of opening another popup.
        /// </summary>
        private bool isLeaveConfirmationShown;

        #endregion
        #region Properties
        public bool CanExecuteSaveCommand { get => canExecuteSaveCommand; set => SetProperty(ref canExecuteSaveCommand, value); }

        public IAsyncCommand SaveCommand { get; }

        public ICommand PONumberChangedCommand { get; }

        public IAsyncCommand OpenTooltipCommand { get; }

        public IAsyncCommand SelectInvoiceFormatCommand { get; }

        public IAsyncCommand SelectInvoiceLanguageCommand { get; }

        public IAsyncCommand SelectInvoiceLayoutCommand { get; }

        public IAsyncCommand SelectInvoiceFrequencyCommand { get; }

        public IAsyncCommand SelectDeliveryMethodCommand { get; }

        public InvoiceOptionType<InvoiceFormat> SelectedInvoiceFormat { get => selectedInvoiceFormat; set => SetProperty(ref selectedInvoiceFormat, value); }

        public Language SelectedInvoiceLanguage { get => selectedInvoiceLanguage; set => SetProperty(ref selectedInvoiceLanguage, value); }

        public InvoiceOptionType<SplitInvoicingType> SelectedInvoiceLayout { get => selectedInvoiceLayout; set => SetProperty(ref selectedInvoiceLayout, value); }

        public int? SelectedInvoiceFrequency { get => selectedInvoiceFrequency; set => SetProperty(ref selectedInvoiceFrequency, value); }

        public InvoiceOptionType<InvoiceMethod> SelectedDeliveryMethod { get => selectedDeliveryMethod; set => SetProperty(ref selectedDeliveryMethod, value); }

        public bool CanChangeDeliveryMethod { get => canChangeDeliveryMethod; set => SetProperty(ref canChangeDeliveryMethod, value); }

        public InvoicePreference PreferencesToUpdate { get => preferencesToUpdate; set => SetProperty(ref preferencesToUpdate, value); }

        public IEnumerable<Language> AvailableInvoiceLanguages { get => availableInvoiceLanguages; set => SetProperty(ref availableInvoiceLanguages, value); }

        public string CentreName { get => centreName; set => SetProperty(ref centreName, value); }

		/// <summary>
		/// A plain auto-property without SetProperty, so each place that replaces the collection
		/// raises OnPropertyChanged for it explicitly. It holds one row per PO number group of the
		/// current layout.
		/// </summary>
		public ObservableCollection<InvoiceSplitPoNumber> ActivePoNumbers { get; set; }

        #endregion
        #region Constructor(s)

        public UpdateInvoicePreferencesViewModel(IBaseService baseService,
            IInvoicePreferencesRemoteService invoicePreferencesRemoteService,
            ITelemetryService telemetryService) : base(baseService)
        {
            this.invoicePreferencesRemoteService = invoicePreferencesRemoteService;
            this.telemetryService = telemetryService;

            // The picker commands only open a picker page; the value is applied later by the
            // matching On...Changed callback given to the picker.
            SelectInvoiceFormatCommand = new CustomAsyncCommand(SelectInvoiceFormatAsync);
            SelectInvoiceLanguageCommand = new CustomAsyncCommand(SelectInvoiceLanguageAsync);
            SelectInvoiceFrequencyCommand = new CustomAsyncCommand(SelectInvoiceFrequencyAsync);
            SelectDeliveryMethodCommand = new CustomAsyncCommand(SelectDeliveryMethodAsync);
            SelectInvoiceLayoutCommand = new CustomAsyncCommand(SelectInvoiceLayoutAsync);
            // Save is gated by CanExecuteSave, which reads the same dirty flag the leave
            // confirmation uses.
            SaveCommand = new CustomAsyncCommand(SaveAsync, CanExecuteSave);
            PONumberChangedCommand = new Command(OnPONumberChanged);
            OpenTooltipCommand = new CustomAsyncCommand(OpenTooltipAsync);
        }

        #endregion
        #region Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // A back navigation here means returning from a picker or popup opened by this page.
            // Returning early keeps the loaded state and any unsaved choices instead of reloading
            // them from the parameters.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            try
            {
                ShowLoader(false);

                // Both the preference object and the centre id are required. If either is missing
                // the method returns, the view stays unpopulated, and the finally block still
                // hides the loader.
                if (!navigationParameters.TryGetValue(NavigationKey.UpdatedInvoiceDetailsKey, out InvoicePreference receivedInvoicePreferences)
                || !navigationParameters.TryGetValue(NavigationKey.CentreIdKey, out int centreId))
                {
                    return;
                }
                // The centre name is optional, and CentreName is assigned whatever this lookup
                // leaves in receivedCentreName.
                navigationParameters.TryGetValue(NavigationKey.CentreNameKey, out string receivedCentreName);
                if (navigationParameters.TryGetValue(NavigationKey.AvailableLanguagesKey, out List<Language> languages))
                {
                    // This must be set before UpdateView, because that method looks up
                    // SelectedInvoiceLanguage in this list.
                    AvailableInvoiceLanguages = languages;
                }
                
                this.centreId = centreId;
                CentreName = receivedCentreName;
                PreferencesToUpdate = receivedInvoicePreferences;
                // Copies the saved PO numbers into a new collection. AssignMappingForPONumbers
                // then adds or relabels group rows for the saved layout on top of it.
                ActivePoNumbers = new ObservableCollection<InvoiceSplitPoNumber>(PreferencesToUpdate.PoNumbers);
                AssignMappingForPONumbers();
                OnPropertyChanged(nameof(ActivePoNumbers));
                UpdateView();
            }
            catch (Exception ex)
            {
                // Any failure while populating is only reported to telemetry; the page stays open
                // with whatever had been set before the exception.
                telemetryService.TrackError(ex);
            }
            finally
            {
                HideLoader();
            }
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (isLeaveConfirmationShown)
            {
                return false;
            }

            // Confirmation is requested only for back navigation while there are unsaved changes.
            // Any other navigation is left to the base implementation.
            if (navigationParameters?.NavigationMode == NavigationMode.Back && CanExecuteSaveCommand)
            {
                var leaveParameters = new NavigationParameters
                {
                    { NavigationKey.Title, Translator[LanguageResource.LeaveConfirmationPopup_UnsavedChanges_Text] },
                };

                // The flag is raised before awaiting the popup and cleared after it, so a repeated
                // back request during the popup is refused by the check at the top.
                isLeaveConfirmationShown = true;
                var canLeave = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(leaveParameters);
                isLeaveConfirmationShown = false;
                return canLeave;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        private void UpdateView()
        {
            SelectedInvoiceLayout = new InvoiceOptionType<SplitInvoicingType>(PreferencesToUpdate.SplitInvoicingTypeId);
            SelectedDeliveryMethod = new InvoiceOptionType<InvoiceMethod>(PreferencesToUpdate.InvoiceMethodId);
            // Delivery method changes are disabled when the saved method is NotProvided.
            CanChangeDeliveryMethod = PreferencesToUpdate.InvoiceMethodId != InvoiceMethod.NotProvided;
            SelectedInvoiceFormat = new InvoiceOptionType<InvoiceFormat>(PreferencesToUpdate.InvoiceFormatId);
            SelectedInvoiceFrequency = PreferencesToUpdate.InvoiceFrequency;
            // Language ids are strings while the preference stores a number, so the match compares
            // text. For example, a saved InvoiceLanguageId of 3 selects the language whose Id is
            // "3". The result is null if no languages were passed or none match.
            SelectedInvoiceLanguage = AvailableInvoiceLanguages?.FirstOrDefault(l => l.Id == PreferencesToUpdate.InvoiceLanguageId.ToString());
        }

        /// <summary>
        /// Adds or updates a single row keyed by group id. For example, with layout Option3 and
        /// existing rows "1" and "2", row "2" is relabelled Fee and row "3" is appended with
        /// LizardLeisure. Rows with other ids are left in place.
        /// </summary>
        private void AssignMappingForPONumbers(int number, PoNumberGroups group)
        {
            var groupById = ActivePoNumbers.FirstOrDefault(g => g.GroupId == number.ToString());
            if (groupById != null)
                groupById.GroupDescription = group;
            else
            {
                ActivePoNumbers.Add(new InvoiceSplitPoNumber(number.ToString(), group));
            }
        }

        private void AssignMappingForPONumbers()
        {
            // Fixes the group ids and descriptions for each layout, using the same table as
            // GetSplitInvoicingTypeMapping. A layout value not listed here adds nothing.
            switch (PreferencesToUpdate.SplitInvoicingTypeId)
            {
                case SplitInvoicingType.Standard:
                    AssignMappingForPONumbers(0, PoNumberGroups.None);
                    break;
                case SplitInvoicingType.Option1:
                    AssignMappingForPONumbers(1, PoNumberGroups.Splitboard);
                    AssignMappingForPONumbers(2, PoNumberGroups.LizardLeisure);
                    break;
                case SplitInvoicingType.Option2:
                    AssignMappingForPONumbers(1, PoNumberGroups.BootStudio);
                    AssignMappingForPONumbers(2, PoNumberGroups.BootStudioCustomer);
                    break;
                case SplitInvoicingType.Option3:
                    AssignMappingForPONumbers(1, PoNumberGroups.Splitboard);
                    AssignMappingForPONumbers(2, PoNumberGroups.Fee);
                    AssignMappingForPONumbers(3, PoNumberGroups.LizardLeisure);
                    break;
            }
        }

        #region Commands Methods

        /// <summary>
        /// Builds one picker item for each value of enum T, in the order Enum.GetValues returns
        /// them. New instances are built on every call, which is why the selection predicates
        /// compare OptionValue rather than references.
        /// </summary>
        private List<InvoiceOptionType<T>> GetDataPickerSource<T>() where T : Enum
        {
            var items = new List<InvoiceOptionType<T>>();
            var enumValues = Enum.GetValues(typeof(T));

            foreach (Enum enumValue in enumValues)
            {
                items.Add(new InvoiceOptionType<T>((T)Enum.Parse(typeof(T), enumValue.ToString())));
            }

            return items;
        }

        private async Task SaveAsync()
        {
            try
            {
                ShowLoader();

                // Rows whose PO number is empty or whitespace are dropped. An untouched group is
                // therefore not sent.
                PreferencesToUpdate.PoNumbers = ActivePoNumbers.Where(x => !string.IsNullOrWhiteSpace(x.PoNumber)).ToList();
                
                // Each selection is copied only when present, so a null selection leaves the
                // loaded value on the preference object. Frequency is the exception: it is always
                // copied, so a null frequency is sent as null.
                if (SelectedInvoiceFormat is not null)
                {
                    PreferencesToUpdate.InvoiceFormatId = SelectedInvoiceFormat.OptionValue;
                }

                PreferencesToUpdate.InvoiceFrequency = SelectedInvoiceFrequency;

                // The language is applied only when its string Id parses as an int; otherwise the
                // previous InvoiceLanguageId is kept.
                if (SelectedInvoiceLanguage is not null && int.TryParse(SelectedInvoiceLanguage.Id, out var languageId))
                {
                    PreferencesToUpdate.InvoiceLanguageId = languageId;
                }

                if (SelectedDeliveryMethod is not null)
                {
                    PreferencesToUpdate.InvoiceMethodId = SelectedDeliveryMethod.OptionValue;
                }

                if (SelectedInvoiceLayout is not null)
                {
                    PreferencesToUpdate.SplitInvoicingTypeId = SelectedInvoiceLayout.OptionValue;
                }

                // PreferencesToUpdate has already been modified in place at this point. If the
                // request fails, the object keeps the new values, the page stays open, and the
                // dirty flag stays set so Save can be retried.
                var response = await ProcessRequest(() => invoicePreferencesRemoteService.UpdateInvoicePreferences(PreferencesToUpdate));

                if (response.IsSuccessful)
                {
                    // The flag is cleared before navigating back so that CanNavigateFromAsync does
                    // not ask to confirm leaving for changes that were just saved.
                    CanExecuteSaveCommand = false;
                    // The previous page receives the same modified preference object and the
                    // centre id, under the keys this view model reads on arrival.
                    await NavigationService.NavigateBackAsync(new NavigationParameters
                    {
                        {NavigationKey.UpdatedInvoiceDetailsKey, PreferencesToUpdate},
                        {NavigationKey.CentreIdKey, centreId}
                    });
                }
            }
            finally
            {
                HideLoader();
            }
        }
        
        /// <summary>
        /// Displays the invoice preferences tooltip.
        /// </summary>
        private async Task OpenTooltipAsync()
        {
            // The delivery-method flag comes from the preference object itself, not from this view
            // model's CanChangeDeliveryMethod. The tooltip visibility flag is true only when
            // frequency visibility is Visible.
            var popUpNavigationParam = new NavigationParameters
            {
                { NavigationKey.Title, Translator[LanguageResource.Generic_AdditionalInfoLabel_Text] },
                { NavigationKey.TooltipIsVisibleKey, PreferencesToUpdate.InvoiceFrequencyVisibility == InvoiceFrequencyVisibility.Visible },
                { NavigationKey.CanChangeDeliveryMethodKey, PreferencesToUpdate.CanChangeDeliveryMethod },
            };

            await PopupService.ShowPopup<InvoicePreferencesTooltipPageViewModel>(popUpNavigationParam);
        }

        private Task<ResponseData<IEnumerable>> GetSelectableFormatOptions()
        {
            // The list is built synchronously and wrapped in a completed task with status 200 to
            // match the picker's ItemsSourceFactory shape. The other option sources follow the
            // same pattern.
            return Task.FromResult(new ResponseData<IEnumerable>(GetDataPickerSource<InvoiceFormat>(), 200));
        }
        
        private bool SelectedFormatPredicate(object item)
        {
            // Marks a picker row as selected when its enum value equals the current format, since
            // the rows are new instances each time.
            return item is InvoiceOptionType<InvoiceFormat> format && SelectedInvoiceFormat.OptionValue == format.OptionValue;
        }

        private async Task SelectInvoiceFormatAsync()
        {
            var param = new PickerParameters
            {
                ItemsSourceFactory = GetSelectableFormatOptions,
                TitleSelector = item => ((InvoiceOptionType<InvoiceFormat>)item).Title,
                SelectedItems = new List<InvoiceOptionType<InvoiceFormat>> { SelectedInvoiceFormat },
                CheckIsSelectedFunc = SelectedFormatPredicate,
                DataSelectionConfirmed = new Command<InvoiceOptionType<InvoiceFormat>>(OnInvoiceFormatChanged)
            };

            var navParams = new NavigationParameters
            {
                { NavigationKey.PickerParametersKey, param },
                { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectInvoiceFormat_Text] },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navParams);
        }

        private void OnInvoiceFormatChanged(InvoiceOptionType<InvoiceFormat> invoiceFormat)
        {
            SelectedInvoiceFormat = invoiceFormat;
            CanExecuteSaveCommand = true;
        }

        private Task<ResponseData<IEnumerable>> GetSelectableSplitInvoicingTypeOptions()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(GetDataPickerSource<SplitInvoicingType>(), 200));
        }
        
        private bool SelectedSplitInvoicingTypePredicate(object item)
        {
            return item is InvoiceOptionType<SplitInvoicingType> splitOption && SelectedInvoiceLayout.OptionValue == splitOption.OptionValue;
        }

        private async Task SelectInvoiceLayoutAsync()
        {
            // Unlike the other pickers, no SelectedItems list is given here, so the current layout
            // is indicated only through SelectedSplitInvoicingTypePredicate.
            var param = new PickerParameters
            {
                ItemsSourceFactory = GetSelectableSplitInvoicingTypeOptions,
                TitleSelector = item => ((InvoiceOptionType<SplitInvoicingType>)item).Title,
                CheckIsSelectedFunc = SelectedSplitInvoicingTypePredicate,
                DataSelectionConfirmed = new Command<InvoiceOptionType<SplitInvoicingType>>(OnInvoiceLayoutChanged)
            };

            var parameters = new NavigationParameters
            {
                { NavigationKey.PickerParametersKey, param },
                { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectInvoiceLayout_Text] },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        /// <summary>
        /// Returns fresh group rows for the currently selected layout, keyed "0" for Standard and
        /// "1" to "3" for the split layouts. A layout value not listed returns an empty list.
        /// </summary>
        private List<InvoiceSplitPoNumber> GetSplitInvoicingTypeMapping()
        {
            var mapping = new List<InvoiceSplitPoNumber>();

            switch (SelectedInvoiceLayout.OptionValue)
            {
                case SplitInvoicingType.Standard:
                    mapping.Add(new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.None, GroupId = "0" });
                    break;
                case SplitInvoicingType.Option1:
                    mapping.AddRange(new[]
                    {
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.Splitboard, GroupId = "1" },
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.LizardLeisure, GroupId = "2" }
                    });
                    break;
                case SplitInvoicingType.Option2:
                    mapping.AddRange(new[]
                    {
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.BootStudio, GroupId = "1" },
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.BootStudioCustomer, GroupId = "2" }
                    });
                    break;
                case SplitInvoicingType.Option3:
                    mapping.AddRange(new[]
                    {
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.Splitboard, GroupId = "1" },
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.Fee, GroupId = "2" },
                        new InvoiceSplitPoNumber { GroupDescription = PoNumberGroups.LizardLeisure, GroupId = "3" }
                    });
                    break;
            }

            return mapping;
        }

        private void OnInvoiceLayoutChanged(InvoiceOptionType<SplitInvoicingType> splitOption)
        {
            SelectedInvoiceLayout = splitOption;
            // Replaces all rows, so PO numbers entered under the previous layout are discarded
            // rather than moved. SelectedInvoiceLayout must be set first, because the mapping
            // reads it.
            ActivePoNumbers = new ObservableCollection<InvoiceSplitPoNumber>(GetSplitInvoicingTypeMapping());
            OnPropertyChanged(nameof(ActivePoNumbers));
            CanExecuteSaveCommand = true;
        }

        private Task<ResponseData<IEnumerable>> GetSelectableLanguages()
        {
            // Passes the list received on navigation as is. It stays null if no languages were
            // supplied.
            return Task.FromResult(new ResponseData<IEnumerable>(AvailableInvoiceLanguages, 200));
        }

        private bool SelectedLanguagePredicate(object item)
        {
            // Matches by string Id and returns false for every row while no language is selected.
            return item is Language language && SelectedInvoiceLanguage != null && SelectedInvoiceLanguage.Id == language.Id;
        }

        private async Task SelectInvoiceLanguageAsync()
        {
            var param = new PickerParameters
            {
                ItemsSourceFactory = GetSelectableLanguages,
                TitleSelector = item => ((Language)item).DisplayName,
                SelectedItems = new List<Language> { SelectedInvoiceLanguage },
                CheckIsSelectedFunc = SelectedLanguagePredicate,
                DataSelectionConfirmed = new Command<Language>(OnInvoiceLanguageChanged)
            };

            var parameters = new NavigationParameters
            {
                { NavigationKey.PickerParametersKey, param },
                { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectInvoiceLanguage_Text] },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        private void OnInvoiceLanguageChanged(Language newLanguage)
        {
            SelectedInvoiceLanguage = newLanguage;
            CanExecuteSaveCommand = true;
        }

        private Task<ResponseData<IEnumerable>> GetSelectableFrequencies()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(GenerateMonthsOfYear(), 200));
        }

        private bool SelectedInvoiceFrequencyPredicate(object item)
        {
            // Picker rows are boxed ints. For example, with SelectedInvoiceFrequency 3 only the
            // row 3 matches, and with null no row matches.
            return item is int month && SelectedInvoiceFrequency == month;
        }
        
        private async Task SelectInvoiceFrequencyAsync()
        {
            var param = new PickerParameters
            {
                ItemsSourceFactory = GetSelectableFrequencies,
                TitleSelector = item => item.ToString(),
                SelectedItems = new List<int?> { SelectedInvoiceFrequency },
                CheckIsSelectedFunc = SelectedInvoiceFrequencyPredicate,
                DataSelectionConfirmed = new Command<int>(OnInvoiceFrequencyChanged)
            };

            var parameters = new NavigationParameters
            {
                { NavigationKey.PickerParametersKey, param },
                { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectProductRateDuration_Text] },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        /// <summary>
        /// Produces the picker values 1 through 12 in ascending order. TitleSelector shows each one
        /// with ToString.
        /// </summary>
        private List<int> GenerateMonthsOfYear()
        {
            var months = new List<int>();

            var currentMonth = 1;

            while (currentMonth <= 12)
            {
                months.Add(currentMonth++);
            }

            return months;
        }

        private void OnInvoiceFrequencyChanged(int month)
        {
            SelectedInvoiceFrequency = month;
            CanExecuteSaveCommand = true;
        }

        private Task<ResponseData<IEnumerable>> GetDeliveryMethodOptions()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(GetDataPickerSource<InvoiceMethod>(), 200));
        }

        private bool DeliveryMethodPredicate(object item)
        {
            if (item is not InvoiceOptionType<InvoiceMethod> invoiceMethodOption)
            {
                return false;
            }

            return invoiceMethodOption.OptionValue == SelectedDeliveryMethod.OptionValue;
        }
        
        private async void OnDeliveryMethodChanged(InvoiceOptionType<InvoiceMethod> invoiceMethod)
        {
            // Choosing NotProvided needs explicit confirmation. If it is declined, the previous
            // delivery method and the dirty flag are left as they were.
            if (invoiceMethod.OptionValue == InvoiceMethod.NotProvided)
            {
                var confirmationParameters = new NavigationParameters
                {
                    { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectDeliveryMethod_Text] },
                    { NavigationKey.AcceptUICommandKey, Translator[LanguageResource.Generic_ContinueButton_Text] },
					{ NavigationKey.AcceptUIAppearanceKey, Translator[LanguageResource.FrequentDangerousAction_ConfirmRemoveFields_DangerousActionTitle_Text] },
					{ NavigationKey.CancelUICommandKey, Translator[LanguageResource.Generic_CancelButton_Text] },
					{ NavigationKey.CancelUIAppearanceKey, Translator[LanguageResource.DeletePopup_KeepButton_Text] },
                };

                var popUpResult = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationParameters);
                if (!popUpResult)
                {
                    return;
                }
            }

            // CanChangeDeliveryMethod is only computed in UpdateView, so it does not change here
            // even when NotProvided is chosen.
            SelectedDeliveryMethod = invoiceMethod;
            CanExecuteSaveCommand = true;
        }

        private async Task SelectDeliveryMethodAsync()
        {
            var pickerParams = new PickerParameters
            {
                ItemsSourceFactory = GetDeliveryMethodOptions,
                TitleSelector = item => ((InvoiceOptionType<InvoiceMethod>)item).Title,
                SelectedItems = new List<InvoiceOptionType<InvoiceMethod>> { SelectedDeliveryMethod },
                CheckIsSelectedFunc = DeliveryMethodPredicate,
                DataSelectionConfirmed = new Command<InvoiceOptionType<InvoiceMethod>>(OnDeliveryMethodChanged)
            };

            var navigationParameters = new NavigationParameters
            {
                { NavigationKey.PickerParametersKey, pickerParams },
                { NavigationKey.Title, Translator[LanguageResource.ModalPickerPage_SelectDeliveryMethod_Text] },
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }
        
        private void OnPONumberChanged()
        {
            // Bound to edits of the PO number rows. Any edit marks the page as having unsaved
            // changes, whether or not the text actually differs.
            CanExecuteSaveCommand = true;
        }
        
        private bool CanExecuteSave()
        {
            // The can-execute delegate for SaveCommand. It returns the same flag that triggers the
            // leave confirmation.
            return CanExecuteSaveCommand;
        }

        #endregion
        #endregion
    }
}
