/*
 * Lets managed code call the hybrid public key, KDF1 and KDF2 methods of a Java class, and lets
 * Java call managed overrides of them. Each public virtual wrapper packs its arguments into a
 * stack buffer, invokes the Java method through _members by a name-plus-descriptor id, and turns
 * any returned reference or array into a managed value. For each method, a static Get...Handler
 * named in the Register attribute lazily builds and caches a delegate over an n_ callback. That
 * callback resolves the Java receiver to its managed peer, forwards to the virtual wrapper (so an
 * override wins), and converts the result back for Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	public partial class FoundationJNI : global::Java.Lang.Object {

	/// <summary>
	/// Java reaches this when a managed subclass overrides HybridPrivateKey_secondKey. The receiver
	/// handle is only borrowed, hence DoNotTransfer, and the returned key is wrapped in a new local
	/// reference that becomes Java's return value.
	/// </summary>
	static IntPtr n_HybridPrivateKey_secondKey_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPrivateKey_secondKey (p0));
	}

	/// <summary>
	/// Binds the Java name and JNI descriptor to the connector; (J)L...PrivateKey; reads as one
	/// long argument in and one PrivateKey reference out.
	/// </summary>
	[Register ("hybridPrivateKey_secondKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetHybridPrivateKey_secondKey_JHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey HybridPrivateKey_secondKey (long p0)
	{
		// The id joins the method name and descriptor with a dot and must match the Java signature
		// exactly, or the method cannot be resolved.
		const string __id = "hybridPrivateKey_secondKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";
		try {
			// A one-slot argument buffer on the stack avoids a heap allocation; it lives until
			// this method returns, which spans the whole JNI call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Virtual invocation lets a Java-side override run. TransferLocalRef hands the
			// returned local reference to GetObject, which then owns it, so it must not be deleted
			// here.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this through the handler name in the Register attribute, not through a
		/// direct call. The first request builds the delegate over n_HybridPublicKey_algId_J and
		/// later requests reuse the cached one.
		/// </summary>
		static Delegate GetHybridPublicKey_algId_JHandler ()
		{
			if (cb_hybridPublicKey_algId_J == null)
				cb_hybridPublicKey_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridPublicKey_algId_J);
			return cb_hybridPublicKey_algId_J;
		}

		/// <summary>
		/// Dispatches through the virtual wrapper, so a managed override's AlgId is what the Java
		/// caller receives.
		/// </summary>
		static IntPtr n_HybridPublicKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_algId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (J)L...AlgId; means one long in and an AlgId reference out.
		/// </summary>
		[Register ("hybridPublicKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHybridPublicKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId HybridPublicKey_algId (long p0)
		{
			const string __id = "hybridPublicKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The result is requested as the concrete AlgId type, not an interface, so
				// GetObject produces an AlgId wrapper for the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-then-cache pattern, over n_HybridPublicKey_algInfo_J.
		/// </summary>
		static Delegate GetHybridPublicKey_algInfo_JHandler ()
		{
			if (cb_hybridPublicKey_algInfo_J == null)
				cb_hybridPublicKey_algInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridPublicKey_algInfo_J);
			return cb_hybridPublicKey_algInfo_J;
		}

		/// <summary>
		/// The managed IAlgInfo is turned into a local handle so it can cross back into Java as the
		/// return value.
		/// </summary>
		static IntPtr n_HybridPublicKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_algInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java descriptor names the AlgInfo class, while the managed signature exposes the
		/// IAlgInfo interface.
		/// </summary>
		[Register ("hybridPublicKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHybridPublicKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo HybridPublicKey_algInfo (long p0)
		{
			const string __id = "hybridPublicKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// GetObject picks the managed wrapper for the returned reference and takes over
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast picks the delegate type that matches the int-returning callback's parameter
		/// list.
		/// </summary>
		static Delegate GetHybridPublicKey_bitlen_JHandler ()
		{
			if (cb_hybridPublicKey_bitlen_J == null)
				cb_hybridPublicKey_bitlen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_HybridPublicKey_bitlen_J);
			return cb_hybridPublicKey_bitlen_J;
		}

		/// <summary>
		/// An int crosses JNI as a plain value, so no handle conversion is needed here, unlike the
		/// object-returning callbacks.
		/// </summary>
		static int n_HybridPublicKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_bitlen (p0);
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_bitlen", "(J)I", "GetHybridPublicKey_bitlen_JHandler")]
		public virtual unsafe int HybridPublicKey_bitlen (long p0)
		{
			const string __id = "hybridPublicKey_bitlen.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The jint comes back directly, with no reference ownership to handle.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void close callback.
		/// </summary>
		static Delegate GetHybridPublicKey_close_JHandler ()
		{
			if (cb_hybridPublicKey_close_J == null)
				cb_hybridPublicKey_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_HybridPublicKey_close_J);
			return cb_hybridPublicKey_close_J;
		}

		/// <summary>
		/// Nothing is returned, so the callback just resolves the peer and forwards the long.
		/// </summary>
		static void n_HybridPublicKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_close (p0);
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_close", "(J)V", "GetHybridPublicKey_close_JHandler")]
		public virtual unsafe void HybridPublicKey_close (long p0)
		{
			// Descriptor (J)V: one long argument and no return value.
			const string __id = "hybridPublicKey_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void invocation, so only the argument buffer is prepared and nothing is
				// converted afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the firstKey connector delegate.
		/// </summary>
		static Delegate GetHybridPublicKey_firstKey_JHandler ()
		{
			if (cb_hybridPublicKey_firstKey_J == null)
				cb_hybridPublicKey_firstKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridPublicKey_firstKey_J);
			return cb_hybridPublicKey_firstKey_J;
		}

		static IntPtr n_HybridPublicKey_firstKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Returns the managed IPublicKey to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_firstKey (p0));
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_firstKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetHybridPublicKey_firstKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey HybridPublicKey_firstKey (long p0)
		{
			const string __id = "hybridPublicKey_firstKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Interface-typed result, as with HybridPublicKey_secondKey further down.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast selects the bool-returning delegate shape to match n_HybridPublicKey_isValid_J.
		/// </summary>
		static Delegate GetHybridPublicKey_isValid_JHandler ()
		{
			if (cb_hybridPublicKey_isValid_J == null)
				cb_hybridPublicKey_isValid_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_HybridPublicKey_isValid_J);
			return cb_hybridPublicKey_isValid_J;
		}

		/// <summary>
		/// The Java boolean arrives as a managed bool, so the result is returned unconverted.
		/// </summary>
		static bool n_HybridPublicKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_isValid (p0);
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_isValid", "(J)Z", "GetHybridPublicKey_isValid_JHandler")]
		public virtual unsafe bool HybridPublicKey_isValid (long p0)
		{
			// Descriptor (J)Z: a long in, a boolean out.
			const string __id = "hybridPublicKey_isValid.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Reads the Java boolean result directly as a managed bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same int-returning connector shape as the bitlen handler above.
		/// </summary>
		static Delegate GetHybridPublicKey_len_JHandler ()
		{
			if (cb_hybridPublicKey_len_J == null)
				cb_hybridPublicKey_len_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_HybridPublicKey_len_J);
			return cb_hybridPublicKey_len_J;
		}

		/// <summary>
		/// Forwards to the virtual HybridPublicKey_len and returns its int unchanged.
		/// </summary>
		static int n_HybridPublicKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_len (p0);
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_len", "(J)I", "GetHybridPublicKey_len_JHandler")]
		public virtual unsafe int HybridPublicKey_len (long p0)
		{
			// Descriptor (J)I, matching HybridPublicKey_bitlen.
			const string __id = "hybridPublicKey_len.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate type for a callback with no extra arguments and a long result.
		/// </summary>
		static Delegate GetHybridPublicKey_newHandler ()
		{
			if (cb_hybridPublicKey_new == null)
				cb_hybridPublicKey_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_HybridPublicKey_new);
			return cb_hybridPublicKey_new;
		}

		/// <summary>
		/// Takes only the environment and receiver, since the Java method has no parameters.
		/// </summary>
		static long n_HybridPublicKey_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_new ();
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_new", "()J", "GetHybridPublicKey_newHandler")]
		public virtual unsafe long HybridPublicKey_new ()
		{
			// Descriptor ()J: no arguments, a long result. The other HybridPublicKey members shown
			// here each take a long as their first argument.
			const string __id = "hybridPublicKey_new.()J";
			try {
				// With no arguments, null is passed in place of a buffer and nothing is
				// stack-allocated.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the secondKey connector delegate.
		/// </summary>
		static Delegate GetHybridPublicKey_secondKey_JHandler ()
		{
			if (cb_hybridPublicKey_secondKey_J == null)
				cb_hybridPublicKey_secondKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridPublicKey_secondKey_J);
			return cb_hybridPublicKey_secondKey_J;
		}

		static IntPtr n_HybridPublicKey_secondKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Wraps the override's IPublicKey in a local reference for Java.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HybridPublicKey_secondKey (p0));
		}
#pragma warning restore 0169

		[Register ("hybridPublicKey_secondKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetHybridPublicKey_secondKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey HybridPublicKey_secondKey (long p0)
		{
			// Same descriptor as firstKey apart from the method name, so the id string alone tells
			// the two apart.
			const string __id = "hybridPublicKey_secondKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The returned local reference is transferred to the new managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The KDF1 members start here; this handler mirrors the HybridPublicKey_algId one.
		/// </summary>
		static Delegate GetKdf1_algId_JHandler ()
		{
			if (cb_kdf1_algId_J == null)
				cb_kdf1_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Kdf1_algId_J);
			return cb_kdf1_algId_J;
		}

		static IntPtr n_Kdf1_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Exposes a managed override's AlgId to the Java caller.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf1_algId (p0));
		}
#pragma warning restore 0169

		[Register ("kdf1_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKdf1_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Kdf1_algId (long p0)
		{
			const string __id = "kdf1_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The result is wrapped as a concrete AlgId, as in HybridPublicKey_algId.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void kdf1_close callback.
		/// </summary>
		static Delegate GetKdf1_close_JHandler ()
		{
			if (cb_kdf1_close_J == null)
				cb_kdf1_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Kdf1_close_J);
			return cb_kdf1_close_J;
		}

		static void n_Kdf1_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Forwards the long to the managed Kdf1_close with nothing to return.
			global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf1_close (p0);
		}
#pragma warning restore 0169

		[Register ("kdf1_close", "(J)V", "GetKdf1_close_JHandler")]
		public virtual unsafe void Kdf1_close (long p0)
		{
			const string __id = "kdf1_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// No result, so no conversion or ownership transfer follows.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast selects a delegate whose parameters are a long, an array handle and an int,
		/// returning a reference, to match n_Kdf1_derive_JarrayBI.
		/// </summary>
		static Delegate GetKdf1_derive_JarrayBIHandler ()
		{
			if (cb_kdf1_derive_JarrayBI == null)
				cb_kdf1_derive_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_L) n_Kdf1_derive_JarrayBI);
			return cb_kdf1_derive_JarrayBI;
		}

		/// <summary>
		/// Java calls this when a managed override of Kdf1_derive exists. The override works on a
		/// managed copy of the Java byte array, so changes to it reach Java only through the
		/// explicit copy-back below.
		/// </summary>
		static IntPtr n_Kdf1_derive_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array reference stays owned by the caller (DoNotTransfer); only its
			// contents are copied into a new managed array.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is copied into a new Java array, and its local reference
			// becomes the return value.
			var __ret = JNIEnv.NewArray (__this.Kdf1_derive (p0, p1, p2));
			// Writes the managed copy back into the caller's Java array so in-place changes are
			// visible to Java. A null Java array gives a null p1 and skips this.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("kdf1_derive", "(J[BI)[B", "GetKdf1_derive_JarrayBIHandler")]
		public virtual unsafe byte[] Kdf1_derive (long p0, byte[] p1, int p2)
		{
			// Descriptor (J[BI)[B: a long, a byte array and an int in, a byte array out.
			const string __id = "kdf1_derive.(J[BI)[B";
			// Copies p1 into a new Java array before the call, so the Java method works on that
			// copy rather than on p1; a 16-byte p1 becomes a 16-element Java byte array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java array into a managed byte[] and releases its local
				// reference through TransferLocalRef.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the call throws. The Java array is copied back into p1 so changes
				// made by Java reach the caller, then its local reference is deleted; a null p1
				// created no Java array, so both steps are skipped.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the finally block has finished using it.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same no-argument, long-returning connector shape as GetHybridPublicKey_newHandler.
		/// </summary>
		static Delegate GetKdf1_newHandler ()
		{
			if (cb_kdf1_new == null)
				cb_kdf1_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Kdf1_new);
			return cb_kdf1_new;
		}

		static long n_Kdf1_new (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed Kdf1_new result to Java as a long.
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf1_new ();
		}
#pragma warning restore 0169

		[Register ("kdf1_new", "()J", "GetKdf1_newHandler")]
		public virtual unsafe long Kdf1_new ()
		{
			// Descriptor ()J. The other Kdf1 members shown here each take a long as their first
			// argument.
			const string __id = "kdf1_new.()J";
			try {
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the produceAlgInfo connector delegate.
		/// </summary>
		static Delegate GetKdf1_produceAlgInfo_JHandler ()
		{
			if (cb_kdf1_produceAlgInfo_J == null)
				cb_kdf1_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Kdf1_produceAlgInfo_J);
			return cb_kdf1_produceAlgInfo_J;
		}

		static IntPtr n_Kdf1_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// The managed IAlgInfo goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf1_produceAlgInfo (p0));
		}
#pragma warning restore 0169

		[Register ("kdf1_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetKdf1_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Kdf1_produceAlgInfo (long p0)
		{
			const string __id = "kdf1_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// GetObject wraps the returned reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast selects a void delegate over a long and one object handle.
		/// </summary>
		static Delegate GetKdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Both the receiver and the AlgInfo argument are borrowed from the Java caller, so neither
		/// handle is released here.
		/// </summary>
		static void n_Kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the IAlgInfo wrapper for the Java argument before forwarding it
			// to the virtual method.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Kdf1_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		[Register ("kdf1_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetKdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Kdf1_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// Descriptor (JL...AlgInfo;)V: a long and an AlgInfo reference in, nothing out.
			const string __id = "kdf1_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a Java null. Any other p1 must be a Java.Lang.Object,
				// because the cast used to reach its Handle throws InvalidCastException for other
				// IAlgInfo implementations.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 alive until the Java call returns, so the object behind the passed
				// handle is not collected mid-call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the kdf1_setHash callback, with the same shape as restoreAlgInfo.
		/// </summary>
		static Delegate GetKdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_Kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the borrowed Hash handle into an IHash wrapper for the managed override.
			global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Kdf1_setHash (p0, p1);
		}
#pragma warning restore 0169

		[Register ("kdf1_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetKdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void Kdf1_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash p1)
		{
			// Descriptor (JL...Hash;)V: a long and a Hash reference in, nothing out.
			const string __id = "kdf1_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Null becomes IntPtr.Zero. Otherwise the IHash must derive from Java.Lang.Object,
				// or the cast throws before Java is reached.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds p1 until the call completes, so its Java handle stays usable throughout.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The KDF2 members follow and repeat the KDF1 layout one for one.
		/// </summary>
		static Delegate GetKdf2_algId_JHandler ()
		{
			if (cb_kdf2_algId_J == null)
				cb_kdf2_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Kdf2_algId_J);
			return cb_kdf2_algId_J;
		}

		static IntPtr n_Kdf2_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Same as n_Kdf1_algId_J, but dispatches to Kdf2_algId.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf2_algId (p0));
		}
#pragma warning restore 0169

		[Register ("kdf2_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKdf2_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Kdf2_algId (long p0)
		{
			const string __id = "kdf2_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void kdf2_close callback.
		/// </summary>
		static Delegate GetKdf2_close_JHandler ()
		{
			if (cb_kdf2_close_J == null)
				cb_kdf2_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Kdf2_close_J);
			return cb_kdf2_close_J;
		}

		static void n_Kdf2_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Forwards the long to the managed Kdf2_close.
			global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf2_close (p0);
		}
#pragma warning restore 0169

		[Register ("kdf2_close", "(J)V", "GetKdf2_close_JHandler")]
		public virtual unsafe void Kdf2_close (long p0)
		{
			const string __id = "kdf2_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Derive connector with the same array-carrying delegate shape as the KDF1 one.
		/// </summary>
		static Delegate GetKdf2_derive_JarrayBIHandler ()
		{
			if (cb_kdf2_derive_JarrayBI == null)
				cb_kdf2_derive_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_L) n_Kdf2_derive_JarrayBI);
			return cb_kdf2_derive_JarrayBI;
		}

		/// <summary>
		/// Same copy-in and copy-back handling as n_Kdf1_derive_JarrayBI, so a managed override's
		/// edits to the input bytes reach the Java array.
		/// </summary>
		static IntPtr n_Kdf2_derive_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Kdf2_derive (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("kdf2_derive", "(J[BI)[B", "GetKdf2_derive_JarrayBIHandler")]
		public virtual unsafe byte[] Kdf2_derive (long p0, byte[] p1, int p2)
		{
			const string __id = "kdf2_derive.(J[BI)[B";
			// p1 is copied into a fresh Java array; changes the Java method makes reach p1 only
			// through the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result array is copied into managed memory and its local reference released.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back into p1 and frees it, even on failure; skipped for a
				// null p1, which produced no Java array.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable through the copy-back.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// No-argument, long-returning connector, as for Kdf1_new.
		/// </summary>
		static Delegate GetKdf2_newHandler ()
		{
			if (cb_kdf2_new == null)
				cb_kdf2_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Kdf2_new);
			return cb_kdf2_new;
		}

		static long n_Kdf2_new (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the managed Kdf2_new result back to Java as a long.
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf2_new ();
		}
#pragma warning restore 0169

		[Register ("kdf2_new", "()J", "GetKdf2_newHandler")]
		public virtual unsafe long Kdf2_new ()
		{
			// Descriptor ()J. The other Kdf2 members shown here each take a long as their first
			// argument.
			const string __id = "kdf2_new.()J";
			try {
				// With no arguments, null replaces the buffer.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the kdf2_produceAlgInfo connector delegate.
		/// </summary>
		static Delegate GetKdf2_produceAlgInfo_JHandler ()
		{
			if (cb_kdf2_produceAlgInfo_J == null)
				cb_kdf2_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Kdf2_produceAlgInfo_J);
			return cb_kdf2_produceAlgInfo_J;
		}

		static IntPtr n_Kdf2_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Returns the IAlgInfo from a managed Kdf2_produceAlgInfo to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Kdf2_produceAlgInfo (p0));
		}
#pragma warning restore 0169

	}
}
