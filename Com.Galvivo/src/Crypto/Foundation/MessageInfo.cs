/*
 * Binds the Java class com/galvivo/crypto/foundation/MessageInfo for managed code through JNI, and
 * lets Java calls reach managed overrides. Each public member passes a "name.signature" key to the
 * shared _members table, which finds and invokes the Java method or field. Returned Java
 * references are wrapped as managed peers. Each overridable Java method has a matching pair of
 * statics: a Get...Handler that builds and caches a delegate, and an n_... callback that finds the
 * managed peer for the native this pointer and calls the public member. The Register attributes
 * link each Java name and signature to that handler.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java callable wrapper, because the Java
    /// class already exists and this type only binds to it.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/MessageInfo", DoNotGenerateAcw = true)]
    public class MessageInfo : Java.Lang.Object, IAutoCloseable
    {
        /// <summary>
        /// Callback delegate cache, one field per overridable Java method. Each field stays null
        /// until its Get...Handler runs for the first time, and is then shared by every instance.
        /// </summary>
        static Delegate cb_hasCipherKdfAlgInfo;
        static Delegate cb_hasCipherPaddingAlgInfo;
        static Delegate cb_hasCustomParams;
        static Delegate cb_hasFooterInfo;
        static Delegate cb_cipherKdfAlgInfo;
        static Delegate cb_cipherPaddingAlgInfo;
        static Delegate cb_clear;
        static Delegate cb_close;
        static Delegate cb_customParams;
        static Delegate cb_dataEncryptionAlgInfo;
        static Delegate cb_footerInfo;
        static Delegate cb_keyRecipientInfoList;
        static Delegate cb_passwordRecipientInfoList;

        /// <summary>
        /// Reads and writes the Java instance field cCtx directly, with no Java method call; the
        /// ".J" suffix is the JNI type code for a Java long, so the value round-trips as a 64-bit
        /// integer.
        /// </summary>
        [Register("cCtx")]
        public long CCtx
        {
            get
            {
                return _members.InstanceFields.GetInt64Value("cCtx.J", this);
            }
            set
            {
                _members.InstanceFields.SetValue("cCtx.J", this, value);
            }
        }

        /// <summary>
        /// JNI handle of the Java class itself, taken from the peer type held by _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this class's member table, so base-class JNI lookups
        /// resolve against com/galvivo/crypto/foundation/MessageInfo.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports the declaring Java class handle to the base class; it comes from the same peer
        /// type as class_ref.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Reports the managed type registered in _members to the base class; that type is
        /// MessageInfo, not the runtime type of a subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object, for example when GetObject meets a MessageInfo reference.
        /// transfer says whether this wrapper takes over javaReference or leaves it with the
        /// caller.
        /// </summary>
        protected MessageInfo(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java MessageInfo through its no-argument constructor and binds it to this
        /// wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe MessageInfo() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this wrapper, so
            // returning here avoids creating and binding a second one.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // Passing GetType() instead of typeof(MessageInfo) lets a managed subclass get its
                // own Java counterpart rather than a plain MessageInfo.
                JniObjectReference _result = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                // TransferLocalRef makes the wrapper take over the local reference returned by
                // creation, so the caller must not release it separately.
                SetHandle(_result.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the "()V" construction only after SetHandle, so the new Java object is
                // already tied to this wrapper when this step runs.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the delegate for n_HasCipherKdfAlgInfo on first call and returns the cached one
        /// after that. The Register attribute on HasCipherKdfAlgInfo names this method, which is
        /// how the runtime finds it.
        /// </summary>
        private static Delegate GetHasCipherKdfAlgInfoHandler()
        {
            if (cb_hasCipherKdfAlgInfo == null)
                cb_hasCipherKdfAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_HasCipherKdfAlgInfo);
            return cb_hasCipherKdfAlgInfo;
        }

        /// <summary>
        /// Entry point when Java calls hasCipherKdfAlgInfo on an object with a managed peer.
        /// DoNotTransfer leaves native__this owned by the JNI caller, and reading the virtual
        /// property dispatches to a managed override if one exists.
        /// </summary>
        private static bool n_HasCipherKdfAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasCipherKdfAlgInfo;
        }

        /// <summary>
        /// Asks the Java object each time; nothing is cached on the managed side, so the answer
        /// follows later changes to the Java object.
        /// </summary>
        public virtual unsafe bool HasCipherKdfAlgInfo
        {
            [Register("hasCipherKdfAlgInfo", "()Z", "GetHasCipherKdfAlgInfoHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasCipherKdfAlgInfo.()Z", this, null);
            }
        }

        /// <summary>
        /// Same lazy caching as the other handlers, here wrapping n_HasCipherPaddingAlgInfo.
        /// </summary>
        private static Delegate GetHasCipherPaddingAlgInfoHandler()
        {
            if (cb_hasCipherPaddingAlgInfo == null)
                cb_hasCipherPaddingAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_HasCipherPaddingAlgInfo);
            return cb_hasCipherPaddingAlgInfo;
        }

        private static bool n_HasCipherPaddingAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasCipherPaddingAlgInfo;
        }

        public virtual unsafe bool HasCipherPaddingAlgInfo
        {
            [Register("hasCipherPaddingAlgInfo", "()Z", "GetHasCipherPaddingAlgInfoHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasCipherPaddingAlgInfo.()Z", this, null);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_HasCustomParams.
        /// </summary>
        private static Delegate GetHasCustomParamsHandler()
        {
            if (cb_hasCustomParams == null)
                cb_hasCustomParams = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_HasCustomParams);
            return cb_hasCustomParams;
        }

        private static bool n_HasCustomParams(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasCustomParams;
        }

        public virtual unsafe bool HasCustomParams
        {
            [Register("hasCustomParams", "()Z", "GetHasCustomParamsHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasCustomParams.()Z", this, null);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_HasFooterInfo.
        /// </summary>
        private static Delegate GetHasFooterInfoHandler()
        {
            if (cb_hasFooterInfo == null)
                cb_hasFooterInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_HasFooterInfo);
            return cb_hasFooterInfo;
        }

        private static bool n_HasFooterInfo(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasFooterInfo;
        }

        public virtual unsafe bool HasFooterInfo
        {
            [Register("hasFooterInfo", "()Z", "GetHasFooterInfoHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasFooterInfo.()Z", this, null);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_CipherKdfAlgInfo; this callback returns an
        /// object reference, not a boolean.
        /// </summary>
        private static Delegate GetCipherKdfAlgInfoHandler()
        {
            if (cb_cipherKdfAlgInfo == null)
                cb_cipherKdfAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_CipherKdfAlgInfo);
            return cb_cipherKdfAlgInfo;
        }

        /// <summary>
        /// Turns the managed result into a new local JNI reference, because Java expects a jobject
        /// return value and not a managed object.
        /// </summary>
        private static IntPtr n_CipherKdfAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CipherKdfAlgInfo());
        }

        /// <summary>
        /// Calls the Java method and wraps its result as IAlgInfo. TransferLocalRef gives the
        /// returned local reference to the wrapper, and a null Java result comes back as null.
        /// </summary>
        [Register("cipherKdfAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCipherKdfAlgInfoHandler")]
        public virtual unsafe IAlgInfo CipherKdfAlgInfo()
        {
            return global::Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("cipherKdfAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetCipherPaddingAlgInfoHandler()
        {
            if (cb_cipherPaddingAlgInfo == null)
                cb_cipherPaddingAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_CipherPaddingAlgInfo);
            return cb_cipherPaddingAlgInfo;
        }

        /// <summary>
        /// Same conversion as n_CipherKdfAlgInfo: the managed result goes back to Java as a fresh
        /// local reference.
        /// </summary>
        private static IntPtr n_CipherPaddingAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CipherPaddingAlgInfo());
        }

        /// <summary>
        /// Same call-and-wrap pattern as CipherKdfAlgInfo, using the cipherPaddingAlgInfo Java
        /// method.
        /// </summary>
        [Register("cipherPaddingAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCipherPaddingAlgInfoHandler")]
        public virtual unsafe IAlgInfo CipherPaddingAlgInfo()
        {
            return global::Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("cipherPaddingAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetClearHandler()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Clear);
            return cb_clear;
        }

        /// <summary>
        /// Called from Java; it runs Clear on the managed peer, so a managed override receives the
        /// call.
        /// </summary>
        private static void n_Clear(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Clear();
        }

        /// <summary>
        /// Forwards to the Java clear method with no arguments; any effect on the object's state
        /// happens on the Java side.
        /// </summary>
        [Register("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("clear.()V", this, null);
        }

        private static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Close);
            return cb_close;
        }

        /// <summary>
        /// Called from Java; it runs Close on the managed peer.
        /// </summary>
        private static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        /// <summary>
        /// The IAutoCloseable member. It is separate from Dispose, which this class gets from
        /// Java.Lang.Object and which releases only the managed wrapper's JNI reference.
        /// </summary>
        [Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        private static Delegate GetCustomParamsHandler()
        {
            if (cb_customParams == null)
                cb_customParams = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_CustomParams);
            return cb_customParams;
        }

        /// <summary>
        /// Passes the managed CustomParams result back to Java as a new local reference.
        /// </summary>
        private static IntPtr n_CustomParams(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CustomParams());
        }

        /// <summary>
        /// Wraps the Java result as MessageInfoCustomParams and takes over the local reference it
        /// returns.
        /// </summary>
        [Register("customParams", "()Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", "GetCustomParamsHandler")]
        public virtual unsafe MessageInfoCustomParams CustomParams()
        {
            return global::Java.Lang.Object.GetObject<MessageInfoCustomParams>(_members.InstanceMethods.InvokeVirtualObjectMethod("customParams.()Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetDataEncryptionAlgInfoHandler()
        {
            if (cb_dataEncryptionAlgInfo == null)
                cb_dataEncryptionAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_DataEncryptionAlgInfo);
            return cb_dataEncryptionAlgInfo;
        }

        /// <summary>
        /// Passes DataEncryptionAlgInfo's result back to Java as a new local reference.
        /// </summary>
        private static IntPtr n_DataEncryptionAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DataEncryptionAlgInfo());
        }

        /// <summary>
        /// Same call-and-wrap pattern as CipherKdfAlgInfo, using the dataEncryptionAlgInfo Java
        /// method.
        /// </summary>
        [Register("dataEncryptionAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetDataEncryptionAlgInfoHandler")]
        public virtual unsafe IAlgInfo DataEncryptionAlgInfo()
        {
            return global::Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("dataEncryptionAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetFooterInfoHandler()
        {
            if (cb_footerInfo == null)
                cb_footerInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_FooterInfo);
            return cb_footerInfo;
        }

        private static IntPtr n_FooterInfo(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FooterInfo());
        }

        /// <summary>
        /// Returns the Java footer object wrapped as FooterInfo; the wrapper takes over the
        /// returned local reference.
        /// </summary>
        [Register("footerInfo", "()Lcom/galvivo/crypto/foundation/FooterInfo;", "GetFooterInfoHandler")]
        public virtual unsafe FooterInfo FooterInfo()
        {
            return global::Java.Lang.Object.GetObject<FooterInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("footerInfo.()Lcom/galvivo/crypto/foundation/FooterInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static factory that calls Java getInstance(long) and wraps the MessageInfo it returns.
        /// It has no handler because a static Java method cannot be overridden from managed code.
        /// </summary>
        [Register("getInstance", "(J)Lcom/galvivo/crypto/foundation/MessageInfo;", "")]
        public static unsafe MessageInfo GetInstance(long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/MessageInfo;";
            try
            {
                // Builds the single JNI argument on the stack. Its count must match the one J
                // parameter in the signature held by __id.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(cCtx);
                return global::Java.Lang.Object.GetObject<MessageInfo>(_members.StaticMethods.InvokeObjectMethod(__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_KeyRecipientInfoList.
        /// </summary>
        private static Delegate GetKeyRecipientInfoListHandler()
        {
            if (cb_keyRecipientInfoList == null)
                cb_keyRecipientInfoList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_KeyRecipientInfoList);
            return cb_keyRecipientInfoList;
        }

        /// <summary>
        /// Passes the managed KeyRecipientInfoList result back to Java as a new local reference.
        /// </summary>
        private static IntPtr n_KeyRecipientInfoList(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyRecipientInfoList());
        }

        /// <summary>
        /// Wraps the Java list object as KeyRecipientInfoList and takes over the returned local
        /// reference.
        /// </summary>
        [Register("keyRecipientInfoList", "()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetKeyRecipientInfoListHandler")]
        public virtual unsafe KeyRecipientInfoList KeyRecipientInfoList()
        {
            return global::Java.Lang.Object.GetObject<KeyRecipientInfoList>(_members.InstanceMethods.InvokeVirtualObjectMethod("keyRecipientInfoList.()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_PasswordRecipientInfoList.
        /// </summary>
        private static Delegate GetPasswordRecipientInfoListHandler()
        {
            if (cb_passwordRecipientInfoList == null)
                cb_passwordRecipientInfoList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_PasswordRecipientInfoList);
            return cb_passwordRecipientInfoList;
        }

        /// <summary>
        /// Passes the managed PasswordRecipientInfoList result back to Java as a new local
        /// reference.
        /// </summary>
        private static IntPtr n_PasswordRecipientInfoList(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<MessageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PasswordRecipientInfoList());
        }

        /// <summary>
        /// Wraps the Java list object as PasswordRecipientInfoList and takes over the returned
        /// local reference.
        /// </summary>
        [Register("passwordRecipientInfoList", "()Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;", "GetPasswordRecipientInfoListHandler")]
        public virtual unsafe PasswordRecipientInfoList PasswordRecipientInfoList()
        {
            return global::Java.Lang.Object.GetObject<PasswordRecipientInfoList>(_members.InstanceMethods.InvokeVirtualObjectMethod("passwordRecipientInfoList.()Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Built once per process by the static initializer. It maps the Java class name to
        /// MessageInfo, and every "name.signature" key, field key and class_ref in this class is
        /// resolved through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/crypto/foundation/MessageInfo", typeof(MessageInfo));
    }
}
