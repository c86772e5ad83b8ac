/*
 * Exposes Java-side seed entropy source, SHA-224 and SHA-256 operations to managed code by calling
 * Java instance methods over JNI by their name and signature strings. Each Java method gets three
 * cooperating members: a public virtual wrapper that packs arguments into JniArgumentValue slots
 * and invokes the Java method; a static n_ callback that Java uses to reach the managed method;
 * and a Get…Handler that builds and caches that callback as a delegate in a cb_ field. The long
 * returned by the *_new methods and the long p0 taken by most others are passed through unchanged
 * and never read here. Byte arrays are copied into fresh Java arrays for each call and copied back
 * afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI : global::Java.Lang.Object
    {
        /// <summary>
        /// Java signature (JI)[B: a long and an int go in, a Java byte array comes back; the two
        /// argument slots below must keep that order.
        /// </summary>
        [Register ("seedEntropySource_gather", "(JI)[B", "GetSeedEntropySource_gather_JIHandler")]
        public unsafe virtual byte[] SeedEntropySource_gather(long p0, int p1)
        {
            unsafe {
                // stackalloc puts the argument buffer on this method's stack, so it is released
                // when the call returns and needs no cleanup.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                // TransferLocalRef hands the returned local reference to GetArray, which copies
                // the Java bytes into a new managed byte[] and releases the reference, so the
                // caller owns the returned array outright.
                return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("seedEntropySource_gather.(JI)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the Java-to-managed callback for isStrong on first use and keeps it in a static
        /// field so the same delegate stays reachable for later calls; the null check is not
        /// locked, so concurrent first calls may each build one and the last assignment is kept.
        /// </summary>
        static Delegate GetSeedEntropySource_isStrong_JHandler ()
        {
            if (cb_seedEntropySource_isStrong_J == null)
                cb_seedEntropySource_isStrong_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_SeedEntropySource_isStrong_J);
            return cb_seedEntropySource_isStrong_J;
        }

        /// <summary>
        /// Entry point when Java invokes the method: the Java this reference is turned into its
        /// managed peer with DoNotTransfer, so the reference stays owned by the JNI caller, and the
        /// call goes through the virtual method so a managed override runs.
        /// </summary>
        static bool n_SeedEntropySource_isStrong_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SeedEntropySource_isStrong (p0);
        }

#pragma warning restore 0169
        /// <summary>
        /// Signature (J)Z: takes the long handle and returns a Java boolean, which
        /// InvokeVirtualBooleanMethod converts straight to a C# bool.
        /// </summary>
        [Register ("seedEntropySource_isStrong", "(J)Z", "GetSeedEntropySource_isStrong_JHandler")]
        public unsafe virtual bool SeedEntropySource_isStrong(long p0)
        {
            unsafe {
                // One slot, because the Java method takes only the long p0.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("seedEntropySource_isStrong.(J)Z", this, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as the other handlers; the delegate type Func&lt;IntPtr, IntPtr,
        /// long&gt; matches a callback that takes the JNI environment and this and returns a long.
        /// </summary>
        static Delegate GetSeedEntropySource_newHandler ()
        {
            if (cb_seedEntropySource_new == null)
                cb_seedEntropySource_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SeedEntropySource_new);
            return cb_seedEntropySource_new;
        }

        /// <summary>
        /// No array or object arguments, so nothing is converted or copied back; the long result
        /// flows to Java as is.
        /// </summary>
        static long n_SeedEntropySource_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SeedEntropySource_new ();
        }

#pragma warning restore 0169
        /// <summary>
        /// Create seed entropy source and return memory address to access it later
        /// </summary>
        [Register ("seedEntropySource_new", "()J", "GetSeedEntropySource_newHandler")]
        public unsafe virtual long SeedEntropySource_new()
        {
            unsafe {
                // No parameters, so null is passed instead of an argument buffer; the returned
                // long is only handed to the caller and nothing in this class dereferences it.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("seedEntropySource_new.()J", this, null);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Action rather than Func because the Java method returns void; the two extra parameters
        /// are the long handle and the Java byte array reference.
        /// </summary>
        static Delegate GetSeedEntropySource_resetSeed_JarrayBHandler ()
        {
            if (cb_seedEntropySource_resetSeed_JarrayB == null)
                cb_seedEntropySource_resetSeed_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_SeedEntropySource_resetSeed_JarrayB);
            return cb_seedEntropySource_resetSeed_JarrayB;
        }

        /// <summary>
        /// Java-to-managed path for resetSeed: the incoming Java byte array is copied into a
        /// managed array, the managed method runs, and the bytes are copied back.
        /// </summary>
        static void n_SeedEntropySource_resetSeed_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the Java array reference owned by the caller; GetArray only
            // copies its contents into a new managed array.
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SeedEntropySource_resetSeed (p0, p1);
            // Writing back makes any change the managed method made to p1 visible in the caller's
            // Java array; skipped when the Java side passed null.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }

#pragma warning restore 0169
        /// <summary>
        /// Sets a specific seed
        /// </summary>
        [Register ("seedEntropySource_resetSeed", "(J[B)V", "GetSeedEntropySource_resetSeed_JarrayBHandler")]
        public unsafe virtual void SeedEntropySource_resetSeed(long p0, byte[] p1)
        {
            // Copies the managed seed bytes into a new Java array and yields its local reference;
            // for a 16-byte seed that is a 16-element Java byte array holding the same values.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // InvokeVirtualVoidMethod dispatches virtually, so a Java subclass override of
                // seedEntropySource_resetSeed runs instead of the base method if one exists.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("seedEntropySource_resetSeed.(J[B)V", this, __args);
            } finally {
                // After the call the Java array is copied back over p1, so changes the Java side
                // made to the seed buffer show up in the caller's array, and the local reference
                // is then deleted so it does not pile up in the JNI local reference table.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable until the Java call and the copy-back have finished.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the callback Java uses to reach Sha224_algId; the delegate
        /// returns an IntPtr because the result is a Java object reference.
        /// </summary>
        static Delegate GetSha224_algId_JHandler ()
        {
            if (cb_sha224_algId_J == null)
                cb_sha224_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha224_algId_J);
            return cb_sha224_algId_J;
        }

        /// <summary>
        /// Java-to-managed path for sha224_algId; the managed result is turned back into a JNI
        /// reference before returning to Java.
        /// </summary>
        static IntPtr n_Sha224_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives the calling Java code a local reference to the Java object
            // behind the returned AlgId peer.
            return JNIEnv.ToLocalJniHandle (__this.Sha224_algId (p0));
        }

#pragma warning restore 0169
        /// <summary>
        /// Signature maps a long handle to a Java AlgId object, whose managed peer is returned.
        /// </summary>
        [Register ("sha224_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSha224_algId_JHandler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId Sha224_algId(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // GetObject wraps the returned reference in the matching managed AlgId peer;
                // TransferLocalRef lets the wrapper take over and release the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha224_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same handler pattern with an Action delegate, since sha224_close returns nothing.
        /// </summary>
        static Delegate GetSha224_close_JHandler ()
        {
            if (cb_sha224_close_J == null)
                cb_sha224_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Sha224_close_J);
            return cb_sha224_close_J;
        }

        /// <summary>
        /// Forwards a Java call to the virtual Sha224_close, so a managed override can run.
        /// </summary>
        static void n_Sha224_close_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Sha224_close (p0);
        }

#pragma warning restore 0169
        /// <summary>
        /// Passes the handle p0 to the Java close method; this wrapper keeps no record of the
        /// handle, so closing it twice or using it later is not caught here.
        /// </summary>
        [Register ("sha224_close", "(J)V", "GetSha224_close_JHandler")]
        public unsafe virtual void Sha224_close(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The void invoke carries no result back; any effect is on the Java side only.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha224_close.(J)V", this, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_finish; its IntPtr result is the reference to a Java byte
        /// array.
        /// </summary>
        static Delegate GetSha224_finish_JHandler ()
        {
            if (cb_sha224_finish_J == null)
                cb_sha224_finish_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha224_finish_J);
            return cb_sha224_finish_J;
        }

        /// <summary>
        /// Java-to-managed path for sha224_finish, returning the managed digest to Java as a new
        /// Java array.
        /// </summary>
        static IntPtr n_Sha224_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed byte[] returned by Sha224_finish into a fresh Java array
            // and hands Java a local reference to it.
            return JNIEnv.NewArray (__this.Sha224_finish (p0));
        }

#pragma warning restore 0169
        /// <summary>
        /// Signature (J)[B: takes the context handle and returns a Java byte array with the result.
        /// </summary>
        [Register ("sha224_finish", "(J)[B", "GetSha224_finish_JHandler")]
        public unsafe virtual byte[] Sha224_finish(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The Java array is copied into a new managed byte[], and TransferLocalRef
                // releases the Java reference once the copy is made.
                return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha224_finish.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the one-shot sha224_hash; the delegate takes the Java input array reference
        /// and returns the output array reference.
        /// </summary>
        static Delegate GetSha224_hash_arrayBHandler ()
        {
            if (cb_sha224_hash_arrayB == null)
                cb_sha224_hash_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sha224_hash_arrayB);
            return cb_sha224_hash_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for sha224_hash: the input is copied in, hashed by the managed
        /// method, and the output copied into a new Java array.
        /// </summary>
        static IntPtr n_Sha224_hash_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java input bytes into a managed array; the Java reference stays owned by
            // the caller because of DoNotTransfer.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result array is made before the input is copied back, so the Java return value
            // is ready even if the copy-back changes nothing.
            IntPtr __ret = JNIEnv.NewArray (__this.Sha224_hash (p0));
            // Copies the managed input back into the caller's Java array so both agree after the
            // call; skipped for a null input.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        /// <summary>
        /// Hash fully formed data. Computes a hash value, given the input bytes
        /// </summary>
        [Register ("sha224_hash", "([B)[B", "GetSha224_hash_arrayBHandler")]
        public unsafe virtual byte[] Sha224_hash(byte[] p0)
        {
            // Unlike the other SHA-224 methods this one takes no handle, only the input bytes;
            // they are copied into a new Java array whose local reference is passed.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The result is held as a JniObjectReference first so the finally block still runs
                // the copy-back and cleanup after it is read.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("sha224_hash.([B)[B", this, __args);
                // Copies the Java result into a managed byte[] and releases the Java reference;
                // the return value is computed before the finally block runs.
                return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Copies the Java input array back over p0 and deletes its local reference; for
                // null input nothing was copied and nothing is deleted.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                // Keeps the input array reachable until the Java call and the copy-back have
                // completed.
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_new, typed to return the long handle straight to Java.
        /// </summary>
        static Delegate GetSha224_newHandler ()
        {
            if (cb_sha224_new == null)
                cb_sha224_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Sha224_new);
            return cb_sha224_new;
        }

        /// <summary>
        /// Java-to-managed path for sha224_new; the long passes through without conversion.
        /// </summary>
        static long n_Sha224_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Sha224_new ();
        }

#pragma warning restore 0169
        /// <summary>
        /// Signature ()J: no arguments, returns the long that other SHA-224 methods take as p0.
        /// </summary>
        [Register ("sha224_new", "()J", "GetSha224_newHandler")]
        public unsafe virtual long Sha224_new()
        {
            unsafe {
                // null arguments because the Java method has no parameters.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("sha224_new.()J", this, null);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_produceAlgInfo, which returns a Java object reference as
        /// IntPtr.
        /// </summary>
        static Delegate GetSha224_produceAlgInfo_JHandler ()
        {
            if (cb_sha224_produceAlgInfo_J == null)
                cb_sha224_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha224_produceAlgInfo_J);
            return cb_sha224_produceAlgInfo_J;
        }

        /// <summary>
        /// Java-to-managed path for sha224_produceAlgInfo; the managed IAlgInfo result is handed
        /// back as a local Java reference.
        /// </summary>
        static IntPtr n_Sha224_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle takes the Java object behind the returned IAlgInfo and yields a
            // local reference for the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Sha224_produceAlgInfo (p0));
        }

#pragma warning restore 0169
        /// <summary>
        /// The Java method returns the AlgInfo class, while the managed wrapper exposes it through
        /// the IAlgInfo interface.
        /// </summary>
        [Register ("sha224_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSha224_produceAlgInfo_JHandler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo Sha224_produceAlgInfo(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // GetObject builds or finds a managed IAlgInfo peer for the returned reference and
                // takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha224_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_restoreAlgInfo; the extra IntPtr is the reference to the
        /// AlgInfo argument.
        /// </summary>
        static Delegate GetSha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
        {
            if (cb_sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
                cb_sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
            return cb_sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        }

        /// <summary>
        /// Java-to-managed path for sha224_restoreAlgInfo: the Java AlgInfo argument is wrapped as
        /// a managed IAlgInfo before the virtual method is called.
        /// </summary>
        static void n_Sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the Java caller owning the AlgInfo reference; the wrapper only
            // borrows it for this call.
            global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Sha224_restoreAlgInfo (p0, p1);
        }

#pragma warning restore 0169
        /// <summary>
        /// Takes a context handle and an algorithm-info object; nothing is returned, so any effect
        /// is on the Java side.
        /// </summary>
        [Register ("sha224_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetSha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
        public unsafe virtual void Sha224_restoreAlgInfo(long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                // A null p1 goes to Java as a null reference (IntPtr.Zero); otherwise p1 is cast
                // to Java.Lang.Object to get its handle, and an IAlgInfo implementation that is
                // not a Java.Lang.Object throws InvalidCastException here.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha224_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V", this, __args);
            } finally {
                // Keeps p1 and its Java handle alive until the Java call returns, since only the
                // raw handle sits in the argument buffer.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_start, an Action because the Java method is void.
        /// </summary>
        static Delegate GetSha224_start_JHandler ()
        {
            if (cb_sha224_start_J == null)
                cb_sha224_start_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Sha224_start_J);
            return cb_sha224_start_J;
        }

        /// <summary>
        /// Forwards a Java call to the virtual Sha224_start so a managed override can run.
        /// </summary>
        static void n_Sha224_start_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Sha224_start (p0);
        }

#pragma warning restore 0169
        /// <summary>
        /// Signature (J)V: only the context handle is passed.
        /// </summary>
        [Register ("sha224_start", "(J)V", "GetSha224_start_JHandler")]
        public unsafe virtual void Sha224_start(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha224_start.(J)V", this, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha224_update; the delegate takes the handle and a Java byte
        /// array reference.
        /// </summary>
        static Delegate GetSha224_update_JarrayBHandler ()
        {
            if (cb_sha224_update_JarrayB == null)
                cb_sha224_update_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Sha224_update_JarrayB);
            return cb_sha224_update_JarrayB;
        }

        /// <summary>
        /// Java-to-managed path for sha224_update, following the same copy-in, call, copy-back
        /// steps as the seed reset callback.
        /// </summary>
        static void n_Sha224_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java chunk into a managed array before the managed update sees it.
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Sha224_update (p0, p1);
            // Writes the managed bytes back so the Java caller's array matches after the call;
            // skipped for null.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }

#pragma warning restore 0169
        /// <summary>
        /// Add more bytes into the current hash computation
        /// </summary>
        [Register ("sha224_update", "(J[B)V", "GetSha224_update_JarrayBHandler")]
        public unsafe virtual void Sha224_update(long p0, byte[] p1)
        {
            // Each call copies the whole chunk into a new Java array, so a 1,000-byte chunk means
            // 1,000 bytes copied in and, after the call, 1,000 copied back.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha224_update.(J[B)V", this, __args);
            } finally {
                // Copies the Java array back over p1 and deletes the local reference, which
                // matters when update is called in a loop because each call creates one.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable through the Java call and the copy-back.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// SHA-256 counterpart of the algId handler, cached in its own static field.
        /// </summary>
        static Delegate GetSha256_algId_JHandler ()
        {
            if (cb_sha256_algId_J == null)
                cb_sha256_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha256_algId_J);
            return cb_sha256_algId_J;
        }

        static IntPtr n_Sha256_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns Java a local reference to the object behind the managed AlgId result.
            return JNIEnv.ToLocalJniHandle (__this.Sha256_algId (p0));
        }

#pragma warning restore 0169
        /// <summary>
        /// Same long-to-AlgId mapping as the SHA-224 variant, but calls sha256_algId.
        /// </summary>
        [Register ("sha256_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSha256_algId_JHandler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId Sha256_algId(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Wraps the returned Java AlgId in its managed peer and takes ownership of the
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha256_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for sha256_close, cached like every other callback here.
        /// </summary>
        static Delegate GetSha256_close_JHandler ()
        {
            if (cb_sha256_close_J == null)
                cb_sha256_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Sha256_close_J);
            return cb_sha256_close_J;
        }

        static void n_Sha256_close_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual method so a managed override of Sha256_close runs.
            __this.Sha256_close (p0);
        }

#pragma warning restore 0169
        /// <summary>
        /// Passes the handle to the Java close method; nothing here tracks whether it was already
        /// closed.
        /// </summary>
        [Register ("sha256_close", "(J)V", "GetSha256_close_JHandler")]
        public unsafe virtual void Sha256_close(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha256_close.(J)V", this, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_finish, whose IntPtr result is a Java byte array
        /// reference.
        /// </summary>
        static Delegate GetSha256_finish_JHandler ()
        {
            if (cb_sha256_finish_J == null)
                cb_sha256_finish_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha256_finish_J);
            return cb_sha256_finish_J;
        }

        static IntPtr n_Sha256_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed digest into a new Java array and returns its local reference to
            // Java.
            return JNIEnv.NewArray (__this.Sha256_finish (p0));
        }

#pragma warning restore 0169
        [Register ("sha256_finish", "(J)[B", "GetSha256_finish_JHandler")]
        public unsafe virtual byte[] Sha256_finish(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Copies the Java result into a new managed byte[] and releases the returned
                // reference.
                return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha256_finish.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for the one-shot sha256_hash.
        /// </summary>
        static Delegate GetSha256_hash_arrayBHandler ()
        {
            if (cb_sha256_hash_arrayB == null)
                cb_sha256_hash_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sha256_hash_arrayB);
            return cb_sha256_hash_arrayB;
        }

        static IntPtr n_Sha256_hash_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java input into a managed array without taking ownership of the Java
            // reference.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The output Java array is built before the input is copied back, as in the SHA-224
            // version.
            IntPtr __ret = JNIEnv.NewArray (__this.Sha256_hash (p0));
            // Copies any change to the managed input back into the caller's Java array; skipped
            // when null.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

#pragma warning restore 0169
        /// <summary>
        /// Hash fully formed data. Computes a hash value, given the input bytes
        /// </summary>
        [Register ("sha256_hash", "([B)[B", "GetSha256_hash_arrayBHandler")]
        public unsafe virtual byte[] Sha256_hash(byte[] p0)
        {
            // Copies the input bytes into a new Java array; no handle is needed for this one-shot
            // call.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Holding the result reference first lets the finally block do the input copy-back
                // after the result is read.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("sha256_hash.([B)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Copies the Java input back over p0 and frees its local reference; skipped
                // entirely for null input.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                // Keeps p0 reachable until the Java call and copy-back are done.
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_new, returning the long handle straight to Java.
        /// </summary>
        static Delegate GetSha256_newHandler ()
        {
            if (cb_sha256_new == null)
                cb_sha256_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Sha256_new);
            return cb_sha256_new;
        }

        static long n_Sha256_new (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The long result passes to Java without conversion.
            return __this.Sha256_new ();
        }

#pragma warning restore 0169
        [Register ("sha256_new", "()J", "GetSha256_newHandler")]
        public unsafe virtual long Sha256_new()
        {
            unsafe {
                // No parameters, so no argument buffer; the returned long is what the other
                // SHA-256 methods take as p0.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("sha256_new.()J", this, null);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_produceAlgInfo.
        /// </summary>
        static Delegate GetSha256_produceAlgInfo_JHandler ()
        {
            if (cb_sha256_produceAlgInfo_J == null)
                cb_sha256_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Sha256_produceAlgInfo_J);
            return cb_sha256_produceAlgInfo_J;
        }

        static IntPtr n_Sha256_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gives the Java caller a local reference to the object behind the managed IAlgInfo
            // result.
            return JNIEnv.ToLocalJniHandle (__this.Sha256_produceAlgInfo (p0));
        }

#pragma warning restore 0169
        [Register ("sha256_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSha256_produceAlgInfo_JHandler")]
        public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo Sha256_produceAlgInfo(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Wraps the returned Java AlgInfo as a managed IAlgInfo and takes ownership of the
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("sha256_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_restoreAlgInfo, an Action because the Java method is
        /// void.
        /// </summary>
        static Delegate GetSha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
        {
            if (cb_sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
                cb_sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
            return cb_sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        }

        static void n_Sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrows the Java AlgInfo argument as a managed IAlgInfo; the caller keeps ownership
            // of the reference.
            global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Sha256_restoreAlgInfo (p0, p1);
        }

#pragma warning restore 0169
        [Register ("sha256_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetSha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
        public unsafe virtual void Sha256_restoreAlgInfo(long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                // Null p1 becomes a Java null; a non-null p1 must be a Java.Lang.Object, or the
                // cast throws before Java is called.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha256_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V", this, __args);
            } finally {
                // Keeps p1 alive while only its raw handle is in the argument buffer.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_start.
        /// </summary>
        static Delegate GetSha256_start_JHandler ()
        {
            if (cb_sha256_start_J == null)
                cb_sha256_start_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Sha256_start_J);
            return cb_sha256_start_J;
        }

        static void n_Sha256_start_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual method so a managed override of Sha256_start runs.
            __this.Sha256_start (p0);
        }

#pragma warning restore 0169
        [Register ("sha256_start", "(J)V", "GetSha256_start_JHandler")]
        public unsafe virtual void Sha256_start(long p0)
        {
            unsafe {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Invokes the Java start method with only the handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sha256_start.(J)V", this, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for sha256_update; takes the handle and a Java byte array reference.
        /// </summary>
        static Delegate GetSha256_update_JarrayBHandler ()
        {
            if (cb_sha256_update_JarrayB == null)
                cb_sha256_update_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Sha256_update_JarrayB);
            return cb_sha256_update_JarrayB;
        }

        static void n_Sha256_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java chunk into a managed array, leaving the Java reference owned by the
            // caller.
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Sha256_update (p0, p1);
            // Writes the managed bytes back into the caller's Java array so both stay equal;
            // skipped for null.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169
    }
}
