/*
 * Lets .NET code call methods on a Java object of class com/galvivo/crypto/foundation/KeySigner
 * through the IKeySigner interface, and lets Java call back into a managed implementation. Each
 * public member looks up its JNI method ID on class_ref the first time it is used, packs its
 * arguments into a stack JValue array, calls through JNIEnv, and turns the returned handle or
 * value back into a managed result. Each static n_ method goes the other way: it receives raw JNI
 * handles, wraps them as managed objects, and calls the managed member of the same name. The
 * constructor must run before any call, because it validates the handle and pins the object's
 * class in class_ref, which every method-ID lookup uses and Dispose releases. Byte arrays are
 * copied into fresh Java arrays for each call and copied back afterwards, so changes the callee
 * makes to them reach the caller's arrays.
 */
using Android.Runtime;
using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Ties this type to the Java class name used for method lookups and instance checks.
    /// DoNotGenerateAcw asks that no Java-side wrapper class be made for it, so it is used with
    /// Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeySigner", DoNotGenerateAcw=true)]
    internal class IKeySignerInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKeySigner
    {
        /// <summary>
        /// Shared by every instance. It supplies JniPeerMembers and, through java_class_ref, the
        /// class handle that Validate checks incoming handles against.
        /// </summary>
        static global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeySigner", typeof (IKeySignerInvoker));
        /// <summary>
        /// Global reference to the runtime class of this particular Java object, which may be a
        /// subclass of KeySigner. It stays IntPtr.Zero until the constructor sets it, and it is
        /// released in Dispose; every GetMethodID call in this class resolves against it.
        /// </summary>
        global::System.IntPtr class_ref;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Returns the per-object class_ref rather than the shared KeySigner class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        static IntPtr java_class_ref {
            // Resolved through _members each time it is read. Only Validate uses it, to test
            // whether a handle's object is a KeySigner.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public static global::Com.Galvivo.Crypto.Foundation.IKeySigner GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            // Returns a managed IKeySigner for the Java handle. transfer states whether ownership
            // of the caller's JNI reference passes to the returned wrapper.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Checks the object against the KeySigner class before any wrapper exists. The message
            // names both the object's actual class and the expected one, which helps when the
            // wrong object is passed in.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.KeySigner"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The guard and the reset to zero work together, so a second Dispose call finds zero
            // and deletes nothing again. The class reference is released before base.Dispose lets
            // go of the object itself.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs before the base constructor, so a handle whose Java object is not a
        /// com.galvivo.crypto.foundation.KeySigner raises InvalidCastException and no wrapper is
        /// ever built around it.
        /// </summary>
        public IKeySignerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives back a local reference, which is only valid inside the current
            // native frame. Promoting it to a global reference keeps class_ref usable for later
            // calls. Deleting the local one straight away frees its slot in the local reference
            // table.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Caches the delegate that lets Java reach n_CanSign, so it is created on the first
        /// request only and the same instance is returned from then on.
        /// </summary>
        static Delegate cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
        /// <summary>
        /// The cast to _JniMarshal_PPL_Z fixes the native shape of the callback: the JNI env
        /// pointer, the target object, one object argument, and a boolean result.
        /// JNINativeWrapper.CreateDelegate wraps n_CanSign in a delegate of that shape.
        /// </summary>
        static Delegate GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
        {
            if (cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Runs when Java calls canSign on an object backed by managed code. DoNotTransfer is used
        /// because JNI owns these argument references for the length of the call, so the wrappers
        /// must not delete them.
        /// </summary>
        static bool n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.CanSign (p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the canSign method ID. Because class_ref can differ between
        /// objects, the ID is kept per object rather than shared. It is zero until the first call
        /// to CanSign.
        /// </summary>
        IntPtr id_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
        public unsafe bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0)
        {
            // The signature describes one PrivateKey argument and a boolean result. If it does not
            // match the Java declaration, the lookup cannot find the method and CanSign cannot
            // make the call.
            if (id_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
                id_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z");
            // Holds one slot per Java parameter. It lives only for this call, so nothing is
            // allocated on the managed heap.
            JValue* __args = stackalloc JValue [1];
            // A null key is passed to Java as a null reference. A non-null key is cast to
            // Java.Lang.Object to read its handle, so the key must be an object backed by Java.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Dispatches virtually on the wrapped Java object, so an override in a subclass of
            // KeySigner is the one that runs.
            bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for n_CanVerify. It works the same way as the canSign cache, but the
        /// argument is a PublicKey.
        /// </summary>
        static Delegate cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
        static Delegate GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
        {
            if (cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_);
            return cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Java-to-managed path for canVerify. Both handles are borrowed for the call and are not
        /// freed here.
        /// </summary>
        static bool n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.CanVerify (p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for canVerify, filled in on first use.
        /// </summary>
        IntPtr id_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
        public unsafe bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
        {
            // The signature describes one PublicKey argument and a boolean result.
            if (id_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
                id_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z");
            JValue* __args = stackalloc JValue [1];
            // A null public key becomes IntPtr.Zero. A non-null key must be backed by Java so that
            // the cast can reach its handle.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for n_SignHash. Its marshal type _JniMarshal_PPLLL_L takes three object
        /// arguments and returns an object handle.
        /// </summary>
        static Delegate cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
#pragma warning disable 0169
        static Delegate GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
        {
            if (cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
                cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
            return cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        }

        /// <summary>
        /// Called by Java with a key, an AlgId and a byte array. The Java array is copied into a
        /// new managed byte[] before the managed SignHash runs. For example, a 32-byte Java hash
        /// becomes a 32-byte managed array, and a 64-byte managed result becomes a new 64-byte Java
        /// array through NewArray.
        /// </summary>
        static IntPtr n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer);
            byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.NewArray (__this.SignHash (p0, p1, p2));
            // Copies the managed array back over the Java array, so any in-place change the
            // managed SignHash made is seen by the Java caller. A null Java array gives a null p2,
            // and the copy is skipped.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for signHash, filled in on first use.
        /// </summary>
        IntPtr id_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        public unsafe byte[] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1, byte[] p2)
        {
            // The signature describes a PrivateKey, an AlgId and a byte array as arguments, and a
            // byte array as the result.
            if (id_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == IntPtr.Zero)
                id_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNIEnv.GetMethodID (class_ref, "signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B");
            // Copies p2 into a new Java array that is held through a local reference. The Java
            // method works on this copy, not on p2 itself.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JValue (native_p2);
            // Returns a local reference to the Java result array.
            var __rm = JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB, __args);
            // TransferLocalRef lets GetArray take over the result's local reference while it
            // copies the contents into a new managed byte[]. That reference is therefore not
            // deleted again in this method.
            var __ret = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            // The copy-back and the delete run only for a non-null p2. The copy-back must come
            // first, because native_p2 is no longer valid once its local reference is deleted.
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
            return __ret;
        }

        /// <summary>
        /// Cached delegate for n_SignatureLen. Its marshal type takes one object argument and
        /// returns an int.
        /// </summary>
        static Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
        static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
        {
            if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Java-to-managed path for signatureLen. It passes the borrowed key through and returns
        /// the managed int as it is.
        /// </summary>
        static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.SignatureLen (p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for signatureLen, filled in on first use.
        /// </summary>
        IntPtr id_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
        public unsafe int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0)
        {
            // The signature describes one PrivateKey argument and an int result.
            if (id_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
                id_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Returns whatever int the Java method produces. This wrapper adds no range check.
            int __ret = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for n_VerifyHash. Its marshal type takes four object arguments and
        /// returns a boolean.
        /// </summary>
        static Delegate cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
#pragma warning disable 0169
        static Delegate GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
        {
            if (cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
                cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
            return cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        }

        /// <summary>
        /// Called by Java with a key, an AlgId and two byte arrays. Both arrays are copied into
        /// managed arrays before the managed VerifyHash runs.
        /// </summary>
        static bool n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer);
            byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
            bool __ret = __this.VerifyHash (p0, p1, p2, p3);
            // After verification, each non-null array is copied back into its Java array, so Java
            // sees any change the managed code made to it. A null array is skipped on its own
            // without affecting the other.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
            if (p3 != null)
                JNIEnv.CopyArray (p3, native_p3);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for verifyHash, filled in on first use.
        /// </summary>
        IntPtr id_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        public unsafe bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1, byte[] p2, byte[] p3)
        {
            // The signature describes a PublicKey, an AlgId and two byte arrays as arguments, and
            // a boolean result.
            if (id_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == IntPtr.Zero)
                id_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z");
            // Both managed arrays are copied into new Java arrays before the call. For example, a
            // 32-byte p2 and a 64-byte p3 produce two Java arrays of 32 and 64 bytes.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            IntPtr native_p3 = JNIEnv.NewArray (p3);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (native_p3);
            bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB, __args);
            // Each array is handled on its own: it is copied back and then its local reference is
            // released. The copy comes before the delete because the handle is no longer valid
            // afterwards.
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
            if (p3 != null) {
                JNIEnv.CopyArray (native_p3, p3);
                JNIEnv.DeleteLocalRef (native_p3);
            }
            return __ret;
        }

        /// <summary>
        /// Cached delegate for n_GetCanExportPrivateKey. Its marshal type takes only the env and
        /// the target object and returns a boolean.
        /// </summary>
        static Delegate cb_getCanExportPrivateKey;
#pragma warning disable 0169
        static Delegate GetGetCanExportPrivateKeyHandler ()
        {
            if (cb_getCanExportPrivateKey == null)
                cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPrivateKey);
            return cb_getCanExportPrivateKey;
        }

        /// <summary>
        /// Reaches the property through IKeyAlg, which this callback treats the wrapped managed
        /// object as implementing. The result goes back to Java unchanged.
        /// </summary>
        static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).CanExportPrivateKey;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for the Java getter behind CanExportPrivateKey.
        /// </summary>
        IntPtr id_getCanExportPrivateKey;
        public bool CanExportPrivateKey {
            get {
                // The getter takes no arguments, so the signature is ()Z and no JValue array is
                // built, which is why this property is not marked unsafe.
                if (id_getCanExportPrivateKey == IntPtr.Zero)
                    id_getCanExportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanExportPrivateKey", "()Z");
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanExportPrivateKey);
            }
        }

        /// <summary>
        /// Cached delegate for n_GetCanExportPublicKey, which has the same no-argument boolean
        /// shape.
        /// </summary>
        static Delegate cb_getCanExportPublicKey;
#pragma warning disable 0169
        static Delegate GetGetCanExportPublicKeyHandler ()
        {
            if (cb_getCanExportPublicKey == null)
                cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPublicKey);
            return cb_getCanExportPublicKey;
        }

        /// <summary>
        /// Java-to-managed path for the public-key export flag, reached through IKeyAlg.
        /// </summary>
        static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).CanExportPublicKey;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for getCanExportPublicKey.
        /// </summary>
        IntPtr id_getCanExportPublicKey;
        public bool CanExportPublicKey {
            get {
                // Looked up once per instance with signature ()Z, then called with no arguments on
                // every read.
                if (id_getCanExportPublicKey == IntPtr.Zero)
                    id_getCanExportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanExportPublicKey", "()Z");
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanExportPublicKey);
            }
        }

        /// <summary>
        /// Cached delegate for n_GetCanImportPrivateKey.
        /// </summary>
        static Delegate cb_getCanImportPrivateKey;
#pragma warning disable 0169
        static Delegate GetGetCanImportPrivateKeyHandler ()
        {
            if (cb_getCanImportPrivateKey == null)
                cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPrivateKey);
            return cb_getCanImportPrivateKey;
        }

        /// <summary>
        /// Java-to-managed path for the private-key import flag, reached through IKeyAlg.
        /// </summary>
        static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).CanImportPrivateKey;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for getCanImportPrivateKey.
        /// </summary>
        IntPtr id_getCanImportPrivateKey;
        public bool CanImportPrivateKey {
            get {
                if (id_getCanImportPrivateKey == IntPtr.Zero)
                    id_getCanImportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanImportPrivateKey", "()Z");
                // Each read of the property calls into Java again. The result is not cached.
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanImportPrivateKey);
            }
        }

        /// <summary>
        /// Cached delegate for n_GetCanImportPublicKey.
        /// </summary>
        static Delegate cb_getCanImportPublicKey;
#pragma warning disable 0169
        static Delegate GetGetCanImportPublicKeyHandler ()
        {
            if (cb_getCanImportPublicKey == null)
                cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPublicKey);
            return cb_getCanImportPublicKey;
        }

        /// <summary>
        /// Java-to-managed path for the public-key import flag, reached through IKeyAlg.
        /// </summary>
        static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).CanImportPublicKey;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for getCanImportPublicKey.
        /// </summary>
        IntPtr id_getCanImportPublicKey;
        public bool CanImportPublicKey {
            get {
                if (id_getCanImportPublicKey == IntPtr.Zero)
                    id_getCanImportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanImportPublicKey", "()Z");
                // Each read of the property calls into Java again. The result is not cached.
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanImportPublicKey);
            }
        }

        /// <summary>
        /// Cached delegate for n_ExportPrivateKey. Its marshal type _JniMarshal_PPL_L takes one
        /// object argument and returns an object handle.
        /// </summary>
        static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
        static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
        {
            if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
            return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Java-to-managed path for exportPrivateKey. ToLocalJniHandle turns the managed result
        /// into a new local reference for the Java caller, and JNI frees that reference when the
        /// native call returns.
        /// </summary>
        static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).ExportPrivateKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for exportPrivateKey, filled in on first use.
        /// </summary>
        IntPtr id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        public unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0)
        {
            // The signature describes one PrivateKey argument and a RawPrivateKey result.
            if (id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
                id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // TransferLocalRef hands the returned local reference over to the RawPrivateKey
            // wrapper, so this method does not delete it.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for n_ExportPublicKey.
        /// </summary>
        static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
        static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
        {
            if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
                cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
            return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
        }

        /// <summary>
        /// Java-to-managed path for exportPublicKey. The managed result is returned to Java as a
        /// new local reference.
        /// </summary>
        static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).ExportPublicKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for exportPublicKey, filled in on first use.
        /// </summary>
        IntPtr id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
        public unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
        {
            // The signature describes one PublicKey argument and a RawPublicKey result.
            if (id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
                id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The RawPublicKey wrapper takes ownership of the returned local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for n_GenerateEphemeralKey.
        /// </summary>
        static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
        static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
        {
            if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
                cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
            return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
        }

        /// <summary>
        /// Java-to-managed path for generateEphemeralKey. The incoming Key is borrowed, and the new
        /// private key goes back to Java as a local reference.
        /// </summary>
        static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.IKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).GenerateEphemeralKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for generateEphemeralKey, filled in on first use.
        /// </summary>
        IntPtr id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
        public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey p0)
        {
            // The signature describes one Key argument and a PrivateKey result.
            if (id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
                id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The returned Java object is wrapped as an IPrivateKey, and the wrapper takes over
            // its local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for n_ImportPrivateKey.
        /// </summary>
        static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
        static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
        {
            if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
            return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed path for importPrivateKey. It wraps the raw key, calls the managed
        /// import through IKeyAlg, and returns the result as a local reference.
        /// </summary>
        static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).ImportPrivateKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for importPrivateKey, filled in on first use.
        /// </summary>
        IntPtr id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
        public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0)
        {
            // The signature describes one RawPrivateKey argument and a PrivateKey result.
            if (id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
                id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;");
            JValue* __args = stackalloc JValue [1];
            // RawPrivateKey is used here as a class with its own Handle, so no cast to
            // Java.Lang.Object is needed, unlike the interface-typed keys elsewhere.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for n_ImportPublicKey.
        /// </summary>
        static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
        static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
        {
            if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
            return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// Java-to-managed path for importPublicKey. It mirrors the private-key import and returns
        /// the managed public key as a new local reference.
        /// </summary>
        static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.IKeySigner __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IKeyAlg) __this).ImportPublicKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID for importPublicKey, filled in on first use.
        /// </summary>
        IntPtr id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
        public unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0)
        {
            // The signature describes one RawPublicKey argument and a PublicKey result.
            if (id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
                id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;");
            JValue* __args = stackalloc JValue [1];
            // A null raw key is passed to Java as IntPtr.Zero. Otherwise the class's own Handle is
            // used directly.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
            // The returned Java object is wrapped as an IPublicKey, and the wrapper takes over its
            // local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args), JniHandleOwnership.TransferLocalRef);
        }
    }
}
