/*
 * Wraps a Java singleton whose static method turns a numeric SDK error code into a description
 * string. The .NET side does no mapping of its own: it passes the int to Java, converts the
 * returned string reference and releases it.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Exceptions
{
    [Register("com/galtatec/justinmobile/sdk/exceptions/JustinErrorMessages", DoNotGenerateAcw = true)]
    public sealed class JustinErrorMessages : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/exceptions/JustinErrorMessages", typeof(JustinErrorMessages));

        [Register("INSTANCE")]
        public static JustinErrorMessages Instance
        {
            get
            {
                // Like the other singleton wrappers, every read repeats the JNI static-field
                // lookup instead of caching the object.
                JniObjectReference instance = _members.StaticFields.GetObjectValue("INSTANCE.Lcom/galtatec/justinmobile/sdk/exceptions/JustinErrorMessages;");
                return GetObject<JustinErrorMessages>(instance.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal JustinErrorMessages(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the description of an SDK error code.
        /// </summary>
        [Register("mapJustinException", "(I)Ljava/lang/String;", "")]
        public static unsafe string MapJustinException(int errorCode)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The code goes to Java as an unchanged int. What comes back for a value outside the
            // defined codes, such as 408, is decided entirely by the Java implementation.
            args[0] = new JniArgumentValue(errorCode);
            JniObjectReference message = _members.StaticMethods.InvokeObjectMethod("mapJustinException.(I)Ljava/lang/String;", args);
            // TransferLocalRef makes GetString release the Java string reference after copying its
            // text.
            return JNIEnv.GetString(message.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
