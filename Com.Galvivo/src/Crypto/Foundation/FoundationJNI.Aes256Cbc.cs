/*
 * Binds the Java class com.galvivo.crypto.foundation.FoundationJNI to C#, exposing its static
 * INSTANCE field and its aes256Cbc_* instance methods as C# members. Each public virtual method
 * packs its arguments into a stack-allocated JniArgumentValue array and calls the Java method
 * through _members, which finds it by a string made of the Java name and its JNI descriptor. Byte
 * arrays are copied into temporary Java arrays and copied back after the call, and Java results
 * are wrapped or copied into managed objects. For calls coming from Java, each method also has a
 * static n_ callback and a Get…Handler that builds and caches a delegate for it; the Register
 * attribute names that handler, so a Java call on a Java subclass of this class reaches the C#
 * virtual method, overrides included. Each aes256Cbc method here except aes256Cbc_new takes a long
 * as its first argument and passes it on unchanged, and aes256Cbc_new returns a long.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
public partial class FoundationJNI : global::Java.Lang.Object {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/field[@name='INSTANCE']"
	[Register ("INSTANCE")]
	public static global::Com.Galvivo.Crypto.Foundation.FoundationJNI? Instance {
		// The value is read from Java on every access and is not cached on the C# side, so it
		// always reflects the current content of the static field.
		get {
			// The id is the Java field name, a dot, then its JNI type, so it must match the
			// field's declared Java type exactly or the field lookup fails.
			const string __id = "INSTANCE.Lcom/galvivo/crypto/foundation/FoundationJNI;";

			// GetObjectValue returns a new JNI local reference to whatever object the static field
			// holds.
			var __v = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands that local reference to the wrapper, which releases it, so no
			// DeleteLocalRef is needed here. A null field gives a zero handle and a null result.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// The JNI class handle kept by _members. It is not a new reference, so callers must not delete
	/// it.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime when it wraps a Java object that already exists. transfer says whether
	/// this wrapper takes over the given reference or only borrows it.
	/// </summary>
	protected FoundationJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

#pragma warning disable 0169
	/// <summary>
	/// Runs when Java calls aes256Cbc_algId on a Java object backed by a managed instance. It finds
	/// the managed peer and calls the virtual C# method, so a subclass override is what answers
	/// Java.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static global::System.IntPtr n_Aes256Cbc_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		// DoNotTransfer is used because the this-reference belongs to the caller for the length of
		// the JNI call, so the callback must not release it.
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// ToLocalJniHandle gives Java its own local reference to the result. The managed AlgId
		// keeps its own reference, and a null result becomes a Java null.
		return JNIEnv.ToLocalJniHandle (__this.Aes256Cbc_algId (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// Creates the delegate on the first request and returns the same one afterwards. Reusing it
	/// keeps the marshaling delegate alive for as long as Java may call it.
	/// </summary>
	static Delegate GetAes256Cbc_algId_JHandler ()
	{
		if (cb_aes256Cbc_algId_J == null) {
			// The delegate type must match n_Aes256Cbc_algId_J's parameter list and return type,
			// or the marshaled call would read its arguments wrongly.
			cb_aes256Cbc_algId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_Aes256Cbc_algId_J));
		}
		return cb_aes256Cbc_algId_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_algId' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetAes256Cbc_algId_JHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? Aes256Cbc_algId (long p0)
	{
		// The id is the Java method name, a dot, then its JNI descriptor.
		// (J)Lcom/galvivo/crypto/foundation/AlgId; means one long argument and an AlgId result.
		// The C# name can change freely, but this string and the Register attribute must follow
		// the Java method.
		const string __id = "aes256Cbc_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
		// The finally block is empty because a long argument needs no cleanup. Compare the byte[]
		// wrappers, which release a Java array there.
		try {
			// stackalloc keeps the argument block on the stack, so nothing has to be freed after
			// the call. The count must equal the number of parameters in the descriptor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A Java exception thrown by aes256Cbc_algId surfaces here as a managed exception, and
			// the result is never wrapped.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to the AlgId wrapper, which then owns it. A
			// null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Java-to-managed path for aes256Cbc_close. It has no result to convert, so it only dispatches
	/// p0 to the virtual method.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_close_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Aes256Cbc_close (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached the same way as the other handlers. It must use a void-returning delegate shape that
	/// matches n_Aes256Cbc_close_J.
	/// </summary>
	static Delegate GetAes256Cbc_close_JHandler ()
	{
		if (cb_aes256Cbc_close_J == null) {
			cb_aes256Cbc_close_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_Aes256Cbc_close_J));
		}
		return cb_aes256Cbc_close_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_close' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_close", "(J)V", "GetAes256Cbc_close_JHandler")]
	public virtual unsafe void Aes256Cbc_close (long p0)
	{
		// (J)V means one long argument and no result. It must stay in step with the Java
		// declaration and with the Register attribute.
		const string __id = "aes256Cbc_close.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualVoidMethod is used because the descriptor ends in V. Picking an object-
			// or int-returning invoke for a void method would not match the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_decrypt from Java. The Java byte array is copied into a managed
	/// array, the managed method runs, and then the possibly changed bytes are written back to the
	/// caller's Java array.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static IntPtr n_Aes256Cbc_decrypt_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetArray creates a managed copy of the Java array. DoNotTransfer is used because Java
		// still owns native_p1.
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// NewArray copies the managed result into a new Java array, which is returned to Java as a
		// local reference.
		IntPtr __ret = JNIEnv.NewArray (__this.Aes256Cbc_decrypt (p0, p1!));
		// The copy back happens after the call so that any bytes the managed method wrote into p1
		// become visible in Java's array. It is skipped when Java passed null.
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached delegate for the decrypt callback. Its shape takes a long and an object reference and
	/// returns an object reference, matching n_Aes256Cbc_decrypt_JarrayB.
	/// </summary>
	static Delegate GetAes256Cbc_decrypt_JarrayBHandler ()
	{
		if (cb_aes256Cbc_decrypt_JarrayB == null) {
			cb_aes256Cbc_decrypt_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Aes256Cbc_decrypt_JarrayB));
		}
		return cb_aes256Cbc_decrypt_JarrayB;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_decrypt' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
	[Register ("aes256Cbc_decrypt", "(J[B)[B", "GetAes256Cbc_decrypt_JarrayBHandler")]
	public virtual unsafe byte[]? Aes256Cbc_decrypt (long p0, byte[] p1)
	{
		// (J[B)[B is a long and a byte array in, and a byte array out.
		const string __id = "aes256Cbc_decrypt.(J[B)[B";
		// The managed bytes are copied into a fresh Java array before the try block. That Java
		// copy, not p1 itself, is what the Java method sees.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			// The Java method works on native_p1, so changes it makes reach p1 only through the
			// copy in the finally block.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned Java array is copied into a new managed byte array and its local
			// reference is released via TransferLocalRef. A null Java result gives null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			// When p1 is null there is no Java copy to read back or delete, so this step is
			// skipped.
			if (p1 != null) {
				// Copies any changes made by Java back into the caller's array. It has to run
				// before DeleteLocalRef, because native_p1 is invalid once deleted.
				JNIEnv.CopyArray (native_p1, p1);
				// Frees the temporary Java array right away rather than leaving it in the thread's
				// local-reference table until control returns to Java.
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 reachable until the call and the copy back have finished.
			GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_decryptedLen. Both ints and longs cross JNI as plain values, so the
	/// arguments and the result pass through with no conversion or reference handling.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_decryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_decryptedLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_decryptedLen_JIHandler ()
	{
		if (cb_aes256Cbc_decryptedLen_JI == null) {
			cb_aes256Cbc_decryptedLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_decryptedLen_JI));
		}
		return cb_aes256Cbc_decryptedLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_decryptedLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_decryptedLen", "(JI)I", "GetAes256Cbc_decryptedLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_decryptedLen (long p0, int p1)
	{
		const string __id = "aes256Cbc_decryptedLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The int from Java is returned as is. No range check is done on either side here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_decryptedOutLen. It forwards p0 and p1 unchanged and returns the
	/// override's int to Java.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_decryptedOutLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_decryptedOutLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_decryptedOutLen_JIHandler ()
	{
		if (cb_aes256Cbc_decryptedOutLen_JI == null) {
			cb_aes256Cbc_decryptedOutLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_decryptedOutLen_JI));
		}
		return cb_aes256Cbc_decryptedOutLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_decryptedOutLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_decryptedOutLen", "(JI)I", "GetAes256Cbc_decryptedOutLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_decryptedOutLen (long p0, int p1)
	{
		// The id differs from aes256Cbc_decryptedLen only in the method name, so a typo here would
		// bind to a missing method and fail at call time, not at compile time.
		const string __id = "aes256Cbc_decryptedOutLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The result is a plain int, so the finally block has nothing to release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_encrypt. It has the same copy-in, call, copy-back sequence as the
	/// decrypt callback, and returns a new Java array holding the managed result.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static IntPtr n_Aes256Cbc_encrypt_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		IntPtr __ret = JNIEnv.NewArray (__this.Aes256Cbc_encrypt (p0, p1!));
		// Writes back any changes made by the managed method to the input array, so Java sees the
		// same bytes the override left in p1.
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_encrypt_JarrayBHandler ()
	{
		if (cb_aes256Cbc_encrypt_JarrayB == null) {
			cb_aes256Cbc_encrypt_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Aes256Cbc_encrypt_JarrayB));
		}
		return cb_aes256Cbc_encrypt_JarrayB;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_encrypt' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
	[Register ("aes256Cbc_encrypt", "(J[B)[B", "GetAes256Cbc_encrypt_JarrayBHandler")]
	public virtual unsafe byte[]? Aes256Cbc_encrypt (long p0, byte[] p1)
	{
		// Same shape as decrypt, (J[B)[B. Only the Java method name selects encryption here.
		const string __id = "aes256Cbc_encrypt.(J[B)[B";
		// The Java method sees only this copy, so p1 is updated only by the copy back in the
		// finally block.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the Java result to a new managed array and releases the returned local
			// reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (p1 != null) {
				// Reads back before deleting the temporary array. Swapping these two lines would
				// read from a freed reference.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 alive across the native call, since only its Java copy is passed into it.
			GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_encryptedLen. Both values pass through unchanged.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_encryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_encryptedLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_encryptedLen_JIHandler ()
	{
		if (cb_aes256Cbc_encryptedLen_JI == null) {
			cb_aes256Cbc_encryptedLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_encryptedLen_JI));
		}
		return cb_aes256Cbc_encryptedLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_encryptedLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_encryptedLen", "(JI)I", "GetAes256Cbc_encryptedLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_encryptedLen (long p0, int p1)
	{
		const string __id = "aes256Cbc_encryptedLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_encryptedOutLen. It dispatches to the virtual method so that an
	/// override supplies the value Java receives.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_encryptedOutLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_encryptedOutLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_encryptedOutLen_JIHandler ()
	{
		if (cb_aes256Cbc_encryptedOutLen_JI == null) {
			cb_aes256Cbc_encryptedOutLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_encryptedOutLen_JI));
		}
		return cb_aes256Cbc_encryptedOutLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_encryptedOutLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_encryptedOutLen", "(JI)I", "GetAes256Cbc_encryptedOutLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_encryptedOutLen (long p0, int p1)
	{
		// (JI)I: a long and an int in, an int out.
		const string __id = "aes256Cbc_encryptedOutLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_finish. It takes only p0, and the managed byte[] result is copied
	/// into a new Java array for the caller.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static IntPtr n_Aes256Cbc_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// If the override returns null, Java receives whatever NewArray produces for a null array.
		return JNIEnv.NewArray (__this.Aes256Cbc_finish (p0));
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_finish_JHandler ()
	{
		if (cb_aes256Cbc_finish_J == null) {
			cb_aes256Cbc_finish_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_Aes256Cbc_finish_J));
		}
		return cb_aes256Cbc_finish_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_finish' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_finish", "(J)[B", "GetAes256Cbc_finish_JHandler")]
	public virtual unsafe byte[]? Aes256Cbc_finish (long p0)
	{
		// (J)[B is one long in and a byte array out.
		const string __id = "aes256Cbc_finish.(J)[B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java array is copied into a fresh managed array, and its local reference is
			// released through TransferLocalRef.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_new. There are no arguments besides the this-reference, and the long
	/// from the managed method goes straight back to Java.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static long n_Aes256Cbc_new (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Whatever long the override returns is passed to Java unchanged, with no validation.
		return __this.Aes256Cbc_new ();
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_newHandler ()
	{
		if (cb_aes256Cbc_new == null) {
			cb_aes256Cbc_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_Aes256Cbc_new));
		}
		return cb_aes256Cbc_new;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_new' and count(parameter)=0]"
	[Register ("aes256Cbc_new", "()J", "GetAes256Cbc_newHandler")]
	public virtual unsafe long Aes256Cbc_new ()
	{
		// ()J is no arguments and a long result.
		const string __id = "aes256Cbc_new.()J";
		try {
			// null is passed as the argument block because the descriptor has no parameters, so
			// nothing is stack-allocated.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_outLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_outLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_outLen_JIHandler ()
	{
		if (cb_aes256Cbc_outLen_JI == null) {
			cb_aes256Cbc_outLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_outLen_JI));
		}
		return cb_aes256Cbc_outLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_outLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_outLen", "(JI)I", "GetAes256Cbc_outLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_outLen (long p0, int p1)
	{
		// (JI)I: long and int in, int out.
		const string __id = "aes256Cbc_outLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_preciseEncryptedLen. It forwards p0 and p1 to the virtual method and
	/// returns its int.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static int n_Aes256Cbc_preciseEncryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Aes256Cbc_preciseEncryptedLen (p0, p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_preciseEncryptedLen_JIHandler ()
	{
		if (cb_aes256Cbc_preciseEncryptedLen_JI == null) {
			cb_aes256Cbc_preciseEncryptedLen_JI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJI_I (n_Aes256Cbc_preciseEncryptedLen_JI));
		}
		return cb_aes256Cbc_preciseEncryptedLen_JI;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_preciseEncryptedLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[Register ("aes256Cbc_preciseEncryptedLen", "(JI)I", "GetAes256Cbc_preciseEncryptedLen_JIHandler")]
	public virtual unsafe int Aes256Cbc_preciseEncryptedLen (long p0, int p1)
	{
		// Same shape as aes256Cbc_encryptedLen, so the Java name alone picks which length is
		// computed.
		const string __id = "aes256Cbc_preciseEncryptedLen.(JI)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_produceAlgInfo. The managed IAlgInfo is turned back into a Java
	/// reference for the caller.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static IntPtr n_Aes256Cbc_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// ToLocalJniHandle hands Java a new local reference, and a null result becomes a Java
		// null.
		return JNIEnv.ToLocalJniHandle (__this.Aes256Cbc_produceAlgInfo (p0));
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_produceAlgInfo_JHandler ()
	{
		if (cb_aes256Cbc_produceAlgInfo_J == null) {
			cb_aes256Cbc_produceAlgInfo_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_Aes256Cbc_produceAlgInfo_J));
		}
		return cb_aes256Cbc_produceAlgInfo_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_produceAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAes256Cbc_produceAlgInfo_JHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? Aes256Cbc_produceAlgInfo (long p0)
	{
		// The descriptor names the Java type AlgInfo, while the C# signature returns the IAlgInfo
		// interface. Both the descriptor and the Register attribute must keep the Java name.
		const string __id = "aes256Cbc_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned reference as IAlgInfo and takes over ownership of it. A null Java
			// result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_restoreAlgInfo. The Java AlgInfo reference is wrapped as IAlgInfo
	/// before it is dispatched with p0 to the virtual method.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer is used because Java still owns native_p1 after the callback returns.
		global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
		__this.Aes256Cbc_restoreAlgInfo (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached delegate for restoreAlgInfo. It takes a long and an object reference and returns
	/// nothing.
	/// </summary>
	static Delegate GetAes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
	{
		if (cb_aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null) {
			cb_aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_Aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_));
		}
		return cb_aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
	[Register ("aes256Cbc_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetAes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
	public virtual unsafe void Aes256Cbc_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1)
	{
		// The descriptor embeds the full Java class path of AlgInfo. Renaming that Java type means
		// this string and the Register attribute must change with it.
		const string __id = "aes256Cbc_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null p1 is sent to Java as a null reference. A non-null p1 must be a
			// Java.Lang.Object, or the cast throws InvalidCastException before Java is called.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps p1 reachable until Java has finished with the handle taken from it. No array
			// copy is involved, so nothing is read back.
			GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_setKey. The Java byte array is copied into managed memory, passed to
	/// the virtual method, and copied back so that Java sees any changes.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_setKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A managed copy of Java's array. Java keeps ownership of native_p1.
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.Aes256Cbc_setKey (p0, p1!);
		// Skipped when Java passed null, since there is then no managed copy to write back.
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached delegate with no return value, matching n_Aes256Cbc_setKey_JarrayB.
	/// </summary>
	static Delegate GetAes256Cbc_setKey_JarrayBHandler ()
	{
		if (cb_aes256Cbc_setKey_JarrayB == null) {
			cb_aes256Cbc_setKey_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_Aes256Cbc_setKey_JarrayB));
		}
		return cb_aes256Cbc_setKey_JarrayB;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_setKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
	[Register ("aes256Cbc_setKey", "(J[B)V", "GetAes256Cbc_setKey_JarrayBHandler")]
	public virtual unsafe void Aes256Cbc_setKey (long p0, byte[] p1)
	{
		// (J[B)V is a long and a byte array in, with no result.
		const string __id = "aes256Cbc_setKey.(J[B)V";
		// The bytes are duplicated into a Java array, so the Java side holds its own copy,
		// separate from p1, for the duration of the call.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Reads back any changes into p1 and then frees the temporary Java array. That order
			// is required, since the handle cannot be read after deletion.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 alive until its Java copy has been used and read back.
			GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_setNonce. It follows the same copy-in, call, copy-back steps as
	/// setKey.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_setNonce_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.Aes256Cbc_setNonce (p0, p1!);
		// Writes back any changes the managed method made, so Java's array matches p1 afterwards.
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_setNonce_JarrayBHandler ()
	{
		if (cb_aes256Cbc_setNonce_JarrayB == null) {
			cb_aes256Cbc_setNonce_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_Aes256Cbc_setNonce_JarrayB));
		}
		return cb_aes256Cbc_setNonce_JarrayB;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_setNonce' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
	[Register ("aes256Cbc_setNonce", "(J[B)V", "GetAes256Cbc_setNonce_JarrayBHandler")]
	public virtual unsafe void Aes256Cbc_setNonce (long p0, byte[] p1)
	{
		// Same (J[B)V shape as setKey, so only the Java method name separates the two calls.
		const string __id = "aes256Cbc_setNonce.(J[B)V";
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			if (p1 != null) {
				// Copies back before DeleteLocalRef releases the temporary array on the next line.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_startDecryption. It dispatches p0 to the virtual method and has
	/// nothing to return.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_startDecryption_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Aes256Cbc_startDecryption (p0);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_startDecryption_JHandler ()
	{
		if (cb_aes256Cbc_startDecryption_J == null) {
			cb_aes256Cbc_startDecryption_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_Aes256Cbc_startDecryption_J));
		}
		return cb_aes256Cbc_startDecryption_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_startDecryption' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_startDecryption", "(J)V", "GetAes256Cbc_startDecryption_JHandler")]
	public virtual unsafe void Aes256Cbc_startDecryption (long p0)
	{
		// (J)V: one long in, no result.
		const string __id = "aes256Cbc_startDecryption.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_startEncryption. It has the same shape as startDecryption.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static void n_Aes256Cbc_startEncryption_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Aes256Cbc_startEncryption (p0);
	}
#pragma warning restore 0169

	static Delegate GetAes256Cbc_startEncryption_JHandler ()
	{
		if (cb_aes256Cbc_startEncryption_J == null) {
			cb_aes256Cbc_startEncryption_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_Aes256Cbc_startEncryption_J));
		}
		return cb_aes256Cbc_startEncryption_J;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Cbc_startEncryption' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("aes256Cbc_startEncryption", "(J)V", "GetAes256Cbc_startEncryption_JHandler")]
	public virtual unsafe void Aes256Cbc_startEncryption (long p0)
	{
		// Same descriptor as startDecryption, so swapping the two Java names would silently switch
		// the direction.
		const string __id = "aes256Cbc_startEncryption.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for the aes256Cbc_update callback below. Its shape takes a long and an
	/// object reference and returns an object reference, as decrypt and encrypt do.
	/// </summary>
	static Delegate GetAes256Cbc_update_JarrayBHandler ()
	{
		if (cb_aes256Cbc_update_JarrayB == null) {
			cb_aes256Cbc_update_JarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Aes256Cbc_update_JarrayB));
		}
		return cb_aes256Cbc_update_JarrayB;
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for aes256Cbc_update from Java. It copies the input array in, dispatches to
	/// Aes256Cbc_update, and returns the result as a new Java array.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "@jnienv param is required on every callback with the UCO marshaling method.")]
	static IntPtr n_Aes256Cbc_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// NewArray copies the managed result into a new Java array before the input is written
		// back.
		IntPtr __ret = JNIEnv.NewArray (__this.Aes256Cbc_update (p0, p1!));
		// Writes any changes made to the managed copy back into Java's array. It is skipped when
		// Java passed null.
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}
#pragma warning restore 0169
}
}
