/*
 * Exposes the Java class FoundationJNI's ecc_ and ecies_ methods to .NET as a partial class over
 * Java.Lang.Object. Each Java method gets three members that work together. A public virtual
 * method packs managed arguments into a JNI argument buffer and calls the Java method by name and
 * descriptor through _members.InstanceMethods. A static n_ callback lets Java call back into a
 * managed override by turning JNI handles into managed objects. A static Get...Handler, named in
 * the Register attribute, hands the runtime that callback as a delegate cached in a static cb_
 * field. Byte arrays are copied across the boundary and copied back after each call, and the
 * leading long argument is passed through without being read here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// <para>Natural bindings to the Foundation library.</para>
    /// </summary>
    /// <since version="2.2.0" />
    /// <java-name>
    /// com/galvivo/crypto/foundation/FoundationJNI
    /// </java-name>
    public partial class FoundationJNI : global::Java.Lang.Object
    {

#pragma warning disable 0169
        /// <summary>
        /// Supplies the runtime with the delegate for Java's ecc_sharedKeyLen. The Register
        /// attribute on Ecc_sharedKeyLen names this method as a string, so renaming it breaks
        /// registration without a compile error.
        /// </summary>
        static Delegate GetEcc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler()
        {
            // The delegate is built on first request and then cached, so later lookups reuse it.
            // The cast to _JniMarshal_PPJL_I compiles only if the callback's parameter list and
            // return type match that delegate type exactly.
            if (cb_ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
                cb_ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_I)n_Ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_);
            // Every later call returns the cached instance rather than wrapping the callback
            // again.
            return cb_ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// Java calls this when ecc_sharedKeyLen runs on an object whose managed peer overrides
        /// Ecc_sharedKeyLen. jnienv and native__this are JNI pointers, p0 arrives as a plain long
        /// and native_p1 as a JNI reference.
        /// </summary>
        static int n_Ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            // Finds or creates the managed peer for the Java receiver. DoNotTransfer leaves the
            // reference owned by the Java caller, because JNI releases a native call's local
            // references when it returns. The null-forgiving operator assumes a receiver is always
            // present.
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java reference gives a null p1, which the virtual method accepts because its
            // parameter is nullable.
            global::Com.Galvivo.Crypto.Foundation.IKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The call goes through __this, so it reaches the most derived managed override; that
            // is how a .NET subclass replaces the Java behaviour.
            int __ret = __this.Ecc_sharedKeyLen(p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_sharedKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Key']]"
        [Register("ecc_sharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetEcc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
        public virtual unsafe int Ecc_sharedKeyLen(long p0, global::Com.Galvivo.Crypto.Foundation.IKey? p1)
        {
            // Packs the long and the key into a JNI argument buffer, calls Java's ecc_sharedKeyLen
            // on this object and returns its int unchanged. The try exists so that the finally
            // keeps p1 reachable even when the Java call throws.
            try
            {
                // This stack buffer has one slot for each of the descriptor's two parameters. It
                // lives only for this call, so the pointer must not be kept beyond it.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // The long is stored by value and matches the J in the descriptor.
                __args[0] = new JniArgumentValue(p0);
                // A null p1 becomes a null Java reference. Otherwise the handle of the key's peer
                // is passed, so p1 must derive from Java.Lang.Object or this cast throws
                // InvalidCastException.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method("ecc_sharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I", this, __args);
            }
            finally
            {
                // Only the raw handle went into the buffer. Without this line the collector could
                // finalize p1 and release its Java reference while Java is still using it.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the handler for ecc_signHash the same way. Its delegate type takes a
        /// long and three references and returns a reference, the signature byte array.
        /// </summary>
        static Delegate GetEcc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler()
        {
            // Cached after the first build, like the other handlers.
            if (cb_ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
                cb_ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLLL_L)n_Ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
            return cb_ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for ecc_signHash. Besides turning the key and AlgId into managed
        /// peers, it copies the Java byte array into a managed one before the override runs.
        /// </summary>
        static IntPtr n_Ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            // The receiver is resolved first, so the override runs on the correct managed
            // instance.
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The key and AlgId references are borrowed with DoNotTransfer; a null reference gives
            // a null argument.
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.AlgId? p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId>(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray makes a separate managed byte[] copy of the Java array. Changes the
            // override makes to it do not reach Java until the copy-back below.
            byte[]? p3 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The override's byte[] result is copied into a new Java array, and that array's
            // reference is returned to the Java caller instead of being deleted here.
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Ecc_signHash(p0, p1, p2, p3!));
            // Writes the managed copy back into the caller's Java array, so any in-place change
            // the override made to the input bytes is visible in Java. This is skipped when Java
            // passed null.
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p3, native_p3);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_signHash' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]']]"
        [Register("ecc_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetEcc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
        public virtual unsafe byte[] Ecc_signHash(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2, byte[] p3)
        {
            // Copies p3 into a new Java byte array before the try. The Java method only ever sees
            // this copy, never the managed array itself.
            var native_p3 = global::Android.Runtime.JNIEnv.NewArray(p3);
            try
            {
                // Four slots, in the order the descriptor lists them: the long, the private key,
                // the AlgId and the Java array.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(p0);
                // Null keys become null references, as in the other wrappers.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // AlgId is a class rather than an interface, but its handle is taken through the
                // same Java.Lang.Object cast.
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                // The reference to the temporary Java copy is passed, not the managed array.
                __args[3] = new JniArgumentValue(native_p3);
                // InvokeVirtualObjectMethod returns a JNI reference to the byte array the Java
                // method produced.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("ecc_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", this, __args);
                // TransferLocalRef gives GetArray ownership of that reference. GetArray copies the
                // elements into a managed byte[] and releases the reference, so it needs no
                // cleanup afterwards.
                return (byte[]?)global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Runs whether or not the Java call throws. When p3 was non-null, the Java copy is
                // first read back into p3 so the caller sees any change Java made, and then its
                // local reference is deleted. JNI local references are limited, so keeping one per
                // call could run out inside a long native frame.
                if (p3 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p3);
                }
                // Keeps the key, AlgId and array reachable until the call and the copy-back have
                // finished.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecc_signatureLen. It reuses _JniMarshal_PPJL_I from ecc_sharedKeyLen, since
        /// both Java methods take a long and one reference and return an int.
        /// </summary>
        static Delegate GetEcc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            // Built lazily and cached in its own field.
            if (cb_ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_I)n_Ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Works like the ecc_sharedKeyLen callback, but resolves the reference as IPrivateKey
        /// instead of IKey.
        /// </summary>
        static int n_Ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null reference from Java becomes a null private key.
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The override's int goes straight back to Java; nothing here checks its range.
            int __ret = __this.Ecc_signatureLen(p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_signatureLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
        [Register("ecc_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetEcc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe int Ecc_signatureLen(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
        {
            // Returns whatever int Java's ecc_signatureLen produces for the given long and private
            // key. Only the key needs the keep-alive in the finally.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // Same null-to-null-reference conversion as for the other key parameters.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The descriptor names the private-key class, so passing a key whose Java object
                // isn't an instance of that class fails in the JNI call rather than here.
                return _members.InstanceMethods.InvokeVirtualInt32Method("ecc_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I", this, __args);
            }
            finally
            {
                // Keeps the key's peer alive until Java returns.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecc_verifyHash. Its delegate type takes a long and four references and
        /// returns a JNI boolean.
        /// </summary>
        static Delegate GetEcc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler()
        {
            // Cached after the first build.
            if (cb_ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
                cb_ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLLLL_Z)n_Ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
            return cb_ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        }

        /// <summary>
        /// Java-to-managed path for ecc_verifyHash. Two byte arrays are copied in before the
        /// override runs and copied back after it returns.
        /// </summary>
        static bool n_Ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Key and AlgId are borrowed with DoNotTransfer, and null references give null
            // arguments.
            global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.AlgId? p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId>(native_p2, JniHandleOwnership.DoNotTransfer);
            // Each Java array gets its own managed copy, p3 then p4, in the same order as the two
            // [B entries in the descriptor.
            byte[]? p3 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            byte[]? p4 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p4, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The null-forgiving operators only silence nullability warnings; a null Java array
            // still reaches the override as null.
            bool __ret = __this.Ecc_verifyHash(p0, p1, p2, p3!, p4!);
            // Each array is copied back on its own, so a null first array doesn't stop the second
            // from being written back.
            if (p3 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p3, native_p3);
            if (p4 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p4, native_p4);
            // This bool becomes the JNI boolean the Java caller receives.
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_verifyHash' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
        [Register("ecc_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetEcc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
        public virtual unsafe bool Ecc_verifyHash(long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2, byte[] p3, byte[] p4)
        {
            // Both managed arrays are copied into new Java arrays before the call; Java works only
            // on these copies.
            var native_p3 = global::Android.Runtime.JNIEnv.NewArray(p3);
            var native_p4 = global::Android.Runtime.JNIEnv.NewArray(p4);
            try
            {
                // Five slots in descriptor order: the long, the public key, the AlgId and then the
                // two arrays.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // A null AlgId becomes a null reference.
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                // The two array slots hold the temporary Java copies, kept in the same order as p3
                // and p4.
                __args[3] = new JniArgumentValue(native_p3);
                __args[4] = new JniArgumentValue(native_p4);
                // The Z at the end of the descriptor is the JNI boolean result, which
                // InvokeVirtualBooleanMethod turns into a bool.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("ecc_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", this, __args);
            }
            finally
            {
                // Same read-back-then-delete as in Ecc_signHash, done separately for each array so
                // a null one is skipped without affecting the other.
                if (p3 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p3);
                }
                // The second array's copy-back and release depend only on p4.
                if (p4 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p4, p4);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p4);
                }
                // All four object arguments stay reachable until the call and both copy-backs are
                // done.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
                GC.KeepAlive(p4);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_close. Its delegate takes only the long and returns nothing, matching
        /// the (J)V descriptor.
        /// </summary>
        static Delegate GetEcies_close_JHandler()
        {
            // Cached after the first build.
            if (cb_ecies_close_J == null)
                cb_ecies_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_Ecies_close_J);
            return cb_ecies_close_J;
        }

        /// <summary>
        /// Apart from the receiver, no references arrive, so only the peer lookup is needed before
        /// the long is forwarded.
        /// </summary>
        static void n_Ecies_close_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the long unchanged to the most derived override.
            __this.Ecies_close(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_close' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("ecies_close", "(J)V", "GetEcies_close_JHandler")]
        public virtual unsafe void Ecies_close(long p0)
        {
            // There is no try/finally here, unlike the methods that take objects: a long needs
            // neither a keep-alive nor cleanup.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // What Java does with the long is not visible in this code; the value is passed
            // through unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod("ecies_close.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_decrypt. It takes references to a key and a byte array and returns a
        /// reference to a byte array.
        /// </summary>
        static Delegate GetEcies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler()
        {
            // Cached after the first build.
            if (cb_ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
                cb_ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLL_L)n_Ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
            return cb_ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for ecies_decrypt. As with ecc_signHash, the input bytes are copied
        /// into a managed array and the override's result into a new Java array.
        /// </summary>
        static IntPtr n_Ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null key reference becomes a null private key.
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // A managed copy of the Java input array; it stays null when Java passed null.
            byte[]? p2 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The result array is created before the input is copied back. Its local reference
            // goes back to Java instead of being deleted here.
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Ecies_decrypt(p0, p1, p2!));
            // Writes the override's changes to the input copy back into the caller's Java array.
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_p2);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_decrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]']]"
        [Register("ecies_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetEcies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
        public virtual unsafe byte[] Ecies_decrypt(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, byte[] p2)
        {
            // Copies p2 into a Java array. The Java method's changes to it come back through the
            // finally block.
            var native_p2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                // Three slots: the long, the private key and the Java copy of the input.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                // The returned reference points to the Java byte array of decrypted output.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("ecies_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", this, __args);
                // TransferLocalRef lets GetArray copy the result and release its local reference
                // in a single step.
                return (byte[]?)global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // The input copy is read back into p2 and then freed, but only when p2 was
                // non-null.
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
                }
                // The key and the input array stay reachable until the copy-back is done.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_decryptedLen. Its delegate takes a long, one reference and an int, and
        /// returns an int.
        /// </summary>
        static Delegate GetEcies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler()
        {
            // Cached after the first build.
            if (cb_ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
                cb_ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLI_I)n_Ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I);
            return cb_ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        }

        /// <summary>
        /// The int p2 arrives as a plain value and needs no conversion, unlike the key reference.
        /// </summary>
        static int n_Ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null key reference becomes a null private key.
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The override's int result goes back to Java as is.
            int __ret = __this.Ecies_decryptedLen(p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_decryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int']]"
        [Register("ecies_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetEcies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
        public virtual unsafe int Ecies_decryptedLen(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
        {
            // Passes the long, the private key and an int to Java's ecies_decryptedLen and returns
            // its int result unchanged. Only the key needs the keep-alive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                // The int this returns is what the Java method computes; it isn't adjusted here.
                return _members.InstanceMethods.InvokeVirtualInt32Method("ecies_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", this, __args);
            }
            finally
            {
                // Keeps the key's peer alive until the call returns.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_encrypt. It uses the same delegate type as ecies_decrypt, because the
        /// two differ only in which key interface the reference is resolved to.
        /// </summary>
        static Delegate GetEcies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler()
        {
            // Cached after the first build.
            if (cb_ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
                cb_ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLL_L)n_Ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB);
            return cb_ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for ecies_encrypt. The input bytes are copied into a managed array,
        /// and the override's output is copied into a new Java array.
        /// </summary>
        static IntPtr n_Ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The reference is resolved as IPublicKey.
            global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            byte[]? p2 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // Turns the override's byte[] result into a Java array whose reference is returned to
            // the caller.
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Ecies_encrypt(p0, p1, p2!));
            // Writes the override's changes to the input back into the caller's Java array.
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_p2);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_encrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='byte[]']]"
        [Register("ecies_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEcies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
        public virtual unsafe byte[] Ecies_encrypt(long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, byte[] p2)
        {
            // Java's ecies_encrypt receives this Java copy of p2, not the managed array.
            var native_p2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                // Three slots: the long, the public key and the Java copy of the plaintext bytes.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                // Returns a reference to the Java array of encrypted output.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("ecies_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", this, __args);
                // The output is copied into a managed byte[] and its local reference released.
                return (byte[]?)global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Reads the Java copy back into p2 and deletes its reference when p2 was non-null.
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
                }
                // Keeps the public key and the input array alive until cleanup has finished.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_encryptedLen. Its delegate shape is the same as ecies_decryptedLen: a
        /// long, one reference and an int in, an int out.
        /// </summary>
        static Delegate GetEcies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler()
        {
            // Cached after the first build.
            if (cb_ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
                cb_ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLI_I)n_Ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I);
            return cb_ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        }

        /// <summary>
        /// Resolves the reference as IPublicKey and passes the int through unchanged.
        /// </summary>
        static int n_Ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The override's int goes back to Java as is.
            int __ret = __this.Ecies_encryptedLen(p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_encryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int']]"
        [Register("ecies_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEcies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
        public virtual unsafe int Ecies_encryptedLen(long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, int p2)
        {
            // Passes the long, the public key and an int to Java's ecies_encryptedLen and returns
            // its int result unchanged.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                // The int this returns comes from the Java method and isn't adjusted here.
                return _members.InstanceMethods.InvokeVirtualInt32Method("ecies_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
            }
            finally
            {
                // Keeps the public key alive for the length of the call.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_new, the only method in this file with no arguments besides the
        /// receiver. Its delegate returns a long.
        /// </summary>
        static Delegate GetEcies_newHandler()
        {
            // Cached after the first build.
            if (cb_ecies_new == null)
                cb_ecies_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_Ecies_new);
            return cb_ecies_new;
        }

        /// <summary>
        /// Only the receiver needs resolving before the override runs.
        /// </summary>
        static long n_Ecies_new(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The override's long goes back to Java unchanged.
            long __ret = __this.Ecies_new();
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_new' and count(parameter)=0]"
        [Register("ecies_new", "()J", "GetEcies_newHandler")]
        public virtual unsafe long Ecies_new()
        {
            // With no arguments, null is passed in place of an argument buffer. The long the Java
            // method returns comes back unchanged, and it has the same type the other ecies
            // methods take as their first argument.
            return _members.InstanceMethods.InvokeVirtualInt64Method("ecies_new.()J", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_releaseKeyAlg. Like ecies_close, it takes only a long and returns
        /// nothing.
        /// </summary>
        static Delegate GetEcies_releaseKeyAlg_JHandler()
        {
            // Cached after the first build.
            if (cb_ecies_releaseKeyAlg_J == null)
                cb_ecies_releaseKeyAlg_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_Ecies_releaseKeyAlg_J);
            return cb_ecies_releaseKeyAlg_J;
        }

        /// <summary>
        /// Resolves the receiver and forwards the long to the override.
        /// </summary>
        static void n_Ecies_releaseKeyAlg_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Ecies_releaseKeyAlg(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_releaseKeyAlg' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("ecies_releaseKeyAlg", "(J)V", "GetEcies_releaseKeyAlg_JHandler")]
        public virtual unsafe void Ecies_releaseKeyAlg(long p0)
        {
            // A single slot holds the long; there is nothing to keep alive or release afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Calls Java's ecies_releaseKeyAlg with the long unchanged; any effect happens on the
            // Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod("ecies_releaseKeyAlg.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_setCipher. Its delegate takes a long and one reference and returns
        /// nothing.
        /// </summary>
        static Delegate GetEcies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler()
        {
            // Cached after the first build.
            if (cb_ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_ == null)
                cb_ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V)n_Ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_);
            return cb_ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_;
        }

        /// <summary>
        /// Java-to-managed path for ecies_setCipher.
        /// </summary>
        static void n_Ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The reference is resolved as ICipher; a null one becomes a null cipher.
            global::Com.Galvivo.Crypto.Foundation.ICipher? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Ecies_setCipher(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_setCipher' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Cipher']]"
        [Register("ecies_setCipher", "(JLcom/galvivo/crypto/foundation/Cipher;)V", "GetEcies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler")]
        public virtual unsafe void Ecies_setCipher(long p0, global::Com.Galvivo.Crypto.Foundation.ICipher? p1)
        {
            // Passes the long and the cipher's handle to Java's ecies_setCipher. Nothing is
            // returned, so any effect happens only on the Java side.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // A null cipher becomes a null reference; otherwise p1 must derive from
                // Java.Lang.Object for the cast to succeed.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("ecies_setCipher.(JLcom/galvivo/crypto/foundation/Cipher;)V", this, __args);
            }
            finally
            {
                // Keeps the cipher's peer alive until Java returns.
                GC.KeepAlive(p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for ecies_setEphemeralKey. Its delegate has the same shape as ecies_setCipher: a
        /// long and one reference, returning nothing.
        /// </summary>
        static Delegate GetEcies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            // Cached after the first build.
            if (cb_ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V)n_Ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Java-to-managed path for ecies_setEphemeralKey.
        /// </summary>
        static void n_Ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The reference is resolved as IPrivateKey; a null one becomes a null key.
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Ecies_setEphemeralKey(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecies_setEphemeralKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
        [Register("ecies_setEphemeralKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)V", "GetEcies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe void Ecies_setEphemeralKey(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
        {
            // Passes the long and the private key's handle to Java's ecies_setEphemeralKey and
            // returns nothing.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // A null key becomes a null reference, as in the other wrappers.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The descriptor expects the private-key class for the second argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod("ecies_setEphemeralKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)V", this, __args);
            }
            finally
            {
                // Keeps the key's peer alive until the Java call has returned.
                GC.KeepAlive(p1);
            }
        }

    }
}
