/*
 * Lets managed code drive a Java object of class com/galvivo/crypto/foundation/Aes256Cbc through
 * JNI, and lets Java call back into managed overrides. Each public member builds a member ID
 * string of the form name-plus-JNI-signature, packs its arguments and dispatches through the
 * shared _members cache. Each overridable member also has a lazily cached delegate and a static n_
 * entry point that the runtime registers so Java calls reach a managed subclass. Byte arrays cross
 * the boundary by copying into a fresh Java array and back again, and local references are
 * released once the managed copy exists. State is held only on the Java side, and the CCtx
 * property reads and writes a field there directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']"
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/Aes256Cbc", DoNotGenerateAcw = true)]
	public class Aes256Cbc : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.ICipher, global::Com.Galvivo.Crypto.Foundation.ICipherInfo, global::Com.Galvivo.Crypto.Foundation.IDecrypt, global::Com.Galvivo.Crypto.Foundation.IEncrypt, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// Shared by every instance and every member below: it resolves the Java class once and
		/// caches method and field IDs by their string keys, so these key strings and the class
		/// name here must stay in step with the Register attributes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Aes256Cbc", typeof (Aes256Cbc));

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer tells the base class
		/// whether this wrapper takes ownership of that reference or only borrows it.
		/// </summary>
		protected Aes256Cbc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds to the Java no-argument constructor, whose JNI signature "()V" takes nothing and
		/// returns void.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Aes256Cbc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so
			// returning here avoids creating a second Java object and replacing the first.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";


			// GetType() is passed so that a managed subclass gets an object of its own Java class
			// rather than this base class; SetHandle then takes over the local reference, and only
			// after that does FinishCreateInstance run the "()V" constructor on the bound object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);;
		}

		/// <summary>
		/// Cached callback delegate for the Java getter; it stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate? cb_getBlockLen;
#pragma warning disable 0169
		/// <summary>
		/// Named in the third argument of the Register attribute on BlockLen, so the runtime calls
		/// it when it registers natives for a managed subclass; it builds the delegate once and
		/// returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetBlockLenHandler ()
		{
			if (cb_getBlockLen is null)
				cb_getBlockLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockLen);
			return cb_getBlockLen;
		}

		/// <summary>
		/// Entry point Java uses when the getter is overridden in managed code: it finds the
		/// managed wrapper for native__this without taking ownership of Java's reference, then
		/// reads BlockLen through virtual dispatch so the override answers.
		/// </summary>
		static int n_GetBlockLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BlockLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the shared cache so base-class helpers resolve IDs against this class rather
		/// than against Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.IntPtr ThresholdClass {
			// The Java class handle the runtime compares against when deciding how to dispatch
			// calls for this binding.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.Type ThresholdType {
			// The managed type paired with that Java class in the shared cache.
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Nothing is cached on the managed side; every read makes a fresh JNI call into the Java
		/// getter.
		/// </summary>
		public virtual unsafe int BlockLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='getBlockLen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBlockLen", "()I", "GetGetBlockLenHandler")]
			get {
				// The key joins the Java method name and its signature; "()I" means no parameters
				// and an int result.
				const string __id = "getBlockLen.()I";
				try {
					// Null is passed for the argument pointer because the Java getter takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getKeyBitlen;
#pragma warning disable 0169
		static Delegate GetGetKeyBitlenHandler ()
		{
			if (cb_getKeyBitlen is null)
				cb_getKeyBitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyBitlen);
			return cb_getKeyBitlen;
		}

		static int n_GetKeyBitlen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyBitlen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getKeyBitlen on every access; this wrapper computes no relation
		/// between this value and KeyLen.
		/// </summary>
		public virtual unsafe int KeyBitlen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='getKeyBitlen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getKeyBitlen", "()I", "GetGetKeyBitlenHandler")]
			get {
				const string __id = "getKeyBitlen.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getKeyLen;
#pragma warning disable 0169
		static Delegate GetGetKeyLenHandler ()
		{
			if (cb_getKeyLen is null)
				cb_getKeyLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyLen);
			return cb_getKeyLen;
		}

		static int n_GetKeyLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getKeyLen on every access; SetKey below passes its array on without
		/// comparing its length to this value.
		/// </summary>
		public virtual unsafe int KeyLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='getKeyLen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getKeyLen", "()I", "GetGetKeyLenHandler")]
			get {
				const string __id = "getKeyLen.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNonceLen;
#pragma warning disable 0169
		static Delegate GetGetNonceLenHandler ()
		{
			if (cb_getNonceLen is null)
				cb_getNonceLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNonceLen);
			return cb_getNonceLen;
		}

		static int n_GetNonceLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NonceLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getNonceLen on every access; SetNonce below passes its array on
		/// without comparing its length to this value.
		/// </summary>
		public virtual unsafe int NonceLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='getNonceLen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNonceLen", "()I", "GetGetNonceLenHandler")]
			get {
				const string __id = "getNonceLen.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId is null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed result into a new local reference, which is what Java
		/// expects to receive from a native method.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='algId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// The signature's return part names the Java class AlgId, so the result is wrapped as
			// that managed type.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the call's local reference to the wrapper, so no separate
				// DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java-to-managed path for close, letting a managed subclass run its own cleanup when Java
		/// code calls close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Forwards only to the Java close; it does not dispose this managed wrapper, whose
			// handle stays bound until Dispose or collection.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_decrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB is null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		/// <summary>
		/// The managed Decrypt sees its own copy of Java's array; after it returns, that copy is
		/// written back into the Java array so any change an override makes reaches the Java
		/// caller, and the result goes back as a new Java array.
		/// </summary>
		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __arg0 = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Decrypt (__arg0));
			if (__arg0 != null)
				JNIEnv.CopyArray(__arg0, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("decrypt", "([B)[B", "GetDecrypt_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (byte[] data)
		{
			// The input is copied into a new Java byte array, because Java cannot read the managed
			// array directly.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				// One argument slot on the stack is enough, and it lives only as long as this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				const string __id = "decrypt.([B)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is copied into a new managed byte[], and TransferLocalRef
				// releases the Java reference once that copy is made.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copying back first keeps any change the Java side made to the input visible in
				// the caller's array; the local reference is deleted afterwards, since the handle
				// is unusable once deleted.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}

				// Keeps the managed input reachable until the JNI call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate? cb_decryptedLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_IHandler ()
		{
			if (cb_decryptedLen_I is null)
				cb_decryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedLen_I);
			return cb_decryptedLen_I;
		}

		/// <summary>
		/// Plain int parameters cross JNI by value, so no copy-back or reference cleanup is needed
		/// on this path.
		/// </summary>
		static int n_DecryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DecryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='decryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("decryptedLen", "(I)I", "GetDecryptedLen_IHandler")]
		public virtual unsafe int DecryptedLen (int dataLen)
		{
			// For example DecryptedLen(48) places 48 in the single int slot and returns whatever
			// int the Java method gives back; nothing here changes the value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "decryptedLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_decryptedOutLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedOutLen_IHandler ()
		{
			if (cb_decryptedOutLen_I is null)
				cb_decryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptedOutLen_I);
			return cb_decryptedOutLen_I;
		}

		/// <summary>
		/// Entry point for Java calls to decryptedOutLen on a managed subclass; it forwards dataLen
		/// unchanged to the virtual method.
		/// </summary>
		static int n_DecryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DecryptedOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='decryptedOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("decryptedOutLen", "(I)I", "GetDecryptedOutLen_IHandler")]
		public virtual unsafe int DecryptedOutLen (int dataLen)
		{
			// Same int-in, int-out pattern as DecryptedLen, but it binds to the separate Java
			// method decryptedOutLen; this wrapper does not relate the two results.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "decryptedOutLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_encrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB is null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		/// <summary>
		/// Mirrors the decrypt callback: the managed Encrypt gets a copy of Java's array, and
		/// changes to that copy are written back before the new result array is returned.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __arg0 = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Encrypt (__arg0));
			if (__arg0 != null)
				JNIEnv.CopyArray(__arg0, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (byte[] data)
		{
			// Each call allocates a Java array for the input and a managed array for the output,
			// so the data is copied once in each direction.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				const string __id = "encrypt.([B)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Skipped for a null input, so the copy-back and the local reference deletion
				// happen only when an input array was supplied.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}

				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate? cb_encryptedLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_IHandler ()
		{
			if (cb_encryptedLen_I is null)
				cb_encryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedLen_I);
			return cb_encryptedLen_I;
		}

		/// <summary>
		/// Forwards Java's encryptedLen call to the managed virtual method, so an override decides
		/// the answer.
		/// </summary>
		static int n_EncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='encryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("encryptedLen", "(I)I", "GetEncryptedLen_IHandler")]
		public virtual unsafe int EncryptedLen (int dataLen)
		{
			// The int is passed by value and the Java int result is returned as is.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "encryptedLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_encryptedOutLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedOutLen_IHandler ()
		{
			if (cb_encryptedOutLen_I is null)
				cb_encryptedOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptedOutLen_I);
			return cb_encryptedOutLen_I;
		}

		/// <summary>
		/// Forwards Java's encryptedOutLen call to the managed virtual method, so an override
		/// decides the answer.
		/// </summary>
		static int n_EncryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EncryptedOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='encryptedOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("encryptedOutLen", "(I)I", "GetEncryptedOutLen_IHandler")]
		public virtual unsafe int EncryptedOutLen (int dataLen)
		{
			// Binds to the Java method encryptedOutLen, which is distinct from encryptedLen and
			// preciseEncryptedLen.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "encryptedOutLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_finish;
#pragma warning disable 0169
		static Delegate GetFinishHandler ()
		{
			if (cb_finish is null)
				cb_finish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Finish);
			return cb_finish;
		}

		/// <summary>
		/// The managed result is copied into a new Java array and returned to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_Finish (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Finish ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='finish' and count(parameter)=0]"
		[global::Android.Runtime.Register ("finish", "()[B", "GetFinishHandler")]
		public virtual unsafe byte[] Finish ()
		{
			// Takes no input; the bytes it returns come entirely from state held on the Java side.
			const string __id = "finish.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java array to a managed byte[] and releases the Java local
				// reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Aes256Cbc;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Aes256Cbc GetInstance (long cCtx)
		{
			// Has no callback handler because a static method cannot be overridden; this is why
			// the third Register argument is empty.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Aes256Cbc;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long becomes a JNI jlong, the "J" in the signature.
				__args [0] = new JniArgumentValue (cCtx);
				// Goes through StaticMethods, so no instance or handle is involved in the call
				// itself.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java object as an Aes256Cbc and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate? cb_outLen_I;
#pragma warning disable 0169
		static Delegate GetOutLen_IHandler ()
		{
			if (cb_outLen_I is null)
				cb_outLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_OutLen_I);
			return cb_outLen_I;
		}

		/// <summary>
		/// Forwards Java's outLen call to the managed virtual method, so an override decides the
		/// answer.
		/// </summary>
		static int n_OutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='outLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("outLen", "(I)I", "GetOutLen_IHandler")]
		public virtual unsafe int OutLen (int dataLen)
		{
			// The int is passed by value and the Java int result is returned unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "outLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_preciseEncryptedLen_I;
#pragma warning disable 0169
		static Delegate GetPreciseEncryptedLen_IHandler ()
		{
			if (cb_preciseEncryptedLen_I is null)
				cb_preciseEncryptedLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PreciseEncryptedLen_I);
			return cb_preciseEncryptedLen_I;
		}

		/// <summary>
		/// Forwards Java's preciseEncryptedLen call to the managed virtual method, so an override
		/// decides the answer.
		/// </summary>
		static int n_PreciseEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreciseEncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='preciseEncryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("preciseEncryptedLen", "(I)I", "GetPreciseEncryptedLen_IHandler")]
		public virtual unsafe int PreciseEncryptedLen (int dataLen)
		{
			// Binds to the Java preciseEncryptedLen, a separate Java method from encryptedLen;
			// this wrapper does not compare the two.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dataLen);
			const string __id = "preciseEncryptedLen.(I)I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo is null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ProduceAlgInfo);
			return cb_produceAlgInfo;
		}

		/// <summary>
		/// The returned interface object is turned into a local reference for Java, the same way
		/// the AlgId callback returns its result.
		/// </summary>
		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			// The Java signature returns the AlgInfo interface, so the result is wrapped as
			// IAlgInfo rather than as a concrete class.
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate? cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ is null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// The incoming Java object is wrapped as IAlgInfo without taking ownership, because the
		/// reference belongs to the Java caller.
		/// </summary>
		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __arg0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer)!;
			__this.RestoreAlgInfo (__arg0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[global::Android.Runtime.Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algInfo is passed to Java as a null reference, and any other value is
				// cast to Java.Lang.Object to get its handle, so an IAlgInfo implementation that
				// does not derive from Java.Lang.Object fails here with InvalidCastException.
				__args [0] = new JniArgumentValue (algInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper, and so the Java reference its handle refers to, alive until
				// the Java call returns.
				global::System.GC.KeepAlive (algInfo);
			}
		}

		static Delegate? cb_setKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKey_arrayBHandler ()
		{
			if (cb_setKey_arrayB is null)
				cb_setKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKey_arrayB);
			return cb_setKey_arrayB;
		}

		/// <summary>
		/// The managed SetKey works on a copy of Java's key array, and that copy is written back
		/// afterwards so the Java array matches any change made by an override.
		/// </summary>
		static void n_SetKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __arg0 = (byte[]?) JNIEnv.GetArray (native_key, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKey (__arg0);
			if (__arg0 != null)
				JNIEnv.CopyArray(__arg0, native_key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='setKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setKey", "([B)V", "GetSetKey_arrayBHandler")]
		public virtual unsafe void SetKey (byte[] key)
		{
			// The key bytes are copied into a new Java array for the call and copied back
			// afterwards, so the caller's array reflects anything the Java side wrote into it.
			IntPtr native_key = JNIEnv.NewArray (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				const string __id = "setKey.([B)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a null key the copy-back and the deletion are skipped; otherwise the local
				// reference is dropped only after the copy-back.
				if (key != null) {
					JNIEnv.CopyArray (native_key, key);
					JNIEnv.DeleteLocalRef (native_key);
				}

				global::System.GC.KeepAlive (key);
			}
		}

		static Delegate? cb_setNonce_arrayB;
#pragma warning disable 0169
		static Delegate GetSetNonce_arrayBHandler ()
		{
			if (cb_setNonce_arrayB is null)
				cb_setNonce_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNonce_arrayB);
			return cb_setNonce_arrayB;
		}

		/// <summary>
		/// Same round trip as the key callback: copy in, call the managed override, then copy any
		/// changes back into Java's nonce array.
		/// </summary>
		static void n_SetNonce_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_nonce)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __arg0 = (byte[]?) JNIEnv.GetArray (native_nonce, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetNonce (__arg0);
			if (__arg0 != null)
				JNIEnv.CopyArray(__arg0, native_nonce);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='setNonce' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setNonce", "([B)V", "GetSetNonce_arrayBHandler")]
		public virtual unsafe void SetNonce (byte[] nonce)
		{
			// The nonce is marshalled the same way as the key: a Java copy for the call, with its
			// contents written back into the managed array afterwards.
			IntPtr native_nonce = JNIEnv.NewArray (nonce);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_nonce);
				const string __id = "setNonce.([B)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (nonce != null) {
					JNIEnv.CopyArray (native_nonce, nonce);
					JNIEnv.DeleteLocalRef (native_nonce);
				}

				global::System.GC.KeepAlive (nonce);
			}
		}

		static Delegate? cb_startDecryption;
#pragma warning disable 0169
		static Delegate GetStartDecryptionHandler ()
		{
			if (cb_startDecryption is null)
				cb_startDecryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDecryption);
			return cb_startDecryption;
		}

		/// <summary>
		/// Lets a managed subclass override startDecryption when Java code calls it.
		/// </summary>
		static void n_StartDecryption (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDecryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='startDecryption' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startDecryption", "()V", "GetStartDecryptionHandler")]
		public virtual unsafe void StartDecryption ()
		{
			// Forwards with no arguments; any mode change it causes lives on the Java object.
			const string __id = "startDecryption.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_startEncryption;
#pragma warning disable 0169
		static Delegate GetStartEncryptionHandler ()
		{
			if (cb_startEncryption is null)
				cb_startEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartEncryption);
			return cb_startEncryption;
		}

		/// <summary>
		/// Lets a managed subclass override startEncryption when Java code calls it.
		/// </summary>
		static void n_StartEncryption (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartEncryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='startEncryption' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startEncryption", "()V", "GetStartEncryptionHandler")]
		public virtual unsafe void StartEncryption ()
		{
			// Forwards with no arguments; this wrapper keeps no record of which start method was
			// called last.
			const string __id = "startEncryption.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_update_arrayB;
#pragma warning disable 0169
		static Delegate GetUpdate_arrayBHandler ()
		{
			if (cb_update_arrayB is null)
				cb_update_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Update_arrayB);
			return cb_update_arrayB;
		}

		/// <summary>
		/// The managed Update gets a copy of Java's chunk, any changes are written back, and the
		/// output is returned as a new Java array.
		/// </summary>
		static IntPtr n_Update_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Cbc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? __arg0 = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Update (__arg0));
			if (__arg0 != null)
				JNIEnv.CopyArray(__arg0, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("update", "([B)[B", "GetUpdate_arrayBHandler")]
		public virtual unsafe byte[] Update (byte[] data)
		{
			// Every chunk passed through Update pays one Java allocation for its input and one
			// managed allocation for its output.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				const string __id = "update.([B)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and deletion run only for a non-null chunk, in that order, so the
				// handle is still valid during the copy.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}

				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Cbc']/field[@name='cCtx']"
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			// The key "cCtx.J" names the Java field together with its JNI type code, where J means
			// long.
			get {
				// Reads the Java field directly on each access; the value is not cached on the
				// managed side.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				// Writes straight into the Java object's field, so the new value is seen by every
				// later Java method that reads cCtx.
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// The new modifier hides the inherited member of the same name; it returns the same Java
		/// class handle as ThresholdClass.
		/// </summary>
		internal static new nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	}
}
