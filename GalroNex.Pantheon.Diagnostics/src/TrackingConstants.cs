namespace GalroNex.Pantheon.Diagnostics
{
    /// <summary>
    /// Event and property names of the door-lock telemetry.
    /// </summary>
    public static class TrackingConstants
    {
        public static class TelemetryEvents
        {
            public const string MobileKeyInstalled = nameof(MobileKeyInstalled);
            public const string UnableToObtainMobileKey = nameof(UnableToObtainMobileKey);
            public const string OpenDoorSuccess = nameof(OpenDoorSuccess);
            public const string OpenDoorError = nameof(OpenDoorError);
            public const string BluetoothLockFound = nameof(BluetoothLockFound);
        }

        public static class TelemetryProperties
        {
            public const string StackTrace = nameof(StackTrace);
            public const string Result = nameof(Result);

            public static class MobileKeyInstalled
            {
                public const string DeviceId = nameof(DeviceId);
                public const string MobileKeyIsValid = nameof(MobileKeyIsValid);
            }

            public static class GetPublicKeyRequest
            {
                public const string StatusCode = nameof(StatusCode);
                public const string StatusMessage = nameof(StatusMessage);
            }

            public static class CaltetoLockException
            {
                /// <summary>
                /// Matched against the lowercased SDK error message, so it stays lower case.
                /// </summary>
                public const string NotFound = "not found";
            }
        }

        public static class Login
        {
            public const string ContactId = nameof(ContactId);
        }
    }
}
