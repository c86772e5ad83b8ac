/*
 * Lets .NET code call the ed25519_ methods of a Java class, and lets Java call managed overrides
 * of them. Each Java method is bound by three members. A public virtual wrapper packs the
 * arguments into a JniArgumentValue array and invokes the Java method by name and JNI signature
 * through _members. A static n_ callback turns the raw JNI handles Java passes into managed
 * objects and calls that wrapper. A static Get...Handler builds and caches the delegate for the
 * callback. The Register attribute on each wrapper ties the Java name, the signature and the
 * handler name together, so the three must stay in step, and every method except Ed25519_new takes
 * a leading long that is passed through unchanged.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw = true)]
    public partial class FoundationJNI : global::Java.Lang.Object
    {
    #region Methods		
        /// <summary>
        /// Callback Java runs for ed25519_encrypt on a managed peer: it unwraps the receiver, the
        /// key and the byte array, calls the managed virtual method and hands a new Java array back
        /// as the result.
        /// </summary>
        static IntPtr n_Ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            // DoNotTransfer is used because these JNI references belong to the Java call frame, so
            // the managed wrappers must not release them.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java bytes into a fresh managed array, so the override works on
            // this copy and not on Java's array.
            var p2 = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // NewArray builds a new Java byte[] from the managed result, and that array becomes
            // the callback's return value.
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Ed25519_encrypt(p0, p1, p2));
            // This copies the managed array back, so any change the override made to the input
            // bytes shows up in the caller's Java array; it is skipped when Java passed null.
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_p2);
            return __ret;
        }

        /// <summary>
        /// The name, JNI signature and connector must match the Java method, which takes (long,
        /// PublicKey, byte[]) and returns byte[]; the connector names the static method that
        /// supplies the callback delegate.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEd25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
        public unsafe virtual byte[] Ed25519_encrypt(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, byte[] p2)
        {
            // This must equal the name plus the signature from the Register attribute, because the
            // Java method is resolved from this string when it is invoked.
            const string __id = "ed25519_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B";
            // This Java-side copy of p2 is made before the try so that the finally block can copy
            // it back and free it whatever happens in the call.
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                // The three slots follow the order of the JNI signature: the long, the key
                // reference and the array reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // A null key is sent as a null reference; otherwise the peer's raw Java handle is
                // passed, which is why the finally block keeps p1 alive.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                // The call is virtual, so if the Java object is a subclass that overrides the
                // method, the override runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef means the returned local reference is taken over and released
                // while its bytes are copied into a managed array.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // The guard matches the one in the callback: with a null p2 there is no managed
                // array to copy back into.
                if (p2 != null)
                {
                    // This writes any bytes Java changed back into the caller's array; the
                    // reference is dropped on the next line so that repeated calls do not fill the
                    // JNI local reference table.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
                }
                // These keep the managed peers reachable until the Java call returns, because
                // __args held only their raw handles and the GC does not track those.
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p2);
            }
        }
    
        /// <summary>
        /// The callback delegate is created on first request and stored in the cb_ field, and later
        /// requests reuse that instance.
        /// </summary>
        static Delegate GetEd25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps the n_ method for calls coming from Java;
            // _JniMarshal_PPJLI_I matches its parameters (two pointers, a long, a reference and an
            // int) and its int return.
            if (cb_ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
                cb_ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_I(n_Ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I));
            return cb_ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        }

        /// <summary>
        /// The long and the int arrive as plain values, so only the receiver and the key need
        /// unwrapping, and the int result goes back to Java directly.
        /// </summary>
        static int n_Ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_encryptedLen(p0, p1, p2);
        }

        /// <summary>
        /// The signature is (long, PublicKey, int) and the result is an int.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEd25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
        public unsafe virtual int Ed25519_encryptedLen(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
        {
            const string __id = "ed25519_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I";
            try
            {
                // The third slot is a plain int, so unlike Ed25519_encrypt no Java array is
                // created or copied back.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                // InvokeVirtualInt32Method returns the Java int directly, with no reference to
                // release.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                // Only p1 carries a handle that has to stay valid for the whole call.
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// This uses the same lazy caching as the other handlers; _JniMarshal_PPJL_L fits a
        /// callback that takes a long and one reference and returns a reference.
        /// </summary>
        static Delegate GetEd25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// The callback unwraps the PrivateKey argument, runs the managed export and turns the
        /// RawPrivateKey result into a JNI reference for Java.
        /// </summary>
        static IntPtr n_Ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle creates a new local reference for the returned object; the JVM
            // releases it when the native call returns.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_exportPrivateKey(p0, p1));
        }

        /// <summary>
        /// It takes an IPrivateKey and returns a RawPrivateKey, which is the type
        /// Ed25519_importPrivateKey accepts.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetEd25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPrivateKey Ed25519_exportPrivateKey(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
        {
            const string __id = "ed25519_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The Java result comes back as a local object reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetObject wraps that reference in a RawPrivateKey peer and takes over ownership
                // of the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// This is the cached delegate for the public-key export callback, using the same
        /// long-and-reference-in, reference-out delegate type as the private-key export.
        /// </summary>
        static Delegate GetEd25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_));
            return cb_ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// The callback unwraps the PublicKey argument and returns the managed RawPublicKey result
        /// to Java as a new local reference.
        /// </summary>
        static IntPtr n_Ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_exportPublicKey(p0, p1));
        }

        /// <summary>
        /// It returns a RawPublicKey, which is the input type of Ed25519_importPublicKey.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetEd25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPublicKey Ed25519_exportPublicKey(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
        {
            const string __id = "ed25519_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The Java result is wrapped in a RawPublicKey peer, and ownership of the local
                // reference moves to that peer.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// This is the cached delegate for the ephemeral-key callback, which takes a long and an
        /// IKey reference and returns a reference.
        /// </summary>
        static Delegate GetEd25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler()
        {
            if (cb_ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
                cb_ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_));
            return cb_ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// The callback accepts a reference of the general Key type and returns a PrivateKey
        /// reference to Java.
        /// </summary>
        static IntPtr n_Ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_generateEphemeralKey(p0, p1));
        }

        /// <summary>
        /// It takes an IKey rather than a specific public or private key type, and its result is
        /// typed as IPrivateKey, the same type Ed25519_generateKey returns.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEd25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ed25519_generateEphemeralKey(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
        {
            const string __id = "ed25519_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetObject resolves the returned reference to a managed object that implements
                // IPrivateKey, taking over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// _JniMarshal_PPJ_L fits a callback that takes a long and returns a reference.
        /// </summary>
        static Delegate GetEd25519_generateKey_JHandler()
        {
            if (cb_ed25519_generateKey_J == null)
                cb_ed25519_generateKey_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_Ed25519_generateKey_J));
            return cb_ed25519_generateKey_J;
        }

        /// <summary>
        /// Only the receiver needs unwrapping here, because the single argument is a long.
        /// </summary>
        static IntPtr n_Ed25519_generateKey_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_generateKey(p0));
        }

        /// <summary>
        /// This method takes only the long argument.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_generateKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEd25519_generateKey_JHandler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ed25519_generateKey(global::System.Int64 p0)
        {
            const string __id = "ed25519_generateKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";
            // There is no try/finally because no managed object's handle is passed, so nothing
            // needs to be kept alive or released afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // The returned local reference is handed to the IPrivateKey wrapper, which takes
            // ownership of it.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    
        /// <summary>
        /// This is the cached delegate for the private-key import callback, using the
        /// long-and-reference-in, reference-out delegate type.
        /// </summary>
        static Delegate GetEd25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler()
        {
            if (cb_ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_));
            return cb_ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// The argument is unwrapped as the concrete RawPrivateKey class rather than as an
        /// interface.
        /// </summary>
        static IntPtr n_Ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_importPrivateKey(p0, p1));
        }

        /// <summary>
        /// This is the reverse of Ed25519_exportPrivateKey: a RawPrivateKey goes in and an
        /// IPrivateKey comes out.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEd25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ed25519_importPrivateKey(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
        {
            const string __id = "ed25519_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // A null RawPrivateKey is passed to Java as a null reference.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // p1's peer is kept alive because only its raw handle went to Java.
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// This is the cached delegate for the public-key import callback.
        /// </summary>
        static Delegate GetEd25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler()
        {
            if (cb_ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_));
            return cb_ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// The callback unwraps the RawPublicKey argument and returns the managed IPublicKey result
        /// as a new local reference.
        /// </summary>
        static IntPtr n_Ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_importPublicKey(p0, p1));
        }

        /// <summary>
        /// This is the reverse of Ed25519_exportPublicKey: a RawPublicKey goes in and an IPublicKey
        /// comes out.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetEd25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey Ed25519_importPublicKey(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
        {
            const string __id = "ed25519_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetObject resolves the returned reference to a managed object that implements
                // IPublicKey.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// _JniMarshal_PPJLL_L fits a callback that takes a long and two references and returns a
        /// reference.
        /// </summary>
        static Delegate GetEd25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler()
        {
            if (cb_ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_Ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// The argument order differs from Ed25519_encrypt: the byte array comes second and the key
        /// third, following the signature.
        /// </summary>
        static IntPtr n_Ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This is a managed copy of Java's bytes; the override reads and may change this copy.
            var p1 = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p2, JniHandleOwnership.DoNotTransfer);
            // The managed result is copied into a new Java byte[], which is returned to the
            // caller.
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Ed25519_kemDecapsulate(p0, p1, p2));
            // Changes the override made to the input are copied back into Java's array.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p1, native_p1);
            return __ret;
        }

        /// <summary>
        /// The signature is (long, byte[], PrivateKey) and the result is byte[]; the input bytes
        /// are the first reference parameter here, not the last.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_kemDecapsulate", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetEd25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public unsafe virtual byte[] Ed25519_kemDecapsulate(global::System.Int64 p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
        {
            const string __id = "ed25519_kemDecapsulate.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B";
            // This Java copy of p1 is built before the try so that the finally block can always
            // reach it.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // The slot order mirrors the signature, so the array handle goes before the key
                // handle.
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned Java array is copied into a managed byte[], and its local reference
                // is taken over and released.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // The copy-back and the release only apply when a managed array was supplied.
                if (p1 != null)
                {
                    // This brings any bytes Java changed back into the caller's array before the
                    // local reference is deleted.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
                }
                // Both peers stay reachable until Java has finished with the raw handles.
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p2);
            }
        }
    
        /// <summary>
        /// This is the cached delegate for the encapsulation callback, which takes a long and a
        /// PublicKey reference and returns a reference.
        /// </summary>
        static Delegate GetEd25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_L(n_Ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_));
            return cb_ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// The managed KemKemEncapsulateResult is returned to Java as a new local reference.
        /// </summary>
        static IntPtr n_Ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Ed25519_kemEncapsulate(p0, p1));
        }

        /// <summary>
        /// This returns a KemKemEncapsulateResult object rather than a byte array.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_kemEncapsulate", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetEd25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult Ed25519_kemEncapsulate(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
        {
            const string __id = "ed25519_kemEncapsulate.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetObject wraps the returned reference in a KemKemEncapsulateResult peer and
                // takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// _JniMarshal_PPJL_I fits a callback that takes a long and one reference and returns an
        /// int.
        /// </summary>
        static Delegate GetEd25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler()
        {
            if (cb_ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_I(n_Ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_));
            return cb_ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Only the receiver and the key need unwrapping; the int result goes straight back to
        /// Java.
        /// </summary>
        static int n_Ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_kemEncapsulatedKeyLen(p0, p1);
        }

        /// <summary>
        /// It takes a PublicKey, like Ed25519_kemEncapsulate, and returns an int.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_kemEncapsulatedKeyLen", "(JLcom/galvivo/crypto/foundation/PublicKey;)I", "GetEd25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
        public unsafe virtual int Ed25519_kemEncapsulatedKeyLen(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
        {
            const string __id = "ed25519_kemEncapsulatedKeyLen.(JLcom/galvivo/crypto/foundation/PublicKey;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The int comes back as a plain value, with no reference to release.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// This is the cached delegate for the shared-key length callback, with the same
        /// long-and-reference-in, int-out shape.
        /// </summary>
        static Delegate GetEd25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler()
        {
            if (cb_ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
                cb_ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_I(n_Ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_));
            return cb_ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// The callback unwraps the argument as the general IKey type.
        /// </summary>
        static int n_Ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_kemSharedKeyLen(p0, p1);
        }

        /// <summary>
        /// It takes an IKey rather than a public or private key type and returns an int.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_kemSharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetEd25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
        public unsafe virtual int Ed25519_kemSharedKeyLen(global::System.Int64 p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
        {
            const string __id = "ed25519_kemSharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // The int result is returned directly.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p1);
            }
        }
    
        /// <summary>
        /// _JniMarshal_PP_J fits a callback with only the environment and receiver pointers that
        /// returns a long.
        /// </summary>
        static Delegate GetEd25519_newHandler()
        {
            if (cb_ed25519_new == null)
                cb_ed25519_new = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_Ed25519_new));
            return cb_ed25519_new;
        }

        /// <summary>
        /// The managed method's long is returned straight to Java.
        /// </summary>
        static long n_Ed25519_new(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Ed25519_new();
        }

        /// <summary>
        /// The signature is ()J: there are no arguments and the result is a long.
        /// </summary>
        [global::Android.Runtime.Register("ed25519_new", "()J", "GetEd25519_newHandler")]
        public unsafe virtual long Ed25519_new()
        {
            const string __id = "ed25519_new.()J";
            // Null is passed for the argument array because the Java method takes none, and the
            // long comes back as a plain value, so no reference handling is needed.
            return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
        }
    
    #endregion
    #pragma warning restore 0169
    }
}
