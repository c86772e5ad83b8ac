/*
 * Binds a sealed Java exception class under the crypto exception in this namespace. It can only be
 * created with a message, because no parameterless constructor exists. The message is passed to
 * the Java constructor as a Java string, which is released once construction ends. The peer-member
 * table ties every lookup to this Java class.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/SignerNotFoundException", DoNotGenerateAcw = true)]
    public sealed class SignerNotFoundException : global::Com.Galvivo.Keyknox.Exception.KeyknoxCryptoException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// This table is separate from the crypto parent's table, so creation targets this Java
        /// class.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/SignerNotFoundException", typeof(global::Com.Galvivo.Keyknox.Exception.SignerNotFoundException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// This constructor is used when the runtime wraps an existing Java instance, for example
        /// one thrown from Java and caught in managed code.
        /// </summary>
        internal SignerNotFoundException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SignerNotFoundException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, creation is skipped and the wrapper keeps that
            // peer.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The finally block frees this local string on both success and failure.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                // Creation passes the same argument array to both the start and finish steps. The
                // signature string must be identical in both calls.
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // Once the local reference is attached, the wrapper owns it and it must not be
                // deleted here.
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }

            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_message);
            }
        }
    }
}
