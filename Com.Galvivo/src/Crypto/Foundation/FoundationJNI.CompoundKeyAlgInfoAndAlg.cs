/*
 * Binds Java methods of the FoundationJNI class for compound key algorithm info and compound key
 * algorithm operations to managed code, in both directions. Each Java method has three parts. A
 * connector named in its Register attribute lazily builds and caches a delegate in a static cb_
 * field. A static n_ callback is what Java reaches through that delegate; it resolves the managed
 * peer and calls the virtual method. The public virtual method packs its arguments into
 * JniArgumentValue slots and invokes the Java method through _members. Byte-array methods copy
 * data across the boundary both ways. Object arguments are kept alive until their Java call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI : Java.Lang.Object
    {
        /// <summary>
        /// Connector named in the Register attribute on CompoundKeyAlgInfo_cipherAlgInfo. The
        /// Android runtime calls it when registering native methods, so that Java calls can reach a
        /// managed override. The delegate is stored in a static field so it stays reachable while
        /// native code holds a pointer to it.
        /// </summary>
        static Delegate GetCompoundKeyAlgInfo_cipherAlgInfo_JHandler()
        {
            // Only the first call builds the wrapper. JNINativeWrapper.CreateDelegate wraps the
            // callback so that a managed exception is handled at the JNI boundary instead of
            // unwinding into Java.
            if (cb_compoundKeyAlgInfo_cipherAlgInfo_J == null)
                cb_compoundKeyAlgInfo_cipherAlgInfo_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_CompoundKeyAlgInfo_cipherAlgInfo_J));
            return cb_compoundKeyAlgInfo_cipherAlgInfo_J;
        }

        /// <summary>
        /// Entry point Java calls with its environment pointer, the Java object reference and the
        /// long argument. DoNotTransfer is used because the reference belongs to the JNI call
        /// frame, not to this code. Calling the virtual method lets a managed override supply the
        /// result.
        /// </summary>
        static IntPtr n_CompoundKeyAlgInfo_cipherAlgInfo_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The returned managed object is turned into a fresh local JNI reference, which is
            // what the Java caller receives.
            return JNIEnv.ToLocalJniHandle(__this.CompoundKeyAlgInfo_cipherAlgInfo(p0));
        }

        /// <summary>
        /// Binds the Java name and the signature (J)L…AlgInfo;, which takes a Java long and returns
        /// an AlgInfo, to this method and its connector.
        /// </summary>
        [Register("compoundKeyAlgInfo_cipherAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCompoundKeyAlgInfo_cipherAlgInfo_JHandler")]
        public virtual unsafe IAlgInfo CompoundKeyAlgInfo_cipherAlgInfo(long p0)
        {
            // One argument slot on the stack. It lives only for this call, so it needs no heap
            // allocation and no pinning.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The key joins method name and JNI signature with a dot and must match the Java
            // declaration exactly, or the lookup fails at run time. Virtual dispatch means a
            // Java-side override runs.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("compoundKeyAlgInfo_cipherAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args);
            // TransferLocalRef hands the returned local reference to the wrapper, which takes
            // ownership of it. The peer is exposed through the IAlgInfo interface.
            return Java.Lang.Object.GetObject<IAlgInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for CompoundKeyAlgInfo_close. Its marshal shape takes one long and returns
        /// nothing; it is cached the same way as the others.
        /// </summary>
        static Delegate GetCompoundKeyAlgInfo_close_JHandler()
        {
            if (cb_compoundKeyAlgInfo_close_J == null)
                cb_compoundKeyAlgInfo_close_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CompoundKeyAlgInfo_close_J));
            return cb_compoundKeyAlgInfo_close_J;
        }

        /// <summary>
        /// Resolves the peer without taking ownership of the reference, then runs the virtual close
        /// so an override is honoured.
        /// </summary>
        static void n_CompoundKeyAlgInfo_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CompoundKeyAlgInfo_close(p0);
        }

        /// <summary>
        /// Signature (J)V: takes one Java long and returns void.
        /// </summary>
        [Register("compoundKeyAlgInfo_close", "(J)V", "GetCompoundKeyAlgInfo_close_JHandler")]
        public virtual unsafe void CompoundKeyAlgInfo_close(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // No result is converted. The long is passed to Java unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod("compoundKeyAlgInfo_close.(J)V", this, __args);
        }

        /// <summary>
        /// Connector for CompoundKeyAlgInfo_new. Its shape _JniMarshal_PP_J carries only the
        /// environment and the object and returns a long.
        /// </summary>
        static Delegate GetCompoundKeyAlgInfo_newHandler()
        {
            if (cb_compoundKeyAlgInfo_new == null)
                cb_compoundKeyAlgInfo_new = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_CompoundKeyAlgInfo_new));
            return cb_compoundKeyAlgInfo_new;
        }

        /// <summary>
        /// Callback with no arguments beyond the receiver. The long from the virtual method goes
        /// back to Java as-is.
        /// </summary>
        static long n_CompoundKeyAlgInfo_new(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlgInfo_new();
        }

        /// <summary>
        /// Signature ()J: no parameters, returns a Java long.
        /// </summary>
        [Register("compoundKeyAlgInfo_new", "()J", "GetCompoundKeyAlgInfo_newHandler")]
        public virtual unsafe long CompoundKeyAlgInfo_new()
        {
            // Null is passed for the argument pointer because the signature has no parameters. The
            // Int64 result needs no conversion.
            return _members.InstanceMethods.InvokeVirtualInt64Method("compoundKeyAlgInfo_new.()J", this, null);
        }

        /// <summary>
        /// Connector for CompoundKeyAlgInfo_signerAlgInfo. It has the same long-in, object-out
        /// shape as cipherAlgInfo.
        /// </summary>
        static Delegate GetCompoundKeyAlgInfo_signerAlgInfo_JHandler()
        {
            if (cb_compoundKeyAlgInfo_signerAlgInfo_J == null)
                cb_compoundKeyAlgInfo_signerAlgInfo_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_CompoundKeyAlgInfo_signerAlgInfo_J));
            return cb_compoundKeyAlgInfo_signerAlgInfo_J;
        }

        /// <summary>
        /// Java-to-managed path for signerAlgInfo. The managed result becomes a new local reference
        /// for the caller.
        /// </summary>
        static IntPtr n_CompoundKeyAlgInfo_signerAlgInfo_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundKeyAlgInfo_signerAlgInfo(p0));
        }

        /// <summary>
        /// Same signature shape as cipherAlgInfo, for a separate Java method.
        /// </summary>
        [Register("compoundKeyAlgInfo_signerAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCompoundKeyAlgInfo_signerAlgInfo_JHandler")]
        public virtual unsafe IAlgInfo CompoundKeyAlgInfo_signerAlgInfo(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The member key must match the Register signature character for character.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("compoundKeyAlgInfo_signerAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args);
            // Ownership of the returned local reference moves to the wrapper.
            return Java.Lang.Object.GetObject<IAlgInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for CompoundKeyAlg_algId: a long in and an object reference out.
        /// </summary>
        static Delegate GetCompoundKeyAlg_algId_JHandler()
        {
            if (cb_compoundKeyAlg_algId_J == null)
                cb_compoundKeyAlg_algId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_CompoundKeyAlg_algId_J));
            return cb_compoundKeyAlg_algId_J;
        }

        /// <summary>
        /// Resolves the receiver, calls the virtual algId, and returns the AlgId as a new local
        /// reference.
        /// </summary>
        static IntPtr n_CompoundKeyAlg_algId_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundKeyAlg_algId(p0));
        }

        /// <summary>
        /// Signature (J)L…AlgId;. The return type here is the AlgId class, not an interface.
        /// </summary>
        [Register("compoundKeyAlg_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundKeyAlg_algId_JHandler")]
        public virtual unsafe AlgId CompoundKeyAlg_algId(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("compoundKeyAlg_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args);
            // GetObject<AlgId> wraps the returned reference as an AlgId and takes over the local
            // reference.
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for canDecrypt. Shape PPJLI_Z takes a long, an object reference and an int,
        /// and returns a boolean.
        /// </summary>
        static Delegate GetCompoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler()
        {
            if (cb_compoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
                cb_compoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_Z(n_CompoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I));
            return cb_compoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        }

        /// <summary>
        /// Both the receiver and the key reference come from the JNI frame, so neither is owned
        /// here. A null key handle yields a null p1.
        /// </summary>
        static bool n_CompoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_canDecrypt(p0, p1, p2);
        }

        /// <summary>
        /// Signature (JL…PrivateKey;I)Z, bound to the connector above.
        /// </summary>
        [Register("compoundKeyAlg_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCompoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
        public virtual unsafe bool CompoundKeyAlg_canDecrypt(long p0, IPrivateKey p1, int p2)
        {
            // try/finally makes KeepAlive run even when the Java call throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // A null key is sent as a Java null. Otherwise the interface is cast to
                // Java.Lang.Object to read its handle, so an IPrivateKey implementation that is
                // not a Java.Lang.Object makes this cast throw.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("compoundKeyAlg_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", this, __args);
            }
            finally
            {
                // Keeps p1 reachable until the Java call has returned. Without it, the collector
                // could finalize p1 after its handle was read, leaving Java with a stale
                // reference.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for canEncrypt. It has the same long/object/int-to-boolean shape as
        /// canDecrypt, but with a public key.
        /// </summary>
        static Delegate GetCompoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler()
        {
            if (cb_compoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
                cb_compoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_Z(n_CompoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I));
            return cb_compoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        }

        /// <summary>
        /// Converts the public key reference without taking ownership and forwards all three
        /// arguments to the virtual method.
        /// </summary>
        static bool n_CompoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_canEncrypt(p0, p1, p2);
        }

        /// <summary>
        /// Signature (JL…PublicKey;I)Z.
        /// </summary>
        [Register("compoundKeyAlg_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCompoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
        public virtual unsafe bool CompoundKeyAlg_canEncrypt(long p0, IPublicKey p1, int p2)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // Null public key maps to a zero handle. A non-null key must be a Java.Lang.Object
                // for the cast to succeed.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("compoundKeyAlg_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", this, __args);
            }
            finally
            {
                // Holds p1 alive across the Java call, as in canDecrypt.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for canSign. Shape PPJL_Z takes only a long and an object reference, with no
        /// int.
        /// </summary>
        static Delegate GetCompoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_compoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_compoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_Z(n_CompoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_compoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Resolves the receiver and the private key from borrowed references and returns the
        /// virtual method's boolean.
        /// </summary>
        static bool n_CompoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_canSign(p0, p1);
        }

        /// <summary>
        /// Signature (JL…PrivateKey;)Z: two parameters, boolean result.
        /// </summary>
        [Register("compoundKeyAlg_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCompoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe bool CompoundKeyAlg_canSign(long p0, IPrivateKey p1)
        {
            try
            {
                // Two slots, because this signature has no trailing int.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("compoundKeyAlg_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", this, __args);
            }
            finally
            {
                // p1 stays reachable until the call finishes, even when the call throws.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for canVerify, with the same two-argument boolean shape as canSign but for a
        /// public key.
        /// </summary>
        static Delegate GetCompoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_compoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_compoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_Z(n_CompoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_));
            return cb_compoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Java-to-managed path for canVerify. The key reference is borrowed, not owned.
        /// </summary>
        static bool n_CompoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_canVerify(p0, p1);
        }

        /// <summary>
        /// Signature (JL…PublicKey;)Z.
        /// </summary>
        [Register("compoundKeyAlg_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCompoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public virtual unsafe bool CompoundKeyAlg_canVerify(long p0, IPublicKey p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("compoundKeyAlg_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z", this, __args);
            }
            finally
            {
                // Keeps the key object alive while Java still uses its handle.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for CompoundKeyAlg_close, a separate Java method from CompoundKeyAlgInfo_close
        /// with the same long-to-void shape.
        /// </summary>
        static Delegate GetCompoundKeyAlg_close_JHandler()
        {
            if (cb_compoundKeyAlg_close_J == null)
                cb_compoundKeyAlg_close_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CompoundKeyAlg_close_J));
            return cb_compoundKeyAlg_close_J;
        }

        /// <summary>
        /// Forwards the long to the virtual close on the resolved peer.
        /// </summary>
        static void n_CompoundKeyAlg_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CompoundKeyAlg_close(p0);
        }

        /// <summary>
        /// Signature (J)V.
        /// </summary>
        [Register("compoundKeyAlg_close", "(J)V", "GetCompoundKeyAlg_close_JHandler")]
        public virtual unsafe void CompoundKeyAlg_close(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("compoundKeyAlg_close.(J)V", this, __args);
        }

        /// <summary>
        /// Connector for decrypt. Shape PPJLL_L takes a long and two references (key and byte
        /// array) and returns a reference (byte array).
        /// </summary>
        static Delegate GetCompoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler()
        {
            if (cb_compoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
                cb_compoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_CompoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB));
            return cb_compoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        }

        /// <summary>
        /// Copies the Java input bytes into a new managed array, calls the virtual decrypt, and
        /// converts its result into a new Java array. It then copies p2 back, so an override that
        /// changes its input in place, for example by zeroing it, leaves the Java caller's array
        /// changed too.
        /// </summary>
        static IntPtr n_CompoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer: the Java array stays owned by the caller; only its contents are
            // copied.
            var p2 = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.NewArray(__this.CompoundKeyAlg_decrypt(p0, p1, p2));
            // A null Java array gives a null p2, so there is nothing to copy back.
            if (p2 != null)
                JNIEnv.CopyArray(p2, native_p2);
            return __ret;
        }

        [Register("compoundKeyAlg_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetCompoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
        public virtual unsafe byte[] CompoundKeyAlg_decrypt(long p0, IPrivateKey p1, byte[] p2)
        {
            // Makes a Java-side copy of p2 before the call, because Java cannot read a managed
            // array directly.
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("compoundKeyAlg_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", this, __args);
                // The returned Java byte array is copied into a new managed byte[], and its local
                // reference is released through TransferLocalRef.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Runs only when p2 is non-null. Contents come back first, so any change Java made
                // to the input is visible to the managed caller, and only then is the local
                // reference deleted, since deleting it first would invalidate native_p2. Being in
                // finally, the reference is freed even when the call throws.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                }
                // Both the key and the input array stay reachable until the Java call and the
                // copy-back are done.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Connector for decryptedLen. Shape PPJLI_I takes a long, a key reference and an int, and
        /// returns an int.
        /// </summary>
        static Delegate GetCompoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler()
        {
            if (cb_compoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
                cb_compoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_I(n_CompoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I));
            return cb_compoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        }

        /// <summary>
        /// Borrowed receiver and key references. The int result returns to Java unchanged.
        /// </summary>
        static int n_CompoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_decryptedLen(p0, p1, p2);
        }

        /// <summary>
        /// Signature (JL…PrivateKey;I)I.
        /// </summary>
        [Register("compoundKeyAlg_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetCompoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
        public virtual unsafe int CompoundKeyAlg_decryptedLen(long p0, IPrivateKey p1, int p2)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                // Returns Java's int without conversion.
                return _members.InstanceMethods.InvokeVirtualInt32Method("compoundKeyAlg_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", this, __args);
            }
            finally
            {
                // Keeps the key reachable for the length of the call.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for encrypt, the public-key counterpart of decrypt with the same two-reference
        /// shape.
        /// </summary>
        static Delegate GetCompoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler()
        {
            if (cb_compoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
                cb_compoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_CompoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB));
            return cb_compoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        }

        /// <summary>
        /// Same copy-in, call, copy-back order as the decrypt callback. In-place changes to the
        /// input by an override reach the Java array.
        /// </summary>
        static IntPtr n_CompoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The managed array is a copy; Java keeps ownership of native_p2.
            var p2 = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.NewArray(__this.CompoundKeyAlg_encrypt(p0, p1, p2));
            // Skips the copy-back when Java passed a null array.
            if (p2 != null)
                JNIEnv.CopyArray(p2, native_p2);
            return __ret;
        }

        [Register("compoundKeyAlg_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetCompoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
        public virtual unsafe byte[] CompoundKeyAlg_encrypt(long p0, IPublicKey p1, byte[] p2)
        {
            // Java-side copy of the plaintext bytes for the call.
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("compoundKeyAlg_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", this, __args);
                // The result is copied into managed memory and its local reference released.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Copy back before deleting the local reference, and only for a non-null input.
                // This runs even when the Java method throws.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                }
                GC.KeepAlive(p1);
                // Keeps the input array alive until after the copy-back.
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Connector for encryptedLen, with the same long/key/int-to-int shape as decryptedLen but
        /// for a public key.
        /// </summary>
        static Delegate GetCompoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler()
        {
            if (cb_compoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
                cb_compoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_I(n_CompoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I));
            return cb_compoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        }

        /// <summary>
        /// Resolves borrowed references and forwards the arguments to the virtual encryptedLen.
        /// </summary>
        static int n_CompoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundKeyAlg_encryptedLen(p0, p1, p2);
        }

        /// <summary>
        /// Signature (JL…PublicKey;I)I.
        /// </summary>
        [Register("compoundKeyAlg_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetCompoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
        public virtual unsafe int CompoundKeyAlg_encryptedLen(long p0, IPublicKey p1, int p2)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                return _members.InstanceMethods.InvokeVirtualInt32Method("compoundKeyAlg_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
            }
            finally
            {
                // Key object held alive across the Java call.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Connector for exportPrivateKey. Shape PPJL_L takes a long and a private key reference
        /// and returns a reference. Like the others, it is built on first call and cached in a
        /// static field.
        /// </summary>
        static Delegate GetCompoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_compoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_compoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_CompoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_compoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }
    }
}
