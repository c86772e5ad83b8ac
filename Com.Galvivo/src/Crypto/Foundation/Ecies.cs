/*
 * Wraps a Java Ecies object so managed code can call its methods through JNI, and lets Java call
 * back into managed subclasses that override those methods. Every call goes through the shared
 * _members table, which finds Java methods and fields by "name.signature" keys. Outgoing calls
 * turn arguments into JNI values, invoke the Java method and convert the result back to managed
 * form. Incoming calls land in the static n_ methods, which rebuild managed wrappers and call the
 * virtual managed method. The configuration calls (SetCipher, SetKdf, SetMac, SetRandom,
 * SetKeyAlg, SetEphemeralKey, SetupDefaults) only forward to Java, so any state they set lives in
 * the Java object and not in this class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.ComponentModel;

namespace Com.Galvivo.Crypto.Foundation
{
	/// <summary>
	/// Binds this class to its Java counterpart by JNI name. DoNotGenerateAcw=true means no Java
	/// wrapper class is produced for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/galvivo/crypto/foundation/Ecies", DoNotGenerateAcw=true)]
	public class Ecies : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// JNI handle of the bound Java class, read from _members. The `new` modifier hides the
		/// base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so base operations resolve
		/// against the Ecies Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the bound Java class to the base class. The base class uses it with
		/// ThresholdType to tell this binding apart from managed subclasses of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type of the binding, paired with ThresholdClass. An instance whose GetType()
		/// differs from this is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference that already exists. transfer says whether
		/// the wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected Ecies (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type and shared by all instances. It caches method and field IDs
		/// after their first lookup, so repeated calls skip the JNI lookup.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/crypto/foundation/Ecies", typeof (Ecies));

				/// <summary>
				/// Creates a new Java Ecies through its no-argument constructor. The base call
				/// starts the wrapper with no handle.
				/// </summary>
				[Register (".ctor", "()V", "")]
		public unsafe Ecies () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is
			// attaching this managed peer during that construction. Going on would create a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Allocates the Java object without running its constructor. GetType() is passed
				// so that a managed subclass gets an instance of its own Java peer class instead
				// of plain Ecies.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the local reference, which the wrapper replaces with a
				// longer-lived reference of its own.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after the handle is registered, so a virtual
				// callback made during construction already finds this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of close. It stays null until the runtime
		/// first asks for it.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Close. The runtime calls it when registering native
		/// methods for a managed subclass, and the delegate is built once and then reused.
		/// CreateDelegate wraps n_Close so that a managed exception is handed back to Java instead
		/// of unwinding through native frames.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point when Java calls close on an object whose managed type overrides Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller owns native__this and frees it itself.
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Runs the Java close method, which is the IAutoCloseable member. It does not release the
		/// managed wrapper's own reference; Dispose from Java.Lang.Object does that.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// When this is a managed subclass that overrides Close, the call is made
			// non-virtually, so base.Close() from an override reaches the Java code instead of
			// looping back through n_Close.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of decrypt into managed overrides, built by the handler
		/// below on first request.
		/// </summary>
		static Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Bridges a Java decrypt call to the managed Decrypt override. It converts the key and the
		/// byte array, calls Decrypt and returns a new Java array holding the result.
		/// </summary>
		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a new managed array, so the override works on a copy, not
			// on the Java array itself.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Builds a new Java array from the override's result. Its local reference is returned
			// to Java as the method's return value.
			IntPtr __ret = JNIEnv.NewArray (__this.Decrypt (privateKey, data));
			// Writes back any changes the override made to its input array, so the Java caller
			// sees them in its own array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Decrypts data by calling the Java decrypt method with privateKey. The result comes back
		/// as a new managed array.
		/// </summary>
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] data)
		{
			// Copies the managed bytes into a new Java byte array; for example, 48 input bytes
			// give a 48-element Java array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key is passed as a JNI null. A non-null key must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before any Java call.
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((native_data));
				// Virtual dispatch on the Java side, with the same non-virtual rule for managed
				// subclasses as in Close.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", this, __args);
				// Copies the returned Java array into a managed array. TransferLocalRef frees the
				// returned local reference once the copy is done.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even when the Java call throws. It mirrors any writes the Java method made
				// into the caller's array, then frees the temporary Java array.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps both arguments reachable until the Java call has finished, so a finalizer
				// cannot release the key's handle while it is still in __args.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of decryptedLen into managed overrides.
		/// </summary>
		static Delegate cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Bridges a Java decryptedLen call to the managed override. The int passes through
		/// unchanged in both directions.
		/// </summary>
		static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			return __this.DecryptedLen (privateKey, dataLen);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int that the Java decryptedLen method computes from privateKey and dataLen.
		/// Nothing is converted except the key handle.
		/// </summary>
		[Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same rule as in Decrypt: null becomes a JNI null, and other keys must be
				// Java.Lang.Object instances.
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				// The result is returned as Java gives it. Any check on dataLen, such as rejecting
				// negative values, happens on the Java side if at all.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("decryptedLen.(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of encrypt into managed overrides.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Mirror of n_Decrypt with a public key: it converts the arguments, calls the Encrypt
		/// override and returns a new Java array.
		/// </summary>
		static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result array goes back to Java as a new local reference; the input copy is
			// written back below when it is not null.
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (publicKey, data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Encrypts data by calling the Java encrypt method with publicKey. It marshals arguments
		/// exactly as Decrypt does, including the write-back to the caller's array.
		/// </summary>
		[Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, byte[] data)
		{
			// Temporary Java copy of the input. It is freed in the finally block only when data is
			// non-null.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue ((native_data));
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", this, __args);
				// TransferLocalRef frees the Java result reference after it is copied into the
				// returned managed array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Mirrors Java-side writes into the caller's array and frees the temporary array,
				// even if encrypt throws.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of encryptedLen into managed overrides.
		/// </summary>
		static Delegate cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Bridges a Java encryptedLen call to the managed override, passing the length through as
		/// an int.
		/// </summary>
		static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.EncryptedLen (publicKey, dataLen);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int that the Java encryptedLen method computes from publicKey and dataLen.
		/// </summary>
		[Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				// publicKey is kept alive in the finally block so its handle stays valid for the
				// whole call.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("encryptedLen.(Lcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Calls the static Java factory getInstance with a long. No managed instance is needed
		/// first.
		/// </summary>
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Ecies;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Ecies GetInstance (long cCtx)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// cCtx is passed as a Java long (signature J) and is not checked or changed here.
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(J)Lcom/galvivo/crypto/foundation/Ecies;", __args);
			// Returns the managed wrapper already registered for that Java object if one exists;
			// otherwise it makes one through the protected constructor. A Java null gives null,
			// and TransferLocalRef frees the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls of releaseKeyAlg into managed overrides.
		/// </summary>
		static Delegate cb_releaseKeyAlg;
#pragma warning disable 0169
		static Delegate GetReleaseKeyAlgHandler ()
		{
			if (cb_releaseKeyAlg == null)
				cb_releaseKeyAlg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseKeyAlg);
			return cb_releaseKeyAlg;
		}

		/// <summary>
		/// Bridges a Java releaseKeyAlg call to the managed override.
		/// </summary>
		static void n_ReleaseKeyAlg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseKeyAlg ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java releaseKeyAlg method, which takes no arguments and returns nothing.
		/// </summary>
		[Register ("releaseKeyAlg", "()V", "GetReleaseKeyAlgHandler")]
		public virtual unsafe void ReleaseKeyAlg ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("releaseKeyAlg.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of setCipher into managed overrides.
		/// </summary>
		static Delegate cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_;
#pragma warning disable 0169
		static Delegate GetSetCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler ()
		{
			if (cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_ == null)
				cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCipher_Lcom_galvivo_crypto_foundation_Cipher_);
			return cb_setCipher_Lcom_galvivo_crypto_foundation_Cipher_;
		}

		/// <summary>
		/// Bridges a Java setCipher call. The runtime finds or creates the managed wrapper for the
		/// cipher before calling SetCipher.
		/// </summary>
		static void n_SetCipher_Lcom_galvivo_crypto_foundation_Cipher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipher)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.ICipher cipher = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (native_cipher, JniHandleOwnership.DoNotTransfer);
			__this.SetCipher (cipher);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes cipher to the Java setCipher method. Only the Java reference is handed over; this
		/// class keeps no managed field for it.
		/// </summary>
		[Register ("setCipher", "(Lcom/galvivo/crypto/foundation/Cipher;)V", "GetSetCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler")]
		public virtual unsafe void SetCipher (global::Com.Galvivo.Crypto.Foundation.ICipher cipher)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cipher is sent as a JNI null. An implementation not derived from
				// Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue (cipher == null ? IntPtr.Zero : ((global::Java.Lang.Object) cipher).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCipher.(Lcom/galvivo/crypto/foundation/Cipher;)V", this, __args);
			} finally {
				GC.KeepAlive (cipher);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setEphemeralKey into managed overrides.
		/// </summary>
		static Delegate cb_setEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetSetEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_setEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_setEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_setEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static void n_SetEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ephemeralKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey ephemeralKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_ephemeralKey, JniHandleOwnership.DoNotTransfer);
			__this.SetEphemeralKey (ephemeralKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes ephemeralKey to the Java setEphemeralKey method, with the same null and cast
		/// rules as the other key arguments.
		/// </summary>
		[Register ("setEphemeralKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)V", "GetSetEphemeralKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe void SetEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey ephemeralKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ephemeralKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) ephemeralKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEphemeralKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)V", this, __args);
			} finally {
				GC.KeepAlive (ephemeralKey);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setKdf into managed overrides.
		/// </summary>
		static Delegate cb_setKdf_Lcom_galvivo_crypto_foundation_Kdf_;
#pragma warning disable 0169
		static Delegate GetSetKdf_Lcom_galvivo_crypto_foundation_Kdf_Handler ()
		{
			if (cb_setKdf_Lcom_galvivo_crypto_foundation_Kdf_ == null)
				cb_setKdf_Lcom_galvivo_crypto_foundation_Kdf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKdf_Lcom_galvivo_crypto_foundation_Kdf_);
			return cb_setKdf_Lcom_galvivo_crypto_foundation_Kdf_;
		}

		static void n_SetKdf_Lcom_galvivo_crypto_foundation_Kdf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kdf)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKdf kdf = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (native_kdf, JniHandleOwnership.DoNotTransfer);
			__this.SetKdf (kdf);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes kdf to the Java setKdf method. kdf is kept alive until the call returns.
		/// </summary>
		[Register ("setKdf", "(Lcom/galvivo/crypto/foundation/Kdf;)V", "GetSetKdf_Lcom_galvivo_crypto_foundation_Kdf_Handler")]
		public virtual unsafe void SetKdf (global::Com.Galvivo.Crypto.Foundation.IKdf kdf)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (kdf == null ? IntPtr.Zero : ((global::Java.Lang.Object) kdf).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKdf.(Lcom/galvivo/crypto/foundation/Kdf;)V", this, __args);
			} finally {
				GC.KeepAlive (kdf);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setKeyAlg into managed overrides.
		/// </summary>
		static Delegate cb_setKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_;
#pragma warning disable 0169
		static Delegate GetSetKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_Handler ()
		{
			if (cb_setKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_ == null)
				cb_setKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_);
			return cb_setKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_;
		}

		static void n_SetKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyAlg)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg keyAlg = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (native_keyAlg, JniHandleOwnership.DoNotTransfer);
			__this.SetKeyAlg (keyAlg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes keyAlg to the Java setKeyAlg method. It is the setter counterpart of
		/// ReleaseKeyAlg.
		/// </summary>
		[Register ("setKeyAlg", "(Lcom/galvivo/crypto/foundation/KeyAlg;)V", "GetSetKeyAlg_Lcom_galvivo_crypto_foundation_KeyAlg_Handler")]
		public virtual unsafe void SetKeyAlg (global::Com.Galvivo.Crypto.Foundation.IKeyAlg keyAlg)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (keyAlg == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyAlg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKeyAlg.(Lcom/galvivo/crypto/foundation/KeyAlg;)V", this, __args);
			} finally {
				GC.KeepAlive (keyAlg);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setMac into managed overrides.
		/// </summary>
		static Delegate cb_setMac_Lcom_galvivo_crypto_foundation_Mac_;
#pragma warning disable 0169
		static Delegate GetSetMac_Lcom_galvivo_crypto_foundation_Mac_Handler ()
		{
			if (cb_setMac_Lcom_galvivo_crypto_foundation_Mac_ == null)
				cb_setMac_Lcom_galvivo_crypto_foundation_Mac_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMac_Lcom_galvivo_crypto_foundation_Mac_);
			return cb_setMac_Lcom_galvivo_crypto_foundation_Mac_;
		}

		static void n_SetMac_Lcom_galvivo_crypto_foundation_Mac_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IMac mac = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac> (native_mac, JniHandleOwnership.DoNotTransfer);
			__this.SetMac (mac);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes mac to the Java setMac method, with null sent as a JNI null.
		/// </summary>
		[Register ("setMac", "(Lcom/galvivo/crypto/foundation/Mac;)V", "GetSetMac_Lcom_galvivo_crypto_foundation_Mac_Handler")]
		public virtual unsafe void SetMac (global::Com.Galvivo.Crypto.Foundation.IMac mac)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mac == null ? IntPtr.Zero : ((global::Java.Lang.Object) mac).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMac.(Lcom/galvivo/crypto/foundation/Mac;)V", this, __args);
			} finally {
				GC.KeepAlive (mac);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setRandom into managed overrides.
		/// </summary>
		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes random to the Java setRandom method. It is kept alive until the call returns.
		/// </summary>
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRandom.(Lcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setupDefaults into managed overrides.
		/// </summary>
		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java setupDefaults method. What it configures is decided entirely on the Java
		/// side.
		/// </summary>
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupDefaults.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of setupDefaultsNoRandom into managed overrides.
		/// </summary>
		static Delegate cb_setupDefaultsNoRandom;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsNoRandomHandler ()
		{
			if (cb_setupDefaultsNoRandom == null)
				cb_setupDefaultsNoRandom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaultsNoRandom);
			return cb_setupDefaultsNoRandom;
		}

		static void n_SetupDefaultsNoRandom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Ecies __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaultsNoRandom ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java setupDefaultsNoRandom method, the no-argument sibling of SetupDefaults.
		/// </summary>
		[Register ("setupDefaultsNoRandom", "()V", "GetSetupDefaultsNoRandomHandler")]
		public virtual unsafe void SetupDefaultsNoRandom ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupDefaultsNoRandom.()V", this, null);
		}

		/// <summary>
		/// Reads and writes the Java long field cCtx directly through its field ID. No Java method
		/// runs, so no Java-side checks apply.
		/// </summary>
		[Register ("cCtx")]
		public long CCtx {
			get {
				// "cCtx.J" names the field and its JNI type J, which is a 64-bit long and matches
				// the property's type.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				// Writes the new value straight into the Java object's field; other Java code that
				// reads cCtx sees the change at once.
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}
	}
}
