/*
 * Lets managed code call a Java object that implements com.galvivo.crypto.foundation.CyveRadKey
 * through JNI, and maps calls arriving from Java onto a managed implementation. An invoker is
 * built from a raw handle. Validate checks the handle against the interface class, and the
 * constructor keeps the object's own runtime class as a global reference. Each member then lazily
 * resolves a JNI method ID on that class before calling it. Arguments go out as raw handles, and
 * results come back wrapped, or copied into a managed array for byte arrays. The static n_ methods
 * run the other way, turning raw handles into managed objects before calling the managed member.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']"
	public partial interface ICyveRadKey : global::Com.Galvivo.Crypto.Foundation.IKeyAlg {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']/method[@name='cyveRadKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[global::Android.Runtime.Register ("cyveRadKey", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "")]
		byte[] CyveRadKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)  ; 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']/method[@name='sharedKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[global::Android.Runtime.Register ("sharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "")]
		int SharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey p0)  ; 
	}

	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper from being generated, since this invoker only
	/// wraps Java objects that already implement CyveRadKey.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/CyveRadKey", DoNotGenerateAcw=true)]
	internal class ICyveRadKeyInvoker : global::Java.Lang.Object, ICyveRadKey {

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, taken in the constructor
		/// and released in Dispose. Every GetMethodID call below resolves against it, so it must
		/// stay valid while any member is called.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the CyveRadKey interface class itself, resolved through _members. Unlike
		/// class_ref it does not depend on an instance, which is why Validate can use it before the
		/// base constructor has stored a handle.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static member table, so every invoker instance uses the same
		/// CyveRadKey peer description.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the instance's runtime class rather than the interface class, matching the class
		/// on which the method IDs are resolved.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is ICyveRadKeyInvoker itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw handle as ICyveRadKey. With TransferLocalRef or TransferGlobalRef the
		/// caller's reference passes to the wrapper, while DoNotTransfer leaves it with the caller.
		/// </summary>
		public static ICyveRadKey? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICyveRadKey> (handle, transfer);
		}

		/// <summary>
		/// Called inside the constructor's base initializer, so the type check runs before
		/// Java.Lang.Object stores the handle. A handle to an object that does not implement the
		/// interface throws InvalidCastException naming the object's class and the expected
		/// interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Checks against the CyveRadKey interface class itself, so any Java class
			// implementing the interface passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.CyveRadKey"));
			// Returned unchanged so the call can sit directly in the base(...) argument.
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded because Dispose can run more than once, and a zero class_ref means the
			// reference was already deleted.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Cleared before the base call so a second Dispose skips the delete.
			this.class_ref = IntPtr.Zero;
			// The base class releases the object handle after the class reference is gone.
			base.Dispose (disposing);
		}

		public ICyveRadKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The base constructor has already set Handle at this point, so the runtime class can
			// be read from it. This is the object's concrete class, not the interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference because a local reference is valid only in the
			// current JNI frame, while class_ref is reused by later calls.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once, since the global one now keeps the class
			// reachable.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of cyveRadKey, created on first request and
		/// then shared by all instances.
		/// </summary>
		static Delegate? cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only once. JNINativeWrapper.CreateDelegate wraps n_CyveRadKey so
		/// that managed exceptions are handled at the native boundary.
		/// </summary>
		static Delegate GetCyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Entry point when Java calls cyveRadKey on an object backed by a managed implementation.
		/// The receiver and both keys arrive as raw handles that this method does not own, hence
		/// DoNotTransfer on each.
		/// </summary>
		static IntPtr n_CyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] result is copied into a new Java byte array, and that array's
			// handle is returned to the Java caller.
			IntPtr __ret = JNIEnv.NewArray (__this.CyveRadKey (p0!, p1!));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache held per instance rather than statically, because it is resolved on
		/// class_ref and two invokers can wrap objects of different concrete classes.
		/// </summary>
		IntPtr id_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		/// <summary>
		/// The JNI signature takes a PublicKey and a PrivateKey and returns a Java byte array ([B).
		/// </summary>
		public unsafe byte[] CyveRadKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			if (id_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
				id_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "cyveRadKey", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B");
			// Two argument slots on the stack, one per Java parameter, in declaration order.
			JValue* __args = stackalloc JValue [2];
			// A null key is passed as a zero handle, which Java receives as null. Any other
			// argument must be a Java.Lang.Object for the cast to succeed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Yields a local reference to the Java byte array, or zero if the Java method returned
			// null.
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_, __args);
			// TransferLocalRef lets GetArray free the local reference after copying the bytes into
			// a new managed array. A zero reference comes back as null.
			return (byte[]?) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed sharedKeyLen path, built once like the cyveRadKey
		/// one above.
		/// </summary>
		static Delegate? cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SharedKeyLen_Lcom_galvivo_crypto_foundation_Key_);
			return cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Handles sharedKeyLen called from Java. It wraps the key handle without taking ownership
		/// and returns the managed int unchanged.
		/// </summary>
		static int n_SharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SharedKeyLen (p0!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		public unsafe int SharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey p0)
		{
			if (id_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
				id_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "sharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I");
			JValue* __args = stackalloc JValue [1];
			// A null key reaches Java as null, as in CyveRadKey.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallIntMethod  (Handle, id_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_, __args);
			return __rm;
		}

		/// <summary>
		/// Each of the four boolean getters below follows one pattern: a cached delegate for calls
		/// from Java and a per-instance method ID for calls to Java. All use the signature ()Z,
		/// meaning no arguments and a boolean result.
		/// </summary>
		static Delegate? cb_getCanExportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPrivateKey);
			return cb_getCanExportPrivateKey;
		}

		/// <summary>
		/// Java's getCanExportPrivateKey on a managed-backed object lands here and reads the
		/// managed CanExportPrivateKey property.
		/// </summary>
		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey? __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanExportPrivateKey;
		}
#pragma warning restore 0169

		IntPtr id_getCanExportPrivateKey;
		public unsafe bool CanExportPrivateKey {
			get {
				// Looked up once per instance. With no arguments, CallBooleanMethod needs no
				// JValue buffer.
				if (id_getCanExportPrivateKey == IntPtr.Zero)
					id_getCanExportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanExportPrivateKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanExportPrivateKey);
			}
		}

		static Delegate? cb_getCanExportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPublicKey);
			return cb_getCanExportPublicKey;
		}

		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey? __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanExportPublicKey;
		}
#pragma warning restore 0169

		IntPtr id_getCanExportPublicKey;
		public unsafe bool CanExportPublicKey {
			get {
				// Same lazy lookup as CanExportPrivateKey, against the getter
				// getCanExportPublicKey.
				if (id_getCanExportPublicKey == IntPtr.Zero)
					id_getCanExportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanExportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanExportPublicKey);
			}
		}

		static Delegate? cb_getCanImportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPrivateKey);
			return cb_getCanImportPrivateKey;
		}

		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey? __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanImportPrivateKey;
		}
#pragma warning restore 0169

		IntPtr id_getCanImportPrivateKey;
		public unsafe bool CanImportPrivateKey {
			get {
				// Only the method ID is cached. Each read calls getCanImportPrivateKey on the
				// wrapped object again, so the value reflects its current state.
				if (id_getCanImportPrivateKey == IntPtr.Zero)
					id_getCanImportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanImportPrivateKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanImportPrivateKey);
			}
		}

		static Delegate? cb_getCanImportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPublicKey);
			return cb_getCanImportPublicKey;
		}

		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey? __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanImportPublicKey;
		}
#pragma warning restore 0169

		IntPtr id_getCanImportPublicKey;
		public unsafe bool CanImportPublicKey {
			get {
				// Same pattern for getCanImportPublicKey.
				if (id_getCanImportPublicKey == IntPtr.Zero)
					id_getCanImportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanImportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanImportPublicKey);
			}
		}

		static Delegate? cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Export call from Java. ToLocalJniHandle turns the managed RawPrivateKey result into a
		/// local reference that can be returned to the Java caller.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExportPrivateKey (p0!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		/// <summary>
		/// Returns the wrapped RawPrivateKey, or null when Java returns null, because GetObject
		/// maps a zero handle to null.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0)
		{
			if (id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
				id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef hands the returned local reference to the wrapper, which then takes
			// over releasing it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExportPublicKey (p0!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		/// <summary>
		/// Mirror of ExportPrivateKey for public keys: an IPublicKey goes in and a RawPublicKey
		/// comes out, with the same null handling.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey? ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
		{
			if (id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
				id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Java-to-managed path for generateEphemeralKey. The managed IPrivateKey result goes back
		/// to Java as a new local reference.
		/// </summary>
		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateEphemeralKey (p0!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		/// <summary>
		/// Passes a Key and receives a PrivateKey. Because the result type is an interface,
		/// GetObject may build another invoker around the returned handle.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey p0)
		{
			if (id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
				id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (p0!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		/// <summary>
		/// Takes a RawPrivateKey, the same type ExportPrivateKey returns, and gives back an
		/// IPrivateKey wrapper.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0)
		{
			if (id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
				id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICyveRadKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICyveRadKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (p0!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		/// <summary>
		/// Mirror of ImportPrivateKey for public keys: a RawPublicKey goes in and an IPublicKey
		/// comes out, or null if Java returns null.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey? ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0)
		{
			if (id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
				id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Initialized once per type with the interface's JNI name and the invoker type.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CyveRadKey", typeof (ICyveRadKeyInvoker));
	}
}
