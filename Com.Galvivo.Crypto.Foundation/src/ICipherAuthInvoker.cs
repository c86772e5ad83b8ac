/*
 * Lets managed code call a Java object of the `com/galvivo/crypto/foundation/CipherAuth` type
 * through the `ICipherAuth` interface, and lets Java call back into a managed implementation. Each
 * Java method gets three parts: a static cached delegate, a static `n_` handler for calls from
 * Java, and an instance method for calls into Java. The instance method looks up its JNI method ID
 * once against `class_ref`, copies byte arrays into fresh Java arrays, calls the method on
 * `Handle`, then copies the arrays back. The constructor must run first: it checks that the handle
 * is a `CipherAuth` instance and keeps a global reference to the object's runtime class, which
 * `Dispose` later releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
    /// <summary>
    /// Maps this managed class to the Java name `com/galvivo/crypto/foundation/CipherAuth`.
    /// `DoNotGenerateAcw=true` stops Android from producing a Java callable wrapper for the class,
    /// so it only wraps Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/crypto/foundation/CipherAuth", DoNotGenerateAcw=true)]
    internal class ICipherAuthInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.ICipherAuth {
        /// <summary>
        /// Global reference to the runtime class of the wrapped Java object. The constructor sets
        /// it and `Dispose` deletes it and resets it to `IntPtr.Zero`. Every lazy `GetMethodID`
        /// lookup in this class resolves against it, and `ThresholdClass` reports it.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Holds the delegate for the Java `finishAuthDecryption` callback. It stays null until the
        /// handler getter below runs for the first time, and after that the same delegate is
        /// reused.
        /// </summary>
        static Delegate cb_finishAuthDecryption_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// Builds the marshalling delegate around `n_FinishAuthDecryption_arrayB` on first request.
        /// The cast type encodes the native signature: `PP` for the JNIEnv and this pointers, `L`
        /// for one object argument, then `_L` for an object return. The other handler getters in
        /// this class follow the same pattern with their own signatures.
        /// </summary>
        static Delegate GetFinishAuthDecryption_arrayBHandler ()
        {
            // The null check means `CreateDelegate` runs only while the field is empty, so later
            // requests return the stored delegate without wrapping again.
            if (cb_finishAuthDecryption_arrayB == null)
                cb_finishAuthDecryption_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FinishAuthDecryption_arrayB);
            return cb_finishAuthDecryption_arrayB;
        }

        /// <summary>
        /// Entry point for calls from Java. It finds the managed peer behind `native__this`, copies
        /// the Java `byte[]` into a managed array, calls `FinishAuthDecryption`, and returns a new
        /// Java array holding the result.
        /// </summary>
        static IntPtr n_FinishAuthDecryption_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // `DoNotTransfer` leaves ownership of `native__this` with the JNI caller, so this
            // lookup never deletes the reference.
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the contents of the Java array into a new managed array. `native_p0` still
            // belongs to the Java caller's frame.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // `NewArray` turns the managed result into a new Java array reference, which is
            // returned to Java as the method's value.
            var __ret = JNIEnv.NewArray (__this.FinishAuthDecryption (p0));
            // Writes the managed array back into the Java array, so any changes the managed
            // implementation made to its argument reach the Java caller. A null argument skips the
            // copy.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        /// <summary>
        /// Per-instance cache for the JNI method ID of `finishAuthDecryption`. It stays
        /// `IntPtr.Zero` until the first call.
        /// </summary>
        IntPtr id_finishAuthDecryption_arrayB;
        /// <summary>
        /// Calls the Java `finishAuthDecryption(byte[])` on the wrapped object and returns its
        /// result as a managed `byte[]`. The argument is copied into a temporary Java array, and
        /// afterwards copied back into `p0`.
        /// </summary>
        public unsafe byte[] FinishAuthDecryption (byte[] p0)
        {
            // The descriptor `([B)[B` selects the overload that takes one byte array and returns a
            // byte array. If the Java class has no such method, `GetMethodID` fails here, on the
            // first call.
            if (id_finishAuthDecryption_arrayB == IntPtr.Zero)
                id_finishAuthDecryption_arrayB = JNIEnv.GetMethodID (class_ref, "finishAuthDecryption", "([B)[B");
            // Creates a Java-side copy of `p0` as a local reference. It must stay alive until the
            // call below returns.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // A single stack-allocated `JValue` carries the one argument. The space is released
            // when the method returns, so it needs no cleanup.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // Invokes the method virtually on `Handle`, so an override in a Java subclass is the
            // one that runs.
            var __rm = JNIEnv.CallObjectMethod (Handle, id_finishAuthDecryption_arrayB, __args);
            // `TransferLocalRef` hands the returned local reference to `GetArray`, which copies it
            // into a managed array and releases the reference.
            byte[] __retval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            // The copy back happens after the result is taken, so changes Java made to the
            // argument array land in the caller's `p0`. The temporary local reference is deleted
            // only on this non-null path.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            return __retval;
        }

        /// <summary>
        /// Cached delegate for `finishAuthEncryption`, which takes no arguments and returns an
        /// object.
        /// </summary>
        static Delegate cb_finishAuthEncryption;
#pragma warning disable 0169
        /// <summary>
        /// Uses the `PP_L` marshal type: only the env and this pointers go in, and one object
        /// reference comes out.
        /// </summary>
        static Delegate GetFinishAuthEncryptionHandler ()
        {
            if (cb_finishAuthEncryption == null)
                cb_finishAuthEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinishAuthEncryption);
            return cb_finishAuthEncryption;
        }

        /// <summary>
        /// Java-to-managed path for `finishAuthEncryption`. Since there are no array arguments,
        /// nothing has to be copied back.
        /// </summary>
        static IntPtr n_FinishAuthEncryption (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // `ToLocalJniHandle` turns the managed result object into a new local reference that
            // Java receives as the return value.
            return JNIEnv.ToLocalJniHandle (__this.FinishAuthEncryption ());
        }

#pragma warning restore 0169
        /// <summary>
        /// Method ID cache for `finishAuthEncryption`, resolved lazily against `class_ref`.
        /// </summary>
        IntPtr id_finishAuthEncryption;
        /// <summary>
        /// Returns the Java result object wrapped as a `CipherAuthFinishAuthEncryptionResult` peer.
        /// </summary>
        public unsafe global::Com.Galvivo.Crypto.Foundation.CipherAuthFinishAuthEncryptionResult FinishAuthEncryption ()
        {
            // The descriptor names the exact Java return class, so a Java method returning a
            // different type would not be matched.
            if (id_finishAuthEncryption == IntPtr.Zero)
                id_finishAuthEncryption = JNIEnv.GetMethodID (class_ref, "finishAuthEncryption", "()Lcom/galvivo/crypto/foundation/CipherAuthFinishAuthEncryptionResult;");
            // `TransferLocalRef` gives ownership of the returned local reference to the peer
            // lookup. The `!` claims a non-null result even when the call returns null.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CipherAuthFinishAuthEncryptionResult> (JNIEnv.CallObjectMethod (Handle, id_finishAuthEncryption), JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Cached delegate for the void `setAuthData(byte[])` callback. Its marshal type ends in
        /// `_V` because there is no return value.
        /// </summary>
        static Delegate cb_setAuthData_arrayB;
#pragma warning disable 0169
        static Delegate GetSetAuthData_arrayBHandler ()
        {
            if (cb_setAuthData_arrayB == null)
                cb_setAuthData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthData_arrayB);
            return cb_setAuthData_arrayB;
        }

        /// <summary>
        /// Handles a Java call to `setAuthData`. The argument is copied in and then copied back, so
        /// in-place edits by the managed side stay visible to Java.
        /// </summary>
        static void n_SetAuthData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The managed implementation sees only the copied array, never the Java array itself.
            __this.SetAuthData (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }

#pragma warning restore 0169
        IntPtr id_setAuthData_arrayB;
        /// <summary>
        /// Passes `p0` to the Java `setAuthData`. Because the array is copied back afterwards,
        /// changes Java makes to it show up in the caller's `p0`.
        /// </summary>
        public unsafe void SetAuthData (byte[] p0)
        {
            // The descriptor `([B)V` matches a void method with one byte-array parameter.
            if (id_setAuthData_arrayB == IntPtr.Zero)
                id_setAuthData_arrayB = JNIEnv.GetMethodID (class_ref, "setAuthData", "([B)V");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // `CallVoidMethod` returns nothing, so the only output is whatever Java wrote into the
            // argument array.
            JNIEnv.CallVoidMethod  (Handle, id_setAuthData_arrayB, __args);
            // Copy-back and local-reference cleanup both depend on `p0` being non-null.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached delegate for `authDecrypt`. Its `PPLLL_L` marshal type has three object arguments
        /// and an object return.
        /// </summary>
        static Delegate cb_authDecrypt_arrayBarrayBarrayB;
#pragma warning disable 0169
        static Delegate GetAuthDecrypt_arrayBarrayBarrayBHandler ()
        {
            if (cb_authDecrypt_arrayBarrayBarrayB == null)
                cb_authDecrypt_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_AuthDecrypt_arrayBarrayBarrayB);
            return cb_authDecrypt_arrayBarrayBarrayB;
        }

        /// <summary>
        /// Handles `authDecrypt` from Java. Each of the three byte arrays is copied into its own
        /// managed array before the call and copied back afterwards.
        /// </summary>
        static IntPtr n_AuthDecrypt_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The call goes through `IAuthDecrypt`, the interface that declares `AuthDecrypt`.
            // Arguments are passed as `p0`, `p1`, `p2` in the same order Java supplied them.
            var __ret = JNIEnv.NewArray (((global::Com.Galvivo.Crypto.Foundation.IAuthDecrypt) __this).AuthDecrypt (p0, p1, p2));
            // Each array is copied back on its own, so a null in one position does not stop the
            // others from being copied.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
            return __ret;
        }

#pragma warning restore 0169
        /// <summary>
        /// Method ID cache for `authDecrypt`, resolved lazily against `class_ref`.
        /// </summary>
        IntPtr id_authDecrypt_arrayBarrayBarrayB;
        /// <summary>
        /// Calls the Java `authDecrypt(byte[], byte[], byte[])` with the arguments in the order
        /// `p0`, `p1`, `p2` and returns the managed copy of its `byte[]` result.
        /// </summary>
        public unsafe byte[] AuthDecrypt (byte[] p0, byte[] p1, byte[] p2)
        {
            if (id_authDecrypt_arrayBarrayBarrayB == IntPtr.Zero)
                id_authDecrypt_arrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "authDecrypt", "([B[B[B)[B");
            // All three Java arrays are created before the call and stay as live local references
            // until the clean-up blocks below.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            // Three `JValue` slots whose order has to match the parameter order in the
            // `([B[B[B)[B` descriptor.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (native_p2);
            // The returned reference is captured first, and the argument arrays are copied back
            // only after it has been read.
            var __rm = JNIEnv.CallObjectMethod (Handle, id_authDecrypt_arrayBarrayBarrayB, __args);
            byte[] __retval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            // Each argument is copied back and its local reference deleted on its own. Null
            // arguments skip both steps.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            if (p1 != null) {
                JNIEnv.CopyArray (native_p1, p1);
                JNIEnv.DeleteLocalRef (native_p1);
            }
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
            return __retval;
        }

        /// <summary>
        /// Cached delegate for `authDecryptedLen(int)`. The `PPI_I` marshal type takes one `int`
        /// and returns an `int`.
        /// </summary>
        static Delegate cb_authDecryptedLen_I;
#pragma warning disable 0169
        static Delegate GetAuthDecryptedLen_IHandler ()
        {
            if (cb_authDecryptedLen_I == null)
                cb_authDecryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AuthDecryptedLen_I);
            return cb_authDecryptedLen_I;
        }

        /// <summary>
        /// Primitive-only callback, so nothing is copied. It returns whatever the managed
        /// `IAuthDecrypt.AuthDecryptedLen` computes.
        /// </summary>
        static int n_AuthDecryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.IAuthDecrypt) __this).AuthDecryptedLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_authDecryptedLen_I;
        /// <summary>
        /// Forwards `p0` to the Java `authDecryptedLen` and returns its `int` result unchanged.
        /// </summary>
        public unsafe int AuthDecryptedLen (int p0)
        {
            if (id_authDecryptedLen_I == IntPtr.Zero)
                id_authDecryptedLen_I = JNIEnv.GetMethodID (class_ref, "authDecryptedLen", "(I)I");
            // An `int` goes into a `JValue` by value, so no Java reference is created and none
            // needs deleting.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_authDecryptedLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the Java getter `getAuthTagLen`.
        /// </summary>
        static Delegate cb_getAuthTagLen;
#pragma warning disable 0169
        static Delegate GetGetAuthTagLenHandler ()
        {
            if (cb_getAuthTagLen == null)
                cb_getAuthTagLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAuthTagLen);
            return cb_getAuthTagLen;
        }

        /// <summary>
        /// Java calls to `getAuthTagLen` read the managed `ICipherAuthInfo.AuthTagLen` property.
        /// </summary>
        static int n_GetAuthTagLen (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipherAuthInfo) __this).AuthTagLen;
        }

#pragma warning restore 0169
        IntPtr id_getAuthTagLen;
        /// <summary>
        /// The managed property maps to the Java getter `getAuthTagLen`. Each read makes a fresh
        /// JNI call, so the value is not cached.
        /// </summary>
        public unsafe int AuthTagLen {
            get {
                // Only the method ID is cached, and only the first read pays for the lookup.
                if (id_getAuthTagLen == IntPtr.Zero)
                    id_getAuthTagLen = JNIEnv.GetMethodID (class_ref, "getAuthTagLen", "()I");
                var __ret = JNIEnv.CallIntMethod (Handle, id_getAuthTagLen);
                return __ret;
            }
        }

        /// <summary>
        /// Cached delegate for `authEncrypt`. Its `PPLL_L` marshal type has two object arguments
        /// and an object return.
        /// </summary>
        static Delegate cb_authEncrypt_arrayBarrayB;
#pragma warning disable 0169
        static Delegate GetAuthEncrypt_arrayBarrayBHandler ()
        {
            if (cb_authEncrypt_arrayBarrayB == null)
                cb_authEncrypt_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AuthEncrypt_arrayBarrayB);
            return cb_authEncrypt_arrayBarrayB;
        }

        /// <summary>
        /// Handles `authEncrypt` from Java. The result is an object rather than an array, so it
        /// goes back as a local reference.
        /// </summary>
        static IntPtr n_AuthEncrypt_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The implementation is reached through `IAuthEncrypt`, and `ToLocalJniHandle` turns
            // the returned result object into a reference Java can use.
            var __ret = JNIEnv.ToLocalJniHandle (((global::Com.Galvivo.Crypto.Foundation.IAuthEncrypt) __this).AuthEncrypt (p0, p1));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }

#pragma warning restore 0169
        IntPtr id_authEncrypt_arrayBarrayB;
        /// <summary>
        /// Calls the Java `authEncrypt(byte[], byte[])` and wraps the result object as an
        /// `AuthEncryptAuthEncryptResult` peer.
        /// </summary>
        public unsafe global::Com.Galvivo.Crypto.Foundation.AuthEncryptAuthEncryptResult AuthEncrypt (byte[] p0, byte[] p1)
        {
            // The descriptor pins both the two byte-array parameters and the result class name.
            if (id_authEncrypt_arrayBarrayB == IntPtr.Zero)
                id_authEncrypt_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "authEncrypt", "([B[B)Lcom/galvivo/crypto/foundation/AuthEncryptAuthEncryptResult;");
            // The two arguments become separate Java arrays, placed in the argument slots in
            // order.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            // The result is wrapped before the argument arrays are copied back. `TransferLocalRef`
            // moves ownership of the returned reference to the wrapper.
            var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AuthEncryptAuthEncryptResult> (JNIEnv.CallObjectMethod (Handle, id_authEncrypt_arrayBarrayB, __args), JniHandleOwnership.TransferLocalRef)!;
            // Changes Java made to either argument array are copied back into the matching managed
            // array, and each local reference is then deleted.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            if (p1 != null) {
                JNIEnv.CopyArray (native_p1, p1);
                JNIEnv.DeleteLocalRef (native_p1);
            }
            return __rm;
        }

        /// <summary>
        /// Cached delegate for `authEncryptedLen(int)`.
        /// </summary>
        static Delegate cb_authEncryptedLen_I;
#pragma warning disable 0169
        static Delegate GetAuthEncryptedLen_IHandler ()
        {
            if (cb_authEncryptedLen_I == null)
                cb_authEncryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AuthEncryptedLen_I);
            return cb_authEncryptedLen_I;
        }

        /// <summary>
        /// Returns the managed `IAuthEncrypt.AuthEncryptedLen` for the length Java passes in.
        /// </summary>
        static int n_AuthEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.IAuthEncrypt) __this).AuthEncryptedLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_authEncryptedLen_I;
        /// <summary>
        /// Forwards a length to the Java `authEncryptedLen` and returns its result. Any size
        /// arithmetic happens on the Java side.
        /// </summary>
        public unsafe int AuthEncryptedLen (int p0)
        {
            if (id_authEncryptedLen_I == IntPtr.Zero)
                id_authEncryptedLen_I = JNIEnv.GetMethodID (class_ref, "authEncryptedLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_authEncryptedLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for `decryptedOutLen(int)`.
        /// </summary>
        static Delegate cb_decryptedOutLen_I;
#pragma warning disable 0169
        static Delegate GetDecryptedOutLen_IHandler ()
        {
            if (cb_decryptedOutLen_I == null)
                cb_decryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedOutLen_I);
            return cb_decryptedOutLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `ICipher.DecryptedOutLen`.
        /// </summary>
        static int n_DecryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).DecryptedOutLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_decryptedOutLen_I;
        /// <summary>
        /// Returns the Java `decryptedOutLen` result for input length `p0`. This wrapper only
        /// passes the value through.
        /// </summary>
        public unsafe int DecryptedOutLen (int p0)
        {
            if (id_decryptedOutLen_I == IntPtr.Zero)
                id_decryptedOutLen_I = JNIEnv.GetMethodID (class_ref, "decryptedOutLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_decryptedOutLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for `encryptedOutLen(int)`.
        /// </summary>
        static Delegate cb_encryptedOutLen_I;
#pragma warning disable 0169
        static Delegate GetEncryptedOutLen_IHandler ()
        {
            if (cb_encryptedOutLen_I == null)
                cb_encryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedOutLen_I);
            return cb_encryptedOutLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `ICipher.EncryptedOutLen`.
        /// </summary>
        static int n_EncryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).EncryptedOutLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_encryptedOutLen_I;
        /// <summary>
        /// Returns the Java `encryptedOutLen` result for input length `p0`, with no extra checking
        /// of the value.
        /// </summary>
        public unsafe int EncryptedOutLen (int p0)
        {
            if (id_encryptedOutLen_I == IntPtr.Zero)
                id_encryptedOutLen_I = JNIEnv.GetMethodID (class_ref, "encryptedOutLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_encryptedOutLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for `finish()`. Its `PP_L` marshal type takes no arguments and returns
        /// an object.
        /// </summary>
        static Delegate cb_finish;
#pragma warning disable 0169
        static Delegate GetFinishHandler ()
        {
            if (cb_finish == null)
                cb_finish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Finish);
            return cb_finish;
        }

        /// <summary>
        /// Handles `finish()` from Java by running the managed `ICipher.Finish` and returning its
        /// bytes as a new Java array.
        /// </summary>
        static IntPtr n_Finish (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Because there are no arguments, the new Java array for the result is the only
            // conversion needed.
            return JNIEnv.NewArray (((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).Finish ());
        }

#pragma warning restore 0169
        IntPtr id_finish;
        /// <summary>
        /// Calls the Java `finish()` and returns its bytes as a managed array.
        /// </summary>
        public unsafe byte[] Finish ()
        {
            if (id_finish == IntPtr.Zero)
                id_finish = JNIEnv.GetMethodID (class_ref, "finish", "()[B");
            // Nothing goes in: the call uses only `Handle` and the method ID.
            var __rm = JNIEnv.CallObjectMethod (Handle, id_finish);
            // `GetArray` with `TransferLocalRef` copies the bytes out and releases the returned
            // local reference.
            return (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Cached delegate for `outLen(int)`.
        /// </summary>
        static Delegate cb_outLen_I;
#pragma warning disable 0169
        static Delegate GetOutLen_IHandler ()
        {
            if (cb_outLen_I == null)
                cb_outLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_OutLen_I);
            return cb_outLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `ICipher.OutLen`.
        /// </summary>
        static int n_OutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).OutLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_outLen_I;
        /// <summary>
        /// Forwards `p0` to the Java `outLen` and returns its `int` result.
        /// </summary>
        public unsafe int OutLen (int p0)
        {
            if (id_outLen_I == IntPtr.Zero)
                id_outLen_I = JNIEnv.GetMethodID (class_ref, "outLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_outLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the void `setKey(byte[])` callback.
        /// </summary>
        static Delegate cb_setKey_arrayB;
#pragma warning disable 0169
        static Delegate GetSetKey_arrayBHandler ()
        {
            if (cb_setKey_arrayB == null)
                cb_setKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKey_arrayB);
            return cb_setKey_arrayB;
        }

        /// <summary>
        /// Handles `setKey` from Java with the same copy-in, call, copy-back pattern as the other
        /// byte-array setters.
        /// </summary>
        static void n_SetKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).SetKey (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }

#pragma warning restore 0169
        IntPtr id_setKey_arrayB;
        /// <summary>
        /// Passes the key bytes in `p0` to the Java `setKey`. If Java changes its copy, those
        /// changes are written back into `p0`.
        /// </summary>
        public unsafe void SetKey (byte[] p0)
        {
            if (id_setKey_arrayB == IntPtr.Zero)
                id_setKey_arrayB = JNIEnv.GetMethodID (class_ref, "setKey", "([B)V");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod  (Handle, id_setKey_arrayB, __args);
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached delegate for the void `setNonce(byte[])` callback.
        /// </summary>
        static Delegate cb_setNonce_arrayB;
#pragma warning disable 0169
        static Delegate GetSetNonce_arrayBHandler ()
        {
            if (cb_setNonce_arrayB == null)
                cb_setNonce_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNonce_arrayB);
            return cb_setNonce_arrayB;
        }

        /// <summary>
        /// Handles `setNonce` from Java and forwards it to the managed `ICipher.SetNonce`.
        /// </summary>
        static void n_SetNonce_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).SetNonce (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }

#pragma warning restore 0169
        IntPtr id_setNonce_arrayB;
        /// <summary>
        /// Passes `p0` to the Java `setNonce`. The array is copied back and its local reference
        /// freed only when `p0` is non-null.
        /// </summary>
        public unsafe void SetNonce (byte[] p0)
        {
            if (id_setNonce_arrayB == IntPtr.Zero)
                id_setNonce_arrayB = JNIEnv.GetMethodID (class_ref, "setNonce", "([B)V");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod  (Handle, id_setNonce_arrayB, __args);
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached delegate for `startDecryption()`. Its `PP_V` marshal type has no arguments and no
        /// return value.
        /// </summary>
        static Delegate cb_startDecryption;
#pragma warning disable 0169
        static Delegate GetStartDecryptionHandler ()
        {
            if (cb_startDecryption == null)
                cb_startDecryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDecryption);
            return cb_startDecryption;
        }

        /// <summary>
        /// Java calls reach the managed `ICipher.StartDecryption`. No arguments or return value
        /// need converting.
        /// </summary>
        static void n_StartDecryption (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).StartDecryption ();
        }

#pragma warning restore 0169
        IntPtr id_startDecryption;
        /// <summary>
        /// Invokes the Java `startDecryption()`. Nothing is marshalled beyond the object handle and
        /// the cached method ID.
        /// </summary>
        public unsafe void StartDecryption ()
        {
            if (id_startDecryption == IntPtr.Zero)
                id_startDecryption = JNIEnv.GetMethodID (class_ref, "startDecryption", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_startDecryption);
        }

        /// <summary>
        /// Cached delegate for `startEncryption()`.
        /// </summary>
        static Delegate cb_startEncryption;
#pragma warning disable 0169
        static Delegate GetStartEncryptionHandler ()
        {
            if (cb_startEncryption == null)
                cb_startEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartEncryption);
            return cb_startEncryption;
        }

        /// <summary>
        /// Java calls reach the managed `ICipher.StartEncryption`.
        /// </summary>
        static void n_StartEncryption (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            ((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).StartEncryption ();
        }

#pragma warning restore 0169
        IntPtr id_startEncryption;
        /// <summary>
        /// Invokes the Java `startEncryption()` on the wrapped object.
        /// </summary>
        public unsafe void StartEncryption ()
        {
            if (id_startEncryption == IntPtr.Zero)
                id_startEncryption = JNIEnv.GetMethodID (class_ref, "startEncryption", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_startEncryption);
        }

        /// <summary>
        /// Cached delegate for `update(byte[])`.
        /// </summary>
        static Delegate cb_update_arrayB;
#pragma warning disable 0169
        static Delegate GetUpdate_arrayBHandler ()
        {
            if (cb_update_arrayB == null)
                cb_update_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Update_arrayB);
            return cb_update_arrayB;
        }

        /// <summary>
        /// Handles `update` from Java, where a byte array goes in and a byte array comes out.
        /// </summary>
        static IntPtr n_Update_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The returned managed bytes become a new Java array. The input copy is written back
            // afterwards.
            var __ret = JNIEnv.NewArray (((global::Com.Galvivo.Crypto.Foundation.ICipher) __this).Update (p0));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        IntPtr id_update_arrayB;
        /// <summary>
        /// Sends `p0` to the Java `update` and returns the managed copy of the bytes it returns.
        /// </summary>
        public unsafe byte[] Update (byte[] p0)
        {
            if (id_update_arrayB == IntPtr.Zero)
                id_update_arrayB = JNIEnv.GetMethodID (class_ref, "update", "([B)[B");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // The output and the input are separate arrays: the return value comes from `__rm`,
            // and `p0` only receives the copy-back below.
            var __rm = JNIEnv.CallObjectMethod (Handle, id_update_arrayB, __args);
            byte[] __retval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            return __retval;
        }

        /// <summary>
        /// Cached delegate for the Java getter `getBlockLen`.
        /// </summary>
        static Delegate cb_getBlockLen;
#pragma warning disable 0169
        static Delegate GetGetBlockLenHandler ()
        {
            if (cb_getBlockLen == null)
                cb_getBlockLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockLen);
            return cb_getBlockLen;
        }

        /// <summary>
        /// Java calls to `getBlockLen` read the managed `ICipherInfo.BlockLen`.
        /// </summary>
        static int n_GetBlockLen (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this).BlockLen;
        }

#pragma warning restore 0169
        IntPtr id_getBlockLen;
        /// <summary>
        /// Reads `getBlockLen` from Java on every access, so it always reflects the Java object's
        /// current answer.
        /// </summary>
        public unsafe int BlockLen {
            get {
                if (id_getBlockLen == IntPtr.Zero)
                    id_getBlockLen = JNIEnv.GetMethodID (class_ref, "getBlockLen", "()I");
                var __ret = JNIEnv.CallIntMethod (Handle, id_getBlockLen);
                return __ret;
            }
        }

        /// <summary>
        /// Cached delegate for the Java getter `getKeyBitlen`.
        /// </summary>
        static Delegate cb_getKeyBitlen;
#pragma warning disable 0169
        static Delegate GetGetKeyBitlenHandler ()
        {
            if (cb_getKeyBitlen == null)
                cb_getKeyBitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyBitlen);
            return cb_getKeyBitlen;
        }

        /// <summary>
        /// Java calls to `getKeyBitlen` read the managed `ICipherInfo.KeyBitlen`.
        /// </summary>
        static int n_GetKeyBitlen (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this).KeyBitlen;
        }

#pragma warning restore 0169
        IntPtr id_getKeyBitlen;
        /// <summary>
        /// Maps to the Java getter `getKeyBitlen`, with descriptor `()I`.
        /// </summary>
        public unsafe int KeyBitlen {
            get {
                if (id_getKeyBitlen == IntPtr.Zero)
                    id_getKeyBitlen = JNIEnv.GetMethodID (class_ref, "getKeyBitlen", "()I");
                var __ret = JNIEnv.CallIntMethod (Handle, id_getKeyBitlen);
                return __ret;
            }
        }

        /// <summary>
        /// Cached delegate for the Java getter `getKeyLen`.
        /// </summary>
        static Delegate cb_getKeyLen;
#pragma warning disable 0169
        static Delegate GetGetKeyLenHandler ()
        {
            if (cb_getKeyLen == null)
                cb_getKeyLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyLen);
            return cb_getKeyLen;
        }

        /// <summary>
        /// Java calls to `getKeyLen` read the managed `ICipherInfo.KeyLen`.
        /// </summary>
        static int n_GetKeyLen (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this).KeyLen;
        }

#pragma warning restore 0169
        IntPtr id_getKeyLen;
        /// <summary>
        /// Maps to the Java getter `getKeyLen`. Its value is separate from `KeyBitlen`, which is a
        /// different Java call.
        /// </summary>
        public unsafe int KeyLen {
            get {
                if (id_getKeyLen == IntPtr.Zero)
                    id_getKeyLen = JNIEnv.GetMethodID (class_ref, "getKeyLen", "()I");
                var __ret = JNIEnv.CallIntMethod (Handle, id_getKeyLen);
                return __ret;
            }
        }

        /// <summary>
        /// Cached delegate for the Java getter `getNonceLen`.
        /// </summary>
        static Delegate cb_getNonceLen;
#pragma warning disable 0169
        static Delegate GetGetNonceLenHandler ()
        {
            if (cb_getNonceLen == null)
                cb_getNonceLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNonceLen);
            return cb_getNonceLen;
        }

        /// <summary>
        /// Java calls to `getNonceLen` read the managed `ICipherInfo.NonceLen`.
        /// </summary>
        static int n_GetNonceLen (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this).NonceLen;
        }

#pragma warning restore 0169
        IntPtr id_getNonceLen;
        /// <summary>
        /// Maps to the Java getter `getNonceLen`, read on each access.
        /// </summary>
        public unsafe int NonceLen {
            get {
                if (id_getNonceLen == IntPtr.Zero)
                    id_getNonceLen = JNIEnv.GetMethodID (class_ref, "getNonceLen", "()I");
                var __ret = JNIEnv.CallIntMethod (Handle, id_getNonceLen);
                return __ret;
            }
        }

        /// <summary>
        /// Cached delegate for the one-shot `decrypt(byte[])`.
        /// </summary>
        static Delegate cb_decrypt_arrayB;
#pragma warning disable 0169
        static Delegate GetDecrypt_arrayBHandler ()
        {
            if (cb_decrypt_arrayB == null)
                cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decrypt_arrayB);
            return cb_decrypt_arrayB;
        }

        /// <summary>
        /// Handles `decrypt` from Java through the managed `IDecrypt.Decrypt`.
        /// </summary>
        static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.NewArray (((global::Com.Galvivo.Crypto.Foundation.IDecrypt) __this).Decrypt (p0));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        IntPtr id_decrypt_arrayB;
        /// <summary>
        /// Calls the Java `decrypt(byte[])` in a single call and returns the resulting bytes,
        /// following the same array round-trip as `Update`.
        /// </summary>
        public unsafe byte[] Decrypt (byte[] p0)
        {
            if (id_decrypt_arrayB == IntPtr.Zero)
                id_decrypt_arrayB = JNIEnv.GetMethodID (class_ref, "decrypt", "([B)[B");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            var __rm = JNIEnv.CallObjectMethod (Handle, id_decrypt_arrayB, __args);
            byte[] __retval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            return __retval;
        }

        /// <summary>
        /// Cached delegate for `decryptedLen(int)`.
        /// </summary>
        static Delegate cb_decryptedLen_I;
#pragma warning disable 0169
        static Delegate GetDecryptedLen_IHandler ()
        {
            if (cb_decryptedLen_I == null)
                cb_decryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedLen_I);
            return cb_decryptedLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `IDecrypt.DecryptedLen`.
        /// </summary>
        static int n_DecryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.IDecrypt) __this).DecryptedLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_decryptedLen_I;
        /// <summary>
        /// Forwards a length to the Java `decryptedLen`. It is a separate Java method from
        /// `decryptedOutLen` and `authDecryptedLen`, with its own cached ID.
        /// </summary>
        public unsafe int DecryptedLen (int p0)
        {
            if (id_decryptedLen_I == IntPtr.Zero)
                id_decryptedLen_I = JNIEnv.GetMethodID (class_ref, "decryptedLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_decryptedLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the one-shot `encrypt(byte[])`.
        /// </summary>
        static Delegate cb_encrypt_arrayB;
#pragma warning disable 0169
        static Delegate GetEncrypt_arrayBHandler ()
        {
            if (cb_encrypt_arrayB == null)
                cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
            return cb_encrypt_arrayB;
        }

        /// <summary>
        /// Handles `encrypt` from Java through the managed `IEncrypt.Encrypt`.
        /// </summary>
        static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.NewArray (((global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this).Encrypt (p0));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        IntPtr id_encrypt_arrayB;
        /// <summary>
        /// Calls the Java `encrypt(byte[])` and returns its bytes. The input array is copied in and
        /// then back out, as in `Decrypt`.
        /// </summary>
        public unsafe byte[] Encrypt (byte[] p0)
        {
            if (id_encrypt_arrayB == IntPtr.Zero)
                id_encrypt_arrayB = JNIEnv.GetMethodID (class_ref, "encrypt", "([B)[B");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            var __rm = JNIEnv.CallObjectMethod (Handle, id_encrypt_arrayB, __args);
            byte[] __retval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            return __retval;
        }

        /// <summary>
        /// Cached delegate for `encryptedLen(int)`.
        /// </summary>
        static Delegate cb_encryptedLen_I;
#pragma warning disable 0169
        static Delegate GetEncryptedLen_IHandler ()
        {
            if (cb_encryptedLen_I == null)
                cb_encryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedLen_I);
            return cb_encryptedLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `IEncrypt.EncryptedLen`.
        /// </summary>
        static int n_EncryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this).EncryptedLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_encryptedLen_I;
        /// <summary>
        /// Forwards a length to the Java `encryptedLen` and returns its result.
        /// </summary>
        public unsafe int EncryptedLen (int p0)
        {
            if (id_encryptedLen_I == IntPtr.Zero)
                id_encryptedLen_I = JNIEnv.GetMethodID (class_ref, "encryptedLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_encryptedLen_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for `preciseEncryptedLen(int)`.
        /// </summary>
        static Delegate cb_preciseEncryptedLen_I;
#pragma warning disable 0169
        static Delegate GetPreciseEncryptedLen_IHandler ()
        {
            if (cb_preciseEncryptedLen_I == null)
                cb_preciseEncryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PreciseEncryptedLen_I);
            return cb_preciseEncryptedLen_I;
        }

        /// <summary>
        /// Java calls reach the managed `IEncrypt.PreciseEncryptedLen`.
        /// </summary>
        static int n_PreciseEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.ICipherAuth __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return ((global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this).PreciseEncryptedLen (p0);
        }

#pragma warning restore 0169
        IntPtr id_preciseEncryptedLen_I;
        /// <summary>
        /// Forwards a length to the Java `preciseEncryptedLen`. It is separate from `encryptedLen`,
        /// with its own method ID and Java method.
        /// </summary>
        public unsafe int PreciseEncryptedLen (int p0)
        {
            if (id_preciseEncryptedLen_I == IntPtr.Zero)
                id_preciseEncryptedLen_I = JNIEnv.GetMethodID (class_ref, "preciseEncryptedLen", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            var __ret = JNIEnv.CallIntMethod (Handle, id_preciseEncryptedLen_I, __args);
            return __ret;
        }
        /// <summary>
        /// Static peer metadata keyed on the Java name `com/galvivo/crypto/foundation/CipherAuth`
        /// and this managed type. All instances share it, unlike the per-instance `class_ref`.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CipherAuth", typeof (ICipherAuthInvoker));
        /// <summary>
        /// Class reference for the declared `CipherAuth` type, taken from `_members`. `Validate`
        /// uses it for the instance-of check before any peer exists.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hidden from debuggers and editors because it is plumbing for the Java.Interop base. It
        /// returns the shared `_members`.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Reports the runtime class captured by the constructor rather than the static
        /// `java_class_ref`. It returns `IntPtr.Zero` after `Dispose`.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return class_ref;
            }
        }

        /// <summary>
        /// Reports the managed peer type recorded in `_members`.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Hides the base `GetObject` so the result is typed as `ICipherAuth`. It passes `handle`
        /// and `transfer` straight to `Java.Lang.Object.GetObject`, and the result can be null.
        /// </summary>
        public static new global::Com.Galvivo.Crypto.Foundation.ICipherAuth? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle that is not a `CipherAuth` throws
        /// before any peer is set up. For example, a handle to a `java.lang.String` would throw an
        /// `InvalidCastException` naming `java.lang.String`.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // `IsInstanceOf` also accepts subclasses and implementers of `CipherAuth`, not just
            // exact instances.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.CipherAuth"));
            return handle;
        }

        /// <summary>
        /// Releases the global class reference before the base class releases the object handle
        /// itself.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The zero check plus the reset below mean a second `Dispose` does not delete the same
            // global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            // After this, `ThresholdClass` returns `IntPtr.Zero`, and any method ID lookup that
            // has not happened yet would run against a zero class.
            this.class_ref = IntPtr.Zero;
            // The base disposal runs last, once this class's own reference has been dropped.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Wraps an existing Java object. `Validate` checks the type first, then the base takes
        /// `handle` with the ownership given by `transfer`.
        /// </summary>
        public ICipherAuthInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // `GetObjectClass` returns a local reference to the object's actual runtime class,
            // which may be a subclass of `CipherAuth`.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            // The class is promoted to a global reference because a local one becomes invalid once
            // the current JNI frame ends, while `class_ref` is used for as long as this instance
            // lives.
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            // The local reference is deleted at once, since the global reference now keeps the
            // class reachable.
            JNIEnv.DeleteLocalRef (local_ref);
        }
    }
}
