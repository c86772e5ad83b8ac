/*
 * Bridges a set of Java methods on FoundationJNI to managed code in both directions. Each Java
 * method has three parts. A public virtual method packs its arguments into JniArgumentValue slots
 * and invokes the Java method through _members by name and JNI signature. A static n_ callback is
 * what Java runs when a managed subclass overrides that method, and a static Get…Handler builds
 * and caches the delegate that wraps the callback. The Register attribute ties each virtual
 * method's Java name and signature to its handler, so the three parts of one method must keep
 * matching names and signatures. Byte arrays are copied into Java arrays for a call and copied
 * back afterwards, and object arguments travel as JNI handles, with null becoming a zero handle.
 */
using System;
using Java.Interop;
using Android.Runtime;
using System.Runtime.CompilerServices;



namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI
    {
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the verifyHash callback on first use and stores it in the cb_
        /// field, so later requests reuse the same instance. The _JniMarshal_PPJLLLL_Z cast matches
        /// the callback's shape: env and this pointers, a long, four reference handles, and a
        /// boolean result.
        /// </summary>
        static Delegate GetEd25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler()
        {
            if (cb_ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
                cb_ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLLLL_Z)n_Ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
            return cb_ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        }

        /// <summary>
        /// Java enters here when ed25519_verifyHash runs on a managed subclass. Each JNI handle
        /// becomes its managed peer or a copied byte array, the virtual method runs, and its
        /// boolean goes back to Java.
        /// </summary>
        static bool n_Ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            // DoNotTransfer leaves ownership of every incoming JNI reference with the Java caller,
            // so this callback releases none of them.
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId>(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed array, so anything the
            // override writes goes into this copy, not into the Java array.
            var p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p4 = (byte[])JNIEnv.GetArray(native_p4, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.Ed25519_verifyHash(p0, p1, p2, p3, p4);
            // Copying back makes changes the override made to the arrays visible to the Java
            // caller; when an array came in as null there is nothing to update, so it is skipped.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
            if (p4 != null)
                JNIEnv.CopyArray(p4, native_p4);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Register gives the Java name, the JNI signature (long, PublicKey, AlgId, byte[], byte[],
        /// returning boolean) and the name of the handler getter used when a subclass overrides
        /// this method.
        /// </summary>
        [Register("ed25519_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetEd25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
        public unsafe virtual bool Ed25519_verifyHash(long p0, Com.Galvivo.Crypto.Foundation.IPublicKey p1, Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3, byte[] p4)
        {
            // The id is the Java name and the signature joined by a dot; _members looks the Java
            // method up by it, so it must match the Register signature exactly.
            const string __id = "ed25519_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
            // Both byte arrays are copied into new Java arrays held as local references; they are
            // read back and deleted in the finally block.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            IntPtr native_p4 = JNIEnv.NewArray(p4);
            try
            {
                // The five argument slots live on the stack for this call only, filled in the
                // order the signature lists the parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(p0);
                // The interface argument is cast to Java.Lang.Object to reach its JNI handle; a
                // null argument is sent as a zero handle, which Java receives as null.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                __args[3] = new JniArgumentValue(native_p3);
                __args[4] = new JniArgumentValue(native_p4);
                // The call is dispatched virtually, so an override of ed25519_verifyHash runs if
                // one exists, including a managed override reached through the callback above.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
            }
            finally
            {
                // The finally block also runs when the Java call throws. It copies whatever the
                // Java method left in the Java array back into the caller's managed array, then
                // deletes the local reference; a null managed array has nothing to copy back into.
                if (p3 != null)
                {
                    JNIEnv.CopyArray(native_p3, p3);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
                if (p4 != null)
                {
                    JNIEnv.CopyArray(native_p4, p4);
                    JNIEnv.DeleteLocalRef(native_p4);
                }
                // KeepAlive keeps the managed arguments reachable until the Java call has
                // returned, so their peers are not collected while Java may still be using their
                // handles.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
                GC.KeepAlive(p4);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the signHash callback delegate the same way; its shape takes a long and three
        /// handles and returns an object handle.
        /// </summary>
        static Delegate GetEd25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler()
        {
            if (cb_ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
                cb_ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLLL_L)n_Ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
            return cb_ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        }

        /// <summary>
        /// Java enters here when ed25519_signHash runs on a managed subclass; the override's
        /// managed result is copied into a new Java array, and that array's handle is what Java
        /// receives.
        /// </summary>
        static IntPtr n_Ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId>(native_p2, JniHandleOwnership.DoNotTransfer);
            var p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // For example, if the override returns a 3-byte array, NewArray gives Java a fresh
            // 3-byte Java array holding the same values; the managed array itself is not handed
            // over.
            IntPtr __ret = JNIEnv.NewArray(__this.Ed25519_signHash(p0, p1, p2, p3));
            // Writes any change the override made to the input bytes back into the caller's Java
            // array before returning.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, PrivateKey, AlgId, byte[], returning byte[]; the handler name must
        /// match the getter above.
        /// </summary>
        [Register("ed25519_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetEd25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
        public unsafe virtual byte[] Ed25519_signHash(long p0, Com.Galvivo.Crypto.Foundation.IPrivateKey p1, Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3)
        {
            const string __id = "ed25519_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B";
            // The input bytes are copied into a Java array held as a local reference until the
            // finally block.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                __args[3] = new JniArgumentValue(native_p3);
                // __rm wraps the local reference to the Java array returned by the method.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef gives that local reference to GetArray, which copies the Java
                // array into a managed byte[] and takes charge of releasing the reference, so the
                // caller gets a plain managed array.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Copies any change the Java side made to the input array back into the caller's
                // array, then deletes the local reference, even if the call threw.
                if (p3 != null)
                {
                    JNIEnv.CopyArray(native_p3, p3);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the signatureLen callback delegate; its shape takes a long and one handle and
        /// returns an int.
        /// </summary>
        static Delegate GetEd25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_I)n_Ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Resolves the this pointer and key handle to managed peers without taking ownership, then
        /// returns the override's int to Java as is.
        /// </summary>
        static int n_Ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_signatureLen(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, PrivateKey, returning int.
        /// </summary>
        [Register("ed25519_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetEd25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public unsafe virtual int Ed25519_signatureLen(long p0, Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
        {
            const string __id = "ed25519_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I";
            // No arrays are passed, so the finally block only has to keep the key argument alive
            // across the call.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // InvokeVirtualInt32Method returns the Java int unchanged.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the sharedKeyLen callback delegate with the same long-plus-handle, int-returning
        /// shape used for signatureLen.
        /// </summary>
        static Delegate GetEd25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler()
        {
            if (cb_ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
                cb_ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_I)n_Ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_);
            return cb_ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// The key handle is resolved as IKey, the broader key type, rather than IPrivateKey as in
        /// signatureLen.
        /// </summary>
        static int n_Ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_sharedKeyLen(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, Key, returning int; any key type the Java side accepts can be passed.
        /// </summary>
        [Register("ed25519_sharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetEd25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
        public unsafe virtual int Ed25519_sharedKeyLen(long p0, Com.Galvivo.Crypto.Foundation.IKey p1)
        {
            const string __id = "ed25519_sharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // A null key is sent to Java as a zero handle.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }
#pragma warning disable 0169
        /// <summary>
        /// Caches the setEcies callback delegate; its shape takes a long and one handle and returns
        /// nothing.
        /// </summary>
        static Delegate GetEd25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler()
        {
            if (cb_ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ == null)
                cb_ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V)n_Ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_);
            return cb_ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
        }

        /// <summary>
        /// Runs the managed override with the resolved Ecies peer; there is no result to pass back.
        /// </summary>
        static void n_Ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.Ecies>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Ed25519_setEcies(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, Ecies, returning void.
        /// </summary>
        [Register("ed25519_setEcies", "(JLcom/galvivo/crypto/foundation/Ecies;)V", "GetEd25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler")]
        public unsafe virtual void Ed25519_setEcies(long p0, Com.Galvivo.Crypto.Foundation.Ecies p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The method id is written inline rather than held in a const, but it must still
                // match the Register signature character for character.
                _members.InstanceMethods.InvokeVirtualVoidMethod("ed25519_setEcies.(JLcom/galvivo/crypto/foundation/Ecies;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the setRandom callback delegate with the same void-returning long-plus-handle
        /// shape.
        /// </summary>
        static Delegate GetEd25519_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler()
        {
            if (cb_ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
                cb_ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V)n_Ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_);
            return cb_ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        }

        /// <summary>
        /// Resolves the handle as IRandom and forwards both arguments to the virtual method.
        /// </summary>
        static void n_Ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Ed25519_setRandom(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, Random, returning void.
        /// </summary>
        [Register("ed25519_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetEd25519_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
        public unsafe virtual void Ed25519_setRandom(long p0, Com.Galvivo.Crypto.Foundation.IRandom p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // The interface is cast to Java.Lang.Object to get its handle; null becomes a zero
                // handle.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("ed25519_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }


#pragma warning disable 0169
        /// <summary>
        /// Caches the setupDefaults callback delegate, whose shape takes only a long.
        /// </summary>
        static Delegate GetEd25519_setupDefaults_JHandler()
        {
            if (cb_ed25519_setupDefaults_J == null)
                cb_ed25519_setupDefaults_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_Ed25519_setupDefaults_J);
            return cb_ed25519_setupDefaults_J;
        }

        /// <summary>
        /// Forwards the long unchanged to the managed override.
        /// </summary>
        static void n_Ed25519_setupDefaults_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Ed25519_setupDefaults(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning void.
        /// </summary>
        [Register("ed25519_setupDefaults", "(J)V", "GetEd25519_setupDefaults_JHandler")]
        public unsafe virtual void Ed25519_setupDefaults(long p0)
        {
            // With only a long argument there is no reference to keep alive and no array to copy
            // back, so no try/finally is needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("ed25519_setupDefaults.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the addSource callback delegate; its shape takes a long, one handle and an int.
        /// </summary>
        static Delegate GetEntropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_IHandler()
        {
            if (cb_entropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I == null)
                cb_entropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLI_V)n_EntropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I);
            return cb_entropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I;
        }

        /// <summary>
        /// The entropy source handle becomes its managed peer; the int is passed through as is.
        /// </summary>
        static void n_EntropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IEntropySource>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.EntropyAccumulator_addSource(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, EntropySource, int, returning void.
        /// </summary>
        [Register("entropyAccumulator_addSource", "(JLcom/galvivo/crypto/foundation/EntropySource;I)V", "GetEntropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_IHandler")]
        public unsafe virtual void EntropyAccumulator_addSource(long p0, Com.Galvivo.Crypto.Foundation.IEntropySource p1, int p2)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The int travels by value in the third slot, after the long and the source
                // handle, as the signature orders them.
                __args[2] = new JniArgumentValue(p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("entropyAccumulator_addSource.(JLcom/galvivo/crypto/foundation/EntropySource;I)V", this, __args);
            }
            finally
            {
                // Only the source object needs to stay reachable; the long and the int are plain
                // values.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the close callback delegate for the entropy accumulator.
        /// </summary>
        static Delegate GetEntropyAccumulator_close_JHandler()
        {
            if (cb_entropyAccumulator_close_J == null)
                cb_entropyAccumulator_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_EntropyAccumulator_close_J);
            return cb_entropyAccumulator_close_J;
        }

        /// <summary>
        /// Forwards the long to the managed override; nothing is returned.
        /// </summary>
        static void n_EntropyAccumulator_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EntropyAccumulator_close(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning void; like setupDefaults, it needs no cleanup.
        /// </summary>
        [Register("entropyAccumulator_close", "(J)V", "GetEntropyAccumulator_close_JHandler")]
        public unsafe virtual void EntropyAccumulator_close(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("entropyAccumulator_close.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the gather callback delegate; its shape takes a long and an int and returns an
        /// object handle.
        /// </summary>
        static Delegate GetEntropyAccumulator_gather_JIHandler()
        {
            if (cb_entropyAccumulator_gather_JI == null)
                cb_entropyAccumulator_gather_JI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJI_L)n_EntropyAccumulator_gather_JI);
            return cb_entropyAccumulator_gather_JI;
        }

        /// <summary>
        /// Java enters here for a managed override of entropyAccumulator_gather and gets back a new
        /// Java array copied from the override's result.
        /// </summary>
        static IntPtr n_EntropyAccumulator_gather_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.EntropyAccumulator_gather(p0, p1));
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, int, returning byte[].
        /// </summary>
        [Register("entropyAccumulator_gather", "(JI)[B", "GetEntropyAccumulator_gather_JIHandler")]
        public unsafe virtual byte[] EntropyAccumulator_gather(long p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The Java array's local reference is passed to GetArray with TransferLocalRef, which
            // copies it into a managed byte[] and releases the reference in the same expression.
            return (byte[])JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("entropyAccumulator_gather.(JI)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the isStrong callback delegate; its shape takes a long and returns a boolean.
        /// </summary>
        static Delegate GetEntropyAccumulator_isStrong_JHandler()
        {
            if (cb_entropyAccumulator_isStrong_J == null)
                cb_entropyAccumulator_isStrong_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_Z)n_EntropyAccumulator_isStrong_J);
            return cb_entropyAccumulator_isStrong_J;
        }

        /// <summary>
        /// Returns the override's boolean to Java unchanged.
        /// </summary>
        static bool n_EntropyAccumulator_isStrong_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EntropyAccumulator_isStrong(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning boolean.
        /// </summary>
        [Register("entropyAccumulator_isStrong", "(J)Z", "GetEntropyAccumulator_isStrong_JHandler")]
        public unsafe virtual bool EntropyAccumulator_isStrong(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("entropyAccumulator_isStrong.(J)Z", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback delegate for the no-argument entropyAccumulator_new.
        /// </summary>
        static Delegate GetEntropyAccumulator_newHandler()
        {
            if (cb_entropyAccumulator_new == null)
                cb_entropyAccumulator_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_EntropyAccumulator_new);
            return cb_entropyAccumulator_new;
        }

        /// <summary>
        /// Only the this pointer is resolved, since the Java method takes no arguments; the
        /// override's long goes straight back to Java.
        /// </summary>
        static long n_EntropyAccumulator_new(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EntropyAccumulator_new();
        }
#pragma warning restore 0169


        /// <summary>
        /// Signature: no arguments, returning long; the long it yields has the same type as the
        /// first argument of the other entropyAccumulator_ methods.
        /// </summary>
        [Register("entropyAccumulator_new", "()J", "GetEntropyAccumulator_newHandler")]
        public unsafe virtual long EntropyAccumulator_new()
        {
            // With no arguments, null is passed in place of an argument array.
            return _members.InstanceMethods.InvokeVirtualInt64Method("entropyAccumulator_new.()J", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the entropy accumulator's setupDefaults callback delegate.
        /// </summary>
        static Delegate GetEntropyAccumulator_setupDefaults_JHandler()
        {
            if (cb_entropyAccumulator_setupDefaults_J == null)
                cb_entropyAccumulator_setupDefaults_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_EntropyAccumulator_setupDefaults_J);
            return cb_entropyAccumulator_setupDefaults_J;
        }

        /// <summary>
        /// Forwards the long unchanged to the managed override.
        /// </summary>
        static void n_EntropyAccumulator_setupDefaults_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EntropyAccumulator_setupDefaults(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning void.
        /// </summary>
        [Register("entropyAccumulator_setupDefaults", "(J)V", "GetEntropyAccumulator_setupDefaults_JHandler")]
        public unsafe virtual void EntropyAccumulator_setupDefaults(long p0)
        {
            // A single long slot is enough; nothing needs keeping alive afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("entropyAccumulator_setupDefaults.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the close callback delegate for the fakeRandom_ methods.
        /// </summary>
        static Delegate GetFakeRandom_close_JHandler()
        {
            if (cb_fakeRandom_close_J == null)
                cb_fakeRandom_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_FakeRandom_close_J);
            return cb_fakeRandom_close_J;
        }

        /// <summary>
        /// Forwards the long to the managed override of fakeRandom_close.
        /// </summary>
        static void n_FakeRandom_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FakeRandom_close(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning void.
        /// </summary>
        [Register("fakeRandom_close", "(J)V", "GetFakeRandom_close_JHandler")]
        public unsafe virtual void FakeRandom_close(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("fakeRandom_close.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the fakeRandom_gather callback delegate, with the same long-and-int,
        /// object-returning shape as entropyAccumulator_gather.
        /// </summary>
        static Delegate GetFakeRandom_gather_JIHandler()
        {
            if (cb_fakeRandom_gather_JI == null)
                cb_fakeRandom_gather_JI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJI_L)n_FakeRandom_gather_JI);
            return cb_fakeRandom_gather_JI;
        }

        /// <summary>
        /// Copies the override's managed bytes into a new Java array and returns its handle to
        /// Java.
        /// </summary>
        static IntPtr n_FakeRandom_gather_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.FakeRandom_gather(p0, p1));
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: long, int, returning byte[].
        /// </summary>
        [Register("fakeRandom_gather", "(JI)[B", "GetFakeRandom_gather_JIHandler")]
        public unsafe virtual byte[] FakeRandom_gather(long p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // As in entropyAccumulator_gather, the returned local reference is consumed by
            // GetArray and the caller receives a managed copy.
            return (byte[])JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("fakeRandom_gather.(JI)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }
#pragma warning disable 0169
        /// <summary>
        /// Caches the fakeRandom_isStrong callback delegate.
        /// </summary>
        static Delegate GetFakeRandom_isStrong_JHandler()
        {
            if (cb_fakeRandom_isStrong_J == null)
                cb_fakeRandom_isStrong_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_Z)n_FakeRandom_isStrong_J);
            return cb_fakeRandom_isStrong_J;
        }

        /// <summary>
        /// Returns the override's boolean to Java unchanged.
        /// </summary>
        static bool n_FakeRandom_isStrong_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FakeRandom_isStrong(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature: one long, returning boolean.
        /// </summary>
        [Register("fakeRandom_isStrong", "(J)Z", "GetFakeRandom_isStrong_JHandler")]
        public unsafe virtual bool FakeRandom_isStrong(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("fakeRandom_isStrong.(J)Z", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the fakeRandom_new callback delegate, with a no-argument shape that returns a
        /// long, matching entropyAccumulator_new.
        /// </summary>
        static Delegate GetFakeRandom_newHandler()
        {
            if (cb_fakeRandom_new == null)
                cb_fakeRandom_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_FakeRandom_new);
            return cb_fakeRandom_new;
        }
#pragma warning restore 0169
    }
}
