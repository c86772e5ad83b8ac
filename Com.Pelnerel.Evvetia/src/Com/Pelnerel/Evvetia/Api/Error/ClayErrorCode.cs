/*
 * Exposes a Java enum of error codes to C#. Each static property reads one enum constant from a
 * static field of the Java class and wraps it as a managed object. Value, ValueOf, Values and
 * Entries forward to the Java enum's own methods. All of these go through one JNI member table,
 * _members, built from the Java class name, and class_ref supplies its class handle to the raw
 * JNIEnv calls. The nested Companion adds ForInt, which takes an integer and returns a constant or
 * null, and Message, which returns a string for a constant; both are instance methods, so they
 * need a Companion object first.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Pelnerel.Evvetia.Api.Error
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode']"
    [global::Android.Runtime.Register("com/pelnerel/evvetia/api/error/ClayErrorCode", DoNotGenerateAcw = true)]
    public sealed partial class ClayErrorCode : global::Java.Lang.Enum
    {
        /// <summary>
        /// Every constant getter follows this pattern: __id is the Java field name, a dot, then the
        /// field's JNI type descriptor. This one therefore reads the static field
        /// AUTHENTICATION_FAILED, whose type is this enum class.
        /// </summary>
        [Register ("AUTHENTICATION_FAILED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? AuthenticationFailed {
            get {
                const string __id = "AUTHENTICATION_FAILED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                // The static field is read through JNI on each get, and nothing is cached on the
                // managed side, so keep the result if you need it repeatedly.
                var __v = _members.StaticFields.GetObjectValue (__id);
                // TransferLocalRef passes the local reference from the field read to the wrapper,
                // which then releases it. A field holding null gives a zero handle, and the getter
                // returns null.
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Like every constant getter here, the C# property name plays no part in the lookup; only
        /// the __id text decides which Java field is read.
        /// </summary>
        [Register ("BLUETOOTH_CONNECT_NOT_ENABLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothConnectNotEnabled {
            get {
                const string __id = "BLUETOOTH_CONNECT_NOT_ENABLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// To point a getter at another constant, change its __id text. The Register string on the
        /// property is metadata, and the getter body never reads it.
        /// </summary>
        [Register ("BLUETOOTH_FEATURE_NOT_ENABLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothFeatureNotEnabled {
            get {
                const string __id = "BLUETOOTH_FEATURE_NOT_ENABLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// If the Java class has no field with exactly this name and descriptor, the JNI field
        /// lookup raises a Java error instead of returning null.
        /// </summary>
        [Register ("BLUETOOTH_FEATURE_NOT_INITIALIZED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothFeatureNotInitialized {
            get {
                const string __id = "BLUETOOTH_FEATURE_NOT_INITIALIZED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The part after the dot is the field's JNI type descriptor, so a field with the right
        /// name but a different type would not match.
        /// </summary>
        [Register ("BLUETOOTH_NOT_AUTHORIZED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothNotAuthorized {
            get {
                const string __id = "BLUETOOTH_NOT_AUTHORIZED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Because nothing is cached, reading this in a loop costs one JNI static field read and
        /// one wrapper lookup on every pass.
        /// </summary>
        [Register ("BLUETOOTH_NOT_SUPPORTED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothNotSupported {
            get {
                const string __id = "BLUETOOTH_NOT_SUPPORTED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// BLUETOOTH_SCANNING and BLUETOOTH_SCAN_NOT_ENABLED differ by a single word, and JNI field
        /// names are case-sensitive, so __id must spell the Java field exactly.
        /// </summary>
        [Register ("BLUETOOTH_SCANNING")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothScanning {
            get {
                const string __id = "BLUETOOTH_SCANNING.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each getter carries its own const __id. When adding a constant, copy a whole block and
        /// change the name in both the Register attribute and __id together.
        /// </summary>
        [Register ("BLUETOOTH_SCAN_NOT_ENABLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothScanNotEnabled {
            get {
                const string __id = "BLUETOOTH_SCAN_NOT_ENABLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The getters are in alphabetical order of the Java names. Values() returns the Java
        /// declaration order instead, which need not match this order.
        /// </summary>
        [Register ("BLUETOOTH_SERVICE_NOT_FOUND")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? BluetoothServiceNotFound {
            get {
                const string __id = "BLUETOOTH_SERVICE_NOT_FOUND.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// COARSE_LOCATION and FINE_LOCATION each have a NOT_ENABLED and a PERMISSION_DENIED
        /// constant, four fields in all. Code that handles one of them does not cover the other
        /// three.
        /// </summary>
        [Register ("COARSE_LOCATION_NOT_ENABLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? CoarseLocationNotEnabled {
            get {
                const string __id = "COARSE_LOCATION_NOT_ENABLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("COARSE_LOCATION_PERMISSION_DENIED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? CoarseLocationPermissionDenied {
            get {
                const string __id = "COARSE_LOCATION_PERMISSION_DENIED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The returned object's Value gives the integer the Java side assigns to this constant; it
        /// is read through getValue, not stored here.
        /// </summary>
        [Register ("CONNECTION_GENERAL")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? ConnectionGeneral {
            get {
                const string __id = "CONNECTION_GENERAL.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// After GetObject with TransferLocalRef, this getter holds no JNI reference of its own;
        /// the wrapper alone is responsible for it.
        /// </summary>
        [Register ("DIGITAL_KEY_DECRYPT_FAILED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? DigitalKeyDecryptFailed {
            get {
                const string __id = "DIGITAL_KEY_DECRYPT_FAILED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// __v is a JNI object reference struct, and only its Handle is passed on to build the
        /// managed wrapper.
        /// </summary>
        [Register ("DISCONNECTED_GATT_SERVER")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? DisconnectedGattServer {
            get {
                const string __id = "DISCONNECTED_GATT_SERVER.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// EmptyApiPublicKey and InvalidApiPublicKey read two different Java fields, so they are
        /// never the same constant.
        /// </summary>
        [Register ("EMPTY_API_PUBLIC_KEY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? EmptyApiPublicKey {
            get {
                const string __id = "EMPTY_API_PUBLIC_KEY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("FINE_LOCATION_NOT_ENABLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? FineLocationNotEnabled {
            get {
                const string __id = "FINE_LOCATION_NOT_ENABLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("FINE_LOCATION_PERMISSION_DENIED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? FineLocationPermissionDenied {
            get {
                const string __id = "FINE_LOCATION_PERMISSION_DENIED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("HCE_FEATURE_NOT_AVAILABLE")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? HceFeatureNotAvailable {
            get {
                const string __id = "HCE_FEATURE_NOT_AVAILABLE.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INCORRECT_DIGITAL_KEY_DATA")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? IncorrectDigitalKeyData {
            get {
                const string __id = "INCORRECT_DIGITAL_KEY_DATA.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// InternalError is read like any other constant, and nothing in this class uses it as a
        /// fallback for an unknown name or integer.
        /// </summary>
        [Register ("INTERNAL_ERROR")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InternalError {
            get {
                const string __id = "INTERNAL_ERROR.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_API_PUBLIC_KEY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidApiPublicKey {
            get {
                const string __id = "INVALID_API_PUBLIC_KEY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_BASE64_DIGITAL_KEY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidBase64DigitalKey {
            get {
                const string __id = "INVALID_BASE64_DIGITAL_KEY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_DATA_RECEIVED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidDataReceived {
            get {
                const string __id = "INVALID_DATA_RECEIVED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_DIGITAL_KEY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidDigitalKey {
            get {
                const string __id = "INVALID_DIGITAL_KEY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_PRIVATE_KEY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidPrivateKey {
            get {
                const string __id = "INVALID_PRIVATE_KEY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_PROTOCOL_VERSION")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidProtocolVersion {
            get {
                const string __id = "INVALID_PROTOCOL_VERSION.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_SERVICE_CHARACTERISTICS")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? InvalidServiceCharacteristics {
            get {
                const string __id = "INVALID_SERVICE_CHARACTERISTICS.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// In every getter of this class, the Register string and the name before the dot in __id
        /// agree; keep that pairing when editing.
        /// </summary>
        [Register ("JUSTIN_BLE_INITIALIZATION")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? JustinBleInitialization {
            get {
                const string __id = "JUSTIN_BLE_INITIALIZATION.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("NO_SERVICES_FOUND")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? NoServicesFound {
            get {
                const string __id = "NO_SERVICES_FOUND.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("OPERATION_CANCELLED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? OperationCancelled {
            get {
                const string __id = "OPERATION_CANCELLED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// PRIVATE_KEY_IS_EMPTY and PRIVATE_KEY_IS_NULL are separate Java fields, and each getter
        /// reads only its own.
        /// </summary>
        [Register ("PRIVATE_KEY_IS_EMPTY")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? PrivateKeyIsEmpty {
            get {
                const string __id = "PRIVATE_KEY_IS_EMPTY.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("PRIVATE_KEY_IS_NULL")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? PrivateKeyIsNull {
            get {
                const string __id = "PRIVATE_KEY_IS_NULL.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("PROCESS_ALREADY_RUNNING")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? ProcessAlreadyRunning {
            get {
                const string __id = "PROCESS_ALREADY_RUNNING.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Example: this __id is TIMEOUT_REACHED, then the dot and the descriptor. ValueOf with the
        /// text TIMEOUT_REACHED names the same constant, but the C# name TimeoutReached is not what
        /// Java's valueOf looks for.
        /// </summary>
        [Register ("TIMEOUT_REACHED")]
        public static global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? TimeoutReached {
            get {
                const string __id = "TIMEOUT_REACHED.Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode.Companion']"
        [global::Android.Runtime.Register("com/pelnerel/evvetia/api/error/ClayErrorCode$Companion", DoNotGenerateAcw = true)]
        public sealed partial class Companion : global::Java.Lang.Object
        {
            // Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode.Companion.WhenMappings']"
            [global::Android.Runtime.Register("com/pelnerel/evvetia/api/error/ClayErrorCode$Companion$WhenMappings", DoNotGenerateAcw = true)]
            public sealed partial class WhenMappings : global::Java.Lang.Object
            {
                /// <summary>
                /// WhenMappings exposes no callable members here. This table and the overrides
                /// below only let the runtime wrap a Java object of that class.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/error/ClayErrorCode$Companion$WhenMappings", typeof (WhenMappings));

                /// <summary>
                /// class_ref is the JNI handle of the Java class, resolved through the member
                /// table.
                /// </summary>
                internal static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    // Returning this class's own table makes base-class member lookups resolve
                    // against this Java class rather than a parent's.
                    get { return _members; }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass {
                    // ThresholdClass and ThresholdType tell the base peer which Java class and
                    // managed type this wrapper stands for; the base uses them to choose between
                    // virtual and nonvirtual calls.
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// This constructor wraps a Java object that already exists. transfer says whether
                /// this peer takes over the given reference.
                /// </summary>
                internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }
            }

            /// <summary>
            /// Member table for the Companion class; ForInt and Message look up their Java methods
            /// through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/error/ClayErrorCode$Companion", typeof (Companion));

            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion object instead of creating a new one.
            /// </summary>
            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode.Companion']/constructor[@name='ClayErrorCode.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a Java object is already bound to this peer, the constructor returns early,
                // so no second Java object is created.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    // There is one stack slot for the marker argument. A null marker is passed to
                    // Java as a null reference, IntPtr.Zero.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (((global::Java.Lang.Object) (_constructor_marker)) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (_constructor_marker)).Handle);
                    // Order matters here. StartCreateInstance allocates the Java object, SetHandle
                    // binds it to this peer and takes over the local reference, and only then does
                    // FinishCreateInstance run the Java constructor with the same arguments.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                }
                finally
                {
                    // Only the marker's raw handle went into __args, so KeepAlive keeps the marker
                    // from being collected before the JNI calls finish.
                    global::System.GC.KeepAlive (_constructor_marker);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode.Companion']/method[@name='forInt' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("forInt", "(I)Lcom/pelnerel/evvetia/api/error/ClayErrorCode;", "")]
            public unsafe global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? ForInt (int errorCode)
            {
                // Calls Java forInt nonvirtually on this Companion object. Any int is passed
                // through unchanged, and the Java result, which may be null, is wrapped as a
                // ClayErrorCode.
                const string __id = "forInt.(I)Lcom/pelnerel/evvetia/api/error/ClayErrorCode;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (errorCode);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    // TransferLocalRef lets the wrapper release the returned local reference; a
                    // null Java result gives a zero handle and a null return.
                    return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode.Companion']/method[@name='message' and count(parameter)=1 and parameter[1][@type='com.pelnerel.evvetia.api.error.ClayErrorCode']]"
            [Register ("message", "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)Ljava/lang/String;", "")]
            public unsafe string? Message (global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode errorCode)
            {
                // Message calls Java message nonvirtually on this Companion object with the
                // constant's handle.
                const string __id = "message.(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)Ljava/lang/String;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The parameter is non-nullable, but a null errorCode is not rejected here; it
                    // is sent to Java as a null reference.
                    __args [0] = new JniArgumentValue (((global::Java.Lang.Object) errorCode!) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode!).Handle);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    // JNIEnv.GetString copies the Java string into a managed string and frees the
                    // local reference; a null Java result yields null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Only errorCode's raw handle was passed, so KeepAlive holds the wrapper until
                    // the call has returned.
                    global::System.GC.KeepAlive (errorCode);
                }
            }
        }

        /// <summary>
        /// Member table for the Java enum class itself; every constant getter reads its static
        /// field through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/error/ClayErrorCode", typeof (ClayErrorCode));

        /// <summary>
        /// Entries, Value, ValueOf and Values pass this class handle to their raw JNIEnv calls.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Points base-class lookups at this enum's Java class.
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Together with ThresholdType, this identifies this wrapper's Java class and managed
            // type to the base peer for its call dispatch.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor is internal and wraps a Java object that already exists, so code
        /// outside this assembly cannot create a new constant.
        /// </summary>
        internal ClayErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Zero means the getEntries method ID has not been looked up yet. The first access fills
        /// it, and later accesses reuse it.
        /// </summary>
        static IntPtr id_getEntries;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode']/method[@name='getEntries' and count(parameter)=0]"
        public static unsafe global::Kotlin.Enums.IEnumEntries? Entries {
            [Register ("getEntries", "()Lkotlin/enums/EnumEntries;", "")]
            get {
                if (id_getEntries == IntPtr.Zero)
                    id_getEntries = JNIEnv.GetStaticMethodID (class_ref, "getEntries", "()Lkotlin/enums/EnumEntries;");
                try {
                    // Calls the static getEntries and wraps the returned Kotlin EnumEntries object
                    // as a read-only list of the constants.
                    return GetObject<global::Kotlin.Enums.IEnumEntries> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getEntries), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached method ID for getValue; it stays zero until the first Value read.
        /// </summary>
        static IntPtr id_getValue;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode']/method[@name='getValue' and count(parameter)=0]"
        public unsafe int Value {
            [Register ("getValue", "()I", "")]
            get {
                if (id_getValue == IntPtr.Zero)
                    id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
                try {
                    // getValue is called nonvirtually with class_ref on this constant's handle, so
                    // it always runs the enum class's own getValue.
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, class_ref, id_getValue);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached ID of the static valueOf method; it stays zero until the first call.
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/pelnerel/evvetia/api/error/ClayErrorCode;", "")]
        public static unsafe global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? ValueOf (string? value)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/pelnerel/evvetia/api/error/ClayErrorCode;");
            // NewString makes a Java string local reference, and the finally block deletes it
            // whether valueOf returns or throws.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // The name must be the Java constant name, matched exactly; the standard enum
                // valueOf throws for a name matching no constant rather than returning null.
                global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode? __ret = GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Cached ID of the static values method; it stays zero until the first call.
        /// </summary>
        static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayErrorCode']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/pelnerel/evvetia/api/error/ClayErrorCode;", "")]
        public static unsafe  global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/pelnerel/evvetia/api/error/ClayErrorCode;");
            try {
                // values() returns a Java array in declaration order. GetArray copies it into a
                // new managed ClayErrorCode array and takes over the array's local reference.
                return (global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode));
            } finally {
            }
        }

    }
}
