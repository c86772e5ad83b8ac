/*
 * Binds a Java exception class that groups the server-side failures in this namespace. It sits
 * under the shared base exception and is extended by the service exception and the sealed
 * tampered-response exception. It offers a parameterless constructor and a message constructor.
 * Both create the matching Java object through the class's own peer-member table.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// With DoNotGenerateAcw set, this type binds to the existing Java class registered here, and
    /// no wrapper class is produced for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/KeyknoxServerException", DoNotGenerateAcw = true)]
    public class KeyknoxServerException : global::Com.Galvivo.Keyknox.Exception.KeyknoxException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// A catch for this managed type matches both subclasses, because each of them chains to
        /// it.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/KeyknoxServerException", typeof(global::Com.Galvivo.Keyknox.Exception.KeyknoxServerException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                // The handle comes from this class's table, so it identifies this Java class and
                // not the shared base.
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
        /// The runtime uses this to wrap a Java object it already holds. Both subclasses also chain
        /// here with a zero handle, which keeps this class from creating a Java object of its own.
        /// </summary>
        protected KeyknoxServerException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe KeyknoxServerException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a subclass constructor is running, GetType() below names the subclass. A handle
            // that is already set means the Java peer exists, so nothing more is created.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe KeyknoxServerException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // Frees the Java string in the finally block even if StartCreateInstance or
            // FinishCreateInstance throws.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                // A one-slot array matches the single String parameter in "(Ljava/lang/String;)V".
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
