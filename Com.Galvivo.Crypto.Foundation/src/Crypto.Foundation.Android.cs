/*
 * Wraps Java objects that implement the Java interfaces Kdf, Kem and Key so managed code can call
 * them through JNI, and routes calls from Java back to managed implementations. Each invoker's
 * constructor checks that the handle is an instance of its interface and keeps a global reference
 * to the object's runtime class. Each managed method looks up its JNI method ID on that class on
 * first use, caches it, packs arguments into JValue slots and calls into Java. The static n_
 * methods run the other way, and each Get...Handler lazily builds and caches the delegate for one
 * of them. Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kdf']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Kdf", DoNotGenerateAcw=true)]
	internal class IKdfInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKdf {
		/// <summary>
		/// Handle of the Kdf interface class itself, owned by _members; only Validate uses it,
		/// while method lookups go through class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, set in the constructor
		/// and released in Dispose; every method ID in this class is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Delegate for n_Derive_arrayBI, null until the handler getter first runs and then reused
		/// on later calls.
		/// </summary>
		static Delegate cb_derive_arrayBI;
#pragma warning disable 0169
		static Delegate GetDerive_arrayBIHandler ()
		{
			if (cb_derive_arrayBI == null)
				cb_derive_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Derive_arrayBI);
			return cb_derive_arrayBI;
		}

		/// <summary>
		/// Entry point for Java calling derive on a managed implementation: the receiver and the
		/// byte array are wrapped without taking ownership of their JNI handles, the managed Derive
		/// runs, and its result is returned as a new Java array.
		/// </summary>
		static IntPtr n_Derive_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.IKdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Derive (p0, p1));
			// The managed call may have written into p0, so its bytes are copied back into the
			// caller's Java array; Java passing null skips this.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Derive call, then the ID of derive taking a byte array and an int
		/// and returning a byte array.
		/// </summary>
		IntPtr id_derive_arrayBI;
		public unsafe byte[] Derive (byte[] p0, int p1)
		{
			if (id_derive_arrayBI == IntPtr.Zero)
				id_derive_arrayBI = JNIEnv.GetMethodID (class_ref, "derive", "([BI)[B");
			// p0 is copied into a new Java array rather than shared, which is why its contents are
			// copied back after the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Two stack slots in Java parameter order: the array handle, then the int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// TransferLocalRef lets GetArray release the returned local reference once the bytes
			// are in a managed array.
			var __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_derive_arrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copy-back makes changes the Java method made to the array visible in p0, then the
			// temporary array's local reference is deleted so repeated calls do not accumulate
			// local references in the current JNI frame.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rsval;
		}

		/// <summary>
		/// Peer table keyed by the Java interface name; it supplies java_class_ref, JniPeerMembers
		/// and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Kdf", typeof (IKdfInvoker));
		/// <summary>
		/// Wraps a raw handle as IKdf; the transfer mode decides whether the wrapper takes over the
		/// JNI reference.
		/// </summary>
		public static new global::Com.Galvivo.Crypto.Foundation.IKdf GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (handle, transfer);
		}

		/// <summary>
		/// Runs as the constructor's base argument, before the base class takes the handle, so an
		/// object that is not a Kdf throws InvalidCastException naming its actual Java class and no
		/// wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Kdf"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before the base releases the object handle; zeroing the field
		/// keeps a second Dispose from deleting the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference valid only in the current JNI frame, so it is
		/// promoted to a global one for the wrapper's lifetime and the local one is dropped at
		/// once.
		/// </summary>
		public IKdfInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Kem", DoNotGenerateAcw=true)]
	internal class IKemInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKem {
		/// <summary>
		/// The Kem interface class, consulted only when validating handles passed to the
		/// constructor.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Delegate for the decapsulation callback, created on the first handler request.
		/// </summary>
		static Delegate cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java calling kemDecapsulate on a managed implementation: the array and private key are
		/// wrapped without taking ownership, and the managed result becomes a new Java byte array.
		/// </summary>
		static IntPtr n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.IKem __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.KemDecapsulate (p0, p1));
			// Edits the implementation made to the input array are written back so the Java caller
			// sees them.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved once per instance for kemDecapsulate taking a byte array and a PrivateKey and
		/// returning a byte array.
		/// </summary>
		IntPtr id_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		public unsafe byte[] KemDecapsulate (byte[] p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			if (id_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
				id_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "kemDecapsulate", "([BLcom/galvivo/crypto/foundation/PrivateKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// A null key becomes a Java null; any other key must be a Java.Lang.Object for its
			// handle to be passed, otherwise the cast throws InvalidCastException.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Same copy-back and local-reference cleanup as Derive, skipped when p0 is null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rsval;
		}

		static Delegate cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Returns the managed result to Java as a fresh local reference from ToLocalJniHandle;
		/// with no array argument there is nothing to copy back.
		/// </summary>
		static IntPtr n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKem __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KemEncapsulate (p0));
		}
#pragma warning restore 0169

		IntPtr id_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
		/// <summary>
		/// Returns a KemKemEncapsulateResult object rather than a byte array.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult KemEncapsulate (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
		{
			if (id_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
				id_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "kemEncapsulate", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned object is wrapped with TransferLocalRef, so the wrapper takes over the
			// local reference Java handed back.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (JNIEnv.CallObjectMethod  (Handle, id_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// An int crosses JNI unchanged, so the managed result is returned without any handle
		/// conversion.
		/// </summary>
		static int n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKem __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.KemEncapsulatedKeyLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
		/// <summary>
		/// Asks the Java object for an int length for the given public key through CallIntMethod.
		/// </summary>
		public unsafe int KemEncapsulatedKeyLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
		{
			if (id_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
				id_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "kemEncapsulatedKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallIntMethod  (Handle, id_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_, __args);
		}

		/// <summary>
		/// Delegate for the shared-length callback, built lazily like the others.
		/// </summary>
		static Delegate cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_);
			return cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Unlike the encapsulated length, the argument here is wrapped as the broader IKey,
		/// matching the Java Key parameter.
		/// </summary>
		static int n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKem __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.KemSharedKeyLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		/// <summary>
		/// Takes any IKey, not only a public key; a null argument is passed to Java as null.
		/// </summary>
		public unsafe int KemSharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey p0)
		{
			if (id_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
				id_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "kemSharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallIntMethod  (Handle, id_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_, __args);
		}

		/// <summary>
		/// Peer table for the Kem interface, shared by all IKemInvoker instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Kem", typeof (IKemInvoker));
		public static new global::Com.Galvivo.Crypto.Foundation.IKem GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKem> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose object is not a Kem before the base constructor stores it, naming
		/// the object's real class in the exception.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Kem"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference once and zeroes it before handing the rest of
		/// disposal to the base class.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Holds the runtime class globally so the lazily resolved method IDs stay tied to a live
		/// class reference across calls.
		/// </summary>
		public IKemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Key", DoNotGenerateAcw=true)]
	internal class IKeyInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey {
		/// <summary>
		/// The Key interface class from _members; Validate checks incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the object's runtime class, owned by this wrapper until Dispose.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Reads the managed IsValid property and returns it to Java as a boolean.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		IntPtr id_isValid;
		/// <summary>
		/// A property backed by the Java isValid method; only the method ID is cached, so each read
		/// makes a fresh JNI call.
		/// </summary>
		public unsafe bool IsValid {
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isValid);
			}
		}

		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Hands Java a new local reference to the managed AlgId result.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		IntPtr id_algId;
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			if (id_algId == IntPtr.Zero)
				id_algId = JNIEnv.GetMethodID (class_ref, "algId", "()Lcom/galvivo/crypto/foundation/AlgId;");
			// AlgId comes back as a concrete class, while AlgInfo below is wrapped as the IAlgInfo
			// interface; both take over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (JNIEnv.CallObjectMethod  (Handle, id_algId), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_algInfo;
#pragma warning disable 0169
		static Delegate GetAlgInfoHandler ()
		{
			if (cb_algInfo == null)
				cb_algInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgInfo);
			return cb_algInfo;
		}

		static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IAlgInfo to a local JNI handle the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		IntPtr id_algInfo;
		public unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			if (id_algInfo == IntPtr.Zero)
				id_algInfo = JNIEnv.GetMethodID (class_ref, "algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;");
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (JNIEnv.CallObjectMethod  (Handle, id_algInfo), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_bitlen;
#pragma warning disable 0169
		static Delegate GetBitlenHandler ()
		{
			if (cb_bitlen == null)
				cb_bitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Bitlen);
			return cb_bitlen;
		}

		/// <summary>
		/// Returns the managed bit length directly; ints need no marshalling.
		/// </summary>
		static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		IntPtr id_bitlen;
		/// <summary>
		/// No arguments, so CallIntMethod is called without an argument array.
		/// </summary>
		public unsafe int Bitlen ()
		{
			if (id_bitlen == IntPtr.Zero)
				id_bitlen = JNIEnv.GetMethodID (class_ref, "bitlen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_bitlen);
		}

		static Delegate cb_len;
#pragma warning disable 0169
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
			return cb_len;
		}

		/// <summary>
		/// Returns the managed Len result directly to Java.
		/// </summary>
		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		IntPtr id_len;
		/// <summary>
		/// Int result with no arguments, resolved once against the object's runtime class.
		/// </summary>
		public unsafe int Len ()
		{
			if (id_len == IntPtr.Zero)
				id_len = JNIEnv.GetMethodID (class_ref, "len", "()I");
			return JNIEnv.CallIntMethod (Handle, id_len);
		}

		/// <summary>
		/// Peer table for the Key interface, the source of ThresholdType and the interface class
		/// handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Key", typeof (IKeyInvoker));
		public static new global::Com.Galvivo.Crypto.Foundation.IKey GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (handle, transfer);
		}

		/// <summary>
		/// Keeps a wrapper from being built around an object that is not a Key, throwing
		/// InvalidCastException with both class names.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Key"));
			return handle;
		}

		/// <summary>
		/// Releases the class global reference exactly once, then lets the base release the object
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference so the cached method IDs remain usable
		/// after the current JNI frame ends.
		/// </summary>
		public IKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, IKeyInvoker.
			get { return _members.ManagedPeerType; }
		}
	}

}
