/*
 * Makes a set of Java methods on the FoundationJNI Java class callable from C#, and lets managed
 * subclasses override them. Each Java method has two C# members. A public virtual wrapper packs
 * its arguments into a stack buffer and invokes the Java method through _members by name and JNI
 * signature. A static n_ callback, reached through a delegate that a Get...Handler connector
 * builds once and caches, lets Java call into a managed override. Byte arrays are copied across in
 * both directions, and every method except Asn1wr_new takes a leading long.
 */
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
    public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute of Asn1rd_reset. It builds the callback
        /// delegate on first use and keeps it in cb_asn1rd_reset_JarrayB, so later requests return
        /// the same instance.
        /// </summary>
        private static Delegate GetAsn1rd_reset_JarrayBHandler ()
        {
			// The delegate type spells out the callback shape. In _JniMarshal_PPJL_V, P and P are
			// the environment and object pointers, J is a long, L is an object reference (here the
			// byte array), and V means no return value.
			if (cb_asn1rd_reset_JarrayB == null)
				cb_asn1rd_reset_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_Asn1rd_reset_JarrayB));
			return cb_asn1rd_reset_JarrayB;
        }

        /// <summary>
        /// Entry point Java uses when asn1rd_reset runs on an object whose managed type overrides
        /// Asn1rd_reset. p0 arrives as-is, while native_p1 is only a JNI reference to a Java byte[]
        /// and must be turned into managed data first.
        /// </summary>
        static void n_Asn1rd_reset_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            // DoNotTransfer leaves the incoming reference owned by the caller, so this method must
            // not release it. GetObject maps the Java object to its managed peer.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array contents are copied into a new managed byte[], so the override works
            // on a copy rather than on Java memory.
            byte[] p1 = (byte[])JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The override may change the copy; those changes are lost unless they are written
            // back below.
            __this.Asn1rd_reset (p0, p1);
            // Writing the managed bytes back into the Java array lets the Java caller see what the
            // override wrote. The step runs only when there is an array.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1rd_reset' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
        [Register ("asn1rd_reset", "(J[B)V", "GetAsn1rd_reset_JarrayBHandler")]
        public virtual unsafe void Asn1rd_reset (long p0, byte[] p1)
        {
            // A managed array cannot be handed to Java directly, so p1 is copied into a new Java
            // byte array first. The resulting local reference must be released in the finally
            // block.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // The argument buffer lives on the stack until this method returns. That is long
                // enough, because the invocation below completes before the method exits.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Slot order must follow the signature (J[B)V: slot 0 is the long and slot 1 is
                // the array reference.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The key is the Java method name plus its JNI signature: J for long, [B for
                // byte[], V for void. The lookup fails if no method on the Java class has exactly
                // this name and signature.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("asn1rd_reset.(J[B)V", this, __args);
            } finally {
                // Because this runs in finally, bytes Java wrote into the array reach p1 even when
                // the call throws. The local reference is released on every path. Both steps need
                // an array, so they run only for a non-null p1.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable until the copy-back has completed.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same lazy build-and-cache as the other connectors. _JniMarshal_PPJ_V describes a
        /// callback that takes the environment, the object and one long, and returns nothing.
        /// </summary>
        static Delegate GetAsn1rd_status_JHandler ()
        {
            if (cb_asn1rd_status_J == null)
                cb_asn1rd_status_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Asn1rd_status_J);
            return cb_asn1rd_status_J;
        }

        /// <summary>
        /// No array is involved, so the callback only resolves the managed peer and forwards p0.
        /// </summary>
        static void n_Asn1rd_status_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1rd_status (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1rd_status' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1rd_status", "(J)V", "GetAsn1rd_status_JHandler")]
        public virtual unsafe void Asn1rd_status (long p0)
        {
            // One slot for the single long. Signature (J)V means one long in and nothing returned.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("asn1rd_status.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// The trailing B in _JniMarshal_PPJ_B marks a Java byte result, matching the sbyte that
        /// n_Asn1wr_bytes_J returns.
        /// </summary>
        static Delegate GetAsn1wr_bytes_JHandler ()
        {
			if (cb_asn1wr_bytes_J == null)
				cb_asn1wr_bytes_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_B (n_Asn1wr_bytes_J));
			return cb_asn1wr_bytes_J;
        }

        /// <summary>
        /// Java bytes are signed, so the value crosses as sbyte. A byte with all bits set arrives
        /// as -1, not 255.
        /// </summary>
        static sbyte n_Asn1wr_bytes_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_bytes (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_bytes' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_bytes", "(J)B", "GetAsn1wr_bytes_JHandler")]
        public virtual unsafe sbyte Asn1wr_bytes (long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // (J)B is read with InvokeVirtualSByteMethod. A caller wanting the unsigned value must
            // convert it: (byte)(sbyte)-1 is 255.
            return _members.InstanceMethods.InvokeVirtualSByteMethod ("asn1wr_bytes.(J)B", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for Asn1wr_close, with the same single-long, void callback shape as the status
        /// methods.
        /// </summary>
        static Delegate GetAsn1wr_close_JHandler ()
        {
            if (cb_asn1wr_close_J == null)
                cb_asn1wr_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Asn1wr_close_J);
            return cb_asn1wr_close_J;
        }

        /// <summary>
        /// Forwards p0 unchanged to the managed override.
        /// </summary>
        static void n_Asn1wr_close_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_close (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_close' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_close", "(J)V", "GetAsn1wr_close_JHandler")]
        public virtual unsafe void Asn1wr_close (long p0)
        {
            // Packs the single long for the (J)V call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // Nothing comes back from this call.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("asn1wr_close.(J)V", this, __args);
        }

#pragma warning disable 0169
        static Delegate GetAsn1wr_finish_JZHandler ()
        {
			if (cb_asn1wr_finish_JZ == null)
				cb_asn1wr_finish_JZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJZ_I (n_Asn1wr_finish_JZ));
			return cb_asn1wr_finish_JZ;
        }

        /// <summary>
        /// The JNI boolean arrives already as a C# bool, and the int result goes straight back to
        /// Java.
        /// </summary>
        static int n_Asn1wr_finish_JZ (IntPtr jnienv, IntPtr native__this, long p0, bool p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_finish (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_finish' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
        [Register ("asn1wr_finish", "(JZ)I", "GetAsn1wr_finish_JZHandler")]
        public virtual unsafe int Asn1wr_finish (long p0, bool p1)
        {
            // Two slots, long then boolean, in the order of the signature (JZ)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            // The bool overload of JniArgumentValue fills the Z slot. Passing an int here would
            // not match the signature.
            __args [1] = new JniArgumentValue (p1);
            // The Java int result is returned unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_finish.(JZ)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJ_Z describes a callback that takes one long and returns a Java boolean.
        /// </summary>
        static Delegate GetAsn1wr_hasError_JHandler ()
        {
            if (cb_asn1wr_hasError_J == null)
                cb_asn1wr_hasError_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_Asn1wr_hasError_J);
            return cb_asn1wr_hasError_J;
        }

        /// <summary>
        /// Returns the override's bool to Java as its boolean result.
        /// </summary>
        static bool n_Asn1wr_hasError_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_hasError (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_hasError' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_hasError", "(J)Z", "GetAsn1wr_hasError_JHandler")]
        public virtual unsafe bool Asn1wr_hasError (long p0)
        {
            // Single long slot for the (J)Z call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // InvokeVirtualBooleanMethod matches the Z return in the signature and yields a C#
            // bool.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("asn1wr_hasError.(J)Z", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for Asn1wr_len. _JniMarshal_PPJ_I means one long in and an int out.
        /// </summary>
        static Delegate GetAsn1wr_len_JHandler ()
        {
			if (cb_asn1wr_len_J == null)
				cb_asn1wr_len_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_Asn1wr_len_J));
			return cb_asn1wr_len_J;
        }

        /// <summary>
        /// Passes the override's int result straight back to Java.
        /// </summary>
        static int n_Asn1wr_len_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_len (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_len' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_len", "(J)I", "GetAsn1wr_len_JHandler")]
        public virtual unsafe int Asn1wr_len (long p0)
        {
            // One slot holds the long argument.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // (J)I: the Java int comes back unchanged as a C# int.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_len.(J)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_J carries only the environment and object pointers and returns a long.
        /// This is the only callback here without extra arguments.
        /// </summary>
        static Delegate GetAsn1wr_newHandler ()
        {
			if (cb_asn1wr_new == null)
				cb_asn1wr_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_Asn1wr_new));
			return cb_asn1wr_new;
        }

        /// <summary>
        /// System.Int64 is the same type as long, so this matches the wrapper's return type
        /// exactly.
        /// </summary>
        static global::System.Int64 n_Asn1wr_new (IntPtr jnienv, IntPtr native__this)
        {
            // No arguments to forward; only the long result travels back to Java.
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_new ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_new' and count(parameter)=0]"
        [Register ("asn1wr_new", "()J", "GetAsn1wr_newHandler")]
        public virtual unsafe long Asn1wr_new ()
        {
            // With no arguments there is nothing to pack, so null stands in for the argument
            // buffer. The result is a long, the same type every other asn1wr method here takes as
            // its first parameter.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("asn1wr_new.()J", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJI_B describes a callback taking a long and an int and returning a Java
        /// byte.
        /// </summary>
        static Delegate GetAsn1wr_reserve_JIHandler ()
        {
			if (cb_asn1wr_reserve_JI == null)
				cb_asn1wr_reserve_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_B (n_Asn1wr_reserve_JI));
			return cb_asn1wr_reserve_JI;
        }

        /// <summary>
        /// The override's sbyte result is returned to Java as a byte.
        /// </summary>
        static sbyte n_Asn1wr_reserve_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_reserve (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_reserve' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
        [Register ("asn1wr_reserve", "(JI)B", "GetAsn1wr_reserve_JIHandler")]
        public virtual unsafe sbyte Asn1wr_reserve (long p0, int p1)
        {
            // Two slots: the long, then the int.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // As with Asn1wr_bytes, the Java byte result is signed and is read as sbyte.
            return _members.InstanceMethods.InvokeVirtualSByteMethod ("asn1wr_reserve.(JI)B", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// In _JniMarshal_PPJLI_V, the L is the array reference. It sits between the long and the
        /// int, mirroring the order in (J[BI)V.
        /// </summary>
        static Delegate GetAsn1wr_reset_JarrayBIHandler ()
        {
            if (cb_asn1wr_reset_JarrayBI == null)
                cb_asn1wr_reset_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_V) n_Asn1wr_reset_JarrayBI);
            return cb_asn1wr_reset_JarrayBI;
        }

        /// <summary>
        /// Three-argument form of the array callback: p2 is forwarded unchanged next to the copied
        /// array.
        /// </summary>
        static void n_Asn1wr_reset_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
        {
            // The reference is not taken over, so the caller stays responsible for releasing it.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed override receives a copy of the Java array's contents.
            byte[] p1 = (byte[])JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Changes the override makes to p1 are still only in managed memory at this point.
            __this.Asn1wr_reset (p0, p1, p2);
            // The copy-back publishes those changes to the Java array, and is skipped when there
            // is no array.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_reset' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='reference(size_t)']]"
        [Register ("asn1wr_reset", "(J[BI)V", "GetAsn1wr_reset_JarrayBIHandler")]
        public virtual unsafe void Asn1wr_reset (long p0, byte[] p1, int p2)
        {
            // Same copy-in, call, copy-back sequence as Asn1rd_reset, with an extra int after the
            // array.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Three slots in signature order (J[BI)V: long, array reference, int.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                // Void call; any data Java produces reaches the caller only through the copy-back
                // of p1.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("asn1wr_reset.(J[BI)V", this, __args);
            } finally {
                // Runs whether or not the call throws, so the local reference is always released
                // and p1 always receives the Java-side bytes.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 alive until the copy-back is finished.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for Asn1wr_status, built on first use and cached in cb_asn1wr_status_J.
        /// </summary>
        static Delegate GetAsn1wr_status_JHandler ()
        {
            if (cb_asn1wr_status_J == null)
                cb_asn1wr_status_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Asn1wr_status_J);
            return cb_asn1wr_status_J;
        }

        /// <summary>
        /// Resolves the managed peer and forwards p0.
        /// </summary>
        static void n_Asn1wr_status_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_status (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_status' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_status", "(J)V", "GetAsn1wr_status_JHandler")]
        public virtual unsafe void Asn1wr_status (long p0)
        {
            // Single long slot for the (J)V call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // The key must match the Register attribute, because Asn1rd_status has the same (J)V
            // signature and differs from this method only by name.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("asn1wr_status.(J)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Callback shape: one long in, one int out.
        /// </summary>
        static Delegate GetAsn1wr_unwrittenLen_JHandler ()
        {
            if (cb_asn1wr_unwrittenLen_J == null)
                cb_asn1wr_unwrittenLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Asn1wr_unwrittenLen_J);
            return cb_asn1wr_unwrittenLen_J;
        }

        /// <summary>
        /// Returns the override's int to Java unchanged.
        /// </summary>
        static int n_Asn1wr_unwrittenLen_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_unwrittenLen (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_unwrittenLen' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_unwrittenLen", "(J)I", "GetAsn1wr_unwrittenLen_JHandler")]
        public virtual unsafe int Asn1wr_unwrittenLen (long p0)
        {
            // One slot holds the long.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // The Java int result is returned as-is.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_unwrittenLen.(J)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Uses the same _JniMarshal_PPJZ_I shape as the Asn1wr_finish connector: long and boolean
        /// in, int out.
        /// </summary>
        static Delegate GetAsn1wr_writeBool_JZHandler ()
        {
			if (cb_asn1wr_writeBool_JZ == null)
				cb_asn1wr_writeBool_JZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJZ_I (n_Asn1wr_writeBool_JZ));
			return cb_asn1wr_writeBool_JZ;
        }

        /// <summary>
        /// The boolean arrives as a C# bool, and the int result is passed straight back.
        /// </summary>
        static int n_Asn1wr_writeBool_JZ (IntPtr jnienv, IntPtr native__this, long p0, bool p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeBool (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeBool' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
        [Register ("asn1wr_writeBool", "(JZ)I", "GetAsn1wr_writeBool_JZHandler")]
        public virtual unsafe int Asn1wr_writeBool (long p0, bool p1)
        {
            // Slot 0 holds the long and slot 1 the boolean, following (JZ)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // The int result comes back unchanged from Java.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeBool.(JZ)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJII_I describes a callback taking a long and two ints and returning an
        /// int.
        /// </summary>
        static Delegate GetAsn1wr_writeContextTag_JIIHandler ()
        {
            if (cb_asn1wr_writeContextTag_JII == null)
                cb_asn1wr_writeContextTag_JII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJII_I) n_Asn1wr_writeContextTag_JII);
            return cb_asn1wr_writeContextTag_JII;
        }

        /// <summary>
        /// p1 and p2 must keep their order here and in the wrapper. Both are ints, so swapping them
        /// would not be caught by the compiler and would silently hand each value to the other Java
        /// parameter.
        /// </summary>
        static int n_Asn1wr_writeContextTag_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeContextTag (p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeContextTag' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("asn1wr_writeContextTag", "(JII)I", "GetAsn1wr_writeContextTag_JIIHandler")]
        public virtual unsafe int Asn1wr_writeContextTag (long p0, int p1, int p2)
        {
            // Three slots following (JII)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // The leading long goes first.
            __args [0] = new JniArgumentValue (p0);
            // First int after the long, in the same position as the Java method's second
            // parameter.
            __args [1] = new JniArgumentValue (p1);
            // Second int, in the Java method's third parameter position.
            __args [2] = new JniArgumentValue (p2);
            // The Java int result is returned unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeContextTag.(JII)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Same _JniMarshal_PPJL_I shape as the Asn1wr_writeOctetStr connector: a long and an array
        /// reference in, an int out.
        /// </summary>
        static Delegate GetAsn1wr_writeData_JarrayBHandler ()
        {
            if (cb_asn1wr_writeData_JarrayB == null)
                cb_asn1wr_writeData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Asn1wr_writeData_JarrayB);
            return cb_asn1wr_writeData_JarrayB;
        }

        /// <summary>
        /// Array callback that also returns a value, so the result is held until the copy-back is
        /// done.
        /// </summary>
        static int n_Asn1wr_writeData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            // The incoming reference stays owned by the caller.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a managed byte[] for the override.
            byte[] p1 = (byte[])JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is stored before the copy-back, so the array is written back to Java
            // first and the value returned afterwards.
            int __ret = __this.Asn1wr_writeData (p0, p1);
            // Makes any bytes the override changed visible in the Java array.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            // Returns the override's int result.
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
        [Register ("asn1wr_writeData", "(J[B)I", "GetAsn1wr_writeData_JarrayBHandler")]
        public virtual unsafe int Asn1wr_writeData (long p0, byte[] p1)
        {
            // Copies p1 into a new Java array for the call.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Two slots: the long, then the array reference, as in (J[B)I.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // Returning from inside try still runs the finally block. The copy-back and
                // reference release therefore happen after Java produces its int and before the
                // caller receives it.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeData.(J[B)I", this, __args);
            } finally {
                // Runs only when there is an array to copy back and release.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable until the copy-back has completed.
                GC.KeepAlive (p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same _JniMarshal_PPJI_I shape as the writeInt32 and writeLen connectors: long and int
        /// in, int out.
        /// </summary>
        static Delegate GetAsn1wr_writeInt_JIHandler ()
        {
			if (cb_asn1wr_writeInt_JI == null)
				cb_asn1wr_writeInt_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Asn1wr_writeInt_JI));
			return cb_asn1wr_writeInt_JI;
        }

        /// <summary>
        /// Forwards the long and the int unchanged to the override.
        /// </summary>
        static int n_Asn1wr_writeInt_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeInt (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeInt' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
        [Register ("asn1wr_writeInt", "(JI)I", "GetAsn1wr_writeInt_JIHandler")]
        public virtual unsafe int Asn1wr_writeInt (long p0, int p1)
        {
            // Two slots: the long, then the int, for (JI)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Returns the Java int result unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeInt.(JI)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// The S in _JniMarshal_PPJS_I marks a Java short argument.
        /// </summary>
        static Delegate GetAsn1wr_writeInt16_JSHandler ()
        {
			if (cb_asn1wr_writeInt16_JS == null)
				cb_asn1wr_writeInt16_JS = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJS_I (n_Asn1wr_writeInt16_JS));
			return cb_asn1wr_writeInt16_JS;
        }

        /// <summary>
        /// C# short maps directly to Java short, covering -32768 to 32767, so no range conversion
        /// happens here.
        /// </summary>
        static int n_Asn1wr_writeInt16_JS (IntPtr jnienv, IntPtr native__this, long p0, short p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeInt16 (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeInt16' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='short']]"
        [Register ("asn1wr_writeInt16", "(JS)I", "GetAsn1wr_writeInt16_JSHandler")]
        public virtual unsafe int Asn1wr_writeInt16 (long p0, short p1)
        {
            // Two slots: the long, then the short, for (JS)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // The JniArgumentValue short overload fills the S slot. Passing a widened int would
            // not match the signature.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeInt16.(JS)I", this, __args);
        }

#pragma warning disable 0169
        static Delegate GetAsn1wr_writeInt32_JIHandler ()
        {
			if (cb_asn1wr_writeInt32_JI == null)
				cb_asn1wr_writeInt32_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Asn1wr_writeInt32_JI));
			return cb_asn1wr_writeInt32_JI;
        }

        /// <summary>
        /// Forwards both values unchanged to the override.
        /// </summary>
        static int n_Asn1wr_writeInt32_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeInt32 (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeInt32' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
        [Register ("asn1wr_writeInt32", "(JI)I", "GetAsn1wr_writeInt32_JIHandler")]
        public virtual unsafe int Asn1wr_writeInt32 (long p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Returns the Java int result unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeInt32.(JI)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJJ_I takes two longs: the usual leading long and the value argument.
        /// </summary>
        static Delegate GetAsn1wr_writeInt64_JJHandler ()
        {
			if (cb_asn1wr_writeInt64_JJ == null)
				cb_asn1wr_writeInt64_JJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJJ_I (n_Asn1wr_writeInt64_JJ));
			return cb_asn1wr_writeInt64_JJ;
        }

        /// <summary>
        /// Both longs keep their positions. Exchanging them would compile silently because they
        /// share a type.
        /// </summary>
        static int n_Asn1wr_writeInt64_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeInt64 (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeInt64' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
        [Register ("asn1wr_writeInt64", "(JJ)I", "GetAsn1wr_writeInt64_JJHandler")]
        public virtual unsafe int Asn1wr_writeInt64 (long p0, long p1)
        {
            // Two long slots for (JJ)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // The int result comes back unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeInt64.(JJ)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Here B is an argument, a Java byte mapped to sbyte with range -128 to 127.
        /// </summary>
        static Delegate GetAsn1wr_writeInt8_JBHandler ()
        {
			if (cb_asn1wr_writeInt8_JB == null)
				cb_asn1wr_writeInt8_JB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJB_I (n_Asn1wr_writeInt8_JB));
			return cb_asn1wr_writeInt8_JB;
        }

        /// <summary>
        /// Forwards the sbyte unchanged. A byte above 127 must be cast to its negative sbyte form
        /// before calling: 200 becomes -56.
        /// </summary>
        static int n_Asn1wr_writeInt8_JB (IntPtr jnienv, IntPtr native__this, long p0, sbyte p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeInt8 (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeInt8' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte']]"
        [Register ("asn1wr_writeInt8", "(JB)I", "GetAsn1wr_writeInt8_JBHandler")]
        public virtual unsafe int Asn1wr_writeInt8 (long p0, sbyte p1)
        {
            // Two slots: the long, then the signed byte, for (JB)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Returns the Java int result unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeInt8.(JB)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for Asn1wr_writeLen, again using the long-and-int to int callback shape.
        /// </summary>
        static Delegate GetAsn1wr_writeLen_JIHandler ()
        {
			if (cb_asn1wr_writeLen_JI == null)
				cb_asn1wr_writeLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Asn1wr_writeLen_JI));
			return cb_asn1wr_writeLen_JI;
        }

        /// <summary>
        /// Forwards the long and the int to the override.
        /// </summary>
        static int n_Asn1wr_writeLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeLen (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
        [Register ("asn1wr_writeLen", "(JI)I", "GetAsn1wr_writeLen_JIHandler")]
        public virtual unsafe int Asn1wr_writeLen (long p0, int p1)
        {
            // Two slots following (JI)I.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Like the other int-returning writers, this returns the Java int directly.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeLen.(JI)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJ_I: only the leading long in, an int out.
        /// </summary>
        static Delegate GetAsn1wr_writeNull_JHandler ()
        {
			if (cb_asn1wr_writeNull_J == null)
				cb_asn1wr_writeNull_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_Asn1wr_writeNull_J));
			return cb_asn1wr_writeNull_J;
        }

        /// <summary>
        /// No value argument, so only p0 is forwarded.
        /// </summary>
        static int n_Asn1wr_writeNull_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Asn1wr_writeNull (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeNull' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("asn1wr_writeNull", "(J)I", "GetAsn1wr_writeNull_JHandler")]
        public virtual unsafe int Asn1wr_writeNull (long p0)
        {
            // One slot holds the long.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // The Java int result is returned unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeNull.(J)I", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for Asn1wr_writeOctetStr, built once and cached in
        /// cb_asn1wr_writeOctetStr_JarrayB.
        /// </summary>
        static Delegate GetAsn1wr_writeOctetStr_JarrayBHandler ()
        {
            if (cb_asn1wr_writeOctetStr_JarrayB == null)
                cb_asn1wr_writeOctetStr_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Asn1wr_writeOctetStr_JarrayB);
            return cb_asn1wr_writeOctetStr_JarrayB;
        }

        /// <summary>
        /// Works like n_Asn1wr_writeData_JarrayB: copy the array in, call the override, copy back,
        /// then return.
        /// </summary>
        static int n_Asn1wr_writeOctetStr_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            // The incoming reference is not taken over by this method.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override receives a managed copy of the Java bytes.
            byte[] p1 = (byte[])JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is held so the copy-back can run before returning.
            int __ret = __this.Asn1wr_writeOctetStr (p0, p1);
            // Writes any changed bytes back into the Java array when one was passed.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            // Returns the override's int to Java.
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeOctetStr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
        [Register ("asn1wr_writeOctetStr", "(J[B)I", "GetAsn1wr_writeOctetStr_JarrayBHandler")]
        public virtual unsafe int Asn1wr_writeOctetStr (long p0, byte[] p1)
        {
            // Copies p1 into a new Java array, because Java cannot read managed memory.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Two slots for (J[B)I: the long, then the array reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The finally block still runs after this return, releasing the local reference
                // before the caller sees the result.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeOctetStr.(J[B)I", this, __args);
            } finally {
                // The copy-back and release happen only when p1 is non-null.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable until the copy-back has completed.
                GC.KeepAlive (p1);
            }
        }
    }
}
