/*
 * Binds part of the Java class com.galvivo.crypto.foundation.FoundationJNI for .NET on Android,
 * covering its asn1wr_*, base64_* and brainkeyClient_* instance methods. Each Java method gets a
 * public virtual C# method that packs its arguments into JniArgumentValue slots and invokes the
 * Java method through _members by a "name.signature" string. It also gets a static n_* callback
 * through which Java reaches a managed override, and a static Get*Handler that builds and caches
 * the delegate for that callback, named in the Register attribute. Byte arrays are copied across
 * the boundary in both directions, so changes either side makes to an argument array are seen by
 * the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

		/// <summary>
		/// Returns the delegate for asn1wr_writeOctetStrAsBitstring that is named as the third
		/// argument of that method's Register attribute; the runtime looks it up by that name when
		/// it registers natives for a managed subclass, so Java calls on such an object arrive in
		/// n_Asn1wr_writeOctetStrAsBitstring_JarrayB.
		/// </summary>
		static Delegate GetAsn1wr_writeOctetStrAsBitstring_JarrayBHandler ()
		{
			// Builds the delegate only on the first request and keeps it in the static field
			// cb_asn1wr_writeOctetStrAsBitstring_JarrayB, so later lookups reuse one instance; the
			// cast picks a delegate type whose shape (env, this, long, reference, int result)
			// matches the callback.
			if (cb_asn1wr_writeOctetStrAsBitstring_JarrayB == null)
				cb_asn1wr_writeOctetStrAsBitstring_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Asn1wr_writeOctetStrAsBitstring_JarrayB);
			return cb_asn1wr_writeOctetStrAsBitstring_JarrayB;
		}

		/// <summary>
		/// Entry point when Java invokes asn1wr_writeOctetStrAsBitstring on an object with a
		/// managed peer: it turns the raw JNI handles into managed values, calls the virtual C#
		/// method so that an override runs, and hands its int back to Java.
		/// </summary>
		static int n_Asn1wr_writeOctetStrAsBitstring_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the handle owned by the JNI caller; the call only looks up or
			// creates the managed peer for it.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array; the null check below covers the
			// case where Java passed no array.
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Asn1wr_writeOctetStrAsBitstring (p0, p1);
			// Writes the managed array's bytes back into the Java array after the call, so
			// anything the override stored in p1 reaches the Java caller; skipped when there is no
			// array.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
		/// <summary>
		/// Same handler pattern as above for asn1wr_writeOid, sharing the (long, reference) to int
		/// delegate shape.
		/// </summary>
		static Delegate GetAsn1wr_writeOid_JarrayBHandler ()
		{
			if (cb_asn1wr_writeOid_JarrayB == null)
				cb_asn1wr_writeOid_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Asn1wr_writeOid_JarrayB);
			return cb_asn1wr_writeOid_JarrayB;
		}

		/// <summary>
		/// Same marshalling as n_Asn1wr_writeOctetStrAsBitstring_JarrayB: copy the byte array in,
		/// call Asn1wr_writeOid, copy the bytes back to Java, then return the int.
		/// </summary>
		static int n_Asn1wr_writeOid_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Asn1wr_writeOid (p0, p1);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
		static Delegate GetAsn1wr_writeSequence_JIHandler ()
		{
			if (cb_asn1wr_writeSequence_JI == null)
				cb_asn1wr_writeSequence_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Asn1wr_writeSequence_JI);
			return cb_asn1wr_writeSequence_JI;
		}

		/// <summary>
		/// Both arguments are primitives that JNI passes by value, so nothing needs converting or
		/// copying back; the int result goes straight to Java.
		/// </summary>
		static int n_Asn1wr_writeSequence_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeSequence (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeSet, with the same (long, int) to int shape as
		/// asn1wr_writeSequence.
		/// </summary>
		static Delegate GetAsn1wr_writeSet_JIHandler ()
		{
			if (cb_asn1wr_writeSet_JI == null)
				cb_asn1wr_writeSet_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Asn1wr_writeSet_JI);
			return cb_asn1wr_writeSet_JI;
		}

		/// <summary>
		/// Forwards to Asn1wr_writeSet with no conversion, as n_Asn1wr_writeSequence_JI does.
		/// </summary>
		static int n_Asn1wr_writeSet_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeSet (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeTag, again with the (long, int) to int shape.
		/// </summary>
		static Delegate GetAsn1wr_writeTag_JIHandler ()
		{
			if (cb_asn1wr_writeTag_JI == null)
				cb_asn1wr_writeTag_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Asn1wr_writeTag_JI);
			return cb_asn1wr_writeTag_JI;
		}

		static int n_Asn1wr_writeTag_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeTag (p0, p1);
		}
		static Delegate GetAsn1wr_writeUint_JJHandler ()
		{
			if (cb_asn1wr_writeUint_JJ == null)
				cb_asn1wr_writeUint_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_I) n_Asn1wr_writeUint_JJ);
			return cb_asn1wr_writeUint_JJ;
		}

		static int n_Asn1wr_writeUint_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeUint (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeUint16, whose value argument crosses as a Java int (signature
		/// (JI)I), not a 16-bit type.
		/// </summary>
		static Delegate GetAsn1wr_writeUint16_JIHandler ()
		{
			if (cb_asn1wr_writeUint16_JI == null)
				cb_asn1wr_writeUint16_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Asn1wr_writeUint16_JI);
			return cb_asn1wr_writeUint16_JI;
		}

		static int n_Asn1wr_writeUint16_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeUint16 (p0, p1);
		}
		static Delegate GetAsn1wr_writeUint32_JJHandler ()
		{
			if (cb_asn1wr_writeUint32_JJ == null)
				cb_asn1wr_writeUint32_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_I) n_Asn1wr_writeUint32_JJ);
			return cb_asn1wr_writeUint32_JJ;
		}

		static int n_Asn1wr_writeUint32_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeUint32 (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeUint64, also with a (long, long) to int shape.
		/// </summary>
		static Delegate GetAsn1wr_writeUint64_JJHandler ()
		{
			if (cb_asn1wr_writeUint64_JJ == null)
				cb_asn1wr_writeUint64_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_I) n_Asn1wr_writeUint64_JJ);
			return cb_asn1wr_writeUint64_JJ;
		}

		static int n_Asn1wr_writeUint64_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeUint64 (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeUint8, whose value argument is a Java short (the S in (JS)I), so
		/// the delegate shape is _JniMarshal_PPJS_I.
		/// </summary>
		static Delegate GetAsn1wr_writeUint8_JSHandler ()
		{
			if (cb_asn1wr_writeUint8_JS == null)
				cb_asn1wr_writeUint8_JS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJS_I) n_Asn1wr_writeUint8_JS);
			return cb_asn1wr_writeUint8_JS;
		}

		/// <summary>
		/// Forwards the short unchanged to Asn1wr_writeUint8.
		/// </summary>
		static int n_Asn1wr_writeUint8_JS (IntPtr jnienv, IntPtr native__this, long p0, short p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writeUint8 (p0, p1);
		}
		/// <summary>
		/// Handler for asn1wr_writeUtf8Str; it takes a byte array, so it shares the (long,
		/// reference) to int shape.
		/// </summary>
		static Delegate GetAsn1wr_writeUtf8Str_JarrayBHandler ()
		{
			if (cb_asn1wr_writeUtf8Str_JarrayB == null)
				cb_asn1wr_writeUtf8Str_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Asn1wr_writeUtf8Str_JarrayB);
			return cb_asn1wr_writeUtf8Str_JarrayB;
		}

		/// <summary>
		/// Uses the same copy-in, call, copy-back byte-array marshalling as
		/// n_Asn1wr_writeOid_JarrayB.
		/// </summary>
		static int n_Asn1wr_writeUtf8Str_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Asn1wr_writeUtf8Str (p0, p1);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeOctetStrAsBitstring' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("asn1wr_writeOctetStrAsBitstring", "(J[B)I", "GetAsn1wr_writeOctetStrAsBitstring_JarrayBHandler")]
		public virtual unsafe int Asn1wr_writeOctetStrAsBitstring (long p0, byte[] p1)
		{
			// Creates a Java byte[] holding a copy of p1 and returns a local reference to it; the
			// Java method works on this copy, not on the managed array.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			// The finally block runs even when the Java call throws, so the copy-back and the
			// release of the local reference still happen.
			try {
				// Two argument slots on the stack, filled in the order of the JNI signature (J[B):
				// the long first, then the array reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The "name.signature" string selects the Java method; virtual invocation means a
				// Java subclass override, if there is one, is what runs. The Java int result is
				// returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeOctetStrAsBitstring.(J[B)I", this, __args);
				return __rm;
			} finally {
				// Copies the Java array's bytes back into p1 so changes made on the Java side are
				// visible to the C# caller, then frees the local reference; both steps are skipped
				// when p1 is null.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeOid' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("asn1wr_writeOid", "(J[B)I", "GetAsn1wr_writeOid_JarrayBHandler")]
		public virtual unsafe int Asn1wr_writeOid (long p0, byte[] p1)
		{
			// Same marshalling as Asn1wr_writeOctetStrAsBitstring: p1 is copied to a Java array,
			// the Java method may change it, and its bytes are copied back before the local
			// reference is deleted.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeOid.(J[B)I", this, __args);
				return __rm;
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeSequence' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("asn1wr_writeSequence", "(JI)I", "GetAsn1wr_writeSequence_JIHandler")]
		public virtual unsafe int Asn1wr_writeSequence (long p0, int p1)
		{
			// Primitive-only call: the long and the int go into the slots directly and need no
			// cleanup, so there is no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeSequence.(JI)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeSet' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("asn1wr_writeSet", "(JI)I", "GetAsn1wr_writeSet_JIHandler")]
		public virtual unsafe int Asn1wr_writeSet (long p0, int p1)
		{
			// Same pattern as Asn1wr_writeSequence, targeting asn1wr_writeSet.(JI)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeSet.(JI)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeTag' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("asn1wr_writeTag", "(JI)I", "GetAsn1wr_writeTag_JIHandler")]
		public virtual unsafe int Asn1wr_writeTag (long p0, int p1)
		{
			// Same pattern, targeting asn1wr_writeTag.(JI)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeTag.(JI)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUint' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("asn1wr_writeUint", "(JJ)I", "GetAsn1wr_writeUint_JJHandler")]
		public virtual unsafe int Asn1wr_writeUint (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUint.(JJ)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUint16' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("asn1wr_writeUint16", "(JI)I", "GetAsn1wr_writeUint16_JIHandler")]
		public virtual unsafe int Asn1wr_writeUint16 (long p0, int p1)
		{
			// The value is sent as a Java int; C# passes any int through unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUint16.(JI)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUint32' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("asn1wr_writeUint32", "(JJ)I", "GetAsn1wr_writeUint32_JJHandler")]
		public virtual unsafe int Asn1wr_writeUint32 (long p0, long p1)
		{
			// The value travels as a Java long, per (JJ)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUint32.(JJ)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUint64' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("asn1wr_writeUint64", "(JJ)I", "GetAsn1wr_writeUint64_JJHandler")]
		public virtual unsafe int Asn1wr_writeUint64 (long p0, long p1)
		{
			// Same two-long layout as Asn1wr_writeUint32, targeting asn1wr_writeUint64.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUint64.(JJ)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUint8' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='short']]"
		[Register ("asn1wr_writeUint8", "(JS)I", "GetAsn1wr_writeUint8_JSHandler")]
		public virtual unsafe int Asn1wr_writeUint8 (long p0, short p1)
		{
			// A C# short maps to a Java short, matching the S in (JS)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUint8.(JS)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writeUtf8Str' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("asn1wr_writeUtf8Str", "(J[B)I", "GetAsn1wr_writeUtf8Str_JarrayBHandler")]
		public virtual unsafe int Asn1wr_writeUtf8Str (long p0, byte[] p1)
		{
			// Same copy-in, copy-back array marshalling as Asn1wr_writeOid, targeting
			// asn1wr_writeUtf8Str.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writeUtf8Str.(J[B)I", this, __args);
				return __rm;
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Handler for asn1wr_writtenLen, which takes only a long, hence the _JniMarshal_PPJ_I
		/// shape.
		/// </summary>
		static Delegate GetAsn1wr_writtenLen_JHandler ()
		{
			if (cb_asn1wr_writtenLen_J == null)
				cb_asn1wr_writtenLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Asn1wr_writtenLen_J);
			return cb_asn1wr_writtenLen_J;
		}

		static int n_Asn1wr_writtenLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1wr_writtenLen (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1wr_writtenLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("asn1wr_writtenLen", "(J)I", "GetAsn1wr_writtenLen_JHandler")]
		public virtual unsafe int Asn1wr_writtenLen (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("asn1wr_writtenLen.(J)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Handler for base64_decode; its signature ([B)[B takes and returns a reference, hence
		/// _JniMarshal_PPL_L.
		/// </summary>
		static Delegate GetBase64_decode_arrayBHandler ()
		{
			if (cb_base64_decode_arrayB == null)
				cb_base64_decode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Base64_decode_arrayB);
			return cb_base64_decode_arrayB;
		}

		/// <summary>
		/// Unlike the int-returning callbacks, this one must return a Java object, so the managed
		/// result array is turned into a Java byte[] handle.
		/// </summary>
		static IntPtr n_Base64_decode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray copies whatever Base64_decode returned into a new Java array before the
			// input is copied back; that local reference is what Java receives as the method
			// result.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Base64_decode (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='base64_decode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("base64_decode", "([B)[B", "GetBase64_decode_arrayBHandler")]
		public virtual unsafe byte[] Base64_decode (byte[] p0)
		{
			// The input is copied into a Java array; the result is a separate Java array returned
			// by the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeVirtualObjectMethod returns a reference to the Java result array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("base64_decode.([B)[B", this, __args);
				// TransferLocalRef hands ownership of that reference to GetArray, which copies the
				// bytes into a new managed array and releases the reference, so nothing more needs
				// freeing for the result.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// As in the asn1wr methods, the input array's Java-side bytes are copied back and
				// its local reference freed, independently of the result array.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for base64_decodedLen, with one int in and an int out (signature (I)I).
		/// </summary>
		static Delegate GetBase64_decodedLen_IHandler ()
		{
			if (cb_base64_decodedLen_I == null)
				cb_base64_decodedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Base64_decodedLen_I);
			return cb_base64_decodedLen_I;
		}

		static int n_Base64_decodedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Base64_decodedLen (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='base64_decodedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("base64_decodedLen", "(I)I", "GetBase64_decodedLen_IHandler")]
		public virtual unsafe int Base64_decodedLen (int p0)
		{
			// The int is passed through and the Java method's int result is returned; no arrays
			// are involved.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("base64_decodedLen.(I)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Handler for base64_encode, with the same ([B)[B shape as base64_decode.
		/// </summary>
		static Delegate GetBase64_encode_arrayBHandler ()
		{
			if (cb_base64_encode_arrayB == null)
				cb_base64_encode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Base64_encode_arrayB);
			return cb_base64_encode_arrayB;
		}

		static IntPtr n_Base64_encode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// As in n_Base64_decode_arrayB, the managed result becomes a new Java byte[] before
			// the input is copied back.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Base64_encode (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='base64_encode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("base64_encode", "([B)[B", "GetBase64_encode_arrayBHandler")]
		public virtual unsafe byte[] Base64_encode (byte[] p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("base64_encode.([B)[B", this, __args);
				// Ownership of the returned Java array moves to GetArray, which yields a managed
				// copy.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetBase64_encodedLen_IHandler ()
		{
			if (cb_base64_encodedLen_I == null)
				cb_base64_encodedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Base64_encodedLen_I);
			return cb_base64_encodedLen_I;
		}

		static int n_Base64_encodedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Base64_encodedLen (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='base64_encodedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("base64_encodedLen", "(I)I", "GetBase64_encodedLen_IHandler")]
		public virtual unsafe int Base64_encodedLen (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("base64_encodedLen.(I)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Handler for brainkeyClient_blind, which takes a long and a byte array and returns a Java
		/// object, hence _JniMarshal_PPJL_L.
		/// </summary>
		static Delegate GetBrainkeyClient_blind_JarrayBHandler ()
		{
			if (cb_brainkeyClient_blind_JarrayB == null)
				cb_brainkeyClient_blind_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_BrainkeyClient_blind_JarrayB);
			return cb_brainkeyClient_blind_JarrayB;
		}

		static IntPtr n_BrainkeyClient_blind_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override returns a managed BrainkeyClientBlindResult; ToLocalJniHandle yields a
			// local JNI reference to its Java peer, so Java receives the object itself.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrainkeyClient_blind (p0, p1));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_blind' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("brainkeyClient_blind", "(J[B)Lcom/galvivo/crypto/foundation/BrainkeyClientBlindResult;", "GetBrainkeyClient_blind_JarrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.BrainkeyClientBlindResult BrainkeyClient_blind (long p0, byte[] p1)
		{
			// p1 is copied into a new Java array for the call and copied back afterwards, as in
			// the asn1wr array methods.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The JNI signature names the result class
				// com/galvivo/crypto/foundation/BrainkeyClientBlindResult, so the call returns an
				// object reference rather than a primitive.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("brainkeyClient_blind.(J[B)Lcom/galvivo/crypto/foundation/BrainkeyClientBlindResult;", this, __args);
				// GetObject takes over the returned local reference and gives back a managed
				// BrainkeyClientBlindResult wrapping the Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.BrainkeyClientBlindResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Handler for brainkeyClient_close, a void method taking one long, hence
		/// _JniMarshal_PPJ_V.
		/// </summary>
		static Delegate GetBrainkeyClient_close_JHandler ()
		{
			if (cb_brainkeyClient_close_J == null)
				cb_brainkeyClient_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_BrainkeyClient_close_J);
			return cb_brainkeyClient_close_J;
		}

		/// <summary>
		/// Returns nothing to Java; it only forwards the long to the virtual BrainkeyClient_close
		/// so that an override runs.
		/// </summary>
		static void n_BrainkeyClient_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyClient_close (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("brainkeyClient_close", "(J)V", "GetBrainkeyClient_close_JHandler")]
		public virtual unsafe void BrainkeyClient_close (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualVoidMethod is used because the signature (J)V has no result.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyClient_close.(J)V", this, __args);
		}

		/// <summary>
		/// Handler for brainkeyClient_deblind, which takes a long and four byte arrays and returns
		/// a reference, hence the _JniMarshal_PPJLLLL_L shape.
		/// </summary>
		static Delegate GetBrainkeyClient_deblind_JarrayBarrayBarrayBarrayBHandler ()
		{
			if (cb_brainkeyClient_deblind_JarrayBarrayBarrayBarrayB == null)
				cb_brainkeyClient_deblind_JarrayBarrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLLL_L) n_BrainkeyClient_deblind_JarrayBarrayBarrayBarrayB);
			return cb_brainkeyClient_deblind_JarrayBarrayBarrayBarrayB;
		}

		/// <summary>
		/// Each of the four Java arrays is copied into its own managed array before the call and
		/// copied back after it.
		/// </summary>
		static IntPtr n_BrainkeyClient_deblind_JarrayBarrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The four conversions are independent; the per-argument null checks below cover any
			// position where Java passed no array.
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is turned into a new Java byte[] before any input array is copied
			// back.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.BrainkeyClient_deblind (p0, p1, p2, p3, p4));
			// Arrays are written back one at a time, each only if that argument is non-null, so a
			// null in one position does not affect the others.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
	}
}
