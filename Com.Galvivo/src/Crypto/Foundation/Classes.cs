/*
 * Binds a Java key-derivation class to .NET, so managed code can hold a Java instance and call its
 * methods, and Java can call back into managed subclasses. Each public method encodes its
 * arguments as JNI values, copying byte arrays into Java arrays first, then invokes the Java
 * method by its name-and-signature string through the shared member table. Each static handler
 * getter builds a delegate once and caches it in a static field. Java uses those handlers to reach
 * the matching n_ callback, which wraps the Java pointers and forwards to the virtual managed
 * method, so a managed override handles calls that start on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbkdf2']"
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/Pkcs5Pbkdf2", DoNotGenerateAcw = true)]
    public class Pkcs5Pbkdf2 : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IKdf, global::Com.Galvivo.Crypto.Foundation.ISaltedKdf, global::Java.Lang.IAutoCloseable
    {
        /// <summary>
        /// Reads and writes the Java instance field cCtx directly through JNI rather than through a
        /// Java method, so each access costs a JNI field lookup. The "cCtx.J" key pairs the field
        /// name with the JNI type code for a 64-bit long.
        /// </summary>
        [global::Android.Runtime.Register("cCtx")]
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
        /// Shared lookup table for the Java class and its field and method IDs. Every member of
        /// this class resolves its JNI target through this one instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/crypto/foundation/Pkcs5Pbkdf2", typeof(Pkcs5Pbkdf2));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared member table, for code in this
        /// assembly that needs the class reference itself.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base the member table it uses for instance calls, so a
        /// base-class call resolves against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base class which Java class and managed type this
        /// binding stands for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Delegates for the Java-to-managed callbacks. Each is null until its handler getter is
        /// first called, and then the same delegate is reused for every later request.
        /// </summary>
        static Delegate cb_algId;
        static Delegate cb_close;
        static Delegate cb_derive_arrayBI;
        static Delegate cb_produceAlgInfo;
        static Delegate cb_reset_arrayBI;
        static Delegate cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_setHmac_Lcom_galvivo_crypto_foundation_Mac_;
        static Delegate cb_setInfo_arrayB;
        static Delegate cb_setupDefaults;

        /// <summary>
        /// Wraps an existing Java object instead of creating one. The transfer argument decides
        /// whether this wrapper takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected Pkcs5Pbkdf2(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #region Registered .ctors

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Pkcs5Pbkdf2() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, for example when Java created
            // the instance and the runtime is building its managed peer. Creating a second Java
            // object here would orphan the first, so construction stops.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // Passing GetType() lets a managed subclass get a Java object of its own generated
            // class rather than the bound base class.
            var __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            // Adopts the new local reference, so this wrapper now owns the Java object's lifetime.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor only once the handle is set, so any callback
            // it triggers can find this managed peer.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);

        }

        #endregion

        #region Registered methods

        /// <summary>
        /// Java looks this handler up by the name given in the Register attribute of AlgId. The
        /// cast fixes the JNI shape, which here is environment and receiver in and an object
        /// reference out.
        /// </summary>
        static Delegate GetAlgIdHandler()
        {
            if (cb_algId == null)
                cb_algId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_AlgId);
            return cb_algId;
        }

        /// <summary>
        /// Java calls this for algId on an object whose managed type overrides AlgId. DoNotTransfer
        /// leaves the receiver reference with the Java caller.
        /// </summary>
        static IntPtr n_AlgId(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference, because Java code cannot use a managed wrapper as a
            // return value.
            return JNIEnv.ToLocalJniHandle(__this.AlgId());
        }

        [global::Android.Runtime.Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId()
        {
            const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";

            // TransferLocalRef lets the wrapper take over the returned reference, so nothing leaks
            // across repeated calls.
            return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java-side close is routed to the managed Close, so a subclass override sees closes that
        /// start in Java.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close();
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            const string __id = "close.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate GetDerive_arrayBIHandler()
        {
            if (cb_derive_arrayBI == null)
                cb_derive_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_L) n_Derive_arrayBI);
            return cb_derive_arrayBI;
        }

        /// <summary>
        /// Marshals a Java derive call into the managed Derive. Both the input array and the
        /// returned array cross the boundary as copies.
        /// </summary>
        static IntPtr n_Derive_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_data, int keyLen)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a new managed array, so the managed method works on a
            // snapshot, not on Java memory.
            byte[] data = (byte[]) JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray(__this.Derive(data, keyLen));
            // Writes back any in-place changes the managed override made to data, so the Java
            // caller sees them as it would with a plain Java call. A null array has nothing to
            // copy.
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }

        [global::Android.Runtime.Register("derive", "([BI)[B", "GetDerive_arrayBIHandler")]
        public virtual unsafe byte[] Derive(byte[] data, int keyLen)
        {
            const string __id = "derive.([BI)[B";
            // Copies data into a fresh Java byte array. The Java method sees that copy, not the
            // managed array.
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(keyLen);

                // Sends the array and keyLen as a two-element JNI argument block built on the
                // stack, in the order given by the "([BI)[B" signature.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Turns the returned Java array into a new managed byte array and releases its
                // local reference.
                return (byte[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef,  typeof (byte));
            } finally {
                // Copies the Java array back even when the call throws, so changes the Java side
                // made to the input reach the caller. The local reference is then deleted, which
                // keeps a loop of derive calls from filling the JNI local reference table.
                if (data != null) {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                // Keeps the managed array reachable until the Java call and the copy-back have
                // both finished.
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Static factory that calls Java getInstance with a long and wraps the Java object it
        /// returns. No managed constructor runs, so a wrapper obtained this way can differ from one
        /// made with new.
        /// </summary>
        [global::Android.Runtime.Register("getInstance", "(J)Lcom/galvivo/crypto/foundation/Pkcs5Pbkdf2;", "")]
        public static unsafe Pkcs5Pbkdf2 GetInstance(long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Pkcs5Pbkdf2;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(cCtx);
            // Static methods go through StaticMethods because there is no receiver object.
            return Java.Lang.Object.GetObject<Pkcs5Pbkdf2>(_members.StaticMethods.InvokeObjectMethod(__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetProduceAlgInfoHandler()
        {
            if (cb_produceAlgInfo == null)
                cb_produceAlgInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ProduceAlgInfo);
            return cb_produceAlgInfo;
        }

        static IntPtr n_ProduceAlgInfo(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ProduceAlgInfo());
        }

        [global::Android.Runtime.Register("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo()
        {
            const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";

            // Java's declared return type is the AlgInfo interface, so the result is wrapped as
            // IAlgInfo and not as a concrete class.
            return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetReset_arrayBIHandler()
        {
            if (cb_reset_arrayBI == null)
                cb_reset_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V) n_Reset_arrayBI);
            return cb_reset_arrayBI;
        }

        /// <summary>
        /// Handles a Java reset call by snapshotting salt into managed memory, running the managed
        /// Reset, and copying the array back afterwards.
        /// </summary>
        static void n_Reset_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_salt, int iterationCount)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] salt = (byte[]) JNIEnv.GetArray(native_salt, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Reset(salt, iterationCount);
            // Makes in-place salt changes by a managed override visible to the Java caller.
            if (salt != null)
                JNIEnv.CopyArray(salt, native_salt);
        }

        [global::Android.Runtime.Register("reset", "([BI)V", "GetReset_arrayBIHandler")]
        public virtual unsafe void Reset(byte[] salt, int iterationCount)
        {
            const string __id = "reset.([BI)V";
            // Same copy-in and copy-back scheme as Derive: the Java reset works on a copy of salt
            // that is written back in the finally block.
            IntPtr native_salt = JNIEnv.NewArray(salt);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_salt);
                __args[1] = new JniArgumentValue(iterationCount);

                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                if (salt != null) {
                    // Runs even if reset throws, so the managed salt always matches the Java
                    // array's final contents.
                    JNIEnv.CopyArray(native_salt, salt);
                    JNIEnv.DeleteLocalRef(native_salt);
                }
                GC.KeepAlive(salt);
            }
        }

        static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler()
        {
            if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
                cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
            return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        }

        /// <summary>
        /// Wraps the incoming Java AlgInfo reference without taking ownership before forwarding it
        /// to the managed override.
        /// </summary>
        static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java may pass null here, and the managed RestoreAlgInfo receives whatever GetObject
            // produces for it.
            global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo>(native_algInfo, JniHandleOwnership.DoNotTransfer);
            __this.RestoreAlgInfo(algInfo);
        }

        [global::Android.Runtime.Register("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
        public virtual unsafe void RestoreAlgInfo(global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
        {
            const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null becomes a null JNI reference. Any other argument must derive from
                // Java.Lang.Object, or the cast throws InvalidCastException before Java is called.
                __args[0] = new JniArgumentValue((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);

                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                // Keeps the managed wrapper, and so its Java reference, alive until the Java call
                // returns.
                GC.KeepAlive(algInfo);
            }
        }

        static Delegate GetSetHmac_Lcom_galvivo_crypto_foundation_Mac_Handler()
        {
            if (cb_setHmac_Lcom_galvivo_crypto_foundation_Mac_ == null)
                cb_setHmac_Lcom_galvivo_crypto_foundation_Mac_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetHmac_Lcom_galvivo_crypto_foundation_Mac_);
            return cb_setHmac_Lcom_galvivo_crypto_foundation_Mac_;
        }

        /// <summary>
        /// Wraps the Java Mac argument as IMac, without taking ownership, and passes it to the
        /// managed SetHmac.
        /// </summary>
        static void n_SetHmac_Lcom_galvivo_crypto_foundation_Mac_(IntPtr jnienv, IntPtr native__this, IntPtr native_hmac)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IMac hmac = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac>(native_hmac, JniHandleOwnership.DoNotTransfer);
            __this.SetHmac(hmac);
        }

        [global::Android.Runtime.Register("setHmac", "(Lcom/galvivo/crypto/foundation/Mac;)V", "GetSetHmac_Lcom_galvivo_crypto_foundation_Mac_Handler")]
        public virtual unsafe void SetHmac(global::Com.Galvivo.Crypto.Foundation.IMac hmac)
        {
            const string __id = "setHmac.(Lcom/galvivo/crypto/foundation/Mac;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passes the wrapped Java object's handle, so the Java side receives the
                // underlying Mac object and not a managed copy. Null is sent as a null reference.
                __args[0] = new JniArgumentValue((hmac == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hmac).Handle);

                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                GC.KeepAlive(hmac);
            }
        }

        static Delegate GetSetInfo_arrayBHandler()
        {
            if (cb_setInfo_arrayB == null)
                cb_setInfo_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetInfo_arrayB);
            return cb_setInfo_arrayB;
        }

        /// <summary>
        /// Java-to-managed bridge for setInfo, using the same array snapshot and write-back as
        /// reset.
        /// </summary>
        static void n_SetInfo_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_info)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] info = (byte[]) JNIEnv.GetArray(native_info, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetInfo(info);
            // Copies back any change the managed SetInfo made to info, so both sides end up with
            // the same bytes.
            if (info != null)
                JNIEnv.CopyArray(info, native_info);
        }

        [global::Android.Runtime.Register("setInfo", "([B)V", "GetSetInfo_arrayBHandler")]
        public virtual unsafe void SetInfo(byte[] info)
        {
            const string __id = "setInfo.([B)V";
            // The Java side gets its own copy of info. The bytes it may change come back through
            // the finally block.
            IntPtr native_info = JNIEnv.NewArray(info);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_info);

                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                // Skips the copy and the release when info was null, since no Java array was
                // created to copy from.
                if (info != null) {
                    JNIEnv.CopyArray(native_info, info);
                    JNIEnv.DeleteLocalRef(native_info);
                }
                GC.KeepAlive(info);
            }
        }

        static Delegate GetSetupDefaultsHandler()
        {
            if (cb_setupDefaults == null)
                cb_setupDefaults = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_SetupDefaults);
            return cb_setupDefaults;
        }

        /// <summary>
        /// Routes a Java setupDefaults call to the managed method, so a subclass override runs even
        /// when Java starts the call.
        /// </summary>
        static void n_SetupDefaults(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbkdf2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetupDefaults();
        }

        [global::Android.Runtime.Register("setupDefaults", "()V", "GetSetupDefaultsHandler")]
        public virtual unsafe void SetupDefaults()
        {
            // Takes no arguments, so the call needs no argument block and passes null.
            const string __id = "setupDefaults.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        #endregion

    }
}
