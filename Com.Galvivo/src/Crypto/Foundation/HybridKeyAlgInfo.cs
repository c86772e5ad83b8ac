/*
 * Exposes the Java class com/galvivo/crypto/foundation/HybridKeyAlgInfo to .NET as a managed peer
 * that forwards every call across JNI. Each public method looks up its Java method by name and
 * signature in the shared static _members table, then wraps the returned local reference as a
 * managed object. The private n_ methods carry calls the other way, so Java can reach an override
 * in a managed subclass. Each Get...Handler method builds the delegate for one of these callbacks
 * and caches it. The peer's handle is set either by the protected constructor, from an existing
 * reference, or by the public constructor, which creates a new Java object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, and the registered name binds
    /// this type to it.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/HybridKeyAlgInfo", DoNotGenerateAcw = true)]
    public class HybridKeyAlgInfo : Java.Lang.Object, IAlgInfo, Java.Lang.IAutoCloseable {
        /// <summary>
        /// Every field access, call and construction below resolves through this one cache by its
        /// "name.signature" string, so those strings must match the Java declarations exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/crypto/foundation/HybridKeyAlgInfo", typeof(HybridKeyAlgInfo));

        /// <summary>
        /// These callback delegates stay null until their handler is first requested, and are then
        /// reused for the life of the process.
        /// </summary>
        private static Delegate cb_algId;
        private static Delegate cb_close;
        private static Delegate cb_firstKeyAlgInfo;
        private static Delegate cb_secondKeyAlgInfo;

        /// <summary>
        /// Reads and writes the Java long field cCtx directly (".J" is its JNI type code), so no
        /// Java method runs on either access.
        /// </summary>
        [Register("cCtx")]
        public long CCtx {
            get {
                return _members.InstanceFields.GetInt64Value("cCtx.J", this);
            }
            set {
                _members.InstanceFields.SetValue("cCtx.J", this, value);
            }
        }

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Java.Interop compares this class and type with the runtime type to choose a virtual or
        /// non-virtual Java call, so a managed subclass calling the base method does not loop back
        /// into its own override.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this peer takes over that
        /// reference and releases it later.
        /// </summary>
        protected HybridKeyAlgInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HybridKeyAlgInfo() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            // A handle that is already set means the Java side is constructing a managed subclass,
            // so nothing more is done.
            if (Handle != IntPtr.Zero) {
                return;
            }
            // Allocation, handle binding and the Java constructor call happen in that order, so
            // callbacks made during construction can already find this peer; GetType() lets a
            // subclass get its own Java type.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetAlgIdHandler() {
            if (cb_algId == null) {
                cb_algId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AlgId));
            }
            return cb_algId;
        }

        /// <summary>
        /// Called from Java: it finds the peer without taking ownership of native__this, calls the
        /// possibly overridden AlgId, and returns a new local reference for Java to own.
        /// </summary>
        private static IntPtr n_AlgId(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridKeyAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId());
        }

        /// <summary>
        /// GetObject takes over the returned local reference and releases it; a null Java result
        /// comes back as null.
        /// </summary>
        [Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
        public virtual unsafe AlgId AlgId() {
            return Java.Lang.Object.GetObject<AlgId>(_members.InstanceMethods.InvokeVirtualObjectMethod("algId.()Lcom/galvivo/crypto/foundation/AlgId;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetCloseHandler() {
            if (cb_close == null) {
                cb_close = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Close));
            }
            return cb_close;
        }

        private static void n_Close(IntPtr jnienv, IntPtr native__this) {
            Java.Lang.Object.GetObject<HybridKeyAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        /// <summary>
        /// Forwards to the Java close(), which also serves the IAutoCloseable contract.
        /// </summary>
        [Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close() {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        private static Delegate GetFirstKeyAlgInfoHandler() {
            if (cb_firstKeyAlgInfo == null) {
                cb_firstKeyAlgInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_FirstKeyAlgInfo));
            }
            return cb_firstKeyAlgInfo;
        }

        private static IntPtr n_FirstKeyAlgInfo(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridKeyAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstKeyAlgInfo());
        }

        /// <summary>
        /// The result is typed only as IAlgInfo, so the managed object returned depends on the
        /// concrete Java class.
        /// </summary>
        [Register("firstKeyAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetFirstKeyAlgInfoHandler")]
        public virtual unsafe IAlgInfo FirstKeyAlgInfo() {
            return Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("firstKeyAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("getInstance", "(J)Lcom/galvivo/crypto/foundation/HybridKeyAlgInfo;", "")]
        public static unsafe HybridKeyAlgInfo GetInstance(long cCtx) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(cCtx);
            return Java.Lang.Object.GetObject<HybridKeyAlgInfo>(_members.StaticMethods.InvokeObjectMethod("getInstance.(J)Lcom/galvivo/crypto/foundation/HybridKeyAlgInfo;", args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetSecondKeyAlgInfoHandler() {
            if (cb_secondKeyAlgInfo == null) {
                cb_secondKeyAlgInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_SecondKeyAlgInfo));
            }
            return cb_secondKeyAlgInfo;
        }

        private static IntPtr n_SecondKeyAlgInfo(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridKeyAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SecondKeyAlgInfo());
        }

        /// <summary>
        /// Same as FirstKeyAlgInfo, but through the Java secondKeyAlgInfo method.
        /// </summary>
        [Register("secondKeyAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSecondKeyAlgInfoHandler")]
        public virtual unsafe IAlgInfo SecondKeyAlgInfo() {
            return Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("secondKeyAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
