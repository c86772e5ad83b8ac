// Translation keys and fixed values the fiscal data pickers use (used only by FiscalDataPickerService).
namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// Translation keys of the fiscal data pickers' titles and labels, and the fixed values they
    /// are built with.
    /// </summary>
    public static class DictResources
    {
        /// <summary>
        /// Prefix of a picker's accept title; the extended data field name follows it.
        /// </summary>
        public const string PickerTitlePrefix = "PickerTitle_";
        public const string GlobalActionSelect = "Global_Action_Select";
        public const string RegistrationPickerOperatorTitle = "Registration_Picker_OperatorTitle";
        /// <summary>
        /// Prefix of a fiscal status type's label; the country ISO code, "_" and the type code
        /// follow it, as in the label the company details pages show.
        /// </summary>
        public const string RegistrationSuggestOptionFieldTitle = "Lbl_FiscalStatusType_";
        public const string _ = "_";
        /// <summary>
        /// The placeholder a fiscal data label may hold for a validation error.
        /// </summary>
        public const string FiscalDataErrorPlaceholder = "error";
        /// <summary>
        /// France's three-letter ISO code, as fiscal statuses carry it.
        /// </summary>
        public const string CountryISOFranceIso = "FRA";
    }
}
