/*
 * Wraps a Java object that implements IEvveTia so managed code can read its public key, call
 * initializeHCEService and call sendDigitalKey, and routes Java calls on those methods into a
 * managed implementation. Outgoing members resolve their Java method once per instance on
 * class_ref, marshal strings into temporary Java strings, pass the IDigitalKeyCallback as a
 * JValue, and call through JNIEnv. Incoming calls land on the static n_ methods through delegates
 * that the Get…Handler methods create and cache. Those methods look up the managed peer and
 * forward the converted key and callback. InitializeHCEService and SendDigitalKey marshal their
 * arguments identically and differ only in the Java method they name.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Pelnerel.Evvetia.Api;
using Java.Interop;
using Java.Lang;

namespace Com.Pelnerel.Evvetia.Api
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.pelnerel.evvetia.api']/interface[@name='IEvveTia']"
    [Register("com/pelnerel/evvetia/api/IEvveTia", DoNotGenerateAcw = true)]
    internal class IEvveTiaInvoker : global::Java.Lang.Object, global::Com.Pelnerel.Evvetia.Api.IEvveTia
    {
        /// <summary>
        /// Wraps a Java object implementing IEvveTia so managed code can start the card-emulation
        /// service, send a key and read the public key through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/IEvveTia", typeof (IEvveTiaInvoker));

        /// <summary>
        /// Handle of the IEvveTia interface class itself. Validate uses it so that any class
        /// implementing the interface is accepted.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Uses the wrapped object's concrete class from class_ref, which stays zero until the
        /// constructor body has run.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this instance. The constructor creates it, every method ID
        /// lookup uses it, and Dispose deletes it and sets it back to zero.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed object for handle. The transfer argument decides whether the
        /// caller's JNI reference is taken over or left with the caller.
        /// </summary>
        public static global::Com.Pelnerel.Evvetia.Api.IEvveTia GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia> (handle, transfer);
        }

        /// <summary>
        /// Throws InvalidCastException, naming the actual Java class, when the object does not
        /// implement IEvveTia. It runs before the base constructor sees the handle.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.pelnerel.evvetia.api.IEvveTia'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check and reset let Dispose run more than once without deleting the same
            // global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IEvveTiaInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference only lasts for the current JNI frame. Making a global copy
            // keeps it valid for later calls, and the local one is then freed.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_getPublicKey;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is made on the first request and cached in the static field. Every later
        /// registration of getPublicKey reuses it.
        /// </summary>
        static Delegate GetGetPublicKeyHandler()
        {
            if (cb_getPublicKey is null)
                cb_getPublicKey = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPublicKey);
            return cb_getPublicKey;
        }

        /// <summary>
        /// Java calls this when getPublicKey runs on a managed implementation. It returns a new
        /// Java string built from the managed PublicKey, and that reference goes back to the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetPublicKey(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pelnerel.Evvetia.Api.IEvveTia __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.PublicKey);
        }
#pragma warning restore 0169

        IntPtr id_getPublicKey;
        public unsafe string? PublicKey {
            get {
                // The method ID is looked up only on the first read and then reused for later
                // reads.
                if (id_getPublicKey == IntPtr.Zero)
                    id_getPublicKey = JNIEnv.GetMethodID (class_ref, "getPublicKey", "()Ljava/lang/String;");
                // TransferLocalRef lets GetString take over and free the local reference that
                // CallObjectMethod returned, after copying it into a managed string.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPublicKey), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
#pragma warning disable 0169
        static Delegate GetInitializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_Handler()
        {
            if (cb_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ == null)
                cb_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_InitializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_);
            return cb_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
        }

        /// <summary>
        /// Both the key and the callback are borrowed with DoNotTransfer, so the Java caller keeps
        /// ownership of its references. The null-forgiving marks only silence the compiler and do
        /// not check for null.
        /// </summary>
        static void n_InitializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__callback)
        {
            global::Com.Pelnerel.Evvetia.Api.IEvveTia __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback callback = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.InitializeHCEService (key, callback);
        }
#pragma warning restore 0169

        IntPtr id_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
        /// <summary>
        /// The signature string must match the Java method exactly, both the String and the
        /// callback interface type, for GetMethodID to find it.
        /// </summary>
        public unsafe void InitializeHCEService(string? key, global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback callback)
        {
            if (id_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ == IntPtr.Zero)
                id_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ = JNIEnv.GetMethodID (class_ref, "initializeHCEService", "(Ljava/lang/String;Lcom/pelnerel/evvetia/api/IDigitalKeyCallback;)V");
            // The key becomes a local Java string for the call's duration. The callback needs no
            // conversion, because JValue takes its existing Java handle.
            IntPtr native_key = JNIEnv.NewString (key);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_key);
            __args [1] = new JValue (callback);
            JNIEnv.CallVoidMethod (Handle, id_initializeHCEService_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_, __args);
            // The temporary key string is deleted once the Java call returns. Without this,
            // repeated calls would keep adding local references to the frame.
            JNIEnv.DeleteLocalRef (native_key);
        }

        static Delegate cb_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
#pragma warning disable 0169
        static Delegate GetSendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_Handler()
        {
            if (cb_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ == null)
                cb_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_SendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_);
            return cb_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
        }

        /// <summary>
        /// Same conversion as the initializeHCEService entry point: the peer, key and callback are
        /// all borrowed, then passed to the managed SendDigitalKey.
        /// </summary>
        static void n_SendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__callback)
        {
            global::Com.Pelnerel.Evvetia.Api.IEvveTia __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback callback = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.SendDigitalKey (key, callback);
        }
#pragma warning restore 0169

        IntPtr id_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_;
        /// <summary>
        /// The method ID is cached on first use, exactly as in InitializeHCEService, but this
        /// targets sendDigitalKey with the same parameter signature.
        /// </summary>
        public unsafe void SendDigitalKey(string? key, global::Com.Pelnerel.Evvetia.Api.IDigitalKeyCallback callback)
        {
            if (id_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ == IntPtr.Zero)
                id_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_ = JNIEnv.GetMethodID (class_ref, "sendDigitalKey", "(Ljava/lang/String;Lcom/pelnerel/evvetia/api/IDigitalKeyCallback;)V");
            // The slot order must be key first, then callback, to match the Java parameter order.
            // The key's local reference is freed after the call.
            IntPtr native_key = JNIEnv.NewString (key);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_key);
            __args [1] = new JValue (callback);
            JNIEnv.CallVoidMethod (Handle, id_sendDigitalKey_Ljava_lang_String_Lcom_pelnerel_evvetia_api_IDigitalKeyCallback_, __args);
            JNIEnv.DeleteLocalRef (native_key);
        }
    }
}
