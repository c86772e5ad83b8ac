/*
 * Wraps a Java signer object so managed code can feed it data, set its hash and random source, and
 * ask for a signature or its length. The same wrapper also lets Java call back into managed
 * subclasses that override these methods. Each public method looks up its Java member in the
 * shared _members table by a "name.signature" key, packs arguments into a stack-allocated array
 * and invokes it over JNI. The wrapper keeps no instance state of its own: CCtx reads and writes a
 * field on the Java object. Each static n_ method is the reverse path, reached through a cached
 * delegate that its Get...Handler builds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register ("com/galvivo/crypto/foundation/Signer", DoNotGenerateAcw = true)]
    public class Signer : Java.Lang.Object, Java.Lang.IAutoCloseable
    {
        /// <summary>
        /// These callback delegates are created once, on first request by the matching
        /// Get...Handler, and are reused afterwards; each handler's name is the third argument of
        /// its method's Register attribute.
        /// </summary>
        static Delegate cb_appendData_arrayB;
        static Delegate cb_close;
        static Delegate cb_reset;
        static Delegate cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_sign_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;

        /// <summary>
        /// Resolves the registered class's fields and methods by keys such as "appendData.([B)V".
        /// Each key must match the Java member's name and JNI signature exactly, or the lookup
        /// fails at call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Signer", typeof (Signer));

        /// <summary>
        /// Not cached in managed code: each get reads, and each set writes, the Java long field
        /// cCtx (JNI type J) on the wrapped object.
        /// </summary>
        [Register ("cCtx")]
        public long CCtx {
            get {
                const string fieldId = "cCtx.J";
                return _members.InstanceFields.GetInt64Value (fieldId, this);
            }
            set {
                const string fieldId = "cCtx.J";
                _members.InstanceFields.SetValue (fieldId, this, value);
            }
        }

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// These overrides give the runtime this binding's member table, Java class handle and
        /// managed type.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java object is wrapped; transfer says whether this wrapper takes
        /// over the reference or leaves it with the caller.
        /// </summary>
        protected Signer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe Signer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A non-zero Handle means a peer was attached before this body ran, so no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() rather than typeof(Signer) lets a managed subclass get its own
            // instance. SetHandle with TransferLocalRef takes ownership of the returned local
            // reference, and FinishCreateInstance runs only after the handle is set.
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, null);
        }

        static Delegate GetAppendData_arrayBHandler ()
        {
            if (cb_appendData_arrayB == null)
                cb_appendData_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AppendData_arrayB));
            return cb_appendData_arrayB;
        }

        /// <summary>
        /// Runs when Java calls appendData on an object whose managed class overrides AppendData.
        /// The Java array is copied into a new managed array, the override runs, and the array is
        /// copied back so changes the override made reach the Java caller. When data comes back
        /// null, the copy back is skipped.
        /// </summary>
        static void n_AppendData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            self.AppendData (data);
            if (data != null)
                JNIEnv.CopyArray (data, native_data);
        }

        [Register ("appendData", "([B)V", "GetAppendData_arrayBHandler")]
        public virtual unsafe void AppendData (byte[] data)
        {
            const string methodId = "appendData.([B)V";
            // JNI cannot share the managed array, so Java gets its own copy; a 4-byte input
            // becomes a separate 4-element Java byte[].
            IntPtr nativeData = JNIEnv.NewArray (data);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (nativeData);
                _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, args);
            } finally {
                // The copy back keeps data in step with anything Java wrote into its array. The
                // local reference is freed only after that copy, and both steps are skipped for
                // null data.
                if (data != null) {
                    JNIEnv.CopyArray (nativeData, data);
                    JNIEnv.DeleteLocalRef (nativeData);
                }
                // Keeps data reachable until the JNI call and the copy back have finished.
                GC.KeepAlive (data);
            }
        }

        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Close));
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Close ();
        }

        /// <summary>
        /// Only invokes Java close(); it does not dispose this managed wrapper or release its
        /// handle.
        /// </summary>
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string methodId = "close.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, null);
        }

        /// <summary>
        /// Wraps the Java object that getInstance returns for a cCtx value; TransferLocalRef hands
        /// the returned local reference to the wrapper so it is not leaked.
        /// </summary>
        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Signer;", "")]
        public static unsafe Signer GetInstance (long cCtx)
        {
            const string methodId = "getInstance.(J)Lcom/galvivo/crypto/foundation/Signer;";
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (cCtx);
            var result = _members.StaticMethods.InvokeObjectMethod (methodId, args);
            return Java.Lang.Object.GetObject<Signer> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetResetHandler ()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Reset));
            return cb_reset;
        }

        static void n_Reset (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Reset ();
        }

        [Register ("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset ()
        {
            const string methodId = "reset.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, null);
        }

        static Delegate GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler ()
        {
            if (cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ == null)
                cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetHash_Lcom_galvivo_crypto_foundation_Hash_));
            return cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
        }

        static void n_SetHash_Lcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hash)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var hash = Java.Lang.Object.GetObject<IHash> (native_hash, JniHandleOwnership.DoNotTransfer);
            self.SetHash (hash);
        }

        [Register ("setHash", "(Lcom/galvivo/crypto/foundation/Hash;)V", "GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler")]
        public virtual unsafe void SetHash (IHash hash)
        {
            const string methodId = "setHash.(Lcom/galvivo/crypto/foundation/Hash;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // A null hash reaches Java as a null reference. A non-null hash must be a
                // Java.Lang.Object, or the cast throws InvalidCastException before any JNI call is
                // made.
                args [0] = new JniArgumentValue (hash == null ? IntPtr.Zero : ((Java.Lang.Object) hash).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, args);
            } finally {
                // Keeps hash, and so its handle, alive while Java is still using it inside the
                // call.
                GC.KeepAlive (hash);
            }
        }

        static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
        {
            if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
                cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetRandom_Lcom_galvivo_crypto_foundation_Random_));
            return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
        }

        static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var random = Java.Lang.Object.GetObject<IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
            self.SetRandom (random);
        }

        [Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
        public virtual unsafe void SetRandom (IRandom random)
        {
            const string methodId = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // Same rules as SetHash: null becomes a null Java reference, and a non-null random
                // must be a Java.Lang.Object for the cast to succeed.
                args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((Java.Lang.Object) random).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, args);
            } finally {
                GC.KeepAlive (random);
            }
        }

        static Delegate GetSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
        {
            if (cb_sign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_sign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Sign_Lcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_sign_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        /// <summary>
        /// Reverse path for sign: the managed override's byte[] result is copied into a new Java
        /// array, and that array's local reference is returned to the Java caller.
        /// </summary>
        static IntPtr n_Sign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var privateKey = Java.Lang.Object.GetObject<IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (self.Sign (privateKey));
        }

        [Register ("sign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe byte[] Sign (IPrivateKey privateKey)
        {
            const string methodId = "sign.(Lcom/galvivo/crypto/foundation/PrivateKey;)[B";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((Java.Lang.Object) privateKey).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod (methodId, this, args);
                // The Java byte[] is copied into a new managed array and its local reference is
                // released through TransferLocalRef, so changing the returned array does not
                // affect Java.
                return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                GC.KeepAlive (privateKey);
            }
        }

        static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
        {
            if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
                cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_));
            return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
        }

        static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
        {
            var self = Java.Lang.Object.GetObject<Signer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var privateKey = Java.Lang.Object.GetObject<IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
            // The override's int passes straight back through JNI without conversion.
            return self.SignatureLen (privateKey);
        }

        [Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
        public virtual unsafe int SignatureLen (IPrivateKey privateKey)
        {
            const string methodId = "signatureLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((Java.Lang.Object) privateKey).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method (methodId, this, args);
            } finally {
                GC.KeepAlive (privateKey);
            }
        }
    }
}
