/*
 * Exposes the Java class com/galvivo/crypto/foundation/KeyProvider to C# through JNI. Each public
 * virtual method looks up its Java method in the shared static _members table by a
 * name-plus-signature string, converts its arguments to JNI values, invokes the method on the Java
 * peer, and turns the result back into a managed wrapper, array or primitive. Each overridable
 * method also has a static n_ entry point and a lazily built delegate, returned by the
 * Get...Handler method named in its Register attribute, so that Java calls can reach a managed
 * override. Instances come from the parameterless constructor, the handle constructor or the
 * static GetInstance factory. CCtx reads and writes the Java long field cCtx on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// DoNotGenerateAcw=true marks the Java class as already existing, so no Java callable wrapper
	/// is produced for this type itself; the string must match the Java class path exactly, or
	/// lookups through _members fail.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyProvider", DoNotGenerateAcw=true)]
	public class KeyProvider : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {


		/// <summary>
		/// Backed by the Java instance field cCtx rather than by managed storage, so each get or
		/// set is a JNI field access and always sees the current Java-side value.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				// Field key format is name, dot, JNI type descriptor; J is the descriptor for a
				// Java long, which matches the C# long of the property.
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			// Writes straight into the Java field, so a value set here is what the Java methods
			// read next.
			set {
				const string __id = "cCtx.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, taken from the static member table
		/// rather than from any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so the base class resolves fields and
		/// methods against the KeyProvider Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that the base class treats as this wrapper's own class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, which is KeyProvider itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		/// over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected KeyProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single table shared by all instances; it caches field and method IDs keyed by the __id
		/// strings below, so each lookup string must match the Java name and JNI signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/crypto/foundation/KeyProvider", typeof (KeyProvider));

		/// <summary>
		/// Creates a new Java KeyProvider with its no-argument constructor, signature ()V, and
		/// binds this managed object to it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe KeyProvider ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer was already bound before this body ran, so a
			// second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() rather than KeyProvider, so a managed subclass gets its own Java
			// counterpart created for its runtime type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the handle before construction finishes, so the Java object already has its
			// managed peer if the constructor calls back into overridden methods.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction of the Java object; it must come after SetHandle, because it
			// runs against the handle bound in the previous step.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cache for the Close callback delegate; it stays null until Java first asks for the
		/// handler.
		/// </summary>
		static Delegate cb_close;
#pragma warning restore 0169

		/// <summary>
		/// Builds the delegate on first request and reuses it afterward; there is no locking, so
		/// threads racing here may each build one and the later assignment is kept.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point for calls made from Java: finds the managed wrapper for native__this without
		/// taking the reference, then calls the virtual Close so that a managed override runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}

		/// <summary>
		/// Invokes Java close() virtually on the peer; a managed subclass that overrides Close
		/// without calling base never reaches the Java close().
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Method key format is name, dot, JNI signature; ()V means no parameters and a void
			// return.
			const string __id = "close.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for exportPrivateKey, filled on first use by the handler below.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning restore 0169

		/// <summary>
		/// Creates the exportPrivateKey callback delegate once and reuses it for every later
		/// request.
		/// </summary>
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Unwraps both Java references into managed objects, runs the possibly overridden
		/// ExportPrivateKey, and returns its bytes to Java as a newly created Java byte array
		/// handle.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ExportPrivateKey (privateKey));
		}

		/// <summary>
		/// Calls Java exportPrivateKey and returns the resulting byte[] as a managed copy; the
		/// signature ending in [B declares the Java return as byte[].
		/// </summary>
		[global::Android.Runtime.Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)[B";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null key is passed as a zero handle, which Java sees as null; a non-null key
				// must be a Java.Lang.Object subclass, or the cast throws InvalidCastException
				// before the call is made.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Dispatch is virtual on the Java side, so a Java subclass override of
				// exportPrivateKey is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java bytes into a new managed array, and TransferLocalRef
				// frees the returned local reference once the copy is done.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Only the raw handle was passed to Java, so this keeps the managed key wrapper,
				// and with it the Java reference, alive until the call has returned.
				GC.KeepAlive (privateKey);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for exportPublicKey, built on first use.
		/// </summary>
		static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning restore 0169

		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Same unwrapping and array conversion as the private-key entry point, but calling
		/// ExportPublicKey with an IPublicKey.
		/// </summary>
		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ExportPublicKey (publicKey));
		}

		/// <summary>
		/// Mirrors ExportPrivateKey for public keys: null becomes a Java null, and the returned
		/// Java byte[] is copied into a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)[B", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe byte[] ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			const string __id = "exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)[B";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same rule as for private keys: a non-null publicKey must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Holds the public key wrapper until Java has finished using its handle.
				GC.KeepAlive (publicKey);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for exportedPrivateKeyLen.
		/// </summary>
		static Delegate cb_exportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning restore 0169

		static Delegate GetExportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ExportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Returns the managed override's int result to Java unchanged; primitive ints need no
		/// handle conversion.
		/// </summary>
		static int n_ExportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.ExportedPrivateKeyLen (privateKey);
		}

		[global::Android.Runtime.Register ("exportedPrivateKeyLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetExportedPrivateKeyLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int ExportedPrivateKeyLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "exportedPrivateKeyLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null keys are passed as a Java null; how Java handles that is decided on the
				// Java side.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Int32 invocation returns a primitive, so there is no local reference to release,
				// unlike the object-returning methods.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for exportedPublicKeyLen.
		/// </summary>
		static Delegate cb_exportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning restore 0169

		static Delegate GetExportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ExportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Unwraps the public key and forwards the int result of the managed ExportedPublicKeyLen
		/// back to Java.
		/// </summary>
		static int n_ExportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.ExportedPublicKeyLen (publicKey);
		}

		/// <summary>
		/// Public-key counterpart of ExportedPrivateKeyLen, returning Java's int result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("exportedPublicKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I", "GetExportedPublicKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe int ExportedPublicKeyLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			const string __id = "exportedPublicKeyLen.(Lcom/galvivo/crypto/foundation/PublicKey;)I";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps publicKey reachable for the length of the call.
				GC.KeepAlive (publicKey);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for the four-argument generateCompoundHybridPrivateKey.
		/// </summary>
		static Delegate cb_generateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
#pragma warning restore 0169

		/// <summary>
		/// The delegate type _JniMarshal_PPLLLL_L encodes the callback shape: env and this
		/// pointers, four object references, and an object result.
		/// </summary>
		static Delegate GetGenerateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_generateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_generateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GenerateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_generateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Unwraps the four AlgId references in their Java order, then turns the managed result
		/// into a local JNI reference for Java; a null result becomes a zero handle.
		/// </summary>
		static IntPtr n_GenerateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipherFirstKeyAlgId, IntPtr native_cipherSecondKeyAlgId, IntPtr native_signerFirstKeyAlgId, IntPtr native_signerSecondKeyAlgId)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId cipherFirstKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_cipherFirstKeyAlgId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId cipherSecondKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_cipherSecondKeyAlgId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId signerFirstKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_signerFirstKeyAlgId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId signerSecondKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_signerSecondKeyAlgId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateCompoundHybridPrivateKey (cipherFirstKeyAlgId, cipherSecondKeyAlgId, signerFirstKeyAlgId, signerSecondKeyAlgId));
		}

		/// <summary>
		/// Calls Java generateCompoundHybridPrivateKey with four AlgId values and wraps the
		/// returned Java PrivateKey as an IPrivateKey.
		/// </summary>
		[global::Android.Runtime.Register ("generateCompoundHybridPrivateKey", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateCompoundHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateCompoundHybridPrivateKey (global::Com.Galvivo.Crypto.Foundation.AlgId cipherFirstKeyAlgId, global::Com.Galvivo.Crypto.Foundation.AlgId cipherSecondKeyAlgId, global::Com.Galvivo.Crypto.Foundation.AlgId signerFirstKeyAlgId, global::Com.Galvivo.Crypto.Foundation.AlgId signerSecondKeyAlgId)
		{
			const string __id = "generateCompoundHybridPrivateKey.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				// One slot per Java parameter; the count and the order must match the signature,
				// because JNI arguments are positional.
				var __args = stackalloc JniArgumentValue [4];
				// Slots follow the parameter order: cipher first, cipher second, signer first,
				// signer second; swapping two same-typed AlgId values here would still compile but
				// would pass them to Java in the wrong roles.
				__args [0] = new JniArgumentValue ((cipherFirstKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cipherFirstKeyAlgId).Handle);
				__args [1] = new JniArgumentValue ((cipherSecondKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cipherSecondKeyAlgId).Handle);
				__args [2] = new JniArgumentValue ((signerFirstKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerFirstKeyAlgId).Handle);
				__args [3] = new JniArgumentValue ((signerSecondKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerSecondKeyAlgId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference and takes ownership of it, so no explicit
				// DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All four AlgId wrappers are kept alive because only their raw handles were
				// placed in the argument buffer.
				GC.KeepAlive (cipherFirstKeyAlgId);
				GC.KeepAlive (cipherSecondKeyAlgId);
				GC.KeepAlive (signerFirstKeyAlgId);
				GC.KeepAlive (signerSecondKeyAlgId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for the two-argument generateCompoundPrivateKey.
		/// </summary>
		static Delegate cb_generateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
#pragma warning restore 0169

		static Delegate GetGenerateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_generateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_generateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GenerateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_generateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Unwraps the cipher and signer AlgId references and returns the managed result to Java as
		/// a local reference.
		/// </summary>
		static IntPtr n_GenerateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipherAlgId, IntPtr native_signerAlgId)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId cipherAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_cipherAlgId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId signerAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_signerAlgId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateCompoundPrivateKey (cipherAlgId, signerAlgId));
		}

		/// <summary>
		/// Calls Java generateCompoundPrivateKey with a cipher AlgId followed by a signer AlgId, in
		/// that order, and wraps the returned PrivateKey.
		/// </summary>
		[global::Android.Runtime.Register ("generateCompoundPrivateKey", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateCompoundPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateCompoundPrivateKey (global::Com.Galvivo.Crypto.Foundation.AlgId cipherAlgId, global::Com.Galvivo.Crypto.Foundation.AlgId signerAlgId)
		{
			const string __id = "generateCompoundPrivateKey.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				// Two slots match the two AlgId parameters in the signature.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cipherAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cipherAlgId).Handle);
				__args [1] = new JniArgumentValue ((signerAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerAlgId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both AlgId wrappers stay reachable until Java returns.
				GC.KeepAlive (cipherAlgId);
				GC.KeepAlive (signerAlgId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for generateHybridPrivateKey.
		/// </summary>
		static Delegate cb_generateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
#pragma warning restore 0169

		static Delegate GetGenerateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_generateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_generateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GenerateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_generateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Unwraps the first and second AlgId references and passes them to the managed
		/// GenerateHybridPrivateKey in the same order.
		/// </summary>
		static IntPtr n_GenerateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstKeyAlgId, IntPtr native_secondKeyAlgId)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId firstKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_firstKeyAlgId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId secondKeyAlgId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_secondKeyAlgId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateHybridPrivateKey (firstKeyAlgId, secondKeyAlgId));
		}

		/// <summary>
		/// Calls Java generateHybridPrivateKey with two AlgId values, slot 0 as the first key and
		/// slot 1 as the second, and wraps the returned PrivateKey.
		/// </summary>
		[global::Android.Runtime.Register ("generateHybridPrivateKey", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateHybridPrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateHybridPrivateKey (global::Com.Galvivo.Crypto.Foundation.AlgId firstKeyAlgId, global::Com.Galvivo.Crypto.Foundation.AlgId secondKeyAlgId)
		{
			const string __id = "generateHybridPrivateKey.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((firstKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) firstKeyAlgId).Handle);
				__args [1] = new JniArgumentValue ((secondKeyAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) secondKeyAlgId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both AlgId wrappers alive through the JNI call.
				GC.KeepAlive (firstKeyAlgId);
				GC.KeepAlive (secondKeyAlgId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for the parameterless generatePostQuantumPrivateKey.
		/// </summary>
		static Delegate cb_generatePostQuantumPrivateKey;
#pragma warning restore 0169

		static Delegate GetGeneratePostQuantumPrivateKeyHandler ()
		{
			if (cb_generatePostQuantumPrivateKey == null)
				cb_generatePostQuantumPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GeneratePostQuantumPrivateKey);
			return cb_generatePostQuantumPrivateKey;
		}

		/// <summary>
		/// Has no arguments to unwrap; it only converts the managed result into a local reference
		/// for Java.
		/// </summary>
		static IntPtr n_GeneratePostQuantumPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeneratePostQuantumPrivateKey ());
		}

		/// <summary>
		/// Calls the parameterless Java generatePostQuantumPrivateKey and wraps the result.
		/// </summary>
		[global::Android.Runtime.Register ("generatePostQuantumPrivateKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGeneratePostQuantumPrivateKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GeneratePostQuantumPrivateKey ()
		{
			const string __id = "generatePostQuantumPrivateKey.()Lcom/galvivo/crypto/foundation/PrivateKey;";
			// Passes null for the argument buffer because the signature takes no parameters, so no
			// stackalloc or KeepAlive is needed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for generatePrivateKey.
		/// </summary>
		static Delegate cb_generatePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_;
#pragma warning restore 0169

		static Delegate GetGeneratePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_generatePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_generatePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GeneratePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_generatePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Unwraps the single AlgId reference and returns the managed result to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_GeneratePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algId)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId algId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_algId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeneratePrivateKey (algId));
		}

		/// <summary>
		/// Calls Java generatePrivateKey with one AlgId and wraps the returned PrivateKey; a null
		/// algId reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("generatePrivateKey", "(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGeneratePrivateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GeneratePrivateKey (global::Com.Galvivo.Crypto.Foundation.AlgId algId)
		{
			const string __id = "generatePrivateKey.(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algId);
			}
		}

		/// <summary>
		/// Static factory with an empty handler name in its Register attribute, so no callback
		/// exists and it cannot be overridden; it calls Java getInstance(long) and wraps the
		/// returned KeyProvider.
		/// </summary>
		[global::Android.Runtime.Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyProvider;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyProvider GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyProvider;";
			var __args = stackalloc JniArgumentValue [1];
			// The long is passed by value as a JNI jlong, with no handle conversion.
			__args [0] = new JniArgumentValue (cCtx);
			// Static invocation needs no instance, so the call goes through StaticMethods rather
			// than InstanceMethods.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for importPrivateKey.
		/// </summary>
		static Delegate cb_importPrivateKey_arrayB;
#pragma warning restore 0169

		static Delegate GetImportPrivateKey_arrayBHandler ()
		{
			if (cb_importPrivateKey_arrayB == null)
				cb_importPrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_arrayB);
			return cb_importPrivateKey_arrayB;
		}

		/// <summary>
		/// Copies the incoming Java byte[] into a managed array, calls the managed
		/// ImportPrivateKey, and then copies the managed bytes back into the same Java array before
		/// returning.
		/// </summary>
		static IntPtr n_ImportPrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyData)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java array reference owned by the Java caller, which still
			// needs it for the copy-back below.
			byte[] keyData = (byte[]) JNIEnv.GetArray (native_keyData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (keyData));
				// Copy-back runs after the call, so any in-place change the managed override made
				// to keyData becomes visible to the Java caller.
				if (keyData != null)
					JNIEnv.CopyArray (keyData, native_keyData);
			return __ret;
		}

		/// <summary>
		/// Calls Java importPrivateKey with a temporary Java copy of keyData and wraps the returned
		/// PrivateKey; for example, a 32-byte keyData creates a 32-element Java byte[], which is
		/// passed, and its 32 bytes are copied back over keyData afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("importPrivateKey", "([B)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (byte[] keyData)
		{
			const string __id = "importPrivateKey.([B)Lcom/galvivo/crypto/foundation/PrivateKey;";
			// Creates a Java array holding a copy of keyData; this local reference is owned here
			// and is freed in the finally block.
			IntPtr native_keyData = JNIEnv.NewArray (keyData);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs in finally, so the copy-back and the freeing of the temporary array happen
				// even if the Java call throws; both are skipped when keyData is null.
				if (keyData != null) {
					// Copies the Java array back into keyData, so any in-place edits made by Java
					// to its input overwrite the caller's bytes.
					JNIEnv.CopyArray (native_keyData, keyData);
					JNIEnv.DeleteLocalRef (native_keyData);
				}
				GC.KeepAlive (keyData);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for importPublicKey.
		/// </summary>
		static Delegate cb_importPublicKey_arrayB;
#pragma warning restore 0169

		static Delegate GetImportPublicKey_arrayBHandler ()
		{
			if (cb_importPublicKey_arrayB == null)
				cb_importPublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_arrayB);
			return cb_importPublicKey_arrayB;
		}

		/// <summary>
		/// Same copy-in, call, copy-back sequence as the private-key import entry point, returning
		/// an IPublicKey as a local reference.
		/// </summary>
		static IntPtr n_ImportPublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyData)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] keyData = (byte[]) JNIEnv.GetArray (native_keyData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (keyData));
				if (keyData != null)
					JNIEnv.CopyArray (keyData, native_keyData);
			return __ret;
		}

		/// <summary>
		/// Public-key counterpart of ImportPrivateKey: it passes a temporary Java copy of keyData,
		/// wraps the returned PublicKey, and copies the array back over keyData afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("importPublicKey", "([B)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (byte[] keyData)
		{
			const string __id = "importPublicKey.([B)Lcom/galvivo/crypto/foundation/PublicKey;";
			IntPtr native_keyData = JNIEnv.NewArray (keyData);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary array is copied back and released on both success and exception
				// paths, but only when keyData is non-null.
				if (keyData != null) {
					JNIEnv.CopyArray (native_keyData, keyData);
					JNIEnv.DeleteLocalRef (native_keyData);
				}
				GC.KeepAlive (keyData);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setRandom.
		/// </summary>
		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning restore 0169

		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Unwraps the IRandom reference without taking ownership and forwards it to the possibly
		/// overridden SetRandom.
		/// </summary>
		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}

		/// <summary>
		/// Passes an IRandom to Java setRandom; null becomes a Java null, and a non-null value must
		/// derive from Java.Lang.Object for the cast to succeed.
		/// </summary>
		[global::Android.Runtime.Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the random wrapper reachable until Java has returned.
				GC.KeepAlive (random);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setRsaParams.
		/// </summary>
		static Delegate cb_setRsaParams_I;
#pragma warning restore 0169

		static Delegate GetSetRsaParams_IHandler ()
		{
			if (cb_setRsaParams_I == null)
				cb_setRsaParams_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRsaParams_I);
			return cb_setRsaParams_I;
		}

		/// <summary>
		/// The int argument arrives as a JNI primitive and is passed to the managed method without
		/// conversion.
		/// </summary>
		static void n_SetRsaParams_I (IntPtr jnienv, IntPtr native__this, int bitlen)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRsaParams (bitlen);
		}

		/// <summary>
		/// Passes bitlen to Java setRsaParams(int) unchanged; this code does no range check, so any
		/// int, including zero or a negative value, reaches Java.
		/// </summary>
		[global::Android.Runtime.Register ("setRsaParams", "(I)V", "GetSetRsaParams_IHandler")]
		public virtual unsafe void SetRsaParams (int bitlen)
		{
			const string __id = "setRsaParams.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bitlen);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setupDefaults.
		/// </summary>
		static Delegate cb_setupDefaults;
#pragma warning restore 0169

		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Looks up the managed wrapper and runs the virtual SetupDefaults, so a managed override
		/// can replace the Java behaviour.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}

		/// <summary>
		/// Invokes the parameterless Java setupDefaults() on the peer; what it configures is
		/// decided entirely on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
