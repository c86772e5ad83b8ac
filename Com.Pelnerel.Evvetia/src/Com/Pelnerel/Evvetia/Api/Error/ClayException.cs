/*
 * Wraps a Java exception class that carries an integer error code, so C# code can catch or throw
 * it as a Java exception. One constructor builds it from a ClayErrorCode constant and the other
 * from a different exception object. Both create the Java object through the same start, bind,
 * finish sequence and keep their argument alive until the JNI calls are done. ErrorCode reads and
 * writes the Java object's code through its getter and setter, and every method ID is looked up
 * once and cached in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Pelnerel.Evvetia.Api.Error
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayException']"
    [Register("com/pelnerel/evvetia/api/error/ClayException", DoNotGenerateAcw=true)]
    public sealed partial class ClayException : global::Java.Lang.Exception
    {
        /// <summary>
        /// Cached JNI ID of the Java constructor that takes a ClayErrorCode; it stays zero until
        /// first use.
        /// </summary>
        static IntPtr id_ctor_Lcom_pelnerel_evvetia_api_error_ClayErrorCode_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayException']/constructor[@name='ClayException' and count(parameter)=1 and parameter[1][@type='com.pelnerel.evvetia.api.error.ClayErrorCode']]"
        [Register (".ctor", "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)V", "")]
        public unsafe ClayException (global::Com.Pelnerel.Evvetia.Api.Error.ClayErrorCode errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound to this peer, the constructor returns early and
            // creates none.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null errorCode is not rejected here; it reaches the Java constructor as a null
                // reference.
                __args [0] = new JniArgumentValue (((global::Java.Lang.Object) errorCode!) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode!).Handle);

                if (GetType () != typeof (ClayException)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)V", __args);
                    return;
                }

                // The constructor ID is resolved once, as <init> with the ClayErrorCode
                // descriptor, and reused by later instances.
                if (id_ctor_Lcom_pelnerel_evvetia_api_error_ClayErrorCode_ == IntPtr.Zero)
                    id_ctor_Lcom_pelnerel_evvetia_api_error_ClayErrorCode_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)V");
                // StartCreateInstance allocates the Java object, and SetHandle binds it before
                // FinishCreateInstance runs <init>, so the peer owns the object before any Java
                // constructor code runs.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelnerel/evvetia/api/error/ClayErrorCode;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, id_ctor_Lcom_pelnerel_evvetia_api_error_ClayErrorCode_, __args);
            } finally {
                // Only errorCode's raw handle went into __args, so KeepAlive keeps it from being
                // collected before the JNI calls finish.
                global::System.GC.KeepAlive (errorCode);
            }
        }

        /// <summary>
        /// Cached ID of the constructor that takes another exception object; it stays zero until
        /// first use.
        /// </summary>
        static IntPtr id_ctor_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayException']/constructor[@name='ClayException' and count(parameter)=1 and parameter[1][@type='com.galtatec.justinmobile.sdk.exceptions.JustinException']]"
        [Register (".ctor", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", "")]
        public unsafe ClayException (global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The argument is cast to Throwable to reach its handle; a null argument is passed
                // as IntPtr.Zero.
                __args [0] = new JniArgumentValue (((global::Java.Lang.Throwable) exception!) == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception!).Handle);

                if (GetType () != typeof (ClayException)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", __args);
                    return;
                }

                // Resolved once and reused, in the same way as the ClayErrorCode constructor ID.
                if (id_ctor_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ == IntPtr.Zero)
                    id_ctor_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // Runs <init> on the Java object that SetHandle bound just above, using the same
                // argument array.
                JNIEnv.FinishCreateInstance (Handle, id_ctor_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_, __args);
            } finally {
                // Keeps the wrapped exception alive until the constructor has run, because only
                // its raw handle was passed.
                global::System.GC.KeepAlive (exception);
            }
        }

        /// <summary>
        /// The getter and setter have separate cached IDs, and each stays zero until its own first
        /// use.
        /// </summary>
        static IntPtr id_getErrorCode;
        static IntPtr id_setErrorCode_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.evvetia.api.error']/class[@name='ClayException']/method[@name='getErrorCode' and count(parameter)=0]"
        public unsafe int ErrorCode {
            [Register ("getErrorCode", "()I", "")]
            get {
                if (id_getErrorCode == IntPtr.Zero)
                    id_getErrorCode = JNIEnv.GetMethodID (class_ref, "getErrorCode", "()I");
                try {
                    // The integer is read from the Java object on every get, so there is no
                    // managed copy to keep in sync.
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, class_ref, id_getErrorCode);
                } finally {
                }
            }
            [Register ("setErrorCode", "(I)V", "")]
            set {
                if (id_setErrorCode_I == IntPtr.Zero)
                    id_setErrorCode_I = JNIEnv.GetMethodID (class_ref, "setErrorCode", "(I)V");
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // The setter writes straight through to the Java object, and any int is sent
                    // without a range check on this side.
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, class_ref, id_setErrorCode_I, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Member table for the Java exception class; class_ref and the overrides below read from
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/error/ClayException", typeof (ClayException));

        internal static new IntPtr class_ref {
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
        /// Wraps an existing Java exception object; transfer says whether this peer takes over the
        /// reference.
        /// </summary>
        internal ClayException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

    }
}
