/*
 * Exposes an RSA object that lives in Java to managed code, and lets Java call back into managed
 * overrides of it. Each managed member forwards through the shared _members table, which resolves
 * the Java method from a name-plus-JNI-signature key, packs the arguments into a stack array and
 * converts the Java result back. Each cb_ field, Get…Handler method and n_ method together run the
 * reverse path: they wrap the incoming JNI handles and call the virtual managed member. Keys and
 * hash identifiers cross as Java handles, byte arrays are copied across in both directions, and a
 * long value sits in the Java field cCtx.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']"
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/Rsa", DoNotGenerateAcw=true)]
	public class Rsa : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKeyAlg, global::Com.Galvivo.Crypto.Foundation.IKeyCipher, global::Com.Galvivo.Crypto.Foundation.IKeySigner, global::Java.Lang.IAutoCloseable
	{
		/// <summary>
		/// Maps the Java long field cCtx to a managed property. Nothing is cached on the managed
		/// side, so every get and every set crosses JNI to the Java object.
		/// </summary>
		[Register ("cCtx")]
		public long CCtx {
			get {
				// The key joins the field name and its JNI type code. J is a 64-bit long, which is
				// why the property is long. Renaming either half breaks the field lookup at run
				// time, not at compile time.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				// Writes straight into the Java object, so Java code that reads cCtx afterwards
				// sees the new value at once.
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// One lookup table for the bound Java class, shared by every instance and every member in
		/// this class. It holds the JNI class reference and resolves fields and methods from the
		/// string keys passed to it. The managed type argument ties the table to Rsa, so dispatch
		/// can tell this class apart from managed subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Rsa", typeof (Rsa));

		/// <summary>
		/// Raw JNI handle of the bound Java class, for internal code that needs the class rather
		/// than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so members resolved through the
		/// base use this Java class and not the base Java object class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type this
		/// binding stops at. The base compares them with the runtime type when it chooses between a
		/// virtual and a non-virtual Java call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Rsa itself is the managed threshold, so a managed subclass is recognised because its
		/// runtime type differs from this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from GetInstance. The transfer value says whether this wrapper takes over the passed
		/// reference or leaves it with the caller.
		/// </summary>
		protected Rsa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the no-argument Java constructor and binds this
		/// wrapper to it. The base call starts with no handle, so the steps below decide how the
		/// handle is obtained.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Rsa () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and the
			// runtime is now building its managed peer. Creating a second Java object here would
			// leave one wrapper claiming two objects.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() matters for subclasses. For a managed subclass, the Java class
			// that is instantiated is the one registered for that subclass, so Java can reach its
			// overrides. For Rsa itself, it is the bound Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the local reference returned above and turns it into this
			// wrapper's long-lived reference. Without this step the reference would lapse when the
			// current JNI frame ends.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the new object. It has to come after SetHandle, because
			// the constructor call is made through this instance's handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getCanExportPrivateKey. It stays null until
		/// the runtime first asks for the handler and is reused from then on.
		/// </summary>
		static Delegate cb_getCanExportPrivateKey;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on CanExportPrivateKey. The
		/// runtime finds it by that name when it registers a managed subclass that overrides the
		/// property, so no C# code calls it directly.
		/// </summary>
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			// JNINativeWrapper wraps the static n_ method so that an exception thrown in managed
			// code is caught by the wrapper instead of unwinding through the Java frames.
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPrivateKey);
			return cb_getCanExportPrivateKey;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass instance. jnienv is the calling thread's
		/// JNI environment, native__this is the Java object, and the bool goes back to Java as a
		/// JNI boolean.
		/// </summary>
		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle is only borrowed for the length of the call and
			// Java still owns it; GetObject finds the managed peer for that Java object.
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a subclass override supplies the answer.
			return __this.CanExportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object on every read. The value is not stored on the managed side, so two
		/// reads may differ if the Java state changes in between.
		/// </summary>
		public virtual unsafe bool CanExportPrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='getCanExportPrivateKey' and count(parameter)=0]"
			[Register ("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler")]
			get {
				// The argument pointer is null because the signature ()Z takes no parameters. Z is
				// the JNI code for boolean, which is why the boolean invoke variant is used.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCanExportPrivateKey.()Z", this, null);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as cb_getCanExportPrivateKey, here for getCanExportPublicKey.
		/// </summary>
		static Delegate cb_getCanExportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanExportPublicKey);
			return cb_getCanExportPublicKey;
		}

		/// <summary>
		/// Java-side entry for a managed override of CanExportPublicKey. The Java object is looked
		/// up without taking ownership, and the override's answer is returned unchanged.
		/// </summary>
		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPublicKey;
		}
#pragma warning restore 0169

		public virtual unsafe bool CanExportPublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='getCanExportPublicKey' and count(parameter)=0]"
			[Register ("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler")]
			get {
				// Each of the four capability flags is a separate Java call, so their answers need
				// not agree with one another.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCanExportPublicKey.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the getCanImportPrivateKey callback, built on first request like the
		/// others.
		/// </summary>
		static Delegate cb_getCanImportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPrivateKey);
			return cb_getCanImportPrivateKey;
		}

		/// <summary>
		/// Runs a managed override of CanImportPrivateKey when Java asks the subclass instance.
		/// </summary>
		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPrivateKey;
		}
#pragma warning restore 0169

		public virtual unsafe bool CanImportPrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='getCanImportPrivateKey' and count(parameter)=0]"
			[Register ("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCanImportPrivateKey.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the getCanImportPublicKey callback.
		/// </summary>
		static Delegate cb_getCanImportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCanImportPublicKey);
			return cb_getCanImportPublicKey;
		}

		/// <summary>
		/// Runs a managed override of CanImportPublicKey when Java asks the subclass instance.
		/// </summary>
		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPublicKey;
		}
#pragma warning restore 0169

		public virtual unsafe bool CanImportPublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='getCanImportPublicKey' and count(parameter)=0]"
			[Register ("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCanImportPublicKey.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the canDecrypt callback. Its Func type lists, in the order Java
		/// passes them, the JNI environment, this, the key handle and the int length, followed by
		/// the bool result.
		/// </summary>
		static Delegate cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// The key arrives as a borrowed handle and dataLen as a plain int. Both go to the override
		/// without any conversion beyond wrapping the key.
		/// </summary>
		static bool n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key is wrapped as the interface type, so any Java object that implements the
			// private key interface can be passed in.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanDecrypt (privateKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='canDecrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			// The try/finally exists only for GC.KeepAlive. There is no Java array to release
			// here, because the arguments are a handle and an int.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key is sent as a zero handle, which Java receives as null. A non-null key
				// must derive from Java.Lang.Object, because the explicit cast throws
				// InvalidCastException for any other implementation before the call is made.
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// dataLen is passed as a JNI int without any range check in this method. For
				// example, 256 arrives in Java as 256.
				__args [1] = new JniArgumentValue (dataLen);
				// The key string must match the Register signature exactly. It reads as one
				// private key object, one int (I) and a boolean result (Z). A mismatch fails the
				// method lookup at run time.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canDecrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", this, __args);
			} finally {
				// Keeps the managed key wrapper reachable until the Java call has returned, so its
				// finalizer cannot release the Java reference while Java is still using it.
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the canEncrypt callback, shaped like the canDecrypt one but with a
		/// public key handle.
		/// </summary>
		static Delegate cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Mirror of the canDecrypt callback for the public key side.
		/// </summary>
		static bool n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanEncrypt (publicKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='canEncrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Applies the same null-to-zero mapping and the same cast requirement as
				// CanDecrypt, here to the public key.
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEncrypt.(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the canSign callback. Its Func type has one handle fewer than the
		/// length-taking checks.
		/// </summary>
		static Delegate cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Two-value callback with no length: only the key to be checked arrives.
		/// </summary>
		static bool n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanSign (privateKey);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='canSign' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The argument array has one slot because the signature lists one parameter. The
				// slot count and order must follow the signature.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canSign.(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the canVerify callback.
		/// </summary>
		static Delegate cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Public key counterpart of the canSign callback.
		/// </summary>
		static bool n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanVerify (publicKey);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='canVerify' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				// As with CanSign, no length is sent, so the answer can depend only on the key and
				// the Java object's state.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canVerify.(Lcom/galvivo/crypto/foundation/PublicKey;)Z", this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the close callback. It is an Action because close returns nothing.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets Java's close(), for example from a try-with-resources block, reach a managed
		/// override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Forwards to the Java close(). This does not dispose the managed wrapper, so the
			// wrapper's own reference is released separately through Dispose or finalization.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the decrypt callback. Both the byte array and the result travel as
		/// raw handles (IntPtr).
		/// </summary>
		static Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Callback used when Java calls decrypt on a managed subclass. The Java byte array is
		/// copied into a managed array, the override runs, and its result is copied into a new Java
		/// array.
		/// </summary>
		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the bytes, so the managed array is a separate buffer and not a view
			// of the Java array.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray allocates a Java byte[] as long as the managed result, so a 256-byte result
			// becomes a 256-byte Java array. It is returned to Java as a local reference.
			IntPtr __ret = JNIEnv.NewArray (__this.Decrypt (privateKey, data));
			// Copies the buffer back so that any change the override made to data reaches the
			// array the Java caller still holds.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='byte[]']]"
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] data)
		{
			// Copies data into a new Java byte array, held as a local reference, before the call.
			// A 4-byte input gives a 4-byte Java array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The array is passed by handle, so Java works on this copy and not on the managed
				// buffer.
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", this, __args);
				// With TransferLocalRef, GetArray copies the Java result into a new managed byte[]
				// and releases the local reference. The caller gets a plain managed array that no
				// longer depends on Java.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and release both happen only for a non-null data, and they run whether
				// the call returned or threw. Any change Java made to its copy is written into the
				// caller's array.
				if (data != null) {
					// The order matters: this copy reads native_data, so it has to come before the
					// reference is deleted on the next line.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the key and the input buffer reachable until after the copy-back has
				// finished.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for the decryptedLen callback. It returns an int.
		/// </summary>
		static Delegate cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Callback for a managed decryptedLen override. The int it returns goes straight back to
		/// Java.
		/// </summary>
		static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DecryptedLen (privateKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='decryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("decryptedLen.(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the encrypt callback.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Public key counterpart of the decrypt callback, with the same sequence: copy in, call,
		/// copy out.
		/// </summary>
		static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Converts the override's ciphertext into a new Java array before writing back the
			// caller's input.
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (publicKey, data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='byte[]']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, byte[] data)
		{
			// Buffer handling matches Decrypt: a Java copy of data is made first, and the caller's
			// array is refreshed from it afterwards.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", this, __args);
				// The ciphertext comes back as a new managed array. Its length is whatever the
				// Java method returned and is independent of data.Length.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs on success and on exception alike, so for a non-null data the local
				// reference created above is freed on both paths.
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
		static Delegate cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Callback for a managed encryptedLen override. The key is borrowed and the int result is
		/// returned unchanged.
		/// </summary>
		static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.EncryptedLen (publicKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='encryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("encryptedLen.(Lcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the exportPrivateKey callback.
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
		/// Callback for a managed exportPrivateKey override.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the override's RawPrivateKey
			// result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExportPrivateKey (privateKey));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='exportPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The return part of the signature names the raw private key class, so the lookup
				// only matches a Java method that declares that return type.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", this, __args);
				// GetObject wraps the returned reference and takes over the local reference. The
				// result is a managed peer of the Java raw key object.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the exportPublicKey callback.
		/// </summary>
		static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Public key counterpart of the exportPrivateKey callback.
		/// </summary>
		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExportPublicKey (publicKey));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='exportPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", this, __args);
				// Wraps the returned raw public key and takes over its local reference, like the
				// private key export.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Delegate cache for the generateEphemeralKey callback.
		/// </summary>
		static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// The incoming key arrives as the general key interface, not as a public or private key
		/// type, and is passed on in that form.
		/// </summary>
		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateEphemeralKey (key));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='generateEphemeralKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				// Takes a general key and returns a private key, as the signature states: a Key
				// argument and a PrivateKey result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateEphemeralKey.(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// The result is wrapped through the private key interface, so the caller sees only
				// the IPrivateKey members of whatever object Java returned.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Delegate cache for the generateKey callback.
		/// </summary>
		static Delegate cb_generateKey_I;
#pragma warning disable 0169
		static Delegate GetGenerateKey_IHandler ()
		{
			if (cb_generateKey_I == null)
				cb_generateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GenerateKey_I);
			return cb_generateKey_I;
		}

		/// <summary>
		/// bitlen is a primitive int, so the Rsa object is the only value that needs wrapping.
		/// </summary>
		static IntPtr n_GenerateKey_I (IntPtr jnienv, IntPtr native__this, int bitlen)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateKey (bitlen));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='generateKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("generateKey", "(I)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateKey_IHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateKey (int bitlen)
		{
			// No try/finally is needed, because bitlen is a value type and there is no managed
			// object to keep alive or array to release. For example, GenerateKey(2048) sends the
			// int 2048 unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bitlen);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateKey.(I)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
			// The new key is handed back as IPrivateKey, and the wrapper takes over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Rsa;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Rsa GetInstance (long cCtx)
		{
			// Static call with no this argument. The long goes to Java unchanged as JNI type J.
			// There is no handler for this method, because a managed subclass cannot override a
			// static Java method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(J)Lcom/galvivo/crypto/foundation/Rsa;", __args);
			// If a managed peer is already registered for the returned Java object, GetObject
			// returns that peer; otherwise it builds one through the protected (IntPtr,
			// JniHandleOwnership) constructor.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the importPrivateKey callback.
		/// </summary>
		static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Inverse of the export callback: a raw key from Java goes to the override, and the
		/// IPrivateKey it produces is returned to Java as a local reference.
		/// </summary>
		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (rawKey));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='importPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rawKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("importPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// The imported key comes back through the private key interface, and the wrapper
				// takes ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Delegate cache for the importPublicKey callback.
		/// </summary>
		static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Public key counterpart of the importPrivateKey callback.
		/// </summary>
		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (rawKey));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='importPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rawKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("importPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
				// The imported public key is wrapped as IPublicKey, and the wrapper takes
				// ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Delegate cache for the setRandom callback. It is an Action because setRandom returns
		/// nothing.
		/// </summary>
		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Lets Java hand a random source to a managed override of SetRandom.
		/// </summary>
		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='setRandom' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The random source is sent as its Java handle, and as a Java null when random is
				// null. KeepAlive below covers only the length of this call.
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRandom.(Lcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		/// <summary>
		/// Delegate cache for the setupDefaults callback.
		/// </summary>
		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupDefaults);
			return cb_setupDefaults;
		}

		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and runs a managed override of SetupDefaults. There are no
			// arguments and no result to convert.
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			// Forwards with no arguments and no result, so any effect lands in the Java object's
			// own state.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupDefaults.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the signHash callback. Its Func type carries three handles in: key,
		/// hash identifier and digest.
		/// </summary>
		static Delegate cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
#pragma warning disable 0169
		static Delegate GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Of the three incoming values, only the digest is copied into managed memory; the key and
		/// the hash identifier are wrapped by handle.
		/// </summary>
		static IntPtr n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_hashId, IntPtr native_digest)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's signature array is copied into a new Java array before the digest is
			// written back.
			IntPtr __ret = JNIEnv.NewArray (__this.SignHash (privateKey, hashId, digest));
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='signHash' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]']]"
		[Register ("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest)
		{
			// Copies the digest into a Java array, so a 32-byte digest becomes a 32-byte Java
			// array.
			IntPtr native_digest = JNIEnv.NewArray (digest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// hashId is sent by handle and as a zero handle when it is null, following the
				// same rule as the key.
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signHash.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", this, __args);
				// The signature is copied into a new managed array. Its length comes from Java,
				// not from the length of the digest.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// As in Decrypt, the digest is written back and its local reference deleted only
				// when a digest was supplied.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				// All three managed arguments stay reachable until the finally block ends.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
			}
		}

		/// <summary>
		/// Delegate cache for the signatureLen callback.
		/// </summary>
		static Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Callback for a managed signatureLen override. Only the key is passed in, and the int
		/// result goes back unchanged.
		/// </summary>
		static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SignatureLen (privateKey);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='signatureLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The reported length depends only on the key and the Java object, since no data
				// length is sent.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("signatureLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I", this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate cache for the verifyHash callback. It is the widest one here: four handles in
		/// and a bool out.
		/// </summary>
		static Delegate cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Both arrays are copied in, the override decides, and both arrays are copied back before
		/// the bool returns to Java.
		/// </summary>
		static bool n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_hashId, IntPtr native_digest, IntPtr native_signature)
		{
			global::Com.Galvivo.Crypto.Foundation.Rsa __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Rsa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] signature = (byte[]) JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.VerifyHash (publicKey, hashId, digest, signature);
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			if (signature != null)
				JNIEnv.CopyArray (signature, native_signature);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Rsa']/method[@name='verifyHash' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest, byte[] signature)
		{
			// Two local references are created, one for each array. Each is released in the
			// finally block under its own null check.
			IntPtr native_digest = JNIEnv.NewArray (digest);
			IntPtr native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				__args [3] = new JniArgumentValue (native_signature);
				// The boolean result is Java's verdict, and this method adds no checks of its own.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verifyHash.(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", this, __args);
			} finally {
				// Each array is handled independently, so a null signature with a non-null digest
				// still has its digest copied back and freed.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				// Keeps the key, the hash identifier and both buffers reachable until the
				// copy-backs have completed.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
				GC.KeepAlive (signature);
			}
		}

	}
}
