/*
 * Binds a Java exception class that carries a response code and an error code alongside the
 * message. It extends the server exception. Its only public constructor takes both codes and the
 * message. The two properties read the codes back by calling the Java getters through JNI each
 * time. The peer-member table ties all of these calls to this Java class.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Keyknox.Exception
{
    [global::Android.Runtime.RegisterAttribute("com/galvivo/keyknox/exception/KeyknoxServiceException", DoNotGenerateAcw = true)]
    public class KeyknoxServiceException : global::Com.Galvivo.Keyknox.Exception.KeyknoxServerException
    {
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Both getters below use this table to resolve getErrorCode and getResponseCode on this
        /// Java class.
        /// </summary>
        new static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/keyknox/exception/KeyknoxServiceException", typeof(global::Com.Galvivo.Keyknox.Exception.KeyknoxServiceException));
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
        /// This constructor wraps an existing Java instance. The code properties then read their
        /// values from that Java object.
        /// </summary>
        protected KeyknoxServiceException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "(IILjava/lang/String;)V", "")]
        public unsafe KeyknoxServiceException(int responseCode, int errorCode, string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Throwable)this).Handle != IntPtr.Zero)
                return;

            // Only the message needs a Java string reference. The two ints are passed by value and
            // need no cleanup.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString(message);
            try
            {
                // There are three slots, in the order of "(IILjava/lang/String;)V". For example,
                // (404, 7, "x") becomes slot 0 = 404, slot 1 = 7, slot 2 = the handle of "x".
                // Swapping the two ints would store each code in the other's field on the Java
                // side.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(responseCode);
                __args[1] = new global::Java.Interop.JniArgumentValue(errorCode);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_message);
                var __o = _members.InstanceMethods.StartCreateInstance("(IILjava/lang/String;)V", ((object)this).GetType(), __args);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(IILjava/lang/String;)V", this, __args);
            }

            finally
            {
                // The string reference is released here whether or not construction succeeded.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Each read crosses into Java; the value is not cached on the managed side.
        /// </summary>
        public unsafe int ErrorCode
        {
            [global::Android.Runtime.RegisterAttribute("getErrorCode", "()I", "")]
            get
            {
                const string __id = "getErrorCode.()I";
                // The nonvirtual call always runs the getter declared on this Java class, even if
                // a Java subclass overrides it.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            }
        }

        public unsafe int ResponseCode
        {
            [global::Android.Runtime.RegisterAttribute("getResponseCode", "()I", "")]
            get
            {
                const string __id = "getResponseCode.()I";
                // Each read is a separate JNI call, just as with ErrorCode above.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            }
        }
    }
}
