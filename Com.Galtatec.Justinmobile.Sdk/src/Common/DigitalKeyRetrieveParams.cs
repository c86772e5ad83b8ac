/*
 * Exposes a Java object that carries two strings, an installation id and a unit id, used as
 * parameters for retrieving a digital key. Every member forwards to the Java peer through JNI. The
 * constructors create the Java instance and attach its handle. The getters and component methods
 * call Java accessors and turn the returned local reference into a .NET string. Copy asks the Java
 * object for a new instance holding the given values. All lookups go through the shared static
 * _members, which resolves Java methods by "name.signature" strings.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Common
{
    [Register("com/galtatec/justinmobile/sdk/common/DigitalKeyRetrieveParams", DoNotGenerateAcw = true)]
    public sealed class DigitalKeyRetrieveParams : Java.Lang.Object
    {
        /// <summary>
        /// Ties the Java class name to this managed type. A mistyped signature string elsewhere in
        /// the class fails only when that call runs, not at build time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/DigitalKeyRetrieveParams", typeof(DigitalKeyRetrieveParams));

        /// <summary>
        /// Raw JNI handle of the Java class, for other binding code in the assembly.
        /// </summary>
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

        /// <summary>
        /// Wraps a Java reference that already exists. With TransferLocalRef the wrapper takes over
        /// the local reference and releases it, while DoNotTransfer leaves the caller's reference
        /// alone.
        /// </summary>
        internal DigitalKeyRetrieveParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe DigitalKeyRetrieveParams() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A handle is already present when the Java side created the object first. Creating
            // another Java instance here would leave the wrapper paired with a second, unrelated
            // object.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates the Java object for GetType(), SetHandle takes
            // ownership of the local reference, and FinishCreateInstance runs the Java constructor
            // with the same signature; these three steps must stay in this order.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe DigitalKeyRetrieveParams(string installationId, string unitId) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references that live only for the constructor call.
            IntPtr nativeInstallationId = JNIEnv.NewString(installationId);
            IntPtr nativeUnitId = JNIEnv.NewString(unitId);
            try
            {
                // Arguments follow the Java signature order: installationId goes in slot 0 and
                // unitId in slot 1. Swapping them would silently swap the two ids on the Java
                // side.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeInstallationId);
                args[1] = new JniArgumentValue(nativeUnitId);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Deleting the local references in finally keeps them from piling up in the JNI
                // local-reference table, even when the Java constructor throws.
                JNIEnv.DeleteLocalRef(nativeInstallationId);
                JNIEnv.DeleteLocalRef(nativeUnitId);
            }
        }

        /// <summary>
        /// Nothing is cached on the .NET side, so each read makes a fresh JNI call and builds a new
        /// string.
        /// </summary>
        public unsafe string InstallationId
        {
            [Register("getInstallationId", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference value = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getInstallationId.()Ljava/lang/String;", this, null);
                // TransferLocalRef makes GetString release the returned local reference after
                // converting it.
                return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string UnitId
        {
            [Register("getUnitId", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference value = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getUnitId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Asks the Java object for its first component string; which value that is depends on the
        /// Java class.
        /// </summary>
        [Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1()
        {
            JniObjectReference value = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Ljava/lang/String;", "")]
        public unsafe string Component2()
        {
            JniObjectReference value = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Passes both strings to the Java copy method and wraps the object it returns.
        /// TransferLocalRef hands the returned reference to the new wrapper, so only the two
        /// argument references are deleted in finally.
        /// </summary>
        [Register("copy", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/DigitalKeyRetrieveParams;", "")]
        public unsafe DigitalKeyRetrieveParams Copy(string installationId, string unitId)
        {
            IntPtr nativeInstallationId = JNIEnv.NewString(installationId);
            IntPtr nativeUnitId = JNIEnv.NewString(unitId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeInstallationId);
                args[1] = new JniArgumentValue(nativeUnitId);
                JniObjectReference copy = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/DigitalKeyRetrieveParams;", this, args);
                return GetObject<DigitalKeyRetrieveParams>(copy.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeInstallationId);
                JNIEnv.DeleteLocalRef(nativeUnitId);
            }
        }
    }
}
