/*
 * Binds a Java exception class for key-storage sync failures. It sits under the shared base
 * exception and is extended by the sealed no-meta exception. It offers a parameterless constructor
 * and a message constructor. Each creates the Java object through this class's own peer-member
 * table and then attaches the handle to this wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// Catching this type also catches its sealed subclass, which chains to this class's handle
    /// constructor.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/SyncKeyStorageException", DoNotGenerateAcw = true)]
    public class SyncKeyStorageException : global::Com.Galvivo.Keyknox.Exception.KeyknoxException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Keyed by this class's JNI name and managed type, so creation here produces this Java
        /// class rather than the shared base.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/SyncKeyStorageException", typeof(global::Com.Galvivo.Keyknox.Exception.SyncKeyStorageException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                // Subclasses override this again, so the value depends on the level the wrapper
                // was created at.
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
        /// The subclass chains here with a zero handle. The runtime also uses this constructor to
        /// wrap an existing Java instance.
        /// </summary>
        protected SyncKeyStorageException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe SyncKeyStorageException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle check stops a subclass's construction from creating a second Java object
            // at this level.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // When a subclass is being built, GetType() names the subclass, so the subclass's Java
            // class is created instead of this one.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SyncKeyStorageException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The Java string exists only as long as the constructor call needs it; the finally
            // block deletes the local reference afterwards.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                // A one-slot array matches the single String parameter.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // The wrapper takes ownership of the new object's local reference here.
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
