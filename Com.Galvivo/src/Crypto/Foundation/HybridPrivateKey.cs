/*
 * Exposes the Java class com/galvivo/crypto/foundation/HybridPrivateKey to .NET as a managed peer
 * that implements IKey, IPrivateKey and IAutoCloseable by forwarding each member to the Java
 * object over JNI. Calls into Java look up a method by name and signature in the shared static
 * _members table. Object results come back as local references, which GetObject wraps and then
 * releases, while bool and int results come back as plain values. The n_ methods are the reverse
 * path, used when Java invokes a member that a managed subclass overrides. Each of them is reached
 * through a lazily cached delegate returned by its Get...Handler method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
    /// <summary>
    /// The registered Java name ties this type to an existing Java class, so no Java wrapper class
    /// is produced for it.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/HybridPrivateKey", DoNotGenerateAcw = true)]
    public class HybridPrivateKey : Java.Lang.Object, IKey, IPrivateKey, Java.Lang.IAutoCloseable {
        /// <summary>
        /// Every string used with this cache has the form "name.signature", and it must match the
        /// Java declaration, or the lookup fails at run time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/crypto/foundation/HybridPrivateKey", typeof(HybridPrivateKey));

        /// <summary>
        /// Each delegate is null until its handler is first asked for and is then reused, so the
        /// wrapper for a callback is normally built only once.
        /// </summary>
        private static Delegate cb_isValid;
        private static Delegate cb_algId;
        private static Delegate cb_algInfo;
        private static Delegate cb_bitlen;
        private static Delegate cb_close;
        private static Delegate cb_extractPublicKey;
        private static Delegate cb_firstKey;
        private static Delegate cb_len;
        private static Delegate cb_secondKey;

        /// <summary>
        /// Reads and writes the Java long field cCtx directly (".J" is its JNI type code); because
        /// this is a plain field access, no Java method runs on either access.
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

        /// <summary>
        /// Gives other managed code the JNI class handle held by the cache; the handle belongs to
        /// the cache, so callers must not release it.
        /// </summary>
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
        /// Java.Interop compares this class and type with the instance's runtime type to choose a
        /// virtual or non-virtual Java call, so a managed subclass that calls the base member does
        /// not re-enter its own override.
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
        /// Wraps an existing Java reference; transfer decides whether this peer becomes the owner
        /// of that reference and frees it.
        /// </summary>
        protected HybridPrivateKey(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HybridPrivateKey() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            // When Java constructs a managed subclass, the handle is already set on entry, and a
            // second Java object must not be made.
            if (Handle != IntPtr.Zero) {
                return;
            }
            // The Java object is allocated for GetType() so subclasses get their own Java type,
            // bound with SetHandle, and only then constructed, so callbacks from the Java
            // constructor can already reach this peer.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetIsValidHandler() {
            if (cb_isValid == null) {
                cb_isValid = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsValid));
            }
            return cb_isValid;
        }

        /// <summary>
        /// Callback from Java: it looks up the peer without taking ownership of native__this and
        /// returns the possibly overridden IsValid as a JNI boolean.
        /// </summary>
        private static bool n_IsValid(IntPtr jnienv, IntPtr native__this) {
            return Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsValid;
        }

        /// <summary>
        /// The Register attribute sits on the getter rather than on the property, because the Java
        /// side is the method isValid().
        /// </summary>
        public virtual unsafe bool IsValid {
            [Register("isValid", "()Z", "GetIsValidHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isValid.()Z", this, null);
            }
        }

        private static Delegate GetAlgIdHandler() {
            if (cb_algId == null) {
                cb_algId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AlgId));
            }
            return cb_algId;
        }

        /// <summary>
        /// Returns a new local reference to the AlgId result; Java owns it once the callback
        /// returns.
        /// </summary>
        private static IntPtr n_AlgId(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId());
        }

        /// <summary>
        /// GetObject takes over the local reference from Java and releases it after wrapping; a
        /// null Java result comes back as null.
        /// </summary>
        [Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
        public virtual unsafe AlgId AlgId() {
            return Java.Lang.Object.GetObject<AlgId>(_members.InstanceMethods.InvokeVirtualObjectMethod("algId.()Lcom/galvivo/crypto/foundation/AlgId;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetAlgInfoHandler() {
            if (cb_algInfo == null) {
                cb_algInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AlgInfo));
            }
            return cb_algInfo;
        }

        private static IntPtr n_AlgInfo(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgInfo());
        }

        /// <summary>
        /// The result is typed only as IAlgInfo, so the managed object returned depends on the
        /// concrete Java class.
        /// </summary>
        [Register("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
        public virtual unsafe IAlgInfo AlgInfo() {
            return Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetBitlenHandler() {
            if (cb_bitlen == null) {
                cb_bitlen = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_Bitlen));
            }
            return cb_bitlen;
        }

        /// <summary>
        /// Int results cross JNI as plain values, so unlike the object callbacks nothing needs
        /// wrapping or releasing here.
        /// </summary>
        private static int n_Bitlen(IntPtr jnienv, IntPtr native__this) {
            return Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Bitlen();
        }

        [Register("bitlen", "()I", "GetBitlenHandler")]
        public virtual unsafe int Bitlen() {
            return _members.InstanceMethods.InvokeVirtualInt32Method("bitlen.()I", this, null);
        }

        private static Delegate GetCloseHandler() {
            if (cb_close == null) {
                cb_close = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Close));
            }
            return cb_close;
        }

        /// <summary>
        /// Gets the peer without owning native__this and runs the possibly overridden Close.
        /// </summary>
        private static void n_Close(IntPtr jnienv, IntPtr native__this) {
            Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        [Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close() {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        private static Delegate GetExtractPublicKeyHandler() {
            if (cb_extractPublicKey == null) {
                cb_extractPublicKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ExtractPublicKey));
            }
            return cb_extractPublicKey;
        }

        /// <summary>
        /// The IPublicKey returned by the override is turned into a new local reference for Java to
        /// own.
        /// </summary>
        private static IntPtr n_ExtractPublicKey(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtractPublicKey());
        }

        [Register("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler")]
        public virtual unsafe IPublicKey ExtractPublicKey() {
            return Java.Lang.Object.GetObject<IPublicKey>(_members.InstanceMethods.InvokeVirtualObjectMethod("extractPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetFirstKeyHandler() {
            if (cb_firstKey == null) {
                cb_firstKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_FirstKey));
            }
            return cb_firstKey;
        }

        /// <summary>
        /// Callback for firstKey(); it returns the override's IPrivateKey as a new local reference.
        /// </summary>
        private static IntPtr n_FirstKey(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstKey());
        }

        [Register("firstKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetFirstKeyHandler")]
        public virtual unsafe IPrivateKey FirstKey() {
            return Java.Lang.Object.GetObject<IPrivateKey>(_members.InstanceMethods.InvokeVirtualObjectMethod("firstKey.()Lcom/galvivo/crypto/foundation/PrivateKey;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("getInstance", "(J)Lcom/galvivo/crypto/foundation/HybridPrivateKey;", "")]
        public static unsafe HybridPrivateKey GetInstance(long cCtx) {
            // The single argument goes in a one-slot buffer on the stack, which is valid only for
            // this call.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(cCtx);
            // The returned local reference is wrapped as a HybridPrivateKey, and a null result
            // comes back as null.
            return Java.Lang.Object.GetObject<HybridPrivateKey>(_members.StaticMethods.InvokeObjectMethod("getInstance.(J)Lcom/galvivo/crypto/foundation/HybridPrivateKey;", args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetLenHandler() {
            if (cb_len == null) {
                cb_len = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_Len));
            }
            return cb_len;
        }

        /// <summary>
        /// Callback for len(), which returns the override's int straight to Java.
        /// </summary>
        private static int n_Len(IntPtr jnienv, IntPtr native__this) {
            return Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Len();
        }

        [Register("len", "()I", "GetLenHandler")]
        public virtual unsafe int Len() {
            return _members.InstanceMethods.InvokeVirtualInt32Method("len.()I", this, null);
        }

        private static Delegate GetSecondKeyHandler() {
            if (cb_secondKey == null) {
                cb_secondKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_SecondKey));
            }
            return cb_secondKey;
        }

        /// <summary>
        /// Callback for secondKey(), with the same ownership handling as n_FirstKey.
        /// </summary>
        private static IntPtr n_SecondKey(IntPtr jnienv, IntPtr native__this) {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<HybridPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SecondKey());
        }

        [Register("secondKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetSecondKeyHandler")]
        public virtual unsafe IPrivateKey SecondKey() {
            return Java.Lang.Object.GetObject<IPrivateKey>(_members.InstanceMethods.InvokeVirtualObjectMethod("secondKey.()Lcom/galvivo/crypto/foundation/PrivateKey;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
