namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by CallDivertSettingsPageViewModel and SelectVirtualOfficePlanPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationKeys
    {
        public const string BSKTN_CALL_DIVERT_SETTINGS_CALL_TYPE = nameof(BSKTN_CALL_DIVERT_SETTINGS_CALL_TYPE);
        public const string CALL_DIVERT_FORMATED_NUMBER = "{0}: {1} {2}";
        public const string CALL_DIVERT_NAV_PARAM = KnownNavigationParameters.CallDivertSelectedName;
        public const string ENTRY_DIVERT_SETTINGS_SWITCH_LABEL = nameof(ENTRY_DIVERT_SETTINGS_SWITCH_LABEL);
        public const string INACTIVE_ON = nameof(INACTIVE_ON);
        public const string INACTIVE_SWITCH_OFF = nameof(INACTIVE_SWITCH_OFF);
        public const string INACTIVE_SWITCH_ON = nameof(INACTIVE_SWITCH_ON);
        public const string PriceFormatted = nameof(PriceFormatted);
        public const string SESSION_DIVERT_SETTINGS = KnownNavigationParameters.CentreSelectedName;
        public const string SZ_INACTIVE_ON_STATUS = nameof(SZ_INACTIVE_ON_STATUS);
        public const string VirtualOfficeSelectPlanSecondaryTitle = nameof(VirtualOfficeSelectPlanSecondaryTitle);
    }
}
