/*
 * Exposes two Java classes from the com/galvivo/crypto/foundation package, CompoundKeyAlgInfo and
 * CompoundPrivateKey, as managed peers whose members forward through JNI to the Java
 * implementation. Calls from C# go through each class's static JniPeerMembers table, which
 * resolves and caches field and method IDs from a "name.signature" key. Calls coming from Java
 * reach the static n_ functions, whose delegates are built lazily by the Get...Handler methods
 * named in each Register attribute. Returned Java objects are wrapped by GetObject, which takes
 * over the local reference, while the Java reference for this is only borrowed on inbound calls.
 * Instances come from the parameterless constructor or the static GetInstance(long), and the Java
 * field cCtx is readable and writable through CCtx.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Register binds this class to its Java type name. DoNotGenerateAcw means no Android callable
    /// wrapper is produced for this type itself, because the Java class already exists; managed
    /// subclasses still get their own wrapper.
    /// </summary>
    [Register ("com/galvivo/crypto/foundation/CompoundKeyAlgInfo", DoNotGenerateAcw=true)]
    public class CompoundKeyAlgInfo : Java.Lang.Object, IAlgInfo
    {
        /// <summary>
        /// One cached delegate per Java-overridable method. Each stays null until its Get...Handler
        /// is first called and is then reused, and the static reference keeps the delegate from
        /// being collected while JNI holds a pointer to it.
        /// </summary>
        static Delegate cb_algId;
        static Delegate cb_cipherAlgInfo;
        static Delegate cb_close;
        static Delegate cb_signerAlgInfo;
        /// <summary>
        /// Reads and writes the Java instance field cCtx directly. In the key "cCtx.J", J is the
        /// JNI type code for a 64-bit long, so the field must stay a long on the Java side or the
        /// field lookup fails.
        /// </summary>
        [Register ("cCtx")]
        public long CCtx {
            get {
                return _members.InstanceFields.GetInt64Value ("cCtx.J", (global::Java.Interop.IJavaPeerable) this);
            }
            set {
                _members.InstanceFields.SetValue ("cCtx.J", (global::Java.Interop.IJavaPeerable) this, value);
            }
        }

        /// <summary>
        /// JNI class handle for the bound Java type, taken from the shared _members table; "new"
        /// hides the base class's own class_ref.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's member table, so IDs are resolved against
        /// this class's Java type rather than java/lang/Object.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The virtual-invoke helpers compare the instance's runtime type with ThresholdClass and
        /// ThresholdType to choose between a normal virtual call and a non-virtual call to this
        /// class's Java implementation.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal Type instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle. transfer decides whether this peer takes over the
        /// given reference or leaves it with the caller, and GetObject uses this constructor when
        /// Java hands back an instance.
        /// </summary>
        protected CompoundKeyAlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe CompoundKeyAlgInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor gets IntPtr.Zero, so there is no Java object yet. If activation
            // or a derived constructor has already attached a handle, returning here avoids
            // creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creation runs in two phases. StartCreateInstance allocates the Java object for
                // this.GetType(), which for a managed subclass is that subclass's Java type.
                // SetHandle then binds it to this peer and takes over the local ref. Only after
                // that does FinishCreateInstance run the Java ()V constructor, so any virtual
                // callback during construction already finds this managed instance.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// The algId Register attribute names this method as its connector. The runtime calls it
        /// when registering natives for a managed subclass that overrides AlgId, and the
        /// _JniMarshal_PP_L cast fixes the native shape: env pointer, this pointer, object return.
        /// </summary>
        static Delegate GetAlgIdHandler ()
        {
            if (cb_algId == null)
                cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
            return cb_algId;
        }

        /// <summary>
        /// Entry point from Java into a managed override. native__this belongs to the JNI frame,
        /// hence DoNotTransfer. The result goes back as a new local reference that Java then owns.
        /// </summary>
        static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
        {
            CompoundKeyAlgInfo __this = global::Java.Lang.Object.GetObject<CompoundKeyAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.AlgId ());
        }

        [Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
        public virtual unsafe AlgId AlgId ()
        {
            // The "name.signature" key selects the cached JNI method ID and must match the Java
            // method exactly, including the return type descriptor.
            const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
            try {
                // If this is a managed subclass that overrides AlgId and calls base, the call
                // reaches the Java method non-virtually, so it does not loop back into the
                // override. GetObject then takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetCipherAlgInfoHandler ()
        {
            if (cb_cipherAlgInfo == null)
                cb_cipherAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CipherAlgInfo);
            return cb_cipherAlgInfo;
        }

        static IntPtr n_CipherAlgInfo (IntPtr jnienv, IntPtr native__this)
        {
            CompoundKeyAlgInfo __this = global::Java.Lang.Object.GetObject<CompoundKeyAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.CipherAlgInfo ());
        }

        [Register ("cipherAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCipherAlgInfoHandler")]
        public virtual unsafe IAlgInfo CipherAlgInfo ()
        {
            const string __id = "cipherAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                // The result is typed as the interface IAlgInfo. GetObject finds or builds a
                // managed wrapper for whatever Java class implements AlgInfo in the returned
                // object.
                return global::Java.Lang.Object.GetObject<IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            CompoundKeyAlgInfo __this = global::Java.Lang.Object.GetObject<CompoundKeyAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reached from Java only when a managed subclass overrides Close, so the managed
            // override runs in place of the Java one.
            __this.Close ();
        }

        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string __id = "close.()V";
            try {
                // Forwards to Java close(). Nothing on the managed side, CCtx included, is reset
                // here, and this peer's own JNI reference is released separately when the peer is
                // disposed.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Static factory that needs no instance: it passes cCtx as the only argument to the Java
        /// static method getInstance.
        /// </summary>
        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CompoundKeyAlgInfo;", "")]
        public static unsafe CompoundKeyAlgInfo GetInstance (long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CompoundKeyAlgInfo;";
            try {
                // One stack slot per Java parameter; the slot count must match the single J in the
                // (J) signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (cCtx);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The wrapper takes over the returned local reference. Its managed type is
                // CompoundKeyAlgInfo or a subclass registered for the Java object's actual class.
                return global::Java.Lang.Object.GetObject<CompoundKeyAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetSignerAlgInfoHandler ()
        {
            if (cb_signerAlgInfo == null)
                cb_signerAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerAlgInfo);
            return cb_signerAlgInfo;
        }

        static IntPtr n_SignerAlgInfo (IntPtr jnienv, IntPtr native__this)
        {
            CompoundKeyAlgInfo __this = global::Java.Lang.Object.GetObject<CompoundKeyAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SignerAlgInfo ());
        }

        [Register ("signerAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSignerAlgInfoHandler")]
        public virtual unsafe IAlgInfo SignerAlgInfo ()
        {
            const string __id = "signerAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                // Same path as CipherAlgInfo, but with the Java method signerAlgInfo; the two
                // results are separate wrapped objects.
                return global::Java.Lang.Object.GetObject<IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Every member above goes through this table, which pairs the Java class name with the
        /// managed type. It is declared last, but it is a static field initializer, so it is set
        /// before its first read.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CompoundKeyAlgInfo", typeof (CompoundKeyAlgInfo));
    }

    /// <summary>
    /// Binds the Java class and implements IKey and IPrivateKey, so it can be passed wherever those
    /// interfaces are expected. cipherKey, signerKey and extractPublicKey each return a further
    /// wrapped Java object.
    /// </summary>
    [Register ("com/galvivo/crypto/foundation/CompoundPrivateKey", DoNotGenerateAcw=true)]
    public class CompoundPrivateKey : Java.Lang.Object, IKey, IPrivateKey
    {
        /// <summary>
        /// Nine handler caches, one per Java-overridable method below; the same lazy creation and
        /// reuse as in CompoundKeyAlgInfo.
        /// </summary>
        static Delegate cb_isValid;
        static Delegate cb_algId;
        static Delegate cb_algInfo;
        static Delegate cb_bitlen;
        static Delegate cb_cipherKey;
        static Delegate cb_close;
        static Delegate cb_extractPublicKey;
        static Delegate cb_len;
        static Delegate cb_signerKey;
        /// <summary>
        /// Same cCtx long field access as CompoundKeyAlgInfo.CCtx, but resolved against this
        /// class's own Java type.
        /// </summary>
        [Register ("cCtx")]
        public long CCtx {
            get {
                return _members.InstanceFields.GetInt64Value ("cCtx.J", (global::Java.Interop.IJavaPeerable) this);
            }
            set {
                _members.InstanceFields.SetValue ("cCtx.J", (global::Java.Interop.IJavaPeerable) this, value);
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know how to marshal Type instances")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor used by GetObject, for example when GetInstance or a key accessor
        /// returns an object of this class.
        /// </summary>
        protected CompoundPrivateKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe CompoundPrivateKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a handle is already attached, so only one Java object backs each
            // peer.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Same two-phase creation as CompoundKeyAlgInfo: allocate, bind the handle, then
                // run the Java constructor.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        static Delegate GetIsValidHandler ()
        {
            if (cb_isValid == null)
                cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
            return cb_isValid;
        }

        static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A Java call to isValid() on a managed subclass reads the overridden IsValid property
            // here.
            return __this.IsValid;
        }

        public virtual unsafe bool IsValid {
            // The Register attribute sits on the getter, so Java isValid() maps to the property
            // getter; a subclass overrides the property, not a method.
            [Register ("isValid", "()Z", "GetIsValidHandler")]
            get {
                const string __id = "isValid.()Z";
                try {
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        static Delegate GetAlgIdHandler ()
        {
            if (cb_algId == null)
                cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
            return cb_algId;
        }

        static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.AlgId ());
        }

        [Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
        public virtual unsafe AlgId AlgId ()
        {
            const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
            try {
                // Same virtual or non-virtual dispatch as CompoundKeyAlgInfo.AlgId, resolved
                // against this class's Java type.
                return global::Java.Lang.Object.GetObject<AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetAlgInfoHandler ()
        {
            if (cb_algInfo == null)
                cb_algInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgInfo);
            return cb_algInfo;
        }

        static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
        }

        [Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
        public virtual unsafe IAlgInfo AlgInfo ()
        {
            const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                // Returns the Java algInfo() result wrapped as IAlgInfo; it takes no part in
                // computing Bitlen or Len on the managed side.
                return global::Java.Lang.Object.GetObject<IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetBitlenHandler ()
        {
            if (cb_bitlen == null)
                cb_bitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Bitlen);
            return cb_bitlen;
        }

        static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Bitlen ();
        }

        [Register ("bitlen", "()I", "GetBitlenHandler")]
        public virtual unsafe int Bitlen ()
        {
            const string __id = "bitlen.()I";
            try {
                // The Java int comes back unchanged; Bitlen and Len are both computed entirely by
                // the Java side.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            } finally {
            }
        }

        static Delegate GetCipherKeyHandler ()
        {
            if (cb_cipherKey == null)
                cb_cipherKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CipherKey);
            return cb_cipherKey;
        }

        static IntPtr n_CipherKey (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.CipherKey ());
        }

        [Register ("cipherKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCipherKeyHandler")]
        public virtual unsafe IPrivateKey CipherKey ()
        {
            const string __id = "cipherKey.()Lcom/galvivo/crypto/foundation/PrivateKey;";
            try {
                // Wraps the Java cipherKey() result as IPrivateKey. Each call returns a wrapper
                // for whatever Java object comes back, and that wrapper owns the local reference.
                return global::Java.Lang.Object.GetObject<IPrivateKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close ();
        }

        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string __id = "close.()V";
            try {
                // Forwards to Java close() for the private key; any further calls after this
                // depend on what the Java implementation allows.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate GetExtractPublicKeyHandler ()
        {
            if (cb_extractPublicKey == null)
                cb_extractPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExtractPublicKey);
            return cb_extractPublicKey;
        }

        static IntPtr n_ExtractPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed override's IPublicKey result is handed back to Java as a new local
            // reference.
            return JNIEnv.ToLocalJniHandle (__this.ExtractPublicKey ());
        }

        [Register ("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler")]
        public virtual unsafe IPublicKey ExtractPublicKey ()
        {
            const string __id = "extractPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
            try {
                // Wraps the Java extractPublicKey() result as IPublicKey, using the public key
                // interface rather than IPrivateKey.
                return global::Java.Lang.Object.GetObject<IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CompoundPrivateKey;", "")]
        public static unsafe CompoundPrivateKey GetInstance (long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CompoundPrivateKey;";
            try {
                // A single long argument matches the (J) signature, the same as
                // CompoundKeyAlgInfo.GetInstance.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (cCtx);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Takes over the returned local reference. The wrapper's managed type follows the
                // Java object's actual class.
                return global::Java.Lang.Object.GetObject<CompoundPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate GetLenHandler ()
        {
            if (cb_len == null)
                cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
            return cb_len;
        }

        static int n_Len (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Len ();
        }

        [Register ("len", "()I", "GetLenHandler")]
        public virtual unsafe int Len ()
        {
            const string __id = "len.()I";
            try {
                // Same int-returning path as Bitlen, with the separate Java method len().
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            } finally {
            }
        }

        static Delegate GetSignerKeyHandler ()
        {
            if (cb_signerKey == null)
                cb_signerKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerKey);
            return cb_signerKey;
        }

        static IntPtr n_SignerKey (IntPtr jnienv, IntPtr native__this)
        {
            CompoundPrivateKey __this = global::Java.Lang.Object.GetObject<CompoundPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SignerKey ());
        }

        [Register ("signerKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetSignerKeyHandler")]
        public virtual unsafe IPrivateKey SignerKey ()
        {
            const string __id = "signerKey.()Lcom/galvivo/crypto/foundation/PrivateKey;";
            try {
                // Mirrors CipherKey, but calls Java signerKey(); the two accessors are resolved
                // and cached independently.
                return global::Java.Lang.Object.GetObject<IPrivateKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Member table for CompoundPrivateKey. All IDs above are cached here, and it is set before
        /// its first read.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CompoundPrivateKey", typeof (CompoundPrivateKey));
    }
}
