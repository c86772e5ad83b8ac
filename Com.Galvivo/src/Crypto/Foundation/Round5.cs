/*
 * Exposes a Java class to managed code over JNI, in both directions. Each public member forwards
 * to the Java method with the same registered name and signature through the shared `_members`
 * table. Each static `n_` method runs the other way: it resolves the Java receiver to its managed
 * wrapper, so a Java call reaches a managed override. The `Get...Handler` methods build the
 * delegates behind those callbacks on first request and cache them in the `cb_` fields. Object
 * arguments go out as raw handles (null becomes `IntPtr.Zero`) and are kept alive until the call
 * returns, while byte arrays are copied across and back.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// `DoNotGenerateAcw = true` binds this type to the existing Java class named here rather than
    /// emitting a new Java wrapper class for it, so the Java signatures in every `Register`
    /// attribute below must match that class exactly.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/Round5", DoNotGenerateAcw = true)]
    public class Round5 : Java.Lang.Object, IKem, IKeyAlg, Java.Lang.IAutoCloseable
    {
        /// <summary>
        /// Lookup table for this Java class's method and field ids, keyed by strings of the form
        /// "name.signature" such as "close.()V"; every call in the class goes through it.
        /// `typeof(Round5)` tells it which managed type is the peer of that Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/crypto/foundation/Round5", typeof(Round5));

        /// <summary>
        /// One cached callback delegate per overridable Java method; each stays null until its
        /// `Get...Handler` method is first asked for it and is then reused for all later calls.
        /// </summary>
        static Delegate cb_getCanExportPrivateKey;
        static Delegate cb_getCanExportPublicKey;
        static Delegate cb_getCanImportPrivateKey;
        static Delegate cb_getCanImportPublicKey;
        static Delegate cb_close;
        static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_setupDefaults;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared member table rather than looked
        /// up again.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the shared table to the base `Java.Lang.Object` logic so member lookups on any
        /// instance resolve against this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Together with `ThresholdType`, reports this binding's Java class and managed type; the
        /// `InvokeVirtual...` calls compare an instance's runtime type against them to choose
        /// between a virtual and a nonvirtual JNI call, which keeps a managed subclass override
        /// from calling back into itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Managed counterpart of `ThresholdClass`; a subclass that does not override these
        /// inherits this binding's values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime when wrapping a Java object that already exists; `transfer` says
        /// whether this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected Round5(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public Round5() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set when construction began on the Java side; returning here
            // avoids creating a second Java object for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // `GetType()` is passed rather than `Round5`, so a managed subclass gets a Java object
            // of the class registered for that subclass.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle must be attached before `FinishCreateInstance` runs the Java no-argument
            // constructor, because that constructor may call back into overridden managed methods
            // that need `this` to resolve.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Reads and writes the Java long field `cCtx` directly on each access, with no caching on
        /// the managed side; `GetInstance` takes a value of the same type.
        /// </summary>
        [Register("cCtx")]
        public long CCtx
        {
            get => _members.InstanceFields.GetInt64Value("cCtx.J", this);
            set => _members.InstanceFields.SetValue("cCtx.J", this, value);
        }

        static Delegate GetGetCanExportPrivateKeyHandler()
        {
            if (cb_getCanExportPrivateKey == null)
                cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetCanExportPrivateKey));
            return cb_getCanExportPrivateKey;
        }

        /// <summary>
        /// Looks up the managed wrapper for the Java receiver without taking over its reference,
        /// then reads the virtual property so that a managed subclass override supplies the answer.
        /// </summary>
        static bool n_GetCanExportPrivateKey(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CanExportPrivateKey;
        }

        /// <summary>
        /// Calls the Java getter with no arguments; `Register` on the getter links it to its
        /// handler so Java can reach an override of this property.
        /// </summary>
        public virtual unsafe bool CanExportPrivateKey
        {
            [Register("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("getCanExportPrivateKey.()Z", this, null);
        }

        static Delegate GetGetCanExportPublicKeyHandler()
        {
            if (cb_getCanExportPublicKey == null)
                cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetCanExportPublicKey));
            return cb_getCanExportPublicKey;
        }

        static bool n_GetCanExportPublicKey(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CanExportPublicKey;
        }

        /// <summary>
        /// Same route as `CanExportPrivateKey`, against the Java getter `getCanExportPublicKey`.
        /// </summary>
        public virtual unsafe bool CanExportPublicKey
        {
            [Register("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("getCanExportPublicKey.()Z", this, null);
        }

        static Delegate GetGetCanImportPrivateKeyHandler()
        {
            if (cb_getCanImportPrivateKey == null)
                cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetCanImportPrivateKey));
            return cb_getCanImportPrivateKey;
        }

        static bool n_GetCanImportPrivateKey(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CanImportPrivateKey;
        }

        /// <summary>
        /// Same route against `getCanImportPrivateKey`.
        /// </summary>
        public virtual unsafe bool CanImportPrivateKey
        {
            [Register("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("getCanImportPrivateKey.()Z", this, null);
        }

        static Delegate GetGetCanImportPublicKeyHandler()
        {
            if (cb_getCanImportPublicKey == null)
                cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetCanImportPublicKey));
            return cb_getCanImportPublicKey;
        }

        static bool n_GetCanImportPublicKey(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CanImportPublicKey;
        }

        /// <summary>
        /// Same route against `getCanImportPublicKey`.
        /// </summary>
        public virtual unsafe bool CanImportPublicKey
        {
            [Register("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("getCanImportPublicKey.()Z", this, null);
        }

        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Close));
            return cb_close;
        }

        /// <summary>
        /// Java calls to `close` on a managed subclass land here and are sent to the virtual
        /// `Close`.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Close();
        }

        /// <summary>
        /// Forwards to the Java `close()` method; this is how the class meets the
        /// `Java.Lang.IAutoCloseable` contract it declares.
        /// </summary>
        [Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Wraps both incoming handles without taking ownership, since the Java caller still owns
        /// them. The managed result is turned into a new local reference, which is what Java
        /// receives as the return value.
        /// </summary>
        static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var privateKey = Java.Lang.Object.GetObject<IPrivateKey>(native_privateKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.ExportPrivateKey(privateKey));
        }

        /// <summary>
        /// The key parameter is an interface, so it is cast to `Java.Lang.Object` to reach its
        /// handle. An implementation not derived from that class fails the cast with
        /// `InvalidCastException`, and a null key is passed to Java as a null reference.
        /// </summary>
        [Register("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe RawPrivateKey ExportPrivateKey(IPrivateKey privateKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(privateKey == null ? IntPtr.Zero : ((Java.Lang.Object)privateKey).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", this, args);
                // `TransferLocalRef` makes the returned wrapper own the local reference the call
                // produced, so the reference is released with the wrapper rather than leaked.
                return Java.Lang.Object.GetObject<RawPrivateKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the key's wrapper reachable until Java has finished with its raw handle;
                // without this the wrapper could be collected mid-call and the handle released
                // while in use.
                GC.KeepAlive(privateKey);
            }
        }

        static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_));
            return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Same callback shape as the private-key export: borrow both handles, call the virtual
        /// method, return a fresh local reference.
        /// </summary>
        static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = Java.Lang.Object.GetObject<IPublicKey>(native_publicKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.ExportPublicKey(publicKey));
        }

        /// <summary>
        /// Mirrors `ExportPrivateKey` for public keys; the result is wrapped as a `RawPublicKey`
        /// that owns the returned reference.
        /// </summary>
        [Register("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public virtual unsafe RawPublicKey ExportPublicKey(IPublicKey publicKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(publicKey == null ? IntPtr.Zero : ((Java.Lang.Object)publicKey).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", this, args);
                return Java.Lang.Object.GetObject<RawPublicKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(publicKey);
            }
        }

        static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler()
        {
            if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
                cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_));
            return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// Java-to-managed entry for `generateEphemeralKey`; the argument is resolved as the
        /// general `IKey` interface, not a private or public key type.
        /// </summary>
        static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = Java.Lang.Object.GetObject<IKey>(native_key, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.GenerateEphemeralKey(key));
        }

        /// <summary>
        /// Takes any `IKey` and returns the Java result as an `IPrivateKey`; the argument follows
        /// the same cast, null and keep-alive rules as the export methods.
        /// </summary>
        [Register("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler")]
        public virtual unsafe IPrivateKey GenerateEphemeralKey(IKey key)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(key == null ? IntPtr.Zero : ((Java.Lang.Object)key).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("generateEphemeralKey.(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, args);
                return Java.Lang.Object.GetObject<IPrivateKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(key);
            }
        }

        static Delegate GetGenerateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler()
        {
            if (cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_ == null)
                cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GenerateKey_Lcom_galvivo_crypto_foundation_AlgId_));
            return cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_;
        }

        /// <summary>
        /// Java-to-managed entry for `generateKey`; the `AlgId` argument is borrowed, not owned.
        /// </summary>
        static IntPtr n_GenerateKey_Lcom_galvivo_crypto_foundation_AlgId_(IntPtr jnienv, IntPtr native__this, IntPtr native_algId)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var algId = Java.Lang.Object.GetObject<AlgId>(native_algId, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.GenerateKey(algId));
        }

        /// <summary>
        /// Here the argument is an `AlgId` class instance rather than an interface, and the Java
        /// method returns a `PrivateKey`, which is wrapped as `IPrivateKey`.
        /// </summary>
        [Register("generateKey", "(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
        public virtual unsafe IPrivateKey GenerateKey(AlgId algId)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(algId == null ? IntPtr.Zero : ((Java.Lang.Object)algId).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("generateKey.(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, args);
                return Java.Lang.Object.GetObject<IPrivateKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(algId);
            }
        }

        /// <summary>
        /// Static Java factory keyed by a long context value; it has no handler and is not virtual,
        /// so it cannot be overridden from managed code.
        /// </summary>
        [Register("getInstance", "(J)Lcom/galvivo/crypto/foundation/Round5;", "")]
        public static unsafe Round5 GetInstance(long cCtx)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The long is passed by value as a JNI `long` argument; nothing here checks or
            // interprets it.
            args[0] = new JniArgumentValue(cCtx);
            var result = _members.StaticMethods.InvokeObjectMethod("getInstance.(J)Lcom/galvivo/crypto/foundation/Round5;", args);
            // Wraps the returned reference as a `Round5`, taking ownership of the local reference;
            // whether an existing wrapper is reused is left to `GetObject`.
            return Java.Lang.Object.GetObject<Round5>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler()
        {
            if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_));
            return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed entry for `importPrivateKey`; the raw key arrives as a concrete
        /// `RawPrivateKey` wrapper.
        /// </summary>
        static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var rawKey = Java.Lang.Object.GetObject<RawPrivateKey>(native_rawKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.ImportPrivateKey(rawKey));
        }

        /// <summary>
        /// `RawPrivateKey` is a class with its own `Handle`, so no cast is needed before passing
        /// it; a null raw key is sent as a null reference.
        /// </summary>
        [Register("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
        public virtual unsafe IPrivateKey ImportPrivateKey(RawPrivateKey rawKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(rawKey == null ? IntPtr.Zero : rawKey.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("importPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, args);
                return Java.Lang.Object.GetObject<IPrivateKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(rawKey);
            }
        }

        static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler()
        {
            if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_));
            return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// Same shape as the private-key import callback, for `RawPublicKey` input.
        /// </summary>
        static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var rawKey = Java.Lang.Object.GetObject<RawPublicKey>(native_rawKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.ImportPublicKey(rawKey));
        }

        /// <summary>
        /// Converts a `RawPublicKey` into the Java `PublicKey` returned by the Java method, wrapped
        /// as `IPublicKey`.
        /// </summary>
        [Register("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
        public virtual unsafe IPublicKey ImportPublicKey(RawPublicKey rawKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(rawKey == null ? IntPtr.Zero : rawKey.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("importPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", this, args);
                return Java.Lang.Object.GetObject<IPublicKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(rawKey);
            }
        }

        static Delegate GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Unlike the object-argument callbacks, this one copies the Java byte array into a managed
        /// array before calling the virtual method.
        /// </summary>
        static IntPtr n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_encapsulatedKey, IntPtr native_privateKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var encapsulatedKey = (byte[])JNIEnv.GetArray(native_encapsulatedKey, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var privateKey = Java.Lang.Object.GetObject<IPrivateKey>(native_privateKey, JniHandleOwnership.DoNotTransfer);
            // The result array is built first; afterwards the managed input is copied back into
            // the Java array, so any change an override made to `encapsulatedKey` is visible to
            // the Java caller.
            IntPtr result = JNIEnv.NewArray(self.KemDecapsulate(encapsulatedKey, privateKey));
            if (encapsulatedKey != null)
                JNIEnv.CopyArray(encapsulatedKey, native_encapsulatedKey);
            return result;
        }

        /// <summary>
        /// Sends a byte array and a private key, and returns the byte array the Java method
        /// produces as a fresh managed copy.
        /// </summary>
        [Register("kemDecapsulate", "([BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe byte[] KemDecapsulate(byte[] encapsulatedKey, IPrivateKey privateKey)
        {
            // The input is copied into a new Java array before the call, so Java works on that
            // copy, not on the managed buffer.
            IntPtr native_encapsulatedKey = JNIEnv.NewArray(encapsulatedKey);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_encapsulatedKey);
                args[1] = new JniArgumentValue(privateKey == null ? IntPtr.Zero : ((Java.Lang.Object)privateKey).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("kemDecapsulate.([BLcom/galvivo/crypto/foundation/PrivateKey;)[B", this, args);
                // `GetArray` with `TransferLocalRef` copies the Java result into a managed
                // `byte[]` and releases the result's local reference.
                return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Skipped for a null input, which has no managed array to copy back into.
                if (encapsulatedKey != null)
                {
                    // Copies Java's view of the input back into the caller's array, so a change
                    // Java made to it is not lost. The local reference is then deleted, and both
                    // steps run even if the call throws.
                    JNIEnv.CopyArray(native_encapsulatedKey, encapsulatedKey);
                    JNIEnv.DeleteLocalRef(native_encapsulatedKey);
                }
                GC.KeepAlive(encapsulatedKey);
                GC.KeepAlive(privateKey);
            }
        }

        static Delegate GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_));
            return cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Java-to-managed entry for `kemEncapsulate`, returning the managed result as a new local
        /// reference.
        /// </summary>
        static IntPtr n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = Java.Lang.Object.GetObject<IPublicKey>(native_publicKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.KemEncapsulate(publicKey));
        }

        /// <summary>
        /// Takes a public key and returns a single `KemKemEncapsulateResult` object that owns the
        /// reference Java returned.
        /// </summary>
        [Register("kemEncapsulate", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public virtual unsafe KemKemEncapsulateResult KemEncapsulate(IPublicKey publicKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(publicKey == null ? IntPtr.Zero : ((Java.Lang.Object)publicKey).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("kemEncapsulate.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", this, args);
                return Java.Lang.Object.GetObject<KemKemEncapsulateResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(publicKey);
            }
        }

        static Delegate GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_));
            return cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Returns the int from the virtual method straight to Java; no reference handling is
        /// needed for a primitive result.
        /// </summary>
        static int n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = Java.Lang.Object.GetObject<IPublicKey>(native_publicKey, JniHandleOwnership.DoNotTransfer);
            return self.KemEncapsulatedKeyLen(publicKey);
        }

        /// <summary>
        /// Asks Java for an int length for the given public key; the value comes back unwrapped and
        /// is not range-checked here.
        /// </summary>
        [Register("kemEncapsulatedKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I", "GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public virtual unsafe int KemEncapsulatedKeyLen(IPublicKey publicKey)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(publicKey == null ? IntPtr.Zero : ((Java.Lang.Object)publicKey).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method("kemEncapsulatedKeyLen.(Lcom/galvivo/crypto/foundation/PublicKey;)I", this, args);
            }
            finally
            {
                GC.KeepAlive(publicKey);
            }
        }

        static Delegate GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler()
        {
            if (cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == null)
                cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_));
            return cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// Java-to-managed entry for `kemSharedKeyLen`; the key is resolved as the general `IKey`
        /// interface.
        /// </summary>
        static int n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = Java.Lang.Object.GetObject<IKey>(native_key, JniHandleOwnership.DoNotTransfer);
            return self.KemSharedKeyLen(key);
        }

        /// <summary>
        /// Like `KemEncapsulatedKeyLen` but takes any `IKey`; the int is returned exactly as Java
        /// produced it.
        /// </summary>
        [Register("kemSharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler")]
        public virtual unsafe int KemSharedKeyLen(IKey key)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(key == null ? IntPtr.Zero : ((Java.Lang.Object)key).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method("kemSharedKeyLen.(Lcom/galvivo/crypto/foundation/Key;)I", this, args);
            }
            finally
            {
                GC.KeepAlive(key);
            }
        }

        static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler()
        {
            if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
                cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRandom_Lcom_galvivo_crypto_foundation_Random_));
            return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
        }

        /// <summary>
        /// Java-to-managed entry for `setRandom`; the random source is borrowed from the Java
        /// caller.
        /// </summary>
        static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_(IntPtr jnienv, IntPtr native__this, IntPtr native_random)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var random = Java.Lang.Object.GetObject<IRandom>(native_random, JniHandleOwnership.DoNotTransfer);
            self.SetRandom(random);
        }

        /// <summary>
        /// Passes the handle of the given random source to the Java `setRandom` method; null is
        /// sent as a null reference. What Java keeps from it after the call is decided on the Java
        /// side.
        /// </summary>
        [Register("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
        public virtual unsafe void SetRandom(IRandom random)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(random == null ? IntPtr.Zero : ((Java.Lang.Object)random).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRandom.(Lcom/galvivo/crypto/foundation/Random;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(random);
            }
        }

        static Delegate GetSetupDefaultsHandler()
        {
            if (cb_setupDefaults == null)
                cb_setupDefaults = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_SetupDefaults));
            return cb_setupDefaults;
        }

        /// <summary>
        /// Java-to-managed entry for `setupDefaults`, so a managed override replaces the Java
        /// behavior.
        /// </summary>
        static void n_SetupDefaults(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Round5>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetupDefaults();
        }

        /// <summary>
        /// Forwards to the Java no-argument `setupDefaults()` with no arguments to marshal or keep
        /// alive.
        /// </summary>
        [Register("setupDefaults", "()V", "GetSetupDefaultsHandler")]
        public virtual unsafe void SetupDefaults()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("setupDefaults.()V", this, null);
        }
    }
}
