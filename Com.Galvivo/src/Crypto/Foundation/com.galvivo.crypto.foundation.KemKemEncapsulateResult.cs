/*
 * Wraps a Java object that holds two byte arrays, an encapsulated key and a shared key, and
 * exposes a getter and a setter for each across the JNI boundary. Each getter calls the Java
 * method and copies the returned Java byte array into a new managed array. Each setter copies the
 * managed array into a new Java array, calls Java, copies the Java contents back into the caller's
 * array and frees the local reference. For every method, a cached delegate and a static n_
 * callback let Java call a managed subclass that overrides it. All calls go through the static
 * _members table, which resolves the Java class and its method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>A simple container class for the Kem key encapsulation. </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KemKemEncapsulateResult']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KemKemEncapsulateResult", DoNotGenerateAcw=true)]
	public class KemKemEncapsulateResult : global::Java.Lang.Object {
		/// <summary>
		/// Per-type lookup table for the Java class and its members. Each __id string below is a
		/// key into it, made of the Java method name, a dot and the JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KemKemEncapsulateResult", typeof (KemKemEncapsulateResult));

		/// <summary>
		/// Raw JNI handle of the Java class, declared new so it hides the base type's class_ref
		/// instead of overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so calls made through the base
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for when it chooses between virtual and non-virtual dispatch.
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
		/// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
		/// over, and later frees, that reference or only borrows it.
		/// </summary>
		protected KemKemEncapsulateResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KemKemEncapsulateResult']/method[@name='getEncapsulatedKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEncapsulatedKey", "()[B", "GetGetEncapsulatedKeyHandler")]
		public virtual unsafe byte[] GetEncapsulatedKey ()
		{
			// Key for the Java getter that takes no parameters and returns byte[] (JNI signature
			// ()[B).
			const string __id = "getEncapsulatedKey.()[B";

			// Calls virtually when this object is exactly this type and non-virtually otherwise,
			// so a managed override that calls base reaches the Java implementation instead of
			// recursing into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java array into a new managed byte[] and frees the local reference. Each
			// call returns a fresh copy, so editing it leaves the Java object unchanged until a
			// setter is called.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate created on first request and reused after that. The Register attribute above
		/// names GetGetEncapsulatedKeyHandler as the method the runtime calls to obtain it.
		/// </summary>
		static Delegate cb_getEncapsulatedKey;
#pragma warning disable 0169
		static Delegate GetGetEncapsulatedKeyHandler ()
		{
			if (cb_getEncapsulatedKey == null)
				cb_getEncapsulatedKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncapsulatedKey);
			return cb_getEncapsulatedKey;
		}

		/// <summary>
		/// Entry point when Java calls getEncapsulatedKey on a managed subclass. It finds the
		/// managed peer without taking ownership of the borrowed reference, calls the getter
		/// (possibly overridden), and returns its result as a new Java array.
		/// </summary>
		static IntPtr n_GetEncapsulatedKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetEncapsulatedKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KemKemEncapsulateResult']/method[@name='getSharedKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSharedKey", "()[B", "GetGetSharedKeyHandler")]
		public virtual unsafe byte[] GetSharedKey ()
		{
			const string __id = "getSharedKey.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_getSharedKey;
#pragma warning disable 0169
		static Delegate GetGetSharedKeyHandler ()
		{
			if (cb_getSharedKey == null)
				cb_getSharedKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSharedKey);
			return cb_getSharedKey;
		}

		static IntPtr n_GetSharedKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSharedKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KemKemEncapsulateResult']/method[@name='setEncapsulatedKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setEncapsulatedKey", "([B)V", "GetSetEncapsulatedKey_arrayBHandler")]
		public virtual unsafe void SetEncapsulatedKey (byte[] encapsulatedKey)
		{
			const string __id = "setEncapsulatedKey.([B)V";
			// Copies the caller's array into a new Java array. For example, a 32-byte key becomes
			// a 32-element Java byte[], and Java receives that array, not the managed one.
			IntPtr native_encapsulatedKey = JNIEnv.NewArray (encapsulatedKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encapsulatedKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws. It copies the Java array back into the
				// caller's array, so any change Java made to the contents becomes visible, then
				// deletes the local reference. Both steps are skipped for a null argument.
				if (encapsulatedKey != null) {
					JNIEnv.CopyArray (native_encapsulatedKey, encapsulatedKey);
					JNIEnv.DeleteLocalRef (native_encapsulatedKey);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// both finished.
				GC.KeepAlive (encapsulatedKey);
			}
		}

		static Delegate cb_setEncapsulatedKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetEncapsulatedKey_arrayBHandler ()
		{
			if (cb_setEncapsulatedKey_arrayB == null)
				cb_setEncapsulatedKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEncapsulatedKey_arrayB);
			return cb_setEncapsulatedKey_arrayB;
		}

		static void n_SetEncapsulatedKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encapsulatedKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is borrowed (DoNotTransfer). Its contents are copied into a managed
			// byte[], and the Java caller keeps ownership of the reference.
			byte[] encapsulatedKey = (byte[]) JNIEnv.GetArray (native_encapsulatedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEncapsulatedKey (encapsulatedKey);
			// Copies any change the managed override made to the array back into the caller's Java
			// array.
			if (encapsulatedKey != null)
				JNIEnv.CopyArray (encapsulatedKey, native_encapsulatedKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KemKemEncapsulateResult']/method[@name='setSharedKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setSharedKey", "([B)V", "GetSetSharedKey_arrayBHandler")]
		public virtual unsafe void SetSharedKey (byte[] sharedKey)
		{
			const string __id = "setSharedKey.([B)V";
			// Follows the same round trip as SetEncapsulatedKey: a new Java array goes in, then
			// the finally block copies the contents back and deletes the local reference.
			IntPtr native_sharedKey = JNIEnv.NewArray (sharedKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sharedKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (sharedKey != null) {
					JNIEnv.CopyArray (native_sharedKey, sharedKey);
					JNIEnv.DeleteLocalRef (native_sharedKey);
				}
				GC.KeepAlive (sharedKey);
			}
		}

		static Delegate cb_setSharedKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSharedKey_arrayBHandler ()
		{
			if (cb_setSharedKey_arrayB == null)
				cb_setSharedKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSharedKey_arrayB);
			return cb_setSharedKey_arrayB;
		}

		static void n_SetSharedKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_sharedKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_SetEncapsulatedKey_arrayB for the shared key: the Java array is borrowed
			// and copied, the setter runs, and the contents are copied back.
			byte[] sharedKey = (byte[]) JNIEnv.GetArray (native_sharedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSharedKey (sharedKey);
			if (sharedKey != null)
				JNIEnv.CopyArray (sharedKey, native_sharedKey);
		}
#pragma warning restore 0169
	}
}
