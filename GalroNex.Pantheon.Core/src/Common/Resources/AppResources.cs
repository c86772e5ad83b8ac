namespace GalroNex.Pantheon.Core.Common.Resources
{
    /// <summary>
    /// Translation keys of the common view model texts, and the storage and configuration keys of
    /// the door-lock service.
    /// </summary>
    public static class AppResources
    {
        public const string Common_MsgUnathorized = "COMMON.MSG_UNAUTHORIZED";
        public const string Common_Processing = "COMMON.PROCESSING";
        public const string Common_Loading = "COMMON.LOADING";

        /// <summary>
        /// Secure-storage keys of the lock SDK's installation id, mobile key and device id.
        /// </summary>
        public const string CaltetoSdkInstallationIdKey = "CaltetoSdkInstallationId";
        public const string CaltetoMobileKey = "CaltetoMobileKey";
        public const string DeviceIdKey = "CaltetoDeviceId";

        /// <summary>
        /// Configuration key of the lock SDK's API key.
        /// </summary>
        public const string SdkInstallationKey = "Calteto_SdkInstallationKey";

        /// <summary>
        /// Messages of the lock SDK failures reported to telemetry.
        /// </summary>
        public const string AnErrorHas = "An error has occurred in the lock SDK";
        public const string Intervene = "The lock did not open: ";
        public const string NoAccess = "No access: the lock did not find the mobile key";
        public const string ProblemBleCommunication = "Problem in the BLE communication with the lock";
        public const string BleIssue = "Bluetooth error";
        public const string BleIssueTimeout = "Bluetooth timeout";
        public const string BleIssueRunning = "A lock operation is already running";
    }
}
