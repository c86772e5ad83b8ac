/*
 * Exposes the Java class com/galvivo/crypto/foundation/FakeRandom as a Java.Lang.Object peer that
 * implements both IEntropySource and IRandom. Every public member forwards through one shared
 * JniPeerMembers table to the Java member named by its JNI signature, so results such as Gather
 * and Random come from the Java object. Each virtual Java method also has a cached delegate and a
 * static n_ callback, which Java uses to reach a managed override through the peer found for the
 * raw handle. SetupSourceData crosses the boundary as a copied array and copies it back after the
 * call, so both sides see changes made by the callee. Objects come from the parameterless
 * constructor or from GetInstance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']"
    [Register("com/galvivo/crypto/foundation/FakeRandom", DoNotGenerateAcw=true)]
    public class FakeRandom : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IEntropySource, global::Com.Galvivo.Crypto.Foundation.IRandom
    {
        /// <summary>
        /// Shared by all instances, this table caches JNI IDs keyed by the name-plus-signature
        /// strings below. Each string must match the Java member exactly, or the lookup fails at
        /// run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/FakeRandom", typeof (FakeRandom));

        /// <summary>
        /// Raw JNI handle of the Java class, for code in this assembly that needs the jclass
        /// itself.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table so that base-class invocations resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, names the Java class and managed type this wrapper stands
        /// for. The base class compares these with the runtime type to detect a managed subclass.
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
        /// Wraps an existing Java object without creating one. GetObject calls this constructor
        /// when it needs a new peer for a handle.
        /// </summary>
        protected FakeRandom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/constructor[@name='FakeRandom' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe FakeRandom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // If a derived constructor already bound a Java object, returning here avoids running
            // the Java constructor again.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() lets a managed subclass get an instance of its own registered Java class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // The peer takes over the allocation's local reference and keeps its own lasting one.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the ()V Java constructor. It must come after SetHandle because it acts on the
            // stored handle.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Filled lazily by GetIsStrongHandler, which the Register attribute on IsStrong names for
        /// runtime binding.
        /// </summary>
        static Delegate cb_isStrong;
#pragma warning disable 0169
        static Delegate GetIsStrongHandler()
        {
            if (cb_isStrong == null)
                cb_isStrong = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsStrong);
            return cb_isStrong;
        }

        /// <summary>
        /// Java-to-managed entry for isStrong. The handle is borrowed from the JNI frame, hence
        /// DoNotTransfer.
        /// </summary>
        static bool n_IsStrong(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsStrong;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsStrong {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='isStrong' and count(parameter)=0]"
            [Register ("isStrong", "()Z", "GetIsStrongHandler")]
            get {
                // Returns the Java object's isStrong result unchanged.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStrong.()Z", this, null);
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for close.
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
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            // Calls Java close. What later calls do depends on the Java object after closing.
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
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the override's managed array into a new Java byte array and returns its local
            // reference.
            return JNIEnv.NewArray (__this.Gather (len));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='gather' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("gather", "(I)[B", "GetGather_IHandler")]
        public virtual unsafe byte[] Gather (int len)
        {
            const string __id = "gather.(I)[B";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (len);
            try {
                // Converts the Java array into a managed byte[] and frees the local reference. The
                // length is whatever Java returned for len.
                return (byte[])JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/FakeRandom;", "")]
        public static unsafe global::Com.Galvivo.Crypto.Foundation.FakeRandom GetInstance (long cCtx)
        {
            const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/FakeRandom;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (cCtx);
            try {
                // Returns the existing peer for the Java object, or builds one through the
                // protected handle constructor.
                return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for random. The delegate has the same int-in, array-out shape
        /// as gather.
        /// </summary>
        static Delegate cb_random_I;
#pragma warning disable 0169
        static Delegate GetRandom_IHandler()
        {
            if (cb_random_I == null)
                cb_random_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L) n_Random_I);
            return cb_random_I;
        }

        static IntPtr n_Random_I(IntPtr jnienv, IntPtr native__this, int dataLen)
        {
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the override's byte[] into a new Java array for the return value.
            return JNIEnv.NewArray (__this.Random (dataLen));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("random", "(I)[B", "GetRandom_IHandler")]
        public virtual unsafe byte[] Random (int dataLen)
        {
            const string __id = "random.(I)[B";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // dataLen goes to Java unchanged. Nothing here checks its range.
            __args [0] = new JniArgumentValue (dataLen);
            try {
                // Copies the Java result into a managed byte[] and frees the local reference. For
                // example, Random(16) gives 16 bytes only if Java returns 16.
                return (byte[])JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        /// <summary>
        /// Uses the same lazy cache, for reseed, with a void delegate that takes no arguments.
        /// </summary>
        static Delegate cb_reseed;
#pragma warning disable 0169
        static Delegate GetReseedHandler()
        {
            if (cb_reseed == null)
                cb_reseed = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Reseed);
            return cb_reseed;
        }

        static void n_Reseed(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reseed ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='reseed' and count(parameter)=0]"
        [Register ("reseed", "()V", "GetReseedHandler")]
        public virtual unsafe void Reseed ()
        {
            // Calls Java reseed. Any change to the output of later Random or Gather calls comes
            // from the Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("reseed.()V", this, null);
        }

        /// <summary>
        /// Uses the same lazy cache, for setupSourceByte. The delegate takes one signed byte.
        /// </summary>
        static Delegate cb_setupSourceByte_B;
#pragma warning disable 0169
        static Delegate GetSetupSourceByte_BHandler()
        {
            if (cb_setupSourceByte_B == null)
                cb_setupSourceByte_B = JNINativeWrapper.CreateDelegate((_JniMarshal_PPB_V) n_SetupSourceByte_B);
            return cb_setupSourceByte_B;
        }

        /// <summary>
        /// Java byte arrives as sbyte, keeping its sign, and is passed straight to the override.
        /// </summary>
        static void n_SetupSourceByte_B(IntPtr jnienv, IntPtr native__this, sbyte byteSource)
        {
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetupSourceByte (byteSource);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='setupSourceByte' and count(parameter)=1 and parameter[1][@type='byte']]"
        [Register ("setupSourceByte", "(B)V", "GetSetupSourceByte_BHandler")]
        public virtual unsafe void SetupSourceByte (sbyte byteSource)
        {
            const string __id = "setupSourceByte.(B)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Java byte is signed, so the value travels as an sbyte in -128..127. A managed byte
            // 0xFF has to be cast unchecked to (sbyte)-1 to reach Java with the same bits.
            __args [0] = new JniArgumentValue (byteSource);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Uses the same lazy cache, for setupSourceData. The delegate takes one array reference.
        /// </summary>
        static Delegate cb_setupSourceData_arrayB;
#pragma warning disable 0169
        static Delegate GetSetupSourceData_arrayBHandler()
        {
            if (cb_setupSourceData_arrayB == null)
                cb_setupSourceData_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetupSourceData_arrayB);
            return cb_setupSourceData_arrayB;
        }

        static void n_SetupSourceData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource)
        {
            global::Com.Galvivo.Crypto.Foundation.FakeRandom __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FakeRandom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a new managed array. DoNotTransfer is used because the
            // argument reference belongs to Java's call.
            byte[] dataSource = (byte[]) JNIEnv.GetArray (native_dataSource, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetupSourceData (dataSource);
            // After the override runs, its changes to the managed copy are written back into the
            // caller's Java array, so in-place edits reach Java. This is skipped when the copy is
            // null.
            if (dataSource != null)
                JNIEnv.CopyArray (dataSource, native_dataSource);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/method[@name='setupSourceData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("setupSourceData", "([B)V", "GetSetupSourceData_arrayBHandler")]
        public virtual unsafe void SetupSourceData (byte[] dataSource)
        {
            const string __id = "setupSourceData.([B)V";
            // Copies the managed array into a new Java array, so Java works on that copy rather
            // than on dataSource itself.
            IntPtr native_dataSource = JNIEnv.NewArray (dataSource);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_dataSource);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (dataSource != null) {
                    // Copies the Java array's contents back into dataSource, so any change the
                    // Java method made to its argument becomes visible here. For example, a
                    // 16-byte array goes out and comes back as 16 bytes, changed or not.
                    JNIEnv.CopyArray (native_dataSource, dataSource);
                    // Frees the local reference from NewArray. This must come after CopyArray,
                    // because the copy reads through that reference.
                    JNIEnv.DeleteLocalRef (native_dataSource);
                }
                // Keeps dataSource reachable until the whole exchange, including the copy-back,
                // has finished.
                GC.KeepAlive (dataSource);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FakeRandom']/field[@name='cCtx']"
        [Register ("cCtx")]
        public long CCtx {
            get {
                // Reads the Java field cCtx directly as type J, a 64-bit long. No Java getter
                // runs.
                return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
            }
            set {
                // Writes the Java field directly through JNI. No Java method runs as part of the
                // store.
                _members.InstanceFields.SetValue ("cCtx.J", this, value);
            }
        }

    }
}
