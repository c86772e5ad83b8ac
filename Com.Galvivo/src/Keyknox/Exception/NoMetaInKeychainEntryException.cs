/*
 * Binds a sealed Java exception class under the sync key-storage exception. It offers only a
 * parameterless constructor, so no message can be set from managed code. Its static table maps the
 * managed type to its JNI name, and the constructor uses that table to create the Java object.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    /// <summary>
    /// Because the class is sealed, GetType() in the constructor is always this type, so
    /// StartCreateInstance always targets the Java class registered here.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/NoMetaInKeychainEntryException", DoNotGenerateAcw = true)]
    public sealed class NoMetaInKeychainEntryException : global::Com.Galvivo.Keyknox.Exception.SyncKeyStorageException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// This table hides the parent's table so that creation and lookups resolve to this Java
        /// class.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/NoMetaInKeychainEntryException", typeof(global::Com.Galvivo.Keyknox.Exception.NoMetaInKeychainEntryException));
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
        /// Only the runtime and this assembly can call this wrapping constructor. It is used to
        /// wrap an existing Java instance.
        /// </summary>
        internal NoMetaInKeychainEntryException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe NoMetaInKeychainEntryException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The constructor returns early if a Java peer is already attached, so a second Java
            // object is never created.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // A null argument pointer matches the empty "()V" signature.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
