/*
 * Bridges the Java class com/galvivo/crypto/foundation/Aes256Gcm into .NET on Android and carries
 * calls in both directions. Each public member forwards through JNI to the Java method or field of
 * the same name. Each static n_ callback carries a call from Java back into a managed override of
 * that member. Outbound calls copy each byte[] argument into a new Java array and invoke the Java
 * method by a name-plus-signature key on the shared static _members table. They then turn the
 * returned local reference into a managed array or wrapper, and copy the Java arrays back into the
 * caller's arrays before deleting them. The wrapper keeps no per-instance state besides its JNI
 * handle, so keys, nonces, auth data and start/update/finish progress can only live on the Java
 * side or behind the exposed cCtx long, and no required call order is checked here.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Aes256Gcm", DoNotGenerateAcw=true)]
	public class Aes256Gcm : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IAuthDecrypt, global::Com.Galvivo.Crypto.Foundation.ICipherAuthInfo, global::Com.Galvivo.Crypto.Foundation.IAuthEncrypt, global::Com.Galvivo.Crypto.Foundation.ICipher, global::Com.Galvivo.Crypto.Foundation.ICipherInfo, global::Com.Galvivo.Crypto.Foundation.IDecrypt, global::Com.Galvivo.Crypto.Foundation.IEncrypt, global::Com.Galvivo.Crypto.Foundation.ICipherAuth, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java instance field directly, with no Java method call in between; the
			// value is fetched again through JNI on every access and is not cached on the managed
			// side.
			get {
				// The key pairs the Java field name with its JNI type code J, a 64-bit long, so it
				// has to stay in step with the field's declared type on the Java side or the field
				// lookup fails.
				const string __id = "cCtx.J";


			var __rm = _members.InstanceFields.GetInt64Value (__id, this);
				return __rm;
			}
			// Writes any long straight into the Java field with no range or zero check; what a
			// changed value means is decided by the Java code that reads cCtx.
			set {
				const string __id = "cCtx.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class, taken from the shared _members table; `new` hides the base
		/// class member of the same name so lookups made through this type resolve to Aes256Gcm.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class machinery in Java.Lang.Object the peer table for this Java class, so
		/// members it resolves on this instance are looked up against Aes256Gcm and not
		/// java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType below, names the Java class and managed type that mark this
		/// class's level in the hierarchy; the runtime consults them when it dispatches calls on
		/// instances of managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor the runtime uses to wrap a Java object that already exists;
		/// transfer says whether the new wrapper takes over javaReference or leaves ownership of it
		/// with the caller.
		/// </summary>
		protected Aes256Gcm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/constructor[@name='Aes256Gcm' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Aes256Gcm () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when the Java object was created first and this managed
			// peer is being built around it; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of typeof(Aes256Gcm) lets a managed subclass get an
				// instance of its own Java peer class; the "()V" signature selects the Java
				// constructor that takes no arguments.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef gives the fresh local reference to this wrapper to manage, and
				// attaching it between the two creation steps means the peer is already registered
				// when FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getAuthTagLen; it stays null until the
		/// runtime first asks for the connector that the Register attribute on AuthTagLen names.
		/// </summary>
		static Delegate cb_getAuthTagLen;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one afterward;
		/// JNINativeWrapper wraps n_GetAuthTagLen so it can be registered as the JNI native behind
		/// a managed override.
		/// </summary>
		static Delegate GetGetAuthTagLenHandler ()
		{
			if (cb_getAuthTagLen == null)
				cb_getAuthTagLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAuthTagLen);
			return cb_getAuthTagLen;
		}

		/// <summary>
		/// Entry point Java uses when a managed subclass overrides AuthTagLen: it finds the managed
		/// peer for native__this without taking ownership of that reference and returns the
		/// property value as a JNI int.
		/// </summary>
		static int n_GetAuthTagLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthTagLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a subclass can override it; the value comes from the Java getAuthTagLen on
		/// every read, and nothing here caches it or checks its range.
		/// </summary>
		public virtual unsafe int AuthTagLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getAuthTagLen' and count(parameter)=0]"
			[Register ("getAuthTagLen", "()I", "GetGetAuthTagLenHandler")]
			get {
				// The key joins the Java method name with its JNI signature: "()I" means no
				// arguments and an int result, and it must match the Java declaration exactly for
				// the lookup to succeed.
				const string __id = "getAuthTagLen.()I";
			try {
				// The argument pointer is null because the method takes no parameters, so no
				// stackalloc block is needed here, unlike the members that pass a length or an
				// array.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		static Delegate cb_getBlockLen;
#pragma warning disable 0169
		static Delegate GetGetBlockLenHandler ()
		{
			if (cb_getBlockLen == null)
				cb_getBlockLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockLen);
			return cb_getBlockLen;
		}

		/// <summary>
		/// Same callback shape as the other int getters: because an int crosses JNI as a plain
		/// value, nothing needs to be copied back to Java after the override runs.
		/// </summary>
		static int n_GetBlockLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BlockLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getBlockLen each time through a virtual JNI call; the wrapper does
		/// not use this value itself when sizing any array passed to or returned from Update or
		/// Finish.
		/// </summary>
		public virtual unsafe int BlockLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getBlockLen' and count(parameter)=0]"
			[Register ("getBlockLen", "()I", "GetGetBlockLenHandler")]
			get {
				const string __id = "getBlockLen.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		static Delegate cb_getKeyBitlen;
#pragma warning disable 0169
		static Delegate GetGetKeyBitlenHandler ()
		{
			if (cb_getKeyBitlen == null)
				cb_getKeyBitlen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetKeyBitlen);
			return cb_getKeyBitlen;
		}

		static int n_GetKeyBitlen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyBitlen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Bit count from the Java getKeyBitlen; KeyLen below is a separate Java call and nothing
		/// here derives one from the other, so if they agree KeyBitlen equals KeyLen times 8, for
		/// example 32 bytes giving 256 bits.
		/// </summary>
		public virtual unsafe int KeyBitlen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getKeyBitlen' and count(parameter)=0]"
			[Register ("getKeyBitlen", "()I", "GetGetKeyBitlenHandler")]
			get {
				const string __id = "getKeyBitlen.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		static Delegate cb_getKeyLen;
#pragma warning disable 0169
		static Delegate GetGetKeyLenHandler ()
		{
			if (cb_getKeyLen == null)
				cb_getKeyLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetKeyLen);
			return cb_getKeyLen;
		}

		static int n_GetKeyLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getKeyLen; SetKey forwards whatever array it receives without
		/// comparing its length to this value, so any length check can only happen on the Java
		/// side.
		/// </summary>
		public virtual unsafe int KeyLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getKeyLen' and count(parameter)=0]"
			[Register ("getKeyLen", "()I", "GetGetKeyLenHandler")]
			get {
				const string __id = "getKeyLen.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		static Delegate cb_getNonceLen;
#pragma warning disable 0169
		static Delegate GetGetNonceLenHandler ()
		{
			if (cb_getNonceLen == null)
				cb_getNonceLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNonceLen);
			return cb_getNonceLen;
		}

		static int n_GetNonceLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NonceLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getNonceLen; SetNonce does not compare the length of the array it
		/// forwards with this value.
		/// </summary>
		public virtual unsafe int NonceLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getNonceLen' and count(parameter)=0]"
			[Register ("getNonceLen", "()I", "GetGetNonceLenHandler")]
			get {
				const string __id = "getNonceLen.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

		/// <summary>
		/// Cached delegate for algId, whose result is a Java object and not a primitive, so its
		/// callback has to return a reference rather than a raw value.
		/// </summary>
		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgId);
			return cb_algId;
		}

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed AlgId back into a new local JNI reference that
			// Java takes as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// Signature "()Lcom/galvivo/crypto/foundation/AlgId;" means no arguments and an
				// object result; the returned local reference is passed to GetObject, which
				// releases it via TransferLocalRef after finding or creating the managed AlgId
				// wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The trailing ! only silences the compiler's nullable warning; if Java returns
				// null the caller still receives null.
				return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_authDecrypt_arrayBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetAuthDecrypt_arrayBarrayBarrayBHandler ()
		{
			if (cb_authDecrypt_arrayBarrayBarrayB == null)
				cb_authDecrypt_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AuthDecrypt_arrayBarrayBarrayB);
			return cb_authDecrypt_arrayBarrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for authDecrypt: each Java array is copied into a new managed
		/// array, a null Java array giving a null managed one, the override runs, and its byte[]
		/// result is copied into a new Java array returned as a local reference.
		/// </summary>
		static IntPtr n_AuthDecrypt_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_authData, IntPtr native_tag)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] authData = (byte[]) JNIEnv.GetArray (native_authData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] tag = (byte[]) JNIEnv.GetArray (native_tag, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.AuthDecrypt (data, authData, tag));
			// Copy-back after the call: if the override changed bytes in data, authData or tag in
			// place, those edits are written into the Java caller's arrays; a null array is
			// skipped because there is nothing to copy into.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			if (authData != null)
				JNIEnv.CopyArray (authData, native_authData);
			if (tag != null)
				JNIEnv.CopyArray (tag, native_tag);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='authDecrypt' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("authDecrypt", "([B[B[B)[B", "GetAuthDecrypt_arrayBarrayBarrayBHandler")]
		public virtual unsafe byte[] AuthDecrypt (byte[] data, byte[] authData, byte[] tag)
		{
			// Signature "([B[B[B)[B" means three byte arrays in, in the order data, authData, tag,
			// and one byte array out.
			const string __id = "authDecrypt.([B[B[B)[B";
			// Each managed array is copied into a separate Java array before the call, so the Java
			// method sees copies and not the managed buffers; a large input is copied once going
			// in and again coming back.
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_authData = JNIEnv.NewArray (authData);
			IntPtr native_tag = JNIEnv.NewArray (tag);
			try {
				// The three argument slots must follow the signature's parameter order; swapping
				// authData and tag here would hand each array to the other's Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (native_authData);
				__args [2] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned local reference into a managed byte[] and releases the
				// reference through TransferLocalRef; a null Java result yields a null array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs whether the Java call returns or throws: each Java copy is written back
				// over the caller's array, so a change Java made to an input becomes visible to
				// the caller, and each local reference is deleted so repeated calls do not fill
				// the JNI local reference table.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				if (authData != null) {
					JNIEnv.CopyArray (native_authData, authData);
					JNIEnv.DeleteLocalRef (native_authData);
				}
				if (tag != null) {
					JNIEnv.CopyArray (native_tag, tag);
					JNIEnv.DeleteLocalRef (native_tag);
				}
				// Keeps the caller's three arrays reachable through the end of the call and the
				// copy-back, including the paths where the Java method throws.
				GC.KeepAlive (data);
				GC.KeepAlive (authData);
				GC.KeepAlive (tag);
			}
		}

		static Delegate cb_authDecryptedLen_I;
#pragma warning disable 0169
		static Delegate GetAuthDecryptedLen_IHandler ()
		{
			if (cb_authDecryptedLen_I == null)
				cb_authDecryptedLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AuthDecryptedLen_I);
			return cb_authDecryptedLen_I;
		}

		/// <summary>
		/// An int argument crosses JNI as a plain value, so this callback passes dataLen straight
		/// to the override with no array marshaling and no copy-back.
		/// </summary>
		static int n_AuthDecryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthDecryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='authDecryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("authDecryptedLen", "(I)I", "GetAuthDecryptedLen_IHandler")]
		public virtual unsafe int AuthDecryptedLen (int dataLen)
		{
			const string __id = "authDecryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_authEncrypt_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetAuthEncrypt_arrayBarrayBHandler ()
		{
			if (cb_authEncrypt_arrayBarrayB == null)
				cb_authEncrypt_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AuthEncrypt_arrayBarrayB);
			return cb_authEncrypt_arrayBarrayB;
		}

		/// <summary>
		/// Because authEncrypt returns a Java object and not a byte[], the override's result is
		/// handed back as a local JNI reference and not copied into a new Java array.
		/// </summary>
		static IntPtr n_AuthEncrypt_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_authData)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] authData = (byte[]) JNIEnv.GetArray (native_authData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.AuthEncrypt (data, authData));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			if (authData != null)
				JNIEnv.CopyArray (authData, native_authData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='authEncrypt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("authEncrypt", "([B[B)Lcom/galvivo/crypto/foundation/AuthEncryptAuthEncryptResult;", "GetAuthEncrypt_arrayBarrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AuthEncryptAuthEncryptResult AuthEncrypt (byte[] data, byte[] authData)
		{
			const string __id = "authEncrypt.([B[B)Lcom/galvivo/crypto/foundation/AuthEncryptAuthEncryptResult;";
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_authData = JNIEnv.NewArray (authData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (native_authData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference goes through GetObject with TransferLocalRef, as in AlgId,
				// so the returned wrapper is the only owner of the Java result after this line.
				return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AuthEncryptAuthEncryptResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Same cleanup rule as in AuthDecrypt for the two arrays passed here: copy back,
				// delete the local reference, and skip arrays that were null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				if (authData != null) {
					JNIEnv.CopyArray (native_authData, authData);
					JNIEnv.DeleteLocalRef (native_authData);
				}
				GC.KeepAlive (data);
				GC.KeepAlive (authData);
			}
		}

		static Delegate cb_authEncryptedLen_I;
#pragma warning disable 0169
		static Delegate GetAuthEncryptedLen_IHandler ()
		{
			if (cb_authEncryptedLen_I == null)
				cb_authEncryptedLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AuthEncryptedLen_I);
			return cb_authEncryptedLen_I;
		}

		static int n_AuthEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthEncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='authEncryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("authEncryptedLen", "(I)I", "GetAuthEncryptedLen_IHandler")]
		public virtual unsafe int AuthEncryptedLen (int dataLen)
		{
			const string __id = "authEncryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets a Java close() call reach a managed override; Close is also the member through
		/// which this class satisfies Java.Lang.IAutoCloseable.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_decrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB == null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for decrypt: the Java input is copied into a managed array for the
		/// override, and its result is copied into a new Java array before returning.
		/// </summary>
		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Decrypt (data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decrypt", "([B)[B", "GetDecrypt_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (byte[] data)
		{
			const string __id = "decrypt.([B)[B";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The plaintext array returned here is a managed copy of the Java result, so later
				// changes to it do not reach the Java side.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		static Delegate cb_decryptedLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_IHandler ()
		{
			if (cb_decryptedLen_I == null)
				cb_decryptedLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_DecryptedLen_I);
			return cb_decryptedLen_I;
		}

		static int n_DecryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to a managed override of DecryptedLen; no array is involved, so there is
			// nothing to copy back.
			return __this.DecryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='decryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("decryptedLen", "(I)I", "GetDecryptedLen_IHandler")]
		public virtual unsafe int DecryptedLen (int dataLen)
		{
			const string __id = "decryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_decryptedOutLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptedOutLen_IHandler ()
		{
			if (cb_decryptedOutLen_I == null)
				cb_decryptedOutLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_DecryptedOutLen_I);
			return cb_decryptedOutLen_I;
		}

		static int n_DecryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DecryptedOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='decryptedOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("decryptedOutLen", "(I)I", "GetDecryptedOutLen_IHandler")]
		public virtual unsafe int DecryptedOutLen (int dataLen)
		{
			const string __id = "decryptedOutLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_encrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		/// <summary>
		/// Mirror of n_Decrypt_arrayB for encrypt: copy the Java input into a managed array, run
		/// the override, and return its result as a new Java array.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Encrypt (data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (byte[] data)
		{
			const string __id = "encrypt.([B)[B";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies back and deletes the local reference only when data was not null, since
				// JNIEnv.NewArray produced no Java array for a null input.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		static Delegate cb_encryptedLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_IHandler ()
		{
			if (cb_encryptedLen_I == null)
				cb_encryptedLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_EncryptedLen_I);
			return cb_encryptedLen_I;
		}

		static int n_EncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='encryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("encryptedLen", "(I)I", "GetEncryptedLen_IHandler")]
		public virtual unsafe int EncryptedLen (int dataLen)
		{
			const string __id = "encryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_encryptedOutLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptedOutLen_IHandler ()
		{
			if (cb_encryptedOutLen_I == null)
				cb_encryptedOutLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_EncryptedOutLen_I);
			return cb_encryptedOutLen_I;
		}

		static int n_EncryptedOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EncryptedOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='encryptedOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("encryptedOutLen", "(I)I", "GetEncryptedOutLen_IHandler")]
		public virtual unsafe int EncryptedOutLen (int dataLen)
		{
			const string __id = "encryptedOutLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_finish;
#pragma warning disable 0169
		static Delegate GetFinishHandler ()
		{
			if (cb_finish == null)
				cb_finish = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Finish);
			return cb_finish;
		}

		static IntPtr n_Finish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A byte[] result goes back to Java through JNIEnv.NewArray, which allocates a new
			// Java array holding the override's bytes.
			return JNIEnv.NewArray (__this.Finish ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='finish' and count(parameter)=0]"
		[Register ("finish", "()[B", "GetFinishHandler")]
		public virtual unsafe byte[] Finish ()
		{
			const string __id = "finish.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_finishAuthDecryption_arrayB;
#pragma warning disable 0169
		static Delegate GetFinishAuthDecryption_arrayBHandler ()
		{
			if (cb_finishAuthDecryption_arrayB == null)
				cb_finishAuthDecryption_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FinishAuthDecryption_arrayB);
			return cb_finishAuthDecryption_arrayB;
		}

		static IntPtr n_FinishAuthDecryption_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] tag = (byte[]) JNIEnv.GetArray (native_tag, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.FinishAuthDecryption (tag));
			if (tag != null)
				JNIEnv.CopyArray (tag, native_tag);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='finishAuthDecryption' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("finishAuthDecryption", "([B)[B", "GetFinishAuthDecryption_arrayBHandler")]
		public virtual unsafe byte[] FinishAuthDecryption (byte[] tag)
		{
			const string __id = "finishAuthDecryption.([B)[B";
			IntPtr native_tag = JNIEnv.NewArray (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// A null Java result arrives here as a null managed array and is returned without
				// a check.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (tag != null) {
					JNIEnv.CopyArray (native_tag, tag);
					JNIEnv.DeleteLocalRef (native_tag);
				}
				GC.KeepAlive (tag);
			}
		}

		static Delegate cb_finishAuthEncryption;
#pragma warning disable 0169
		static Delegate GetFinishAuthEncryptionHandler ()
		{
			if (cb_finishAuthEncryption == null)
				cb_finishAuthEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FinishAuthEncryption);
			return cb_finishAuthEncryption;
		}

		static IntPtr n_FinishAuthEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned result object goes back to Java as a new local reference, as in the
			// callbacks for algId and authEncrypt.
			return JNIEnv.ToLocalJniHandle (__this.FinishAuthEncryption ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='finishAuthEncryption' and count(parameter)=0]"
		[Register ("finishAuthEncryption", "()Lcom/galvivo/crypto/foundation/CipherAuthFinishAuthEncryptionResult;", "GetFinishAuthEncryptionHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.CipherAuthFinishAuthEncryptionResult FinishAuthEncryption ()
		{
			const string __id = "finishAuthEncryption.()Lcom/galvivo/crypto/foundation/CipherAuthFinishAuthEncryptionResult;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CipherAuthFinishAuthEncryptionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Aes256Gcm;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Aes256Gcm GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Aes256Gcm;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Uses StaticMethods rather than InstanceMethods because the call targets the
				// class itself, so no this reference is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_outLen_I;
#pragma warning disable 0169
		static Delegate GetOutLen_IHandler ()
		{
			if (cb_outLen_I == null)
				cb_outLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_OutLen_I);
			return cb_outLen_I;
		}

		static int n_OutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='outLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("outLen", "(I)I", "GetOutLen_IHandler")]
		public virtual unsafe int OutLen (int dataLen)
		{
			const string __id = "outLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_preciseEncryptedLen_I;
#pragma warning disable 0169
		static Delegate GetPreciseEncryptedLen_IHandler ()
		{
			if (cb_preciseEncryptedLen_I == null)
				cb_preciseEncryptedLen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PreciseEncryptedLen_I);
			return cb_preciseEncryptedLen_I;
		}

		static int n_PreciseEncryptedLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreciseEncryptedLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='preciseEncryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("preciseEncryptedLen", "(I)I", "GetPreciseEncryptedLen_IHandler")]
		public virtual unsafe int PreciseEncryptedLen (int dataLen)
		{
			const string __id = "preciseEncryptedLen.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo == null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProduceAlgInfo);
			return cb_produceAlgInfo;
		}

		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is wrapped as IAlgInfo without taking ownership of native_algInfo,
			// since that reference belongs to the Java caller.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer)!;
			__this.RestoreAlgInfo (algInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo? algInfo)
		{
			const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algInfo is sent as a null Java reference; any other value is cast to
				// Java.Lang.Object to reach its handle, so an IAlgInfo from a class that does not
				// derive from Java.Lang.Object throws InvalidCastException here before Java is
				// called.
				__args [0] = new JniArgumentValue (algInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Once the raw handle has been copied into __args, nothing else holds algInfo, so
				// this keeps it reachable and its Java reference alive until the Java call has
				// returned.
				GC.KeepAlive (algInfo);
			}
		}

		static Delegate cb_setAuthData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetAuthData_arrayBHandler ()
		{
			if (cb_setAuthData_arrayB == null)
				cb_setAuthData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthData_arrayB);
			return cb_setAuthData_arrayB;
		}

		static void n_SetAuthData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_authData)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] authData = (byte[]) JNIEnv.GetArray (native_authData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetAuthData (authData);
			if (authData != null)
				JNIEnv.CopyArray (authData, native_authData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='setAuthData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setAuthData", "([B)V", "GetSetAuthData_arrayBHandler")]
		public virtual unsafe void SetAuthData (byte[] authData)
		{
			const string __id = "setAuthData.([B)V";
			IntPtr native_authData = JNIEnv.NewArray (authData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_authData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (authData != null) {
					JNIEnv.CopyArray (native_authData, authData);
					JNIEnv.DeleteLocalRef (native_authData);
				}
				GC.KeepAlive (authData);
			}
		}

		static Delegate cb_setKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKey_arrayBHandler ()
		{
			if (cb_setKey_arrayB == null)
				cb_setKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKey_arrayB);
			return cb_setKey_arrayB;
		}

		static void n_SetKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] key = (byte[]) JNIEnv.GetArray (native_key, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the managed override of SetKey on a managed copy of the key, then writes that
			// copy back into the Java array.
			__this.SetKey (key);
			if (key != null)
				JNIEnv.CopyArray (key, native_key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='setKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setKey", "([B)V", "GetSetKey_arrayBHandler")]
		public virtual unsafe void SetKey (byte[] key)
		{
			const string __id = "setKey.([B)V";
			IntPtr native_key = JNIEnv.NewArray (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (key != null) {
					JNIEnv.CopyArray (native_key, key);
					JNIEnv.DeleteLocalRef (native_key);
				}
				GC.KeepAlive (key);
			}
		}

		static Delegate cb_setNonce_arrayB;
#pragma warning disable 0169
		static Delegate GetSetNonce_arrayBHandler ()
		{
			if (cb_setNonce_arrayB == null)
				cb_setNonce_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNonce_arrayB);
			return cb_setNonce_arrayB;
		}

		static void n_SetNonce_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_nonce)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] nonce = (byte[]) JNIEnv.GetArray (native_nonce, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetNonce (nonce);
			if (nonce != null)
				JNIEnv.CopyArray (nonce, native_nonce);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='setNonce' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setNonce", "([B)V", "GetSetNonce_arrayBHandler")]
		public virtual unsafe void SetNonce (byte[] nonce)
		{
			const string __id = "setNonce.([B)V";
			IntPtr native_nonce = JNIEnv.NewArray (nonce);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_nonce);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (nonce != null) {
					JNIEnv.CopyArray (native_nonce, nonce);
					JNIEnv.DeleteLocalRef (native_nonce);
				}
				GC.KeepAlive (nonce);
			}
		}

		static Delegate cb_startDecryption;
#pragma warning disable 0169
		static Delegate GetStartDecryptionHandler ()
		{
			if (cb_startDecryption == null)
				cb_startDecryption = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartDecryption);
			return cb_startDecryption;
		}

		static void n_StartDecryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDecryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='startDecryption' and count(parameter)=0]"
		[Register ("startDecryption", "()V", "GetStartDecryptionHandler")]
		public virtual unsafe void StartDecryption ()
		{
			const string __id = "startDecryption.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_startEncryption;
#pragma warning disable 0169
		static Delegate GetStartEncryptionHandler ()
		{
			if (cb_startEncryption == null)
				cb_startEncryption = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartEncryption);
			return cb_startEncryption;
		}

		static void n_StartEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartEncryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='startEncryption' and count(parameter)=0]"
		[Register ("startEncryption", "()V", "GetStartEncryptionHandler")]
		public virtual unsafe void StartEncryption ()
		{
			const string __id = "startEncryption.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_update_arrayB;
#pragma warning disable 0169
		static Delegate GetUpdate_arrayBHandler ()
		{
			if (cb_update_arrayB == null)
				cb_update_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_arrayB);
			return cb_update_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for update: the input chunk is copied into a managed array, and any
		/// in-place edit the override makes to it is copied back before the result array is
		/// returned.
		/// </summary>
		static IntPtr n_Update_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Aes256Gcm __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Aes256Gcm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Update (data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Aes256Gcm']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("update", "([B)[B", "GetUpdate_arrayBHandler")]
		public virtual unsafe byte[] Update (byte[] data)
		{
			const string __id = "update.([B)[B";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Static peer table shared by every member above; it binds the JNI class name to this
		/// managed type and looks up fields and methods by the __id keys, so a key that does not
		/// match a Java member fails at the first call that uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Aes256Gcm", typeof (Aes256Gcm));
	}
}
