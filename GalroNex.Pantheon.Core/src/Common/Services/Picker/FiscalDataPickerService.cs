/*
 * Opens a single-selection picker page for one of three fiscal choices: a suggested extended-data
 * option, a fiscal status type or an e-invoicing operator. Each public method builds
 * PickerParameters whose item source, item titles, preselected item and selection test all read
 * from the IFiscalDataManager passed in. It then navigates to SingleSelectionPickerViewModel with
 * an accept-button title, search turned off and a shared translated "select" title. On
 * confirmation, the chosen item is written back onto the manager and the manager's update method
 * runs; for fiscal status types, the caller's own command handles the choice instead.
 */
namespace GalroNex.Pantheon.Core.Common.Services.Picker
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Abstractions;
    using Core.Abstractions.Base;
    using Core.Abstractions.Contracts.Managers;
    using Core.Abstractions.Data;
    using Core.Extensions.Extensions;
    using Core.Managers.Helpers;
    using Models.Models.Common;
    using Models.Models.FiscalStatus;
    using FiscalStatusType = GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatusType;
    using Models.Validation;
    using Navigation;
    using ViewModels.Picker;
    using Xamarin.Forms;
    using Account = Models.Models.Accounts.Account;
    using Core.ViewModels;

    /// <summary>
    /// Service to show the popup with the field options for the given field.
    /// </summary>
    public class FiscalDataPickerService : IFiscalDataPickerService
    {
        private readonly INavigationService _navigationService;
        private readonly ITranslator _translator;

        /// <summary>
        /// Both dependencies are stored without null checks, so a null argument only fails when a
        /// picker title is translated or navigation starts.
        /// </summary>
        public FiscalDataPickerService(ITranslator translator, INavigationService navigationService)
        {
            _translator = translator;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Executes the suggested selection of extended data option
        /// </summary>
        public async Task ExecuteSelectExtendedDataSuggestOption(IFiscalDataManager fiscalDataManager,
                                                                 IList<ExtendedDataFieldOption> options,
                                                                 Action<bool> onSelectionCompletion)
        {
            // The passed options are wrapped in an already-completed success response, so the
            // picker shows exactly this list and fetches nothing. Each title comes from the
            // helper, using the manager's country code plus the option's Id, Key and OptionValue.
            PickerParameters pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () =>
                                         Task.FromResult(new ResponseData<IEnumerable>(options, ResponseReasons.Success)),
                TitleSelector = item => FiscalStatusTooltipHelper.GetExtendedDataFieldOptionLabel(
                                    fiscalDataManager.FiscalStatus.CountryIsoCode,
                                    ((ExtendedDataFieldOption)item).Id,
                                    ((ExtendedDataFieldOption)item).Key,
                                    ((ExtendedDataFieldOption)item).OptionValue,
                                    _translator),
                SelectedItems = new List<ExtendedDataFieldOption>
                {
                    fiscalDataManager.SelectedExtendedDataSuggestOption
                },
                CheckIsSelectedFunc = item => item is ExtendedDataFieldOption extendedDataFieldOption && IsOptionSelected(extendedDataFieldOption,
                        fiscalDataManager.SelectedExtendedDataSuggestOption,
                        fiscalDataManager.FiscalStatus.CountryIsoCode),
                DataSelectionConfirmed = new Command((item) =>
                {
                    // A confirmed value that is not an ExtendedDataFieldOption, including null,
                    // goes to the else branch.
                    if (item is ExtendedDataFieldOption selectedOption)
                    {
                        fiscalDataManager.SelectedExtendedDataSuggestOption = selectedOption;

                        // The bool returned by the manager's update is passed unchanged to the
                        // caller's callback, so the caller learns whether the stored value
                        // changed.
                        var changed =  fiscalDataManager.UpdateFiscalStatusSuggestOptionValue();
                        onSelectionCompletion(changed);
                    }
                    else
                    {
                        // Unlike the operator picker, which clears its selection to null, this
                        // stores a new empty option, so SelectedExtendedDataSuggestOption stays
                        // non-null after the none choice. The manager's update and the callback
                        // still run.
                        fiscalDataManager.SelectedExtendedDataSuggestOption = new ExtendedDataFieldOption();
                        var changed =  fiscalDataManager.UpdateFiscalStatusSuggestOptionValue();
                        onSelectionCompletion(changed);
                    }
                }),
                HasNoneOption = !fiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields
                    .Find(ed => ed.FieldOptions.SequenceEqual(options)).IsMandatory.GetValueOrDefault()
            };

            // The field is found by comparing its FieldOptions with options element by element and
            // in order, the same lookup HasNoneOption uses above. Options must therefore be one
            // field's exact list, or Find yields null and FieldName cannot be read. The none entry
            // is offered unless that field's IsMandatory is true; a null IsMandatory counts as
            // optional.
            var selectedTypeExtDataFieldName = fiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields
                .Find(ed => ed.FieldOptions.SequenceEqual(options))
                .FieldName;

            // Invoke picker navigation
            NavigationParameters navigationParameters = new NavigationParameters()
            {
                { NavigationParameter.ItemParameters, pickerParameters },
                { NavigationParameter.AcceptButtonTitle, _translator[DictResources.PickerTitlePrefix + selectedTypeExtDataFieldName] },
                { NavigationParameter.DisableSearch, true },
                { NavigationParameter.Title, _translator[DictResources.GlobalActionSelect] }
            };
            // The accept-button title is the translation of PickerTitlePrefix joined with the
            // matched field's name.
            await _navigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Executes the selection of fiscal status type
        /// </summary>
        public async Task ExecuteSelectFiscalStatusType(IFiscalDataManager fiscalDataManager, string fiscalStatusCountryIsoCode, Command<FiscalStatusType> dataSelectionConfirmed)
        {
            //Settings item source
            var pickerParameters = new PickerParameters()
            {
                ItemsSourceFactory =
                    () => Task.FromResult(new ResponseData<IEnumerable>(fiscalDataManager.FiscalStatus.Types,
                        ResponseReasons.Success)),
                TitleSelector = item => Interpolate(fiscalStatusCountryIsoCode, ((FiscalStatusType)item).Code),
                SelectedItems = new List<FiscalStatusType>()
                {
                    fiscalDataManager.SelectedFiscalStatusType
                },
                CheckIsSelectedFunc = item => item is FiscalStatusType fiscalStatusType &&
                                              fiscalDataManager.SelectedFiscalStatusType is not null &&
                                              fiscalStatusType.Id == fiscalDataManager.SelectedFiscalStatusType.Id,
                DataSelectionConfirmed = dataSelectionConfirmed
            };

            //Invoke picker navigation
            NavigationParameters navigationParameters = new NavigationParameters()
            {
                { NavigationParameter.ItemParameters, pickerParameters },
                { NavigationParameter.AcceptButtonTitle, fiscalDataManager.FiscalStatusTranslationKey?.TrimEnd('*') },
                { NavigationParameter.DisableSearch, true },
                { NavigationParameter.Title, _translator[DictResources.GlobalActionSelect] }
            };
            // Items are the manager's FiscalStatus.Types, and each title is built by Interpolate
            // from the country code and the type's Code. A type counts as selected only when its
            // Id equals the manager's current type. The caller's command receives the confirmed
            // item, and this method changes no state itself. The accept title is the manager's
            // translation key with trailing asterisks removed, or null when that key is null.
            await _navigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Executes the selection of the e-invoicing operator
        /// </summary>
        public async Task ExecuteSelectInvoicingOperator(IFiscalDataManager fiscalDataManager,
                                                         EventHandler fiscalStatusDataValueChaged,
                                                         Validatable<string> taxVatNumber,
                                                         bool isNotVatRegistered,
                                                         Account account=null)
        {
            //Settings item source
            var pickerParameters = new PickerParameters()
            {
                ItemsSourceFactory =
                    () => Task.FromResult(new ResponseData<IEnumerable>(fiscalDataManager.FiscalStatus.ExtendedDataFields.FirstOrDefault()?.FieldOptions,
                        ResponseReasons.Success)),
                TitleSelector = item => ((ExtendedDataFieldOption)item).OptionValue,
                SelectedItems = new List<ExtendedDataFieldOption>()
                {
                    fiscalDataManager.SelectedExtendedDataFieldOption
                },
                CheckIsSelectedFunc = item => item is ExtendedDataFieldOption extendedDataFieldOption &&
                                              fiscalDataManager.SelectedExtendedDataFieldOption is not null &&
                                              extendedDataFieldOption.Id ==
                                              fiscalDataManager.SelectedExtendedDataFieldOption.Id,
                DataSelectionConfirmed = new Command((item) =>
                {
                    // An operator choice is stored first, because UpdateEInvoicingDataFields runs
                    // next with the VAT number, the not-registered flag, the change handler and
                    // the optional account.
                    if (item is ExtendedDataFieldOption selectedOption)
                    {
                        fiscalDataManager.SelectedExtendedDataFieldOption = selectedOption;
                        fiscalDataManager.UpdateEInvoicingDataFields(taxVatNumber, isNotVatRegistered, fiscalStatusDataValueChaged, account);
                    }
                    else
                    {
                        // Choosing none only clears the selection; UpdateEInvoicingDataFields is
                        // not called, so dependent fields keep their current values.
                        fiscalDataManager.SelectedExtendedDataFieldOption = null;
                    }
                }),
                HasNoneOption = true
            };

            //Invoke picker navigation
            NavigationParameters navigationParameters = new NavigationParameters()
            {
                { NavigationParameter.ItemParameters, pickerParameters },
                { NavigationParameter.AcceptButtonTitle, _translator[DictResources.RegistrationPickerOperatorTitle] },
                { NavigationParameter.DisableSearch, true },
                { NavigationParameter.Title, _translator[DictResources.GlobalActionSelect] }
            };
            // Operators are the FieldOptions of the first extended data field in FiscalStatus;
            // with no such field, the item source is null. Titles are the raw OptionValue with no
            // translation, the none entry is always offered, and selection is matched by Id only.
            await _navigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        /// <summary>
        /// Decides whether a listed option is marked as the current suggested value. option is the
        /// listed option and currentSelection is the manager's current selection.
        /// </summary>
        private bool IsOptionSelected(ExtendedDataFieldOption option, ExtendedDataFieldOption currentSelection, string countryIsoCode)
        {
            bool result = false;
            // For France, an option is marked selected when either its Id or its OptionCode
            // matches. Two options with different Ids but the same OptionCode would both show as
            // selected. In all cases a null current selection marks nothing.
            if (countryIsoCode == DictResources.CountryISOFranceIso)
            {
                result = currentSelection != null && (option.Id == currentSelection.Id || option.OptionCode == currentSelection.OptionCode);
            }
            else
            {
                result = currentSelection != null && option.Id == currentSelection.Id;
            }

            return result;
        }

        /// <summary>
        /// The translation key is RegistrationSuggestOptionFieldTitle, then the first argument, the
        /// DictResources._ separator and the second argument joined in that order. For country FR
        /// and type code 01, that is prefix, FR, separator, 01. In the translated text, the
        /// FiscalDataErrorPlaceholder token is replaced with an empty string. Callers pass a
        /// country code and a type code, despite the parameter names.
        /// </summary>
        private string Interpolate(string extDataFieldName, string extDataFieldOptionValue)
        {
            return (_translator[DictResources.RegistrationSuggestOptionFieldTitle + extDataFieldName + DictResources._ + extDataFieldOptionValue])
                .Interpolate(new Dictionary<string, string>()
                {
                    [DictResources.FiscalDataErrorPlaceholder] = string.Empty
                });
        }
    }
}
