/*
 * Binds a sealed Java exception class under the server exception. It offers both a parameterless
 * constructor and a message constructor. Each creates its Java object through this class's table,
 * attaches the handle, and then finishes construction. Because it extends the server exception and
 * not the service exception, it carries no response or error codes.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// The registered name binds to an existing Java class. No wrapper class is produced because
    /// DoNotGenerateAcw is set.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/TamperedServerResponseException", DoNotGenerateAcw = true)]
    public sealed class TamperedServerResponseException : global::Com.Galvivo.Keyknox.Exception.KeyknoxServerException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// This table hides the server parent's table, so construction and lookups resolve to this
        /// Java class.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/TamperedServerResponseException", typeof(global::Com.Galvivo.Keyknox.Exception.TamperedServerResponseException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                // Returns the JNI class handle from this class's table, not the parent's.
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
        /// This constructor is internal because the class is sealed. The runtime uses it when
        /// wrapping an existing Java instance.
        /// </summary>
        internal TamperedServerResponseException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe TamperedServerResponseException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a peer is already attached, creation is skipped so that only one Java object
            // backs this wrapper.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // Being sealed, the class always creates this Java class here.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TamperedServerResponseException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The message's Java string is deleted in the finally block whether or not
            // construction throws.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                // The slot count and order must match "(Ljava/lang/String;)V".
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // SetHandle comes before FinishCreateInstance because the finish step receives
                // this with its handle already set.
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
