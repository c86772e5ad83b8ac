/*
 * Bindable model for one retainer bank-detail input, pairing a field name and value with
 * validation, tooltip and display flags. AutomationId and the picker choice are derived from
 * FieldName on each read. Key, IsPrepopulated and the two bank code visibility flags raise change
 * notifications when set.
 */
using System;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class RetainerInputItem : ObservableObject
    {
        private const string BankCode = "Bank Code";
        private const string SortCode = "Sort Code";
        private const string AccountCurrency = "Account Currency";

        /// <summary>
        /// Built from the prefix plus FieldName with every AppConstants.Space replaced by
        /// AppConstants.Empty. FieldName must be non-null here and in the picker checks, or Replace
        /// and Equals throw.
        /// </summary>
        public string AutomationId =>
            AppConstants.AccountCreatePrefix + FieldName.Replace(AppConstants.Space, AppConstants.Empty);

        public string FieldName { get; set; }
        public string Value { get; set; }
        public Validatable<string> ValidatableValue { get; set; }

        private bool _isPrepopulated;

        public bool IsPrepopulated
        {
            get => _isPrepopulated;
            set => SetProperty(ref _isPrepopulated, value);
        }

        private string _key;

        public string Key
        {
            get => _key;
            set => SetProperty(ref _key, value);
        }

        public string Placeholder => IsRequired ? Key + AppConstants.SpaceAsterisk : Key;

        bool _showInputBankCode;
        public bool ShowInputBankCode
        {
            get => _showInputBankCode;
            set => SetProperty(ref _showInputBankCode, value);
        }

        bool _showBankCodePicker;
        public bool ShowBankCodePicker
        {
            get => _showBankCodePicker;
            set => SetProperty(ref _showBankCodePicker, value);
        }

        public string TooltipText { get; set; }
        public string TooltipUrl { get; set; }

        /// <summary>
        /// Only the text decides this; a TooltipUrl alone does not show a tooltip.
        /// </summary>
        public bool HasTooltip => !string.IsNullOrEmpty(TooltipText);

        public bool IsRequired { get; set; }

        public bool IsCurrencyPicker => FieldName.Equals(AccountCurrency, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The match ignores case, so "sort code" and "BANK CODE" both select the bank code picker.
        /// </summary>
        public bool IsBankCodePicker =>
            FieldName.Equals(BankCode, StringComparison.OrdinalIgnoreCase) ||
            FieldName.Equals(SortCode, StringComparison.OrdinalIgnoreCase);
    }
}
