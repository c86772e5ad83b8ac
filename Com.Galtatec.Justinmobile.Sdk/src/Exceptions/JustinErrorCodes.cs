/*
 * Publishes the SDK's numeric error codes as .NET constants, next to a handle to the Java
 * singleton that declares them. Reading a constant makes no JNI call; only Instance reaches into
 * Java. The codes form two blocks, 400 to 416 and 500 to 507, and no constant has the value 408.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Exceptions
{
    [Register("com/galtatec/justinmobile/sdk/exceptions/JustinErrorCodes", DoNotGenerateAcw = true)]
    public sealed class JustinErrorCodes : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/exceptions/JustinErrorCodes", typeof(JustinErrorCodes));

        /// <summary>
        /// These are const, so their values are copied into calling assemblies at build time. If
        /// the Java side renumbers a code, callers keep the old number until they are rebuilt.
        /// </summary>
        [Register("CONNECTION_GENERAL_ERROR")]
        public const int ConnectionGeneralError = 400;
        [Register("PROCESS_ALREADY_RUNNING_ERROR")]
        public const int ProcessAlreadyRunningError = 401;
        [Register("INCORRECT_DIGITAL_KEY_DATA_ERROR")]
        public const int IncorrectDigitalKeyDataError = 402;
        [Register("BLUETOOTH_NOT_SUPPORTED_ERROR")]
        public const int BluetoothNotSupportedError = 403;
        [Register("BLUETOOTH_FEATURE_NOT_ENABLED_ERROR")]
        public const int BluetoothFeatureNotEnabledError = 404;
        [Register("BLUETOOTH_NOT_INITIALIZED_ERROR")]
        public const int BluetoothNotInitializedError = 405;
        [Register("DISCONNECTED_GATT_SERVER_ERROR")]
        public const int DisconnectedGattServerError = 406;
        [Register("OPERATION_CANCELLED_ERROR")]
        public const int OperationCancelledError = 407;
        /// <summary>
        /// The sequence skips 408. A code of 408 received from elsewhere matches none of these
        /// names.
        /// </summary>
        [Register("NO_SERVICES_FOUND_ERROR")]
        public const int NoServicesFoundError = 409;
        [Register("TIMEOUT_REACHED_ERROR")]
        public const int TimeoutReachedError = 410;
        [Register("INVALID_SERVICE_CHARACTERISTICS_ERROR")]
        public const int InvalidServiceCharacteristicsError = 411;
        [Register("INVALID_PROTOCOL_VERSION_ERROR")]
        public const int InvalidProtocolVersionError = 412;
        [Register("INVALID_DATA_RECEIVED_ERROR")]
        public const int InvalidDataReceivedError = 413;
        [Register("AUTHENTICATION_FAILED_ERROR")]
        public const int AuthenticationFailedError = 414;
        [Register("BLUETOOTH_NOT_AUTHORIZED_ERROR")]
        public const int BluetoothNotAuthorizedError = 415;
        [Register("BLUETOOTH_SCANNING_ERROR")]
        public const int BluetoothScanningError = 416;
        /// <summary>
        /// Numbering jumps from 416 to 500 here, and it stays contiguous from 500 through 507.
        /// </summary>
        [Register("BLUETOOTH_SERVICE_NOT_FOUND_ERROR")]
        public const int BluetoothServiceNotFoundError = 500;
        [Register("COARSE_LOCATION_PERMISSION_DENIED_ERROR")]
        public const int CoarseLocationPermissionDeniedError = 501;
        [Register("COARSE_LOCATION_NOT_ENABLED_ERROR")]
        public const int CoarseLocationNotEnabledError = 502;
        [Register("HCE_FEATURE_NOT_AVAILABLE_ERROR")]
        public const int HceFeatureNotAvailableError = 503;
        [Register("FINE_LOCATION_PERMISSION_DENIED_ERROR")]
        public const int FineLocationPermissionDeniedError = 504;
        [Register("FINE_LOCATION_NOT_ENABLED_ERROR")]
        public const int FineLocationNotEnabledError = 505;
        [Register("BLUETOOTH_SCAN_NOT_ENABLED_ERROR")]
        public const int BluetoothScanNotEnabledError = 506;
        [Register("BLUETOOTH_CONNECT_NOT_ENABLED_ERROR")]
        public const int BluetoothConnectNotEnabledError = 507;

        /// <summary>
        /// Each read does a JNI lookup of the static INSTANCE field and wraps the returned local
        /// reference. Keep the result in a variable if it is needed repeatedly.
        /// </summary>
        [Register("INSTANCE")]
        public static JustinErrorCodes Instance
        {
            get
            {
                JniObjectReference instance = _members.StaticFields.GetObjectValue("INSTANCE.Lcom/galtatec/justinmobile/sdk/exceptions/JustinErrorCodes;");
                return GetObject<JustinErrorCodes>(instance.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// There is no public constructor, so .NET code reaches the Java object only through
        /// Instance or wrappers that the runtime creates with this constructor.
        /// </summary>
        internal JustinErrorCodes(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
