/*
 * Wraps a Java class that holds a list of verifier credentials, so managed code can create
 * instances, read or replace the list, and add one credential by calling the Java methods through
 * JNI. Managed-to-Java calls go through the shared _members object, which looks up each Java
 * method by name and signature. Java-to-managed calls for overriding subclasses come in through
 * the static n_ methods. Their delegates are built lazily by the handler methods named in each
 * Register attribute, and each n_ method finds the managed peer and calls its virtual member.
 * Lists cross the boundary as Java list local references that are deleted after each call, and
 * GC.KeepAlive keeps managed arguments reachable until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Sdk.Cards.Validation
{
    [Register ("com/galvivo/sdk/cards/validation/Whitelist", DoNotGenerateAcw = true)]
    public class Whitelist : Java.Lang.Object
    {
        /// <summary>
        /// Every constructor and member below resolves its Java method through this object, so the
        /// class path string must match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/cards/validation/Whitelist", typeof (Whitelist));

        /// <summary>
        /// Each delegate is created on the first request by its handler method and then reused, so
        /// repeat registrations do not build new wrappers.
        /// </summary>
        static System.Delegate cb_getVerifiersCredentials;
        static System.Delegate cb_setVerifiersCredentials_Ljava_util_List_;
        static System.Delegate cb_addVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_;

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// These identify this binding's Java class and managed type to the base class, next to the
        /// JniPeerMembers above that share the same peer type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
        /// takes over the given reference.
        /// </summary>
        protected Whitelist (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe Whitelist () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A nonzero handle means this object is already tied to a Java instance, so returning
            // here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance yields the new object's local reference, SetHandle makes it this
            // wrapper's handle, and FinishCreateInstance completes construction with the same
            // signature.
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, null);
        }

        [Register (".ctor", "(Ljava/util/List;)V", "")]
        public unsafe Whitelist (IList<VerifierCredentials> verifiersCredentials) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/util/List;)V";

            if (Handle != IntPtr.Zero)
                return;

            // Turns the managed list into a Java list local reference so it can be passed as the
            // constructor's single argument.
            IntPtr native_verifiersCredentials = JavaList<VerifierCredentials>.ToLocalJniHandle (verifiersCredentials);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_verifiersCredentials);
                var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
                SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
                // Runs even if construction throws, so the local reference is never leaked, and
                // the managed list stays reachable until the Java call has finished.
                JNIEnv.DeleteLocalRef (native_verifiersCredentials);
                System.GC.KeepAlive (verifiersCredentials);
            }
        }

        /// <summary>
        /// The getter's Register attribute names this method, so Java can reach a managed override
        /// of the getter.
        /// </summary>
        static System.Delegate GetGetVerifiersCredentialsHandler ()
        {
            if (cb_getVerifiersCredentials == null)
                cb_getVerifiersCredentials = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetVerifiersCredentials));
            return cb_getVerifiersCredentials;
        }

        static IntPtr n_GetVerifiersCredentials (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java receiver without taking ownership of the
            // reference Java passed in.
            var __this = Java.Lang.Object.GetObject<Whitelist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The new local reference is the JNI return value handed back to the Java caller.
            return JavaList<VerifierCredentials>.ToLocalJniHandle (__this.VerifiersCredentials);
        }

        static System.Delegate GetSetVerifiersCredentials_Ljava_util_List_Handler ()
        {
            if (cb_setVerifiersCredentials_Ljava_util_List_ == null)
                cb_setVerifiersCredentials_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetVerifiersCredentials_Ljava_util_List_));
            return cb_setVerifiersCredentials_Ljava_util_List_;
        }

        static void n_SetVerifiersCredentials_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifiersCredentials)
        {
            var __this = Java.Lang.Object.GetObject<Whitelist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java list without owning its reference, since the caller on the
            // Java side keeps that reference.
            var verifiersCredentials = JavaList<VerifierCredentials>.FromJniHandle (native_verifiersCredentials, JniHandleOwnership.DoNotTransfer);
            __this.VerifiersCredentials = verifiersCredentials;
        }

        public virtual unsafe IList<VerifierCredentials> VerifiersCredentials {
            [Register ("getVerifiersCredentials", "()Ljava/util/List;", "GetGetVerifiersCredentialsHandler")]
            get {
                const string __id = "getVerifiersCredentials.()Ljava/util/List;";
                // A virtual invocation, so an override in a Java subclass runs; TransferLocalRef
                // makes the returned JavaList wrapper own the local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JavaList<VerifierCredentials>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setVerifiersCredentials", "(Ljava/util/List;)V", "GetSetVerifiersCredentials_Ljava_util_List_Handler")]
            set {
                const string __id = "setVerifiersCredentials.(Ljava/util/List;)V";
                // Same conversion as the list constructor; the finally block deletes the reference
                // whether or not the Java setter throws.
                IntPtr native_value = JavaList<VerifierCredentials>.ToLocalJniHandle (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    System.GC.KeepAlive (value);
                }
            }
        }

        static System.Delegate GetAddVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_Handler ()
        {
            if (cb_addVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_ == null)
                cb_addVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_));
            return cb_addVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_;
        }

        /// <summary>
        /// Entry point Java calls for a managed override of addVerifiersCredentials; it wraps both
        /// references without ownership and forwards to the virtual method.
        /// </summary>
        static void n_AddVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifiersCredential)
        {
            var __this = Java.Lang.Object.GetObject<Whitelist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var verifiersCredential = Java.Lang.Object.GetObject<VerifierCredentials> (native_verifiersCredential, JniHandleOwnership.DoNotTransfer);
            __this.AddVerifiersCredentials (verifiersCredential);
        }

        [Register ("addVerifiersCredentials", "(Lcom/galvivo/sdk/cards/validation/VerifierCredentials;)V", "GetAddVerifiersCredentials_Lcom_galvivo_sdk_cards_validation_VerifierCredentials_Handler")]
        public virtual unsafe void AddVerifiersCredentials (VerifierCredentials verifiersCredential)
        {
            const string __id = "addVerifiersCredentials.(Lcom/galvivo/sdk/cards/validation/VerifierCredentials;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null credential is passed as a null Java reference; otherwise the wrapper's
                // own handle goes directly to Java, so no temporary reference is made, unlike for
                // the lists.
                __args [0] = new JniArgumentValue (verifiersCredential == null ? IntPtr.Zero : verifiersCredential.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // No local reference needs deleting here, so KeepAlive alone stops the
                // credential's wrapper from being collected while Java still uses its handle.
                System.GC.KeepAlive (verifiersCredential);
            }
        }
    }
}
