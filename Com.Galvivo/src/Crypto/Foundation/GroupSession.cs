/*
 * Exposes a Java group-session class to C# through JNI. Managed code calls the public members,
 * which look up the Java method by name and JNI signature in the shared _members table, marshal
 * the arguments (object handles or copied byte arrays) and turn results back into managed wrappers
 * or arrays. Java code reaches managed code the other way. Each Register attribute names a handler
 * getter, whose cached delegate points at an n_ callback that finds the managed peer and forwards
 * to the virtual member, so a managed subclass override runs when Java calls it. Instances come
 * from the public constructor, from the static GetInstance, or from the protected constructor that
 * wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/GroupSession", DoNotGenerateAcw=true)]
	public class GroupSession : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Each cb_ field caches the marshalling delegate for one Java method once its handler
		/// getter first asks for it. Later lookups reuse the same delegate instead of wrapping the
		/// n_ callback again.
		/// </summary>
		static Delegate cb_getCurrentEpoch;
		static Delegate cb_getMaxEpochsCount;
		static Delegate cb_getMaxPlainTextLen;
		static Delegate cb_getSaltSize;
		static Delegate cb_getSenderIdLen;
		static Delegate cb_addEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_;
		static Delegate cb_close;
		static Delegate cb_createGroupTicket;
		static Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate cb_decryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_;
		static Delegate cb_encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate cb_getSessionId;
		static Delegate cb_setRng_Lcom_galvivo_crypto_foundation_Random_;
		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on CurrentEpoch. It builds the delegate
		/// on the first request only, and every later call returns the cached one.
		/// </summary>
		static Delegate GetGetCurrentEpochHandler ()
		{
			if (cb_getCurrentEpoch == null)
				cb_getCurrentEpoch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentEpoch);
			return cb_getCurrentEpoch;
		}

		/// <summary>
		/// Java calls this when it invokes getCurrentEpoch on an object with a managed peer. It
		/// resolves that peer and reads the virtual CurrentEpoch, so an override in a managed
		/// subclass supplies the value.
		/// </summary>
		static long n_GetCurrentEpoch (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer means the lookup only borrows the JNI reference that Java passed in.
			// The wrapper does not take ownership of it or delete it.
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentEpoch;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetMaxEpochsCountHandler ()
		{
			if (cb_getMaxEpochsCount == null)
				cb_getMaxEpochsCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxEpochsCount);
			return cb_getMaxEpochsCount;
		}

		/// <summary>
		/// Same pattern as n_GetCurrentEpoch, but it returns the 32-bit MaxEpochsCount value.
		/// </summary>
		static int n_GetMaxEpochsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxEpochsCount;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetMaxPlainTextLenHandler ()
		{
			if (cb_getMaxPlainTextLen == null)
				cb_getMaxPlainTextLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxPlainTextLen);
			return cb_getMaxPlainTextLen;
		}

		/// <summary>
		/// Java reaches MaxPlainTextLen through this callback, and an override of the property in a
		/// managed subclass takes effect.
		/// </summary>
		static int n_GetMaxPlainTextLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxPlainTextLen;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSaltSizeHandler ()
		{
			if (cb_getSaltSize == null)
				cb_getSaltSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSaltSize);
			return cb_getSaltSize;
		}

		/// <summary>
		/// Forwards Java's getSaltSize call to the managed SaltSize property of the resolved peer.
		/// </summary>
		static int n_GetSaltSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SaltSize;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSenderIdLenHandler ()
		{
			if (cb_getSenderIdLen == null)
				cb_getSenderIdLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSenderIdLen);
			return cb_getSenderIdLen;
		}

		/// <summary>
		/// Forwards Java's getSenderIdLen call to the managed SenderIdLen property of the resolved
		/// peer.
		/// </summary>
		static int n_GetSenderIdLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SenderIdLen;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Handler ()
		{
			if (cb_addEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ == null)
				cb_addEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_);
			return cb_addEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_;
		}

		/// <summary>
		/// Resolves both the session peer and the message wrapper from their JNI references, then
		/// calls the virtual AddEpoch. A null message reference from Java arrives as a null
		/// wrapper.
		/// </summary>
		static void n_AddEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.AddEpoch (message);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets a Java-side close, for example from try-with-resources through AutoCloseable, reach
		/// an overridden managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetCreateGroupTicketHandler ()
		{
			if (cb_createGroupTicket == null)
				cb_createGroupTicket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateGroupTicket);
			return cb_createGroupTicket;
		}

		/// <summary>
		/// The returned ticket becomes a new local reference for Java. ToLocalJniHandle yields
		/// IntPtr.Zero when the managed result is null, which Java sees as null.
		/// </summary>
		static IntPtr n_CreateGroupTicket (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateGroupTicket ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// The managed byte[] from Decrypt is copied into a new Java array, and the handle of that
		/// array goes back to Java. The caller receives a copy, not shared memory.
		/// </summary>
		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			// The key arrives as an interface type, so the lookup resolves the Java object to the
			// IPublicKey wrapper that implements it.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Decrypt (message, publicKey));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetDecryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Handler ()
		{
			if (cb_decryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ == null)
				cb_decryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_DecryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_);
			return cb_decryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_;
		}

		/// <summary>
		/// Forwards decryptLen to the managed DecryptLen and returns its int unchanged.
		/// </summary>
		static int n_DecryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			return __this.DecryptLen (message);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Bridges Java's encrypt call into the managed Encrypt. The Java byte array is first
		/// copied into a managed array.
		/// </summary>
		static IntPtr n_Encrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_plainText, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] plainText = (byte[]) JNIEnv.GetArray (native_plainText, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a local reference before the copy-back below. The
			// returned value therefore does not depend on the copy-back step.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Encrypt (plainText, privateKey));
			// Writes the managed array back into the Java array, so changes an override made to
			// plainText reach the Java caller. A null Java array skips this step.
			if (plainText != null)
				JNIEnv.CopyArray (plainText, native_plainText);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSessionIdHandler ()
		{
			if (cb_getSessionId == null)
				cb_getSessionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSessionId);
			return cb_getSessionId;
		}

		/// <summary>
		/// GetSessionId returns a managed array, and NewArray copies it into a fresh Java byte
		/// array for the caller.
		/// </summary>
		static IntPtr n_GetSessionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSessionId ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetRng_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRng_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRng_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRng_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRng_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetRng_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rng)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The random source is resolved to its IRandom interface wrapper before the virtual
			// SetRng is called.
			global::Com.Galvivo.Crypto.Foundation.IRandom rng = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_rng, JniHandleOwnership.DoNotTransfer);
			__this.SetRng (rng);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Forwards Java's setupDefaults call to the managed SetupDefaults of the resolved peer.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSession __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/field[@name='cCtx']"
		[Register ("cCtx")]
		public  long CCtx {
			get {
				// The key joins the field name and its JNI type code, where J is a Java long.
				// _members uses it to find and cache the field ID.
				const string __id = "cCtx.J";
				try {
					// Reads the Java instance field directly rather than calling a getter, so no
					// managed override can change what this returns.
					return _members.InstanceFields.GetInt64Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "cCtx.J";
				try {
					// Writes the 64-bit value straight into the Java object's cCtx field.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type. Every method and field lookup in this
		/// class goes through it, and it caches the resolved IDs under their name.signature keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/GroupSession", typeof (GroupSession));

		/// <summary>
		/// Gives other code in the assembly the raw JNI handle of the Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares ThresholdClass with ThresholdType to decide how calls on a managed
		/// subclass are dispatched. Both come from _members, so they describe this bound class.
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
		/// Used when a Java object already exists and needs a managed wrapper. The transfer
		/// argument says whether the wrapper takes ownership of the given reference.
		/// </summary>
		protected GroupSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/constructor[@name='GroupSession' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GroupSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object was created first and this managed peer
			// is being attached to it. Creating a second Java object would then be wrong, so the
			// constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass create its own Java counterpart class
			// rather than the bound base class.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor,
			// because that call needs this to refer to the new object. TransferLocalRef makes this
			// wrapper own the local reference.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getCurrentEpoch' and count(parameter)=0]"
		public virtual unsafe long CurrentEpoch {
			[Register ("getCurrentEpoch", "()J", "GetGetCurrentEpochHandler")]
			get {
				const string __id = "getCurrentEpoch.()J";

				try {
					// The J in the signature means the Java method returns a long, hence the Int64
					// invoke. The virtual invoke reaches the Java implementation, so a managed
					// override calling base does not loop back through n_GetCurrentEpoch.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getMaxEpochsCount' and count(parameter)=0]"
		public virtual unsafe int MaxEpochsCount {
			[Register ("getMaxEpochsCount", "()I", "GetGetMaxEpochsCountHandler")]
			get {
				const string __id = "getMaxEpochsCount.()I";

				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getMaxPlainTextLen' and count(parameter)=0]"
		public virtual unsafe int MaxPlainTextLen {
			[Register ("getMaxPlainTextLen", "()I", "GetGetMaxPlainTextLenHandler")]
			get {
				const string __id = "getMaxPlainTextLen.()I";

				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getSaltSize' and count(parameter)=0]"
		public virtual unsafe int SaltSize {
			[Register ("getSaltSize", "()I", "GetGetSaltSizeHandler")]
			get {
				const string __id = "getSaltSize.()I";

				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getSenderIdLen' and count(parameter)=0]"
		public virtual unsafe int SenderIdLen {
			[Register ("getSenderIdLen", "()I", "GetGetSenderIdLenHandler")]
			get {
				const string __id = "getSenderIdLen.()I";

				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='addEpoch' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.GroupSessionMessage']]"
		[Register ("addEpoch", "(Lcom/galvivo/crypto/foundation/GroupSessionMessage;)V", "GetAddEpoch_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Handler")]
		public virtual unsafe void AddEpoch (global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message)
		{
			const string __id = "addEpoch.(Lcom/galvivo/crypto/foundation/GroupSessionMessage;)V";
			try {
				// A one-slot argument buffer on the stack holds the JNI value for the single
				// parameter, and it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message becomes IntPtr.Zero, which Java receives as null. Any check for
				// null is left to the Java method.
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : message.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the message wrapper reachable until the Java call has returned. Otherwise
				// it could be collected and its handle released while Java still uses it.
				GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Releasing the session is done only by the Java close method, which this passes
				// on to without taking arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='createGroupTicket' and count(parameter)=0]"
		[Register ("createGroupTicket", "()Lcom/galvivo/crypto/foundation/GroupSessionTicket;", "GetCreateGroupTicketHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket CreateGroupTicket ()
		{
			const string __id = "createGroupTicket.()Lcom/galvivo/crypto/foundation/GroupSessionTicket;";
			try {
				// The object comes back as a local reference to the Java ticket.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the returned wrapper, which then
				// owns it. A null Java result gives a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.GroupSessionMessage'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/GroupSessionMessage;Lcom/galvivo/crypto/foundation/PublicKey;)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message, global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			const string __id = "decrypt.(Lcom/galvivo/crypto/foundation/GroupSessionMessage;Lcom/galvivo/crypto/foundation/PublicKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : message.Handle);
				// The interface is cast to Java.Lang.Object to reach its Handle. An IPublicKey
				// implementation that does not derive from Java.Lang.Object would make this cast
				// throw InvalidCastException.
				__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java byte[] into a new managed array and releases the local
				// reference. Later changes to the managed copy do not touch Java memory.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both argument wrappers are kept reachable to the end of the call, so their
				// handles stay valid while Java runs.
				GC.KeepAlive (message);
				GC.KeepAlive (publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='decryptLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.GroupSessionMessage']]"
		[Register ("decryptLen", "(Lcom/galvivo/crypto/foundation/GroupSessionMessage;)I", "GetDecryptLen_Lcom_galvivo_crypto_foundation_GroupSessionMessage_Handler")]
		public virtual unsafe int DecryptLen (global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage message)
		{
			const string __id = "decryptLen.(Lcom/galvivo/crypto/foundation/GroupSessionMessage;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : message.Handle);
				// Returns the int that the Java decryptLen computes for the message. It is
				// returned without any check.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("encrypt", "([BLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "GetEncrypt_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage Encrypt (byte[] plainText, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "encrypt.([BLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
			// Copies the managed plaintext into a new Java array before the call. Java sees a
			// snapshot of plainText as it was at this moment.
			IntPtr native_plainText = JNIEnv.NewArray (plainText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_plainText);
				// The private key goes to Java the same way as the public key in Decrypt, through
				// a cast to Java.Lang.Object. A null key becomes a Java null.
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The resulting message wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the release run only when an array was created. A null
				// plainText gives no Java array, so there is nothing to copy or delete.
				if (plainText != null) {
					// Copies the Java array back over plainText, so anything the Java encrypt
					// wrote into its input shows up in the caller's array.
					JNIEnv.CopyArray (native_plainText, plainText);
					// Deletes the temporary local reference. Without this, repeated calls would
					// pile up local references until the frame ends.
					JNIEnv.DeleteLocalRef (native_plainText);
				}
				GC.KeepAlive (plainText);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/GroupSession;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.GroupSession GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/GroupSession;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed by value as the only argument of the static Java getInstance.
				__args [0] = new JniArgumentValue (cCtx);
				// This call goes through StaticMethods, so it needs no instance and no managed
				// override can intercept it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java session and takes ownership of its local reference. If
				// an object with this handle already has a managed peer, the lookup can return
				// that existing peer.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='getSessionId' and count(parameter)=0]"
		[Register ("getSessionId", "()[B", "GetGetSessionIdHandler")]
		public virtual unsafe byte[] GetSessionId ()
		{
			const string __id = "getSessionId.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each call yields a new managed copy of the Java byte array, so changing it does
				// not alter the session's identifier.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='setRng' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRng", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRng_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRng (global::Com.Galvivo.Crypto.Foundation.IRandom rng)
		{
			const string __id = "setRng.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rng is passed to Java as null. Any casting rules are the same as for the
				// key parameters.
				__args [0] = new JniArgumentValue ((rng == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rng).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (rng);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSession']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				// Calls the Java setupDefaults with no arguments. Like the other virtual members,
				// a managed subclass can override it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
