/*
 * Exposes a set of Java methods on FoundationJNI to managed code: lists of password recipient
 * infos, password recipient info objects, PBE algorithm info, PEM wrapping and unwrapping, and the
 * PKCS5 PBES2 algorithm id. Each Java method has two parts. A public virtual wrapper turns managed
 * arguments into JNI values and calls the Java method through _members, using an id made of the
 * Java name and its signature. A static n_ callback, with a Get...Handler that builds and caches
 * its delegate, lets Java call back into a managed override of that wrapper. Objects cross as long
 * values: the _new methods return them, and the accessor and _close methods take them back. Byte
 * arrays are copied into Java arrays for the call and copied back when it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
        /// <summary>
        /// Entry point for calls that come from Java. The JNI reference to the Java object belongs
        /// to the calling frame, so the managed peer is looked up with DoNotTransfer and the
        /// reference is left alone. The call then goes to the virtual method, so a managed override
        /// runs. The long result is a primitive and is returned as is.
        /// </summary>
        static long n_PasswordRecipientInfoList_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PasswordRecipientInfoList_new ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Links the Java name and the "()J" signature (no arguments, returns a long) to the
        /// connector method named here. The connector supplies the callback used when a Java
        /// subclass overrides this method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfoList_new", "()J", "GetPasswordRecipientInfoList_newHandler")]
        public virtual unsafe long PasswordRecipientInfoList_new ()
        {
            // The id is "name.signature", and _members uses it to find the Java method. It has to
            // match the Java declaration character for character, or the lookup fails when the
            // method is called.
            const string __id = "passwordRecipientInfoList_new.()J";
            try {
                // No arguments, so null is passed instead of an argument buffer. Dispatch is
                // virtual, so an override in a Java subclass is the code that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the callback delegate on the first request and stores it in a static field, so
        /// later requests get the same instance. The delegate type fits the n_ method below:
        /// environment and this pointers plus a long in, a reference out.
        /// </summary>
        static Delegate GetPasswordRecipientInfoList_next_JHandler ()
        {
            if (cb_passwordRecipientInfoList_next_J == null)
                cb_passwordRecipientInfoList_next_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PasswordRecipientInfoList_next_J);
            return cb_passwordRecipientInfoList_next_J;
        }

        /// <summary>
        /// Callback for next. Because the result is turned into a new local reference, the Java
        /// caller receives a valid object reference to the returned list.
        /// </summary>
        static IntPtr n_PasswordRecipientInfoList_next_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives the managed result's Java object to JNI as a local reference,
            // which JNI returns to the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.PasswordRecipientInfoList_next (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature takes one long (J) and returns a PasswordRecipientInfoList object. It is
        /// the same long kind of value that the _new methods return.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfoList_next", "(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;", "GetPasswordRecipientInfoList_next_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList PasswordRecipientInfoList_next (long p0)
        {
            const string __id = "passwordRecipientInfoList_next.(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;";
            try {
                // One argument slot is allocated on the stack. It exists only during this call, so
                // no heap allocation happens per call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper. The wrapper
                // owns it, so no separate DeleteLocalRef is needed here. A null Java result comes
                // back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same caching pattern as the next handler, but it is bound to the prev callback.
        /// </summary>
        static Delegate GetPasswordRecipientInfoList_prev_JHandler ()
        {
            if (cb_passwordRecipientInfoList_prev_J == null)
                cb_passwordRecipientInfoList_prev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PasswordRecipientInfoList_prev_J);
            return cb_passwordRecipientInfoList_prev_J;
        }

        /// <summary>
        /// Callback for prev. The managed result is handed back as a fresh local reference, just as
        /// next does.
        /// </summary>
        static IntPtr n_PasswordRecipientInfoList_prev_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PasswordRecipientInfoList_prev (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Marshals exactly like PasswordRecipientInfoList_next. Only the Java method it targets
        /// differs, so a change to one should usually be made to both.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfoList_prev", "(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;", "GetPasswordRecipientInfoList_prev_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList PasswordRecipientInfoList_prev (long p0)
        {
            const string __id = "passwordRecipientInfoList_prev.(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The long is passed by value. There is nothing to copy back or release
                // afterwards, which is why the finally block is empty.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// The delegate type ends in V because close returns nothing to Java.
        /// </summary>
        static Delegate GetPasswordRecipientInfo_close_JHandler ()
        {
            if (cb_passwordRecipientInfo_close_J == null)
                cb_passwordRecipientInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_PasswordRecipientInfo_close_J);
            return cb_passwordRecipientInfo_close_J;
        }

        /// <summary>
        /// Callback for close. It has no result to marshal, so it only forwards the long to the
        /// virtual method.
        /// </summary>
        static void n_PasswordRecipientInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PasswordRecipientInfo_close (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// "(J)V" means it takes a long and returns void. Nothing in this wrapper records that a
        /// value has been closed, so the caller must not pass that long to the accessor methods
        /// afterwards.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfo_close", "(J)V", "GetPasswordRecipientInfo_close_JHandler")]
        public virtual unsafe void PasswordRecipientInfo_close (long p0)
        {
            const string __id = "passwordRecipientInfo_close.(J)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Invoked for its effect only, so there is no return value to convert.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for encryptedKey, whose Java result is a byte array.
        /// </summary>
        static Delegate GetPasswordRecipientInfo_encryptedKey_JHandler ()
        {
            if (cb_passwordRecipientInfo_encryptedKey_J == null)
                cb_passwordRecipientInfo_encryptedKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PasswordRecipientInfo_encryptedKey_J);
            return cb_passwordRecipientInfo_encryptedKey_J;
        }

        /// <summary>
        /// Callback for encryptedKey. The managed byte[] result is copied into a new Java byte
        /// array that goes back to Java.
        /// </summary>
        static IntPtr n_PasswordRecipientInfo_encryptedKey_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed bytes into a new Java array. Changes made to the managed
            // array after this point do not reach Java.
            return JNIEnv.NewArray (__this.PasswordRecipientInfo_encryptedKey (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// "(J)[B" means it takes a long and returns a Java byte array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfo_encryptedKey", "(J)[B", "GetPasswordRecipientInfo_encryptedKey_JHandler")]
        public virtual unsafe byte[] PasswordRecipientInfo_encryptedKey (long p0)
        {
            const string __id = "passwordRecipientInfo_encryptedKey.(J)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // GetArray copies the Java byte array into a new managed byte[] and, with
                // TransferLocalRef, releases the local reference. The returned array is a copy
                // that is not tied to the Java one.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for keyEncryptionAlgorithm. That callback returns a Java object that
        /// implements AlgInfo.
        /// </summary>
        static Delegate GetPasswordRecipientInfo_keyEncryptionAlgorithm_JHandler ()
        {
            if (cb_passwordRecipientInfo_keyEncryptionAlgorithm_J == null)
                cb_passwordRecipientInfo_keyEncryptionAlgorithm_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PasswordRecipientInfo_keyEncryptionAlgorithm_J);
            return cb_passwordRecipientInfo_keyEncryptionAlgorithm_J;
        }

        /// <summary>
        /// Callback for keyEncryptionAlgorithm. The result is typed as the interface IAlgInfo, and
        /// it is passed to Java through its underlying Java object reference.
        /// </summary>
        static IntPtr n_PasswordRecipientInfo_keyEncryptionAlgorithm_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PasswordRecipientInfo_keyEncryptionAlgorithm (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java return type is the AlgInfo interface, so the managed side is typed as IAlgInfo
        /// rather than a concrete class.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfo_keyEncryptionAlgorithm", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetPasswordRecipientInfo_keyEncryptionAlgorithm_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo PasswordRecipientInfo_keyEncryptionAlgorithm (long p0)
        {
            const string __id = "passwordRecipientInfo_keyEncryptionAlgorithm.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // GetObject<IAlgInfo> finds or creates a managed object for the Java reference
                // that can be used through the interface, and it takes ownership of the local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for the no-argument PasswordRecipientInfo_new. The two-argument
        /// overload has its own handler and cache field, since JNI tells the overloads apart by
        /// signature.
        /// </summary>
        static Delegate GetPasswordRecipientInfo_newHandler ()
        {
            if (cb_passwordRecipientInfo_new == null)
                cb_passwordRecipientInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_PasswordRecipientInfo_new);
            return cb_passwordRecipientInfo_new;
        }

        /// <summary>
        /// Callback for the no-argument constructor-like method. The long it returns goes straight
        /// back to Java.
        /// </summary>
        static long n_PasswordRecipientInfo_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PasswordRecipientInfo_new ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same Java name as the overload below but with the "()J" signature. The signature is what
        /// picks the Java overload.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfo_new", "()J", "GetPasswordRecipientInfo_newHandler")]
        public virtual unsafe long PasswordRecipientInfo_new ()
        {
            const string __id = "passwordRecipientInfo_new.()J";
            try {
                // Returns the long as the Java method produced it. These long values are what the
                // close and accessor methods take later.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for the overload that takes an AlgInfo and a byte array.
        /// </summary>
        static Delegate GetPasswordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayBHandler ()
        {
            if (cb_passwordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB == null)
                cb_passwordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_J) n_PasswordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB);
            return cb_passwordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB;
        }

        /// <summary>
        /// Callback for the two-argument overload. Each Java argument is turned into a managed
        /// value before the virtual method runs.
        /// </summary>
        static long n_PasswordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The AlgInfo reference belongs to the Java caller, so the managed peer is looked up
            // without taking ownership.
            global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Copies the Java byte array into a managed array. The override works on this copy,
            // not on the Java memory.
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            long __ret = __this.PasswordRecipientInfo_new (p0, p1);
            // Copies the managed array back into the Java array, so changes the override made to
            // p1 are seen by the Java caller. It is skipped when no array was passed.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature takes an AlgInfo object and a byte array and returns a long, like the
        /// no-argument overload.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("passwordRecipientInfo_new", "(Lcom/galvivo/crypto/foundation/AlgInfo;[B)J", "GetPasswordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayBHandler")]
        public virtual unsafe long PasswordRecipientInfo_new (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0, byte[] p1)
        {
            const string __id = "passwordRecipientInfo_new.(Lcom/galvivo/crypto/foundation/AlgInfo;[B)J";
            // Creates a Java copy of p1 before the try. If this step throws, no reference exists
            // yet for the finally block to release.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null p0 becomes a null Java reference. Any other value is cast to
                // Java.Lang.Object to get its handle, so an IAlgInfo that does not derive from
                // Java.Lang.Object throws InvalidCastException here.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
                return __rm;
            } finally {
                // Runs whether the call succeeded or threw. It copies the Java array's contents
                // back into p1, so changes Java made in place reach the caller, and then frees the
                // local reference.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p0 and p1 reachable until the call has finished. Without this, the garbage
                // collector could collect p0 while its Java handle is still in use.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for PbeAlgInfo_algId.
        /// </summary>
        static Delegate GetPbeAlgInfo_algId_JHandler ()
        {
            if (cb_pbeAlgInfo_algId_J == null)
                cb_pbeAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PbeAlgInfo_algId_J);
            return cb_pbeAlgInfo_algId_J;
        }

        /// <summary>
        /// Callback for PbeAlgInfo_algId. The returned AlgId is passed back to Java as a new local
        /// reference.
        /// </summary>
        static IntPtr n_PbeAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PbeAlgInfo_algId (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a long and returns an AlgId object. The return type is a concrete class, not an
        /// interface.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pbeAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetPbeAlgInfo_algId_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId PbeAlgInfo_algId (long p0)
        {
            const string __id = "pbeAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Takes ownership of the returned local reference. A null Java result comes back
                // as null.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for cipherAlgInfo.
        /// </summary>
        static Delegate GetPbeAlgInfo_cipherAlgInfo_JHandler ()
        {
            if (cb_pbeAlgInfo_cipherAlgInfo_J == null)
                cb_pbeAlgInfo_cipherAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PbeAlgInfo_cipherAlgInfo_J);
            return cb_pbeAlgInfo_cipherAlgInfo_J;
        }

        /// <summary>
        /// Callback for cipherAlgInfo. It converts the IAlgInfo result to a local reference for
        /// Java.
        /// </summary>
        static IntPtr n_PbeAlgInfo_cipherAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PbeAlgInfo_cipherAlgInfo (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the cipher part of the value as an AlgInfo, using the same marshalling as
        /// kdfAlgInfo.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pbeAlgInfo_cipherAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetPbeAlgInfo_cipherAlgInfo_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo PbeAlgInfo_cipherAlgInfo (long p0)
        {
            const string __id = "pbeAlgInfo_cipherAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the Java result as IAlgInfo and takes ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for PbeAlgInfo_close.
        /// </summary>
        static Delegate GetPbeAlgInfo_close_JHandler ()
        {
            if (cb_pbeAlgInfo_close_J == null)
                cb_pbeAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_PbeAlgInfo_close_J);
            return cb_pbeAlgInfo_close_J;
        }

        /// <summary>
        /// Callback for PbeAlgInfo_close. It only forwards the long and returns nothing.
        /// </summary>
        static void n_PbeAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PbeAlgInfo_close (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a long of the kind PbeAlgInfo_new returns. The wrapper itself keeps no state about
        /// it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pbeAlgInfo_close", "(J)V", "GetPbeAlgInfo_close_JHandler")]
        public virtual unsafe void PbeAlgInfo_close (long p0)
        {
            const string __id = "pbeAlgInfo_close.(J)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for kdfAlgInfo.
        /// </summary>
        static Delegate GetPbeAlgInfo_kdfAlgInfo_JHandler ()
        {
            if (cb_pbeAlgInfo_kdfAlgInfo_J == null)
                cb_pbeAlgInfo_kdfAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PbeAlgInfo_kdfAlgInfo_J);
            return cb_pbeAlgInfo_kdfAlgInfo_J;
        }

        /// <summary>
        /// Callback for kdfAlgInfo. It works the same way as the cipherAlgInfo callback.
        /// </summary>
        static IntPtr n_PbeAlgInfo_kdfAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PbeAlgInfo_kdfAlgInfo (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the KDF part as an AlgInfo through the Java method with signature
        /// "(J)L...AlgInfo;".
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pbeAlgInfo_kdfAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetPbeAlgInfo_kdfAlgInfo_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo PbeAlgInfo_kdfAlgInfo (long p0)
        {
            const string __id = "pbeAlgInfo_kdfAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for PbeAlgInfo_new.
        /// </summary>
        static Delegate GetPbeAlgInfo_newHandler ()
        {
            if (cb_pbeAlgInfo_new == null)
                cb_pbeAlgInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_PbeAlgInfo_new);
            return cb_pbeAlgInfo_new;
        }

        /// <summary>
        /// Callback for PbeAlgInfo_new. It returns the long from the virtual method unchanged.
        /// </summary>
        static long n_PbeAlgInfo_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PbeAlgInfo_new ();
        }
#pragma warning restore 0169

        /// <summary>
        /// A no-argument Java method that returns a long. The marshalling matches
        /// PasswordRecipientInfo_new.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pbeAlgInfo_new", "()J", "GetPbeAlgInfo_newHandler")]
        public virtual unsafe long PbeAlgInfo_new ()
        {
            const string __id = "pbeAlgInfo_new.()J";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pem_title. Its delegate type takes one reference and returns one
        /// reference.
        /// </summary>
        static Delegate GetPem_title_arrayBHandler ()
        {
            if (cb_pem_title_arrayB == null)
                cb_pem_title_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Pem_title_arrayB);
            return cb_pem_title_arrayB;
        }

        /// <summary>
        /// Callback for pem_title. The input Java byte array is copied into managed memory, the
        /// override runs, and its result becomes a new Java array.
        /// </summary>
        static IntPtr n_Pem_title_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result array is created before the input is copied back. The order does not
            // affect the outcome, because the two arrays are separate.
            IntPtr __ret = JNIEnv.NewArray (__this.Pem_title (p0));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// "([B)[B" means it takes a byte array and returns a new byte array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pem_title", "([B)[B", "GetPem_title_arrayBHandler")]
        public virtual unsafe byte[] Pem_title (byte[] p0)
        {
            const string __id = "pem_title.([B)[B";
            // Copies p0 into a new Java array for the call.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Copies the Java result into a managed byte[] and releases the returned local
                // reference.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Copies any in-place changes Java made to the argument back into p0, then frees
                // the Java copy. Neither step runs for a null p0.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pem_unwrap.
        /// </summary>
        static Delegate GetPem_unwrap_arrayBHandler ()
        {
            if (cb_pem_unwrap_arrayB == null)
                cb_pem_unwrap_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Pem_unwrap_arrayB);
            return cb_pem_unwrap_arrayB;
        }

        /// <summary>
        /// Callback for pem_unwrap. It uses the same byte-array-in, byte-array-out marshalling as
        /// pem_title.
        /// </summary>
        static IntPtr n_Pem_unwrap_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray (__this.Pem_unwrap (p0));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a byte array and returns a byte array. The argument is copied in and out, and the
        /// result is a new managed copy.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pem_unwrap", "([B)[B", "GetPem_unwrap_arrayBHandler")]
        public virtual unsafe byte[] Pem_unwrap (byte[] p0)
        {
            const string __id = "pem_unwrap.([B)[B";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pem_unwrappedLen, which uses int only.
        /// </summary>
        static Delegate GetPem_unwrappedLen_IHandler ()
        {
            if (cb_pem_unwrappedLen_I == null)
                cb_pem_unwrappedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Pem_unwrappedLen_I);
            return cb_pem_unwrappedLen_I;
        }

        /// <summary>
        /// Callback for pem_unwrappedLen. Both the argument and the result are primitive ints, so
        /// no conversion or cleanup is needed.
        /// </summary>
        static int n_Pem_unwrappedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Pem_unwrappedLen (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// "(I)I" means one int in and one int out.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pem_unwrappedLen", "(I)I", "GetPem_unwrappedLen_IHandler")]
        public virtual unsafe int Pem_unwrappedLen (int p0)
        {
            const string __id = "pem_unwrappedLen.(I)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The int result is returned unchanged. There is no reference to release, so the
                // finally block is empty.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
                return __rm;
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pem_wrap, which takes a String and a byte array.
        /// </summary>
        static Delegate GetPem_wrap_Ljava_lang_String_arrayBHandler ()
        {
            if (cb_pem_wrap_Ljava_lang_String_arrayB == null)
                cb_pem_wrap_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Pem_wrap_Ljava_lang_String_arrayB);
            return cb_pem_wrap_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Callback for pem_wrap. The Java string and byte array are converted to managed values,
        /// the override runs, and its byte[] result is copied into a new Java array.
        /// </summary>
        static IntPtr n_Pem_wrap_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string. The caller keeps ownership
            // of the Java reference.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray (__this.Pem_wrap (p0, p1));
            // Only the byte array is copied back to Java. A managed string cannot be changed, so
            // it has nothing to return.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a String and a byte array and returns a new byte array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pem_wrap", "(Ljava/lang/String;[B)[B", "GetPem_wrap_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe byte[] Pem_wrap (string p0, byte[] p1)
        {
            const string __id = "pem_wrap.(Ljava/lang/String;[B)[B";
            // Creates a Java string from p0, which gives a local reference that has to be
            // released.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // The string reference is released on every path, including when the Java call
                // throws.
                JNIEnv.DeleteLocalRef (native_p0);
                // Copies in-place changes back into p1 and frees the Java array when an array was
                // passed.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Only p1 needs GC.KeepAlive. The string's characters were already copied into the
                // Java string, so the managed string is not needed during the call.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pem_wrappedLen. Its delegate takes a reference and an int and
        /// returns an int.
        /// </summary>
        static Delegate GetPem_wrappedLen_Ljava_lang_String_IHandler ()
        {
            if (cb_pem_wrappedLen_Ljava_lang_String_I == null)
                cb_pem_wrappedLen_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_Pem_wrappedLen_Ljava_lang_String_I);
            return cb_pem_wrappedLen_Ljava_lang_String_I;
        }

        /// <summary>
        /// Callback for pem_wrappedLen. It converts the Java string to a managed string and passes
        /// the int through unchanged.
        /// </summary>
        static int n_Pem_wrappedLen_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Pem_wrappedLen (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a String and an int and returns an int. Only the string needs a JNI reference.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pem_wrappedLen", "(Ljava/lang/String;I)I", "GetPem_wrappedLen_Ljava_lang_String_IHandler")]
        public virtual unsafe int Pem_wrappedLen (string p0, int p1)
        {
            const string __id = "pem_wrappedLen.(Ljava/lang/String;I)I";
            // Creates the Java string, which the finally block releases after the call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
                return __rm;
            } finally {
                // Releases the string reference whether the call returned or threw.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for pkcs5Pbes2_algId.
        /// </summary>
        static Delegate GetPkcs5Pbes2_algId_JHandler ()
        {
            if (cb_pkcs5Pbes2_algId_J == null)
                cb_pkcs5Pbes2_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Pkcs5Pbes2_algId_J);
            return cb_pkcs5Pbes2_algId_J;
        }

        /// <summary>
        /// Callback for pkcs5Pbes2_algId. The AlgId result goes back to Java as a new local
        /// reference.
        /// </summary>
        static IntPtr n_Pkcs5Pbes2_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Pkcs5Pbes2_algId (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a long and returns an AlgId. The marshalling is the same as PbeAlgInfo_algId.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbes2_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetPkcs5Pbes2_algId_JHandler")]
        public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Pkcs5Pbes2_algId (long p0)
        {
            const string __id = "pkcs5Pbes2_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Takes ownership of the returned local reference, so the caller does not need to
                // release anything.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
