/*
 * Wraps the Java class com/galvivo/sdk/cards/model/RawCardContent so C# code can create, read,
 * change, export and parse card content through JNI. Each public constructor turns its managed
 * arguments into JNI values, has the Java side create the object, and binds the returned handle to
 * this managed peer. Properties and methods call the matching Java getter, setter or method
 * through the shared _members table, using "name.signature" strings. For each overridable Java
 * method there is a cached delegate, a handler getter named in its Register attribute, and an n_
 * callback that finds the managed peer and calls the virtual member, so Java calls reach C#
 * overrides. Temporary Java strings and arrays are deleted after each call, and GC.KeepAlive keeps
 * passed peers reachable until the call returns.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using Object = Java.Lang.Object;

namespace Com.Galvivo.Sdk.Cards.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']"
    [global::Android.Runtime.Register("com/galvivo/sdk/cards/model/RawCardContent", DoNotGenerateAcw = true)]
    public class RawCardContent : global::Java.Lang.Object
    {

        /// <summary>
        /// Raw JNI class handle for the Java class, taken from the shared member table; it is the
        /// same handle that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the single static member table, so every instance and every managed subclass
            // looks up Java members through the same cached class and method IDs.
            get => _members;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Java class handle the runtime compares against to tell whether a call is made on
            // exactly this type or on a managed subclass of it.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Managed type that pairs with ThresholdClass; for a managed subclass, GetType()
            // differs from this value, and the runtime uses that difference when it chooses how to
            // dispatch calls.
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Used when an existing Java object is wrapped, for example by GetObject in FromJson or
        /// the getters; transfer says whether this peer takes ownership of javaReference or only
        /// borrows it.
        /// </summary>
        protected RawCardContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Keyed by the JNI class name; every lookup string below, such as
        /// "getIdentity.()Ljava/lang/String;", must match a member of that Java class exactly, or
        /// the lookup fails at call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/cards/model/RawCardContent", typeof (RawCardContent));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/constructor[@name='RawCardContent' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe RawCardContent (byte[] snapshot) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was passed IntPtr.Zero, so a non-zero handle here means a Java
            // object is already attached to this peer, and creating a second one must be skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte[] local reference, which the Java
            // constructor receives in place of the managed array.
            var native_snapshot = JNIEnv.NewArray (snapshot);
            try {
                // One argument slot on the stack matches the single parameter in the "([B)V"
                // signature; the count and order of slots must follow the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_snapshot);
                // Passing this.GetType() lets a managed subclass get its own Java class rather
                // than the base one; the call returns a local reference to the new object.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
                // TransferLocalRef hands the local reference to this peer, which takes over its
                // lifetime, so it must not be deleted here as well.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the constructor with the same signature and arguments once the handle is
                // bound, so the Java object is fully built before the constructor returns.
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                // The null check matters because the copy-back needs a managed target. Copying
                // back makes any change the Java constructor made to the array's contents visible
                // in the caller's array, and the temporary Java array is then deleted.
                if (snapshot != null) {
                    JNIEnv.CopyArray (native_snapshot, snapshot);
                    JNIEnv.DeleteLocalRef (native_snapshot);
                }
                // Keeps the managed array reachable until the copy-back has finished, even if the
                // caller drops its last use of it earlier.
                GC.KeepAlive (snapshot);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/constructor[@name='RawCardContent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Date']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", "")]
        public unsafe RawCardContent (string? identity, string? publicKey, string? version, global::Java.Util.Date? createdAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as in the byte[] constructor: an already attached Java object means no
            // new one is created and no arguments are marshalled.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Each managed string becomes a new Java string local reference. All three are
            // released in the finally block, whether or not construction succeeds.
            var native_identity = JNIEnv.NewString (identity);
            var native_publicKey = JNIEnv.NewString (publicKey);
            var native_version = JNIEnv.NewString (version);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_publicKey);
                __args [2] = new JniArgumentValue (native_version);
                // The Date is already a Java peer, so its existing handle is passed as is, with no
                // new reference to release. A null createdAt is passed as a null Java reference.
                __args [3] = new JniArgumentValue (createdAt == null ? IntPtr.Zero : ((global::Java.Lang.Object) createdAt).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", this, __args);
            } finally {
                // Only the temporary strings created above are deleted; the object handle now
                // owned by this peer is not touched.
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_publicKey);
                JNIEnv.DeleteLocalRef (native_version);
                // Holds the Date peer until after the Java call, so its handle cannot be released
                // by a collection while Java is still reading it.
                GC.KeepAlive (createdAt);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/constructor[@name='RawCardContent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;Ljava/lang/String;)V", "")]
        public unsafe RawCardContent (string? identity, string? publicKey, string? version, global::Java.Util.Date? createdAt, string? previousCardId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Guard for an already attached Java object, as in the other constructors.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            var native_identity = JNIEnv.NewString (identity);
            var native_publicKey = JNIEnv.NewString (publicKey);
            var native_version = JNIEnv.NewString (version);
            // previousCardId is the one extra argument over the four-argument constructor and is
            // converted the same way as the other strings.
            var native_previousCardId = JNIEnv.NewString (previousCardId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_publicKey);
                __args [2] = new JniArgumentValue (native_version);
                __args [3] = new JniArgumentValue (createdAt == null ? IntPtr.Zero : ((global::Java.Lang.Object) createdAt).Handle);
                // The fifth slot holds previousCardId after the Date, which matches the
                // ";Ljava/util/Date;Ljava/lang/String;)V" tail of the signature; swapping slots
                // would pass the wrong types to Java.
                __args [4] = new JniArgumentValue (native_previousCardId);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_publicKey);
                JNIEnv.DeleteLocalRef (native_version);
                // Every string created for this call is released here, including previousCardId.
                JNIEnv.DeleteLocalRef (native_previousCardId);
                GC.KeepAlive (createdAt);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/constructor[@name='RawCardContent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Date']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", "")]
        public unsafe RawCardContent (string? identity, string? publicKey, global::Java.Util.Date? createdAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Guard for an already attached Java object, as in the other constructors.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            var native_identity = JNIEnv.NewString (identity);
            var native_publicKey = JNIEnv.NewString (publicKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_publicKey);
                // This overload has no version, so the Date moves to the third slot, as the
                // three-parameter signature requires.
                __args [2] = new JniArgumentValue (createdAt == null ? IntPtr.Zero : ((global::Java.Lang.Object) createdAt).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Date;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_publicKey);
                GC.KeepAlive (createdAt);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the getCreatedAtDate callback so it is built at most once per
        /// process rather than on each registration.
        /// </summary>
        static Delegate cb_getCreatedAtDate;
#pragma warning restore 0169

        /// <summary>
        /// The runtime finds this method by the name given in the getter's Register attribute and
        /// calls it when it registers native methods for a managed subclass.
        /// </summary>
        static Delegate GetGetCreatedAtDateHandler ()
        {
            // Built lazily on first request with no locking; after the first assignment every
            // later call returns the same delegate.
            if (cb_getCreatedAtDate == null)
                cb_getCreatedAtDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreatedAtDate);
            return cb_getCreatedAtDate;
        }

        /// <summary>
        /// Entry point Java uses when a managed subclass overrides the getter. It resolves the peer
        /// without taking ownership of the Java reference, reads the virtual property so any
        /// override runs, and returns a new local reference for Java.
        /// </summary>
        static IntPtr n_GetCreatedAtDate (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreatedAtDate);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the setCreatedAtDate callback, filled by the handler below.
        /// </summary>
        static Delegate cb_setCreatedAtDate_Ljava_util_Date_;
#pragma warning restore 0169

        static Delegate GetSetCreatedAtDate_Ljava_util_Date_Handler ()
        {
            if (cb_setCreatedAtDate_Ljava_util_Date_ == null)
                cb_setCreatedAtDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreatedAtDate_Ljava_util_Date_);
            return cb_setCreatedAtDate_Ljava_util_Date_;
        }

        /// <summary>
        /// Java passes both this and the Date as borrowed references, so both are wrapped with
        /// DoNotTransfer and the caller keeps ownership.
        /// </summary>
        static void n_SetCreatedAtDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_createdAt)
        {
            global::Com.Galvivo.Sdk.Cards.Model.RawCardContent __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date? createdAt = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_createdAt, JniHandleOwnership.DoNotTransfer);
            __this.CreatedAtDate = createdAt;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getCreatedAtDate' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setCreatedAtDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        public virtual unsafe global::Java.Util.Date? CreatedAtDate {
            // The getter calls Java getCreatedAtDate through the member table rather than holding
            // a managed field, so it always reflects the Java object's current state.
            [Register ("getCreatedAtDate", "()Ljava/util/Date;", "GetGetCreatedAtDateHandler")]
            get {
                const string __id = "getCreatedAtDate.()Ljava/util/Date;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned local reference is transferred to the Date wrapper, so no separate
                // delete is needed; a null Java result gives null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCreatedAtDate", "(Ljava/util/Date;)V", "GetSetCreatedAtDate_Ljava_util_Date_Handler")]
            set {
                const string __id = "setCreatedAtDate.(Ljava/util/Date;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The cast to Java.Lang.Object makes the null check a plain reference test; a
                    // null value is sent to Java as a null reference.
                    __args [0] = new JniArgumentValue (((global::Java.Lang.Object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Date peer alive until Java has finished with its handle.
                    GC.KeepAlive (value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getCreatedAtTimestamp callback; there is no setter pair here, and
        /// SetCreatedAt is the long-based setter.
        /// </summary>
        static Delegate cb_getCreatedAtTimestamp;
#pragma warning restore 0169

        static Delegate GetGetCreatedAtTimestampHandler ()
        {
            if (cb_getCreatedAtTimestamp == null)
                cb_getCreatedAtTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCreatedAtTimestamp);
            return cb_getCreatedAtTimestamp;
        }

        /// <summary>
        /// A Java long maps straight to a C# long, so the value crosses the boundary without any
        /// reference to create or release.
        /// </summary>
        static long n_GetCreatedAtTimestamp (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreatedAtTimestamp;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getCreatedAtTimestamp' and count(parameter)=0]"
        public virtual unsafe long CreatedAtTimestamp {
            [Register ("getCreatedAtTimestamp", "()J", "GetGetCreatedAtTimestampHandler")]
            get {
                const string __id = "getCreatedAtTimestamp.()J";
                // Int64 invocation matches the "()J" return type; no handle conversion or cleanup
                // is involved.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getIdentity callback.
        /// </summary>
        static Delegate cb_getIdentity;
#pragma warning restore 0169

        static Delegate GetGetIdentityHandler ()
        {
            if (cb_getIdentity == null)
                cb_getIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentity);
            return cb_getIdentity;
        }

        /// <summary>
        /// Turns the managed string from a possibly overridden Identity into a new Java string
        /// local reference that Java receives as the return value.
        /// </summary>
        static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Identity);
        }

#pragma warning disable 0169
        static Delegate cb_setIdentity_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetIdentity_Ljava_lang_String_Handler ()
        {
            if (cb_setIdentity_Ljava_lang_String_ == null)
                cb_setIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdentity_Ljava_lang_String_);
            return cb_setIdentity_Ljava_lang_String_;
        }

        static void n_SetIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
        {
            global::Com.Galvivo.Sdk.Cards.Model.RawCardContent __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed one while leaving the Java reference owned by
            // the caller.
            string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
            __this.Identity = identity;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getIdentity' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? Identity {
            [Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
            get {
                const string __id = "getIdentity.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Reads the returned Java string into a managed string and releases its local
                // reference in the same step, because ownership is transferred.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setIdentity", "(Ljava/lang/String;)V", "GetSetIdentity_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIdentity.(Ljava/lang/String;)V";
                // The new Java string exists only for this call and is deleted in the finally
                // block, whether or not the Java setter throws.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getPreviousCardId callback.
        /// </summary>
        static Delegate cb_getPreviousCardId;
#pragma warning restore 0169

        static Delegate GetGetPreviousCardIdHandler ()
        {
            if (cb_getPreviousCardId == null)
                cb_getPreviousCardId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreviousCardId);
            return cb_getPreviousCardId;
        }

        static IntPtr n_GetPreviousCardId (IntPtr jnienv, IntPtr native__this)
        {
            // Same return path as n_GetIdentity, applied to PreviousCardId.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PreviousCardId);
        }

#pragma warning disable 0169
        static Delegate cb_setPreviousCardId_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetPreviousCardId_Ljava_lang_String_Handler ()
        {
            if (cb_setPreviousCardId_Ljava_lang_String_ == null)
                cb_setPreviousCardId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPreviousCardId_Ljava_lang_String_);
            return cb_setPreviousCardId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setPreviousCardId: it borrows both references and assigns the
        /// virtual property so overrides run.
        /// </summary>
        static void n_SetPreviousCardId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previousCardId)
        {
            global::Com.Galvivo.Sdk.Cards.Model.RawCardContent __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? previousCardId = JNIEnv.GetString (native_previousCardId, JniHandleOwnership.DoNotTransfer);
            __this.PreviousCardId = previousCardId;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getPreviousCardId' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setPreviousCardId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? PreviousCardId {
            [Register ("getPreviousCardId", "()Ljava/lang/String;", "GetGetPreviousCardIdHandler")]
            get {
                const string __id = "getPreviousCardId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Transfers and reads the returned Java string, so a null Java value comes back as
                // null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setPreviousCardId", "(Ljava/lang/String;)V", "GetSetPreviousCardId_Ljava_lang_String_Handler")]
            set {
                const string __id = "setPreviousCardId.(Ljava/lang/String;)V";
                // Converts the value for the setter; the local reference is deleted after the call
                // in every case.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getPublicKey callback.
        /// </summary>
        static Delegate cb_getPublicKey;
#pragma warning restore 0169

        static Delegate GetGetPublicKeyHandler ()
        {
            if (cb_getPublicKey == null)
                cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
            return cb_getPublicKey;
        }

        static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the key as a new Java string built from the managed property value.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicKey);
        }

#pragma warning disable 0169
        static Delegate cb_setPublicKey_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetPublicKey_Ljava_lang_String_Handler ()
        {
            if (cb_setPublicKey_Ljava_lang_String_ == null)
                cb_setPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicKey_Ljava_lang_String_);
            return cb_setPublicKey_Ljava_lang_String_;
        }

        /// <summary>
        /// The third parameter is named native_publicKeyData but carries the same string that the
        /// PublicKey setter receives.
        /// </summary>
        static void n_SetPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyData)
        {
            global::Com.Galvivo.Sdk.Cards.Model.RawCardContent __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? publicKeyData = JNIEnv.GetString (native_publicKeyData, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual property, so an overriding setter in a managed subclass
            // runs for calls that begin in Java.
            __this.PublicKey = publicKeyData;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getPublicKey' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setPublicKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? PublicKey {
            [Register ("getPublicKey", "()Ljava/lang/String;", "GetGetPublicKeyHandler")]
            get {
                const string __id = "getPublicKey.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Same transfer-and-read pattern as the other string getters.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setPublicKey", "(Ljava/lang/String;)V", "GetSetPublicKey_Ljava_lang_String_Handler")]
            set {
                const string __id = "setPublicKey.(Ljava/lang/String;)V";
                // The temporary Java string is released in the finally block below.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getVersion callback.
        /// </summary>
        static Delegate cb_getVersion;
#pragma warning restore 0169

        static Delegate GetGetVersionHandler ()
        {
            if (cb_getVersion == null)
                cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
            return cb_getVersion;
        }

        static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
        {
            // Returns Version to Java as a new string local reference.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Version);
        }

#pragma warning disable 0169
        static Delegate cb_setVersion_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetVersion_Ljava_lang_String_Handler ()
        {
            if (cb_setVersion_Ljava_lang_String_ == null)
                cb_setVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVersion_Ljava_lang_String_);
            return cb_setVersion_Ljava_lang_String_;
        }

        /// <summary>
        /// Borrows both references from Java and copies the string before assigning it.
        /// </summary>
        static void n_SetVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_version)
        {
            global::Com.Galvivo.Sdk.Cards.Model.RawCardContent __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? version = JNIEnv.GetString (native_version, JniHandleOwnership.DoNotTransfer);
            __this.Version = version;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='getVersion' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? Version {
            [Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
            get {
                const string __id = "getVersion.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Transfers and reads the returned Java string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setVersion", "(Ljava/lang/String;)V", "GetSetVersion_Ljava_lang_String_Handler")]
            set {
                const string __id = "setVersion.(Ljava/lang/String;)V";
                // The temporary Java string is released in the finally block below.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the exportAsBase64String callback.
        /// </summary>
        static Delegate cb_exportAsBase64String;
#pragma warning restore 0169

        static Delegate GetExportAsBase64StringHandler ()
        {
            if (cb_exportAsBase64String == null)
                cb_exportAsBase64String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExportAsBase64String);
            return cb_exportAsBase64String;
        }

        /// <summary>
        /// Lets Java reach a managed override of ExportAsBase64String; the managed result is sent
        /// back as a new Java string.
        /// </summary>
        static IntPtr n_ExportAsBase64String (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExportAsBase64String ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='exportAsBase64String' and count(parameter)=0]"
        [Register ("exportAsBase64String", "()Ljava/lang/String;", "GetExportAsBase64StringHandler")]
        public virtual unsafe string? ExportAsBase64String ()
        {
            const string __id = "exportAsBase64String.()Ljava/lang/String;";
            
            // No arguments are passed, and the Java method builds the exported text itself; this
            // wrapper only converts the returned string.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the exportAsJson callback.
        /// </summary>
        static Delegate cb_exportAsJson;
#pragma warning restore 0169

        static Delegate GetExportAsJsonHandler ()
        {
            if (cb_exportAsJson == null)
                cb_exportAsJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExportAsJson);
            return cb_exportAsJson;
        }

        /// <summary>
        /// Java-to-managed path for exportAsJson, returning the managed result as a new Java
        /// string.
        /// </summary>
        static IntPtr n_ExportAsJson (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExportAsJson ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='exportAsJson' and count(parameter)=0]"
        [Register ("exportAsJson", "()Ljava/lang/String;", "GetExportAsJsonHandler")]
        public virtual unsafe string? ExportAsJson ()
        {
            const string __id = "exportAsJson.()Ljava/lang/String;";
            
            // Forwards to Java exportAsJson on this object and reads its string result.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("fromJson", "(Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawCardContent;", "")]
        public static unsafe global::Com.Galvivo.Sdk.Cards.Model.RawCardContent? FromJson (string cardModel)
        {
            // Static factory, so there is no instance and no callback handler. The input string is
            // converted to a Java string for the duration of the call.
            var native_cardModel = JNIEnv.NewString (cardModel);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_cardModel);
                // Calls the static Java fromJson; any exception the Java side raises while parsing
                // is thrown back to the C# caller.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawCardContent;", __args);
                // GetObject reuses an existing peer for the returned handle or wraps it through
                // the protected (IntPtr, JniHandleOwnership) constructor, taking over the local
                // reference; a null handle gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases the input string in all cases, including when parsing fails.
                JNIEnv.DeleteLocalRef (native_cardModel);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("fromString", "(Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawCardContent;", "")]
        public static unsafe global::Com.Galvivo.Sdk.Cards.Model.RawCardContent? FromString (string cardModel)
        {
            // Same flow as FromJson, calling the Java fromString method instead.
            var native_cardModel = JNIEnv.NewString (cardModel);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_cardModel);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromString.(Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawCardContent;", __args);
                // Wraps the returned object as FromJson does, returning null when Java returns
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_cardModel);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the setCreatedAt(long) callback.
        /// </summary>
        static Delegate cb_setCreatedAt_J;
#pragma warning restore 0169

        static Delegate GetSetCreatedAt_JHandler ()
        {
            if (cb_setCreatedAt_J == null)
                cb_setCreatedAt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetCreatedAt_J);
            return cb_setCreatedAt_J;
        }

        /// <summary>
        /// Java passes the long by value, so only the peer needs to be resolved before the virtual
        /// SetCreatedAt is called.
        /// </summary>
        static void n_SetCreatedAt_J (IntPtr jnienv, IntPtr native__this, long createdAt)
        {
            global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetCreatedAt (createdAt);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='setCreatedAt' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("setCreatedAt", "(J)V", "GetSetCreatedAt_JHandler")]
        public virtual unsafe void SetCreatedAt (long createdAt)
        {
            // Unlike the other setters, there is no try/finally: a long argument creates no
            // reference that needs cleanup.
            const string __id = "setCreatedAt.(J)V";
            
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The value goes to Java unchanged; its units are whatever the Java setCreatedAt
            // expects.
            __args [0] = new JniArgumentValue (createdAt);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the snapshot callback.
        /// </summary>
        static Delegate cb_snapshot;
#pragma warning restore 0169

        static Delegate GetSnapshotHandler ()
        {
            if (cb_snapshot == null)
                cb_snapshot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Snapshot);
            return cb_snapshot;
        }

        static IntPtr n_Snapshot (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the byte array returned by a possibly overridden Snapshot into a new Java
            // byte[] local reference for the caller.
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawCardContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Snapshot ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.model']/class[@name='RawCardContent']/method[@name='snapshot' and count(parameter)=0]"
        [Register ("snapshot", "()[B", "GetSnapshotHandler")]
        public virtual unsafe byte[]? Snapshot ()
        {
            const string __id = "snapshot.()[B";
            
            // Calls Java snapshot on this object; the result is a local reference to a Java
            // byte[].
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray builds a managed byte array from the returned Java array and releases the
            // local reference. The cast is needed because GetArray returns a general Array, and a
            // null Java result gives null.
            return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

    }
}
