/*
 * Wraps a Java object that implements the Java Cipher interface so managed code can use it through
 * ICipher, ICipherInfo, IDecrypt and IEncrypt, and also lets Java call back into a managed
 * implementation of those interfaces. Each member has two directions. The public instance method
 * looks up a JNI method ID on the object's runtime class and calls into Java. The static n_
 * callback, reached through a cached delegate, finds the managed ICipher for a Java handle and
 * forwards the call. Byte arrays are copied across the boundary in both directions, and in-place
 * changes are copied back after the call. The constructor validates the handle and takes a global
 * reference to the object's class. Dispose releases that reference, and every instance method ID
 * is resolved against it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Cipher']"
	[Register ("com/galvivo/crypto/foundation/Cipher", DoNotGenerateAcw=true)]
	internal class ICipherInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.ICipher, global::Com.Galvivo.Crypto.Foundation.ICipherInfo, global::Com.Galvivo.Crypto.Foundation.IDecrypt, global::Com.Galvivo.Crypto.Foundation.IEncrypt {

		/// <summary>
		/// Peer metadata for the Java Cipher interface type, shared by all instances.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from this one object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Cipher", typeof (ICipherInvoker));

		/// <summary>
		/// Handle of the interface class itself, not the object's concrete class. Only Validate
		/// uses it, for the instance-of check. Method lookups use the per-instance class_ref
		/// instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static metadata, so every instance reports the same peer members
			// regardless of its concrete Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands the base Java.Lang.Object the per-instance runtime class held in class_ref.
			// After Dispose this is IntPtr.Zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in _members, which is ICipherInvoker as given in the field
			// initializer.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// JNI global reference to the wrapped object's runtime class, owned by this instance. The
		/// constructor creates it and Dispose deletes it. Every GetMethodID below resolves against
		/// it, so method IDs come from the concrete class rather than the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps an existing JNI handle as ICipher. transfer decides whether the returned wrapper
		/// takes over the caller's JNI reference or leaves it with the caller.
		/// </summary>
		public static global::Com.Galvivo.Crypto.Foundation.ICipher? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the argument to the base constructor, so a handle whose object is
			// not a Cipher throws InvalidCastException before base initialisation or class_ref
			// setup happens. The message names the handle's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Cipher"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset make a repeated Dispose harmless. The first call deletes the
			// global ref and stores Zero, and a second call sees Zero and skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released before the base class handles disposal of the object
			// handle itself.
			base.Dispose (disposing);
		}

		public ICipherInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lasts only for the current JNI
			// frame. It is promoted to a global reference so it stays usable for the object's
			// lifetime. The local one is then dropped at once so it does not occupy a
			// local-reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the callback delegate, so at most one delegate per Java method exists,
		/// shared by all instances. Each cb_ field below follows the same pattern.
		/// </summary>
		static Delegate? cb_decryptedOutLen_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one afterwards.
		/// JNINativeWrapper.CreateDelegate wraps the static n_ method so Java can invoke it through
		/// the marshalling signature named in the cast.
		/// </summary>
		static Delegate GetDecryptedOutLen_IHandler ()
		{
			if (cb_decryptedOutLen_I == null)
				cb_decryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedOutLen_I);
			return cb_decryptedOutLen_I;
		}

		/// <summary>
		/// Java-to-managed direction. It resolves the managed ICipher behind the Java this with
		/// DoNotTransfer, so the callback never takes ownership of the caller's reference. The int
		/// argument goes straight through and the int result comes straight back.
		/// </summary>
		static int n_DecryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DecryptedOutLen (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, where Zero means not looked up yet. Only the first call
		/// pays for GetMethodID. Each id_ field below works the same way.
		/// </summary>
		IntPtr id_decryptedOutLen_I;
		public unsafe int DecryptedOutLen (int p0)
		{
			if (id_decryptedOutLen_I == IntPtr.Zero)
				id_decryptedOutLen_I = JNIEnv.GetMethodID (class_ref, "decryptedOutLen", "(I)I");
			// A one-slot argument block on the stack. For example, DecryptedOutLen(16) stores 16
			// in slot 0 and returns the int the Java method produces.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_decryptedOutLen_I, __args);
		}

		static Delegate? cb_encryptedOutLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedOutLen_IHandler ()
		{
			if (cb_encryptedOutLen_I == null)
				cb_encryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedOutLen_I);
			return cb_encryptedOutLen_I;
		}

		static int n_EncryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int unchanged to the managed EncryptedOutLen and returns its result to
			// Java.
			return __this.EncryptedOutLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_encryptedOutLen_I;
		public unsafe int EncryptedOutLen (int p0)
		{
			if (id_encryptedOutLen_I == IntPtr.Zero)
				id_encryptedOutLen_I = JNIEnv.GetMethodID (class_ref, "encryptedOutLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_encryptedOutLen_I, __args);
		}

		static Delegate? cb_finish;
#pragma warning disable 0169
		static Delegate GetFinishHandler ()
		{
			if (cb_finish == null)
				cb_finish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Finish);
			return cb_finish;
		}

		static IntPtr n_Finish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java byte array, and that array's handle is
			// what Java receives.
			return JNIEnv.NewArray (__this.Finish ());
		}
#pragma warning restore 0169

		IntPtr id_finish;
		public byte[] Finish ()
		{
			if (id_finish == IntPtr.Zero)
				id_finish = JNIEnv.GetMethodID (class_ref, "finish", "()[B");
			// CallObjectMethod yields a local reference. TransferLocalRef lets GetArray copy the
			// contents into a managed byte[] and release that reference in the same step.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_finish), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		static Delegate? cb_outLen_I;
#pragma warning disable 0169
		static Delegate GetOutLen_IHandler ()
		{
			if (cb_outLen_I == null)
				cb_outLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_OutLen_I);
			return cb_outLen_I;
		}

		static int n_OutLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed OutLen with the int unchanged.
			return __this.OutLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_outLen_I;
		public unsafe int OutLen (int p0)
		{
			if (id_outLen_I == IntPtr.Zero)
				id_outLen_I = JNIEnv.GetMethodID (class_ref, "outLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_outLen_I, __args);
		}

		static Delegate? cb_setKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKey_arrayBHandler ()
		{
			if (cb_setKey_arrayB == null)
				cb_setKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKey_arrayB);
			return cb_setKey_arrayB;
		}

		/// <summary>
		/// The Java array is copied into a managed p0 first. After SetKey returns, p0 is copied
		/// back into the Java array, so any in-place changes made by the managed implementation
		/// reach the Java caller. With a null array no copy back happens.
		/// </summary>
		static void n_SetKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKey (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setKey_arrayB;
		public unsafe void SetKey (byte[] p0)
		{
			if (id_setKey_arrayB == IntPtr.Zero)
				id_setKey_arrayB = JNIEnv.GetMethodID (class_ref, "setKey", "([B)V");
			// NewArray copies the caller's bytes into a new Java array, so the Java method works
			// on its own copy, not on managed memory.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setKey_arrayB, __args);
			// Copying back makes changes the Java side made in place visible in the caller's
			// array. Both the copy and the local-ref release happen only when p0 is non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setNonce_arrayB;
#pragma warning disable 0169
		static Delegate GetSetNonce_arrayBHandler ()
		{
			if (cb_setNonce_arrayB == null)
				cb_setNonce_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNonce_arrayB);
			return cb_setNonce_arrayB;
		}

		/// <summary>
		/// Same marshalling as n_SetKey_arrayB, forwarding to SetNonce instead.
		/// </summary>
		static void n_SetNonce_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetNonce (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setNonce_arrayB;
		/// <summary>
		/// Marshals exactly like SetKey: copy in, call setNonce with signature ([B)V, copy back,
		/// release the local ref.
		/// </summary>
		public unsafe void SetNonce (byte[] p0)
		{
			if (id_setNonce_arrayB == IntPtr.Zero)
				id_setNonce_arrayB = JNIEnv.GetMethodID (class_ref, "setNonce", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setNonce_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_startDecryption;
#pragma warning disable 0169
		static Delegate GetStartDecryptionHandler ()
		{
			if (cb_startDecryption == null)
				cb_startDecryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDecryption);
			return cb_startDecryption;
		}

		/// <summary>
		/// No arguments and no result, so the callback only resolves the managed object and
		/// forwards.
		/// </summary>
		static void n_StartDecryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDecryption ();
		}
#pragma warning restore 0169

		IntPtr id_startDecryption;
		public void StartDecryption ()
		{
			if (id_startDecryption == IntPtr.Zero)
				id_startDecryption = JNIEnv.GetMethodID (class_ref, "startDecryption", "()V");
			// The ()V call takes no argument block, unlike the methods that pass a parameter.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startDecryption);
		}

		static Delegate? cb_startEncryption;
#pragma warning disable 0169
		static Delegate GetStartEncryptionHandler ()
		{
			if (cb_startEncryption == null)
				cb_startEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartEncryption);
			return cb_startEncryption;
		}

		static void n_StartEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartEncryption ();
		}
#pragma warning restore 0169

		IntPtr id_startEncryption;
		public void StartEncryption ()
		{
			if (id_startEncryption == IntPtr.Zero)
				id_startEncryption = JNIEnv.GetMethodID (class_ref, "startEncryption", "()V");
			// Mirrors StartDecryption, with its own cached method ID.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startEncryption);
		}

		static Delegate? cb_update_arrayB;
#pragma warning disable 0169
		static Delegate GetUpdate_arrayBHandler ()
		{
			if (cb_update_arrayB == null)
				cb_update_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Update_arrayB);
			return cb_update_arrayB;
		}

		/// <summary>
		/// The managed result is turned into a Java array before the input is copied back, so the
		/// returned handle and the updated input array both reach Java.
		/// </summary>
		static IntPtr n_Update_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Update (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_update_arrayB;
		public unsafe byte[] Update (byte[] p0)
		{
			if (id_update_arrayB == IntPtr.Zero)
				id_update_arrayB = JNIEnv.GetMethodID (class_ref, "update", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The call takes a copy of p0 and returns a new array. Its local ref is consumed by
			// GetArray as in Finish, and the input copy is written back afterwards.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_update_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate? cb_getBlockLen;
#pragma warning disable 0169
		static Delegate GetGetBlockLenHandler ()
		{
			if (cb_getBlockLen == null)
				cb_getBlockLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockLen);
			return cb_getBlockLen;
		}

		static int n_GetBlockLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The cast selects the ICipherInfo member. If the managed object does not implement
			// ICipherInfo, the cast throws InvalidCastException inside the callback.
			global::Com.Galvivo.Crypto.Foundation.ICipherInfo __v = (global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this;
			return __v.BlockLen;
		}
#pragma warning restore 0169

		IntPtr id_getBlockLen;
		/// <summary>
		/// Each read calls Java getBlockLen anew. Only the method ID is cached, never the returned
		/// value.
		/// </summary>
		public unsafe int BlockLen {
			get {
				if (id_getBlockLen == IntPtr.Zero)
					id_getBlockLen = JNIEnv.GetMethodID (class_ref, "getBlockLen", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getBlockLen);
			}
		}

		static Delegate? cb_getKeyBitlen;
#pragma warning disable 0169
		static Delegate GetGetKeyBitlenHandler ()
		{
			if (cb_getKeyBitlen == null)
				cb_getKeyBitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyBitlen);
			return cb_getKeyBitlen;
		}

		static int n_GetKeyBitlen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same ICipherInfo cast as n_GetBlockLen, reading KeyBitlen.
			global::Com.Galvivo.Crypto.Foundation.ICipherInfo __v = (global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this;
			return __v.KeyBitlen;
		}
#pragma warning restore 0169

		IntPtr id_getKeyBitlen;
		public unsafe int KeyBitlen {
			get {
				if (id_getKeyBitlen == IntPtr.Zero)
					id_getKeyBitlen = JNIEnv.GetMethodID (class_ref, "getKeyBitlen", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getKeyBitlen);
			}
		}

		static Delegate? cb_getKeyLen;
#pragma warning disable 0169
		static Delegate GetGetKeyLenHandler ()
		{
			if (cb_getKeyLen == null)
				cb_getKeyLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyLen);
			return cb_getKeyLen;
		}

		static int n_GetKeyLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same ICipherInfo cast, reading KeyLen.
			global::Com.Galvivo.Crypto.Foundation.ICipherInfo __v = (global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this;
			return __v.KeyLen;
		}
#pragma warning restore 0169

		IntPtr id_getKeyLen;
		/// <summary>
		/// Reads getKeyLen on every access. This is a separate Java method from getKeyBitlen, with
		/// its own ID field.
		/// </summary>
		public unsafe int KeyLen {
			get {
				if (id_getKeyLen == IntPtr.Zero)
					id_getKeyLen = JNIEnv.GetMethodID (class_ref, "getKeyLen", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getKeyLen);
			}
		}

		static Delegate? cb_getNonceLen;
#pragma warning disable 0169
		static Delegate GetGetNonceLenHandler ()
		{
			if (cb_getNonceLen == null)
				cb_getNonceLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNonceLen);
			return cb_getNonceLen;
		}

		static int n_GetNonceLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same ICipherInfo cast, reading NonceLen.
			global::Com.Galvivo.Crypto.Foundation.ICipherInfo __v = (global::Com.Galvivo.Crypto.Foundation.ICipherInfo) __this;
			return __v.NonceLen;
		}
#pragma warning restore 0169

		IntPtr id_getNonceLen;
		/// <summary>
		/// Reads getNonceLen on every access, with only the method ID cached.
		/// </summary>
		public unsafe int NonceLen {
			get {
				if (id_getNonceLen == IntPtr.Zero)
					id_getNonceLen = JNIEnv.GetMethodID (class_ref, "getNonceLen", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNonceLen);
			}
		}

		static Delegate? cb_decrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB == null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The cast reaches Decrypt through IDecrypt and throws if the managed object lacks
			// that interface.
			global::Com.Galvivo.Crypto.Foundation.IDecrypt __v = (global::Com.Galvivo.Crypto.Foundation.IDecrypt) __this;
			IntPtr __ret = JNIEnv.NewArray (__v.Decrypt (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_decrypt_arrayB;
		/// <summary>
		/// Marshals like Update: a copy of p0 goes to Java decrypt, the returned array comes back
		/// as a managed byte[], and non-null input is copied back and its local ref freed.
		/// </summary>
		public unsafe byte[] Decrypt (byte[] p0)
		{
			if (id_decrypt_arrayB == IntPtr.Zero)
				id_decrypt_arrayB = JNIEnv.GetMethodID (class_ref, "decrypt", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate? cb_decryptedLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_IHandler ()
		{
			if (cb_decryptedLen_I == null)
				cb_decryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedLen_I);
			return cb_decryptedLen_I;
		}

		static int n_DecryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards through the IDecrypt interface. The int passes unchanged in both
			// directions.
			global::Com.Galvivo.Crypto.Foundation.IDecrypt __v = (global::Com.Galvivo.Crypto.Foundation.IDecrypt) __this;
			return __v.DecryptedLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_decryptedLen_I;
		/// <summary>
		/// Calls Java decryptedLen with signature (I)I, a method separate from decryptedOutLen.
		/// </summary>
		public unsafe int DecryptedLen (int p0)
		{
			if (id_decryptedLen_I == IntPtr.Zero)
				id_decryptedLen_I = JNIEnv.GetMethodID (class_ref, "decryptedLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_decryptedLen_I, __args);
		}

		static Delegate? cb_encrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The IEncrypt cast mirrors the IDecrypt one in n_Decrypt_arrayB.
			global::Com.Galvivo.Crypto.Foundation.IEncrypt __v = (global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this;
			IntPtr __ret = JNIEnv.NewArray (__v.Encrypt (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_encrypt_arrayB;
		/// <summary>
		/// Same array marshalling as Decrypt, calling Java encrypt.
		/// </summary>
		public unsafe byte[] Encrypt (byte[] p0)
		{
			if (id_encrypt_arrayB == IntPtr.Zero)
				id_encrypt_arrayB = JNIEnv.GetMethodID (class_ref, "encrypt", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_encrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate? cb_encryptedLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_IHandler ()
		{
			if (cb_encryptedLen_I == null)
				cb_encryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedLen_I);
			return cb_encryptedLen_I;
		}

		static int n_EncryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards through IEncrypt. The int passes unchanged in both directions.
			global::Com.Galvivo.Crypto.Foundation.IEncrypt __v = (global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this;
			return __v.EncryptedLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_encryptedLen_I;
		/// <summary>
		/// Calls Java encryptedLen. This is distinct from encryptedOutLen and preciseEncryptedLen,
		/// and each has its own cached ID.
		/// </summary>
		public unsafe int EncryptedLen (int p0)
		{
			if (id_encryptedLen_I == IntPtr.Zero)
				id_encryptedLen_I = JNIEnv.GetMethodID (class_ref, "encryptedLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_encryptedLen_I, __args);
		}

		static Delegate? cb_preciseEncryptedLen_I;
#pragma warning disable 0169
		static Delegate GetPreciseEncryptedLen_IHandler ()
		{
			if (cb_preciseEncryptedLen_I == null)
				cb_preciseEncryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PreciseEncryptedLen_I);
			return cb_preciseEncryptedLen_I;
		}

		static int n_PreciseEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.ICipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards through IEncrypt to PreciseEncryptedLen.
			global::Com.Galvivo.Crypto.Foundation.IEncrypt __v = (global::Com.Galvivo.Crypto.Foundation.IEncrypt) __this;
			return __v.PreciseEncryptedLen (p0);
		}
#pragma warning restore 0169

		IntPtr id_preciseEncryptedLen_I;
		public unsafe int PreciseEncryptedLen (int p0)
		{
			if (id_preciseEncryptedLen_I == IntPtr.Zero)
				id_preciseEncryptedLen_I = JNIEnv.GetMethodID (class_ref, "preciseEncryptedLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_preciseEncryptedLen_I, __args);
		}

	}
}
