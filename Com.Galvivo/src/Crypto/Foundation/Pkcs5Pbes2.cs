/*
 * Wraps a Java object of the same-named Java class so managed code can hand it a cipher, a salted
 * key-derivation object and a password, then encrypt, decrypt, ask for output sizes, and save or
 * restore its algorithm settings. Each public method packs its arguments into JNI values, calls
 * the matching Java method through the shared peer-member table, and converts the result back,
 * copying byte arrays both ways. The static n_ callbacks run in the other direction: when Java
 * calls a method on an instance whose managed type overrides it, they look up the managed wrapper
 * and forward to the virtual method. Apart from its handle and the cached static delegates, the
 * wrapper stores nothing; every value it reads or changes, including the long cCtx field, lives in
 * the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Pkcs5Pbes2", DoNotGenerateAcw=true)]
	public class Pkcs5Pbes2 : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IDecrypt, global::Com.Galvivo.Crypto.Foundation.IEncrypt, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java field on every access, with no managed copy; the "J" after the dot is
			// the JNI type code for long.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes straight into the Java object's field, so the Java side sees the new value on
			// its very next call.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// One table for the whole class that finds and caches the Java class, field IDs and method
		/// IDs by their "name.signature" strings; every accessor and call below goes through it, so
		/// those strings must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Pkcs5Pbes2", typeof (Pkcs5Pbes2));

		/// <summary>
		/// Raw handle of the Java class, for binding code elsewhere in the assembly that needs the
		/// class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type that the base Java.Lang.Object uses as the reference
		/// point for this binding; both come from the same peer table as the calls.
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
		/// Used when an existing Java object is wrapped, as GetObject does in GetInstance and the
		/// callbacks; transfer says whether the wrapper takes over the passed reference or leaves
		/// it with the caller.
		/// </summary>
		protected Pkcs5Pbes2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/constructor[@name='Pkcs5Pbes2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Pkcs5Pbes2 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java object, as happens when Java itself
			// creates the instance, a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				var __peerMembers = _members;

						// Passing GetType() rather than this fixed class lets a managed subclass
						// get an instance of its own registered Java type; "()V" selects the
						// no-argument Java constructor.
						o = __peerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);


				// Binds the new object to this wrapper; TransferLocalRef makes the wrapper the
				// owner of the local reference, so it is not deleted here.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the construction begun by StartCreateInstance; SetHandle sits between
				// the two calls so the wrapper is bound before construction finishes.
				__peerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is built once and held in a static field, so the function pointer handed to
		/// Java stays reachable for as long as the process runs; every cb_ field below follows the
		/// same pattern.
		/// </summary>
		static Delegate cb_algId;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on AlgId; it is looked up by that name when a managed
		/// subclass's overrides are registered with Java.
		/// </summary>
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Entry point Java calls with its environment and the receiver; DoNotTransfer leaves the
		/// receiver reference owned by the JNI call frame, not by the wrapper.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed result into a new local reference, which Java owns once the
			// callback returns.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Routes Java's close(), including use through AutoCloseable, to the managed Close
		/// override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		static Delegate? cb_decrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB == null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		/// <summary>
		/// Java-to-managed side of Decrypt: the Java array is copied in, the override runs, and
		/// both result and input are copied back out.
		/// </summary>
		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array; a null reference stays null, which
			// the check below relies on.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Decrypt (data);
			// The result becomes a new Java array before the input is written back, so the Java
			// caller gets the output and any changes the override made to data.
			IntPtr native__ret = JNIEnv.NewArray (__ret);
			// Writes back in-place edits the managed override made to its own copy, so the Java
			// caller's array matches; null has nothing to write to.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return native__ret;
		}
#pragma warning restore 0169

		static Delegate? cb_decryptedLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_IHandler ()
		{
			if (cb_decryptedLen_I == null)
				cb_decryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedLen_I);
			return cb_decryptedLen_I;
		}

		/// <summary>
		/// Plain int in and out, so no conversion is needed in either direction.
		/// </summary>
		static int n_DecryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DecryptedLen (dataLen);
		}
#pragma warning restore 0169

		static Delegate? cb_encrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		/// <summary>
		/// Same flow as the Decrypt callback: copy in, call the override, return a new Java array
		/// and write the input copy back.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Encrypt (data);
			IntPtr native__ret = JNIEnv.NewArray (__ret);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return native__ret;
		}
#pragma warning restore 0169

		static Delegate? cb_encryptedLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_IHandler ()
		{
			if (cb_encryptedLen_I == null)
				cb_encryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedLen_I);
			return cb_encryptedLen_I;
		}

		/// <summary>
		/// Forwards the int unchanged; the managed override decides the size.
		/// </summary>
		static int n_EncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Pkcs5Pbes2;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2? GetInstance (long cCtx)
		{
			// The id joins the Java name and its JNI signature: one long argument, returning this
			// class.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Pkcs5Pbes2;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Static call, so no instance is needed; the long reaches Java's getInstance
				// unchanged.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject returns the existing wrapper for that Java object if one exists,
				// otherwise builds one through the protected constructor; TransferLocalRef hands
				// it the local reference, and a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_preciseEncryptedLen_I;
#pragma warning disable 0169
		static Delegate GetPreciseEncryptedLen_IHandler ()
		{
			if (cb_preciseEncryptedLen_I == null)
				cb_preciseEncryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PreciseEncryptedLen_I);
			return cb_preciseEncryptedLen_I;
		}

		/// <summary>
		/// Forwards to the managed PreciseEncryptedLen, a distinct method from EncryptedLen with
		/// the same int-to-int shape.
		/// </summary>
		static int n_PreciseEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreciseEncryptedLen (dataLen);
		}
#pragma warning restore 0169

		static Delegate? cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo == null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ProduceAlgInfo);
			return cb_produceAlgInfo;
		}

		/// <summary>
		/// Forwards to ProduceAlgInfo and returns its result as a local reference for Java.
		/// </summary>
		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		static Delegate? cb_reset_arrayB;
#pragma warning disable 0169
		static Delegate GetReset_arrayBHandler ()
		{
			if (cb_reset_arrayB == null)
				cb_reset_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Reset_arrayB);
			return cb_reset_arrayB;
		}

		/// <summary>
		/// Java-to-managed side of Reset; the password bytes are copied in and, after the override,
		/// copied back.
		/// </summary>
		static void n_Reset_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pwd)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pwd = (byte[]?) JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Reset (pwd);
			// Makes any change the override made to its copy of the password visible in the Java
			// caller's array.
			if (pwd != null)
				JNIEnv.CopyArray (pwd, native_pwd);
		}
#pragma warning restore 0169

		static Delegate? cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java reference into the managed interface type before forwarding.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo? algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer)!;
			__this.RestoreAlgInfo (algInfo);
		}
#pragma warning restore 0169

		static Delegate? cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_;
#pragma warning disable 0169
		static Delegate GetSetCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler ()
		{
			if (cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_ == null)
				cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCipher_Lcom_galvivo_crypto_foundation_Cipher_);
			return cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_;
		}

		static void n_SetCipher_Lcom_galvivo_crypto_foundation_Cipher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipher)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as above, for the cipher passed to SetCipher.
			global::Com.Galvivo.Crypto.Foundation.ICipher? cipher = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (native_cipher, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCipher (cipher);
		}
#pragma warning restore 0169

		static Delegate? cb_setKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_;
#pragma warning disable 0169
		static Delegate GetSetKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_Handler ()
		{
			if (cb_setKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_ == null)
				cb_setKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_);
			return cb_setKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_;
		}

		static void n_SetKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kdf)
		{
			global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Pkcs5Pbes2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion, for the key-derivation object passed to SetKdf.
			global::Com.Galvivo.Crypto.Foundation.ISaltedKdf? kdf = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (native_kdf, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKdf (kdf);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// No arguments, so null is passed instead of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference and returns the managed AlgId wrapper
				// for it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// No result and no arguments; any Java exception from close() surfaces here as a
				// managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decrypt", "([B)[B", "GetDecrypt_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (byte[]? data)
		{
			const string __id = "decrypt.([B)[B";
			// Copies the managed bytes into a new Java array before the call; the managed array
			// and the Java array are separate from here on.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is a separate Java array, copied into a new managed array;
				// TransferLocalRef releases its local reference once copied.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				// Runs even if the Java call throws, so data always ends up holding what Java left
				// in its copy; for example, a 32-byte input that Java overwrites in place comes
				// back overwritten in data, and the local reference is released.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the whole call, including the copy-back, is done.
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='decryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("decryptedLen", "(I)I", "GetDecryptedLen_IHandler")]
		public virtual unsafe int DecryptedLen (int dataLen)
		{
			// The wrapper adds no arithmetic and no range check: whatever int is passed, negative
			// or zero included, goes to Java as is and Java's answer is returned.
			const string __id = "decryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (byte[]? data)
		{
			const string __id = "encrypt.([B)[B";
			// Same marshaling as Decrypt: the input is copied to a new Java array and copied back
			// in the finally block.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				// Runs even when Java throws, so in-place changes to the input are never lost and
				// the local reference is always freed.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='encryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("encryptedLen", "(I)I", "GetEncryptedLen_IHandler")]
		public virtual unsafe int EncryptedLen (int dataLen)
		{
			// Returns Java's size for dataLen unchanged; no conversion or check happens here.
			const string __id = "encryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='preciseEncryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("preciseEncryptedLen", "(I)I", "GetPreciseEncryptedLen_IHandler")]
		public virtual unsafe int PreciseEncryptedLen (int dataLen)
		{
			// Forwards to a Java method separate from encryptedLen; the wrapper itself does not
			// relate the two results.
			const string __id = "preciseEncryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? ProduceAlgInfo ()
		{
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Unlike AlgId, this result is not asserted non-null, so callers must handle null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("reset", "([B)V", "GetReset_arrayBHandler")]
		public virtual unsafe void Reset (byte[]? pwd)
		{
			const string __id = "reset.([B)V";
			// The password is copied into a new Java array; the managed pwd and the Java copy are
			// separate arrays during the call.
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pwd);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copying back means any change Java makes to its copy of the password shows up in
				// pwd; the local reference is freed whether or not the call threw.
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}
				GC.KeepAlive (pwd);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo? algInfo)
		{
			const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference; otherwise the existing handle is passed with
				// no new reference, which is why algInfo is kept alive below until the call
				// finishes.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) algInfo) == null ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Stops the wrapper from being collected, and its handle released, while Java is
				// still using it.
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='setCipher' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Cipher']]"
		[Register ("setCipher", "(Lcom/galvivo/crypto/foundation/Cipher;)V", "GetSetCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler")]
		public virtual unsafe void SetCipher (global::Com.Galvivo.Crypto.Foundation.ICipher? cipher)
		{
			const string __id = "setCipher.(Lcom/galvivo/crypto/foundation/Cipher;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cipher's existing handle is passed directly, null becoming a null Java
				// reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) cipher) == null ? IntPtr.Zero : ((global::Java.Lang.Object) cipher).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the cipher wrapper alive until the Java call returns.
				GC.KeepAlive (cipher);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Pkcs5Pbes2']/method[@name='setKdf' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.SaltedKdf']]"
		[Register ("setKdf", "(Lcom/galvivo/crypto/foundation/SaltedKdf;)V", "GetSetKdf_Lcom_galvivo_crypto_foundation_SaltedKdf_Handler")]
		public virtual unsafe void SetKdf (global::Com.Galvivo.Crypto.Foundation.ISaltedKdf? kdf)
		{
			const string __id = "setKdf.(Lcom/galvivo/crypto/foundation/SaltedKdf;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The key-derivation object's handle is passed directly, null becoming a null Java
				// reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) kdf) == null ? IntPtr.Zero : ((global::Java.Lang.Object) kdf).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the kdf wrapper alive until the Java call returns, so its handle stays
				// valid.
				GC.KeepAlive (kdf);
			}
		}

	}
}
