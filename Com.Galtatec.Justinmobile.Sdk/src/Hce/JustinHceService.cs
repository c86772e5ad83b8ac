/*
 * Binds a Java card-emulation service so that .NET code can both call it and override it in a
 * subclass. Calls made from .NET through OnDeactivated and ProcessCommandApdu forward to the Java
 * methods with marshalled arguments. Calls from Java into an overriding subclass arrive at the
 * static n_ handlers, which the runtime finds through the handler names in the Register
 * attributes. The handlers wrap the JNI handles and call the .NET overrides. Each handler delegate
 * is built on first request and kept in a static field.
 */
using Android.Nfc.CardEmulators;
using Android.OS;
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Hce
{
    [Register("com/galtatec/justinmobile/sdk/hce/JustinHceService", DoNotGenerateAcw = true)]
    public class JustinHceService : HostApduService
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/hce/JustinHceService", typeof(JustinHceService));

        /// <summary>
        /// Keeping the delegates in static fields holds them reachable for as long as native code
        /// may call them.
        /// </summary>
        private static Delegate cb_onDeactivated_I;
        private static Delegate cb_processCommandApdu_arrayBLandroid_os_Bundle_;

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
        /// Protected so that subclasses and the runtime can wrap an existing Java reference.
        /// </summary>
        protected JustinHceService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe JustinHceService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // Skips creation when the Java side has already made the peer, for example when
            // Android starts the service.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        private static Delegate GetOnDeactivated_IHandler()
        {
            if (cb_onDeactivated_I == null)
                cb_onDeactivated_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnDeactivated_I));
            return cb_onDeactivated_I;
        }

        private static void n_OnDeactivated_I(IntPtr jnienv, IntPtr native__this, int native_reason)
        {
            // DoNotTransfer because the reference belongs to the calling JNI frame, not to this
            // wrapper.
            var service = Java.Lang.Object.GetObject<JustinHceService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int is cast straight to DeactivationReason with no range check, so an unknown
            // value passes through as an unnamed enum value.
            var reason = (DeactivationReason)native_reason;
            service.OnDeactivated(reason);
        }

        /// <summary>
        /// Called when the phone is moved away from the reader.
        /// </summary>
        /// <param name="reason">Why the link to the reader was deactivated.</param>
        [Register("onDeactivated", "(I)V", "GetOnDeactivated_IHandler")]
        public override unsafe void OnDeactivated([GeneratedEnum] DeactivationReason reason)
        {
            // The enum travels to Java as its underlying int.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue((int)reason);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDeactivated.(I)V", this, args);
        }

        private static Delegate GetProcessCommandApdu_arrayBLandroid_os_Bundle_Handler()
        {
            if (cb_processCommandApdu_arrayBLandroid_os_Bundle_ == null)
                cb_processCommandApdu_arrayBLandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_ProcessCommandApdu_arrayBLandroid_os_Bundle_));
            return cb_processCommandApdu_arrayBLandroid_os_Bundle_;
        }

        /// <summary>
        /// Copies the incoming Java byte array into a new .NET array and calls the override with
        /// it. It then turns the returned .NET array into a new Java array for Java to use.
        /// Afterwards any edits the override made to the input array are written back into the Java
        /// array. For example, if the override sets bytes[0] to 0x90, Java sees 0x90 in its
        /// original array.
        /// </summary>
        private static IntPtr n_ProcessCommandApdu_arrayBLandroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_bytes, IntPtr native_bundle)
        {
            var service = Java.Lang.Object.GetObject<JustinHceService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var bytes = (byte[])JNIEnv.GetArray(native_bytes, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var bundle = Java.Lang.Object.GetObject<Bundle>(native_bundle, JniHandleOwnership.DoNotTransfer);
            IntPtr result = JNIEnv.NewArray(service.ProcessCommandApdu(bytes, bundle));
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_bytes);
            return result;
        }

        [Register("processCommandApdu", "([BLandroid/os/Bundle;)[B", "GetProcessCommandApdu_arrayBLandroid_os_Bundle_Handler")]
        public override unsafe byte[] ProcessCommandApdu(byte[] bytes, Bundle bundle)
        {
            // The managed bytes are copied into a new Java array before the call.
            IntPtr nativeBytes = JNIEnv.NewArray(bytes);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeBytes);
                // A null bundle is sent as a null Java reference.
                args[1] = new JniArgumentValue(bundle == null ? IntPtr.Zero : bundle.Handle);
                JniObjectReference response = _members.InstanceMethods.InvokeVirtualObjectMethod("processCommandApdu.([BLandroid/os/Bundle;)[B", this, args);
                // The Java result is copied into a new byte[], and TransferLocalRef releases its
                // local reference.
                return (byte[])JNIEnv.GetArray(response.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (bytes != null)
                {
                    // Copies the Java array back so that changes made on the Java side appear in
                    // the caller's bytes, then frees the local reference.
                    JNIEnv.CopyArray(nativeBytes, bytes);
                    JNIEnv.DeleteLocalRef(nativeBytes);
                }
                // Keeps both arguments reachable until the Java call has returned, so their
                // wrappers are not finalized while the call is still running.
                GC.KeepAlive(bytes);
                GC.KeepAlive(bundle);
            }
        }
    }
}
