/*
 * Binds an existing Java exception class so managed code can create it, throw it and catch it as a
 * .NET exception. It extends this namespace's shared base exception and adds no members of its
 * own. A static peer-member table links the managed type to its JNI class name. Every constructor
 * and override below reads from that table.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type, because
    /// the registered JNI name refers to a Java class that already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/KeyknoxClientException", DoNotGenerateAcw = true)]
    public class KeyknoxClientException : global::Com.Galvivo.Keyknox.Exception.KeyknoxException
    {
        /// <summary>
        /// Returns the JNI class handle held by this class's own table, not the parent's.
        /// </summary>
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// The new modifier hides the parent's table. Without it, lookups and construction would
        /// resolve against the parent's Java class and create an object of the wrong type.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/KeyknoxClientException", typeof(global::Com.Galvivo.Keyknox.Exception.KeyknoxClientException));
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
        /// The runtime uses this constructor to wrap a Java object that already exists, such as one
        /// thrown from Java. The transfer argument says whether this wrapper takes over the
        /// reference passed in.
        /// </summary>
        protected KeyknoxClientException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe KeyknoxClientException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already attached, and creating a second one
            // would leave one of the two objects unused.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than this class lets a managed subclass be created as its
            // own Java class.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe KeyknoxClientException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The message becomes a Java string held as a local reference owned by this method.
            // The finally block frees it even when the Java constructor throws.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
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
