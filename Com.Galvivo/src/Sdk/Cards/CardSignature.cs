/*
 * Exposes a Java card signature object and its nested builder to managed code over JNI. The
 * CardSignature getters for extra fields, signer, signature bytes and snapshot bytes call the Java
 * methods through a shared peer-member table. They convert the results into .NET dictionaries,
 * strings and byte arrays. Each getter also has a cached static delegate and a native callback, so
 * when Java calls the getter on a managed subclass, the managed override supplies the value,
 * converted back into a Java object. The builder is created with a signer and a signature, and can
 * be given extra fields and a snapshot through calls that each return a builder. Build then
 * returns the CardSignature wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Galvivo.Sdk.Cards;

namespace Com.Galvivo.Sdk.Cards
{
    /// <summary>
    /// A card signature class
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galvivo/sdk/cards/CardSignature", DoNotGenerateAcw = true)]
    public class CardSignature : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI lookup table for the Java class; every constructor and getter below finds its
        /// Java method through it by a "name.signature" key.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/sdk/cards/CardSignature", typeof(CardSignature));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // ThresholdClass and ThresholdType tell the base object which Java class and managed
            // type this binding stands for, so calls made on a managed subclass can be told apart
            // from calls on this exact type.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether the wrapper takes over that JNI
        /// reference or leaves the caller owning it.
        /// </summary>
        protected CardSignature(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe CardSignature() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer already exists for this object, so the creation
            // steps are skipped rather than making a second Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // The runtime type is passed so a managed subclass can be matched to its own Java peer
            // class; SetHandle takes ownership of the returned local reference before
            // FinishCreateInstance completes construction.
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Null until GetGetExtraFieldsHandler first runs, then reused for every later request.
        /// </summary>
        static Delegate cb_getExtraFields;

        /// <summary>
        /// Named as the connector in the Register attribute on the ExtraFields getter; the runtime
        /// calls it to get the callback it binds to Java getExtraFields when a managed subclass is
        /// registered.
        /// </summary>
        static Delegate GetGetExtraFieldsHandler()
        {
            if (cb_getExtraFields == null)
                cb_getExtraFields = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetExtraFields);
            return cb_getExtraFields;
        }

        /// <summary>
        /// Runs when Java calls getExtraFields on an object backed by managed code: finds the
        /// managed wrapper without taking ownership of native__this, reads the possibly overridden
        /// property, and returns a new local Java Map reference.
        /// </summary>
        static IntPtr n_GetExtraFields(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Cards.CardSignature __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(__this.ExtraFields);
        }

        /// <summary>
        /// Gets all card extra fields.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ExtraFields
        {
            [global::Android.Runtime.Register("getExtraFields", "()Ljava/util/Map;", "GetGetExtraFieldsHandler")]
            get
            {
                // Calls the Java getter virtually; TransferLocalRef makes the dictionary wrapper
                // take over and release the returned local reference.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod("getExtraFields.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSigner;

        static Delegate GetGetSignerHandler()
        {
            if (cb_getSigner == null)
                cb_getSigner = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSigner);
            return cb_getSigner;
        }

        static IntPtr n_GetSigner(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Cards.CardSignature __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed signer into a new Java string for the Java caller; a null
            // signer gives a null Java reference.
            return global::Android.Runtime.JNIEnv.NewString(__this.Signer);
        }

        /// <summary>
        /// Gets the signer.
        /// 
        /// Returns:
        /// signer
        /// </summary>
        public virtual unsafe string Signer
        {
            [global::Android.Runtime.Register("getSigner", "()Ljava/lang/String;", "GetGetSignerHandler")]
            get
            {
                // GetString converts the Java String to a .NET string and releases the local
                // reference it was given.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getSigner.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSignature;

        static Delegate GetGetSignatureHandler()
        {
            if (cb_getSignature == null)
                cb_getSignature = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSignature);
            return cb_getSignature;
        }

        static IntPtr n_GetSignature(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Cards.CardSignature __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed bytes into a fresh Java byte[], so later changes on the
            // Java side do not reach the managed array.
            return global::Android.Runtime.JNIEnv.NewArray(__this.GetSignature());
        }

        /// <summary>
        /// Gets the signature.
        /// 
        /// Returns:
        /// signature
        /// </summary>
        [global::Android.Runtime.Register("getSignature", "()[B", "GetGetSignatureHandler")]
        public virtual unsafe byte[] GetSignature()
        {
            // GetArray copies the Java byte[] into a new managed byte[] of element type byte;
            // writing to the returned array leaves the Java-side array unchanged.
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getSignature.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate cb_getSnapshot;

        static Delegate GetGetSnapshotHandler()
        {
            if (cb_getSnapshot == null)
                cb_getSnapshot = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSnapshot);
            return cb_getSnapshot;
        }

        static IntPtr n_GetSnapshot(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Cards.CardSignature __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion as for the signature: the snapshot bytes are copied into a new Java
            // byte[].
            return global::Android.Runtime.JNIEnv.NewArray(__this.GetSnapshot());
        }

        /// <summary>
        /// Gets the snapshot.
        /// 
        /// Returns:
        /// snapshot
        /// </summary>
        [global::Android.Runtime.Register("getSnapshot", "()[B", "GetGetSnapshotHandler")]
        public virtual unsafe byte[] GetSnapshot()
        {
            // Returns a managed copy of the Java snapshot bytes; the local reference is released
            // after the copy.
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getSnapshot.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Binds java CardSignature.CardSignatureBuilder class
        /// </summary>
        [global::Android.Runtime.Register("com/galvivo/sdk/cards/CardSignature$CardSignatureBuilder", DoNotGenerateAcw = true)]
        public sealed class CardSignatureBuilder : global::Java.Lang.Object
        {
            /// <summary>
            /// Separate lookup table for the nested Java class, keyed by its binary name with '$'
            /// between outer and inner class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/galvivo/sdk/cards/CardSignature$CardSignatureBuilder", typeof(CardSignatureBuilder));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java builder reference that already exists, such as the one returned by each
            /// chained builder call.
            /// </summary>
            internal CardSignatureBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;[B)V", "")]
            public unsafe CardSignatureBuilder(string signer, byte[] signature) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a Java peer is already attached, as in the CardSignature
                // constructor.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                // Both arguments become local Java references before the call; a null signer or
                // signature becomes a null Java argument.
                IntPtr native_signer = global::Android.Runtime.JNIEnv.NewString(signer);
                IntPtr native_signature = global::Android.Runtime.JNIEnv.NewArray(signature);
                try
                {
                    // Arguments go on the stack in the order of the Java signature: the String
                    // first, then the byte[].
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_signer);
                    __args[1] = new global::Java.Interop.JniArgumentValue(native_signature);
                    global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;[B)V", ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;[B)V", this, __args);
                }
                finally
                {
                    // Local references are freed in finally, so they are released even when the
                    // Java constructor throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_signer);
                    if (signature != null)
                    {
                        // Copies the Java array's contents back into the caller's array, so any
                        // changes the Java constructor made are visible there; this only happens
                        // when a Java array was created.
                        global::Android.Runtime.JNIEnv.CopyArray(native_signature, signature);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_signature);
                    }
                    // Keeps the managed signature array reachable until the copy-back above has
                    // finished.
                    global::System.GC.KeepAlive(signature);
                }
            }

            [global::Android.Runtime.Register("build", "()Lcom/galvivo/sdk/cards/CardSignature;", "")]
            public unsafe global::Com.Galvivo.Sdk.Cards.CardSignature Build()
            {
                // GetObject returns the managed wrapper for the Java CardSignature, reusing one
                // already registered for that Java object instead of creating another.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature>(_members.InstanceMethods.InvokeAbstractObjectMethod("build.()Lcom/galvivo/sdk/cards/CardSignature;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Sets the extra fields.
            /// 
            /// Parameters:
            /// extraFields
            /// extraFields
            /// 
            /// Returns:
            /// CardSignatureBuilder
            /// </summary>
            [global::Android.Runtime.Register("extraFields", "(Ljava/util/Map;)Lcom/galvivo/sdk/cards/CardSignature$CardSignatureBuilder;", "")]
            public unsafe global::Com.Galvivo.Sdk.Cards.CardSignature.CardSignatureBuilder ExtraFields(global::System.Collections.Generic.IDictionary<string, string> extraFields)
            {
                // Converts the dictionary into a local Java Map reference; the finally block frees
                // it even if the Java call throws.
                IntPtr native_extraFields = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(extraFields);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_extraFields);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod("extraFields.(Ljava/util/Map;)Lcom/galvivo/sdk/cards/CardSignature$CardSignatureBuilder;", this, __args);
                    // Maps the returned Java builder to a managed builder; when Java returns the
                    // same builder, GetObject hands back the existing wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature.CardSignatureBuilder>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_extraFields);
                    // Keeps the dictionary reachable until the Java call and the reference cleanup
                    // are done.
                    global::System.GC.KeepAlive(extraFields);
                }
            }

            /// <summary>
            /// Sets the snapshot.
            /// 
            /// Parameters:
            /// snapshot
            /// snapshot
            /// 
            /// Returns:
            /// CardSignatureBuilder
            /// </summary>
            [global::Android.Runtime.Register("snapshot", "([B)Lcom/galvivo/sdk/cards/CardSignature$CardSignatureBuilder;", "")]
            public unsafe global::Com.Galvivo.Sdk.Cards.CardSignature.CardSignatureBuilder Snapshot(byte[] snapshot)
            {
                // A null snapshot becomes a null Java argument; otherwise the bytes are copied
                // into a new Java byte[].
                IntPtr native_snapshot = global::Android.Runtime.JNIEnv.NewArray(snapshot);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_snapshot);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod("snapshot.([B)Lcom/galvivo/sdk/cards/CardSignature$CardSignatureBuilder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardSignature.CardSignatureBuilder>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Only a created Java array is copied back into the caller's snapshot array
                    // and then released, as in the constructor.
                    if (snapshot != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_snapshot, snapshot);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_snapshot);
                    }
                    global::System.GC.KeepAlive(snapshot);
                }
            }

        }
    }
}
