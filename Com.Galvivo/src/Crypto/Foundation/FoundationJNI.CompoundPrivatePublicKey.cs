/*
 * Exposes Java methods of a foundation JNI peer to C#. They cover compound private and public
 * keys, a signature-length query and a hash-verification call. For most Java methods there are
 * three members. A public virtual method packs its arguments into a stack buffer and invokes Java
 * by name and JNI descriptor. A static n_ callback lets Java call back into the managed object. A
 * static Get...Handler builds that callback delegate on first use and caches it in a cb_ field.
 * Object arguments cross as JNI handles, byte arrays are copied in both directions, and object
 * results are wrapped so the wrapper owns the returned local reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI : global::Java.Lang.Object
    {
        /// <summary>
        /// Register binds this method to Java's compoundKeyAlg_signatureLen. The descriptor reads
        /// as a long (J) and a PrivateKey (L...;), returning an int (I). The third string names the
        /// connector method that supplies the callback delegate.
        /// </summary>
        [Register("compoundKeyAlg_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetCompoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe int CompoundKeyAlg_signatureLen(long p0, IPrivateKey p1)
        {
            // The key is the Java name and descriptor joined by a dot. _members uses it to resolve
            // and cache the Java method ID, so it must match the Register strings exactly or the
            // lookup fails.
            const string __id = "compoundKeyAlg_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I";
            try
            {
                // Two stack slots, one per descriptor parameter, filled in descriptor order: the
                // long first, then the key. Stack allocation avoids a heap array on every call.
                JniArgumentValue* arg = stackalloc JniArgumentValue[2];
                arg[0] = new JniArgumentValue(p0);
                // A null key goes to Java as a null reference (IntPtr.Zero). Otherwise the
                // interface is cast to Java.Lang.Object to reach its handle. That cast throws
                // InvalidCastException for an implementation that is not a Java object.
                arg[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Virtual invocation, so if this peer is an instance of a Java subclass, that
                // subclass's override runs.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, arg);
            }
            finally
            {
                // Keeps the key wrapper reachable until Java has returned, so collection cannot
                // release its handle while the call is still using it.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// This is the connector named in CompoundKeyAlg_verifyHash's Register attribute. The
        /// delegate is created once and held in the static field, which keeps it reachable for as
        /// long as native code may call it.
        /// </summary>
        static Delegate GetCompoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler()
        {
            if (cb_compoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
                cb_compoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLLLL_Z)n_CompoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
            return cb_compoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        }

        /// <summary>
        /// Java calls this with raw JNI handles. Each one is resolved to a managed wrapper with
        /// DoNotTransfer, because those references belong to the Java caller's frame and must not
        /// be freed here.
        /// </summary>
        private static bool n_CompoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IPublicKey p1 = global::Java.Lang.Object.GetObject<IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            AlgId p2 = global::Java.Lang.Object.GetObject<AlgId>(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray copies each Java byte array into a new managed array, so the managed method
            // works on copies rather than on Java memory.
            byte[] p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            byte[] p4 = (byte[])JNIEnv.GetArray(native_p4, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // Dispatches through the virtual method, so a C# subclass override of
            // CompoundKeyAlg_verifyHash receives the call.
            bool __ret = __this.CompoundKeyAlg_verifyHash(p0, p1, p2, p3, p4);
            // Pushes any in-place writes to the copy back into the caller's Java array. Without
            // this, Java would see its array unchanged. Skipped when the array is null.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
            // The same copy-back for the second array. It runs before returning, so Java sees the
            // final contents as soon as the call completes.
            if (p4 != null)
                JNIEnv.CopyArray(p4, native_p4);
            return __ret;
        }

        /// <summary>
        /// The descriptor reads as a long, a PublicKey, an AlgId and two byte arrays ([B),
        /// returning a boolean (Z).
        /// </summary>
        [Register("compoundKeyAlg_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetCompoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
        public virtual unsafe bool CompoundKeyAlg_verifyHash(long p0, IPublicKey p1, AlgId p2, byte[] p3, byte[] p4)
        {
            const string __id = "compoundKeyAlg_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
            // NewArray creates a fresh Java array holding a copy of the managed bytes. These are
            // local references this method owns, and the finally block releases them.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            IntPtr native_p4 = JNIEnv.NewArray(p4);
            // Everything after array creation sits inside try, so copy-back and reference deletion
            // still happen if the Java call throws.
            try
            {
                // Five slots, filled in descriptor order.
                JniArgumentValue* arg = stackalloc JniArgumentValue[5];
                arg[0] = new JniArgumentValue(p0);
                arg[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // AlgId is a class rather than an interface, but the handle is read the same way,
                // and null still becomes IntPtr.Zero.
                arg[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                arg[3] = new JniArgumentValue(native_p3);
                arg[4] = new JniArgumentValue(native_p4);
                // The Java boolean result comes back directly as a C# bool.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, arg);
            }
            finally
            {
                // Copies the Java array back into p3, so any change Java made in place is visible
                // to the C# caller, then frees the local reference. Both steps are skipped for a
                // null p3.
                if (p3 != null)
                {
                    JNIEnv.CopyArray(native_p3, p3);
                    // Local references build up until the native frame returns, and the JNI local
                    // table is limited. Freeing them here keeps repeated calls on one thread from
                    // exhausting it.
                    JNIEnv.DeleteLocalRef(native_p3);
                }
                if (p4 != null)
                {
                    JNIEnv.CopyArray(native_p4, p4);
                    JNIEnv.DeleteLocalRef(native_p4);
                }
                // All four managed arguments stay alive until after the Java call and the
                // copy-back, so no wrapper's handle is released while Java may still use it.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
                GC.KeepAlive(p4);
            }
        }

        /// <summary>
        /// Connector for compoundPrivateKey_algId. It uses the same build-once,
        /// cache-in-static-field pattern as the other handlers.
        /// </summary>
        static Delegate GetCompoundPrivateKey_algId_JHandler()
        {
            if (cb_compoundPrivateKey_algId_J == null)
                cb_compoundPrivateKey_algId_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPrivateKey_algId_J);
            return cb_compoundPrivateKey_algId_J;
        }

        /// <summary>
        /// Returns an object to Java rather than a primitive.
        /// </summary>
        private static IntPtr n_CompoundPrivateKey_algId_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the returned AlgId's Java
            // object, and that reference becomes Java's to manage.
            return JNIEnv.ToLocalJniHandle(__this.CompoundPrivateKey_algId(p0));
        }

        /// <summary>
        /// The descriptor takes one long and returns an AlgId object.
        /// </summary>
        [Register("compoundPrivateKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundPrivateKey_algId_JHandler")]
        public virtual unsafe AlgId CompoundPrivateKey_algId(long p0)
        {
            const string __id = "compoundPrivateKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            // A single slot holds the long, which is passed to Java unchanged.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // InvokeVirtualObjectMethod returns a local reference. TransferLocalRef makes the new
            // wrapper take ownership of it, so it is released exactly once rather than leaked or
            // deleted twice.
            return global::Java.Lang.Object.GetObject<AlgId>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_algInfo.
        /// </summary>
        static Delegate GetCompoundPrivateKey_algInfo_JHandler()
        {
            if (cb_compoundPrivateKey_algInfo_J == null)
                cb_compoundPrivateKey_algInfo_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPrivateKey_algInfo_J);
            return cb_compoundPrivateKey_algInfo_J;
        }

        /// <summary>
        /// Same shape as the algId callback, but the result is an IAlgInfo interface.
        /// </summary>
        private static IntPtr n_CompoundPrivateKey_algInfo_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPrivateKey_algInfo(p0));
        }

        /// <summary>
        /// The Java return type is AlgInfo, exposed in C# as the IAlgInfo interface.
        /// </summary>
        [Register("compoundPrivateKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCompoundPrivateKey_algInfo_JHandler")]
        public virtual unsafe IAlgInfo CompoundPrivateKey_algInfo(long p0)
        {
            const string __id = "compoundPrivateKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Resolving through the IAlgInfo interface type wraps the Java object via its
            // interface binding. Ownership of the returned local reference passes to the wrapper,
            // as in CompoundPrivateKey_algId.
            return global::Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_bitlen.
        /// </summary>
        static Delegate GetCompoundPrivateKey_bitlen_JHandler()
        {
            if (cb_compoundPrivateKey_bitlen_J == null)
                cb_compoundPrivateKey_bitlen_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_I)n_CompoundPrivateKey_bitlen_J);
            return cb_compoundPrivateKey_bitlen_J;
        }

        /// <summary>
        /// The int result needs no reference conversion before returning to Java.
        /// </summary>
        private static int n_CompoundPrivateKey_bitlen_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPrivateKey_bitlen(p0);
        }

        /// <summary>
        /// The descriptor takes a long and returns an int (I).
        /// </summary>
        [Register("compoundPrivateKey_bitlen", "(J)I", "GetCompoundPrivateKey_bitlen_JHandler")]
        public virtual unsafe int CompoundPrivateKey_bitlen(long p0)
        {
            const string __id = "compoundPrivateKey_bitlen.(J)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // A primitive result, so there is no reference to wrap or release.
            return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_cipherKey.
        /// </summary>
        static Delegate GetCompoundPrivateKey_cipherKey_JHandler()
        {
            if (cb_compoundPrivateKey_cipherKey_J == null)
                cb_compoundPrivateKey_cipherKey_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPrivateKey_cipherKey_J);
            return cb_compoundPrivateKey_cipherKey_J;
        }

        /// <summary>
        /// Converts the returned IPrivateKey to a local reference for Java.
        /// </summary>
        private static IntPtr n_CompoundPrivateKey_cipherKey_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPrivateKey_cipherKey(p0));
        }

        /// <summary>
        /// Returns a PrivateKey object for the given long, exposed through the IPrivateKey
        /// interface.
        /// </summary>
        [Register("compoundPrivateKey_cipherKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCompoundPrivateKey_cipherKey_JHandler")]
        public virtual unsafe IPrivateKey CompoundPrivateKey_cipherKey(long p0)
        {
            const string __id = "compoundPrivateKey_cipherKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The wrapper takes the returned local reference, and the result is resolved as
            // IPrivateKey.
            return global::Java.Lang.Object.GetObject<IPrivateKey>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_close.
        /// </summary>
        static Delegate GetCompoundPrivateKey_close_JHandler()
        {
            if (cb_compoundPrivateKey_close_J == null)
                cb_compoundPrivateKey_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_CompoundPrivateKey_close_J);
            return cb_compoundPrivateKey_close_J;
        }

        /// <summary>
        /// A void callback that forwards Java's call to the virtual C# method and returns nothing.
        /// </summary>
        private static void n_CompoundPrivateKey_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CompoundPrivateKey_close(p0);
        }

        /// <summary>
        /// The descriptor (J)V takes a long and returns nothing.
        /// </summary>
        [Register("compoundPrivateKey_close", "(J)V", "GetCompoundPrivateKey_close_JHandler")]
        public virtual unsafe void CompoundPrivateKey_close(long p0)
        {
            const string __id = "compoundPrivateKey_close.(J)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // No result, so nothing needs wrapping and the call is made only for its effect on the
            // Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_extractPublicKey.
        /// </summary>
        static Delegate GetCompoundPrivateKey_extractPublicKey_JHandler()
        {
            if (cb_compoundPrivateKey_extractPublicKey_J == null)
                cb_compoundPrivateKey_extractPublicKey_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPrivateKey_extractPublicKey_J);
            return cb_compoundPrivateKey_extractPublicKey_J;
        }

        /// <summary>
        /// Returns a local reference to the public key produced by the managed method.
        /// </summary>
        private static IntPtr n_CompoundPrivateKey_extractPublicKey_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPrivateKey_extractPublicKey(p0));
        }

        /// <summary>
        /// Takes a long and returns a PublicKey object exposed through IPublicKey.
        /// </summary>
        [Register("compoundPrivateKey_extractPublicKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetCompoundPrivateKey_extractPublicKey_JHandler")]
        public virtual unsafe IPublicKey CompoundPrivateKey_extractPublicKey(long p0)
        {
            const string __id = "compoundPrivateKey_extractPublicKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Wraps the returned local reference as IPublicKey and transfers its ownership to the
            // wrapper.
            return global::Java.Lang.Object.GetObject<IPublicKey>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_isValid.
        /// </summary>
        static Delegate GetCompoundPrivateKey_isValid_JHandler()
        {
            if (cb_compoundPrivateKey_isValid_J == null)
                cb_compoundPrivateKey_isValid_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_Z)n_CompoundPrivateKey_isValid_J);
            return cb_compoundPrivateKey_isValid_J;
        }

        /// <summary>
        /// The boolean result passes straight back to Java.
        /// </summary>
        private static bool n_CompoundPrivateKey_isValid_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPrivateKey_isValid(p0);
        }

        /// <summary>
        /// The descriptor (J)Z takes a long and returns a boolean.
        /// </summary>
        [Register("compoundPrivateKey_isValid", "(J)Z", "GetCompoundPrivateKey_isValid_JHandler")]
        public virtual unsafe bool CompoundPrivateKey_isValid(long p0)
        {
            const string __id = "compoundPrivateKey_isValid.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Java's boolean result is returned directly as bool.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_len.
        /// </summary>
        static Delegate GetCompoundPrivateKey_len_JHandler()
        {
            if (cb_compoundPrivateKey_len_J == null)
                cb_compoundPrivateKey_len_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_I)n_CompoundPrivateKey_len_J);
            return cb_compoundPrivateKey_len_J;
        }

        /// <summary>
        /// Forwards to the virtual method and returns its int unchanged.
        /// </summary>
        private static int n_CompoundPrivateKey_len_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPrivateKey_len(p0);
        }

        [Register("compoundPrivateKey_len", "(J)I", "GetCompoundPrivateKey_len_JHandler")]
        public virtual unsafe int CompoundPrivateKey_len(long p0)
        {
            const string __id = "compoundPrivateKey_len.(J)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Unlike bitlen, this calls the separate Java method compoundPrivateKey_len. Both
            // return an int from the same long argument.
            return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_new. Its marshal type has no long parameter, because
        /// the Java method takes none.
        /// </summary>
        static Delegate GetCompoundPrivateKey_newHandler()
        {
            if (cb_compoundPrivateKey_new == null)
                cb_compoundPrivateKey_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_CompoundPrivateKey_new);
            return cb_compoundPrivateKey_new;
        }

        /// <summary>
        /// Only the environment and this arrive from Java; the long result is returned unchanged.
        /// </summary>
        private static long n_CompoundPrivateKey_new(IntPtr jnienv, IntPtr native__this)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPrivateKey_new();
        }

        /// <summary>
        /// The descriptor ()J takes no arguments and returns a long. Most other methods in this
        /// class take a long as their first parameter.
        /// </summary>
        [Register("compoundPrivateKey_new", "()J", "GetCompoundPrivateKey_newHandler")]
        public virtual unsafe long CompoundPrivateKey_new()
        {
            const string __id = "compoundPrivateKey_new.()J";
            // With no parameters, null is passed instead of an argument buffer, so no stack slots
            // are allocated.
            return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
        }

        /// <summary>
        /// Connector for compoundPrivateKey_signerKey.
        /// </summary>
        static Delegate GetCompoundPrivateKey_signerKey_JHandler()
        {
            if (cb_compoundPrivateKey_signerKey_J == null)
                cb_compoundPrivateKey_signerKey_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPrivateKey_signerKey_J);
            return cb_compoundPrivateKey_signerKey_J;
        }

        /// <summary>
        /// Hands the returned IPrivateKey to Java as a new local reference.
        /// </summary>
        private static IntPtr n_CompoundPrivateKey_signerKey_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPrivateKey_signerKey(p0));
        }

        /// <summary>
        /// Same descriptor shape as cipherKey, but it invokes the separate Java method
        /// compoundPrivateKey_signerKey.
        /// </summary>
        [Register("compoundPrivateKey_signerKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCompoundPrivateKey_signerKey_JHandler")]
        public virtual unsafe IPrivateKey CompoundPrivateKey_signerKey(long p0)
        {
            const string __id = "compoundPrivateKey_signerKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The wrapper owns the returned local reference, and the result is resolved through
            // IPrivateKey.
            return global::Java.Lang.Object.GetObject<IPrivateKey>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// From here the public-key methods repeat the private-key pattern against
        /// compoundPublicKey_* Java methods. This is the connector for compoundPublicKey_algId.
        /// </summary>
        static Delegate GetCompoundPublicKey_algId_JHandler()
        {
            if (cb_compoundPublicKey_algId_J == null)
                cb_compoundPublicKey_algId_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPublicKey_algId_J);
            return cb_compoundPublicKey_algId_J;
        }

        /// <summary>
        /// Resolves the peer without ownership and returns Java a local reference to the AlgId.
        /// </summary>
        private static IntPtr n_CompoundPublicKey_algId_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPublicKey_algId(p0));
        }

        /// <summary>
        /// Takes a long and returns an AlgId, mirroring CompoundPrivateKey_algId.
        /// </summary>
        [Register("compoundPublicKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundPublicKey_algId_JHandler")]
        public virtual unsafe AlgId CompoundPublicKey_algId(long p0)
        {
            const string __id = "compoundPublicKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // TransferLocalRef gives the AlgId wrapper ownership of the returned reference.
            return global::Java.Lang.Object.GetObject<AlgId>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPublicKey_algInfo.
        /// </summary>
        static Delegate GetCompoundPublicKey_algInfo_JHandler()
        {
            if (cb_compoundPublicKey_algInfo_J == null)
                cb_compoundPublicKey_algInfo_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPublicKey_algInfo_J);
            return cb_compoundPublicKey_algInfo_J;
        }

        /// <summary>
        /// Converts the IAlgInfo result to a local reference for Java.
        /// </summary>
        private static IntPtr n_CompoundPublicKey_algInfo_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPublicKey_algInfo(p0));
        }

        /// <summary>
        /// Java's AlgInfo result is exposed through the IAlgInfo interface.
        /// </summary>
        [Register("compoundPublicKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCompoundPublicKey_algInfo_JHandler")]
        public virtual unsafe IAlgInfo CompoundPublicKey_algInfo(long p0)
        {
            const string __id = "compoundPublicKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Resolved through the interface type, with the wrapper taking ownership of the
            // returned reference.
            return global::Java.Lang.Object.GetObject<IAlgInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPublicKey_bitlen.
        /// </summary>
        static Delegate GetCompoundPublicKey_bitlen_JHandler()
        {
            if (cb_compoundPublicKey_bitlen_J == null)
                cb_compoundPublicKey_bitlen_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_I)n_CompoundPublicKey_bitlen_J);
            return cb_compoundPublicKey_bitlen_J;
        }

        /// <summary>
        /// The int result is returned unchanged.
        /// </summary>
        private static int n_CompoundPublicKey_bitlen_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPublicKey_bitlen(p0);
        }

        [Register("compoundPublicKey_bitlen", "(J)I", "GetCompoundPublicKey_bitlen_JHandler")]
        public virtual unsafe int CompoundPublicKey_bitlen(long p0)
        {
            const string __id = "compoundPublicKey_bitlen.(J)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // A primitive result, with no reference handling needed.
            return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPublicKey_cipherKey.
        /// </summary>
        static Delegate GetCompoundPublicKey_cipherKey_JHandler()
        {
            if (cb_compoundPublicKey_cipherKey_J == null)
                cb_compoundPublicKey_cipherKey_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPublicKey_cipherKey_J);
            return cb_compoundPublicKey_cipherKey_J;
        }

        /// <summary>
        /// Returns Java a local reference to the IPublicKey from the managed method.
        /// </summary>
        private static IntPtr n_CompoundPublicKey_cipherKey_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CompoundPublicKey_cipherKey(p0));
        }

        /// <summary>
        /// Unlike the private-key variant, the result type here is PublicKey, exposed as
        /// IPublicKey.
        /// </summary>
        [Register("compoundPublicKey_cipherKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetCompoundPublicKey_cipherKey_JHandler")]
        public virtual unsafe IPublicKey CompoundPublicKey_cipherKey(long p0)
        {
            const string __id = "compoundPublicKey_cipherKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Wraps the returned reference as IPublicKey and transfers ownership to the wrapper.
            return global::Java.Lang.Object.GetObject<IPublicKey>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for compoundPublicKey_close.
        /// </summary>
        static Delegate GetCompoundPublicKey_close_JHandler()
        {
            if (cb_compoundPublicKey_close_J == null)
                cb_compoundPublicKey_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_CompoundPublicKey_close_J);
            return cb_compoundPublicKey_close_J;
        }

        /// <summary>
        /// A void callback that simply forwards to the virtual method.
        /// </summary>
        private static void n_CompoundPublicKey_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CompoundPublicKey_close(p0);
        }

        /// <summary>
        /// The descriptor (J)V takes a long and returns nothing.
        /// </summary>
        [Register("compoundPublicKey_close", "(J)V", "GetCompoundPublicKey_close_JHandler")]
        public virtual unsafe void CompoundPublicKey_close(long p0)
        {
            const string __id = "compoundPublicKey_close.(J)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Invoked only for its effect on the Java side, with no result to wrap.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPublicKey_isValid.
        /// </summary>
        static Delegate GetCompoundPublicKey_isValid_JHandler()
        {
            if (cb_compoundPublicKey_isValid_J == null)
                cb_compoundPublicKey_isValid_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_Z)n_CompoundPublicKey_isValid_J);
            return cb_compoundPublicKey_isValid_J;
        }

        /// <summary>
        /// The bool result passes straight back to Java.
        /// </summary>
        private static bool n_CompoundPublicKey_isValid_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPublicKey_isValid(p0);
        }

        /// <summary>
        /// The descriptor (J)Z takes a long and returns a boolean.
        /// </summary>
        [Register("compoundPublicKey_isValid", "(J)Z", "GetCompoundPublicKey_isValid_JHandler")]
        public virtual unsafe bool CompoundPublicKey_isValid(long p0)
        {
            const string __id = "compoundPublicKey_isValid.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Java's boolean result is returned as bool.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPublicKey_len.
        /// </summary>
        static Delegate GetCompoundPublicKey_len_JHandler()
        {
            if (cb_compoundPublicKey_len_J == null)
                cb_compoundPublicKey_len_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_I)n_CompoundPublicKey_len_J);
            return cb_compoundPublicKey_len_J;
        }

        /// <summary>
        /// Forwards the long to the virtual method and returns its int.
        /// </summary>
        private static int n_CompoundPublicKey_len_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPublicKey_len(p0);
        }

        [Register("compoundPublicKey_len", "(J)I", "GetCompoundPublicKey_len_JHandler")]
        public virtual unsafe int CompoundPublicKey_len(long p0)
        {
            const string __id = "compoundPublicKey_len.(J)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Calls compoundPublicKey_len, separate from compoundPublicKey_bitlen, though both
            // take a long and return an int.
            return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Connector for compoundPublicKey_new. Its marshal type has no long parameter.
        /// </summary>
        static Delegate GetCompoundPublicKey_newHandler()
        {
            if (cb_compoundPublicKey_new == null)
                cb_compoundPublicKey_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_CompoundPublicKey_new);
            return cb_compoundPublicKey_new;
        }

        /// <summary>
        /// Forwards a parameterless call from Java and returns the long result.
        /// </summary>
        private static long n_CompoundPublicKey_new(IntPtr jnienv, IntPtr native__this)
        {
            FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompoundPublicKey_new();
        }

        /// <summary>
        /// The descriptor ()J takes no arguments and returns a long.
        /// </summary>
        [Register("compoundPublicKey_new", "()J", "GetCompoundPublicKey_newHandler")]
        public virtual unsafe long CompoundPublicKey_new()
        {
            const string __id = "compoundPublicKey_new.()J";
            // A null argument pointer stands for an empty argument list, matching the empty
            // descriptor.
            return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
        }

        /// <summary>
        /// Connector for compoundPublicKey_signerKey. It caches the delegate for
        /// n_CompoundPublicKey_signerKey_J the same way the other handlers do.
        /// </summary>
        static Delegate GetCompoundPublicKey_signerKey_JHandler()
        {
            if (cb_compoundPublicKey_signerKey_J == null)
                cb_compoundPublicKey_signerKey_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_CompoundPublicKey_signerKey_J);
            return cb_compoundPublicKey_signerKey_J;
        }
    }
}
