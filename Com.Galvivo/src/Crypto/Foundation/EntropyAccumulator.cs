/*
 * Exposes the Java class com/galvivo/crypto/foundation/EntropyAccumulator to managed code as a
 * Java.Lang.Object peer that implements IEntropySource. Each public member forwards its work
 * through one shared static JniPeerMembers table to the Java method or field named by its JNI
 * signature, so its behaviour comes from the Java object. For each virtual Java method, a lazily
 * cached delegate and a static n_ callback let Java call into a managed subclass override: the
 * callback finds the managed peer from the raw handle and invokes the virtual member. Instances
 * come from the parameterless constructor, which creates a new Java object, or from GetInstance,
 * which wraps whatever object the Java static method returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']"
    [Register("com/galvivo/crypto/foundation/EntropyAccumulator", DoNotGenerateAcw=true)]
    public class EntropyAccumulator : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IEntropySource
    {
        /// <summary>
        /// Shared by all instances, this table resolves and caches JNI class, method and field IDs
        /// from the name-plus-signature strings used below. Each string must match the Java member
        /// exactly, or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/EntropyAccumulator", typeof (EntropyAccumulator));

        /// <summary>
        /// Raw JNI handle of the Java class, for code in this assembly that needs the jclass itself
        /// rather than an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table so that base-class invocations on this object resolve IDs
        /// against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports the Java class and managed type this wrapper stands
        /// for. The base class compares these with the runtime type to tell a plain wrapper apart
        /// from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object without creating one. GetObject uses this constructor when
        /// it must build a new peer for a handle, and transfer says whether the wrapper takes over
        /// that reference.
        /// </summary>
        protected EntropyAccumulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/constructor[@name='EntropyAccumulator' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EntropyAccumulator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A derived type's constructor chain may already have bound a Java object, so
            // returning here keeps the Java constructor from running a second time.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() instead of this class means a managed subclass gets an instance of
            // its own registered Java class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // With TransferLocalRef, the peer takes over the local reference from the allocation
            // and keeps its own lasting one, so the caller must not free it.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Must follow SetHandle, because it runs the ()V Java constructor on the handle just
            // stored.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Filled on first use by GetIsStrongHandler. The Register attribute on IsStrong names that
        /// method, and the runtime calls it when it binds the Java native method for a managed
        /// subclass.
        /// </summary>
        static Delegate cb_isStrong;
#pragma warning disable 0169
        static Delegate GetIsStrongHandler()
        {
            // Built only once; the delegate type matches n_IsStrong, which takes two pointers and
            // returns a bool.
            if (cb_isStrong == null)
                cb_isStrong = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsStrong);
            return cb_isStrong;
        }

        /// <summary>
        /// Runs when Java calls isStrong on an object whose managed type overrides IsStrong.
        /// </summary>
        static bool n_IsStrong(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the JNI call frame, and the
            // wrapper must not release it.
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsStrong;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsStrong {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='isStrong' and count(parameter)=0]"
            [Register ("isStrong", "()Z", "GetIsStrongHandler")]
            get {
                // Calls Java isStrong through JNI. The result is whatever the Java object reports.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStrong.()Z", this, null);
            }
        }

        /// <summary>
        /// Uses the same lazy cache as cb_isStrong, here for getSourcesMax.
        /// </summary>
        static Delegate cb_getSourcesMax;
#pragma warning disable 0169
        static Delegate GetGetSourcesMaxHandler()
        {
            if (cb_getSourcesMax == null)
                cb_getSourcesMax = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetSourcesMax);
            return cb_getSourcesMax;
        }

        /// <summary>
        /// Java-to-managed entry for getSourcesMax. It resolves the peer and returns the override's
        /// int unchanged.
        /// </summary>
        static int n_GetSourcesMax(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SourcesMax;
        }
#pragma warning restore 0169

        public virtual unsafe int SourcesMax {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='getSourcesMax' and count(parameter)=0]"
            [Register ("getSourcesMax", "()I", "GetGetSourcesMaxHandler")]
            get {
                // Calls Java getSourcesMax and returns its 32-bit int as is.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getSourcesMax.()I", this, null);
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for addSource. Its delegate takes two pointers, an object
        /// reference and an int.
        /// </summary>
        static Delegate cb_addSource_Lcom_galvivo_crypto_foundation_EntropySource_I;
#pragma warning disable 0169
        static Delegate GetAddSource_Lcom_galvivo_crypto_foundation_EntropySource_IHandler()
        {
            if (cb_addSource_Lcom_galvivo_crypto_foundation_EntropySource_I == null)
                cb_addSource_Lcom_galvivo_crypto_foundation_EntropySource_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V) n_AddSource_Lcom_galvivo_crypto_foundation_EntropySource_I);
            return cb_addSource_Lcom_galvivo_crypto_foundation_EntropySource_I;
        }

        static void n_AddSource_Lcom_galvivo_crypto_foundation_EntropySource_I(IntPtr jnienv, IntPtr native__this, IntPtr native_source, int threshold)
        {
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // If the Java source object has no managed peer yet, a new wrapper implementing
            // IEntropySource is made for it.
            global::Com.Galvivo.Crypto.Foundation.IEntropySource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IEntropySource> (native_source, JniHandleOwnership.DoNotTransfer);
            __this.AddSource (source, threshold);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='addSource' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.EntropySource'] and parameter[2][@type='int']]"
        [Register ("addSource", "(Lcom/galvivo/crypto/foundation/EntropySource;I)V", "GetAddSource_Lcom_galvivo_crypto_foundation_EntropySource_IHandler")]
        public virtual unsafe void AddSource (global::Com.Galvivo.Crypto.Foundation.IEntropySource source, int threshold)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null source becomes a Java null. A non-null source must also be a
                // Java.Lang.Object, or the cast throws InvalidCastException before Java is called.
                __args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
                // The threshold is passed through unchanged as a Java int.
                __args [1] = new JniArgumentValue (threshold);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addSource.(Lcom/galvivo/crypto/foundation/EntropySource;I)V", this, __args);
            } finally {
                // Keeps the source wrapper reachable until the Java call returns, so its handle
                // cannot be collected and freed while Java is using it.
                GC.KeepAlive (source);
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for close, with a void delegate that takes no arguments.
        /// </summary>
        static Delegate cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            // Calls Java close. Members called after this behave however the Java object does once
            // it is closed.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
        }

        /// <summary>
        /// Uses the same lazy cache, for gather. The delegate takes an int and returns an object
        /// reference.
        /// </summary>
        static Delegate cb_gather_I;
#pragma warning disable 0169
        static Delegate GetGather_IHandler()
        {
            if (cb_gather_I == null)
                cb_gather_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L) n_Gather_I);
            return cb_gather_I;
        }

        static IntPtr n_Gather_I(IntPtr jnienv, IntPtr native__this, int len)
        {
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed result into a new Java byte array and gives its local reference
            // back to Java as the return value.
            return JNIEnv.NewArray (__this.Gather (len));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='gather' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("gather", "(I)[B", "GetGather_IHandler")]
        public virtual unsafe byte[] Gather (int len)
        {
            const string __id = "gather.(I)[B";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // len goes to Java unchanged. This side does not check it for range or sign.
            __args [0] = new JniArgumentValue (len);
            try {
                // Copies the returned Java array into a managed byte[], and TransferLocalRef frees
                // the local reference afterwards. For example, Gather(32) gives back 32 bytes only
                // if the Java method returns that many.
                return (byte[])JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/EntropyAccumulator;", "")]
        public static unsafe global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator GetInstance (long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/EntropyAccumulator;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (cCtx);
            try {
                // Returns the existing managed peer if this Java object already has one. Otherwise
                // it builds one through the protected (IntPtr, JniHandleOwnership) constructor.
                // The Java method decides which object cCtx yields.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for setupDefaults.
        /// </summary>
        static Delegate cb_setupDefaults;
#pragma warning disable 0169
        static Delegate GetSetupDefaultsHandler()
        {
            if (cb_setupDefaults == null)
                cb_setupDefaults = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_SetupDefaults);
            return cb_setupDefaults;
        }

        static void n_SetupDefaults(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.EntropyAccumulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetupDefaults ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/method[@name='setupDefaults' and count(parameter)=0]"
        [Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
        public virtual unsafe void SetupDefaults ()
        {
            // Calls Java setupDefaults with no arguments. Any setup it performs happens on the
            // Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setupDefaults.()V", this, null);
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EntropyAccumulator']/field[@name='cCtx']"
        [Register ("cCtx")]
        public long CCtx {
            get {
                // Reads the Java field cCtx directly through JNI as type J, a 64-bit long. No Java
                // getter runs.
                return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
            }
            set {
                // Writes the Java field directly. No Java method runs as part of the store.
                _members.InstanceFields.SetValue ("cCtx.J", this, value);
            }
        }

    }
}
