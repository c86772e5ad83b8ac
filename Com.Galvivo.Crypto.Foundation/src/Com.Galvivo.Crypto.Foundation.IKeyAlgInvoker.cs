/*
 * Wraps a Java object that implements the KeyAlg interface so managed code can call it through
 * IKeyAlg, and supplies the static callbacks through which Java reaches a managed IKeyAlg
 * implementation. The constructor checks the handle against the interface class and keeps a global
 * reference to the object's concrete class. Each proxy member uses that class to look up its JNI
 * method ID on first use, caches it, and invokes it on Handle. In the other direction, each n_
 * method builds managed views of the Java receiver and argument, calls the IKeyAlg member, and
 * hands the result back as a local JNI handle. Dispose releases the class reference before the
 * base peer is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyAlg", DoNotGenerateAcw=true)]
	internal class IKeyAlgInvoker : global::Java.Lang.Object, IKeyAlg {
		
		/// <summary>
		/// The class of the KeyAlg interface itself, taken from the shared peer members. Validate
		/// uses it, so it is needed before any instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the peer members bound to the KeyAlg JNI name. The
		/// runtime uses them to find the Java type behind this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the instance's concrete class, not the interface class, as the class this peer
		/// is bound to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is IKeyAlgInvoker, reported as the type
		/// this peer is bound to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor, released in Dispose, and every method ID lookup below runs against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a KeyAlg handle, reusing one that already exists where the
		/// runtime has it. transfer decides whether the caller's reference is taken over, left
		/// alone or released.
		/// </summary>
		public static IKeyAlg GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKeyAlg> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes ownership of the handle. A mismatch therefore
		/// throws before any peer is registered.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// An object whose class does not implement KeyAlg is rejected with
			// InvalidCastException. The message names the object's actual Java class and the
			// expected interface.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.KeyAlg"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference first, and only if it is non-zero. Resetting it to
		/// zero means a second Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so an invalid handle never reaches
		/// the base constructor.
		/// </summary>
		public IKeyAlgInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the object's runtime class. Method IDs
			// resolved from it match the concrete implementation.
			IntPtr local_ref  = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// The local reference is only good for the current JNI frame, so it is promoted to a
			// global reference that lasts as long as this invoker.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// Frees the local class reference once the global one exists, so local references do
			// not pile up in the calling frame.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cached across all instances so the native callback is wrapped only once.
		/// JNINativeWrapper.CreateDelegate adds the runtime's exception handling around
		/// n_GetCanExportPrivateKey.
		/// </summary>
		static Delegate cb_getCanExportPrivateKey;
		/// <summary>
		/// Per-instance cache for the JNI method ID. IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getCanExportPrivateKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPrivateKey);
			return cb_getCanExportPrivateKey;
		}

		/// <summary>
		/// Entry point when Java calls getCanExportPrivateKey on a Java object that is backed by a
		/// managed IKeyAlg.
		/// </summary>
		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI this reference belongs to the Java caller and
			// must not be released by the managed wrapper.
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A managed bool goes back to Java as the boolean result expected by the "()Z"
			// signature.
			return __this.CanExportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Proxy to Java getCanExportPrivateKey. "()Z" means the method takes no arguments and
		/// returns boolean.
		/// </summary>
		public unsafe bool CanExportPrivateKey {
			get {
				// The lookup runs against class_ref, so on the first read a missing method fails
				// at GetMethodID, not at the call.
				if (id_getCanExportPrivateKey == IntPtr.Zero)
					id_getCanExportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanExportPrivateKey", "()Z");
				// The call runs on Handle, the object reference held by the base class. Each read
				// makes a new JNI call; the result is not cached.
				return JNIEnv.CallBooleanMethod (Handle, id_getCanExportPrivateKey);
			}
		}

		/// <summary>
		/// Same callback pattern as for getCanExportPrivateKey, bound here to
		/// getCanExportPublicKey.
		/// </summary>
		static Delegate cb_getCanExportPublicKey;
		IntPtr id_getCanExportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPublicKey);
			return cb_getCanExportPublicKey;
		}

		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CanExportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Proxy to Java getCanExportPublicKey, a no-argument boolean method; the method ID is
		/// looked up once and then reused.
		/// </summary>
		public unsafe bool CanExportPublicKey {
			get {
				if (id_getCanExportPublicKey == IntPtr.Zero)
					id_getCanExportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanExportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanExportPublicKey);
			}
		}

		/// <summary>
		/// Same callback pattern, bound to getCanImportPrivateKey.
		/// </summary>
		static Delegate cb_getCanImportPrivateKey;
		IntPtr id_getCanImportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPrivateKey);
			return cb_getCanImportPrivateKey;
		}

		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CanImportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Proxy to Java getCanImportPrivateKey, with the same lazy method ID lookup and boolean
		/// call.
		/// </summary>
		public unsafe bool CanImportPrivateKey {
			get {
				if (id_getCanImportPrivateKey == IntPtr.Zero)
					id_getCanImportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanImportPrivateKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanImportPrivateKey);
			}
		}

		/// <summary>
		/// Same callback pattern, bound to getCanImportPublicKey.
		/// </summary>
		static Delegate cb_getCanImportPublicKey;
		IntPtr id_getCanImportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPublicKey);
			return cb_getCanImportPublicKey;
		}

		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CanImportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Proxy to Java getCanImportPublicKey, with the same lazy method ID lookup and boolean
		/// call.
		/// </summary>
		public unsafe bool CanImportPublicKey {
			get {
				if (id_getCanImportPublicKey == IntPtr.Zero)
					id_getCanImportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanImportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCanImportPublicKey);
			}
		}

		/// <summary>
		/// Cached delegate for the exportPrivateKey callback. Its Func shape is (env, this,
		/// argument) returning a JNI handle.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java passes the PrivateKey argument as a raw reference. A null reference arrives here as
		/// IntPtr.Zero.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped without taking ownership, because Java still owns that
			// reference.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a local reference for Java to
			// receive. A null result is returned to Java as null.
			return JNIEnv.ToLocalJniHandle (__this.ExportPrivateKey (p0));
		}
#pragma warning restore 0169

		IntPtr id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		/// <summary>
		/// Proxy to Java exportPrivateKey: takes a PrivateKey and returns a RawPrivateKey, as the
		/// JNI signature below spells out.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0)
		{
			if (id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
				id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;");
			// One stack-allocated JValue holds the single argument. It needs no freeing and lasts
			// only for this call.
			JValue* __args = stackalloc JValue [1];
			// A null managed key is passed as IntPtr.Zero, which Java sees as null. Otherwise the
			// peer's own JNI handle is passed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the new
			// managed wrapper, which frees the local reference once it has been wrapped.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (JNIEnv.CallObjectMethod (Handle, id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Callback plumbing for exportPublicKey, in the same shape as exportPrivateKey.
		/// </summary>
		static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExportPublicKey (p0));
		}
#pragma warning restore 0169

		IntPtr id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		/// <summary>
		/// Proxy to Java exportPublicKey: a PublicKey (or null) goes in and a RawPublicKey wrapper
		/// comes out. Ownership of the argument and result is handled as in ExportPrivateKey.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey? ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0)
		{
			if (id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
				id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (JNIEnv.CallObjectMethod (Handle, id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Callback plumbing for generateEphemeralKey, which takes a Key and returns a PrivateKey.
		/// </summary>
		static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateEphemeralKey (p0));
		}
#pragma warning restore 0169

		IntPtr id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		/// <summary>
		/// Proxy to Java generateEphemeralKey. The argument is typed as the general Key interface
		/// and the result is wrapped as IPrivateKey.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey? p0)
		{
			if (id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
				id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (Handle, id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Callback plumbing for importPrivateKey, the reverse of exportPrivateKey: RawPrivateKey
		/// in, PrivateKey out.
		/// </summary>
		static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (p0));
		}
#pragma warning restore 0169

		IntPtr id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		/// <summary>
		/// Proxy to Java importPrivateKey. It passes the raw key's handle, or null, and wraps the
		/// returned local reference as an IPrivateKey.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0)
		{
			if (id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
				id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (Handle, id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Callback plumbing for importPublicKey: RawPublicKey in, PublicKey out.
		/// </summary>
		static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (p0));
		}
#pragma warning restore 0169

		IntPtr id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		/// <summary>
		/// Proxy to Java importPublicKey, with the same argument packing and result ownership as
		/// the other key operations.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey? ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0)
		{
			if (id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
				id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (JNIEnv.CallObjectMethod (Handle, id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Peer members shared by all instances, keyed by the JNI name of KeyAlg and this invoker
		/// type. java_class_ref, JniPeerMembers and ThresholdType all read from this one object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyAlg", typeof (IKeyAlgInvoker));
	}
}
