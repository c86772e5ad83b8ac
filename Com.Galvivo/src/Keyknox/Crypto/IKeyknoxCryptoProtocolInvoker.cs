/*
 * Wraps a Java object that implements KeyknoxCryptoProtocol so managed code can call its decrypt
 * method. It also supplies the native callback that lets Java call Decrypt on a managed
 * implementation. The constructor first checks the handle's Java type. It then keeps a global
 * reference to the object's runtime class, which Decrypt uses to look up and cache its method ID.
 * Dispose frees that global reference, and GetObject returns the managed peer for a handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Galvivo.Keyknox.Model;
using Com.Galvivo.Sdk.Crypto;

namespace Com.Galvivo.Keyknox.Crypto
{
    /// <summary>
    /// A cryptographic service to work with Keyknox.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/keyknox/crypto/KeyknoxCryptoProtocol", DoNotGenerateAcw=true)]
    internal class IKeyknoxCryptoProtocolInvoker : global::Java.Lang.Object, global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol {
        /// <summary>
        /// Global reference to the wrapped object's runtime class rather than the interface class;
        /// this instance owns it, serves it as ThresholdClass and releases it in Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class handle of the Java interface itself, used by Validate for the type check.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        public static new global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol> (handle, transfer);
        }

        /// <summary>
        /// Rejects a handle whose object is not an instance of the Java interface before the base
        /// constructor takes it; the message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.keyknox.crypto.KeyknoxCryptoProtocol"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference and zeroes the field, so a second Dispose call skips
        /// the delete, then lets the base release the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference. It is promoted to a global one so it stays
        /// valid beyond the current JNI frame, and the local one is then dropped.
        /// </summary>
        public IKeyknoxCryptoProtocolInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate for the native decrypt callback, created on first request and then reused.
        /// </summary>
        static Delegate cb_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the delegate that native registration binds to the n_Decrypt method, built
        /// through JNINativeWrapper.CreateDelegate only while the cached field is still null.
        /// </summary>
        static Delegate GetDecrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_Handler ()
        {
            if (cb_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_ == null)
                cb_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_);
            return cb_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_;
        }

        /// <summary>
        /// Entry point for calls from Java. It resolves managed objects for the receiver and
        /// arguments without taking ownership of their handles, then calls Decrypt. It returns a
        /// new local reference to the result for Java to receive.
        /// </summary>
        static IntPtr n_Decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedKeyknoxValue, IntPtr native_privateKey, IntPtr native_publicKeys)
        {
            global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue encryptedKeyknoxValue = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue> (native_encryptedKeyknoxValue, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.FromJniHandle (native_publicKeys, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle (__this.Decrypt (encryptedKeyknoxValue, privateKey, publicKeys));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for decrypt, looked up on this object's runtime class the first time Decrypt
        /// runs and reused afterward; it is kept per instance because class_ref is.
        /// </summary>
        IntPtr id_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_;
        public unsafe global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue Decrypt (global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue encryptedKeyknoxValue, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys)
        {
            if (id_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_ == IntPtr.Zero)
                id_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "decrypt", "(Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/List;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;");
            // Converts the managed list to a new local Java list reference, which, unlike the
            // other two argument handles, must be deleted after the call.
            IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
            JValue* __args = stackalloc JValue [3];
            // A null argument is passed to Java as a null reference.
            __args [0] = new JValue (encryptedKeyknoxValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedKeyknoxValue).Handle);
            __args [1] = new JValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
            __args [2] = new JValue (native_publicKeys);
            // CallObjectMethod invokes decrypt through the cached method ID, and the result's
            // local reference is transferred to the returned wrapper.
            global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
            // Releases the temporary list reference once the Java call has returned.
            JNIEnv.DeleteLocalRef (native_publicKeys);
            return __ret;
        }

        /// <summary>
        /// Peer member table keyed by the interface's Java name; it supplies java_class_ref and
        /// ThresholdType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/keyknox/crypto/KeyknoxCryptoProtocol", typeof (IKeyknoxCryptoProtocolInvoker));

    }
}
