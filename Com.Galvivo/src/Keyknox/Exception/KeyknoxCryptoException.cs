/*
 * Binds a Java exception class whose parent is a crypto exception type from another namespace, not
 * this namespace's shared base exception. Catching that shared base therefore does not catch this
 * type or its two sealed subclasses. Only a message constructor is public, and there is no
 * parameterless one. The static peer-member table ties the managed type to its JNI name and backs
 * the constructor and the class-lookup overrides.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/KeyknoxCryptoException", DoNotGenerateAcw = true)]
    public class KeyknoxCryptoException : global::Com.Galvivo.Sdk.Crypto.Exceptions.CryptoException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// A separate table per class is what makes StartCreateInstance build this Java class
        /// rather than the crypto parent.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/KeyknoxCryptoException", typeof(global::Com.Galvivo.Keyknox.Exception.KeyknoxCryptoException));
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
        /// This constructor is protected so that the signature-verification and signer-not-found
        /// subclasses can chain to it with a zero handle.
        /// </summary>
        protected KeyknoxCryptoException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe KeyknoxCryptoException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, the constructor stops here instead of creating a
            // second Java object.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The message is turned into a Java string and placed in a one-slot stack array. The
            // slot count and order must match the "(Ljava/lang/String;)V" signature.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // TransferLocalRef hands the new object's local reference to this wrapper, which
                // owns it from then on, so nothing here deletes it.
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
