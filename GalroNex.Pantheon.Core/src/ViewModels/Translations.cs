namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 6 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Translations
    {
        public const string Cancel = nameof(Cancel);
        public const string Colon = ":";
        public const string Comma = ", ";
        public const string CommaWithoutSpace = ",";
        public const string DayRecurrenceString_x = nameof(DayRecurrenceString_x);
        public const string DayString = nameof(DayString);
        public const string Days = nameof(Days);
        public const string Every = nameof(Every);
        public const string EveryMonth = nameof(EveryMonth);
        public const string EveryWeek = nameof(EveryWeek);
        public const string Every_x_Days = "{0} {1} {2}";
        public const string Every_x_Ofank = "{0} {1} {2}";
        public const string MondayToFriday = nameof(MondayToFriday);
        public const string Month = nameof(Month);
        public const string MonthRecurrenceString_x = nameof(MonthRecurrenceString_x);
        public const string MonthRecursSecondRow_xx = nameof(MonthRecursSecondRow_xx);
        public const string MonthString = nameof(MonthString);
        public const string Nth = nameof(Nth);
        public const string Ok = nameof(Ok);
        public const string On = nameof(On);
        public const string RecursOn = nameof(RecursOn);
        public const string RecursOnDaysString = nameof(RecursOnDaysString);
        public const string SearchMacAddressFilterPopupVmMacAddressValidationMessage = nameof(SearchMacAddressFilterPopupVmMacAddressValidationMessage);
        public const string SortPagePopupVmAscendingSortDirectionTitle = nameof(SortPagePopupVmAscendingSortDirectionTitle);
        public const string SortPagePopupVmDescendingSortDirectionTitle = nameof(SortPagePopupVmDescendingSortDirectionTitle);
        public const string SortPagePopupVmLatestSortDirectionTitle = nameof(SortPagePopupVmLatestSortDirectionTitle);
        public const string SortPagePopupVmOldestSortDirectionTitle = nameof(SortPagePopupVmOldestSortDirectionTitle);
        public const string TextDone = nameof(TextDone);
        public const string TextLogIn = nameof(TextLogIn);
        public const string The = nameof(The);
        public const string WeekDayTitle_x = nameof(WeekDayTitle_x);
        public const string WeekRecurrenceString_x = nameof(WeekRecurrenceString_x);
        public const string WeekRecursSecondRow_xx = nameof(WeekRecursSecondRow_xx);
        public const string WeekString = nameof(WeekString);
        public const string com_galronex_pantheon_merchant_validation_fieldRequired = nameof(com_galronex_pantheon_merchant_validation_fieldRequired);
        internal static class Messages
        {
            internal static class General
            {
                public const string UnsavedChanges = nameof(UnsavedChanges);
            }
        }
        internal static class Success
        {
            internal static class General
            {
                public const string VerificationMethodUpdate = nameof(VerificationMethodUpdate);
            }
        }
        internal static class Titles
        {
            internal static class Selection
            {
                public const string SinglePicker = nameof(SinglePicker);
            }
        }
        public const string PickerCountry = nameof(PickerCountry);
        public const string PickerXSelected = nameof(PickerXSelected);
        public const string BOTTOM_SHEET_BUTTON_CONTACT_US = nameof(BOTTOM_SHEET_BUTTON_CONTACT_US);
        public const string BOTTOM_SHEET_BUTTON_INVOICE_TRANSACTIONS = nameof(BOTTOM_SHEET_BUTTON_INVOICE_TRANSACTIONS);
        public const string BOTTOM_SHEET_SECONDARY_BUTTON_DEFAULT = nameof(BOTTOM_SHEET_SECONDARY_BUTTON_DEFAULT);
        public const string BOTTOM_SHEET_SECONDARY_BUTTON_HCC = nameof(BOTTOM_SHEET_SECONDARY_BUTTON_HCC);
        public const string UNLOCK_ACCOUNT_BOTTOM_SHEET_BODY = nameof(UNLOCK_ACCOUNT_BOTTOM_SHEET_BODY);
        public const string UNLOCK_ACCOUNT_BOTTOM_SHEET_TITLE = nameof(UNLOCK_ACCOUNT_BOTTOM_SHEET_TITLE);
        public const string UPDATE_ACCOUNT_PAGE_TITLE = nameof(UPDATE_ACCOUNT_PAGE_TITLE);
    }
}
