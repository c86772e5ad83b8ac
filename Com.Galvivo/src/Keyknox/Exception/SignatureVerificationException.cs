/*
 * Binds a sealed Java exception class under the crypto exception in this namespace. It offers both
 * a parameterless constructor and a message constructor. Each builds the matching Java object
 * through its own peer-member table. The parameterless constructor exists even though the crypto
 * parent has no public one, because every constructor here chains to the parent's handle
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// The JNI name registered here must match the name in the table below, or the table and the
    /// binding would point at different classes.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/SignatureVerificationException", DoNotGenerateAcw = true)]
    public sealed class SignatureVerificationException : global::Com.Galvivo.Keyknox.Exception.KeyknoxCryptoException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Keeping a separate table per class makes creation produce this Java class rather than
        /// the crypto parent.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/SignatureVerificationException", typeof(global::Com.Galvivo.Keyknox.Exception.SignatureVerificationException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                // Returns the handle of this class's own Java class.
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
        /// This constructor is internal because the class is sealed. It is reached only when the
        /// runtime wraps a Java instance that already exists.
        /// </summary>
        internal SignatureVerificationException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe SignatureVerificationException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The constructor skips creation when a handle is already set.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // Because the class is sealed, GetType() here is always this type.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SignatureVerificationException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The message becomes a Java string whose local reference the finally block below
            // deletes.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                // A single argument slot matches "(Ljava/lang/String;)V".
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // TransferLocalRef makes this wrapper the owner of the new object's local
                // reference.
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
