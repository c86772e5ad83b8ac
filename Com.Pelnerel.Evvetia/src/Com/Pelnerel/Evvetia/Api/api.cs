/*
 * Wraps a Java object that implements IDigitalKeyCallback so managed code can call it, and routes
 * Java calls into a managed implementation. Outgoing calls (OnFailure, OnLockFound, OnSuccess)
 * find their Java method through the instance's class_ref, pack any arguments into JValue slots
 * and call through JNIEnv. Incoming calls arrive at the static n_ methods, reached through
 * delegates that the Get…Handler methods create once and cache. Each n_ method finds the managed
 * peer for the raw handle, converts the arguments and forwards them. The constructor must set
 * class_ref before any outgoing call, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Com.Pelnerel.Evvetia.Api.Error;
using Java.Interop;
using Java.Lang;

namespace Com.Pelnerel.Evvetia.Api
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.pelnerel.evvetia.api']/interface[@name='IDigitalKeyCallback']"
    [Register("com/pelnerel/evvetia/api/IDigitalKeyCallback", DoNotGenerateAcw = true)]
    internal class IDigitalKeyCallbackInvoker : global::Java.Lang.Object, IDigitalKeyCallback
    {
        /// <summary>
        /// Shared by every instance: it ties the Java interface name to this type and supplies both
        /// the class handle Validate checks against and the members JniPeerMembers returns.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/evvetia/api/IDigitalKeyCallback", typeof (IDigitalKeyCallbackInvoker));

        /// <summary>
        /// This is the interface's own class, not the wrapped object's concrete class, so any
        /// implementing class passes the check in Validate.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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
        /// Global reference to the wrapped object's runtime class. The constructor creates it,
        /// method IDs are looked up on it, and Dispose deletes it. It is zero after disposal.
        /// </summary>
        IntPtr class_ref;

        public static IDigitalKeyCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDigitalKeyCallback> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor's argument, so a handle whose object is not an
        /// IDigitalKeyCallback raises InvalidCastException before the base object is built. The
        /// message names the object's real Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.pelnerel.evvetia.api.IDigitalKeyCallback'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Resetting to zero after the delete means a second Dispose call skips the
            // DeleteGlobalRef.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IDigitalKeyCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that only lives for the current JNI frame.
            // It is promoted to a global one for the instance's lifetime, and the local one is
            // freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is built on the first request and kept in the static field, so every later
        /// request reuses that one instance.
        /// </summary>
        static Delegate GetOnFailure_Lcom_pelnerel_evvetia_api_error_ClayException_Handler()
        {
            if (cb_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_ == null)
                cb_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnFailure_Lcom_pelnerel_evvetia_api_error_ClayException_);
            return cb_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_;
        }

        /// <summary>
        /// Java calls this when onFailure runs on a managed implementation. DoNotTransfer means
        /// both handles stay owned by the caller and the wrappers only borrow them.
        /// </summary>
        static void n_OnFailure_Lcom_pelnerel_evvetia_api_error_ClayException_(IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
        {
            IDigitalKeyCallback __this = global::Java.Lang.Object.GetObject<IDigitalKeyCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pelnerel.Evvetia.Api.Error.ClayException? exception = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.Error.ClayException>(native_exception, JniHandleOwnership.DoNotTransfer);
            __this.OnFailure (exception);
        }
#pragma warning restore 0169

        IntPtr id_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_;
        public unsafe void OnFailure (global::Com.Pelnerel.Evvetia.Api.Error.ClayException? exception)
        {
            // The method ID is looked up on the first call only and reused. The signature string
            // must match the Java declaration exactly for the lookup to succeed.
            if (id_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_ == IntPtr.Zero)
                id_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/pelnerel/evvetia/api/error/ClayException;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (exception);
            JNIEnv.CallVoidMethod (Handle, id_onFailure_Lcom_pelnerel_evvetia_api_error_ClayException_, __args);
        }

        static Delegate cb_onLockFound;
#pragma warning disable 0169
        static Delegate GetOnLockFoundHandler()
        {
            if (cb_onLockFound == null)
                cb_onLockFound = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnLockFound);
            return cb_onLockFound;
        }

        static void n_OnLockFound(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<IDigitalKeyCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnLockFound();
        }
#pragma warning restore 0169

        IntPtr id_onLockFound;
        /// <summary>
        /// There are no arguments, so the CallVoidMethod overload without an argument array is
        /// used.
        /// </summary>
        public void OnLockFound()
        {
            if (id_onLockFound == IntPtr.Zero)
                id_onLockFound = JNIEnv.GetMethodID(class_ref, "onLockFound", "()V");
            JNIEnv.CallVoidMethod(Handle, id_onLockFound);
        }

        static Delegate cb_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_Handler()
        {
            if (cb_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_ == null)
                cb_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_OnSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_);
            return cb_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_;
        }

        static void n_OnSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_result, IntPtr native_message)
        {
            IDigitalKeyCallback __this = global::Java.Lang.Object.GetObject<IDigitalKeyCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pelnerel.Evvetia.Api.ClayResult? result = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(native_result, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string, and the caller keeps its reference.
            string? message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSuccess (result, message);
        }
#pragma warning restore 0169

        IntPtr id_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_;
        public unsafe void OnSuccess(global::Com.Pelnerel.Evvetia.Api.ClayResult? result, string? message)
        {
            if (id_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_ == IntPtr.Zero)
                id_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onSuccess", "(Lcom/pelnerel/evvetia/api/ClayResult;Ljava/lang/String;)V");
            // The message is copied into a new local Java string for the call. It is deleted after
            // CallVoidMethod returns, so repeated calls do not pile up local references.
            IntPtr native_message = JNIEnv.NewString (message);
            JValue* __args = stackalloc JValue [2];
            // Slot order must follow the Java signature: result first, then message.
            __args[0] = new JValue(result);
            __args[1] = new JValue(native_message);
            JNIEnv.CallVoidMethod(Handle, id_onSuccess_Lcom_pelnerel_evvetia_api_ClayResult_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_message);
        }
    }
}
