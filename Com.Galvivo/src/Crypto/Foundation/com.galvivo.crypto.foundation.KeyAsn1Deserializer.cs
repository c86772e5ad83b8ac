/*
 * Wraps a Java deserializer that turns encoded byte arrays into RawPrivateKey and RawPublicKey
 * objects. It also has variants that take no arguments and work from state already held by the
 * Java object. Callers can configure it through SetAsn1Reader or SetupDefaults, read or write the
 * Java long field cCtx, get an instance for a long value through GetInstance, and release it
 * through Close. The byte-array methods copy the managed array into a new Java array, call Java,
 * copy the contents back and free the local reference. Each instance method also has a cached
 * delegate and a static n_ callback, so Java can call a managed subclass that overrides it, with
 * the same array round trip in reverse. The wrapper keeps no state besides the Java handle, so
 * calls reach the Java object in the order they are made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyAsn1Deserializer", DoNotGenerateAcw=true)]
	public class KeyAsn1Deserializer : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKeyDeserializer, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java field on every access with nothing cached, so a value changed on the
			// Java side shows up on the next read.
			get {
				// Key for the field cCtx. J is the JNI type code for long.
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cCtx.J";
				// Writes directly into the Java object's field. The wrapper keeps no copy of the
				// value.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Lookup table shared by the field accessors, instance methods and the static GetInstance,
		/// keyed by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyAsn1Deserializer", typeof (KeyAsn1Deserializer));

		/// <summary>
		/// Raw JNI handle of the Java class, hiding the base type's class_ref.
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
		/// Wraps an existing Java reference, for example the object that GetInstance returns.
		/// </summary>
		protected KeyAsn1Deserializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/constructor[@name='KeyAsn1Deserializer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyAsn1Deserializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java peer is already attached, so that no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass be created through its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the local reference and registers this wrapper before the finish
			// step.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the close callback, created on first request and reused after that.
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
		/// Called when Java invokes close on a managed subclass. It forwards to Close, which the
		/// subclass may override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Calls the Java close method. Disposing this wrapper instead releases only its JNI
			// reference and never reaches Java close.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the deserializePrivateKey callback. The _arrayB suffix marks its byte[]
		/// parameter.
		/// </summary>
		static Delegate cb_deserializePrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDeserializePrivateKey_arrayBHandler ()
		{
			if (cb_deserializePrivateKey_arrayB == null)
				cb_deserializePrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeserializePrivateKey_arrayB);
			return cb_deserializePrivateKey_arrayB;
		}

		/// <summary>
		/// Entry point when Java calls deserializePrivateKey on a managed subclass. The input array
		/// is borrowed and copied into a managed byte[] before the override runs.
		/// </summary>
		static IntPtr n_DeserializePrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKeyData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] privateKeyData = (byte[]) JNIEnv.GetArray (native_privateKeyData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result becomes a new local reference before the input is copied back, so Java
			// receives both the key and any change the override made to the input bytes.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeserializePrivateKey (privateKeyData));
			if (privateKeyData != null)
				JNIEnv.CopyArray (privateKeyData, native_privateKeyData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='deserializePrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializePrivateKey", "([B)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetDeserializePrivateKey_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey DeserializePrivateKey (byte[] privateKeyData)
		{
			const string __id = "deserializePrivateKey.([B)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			// Copies the encoded key into a new Java array. For example, a 48-byte input becomes a
			// 48-element Java byte[].
			IntPtr native_privateKeyData = JNIEnv.NewArray (privateKeyData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKeyData);
				// Dispatches virtually for this exact type and non-virtually for subclasses, so an
				// override calling base reaches Java rather than itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference and wraps it as a RawPrivateKey.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when Java throws. It copies any change back into the caller's array
				// and deletes the local reference, and it skips both steps for null input.
				if (privateKeyData != null) {
					JNIEnv.CopyArray (native_privateKeyData, privateKeyData);
					JNIEnv.DeleteLocalRef (native_privateKeyData);
				}
				// Keeps the input array reachable until the call and the copy-back are done.
				GC.KeepAlive (privateKeyData);
			}
		}

		static Delegate cb_deserializePrivateKeyInplace;
#pragma warning disable 0169
		static Delegate GetDeserializePrivateKeyInplaceHandler ()
		{
			if (cb_deserializePrivateKeyInplace == null)
				cb_deserializePrivateKeyInplace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DeserializePrivateKeyInplace);
			return cb_deserializePrivateKeyInplace;
		}

		static IntPtr n_DeserializePrivateKeyInplace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.DeserializePrivateKeyInplace ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='deserializePrivateKeyInplace' and count(parameter)=0]"
		[Register ("deserializePrivateKeyInplace", "()Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetDeserializePrivateKeyInplaceHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey DeserializePrivateKeyInplace ()
		{
			const string __id = "deserializePrivateKeyInplace.()Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			// No arguments are passed, so the result depends only on the current state of the Java
			// object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_deserializePublicKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDeserializePublicKey_arrayBHandler ()
		{
			if (cb_deserializePublicKey_arrayB == null)
				cb_deserializePublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeserializePublicKey_arrayB);
			return cb_deserializePublicKey_arrayB;
		}

		/// <summary>
		/// Mirrors n_DeserializePrivateKey_arrayB for public keys: the array is borrowed and
		/// copied, the override runs, and the contents are copied back.
		/// </summary>
		static IntPtr n_DeserializePublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] publicKeyData = (byte[]) JNIEnv.GetArray (native_publicKeyData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeserializePublicKey (publicKeyData));
			if (publicKeyData != null)
				JNIEnv.CopyArray (publicKeyData, native_publicKeyData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='deserializePublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializePublicKey", "([B)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetDeserializePublicKey_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey DeserializePublicKey (byte[] publicKeyData)
		{
			const string __id = "deserializePublicKey.([B)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			// Copies the encoded public key into a new Java array for the call.
			IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKeyData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies back and deletes the local reference even on failure, and skips both
				// steps when the input is null.
				if (publicKeyData != null) {
					JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
					JNIEnv.DeleteLocalRef (native_publicKeyData);
				}
				GC.KeepAlive (publicKeyData);
			}
		}

		static Delegate cb_deserializePublicKeyInplace;
#pragma warning disable 0169
		static Delegate GetDeserializePublicKeyInplaceHandler ()
		{
			if (cb_deserializePublicKeyInplace == null)
				cb_deserializePublicKeyInplace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DeserializePublicKeyInplace);
			return cb_deserializePublicKeyInplace;
		}

		static IntPtr n_DeserializePublicKeyInplace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeserializePublicKeyInplace ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='deserializePublicKeyInplace' and count(parameter)=0]"
		[Register ("deserializePublicKeyInplace", "()Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetDeserializePublicKeyInplaceHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey DeserializePublicKeyInplace ()
		{
			const string __id = "deserializePublicKeyInplace.()Lcom/galvivo/crypto/foundation/RawPublicKey;";
			// Takes no input from the caller and wraps the returned reference as a RawPublicKey,
			// taking ownership of it.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyAsn1Deserializer;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer GetInstance (long cCtx)
		{
			// Static lookup that takes a long. The value reaches Java unchanged as a JNI long.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyAsn1Deserializer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of the returned local reference and wraps it as a
			// KeyAsn1Deserializer.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the setAsn1Reader callback. Its name encodes the Java type of the
		/// parameter.
		/// </summary>
		static Delegate cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_;
#pragma warning disable 0169
		static Delegate GetSetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_Handler ()
		{
			if (cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ == null)
				cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_);
			return cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_;
		}

		static void n_SetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_asn1Reader)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the reader reference Java passed without taking ownership, so the Java caller
			// still owns it.
			var asn1Reader = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (native_asn1Reader, JniHandleOwnership.DoNotTransfer);
			__this.SetAsn1Reader (asn1Reader);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='setAsn1Reader' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Asn1Reader']]"
		[Register ("setAsn1Reader", "(Lcom/galvivo/crypto/foundation/Asn1Reader;)V", "GetSetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_Handler")]
		public virtual unsafe void SetAsn1Reader (global::Com.Galvivo.Crypto.Foundation.IAsn1Reader asn1Reader)
		{
			const string __id = "setAsn1Reader.(Lcom/galvivo/crypto/foundation/Asn1Reader;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null reader becomes a null Java reference. A non-null reader must derive from
				// Java.Lang.Object, otherwise the cast throws before Java is reached.
				__args [0] = new JniArgumentValue ((asn1Reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) asn1Reader).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the reader reachable until the Java call returns.
				GC.KeepAlive (asn1Reader);
			}
		}

		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Called when Java invokes setupDefaults on a managed subclass. It forwards to
		/// SetupDefaults, which the subclass may override.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyAsn1Deserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAsn1Deserializer']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			// Takes no arguments and returns nothing, so any effect is on the Java object's own
			// state.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
