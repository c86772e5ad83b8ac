/*
 * Wraps a Java object that describes one signer, exposing its signature bytes, signer identifier
 * and algorithm info as queries, plus close(). Each query invokes a no-argument Java method
 * through the shared _members table and converts the result. Byte arrays are copied into new
 * managed arrays, and the algorithm info is wrapped as an IAlgInfo. The static n_ methods take the
 * opposite path when Java calls a method that a managed subclass overrides, turning the managed
 * result back into a Java reference. Only CCtx touches a Java field, reading or writing cCtx on
 * each access.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register ("com/galvivo/crypto/foundation/SignerInfo", DoNotGenerateAcw = true)]
    public class SignerInfo : Java.Lang.Object, Java.Lang.IAutoCloseable
    {
        /// <summary>
        /// Cached callback delegates, each built on first use by its Get...Handler and reused
        /// afterwards.
        /// </summary>
        static Delegate cb_close;
        static Delegate cb_signature;
        static Delegate cb_signerAlgInfo;
        static Delegate cb_signerId;

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/SignerInfo", typeof (SignerInfo));

        /// <summary>
        /// Each access goes over JNI to the Java field cCtx; this wrapper stores no copy of it.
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
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
        /// of it.
        /// </summary>
        protected SignerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe SignerInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // Skips creating a Java object when a peer handle is already set.
            if (Handle != IntPtr.Zero)
                return;
            // GetType() lets a subclass get its own instance; SetHandle must take the local
            // reference before FinishCreateInstance completes the peer.
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, null);
        }

        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Close));
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SignerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Close ();
        }

        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            // Only invokes Java close(); the managed wrapper and its handle stay as they are.
            const string methodId = "close.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, null);
        }

        /// <summary>
        /// Returns the wrapper for the Java object that getInstance yields for cCtx, taking
        /// ownership of the returned local reference.
        /// </summary>
        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/SignerInfo;", "")]
        public static unsafe SignerInfo GetInstance (long cCtx)
        {
            const string methodId = "getInstance.(J)Lcom/galvivo/crypto/foundation/SignerInfo;";
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (cCtx);
            var result = _members.StaticMethods.InvokeObjectMethod (methodId, args);
            return Java.Lang.Object.GetObject<SignerInfo> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSignatureHandler ()
        {
            if (cb_signature == null)
                cb_signature = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Signature));
            return cb_signature;
        }

        static IntPtr n_Signature (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SignerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's managed array is copied into a new Java byte[], and that array's
            // local reference goes back to Java.
            return JNIEnv.NewArray (self.Signature ());
        }

        [Register ("signature", "()[B", "GetSignatureHandler")]
        public virtual unsafe byte[] Signature ()
        {
            const string methodId = "signature.()[B";
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod (methodId, this, null);
            // Each call copies the Java array afresh, so two calls give two distinct managed
            // arrays; changing one does not affect Java or the other.
            return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate GetSignerAlgInfoHandler ()
        {
            if (cb_signerAlgInfo == null)
                cb_signerAlgInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_SignerAlgInfo));
            return cb_signerAlgInfo;
        }

        static IntPtr n_SignerAlgInfo (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SignerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle hands Java a local reference to the Java side of the returned
            // algorithm info object, not a copy of it.
            return JNIEnv.ToLocalJniHandle (self.SignerAlgInfo ());
        }

        [Register ("signerAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSignerAlgInfoHandler")]
        public virtual unsafe IAlgInfo SignerAlgInfo ()
        {
            const string methodId = "signerAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod (methodId, this, null);
            // Wraps the returned Java object as an IAlgInfo and takes over its local reference.
            return Java.Lang.Object.GetObject<IAlgInfo> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSignerIdHandler ()
        {
            if (cb_signerId == null)
                cb_signerId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_SignerId));
            return cb_signerId;
        }

        static IntPtr n_SignerId (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SignerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the override's identifier bytes into a new Java array for the Java caller.
            return JNIEnv.NewArray (self.SignerId ());
        }

        [Register ("signerId", "()[B", "GetSignerIdHandler")]
        public virtual unsafe byte[] SignerId ()
        {
            const string methodId = "signerId.()[B";
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod (methodId, this, null);
            // Like Signature(), this returns a fresh managed copy of the Java bytes on every call.
            return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }
    }
}
