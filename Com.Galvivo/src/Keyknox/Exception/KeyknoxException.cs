/*
 * Binds the Java exception class that serves as the shared parent of the client, server and
 * key-storage exceptions in this namespace. It derives from Java.Lang.Exception, so instances
 * cross between Java and managed code as ordinary exceptions. Its static table links the managed
 * type to the JNI class name. Each subclass replaces that table with its own so that construction
 * targets the subclass's Java class. Both public constructors create the Java object through the
 * same three steps: start, attach the handle, then finish.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/KeyknoxException", DoNotGenerateAcw = true)]
    public class KeyknoxException : global::Java.Lang.Exception
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// This table is keyed by both the JNI class name and the managed type, so both must name
        /// the same class.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/KeyknoxException", typeof(global::Com.Galvivo.Keyknox.Exception.KeyknoxException));
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// Returns this binding level's JNI class handle. Each subclass overrides it again from its
        /// own table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Reports the managed type this binding level covers. It reads from the same table as
        /// ThresholdClass so the two always describe the same class.
        /// </summary>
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
        /// The runtime calls this to wrap a Java object it already holds. The three subclasses in
        /// this namespace chain here as well, passing a zero handle from their own constructors.
        /// </summary>
        protected KeyknoxException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe KeyknoxException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle check keeps a peer that is already attached from being replaced by a
            // second Java object.
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            // SetHandle runs before FinishCreateInstance because the finish step receives this and
            // works on the handle already attached to it.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe KeyknoxException(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // The local string reference lives only for the constructor call. The Java object
            // keeps its own reference, so deleting this one in the finally block is safe even when
            // creation succeeds.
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
