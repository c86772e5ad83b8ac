/*
 * Wraps a Java class so C# code can call its key, cipher and signer operations, and lets Java call
 * back into managed subclasses that override them. Calls from C# build a JNI argument block and
 * invoke the Java method through the shared static _members, which finds each method by a
 * name-plus-signature string. Calls from Java take the reverse path: each Register attribute names
 * a static handler getter, that getter lazily caches a delegate to an n_ callback, and the
 * callback turns JNI handles into managed wrappers before calling the virtual member. All
 * per-instance state lives on the Java side, including the long cCtx field, so an instance needs a
 * live Java handle, from a constructor or GetInstance, before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/CompoundKeyAlg", DoNotGenerateAcw=true)]
	public class CompoundKeyAlg : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IKeyAlg, global::Com.Galvivo.Crypto.Foundation.IKeyCipher, global::Com.Galvivo.Crypto.Foundation.IKeySigner, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members cache that every call in
		/// this class uses, so it never triggers a separate class lookup.
		/// </summary>
		internal  static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		#pragma warning disable CS0169, CS0649
		/// <summary>
		/// Reads and writes the Java long field cCtx directly. No value is cached in managed
		/// memory, so each get or set is a separate JNI field access, and a write is seen at once
		/// by Java code that reads the field.
		/// </summary>
		[Register ("cCtx")]
		public long CCtx {
			get {
				// The key "cCtx.J" is the field name followed by its JNI type code, where J means
				// a 64-bit long; the field must really be a long on the Java side or the field
				// lookup fails at run time.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}

			set {
				// Writes straight into the Java object's field; nothing on the managed side checks
				// or clamps the value, so any long, including zero or a negative number, is stored
				// as given.
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}
		#pragma warning restore CS0169, CS0649

		/// <summary>
		/// One shared member cache per class: it pairs the Java class name with this managed type
		/// and stores the JNI method and field IDs looked up by the string keys used below, so each
		/// ID is resolved once and reused across calls and instances.
		/// </summary>
		static  readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CompoundKeyAlg", typeof (CompoundKeyAlg));
		/// <summary>
		/// Hands the base Java object this class's own member cache, so inherited code resolves
		/// methods against this Java class rather than a base class's cache.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the runtime compares against an instance's real class when it decides
		/// how to dispatch calls for this wrapper type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the wrapper type itself, which the runtime
		/// compares with an instance's runtime type to tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the given JNI reference or leaves it to the caller.
		/// </summary>
		protected CompoundKeyAlg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature "()V"
		/// takes nothing and returns void. The base is first given a zero handle so no Java object
		/// is attached yet.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CompoundKeyAlg () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the runtime builds this managed object for a Java
			// instance that already exists; creating another Java object then would leave two
			// peers for one wrapper, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than the declared class is passed so that a managed subclass
				// gets an instance of its own Java peer class instead of a plain instance of this
				// Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// allocation, so it is not freed separately and the object stays reachable after
				// this native frame ends.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after the handle is attached, so any callback
				// made by the constructor into managed code already finds this wrapper.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed canExportPrivateKey path; it stays null until
		/// Java first asks for the handler.
		/// </summary>
		static  Delegate cb_getCanExportPrivateKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one afterwards. Keeping it in
		/// a static field keeps it alive for as long as native code may call through it;
		/// CreateDelegate wraps the callback so a managed exception is handed back to Java instead
		/// of crossing the JNI boundary.
		/// </summary>
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPrivateKey);
			return cb_getCanExportPrivateKey;
		}

		/// <summary>
		/// Entry point when Java calls getCanExportPrivateKey on an object backed by a managed
		/// subclass. It finds the managed wrapper for native__this and reads the virtual property,
		/// so an override in that subclass supplies the boolean Java receives.
		/// </summary>
		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller's frame; the wrapper
			// borrows the reference and must not free it.
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean read from the Java getter on every access; nothing is cached, so repeated reads
		/// cost one JNI call each and always reflect the current Java state.
		/// </summary>
		public virtual unsafe bool CanExportPrivateKey {
			[Register ("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler")]
			get {
				// Lookup key for the cached method ID: the Java name, then the JNI signature, here
				// "()Z", meaning no arguments and a boolean result.
				const string __id = "getCanExportPrivateKey.()Z";
				try {
					// For a plain wrapper this is a normal virtual Java call; for a managed
					// subclass the runtime calls this class's Java implementation non-virtually,
					// which stops an override that calls the base property from looping back
					// through Java into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the canExportPublicKey callback, filled by the handler getter below
		/// the first time Java requests it.
		/// </summary>
		static  Delegate cb_getCanExportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPublicKey);
			return cb_getCanExportPublicKey;
		}

		/// <summary>
		/// Java-side entry for getCanExportPublicKey; it resolves the managed wrapper without
		/// owning native__this and returns the possibly overridden property value.
		/// </summary>
		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getter through JNI each time it is used. Its key
		/// "getCanExportPublicKey.()Z" must match the Java method exactly, or the method-ID lookup
		/// fails when first called.
		/// </summary>
		public virtual unsafe bool CanExportPublicKey {
			[Register ("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler")]
			get {
				const string __id = "getCanExportPublicKey.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the canImportPrivateKey callback; one delegate per class, not per
		/// instance.
		/// </summary>
		static  Delegate cb_getCanImportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPrivateKey);
			return cb_getCanImportPrivateKey;
		}

		/// <summary>
		/// Called by Java; the borrowed native__this handle is mapped to its managed wrapper so
		/// that a subclass override of CanImportPrivateKey answers the Java call.
		/// </summary>
		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean from the Java getCanImportPrivateKey method, fetched fresh on every read through
		/// the same dispatch rules as the other getters.
		/// </summary>
		public virtual unsafe bool CanImportPrivateKey {
			[Register ("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler")]
			get {
				const string __id = "getCanImportPrivateKey.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the canImportPublicKey callback, created lazily by
		/// GetGetCanImportPublicKeyHandler.
		/// </summary>
		static  Delegate cb_getCanImportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPublicKey);
			return cb_getCanImportPublicKey;
		}

		/// <summary>
		/// Java-to-managed path for getCanImportPublicKey: resolves the managed wrapper and returns
		/// the virtual property's value to Java as a JNI boolean.
		/// </summary>
		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean from the Java getCanImportPublicKey method; as with the other capability
		/// getters, each read is a separate JNI call.
		/// </summary>
		public virtual unsafe bool CanImportPublicKey {
			[Register ("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler")]
			get {
				const string __id = "getCanImportPublicKey.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the algId callback, which returns an object rather than a primitive.
		/// </summary>
		static  Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Java calls this when algId is invoked on a managed subclass; the returned AlgId wrapper
		/// must be turned back into a JNI reference before Java can use it.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned object's Java
			// peer, so the caller's frame owns it; a null result is returned to Java as a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// Signature "()" with result "Lcom/.../AlgId;": no arguments, and an object of the
			// Java AlgId class is returned.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper lookup, which
				// takes it over, so the caller owns only the managed AlgId object; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument canDecrypt callback.
		/// </summary>
		static  Delegate cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Java-to-managed path for canDecrypt: the key reference is borrowed and wrapped as
		/// IPrivateKey, while dataLen arrives as a plain int and is passed through unchanged.
		/// </summary>
		static bool n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The interface wrapper is chosen from the Java object's actual class, so any Java
			// implementation of PrivateKey can arrive here; a null Java reference yields a null
			// key.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.CanDecrypt (privateKey, dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='canDecrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			// JNI signature "(…PrivateKey;I)Z": a PrivateKey object and an int (I) in, a boolean
			// (Z) out. The argument block below must follow that same order.
			const string __id = "canDecrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			try {
				// Two slots on the stack, one per Java parameter; the block lives only for this
				// call, so Java must not hold on to it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key is sent as a zero handle, which Java receives as null; no managed
				// check rejects it, so any null handling happens on the Java side.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The key's raw handle was copied into the argument block, which the garbage
				// collector cannot see; KeepAlive stops the wrapper being finalized and its
				// reference released while Java is still using it.
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the canEncrypt callback, mirror of the canDecrypt one but for a
		/// public key.
		/// </summary>
		static  Delegate cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static bool n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.CanEncrypt (publicKey, dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='canEncrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			// Signature "(…PublicKey;I)Z": a PublicKey object and an int in, a boolean out.
			// dataLen is forwarded as given with no range check in managed code, so zero or a
			// negative value reaches Java unchanged.
			const string __id = "canEncrypt.(Lcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Passes the public key's handle, or a zero handle for null, as the first of the
				// two JNI arguments.
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the public key wrapper reachable until the JNI call has returned, because
				// only its raw handle was passed.
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument canSign callback.
		/// </summary>
		static  Delegate cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Called from Java: the borrowed key reference becomes an IPrivateKey wrapper, and the
		/// virtual CanSign decides the boolean result.
		/// </summary>
		static bool n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.CanSign (privateKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='canSign' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Signature "(…PrivateKey;)Z": one PrivateKey object in, a boolean out.
			const string __id = "canSign.(Lcom/galvivo/crypto/foundation/PrivateKey;)Z";
			try {
				// One slot, since the Java method takes only the key.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the canVerify callback.
		/// </summary>
		static  Delegate cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed path for canVerify: wraps the public key reference without owning it and
		/// returns the managed answer as a JNI boolean.
		/// </summary>
		static bool n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.CanVerify (publicKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='canVerify' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Signature "(…PublicKey;)Z": one PublicKey object in, a boolean out; the key handle
			// is kept alive through the call, as in CanSign.
			const string __id = "canVerify.(Lcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the close callback, which returns nothing.
		/// </summary>
		static  Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets Java's close reach a managed override; because the delegate is an Action, nothing
		/// is returned to Java.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Java close as required by AutoCloseable. This only forwards the call; the wrapper's
			// own JNI reference is not released here, which is a separate matter from Dispose on
			// the managed object.
			const string __id = "close.()V";
			try {
				// No arguments, so a null argument pointer is passed and the call dispatches like
				// the other instance methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the decrypt callback, whose signature has two handles in and an array
		/// handle out.
		/// </summary>
		static  Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for decrypt. The Java byte array is copied into a managed one, the
		/// override runs, its result is copied into a new Java array, and any changes the override
		/// made to the input are copied back into the caller's array.
		/// </summary>
		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array's contents into a new managed byte[]; DoNotTransfer
			// leaves the reference with Java. A null Java array gives null.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray copies the managed result into a fresh Java byte array returned to Java as
			// a local reference; a null result gives a null Java array.
			var __ret = JNIEnv.NewArray (__this.Decrypt (privateKey, data));
			// Copying back keeps the Java caller's array in step with whatever the managed code
			// wrote into data; for a 16-byte array all 16 bytes are written back, changed or not.
			// Skipped when Java passed null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='byte[]']]"
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] data)
		{
			// Signature "(…PrivateKey;[B)[B": a PrivateKey and a byte array ([B) in, a byte array
			// out.
			const string __id = "decrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			// Copies data into a new Java byte array before the call; for a 64-byte input this
			// allocates and fills a 64-byte Java array. A null data gives a zero handle, which
			// Java sees as null.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed byte[] and its local
				// reference released via TransferLocalRef; a null Java result comes back as null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs whether the call returned or threw. With a null input no Java array was
				// created, so there is nothing to copy back or free.
				if (data != null) {
					// Copies the Java array back over data so that any in-place change Java made
					// to the input is visible to the caller; without it such changes would be
					// lost.
					JNIEnv.CopyArray (native_data, data);
					// Frees the temporary Java array's local reference; without this each call
					// would use up a local-reference slot until the thread's JNI frame ends.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the key and data wrappers reachable until the JNI call and the copy-back
				// have finished.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for the decryptedLen callback, which returns a JNI int.
		/// </summary>
		static  Delegate cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Called from Java; forwards the wrapped key and the unchanged int to the virtual
		/// DecryptedLen and returns its int.
		/// </summary>
		static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.DecryptedLen (privateKey, dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='decryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			// Signature "(…PrivateKey;I)I": a PrivateKey and an int in, an int out.
			const string __id = "decryptedLen.(Lcom/galvivo/crypto/foundation/PrivateKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				// The int comes straight from Java; managed code applies no checks, so a zero or
				// negative value is returned as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the encrypt callback.
		/// </summary>
		static  Delegate cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for encrypt: same copy-in, call, copy-result, copy-back sequence as
		/// decrypt, with the key wrapped as IPublicKey.
		/// </summary>
		static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed ciphertext is copied into a new Java byte array, so the Java caller
			// never holds a reference to the managed array.
			var __ret = JNIEnv.NewArray (__this.Encrypt (publicKey, data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='byte[]']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, byte[] data)
		{
			// Signature "(…PublicKey;[B)[B": a PublicKey and a byte array in, a byte array out.
			const string __id = "encrypt.(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B";
			// Stages the input in a temporary Java array; its contents are copied back and its
			// reference freed in the finally block below.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The copy-back and release happen only when a Java array was created, that is,
				// when data is not null, and they run even if the Java call throws.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for the encryptedLen callback.
		/// </summary>
		static  Delegate cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.EncryptedLen (publicKey, dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='encryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			// Signature "(…PublicKey;I)I": a PublicKey and an int in, an int out. Like
			// DecryptedLen, it passes values through with no managed-side arithmetic.
			const string __id = "encryptedLen.(Lcom/galvivo/crypto/foundation/PublicKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				// Returns the Java int as it is; any size computation happens in the Java method,
				// not here.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the exportPrivateKey callback, which returns an object handle.
		/// </summary>
		static  Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed path for exportPrivateKey: wraps the borrowed key, calls the virtual
		/// method and hands Java a local reference to the RawPrivateKey it returns.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// A null result from the override reaches Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ExportPrivateKey (privateKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='exportPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Signature "(…PrivateKey;)…RawPrivateKey;": one PrivateKey in, a RawPrivateKey object
			// out.
			const string __id = "exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as the concrete RawPrivateKey class rather than an
				// interface; the wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the exportPublicKey callback.
		/// </summary>
		static  Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Returns the managed RawPublicKey to Java as a new local reference owned by the Java
			// caller's frame.
			return JNIEnv.ToLocalJniHandle (__this.ExportPublicKey (publicKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='exportPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Signature "(…PublicKey;)…RawPublicKey;": one PublicKey in, a RawPublicKey out; it
			// mirrors ExportPrivateKey on the public side.
			const string __id = "exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as a RawPublicKey, taking over the local
				// reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the generateEphemeralKey callback.
		/// </summary>
		static  Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Java-to-managed path for generateEphemeralKey, taking a general Key and returning a
		/// PrivateKey handle.
		/// </summary>
		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Accepts any Java object implementing the general Key type, wrapped as IKey; both
			// public and private key wrappers can arrive here if they implement it.
			global::Com.Galvivo.Crypto.Foundation.IKey key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateEphemeralKey (key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='generateEphemeralKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			// Signature "(…Key;)…PrivateKey;": a Key in, a PrivateKey out.
			const string __id = "generateEphemeralKey.(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is typed as the IPrivateKey interface; the wrapper's concrete class
				// comes from the Java object's real class at run time.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CompoundKeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg GetInstance (long cCtx)
		{
			// Static factory signature "(J)…CompoundKeyAlg;": one long in, an instance of this
			// Java class out. It has no handler, so managed subclasses cannot override it.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CompoundKeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed by value as a JNI jlong; managed code does not check it, so
				// zero or any other value reaches the Java factory unchanged.
				__args [0] = new JniArgumentValue (cCtx);
				// A static call: no receiver and no virtual dispatch, so the Java class's own
				// static method always runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is wrapped and taken over by the runtime; a null Java
				// result gives null, so callers should check before using the instance.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the importPrivateKey callback.
		/// </summary>
		static  Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming raw key is wrapped as the concrete RawPrivateKey class; the reference
			// stays with the Java caller.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (rawKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='importPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey)
		{
			// Signature "(…RawPrivateKey;)…PrivateKey;": the reverse of ExportPrivateKey, a
			// RawPrivateKey in and a PrivateKey out.
			const string __id = "importPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null raw key is sent as a zero handle; any rejection of it happens in Java,
				// not here.
				__args [0] = new JniArgumentValue ((rawKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned key is exposed through IPrivateKey, so callers can pass it straight
				// back into CanSign, SignHash, Decrypt and the other members here that take a
				// private key.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Delegate cache for the importPublicKey callback.
		/// </summary>
		static  Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java-to-managed path for importPublicKey: wraps the RawPublicKey argument and returns
		/// the managed result as a local reference.
		/// </summary>
		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (rawKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='importPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey)
		{
			// Signature "(…RawPublicKey;)…PublicKey;": the reverse of ExportPublicKey.
			const string __id = "importPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rawKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as IPublicKey, usable with Encrypt, EncryptedLen,
				// CanVerify and VerifyHash.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Delegate cache for the two-key makeKey callback.
		/// </summary>
		static  Delegate cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetMakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_MakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed path for makeKey: each key reference is wrapped without ownership, and
		/// they keep the cipherKey, signerKey order of the Java signature.
		/// </summary>
		static IntPtr n_MakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipherKey, IntPtr native_signerKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// First argument of the pair; if the two handles are swapped here, the override
			// receives its keys the wrong way round.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey cipherKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_cipherKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey signerKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_signerKey, JniHandleOwnership.DoNotTransfer);
			// The combined key returned by the override goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.MakeKey (cipherKey, signerKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='makeKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("makeKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetMakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey MakeKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey cipherKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey signerKey)
		{
			// Signature "(…PrivateKey;…PrivateKey;)…PrivateKey;": two PrivateKeys in, one
			// PrivateKey out. Argument order matters, since both parameters have the same type and
			// the compiler cannot catch a swap.
			const string __id = "makeKey.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds cipherKey and slot 1 signerKey, in the order of the Java parameter
				// list.
				__args [0] = new JniArgumentValue ((cipherKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cipherKey).Handle);
				// Either key may be null; it is sent as a zero handle just like the first one.
				__args [1] = new JniArgumentValue ((signerKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both key wrappers are kept alive, because both handles were copied into the
				// argument block.
				GC.KeepAlive (cipherKey);
				GC.KeepAlive (signerKey);
			}
		}

		/// <summary>
		/// Delegate cache for the produceAlgInfo callback.
		/// </summary>
		static  Delegate cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo == null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProduceAlgInfo);
			return cb_produceAlgInfo;
		}

		/// <summary>
		/// Java-to-managed path for produceAlgInfo; the managed IAlgInfo result becomes a local JNI
		/// reference for the caller.
		/// </summary>
		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			// Signature "()…AlgInfo;": no arguments, an AlgInfo object out, exposed to C# as the
			// IAlgInfo interface.
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned object as IAlgInfo, taking over its local reference; its
				// concrete wrapper follows the Java object's real class.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the restoreAlgInfo callback, which returns nothing.
		/// </summary>
		static  Delegate cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Java-to-managed path for restoreAlgInfo: wraps the AlgInfo argument and calls the
		/// virtual method; no value goes back to Java.
		/// </summary>
		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			// Any exception from the override is handed back to Java by the wrapping delegate
			// rather than crossing JNI unhandled.
			__this.RestoreAlgInfo (algInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Signature "(…AlgInfo;)V": one AlgInfo in, nothing out. It takes the same IAlgInfo
			// type that ProduceAlgInfo returns.
			const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				// A void call, so success shows only as the absence of an exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		/// <summary>
		/// Delegate cache for the setRandom callback.
		/// </summary>
		static  Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Java-to-managed path for setRandom: wraps the Random argument as IRandom and passes it
		/// to the virtual SetRandom.
		/// </summary>
		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='setRandom' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// Signature "(…Random;)V": one Random object in, nothing out. What Java does with the
			// object after the call is not controlled by this wrapper.
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null random is sent as a zero handle, as with every other object argument in
				// this class.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		/// <summary>
		/// Delegate cache for the setupDefaults callback.
		/// </summary>
		static  Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Java-to-managed path for setupDefaults, a void call with no arguments beyond the
		/// receiver.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			// Signature "()V": no arguments and no result; like Close, it is a plain forward with
			// an empty finally block.
			const string __id = "setupDefaults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the signHash callback, which takes three arguments after the receiver
		/// and returns an array handle.
		/// </summary>
		static  Delegate cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
#pragma warning disable 0169
		static Delegate GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for signHash: wraps the key and hashId, copies the digest into a
		/// managed array, calls the override, then returns its signature as a new Java array and
		/// writes any digest changes back.
		/// </summary>
		static IntPtr n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_hashId, IntPtr native_digest)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			// The digest is copied, not shared, so the managed override works on its own copy; the
			// copy-back below is what keeps both sides in step.
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed signature bytes are placed in a fresh Java array owned by the Java
			// caller's frame.
			var __ret = JNIEnv.NewArray (__this.SignHash (privateKey, hashId, digest));
			// Writes the managed digest back into the Java array; with a 32-byte digest all 32
			// bytes are copied. Skipped when Java passed null.
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='signHash' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]']]"
		[Register ("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest)
		{
			// Signature "(…PrivateKey;…AlgId;[B)[B": a PrivateKey, an AlgId and a byte array in, a
			// byte array out.
			const string __id = "signHash.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B";
			// Stages the digest in a temporary Java array, or a zero handle when digest is null.
			var native_digest = JNIEnv.NewArray (digest);
			try {
				// Three slots, filled in signature order: key, hash identifier, digest.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((hashId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				// The digest goes in as the handle of the temporary Java array, not the managed
				// array itself.
				__args [2] = new JniArgumentValue (native_digest);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned signature into a new managed byte[] and frees its local
				// reference; a null Java result gives null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws: it copies the temporary array back over
				// digest and frees it, but only when a temporary array was created.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				// All three wrappers stay reachable until the JNI call and the copy-back are done,
				// since only their raw handles went into the argument block.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
			}
		}

		/// <summary>
		/// Delegate cache for the signatureLen callback.
		/// </summary>
		static  Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed path for signatureLen: wraps the key and returns the override's int
		/// directly as a JNI int.
		/// </summary>
		static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.SignatureLen (privateKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='signatureLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Signature "(…PrivateKey;)I": one PrivateKey in, an int out.
			const string __id = "signatureLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The int from Java is returned unchanged, with no managed check on its range.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the verifyHash callback, which takes four arguments after the
		/// receiver and returns a boolean.
		/// </summary>
		static  Delegate cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for verifyHash: wraps the key and hashId, copies both byte arrays
		/// into managed arrays, calls the override and writes each array back before returning its
		/// boolean.
		/// </summary>
		static bool n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_hashId, IntPtr native_digest, IntPtr native_signature)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			// The digest and signature are copied into two separate managed arrays; each is null
			// only if its Java array was null.
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] signature = (byte[]) JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is held in a local so both arrays can be written back before returning.
			var __ret = __this.VerifyHash (publicKey, hashId, digest, signature);
			// Digest copy-back, done independently of the signature so that one null array does
			// not stop the other from being written.
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			// Signature copy-back; for a 64-byte signature all 64 bytes are written into the Java
			// array, changed or not.
			if (signature != null)
				JNIEnv.CopyArray (signature, native_signature);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundKeyAlg']/method[@name='verifyHash' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest, byte[] signature)
		{
			// Signature "(…PublicKey;…AlgId;[B[B)Z": a PublicKey, an AlgId and two byte arrays in,
			// a boolean out.
			const string __id = "verifyHash.(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
			// Temporary Java copy of the digest; a zero handle when digest is null.
			var native_digest = JNIEnv.NewArray (digest);
			// Second temporary array, for the signature; both are staged before the call and
			// handled separately in the finally block.
			var native_signature = JNIEnv.NewArray (signature);
			try {
				// Four slots in signature order: key, hash identifier, digest, signature. Swapping
				// the two array slots would still type-check, because both are byte arrays.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue ((hashId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				__args [3] = new JniArgumentValue (native_signature);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Each temporary array is copied back and freed only if it was created, so a null
				// digest with a non-null signature still releases the signature's array.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				// Copying back the signature array keeps the caller's managed signature in step
				// with anything Java changed in place.
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				// All four wrappers are kept alive until the call and both copy-backs have
				// finished.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
				GC.KeepAlive (signature);
			}
		}
	}
}
