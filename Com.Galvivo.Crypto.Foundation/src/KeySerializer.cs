using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeySerializer", DoNotGenerateAcw=true)]
	#if DESIGNER
	[global::System.ComponentModel.Browsable (false)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	#endif
	internal class IKeySerializerInvoker : global::Java.Lang.Object, IKeySerializer {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeySerializer", typeof (IKeySerializerInvoker));

		IntPtr class_ref;

		public static new IKeySerializer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKeySerializer> (handle, transfer);
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galvivo.crypto.foundation.KeySerializer'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeySerializerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializePrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		static Delegate? cb_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		static Delegate GetSerializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SerializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_SerializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeySerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.SerializePrivateKey (p0));
		}

		IntPtr id_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		public unsafe byte[]? SerializePrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0)
		{
			if (id_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
				id_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "serializePrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_serializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializePublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		static Delegate? cb_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		static Delegate GetSerializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SerializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static IntPtr n_SerializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeySerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.SerializePublicKey (p0));
		}

		IntPtr id_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		public unsafe byte[]? SerializePublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0)
		{
			if (id_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
				id_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "serializePublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_serializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializedPrivateKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		static Delegate? cb_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		static Delegate GetSerializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SerializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static int n_SerializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeySerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SerializedPrivateKeyLen (p0);
		}

		IntPtr id_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		public unsafe int SerializedPrivateKeyLen (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0)
		{
			if (id_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
				id_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "serializedPrivateKeyLen", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallIntMethod  (Handle, id_serializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args);
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializedPublicKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		static Delegate? cb_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		static Delegate GetSerializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SerializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static int n_SerializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeySerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeySerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SerializedPublicKeyLen (p0);
		}

		IntPtr id_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		public unsafe int SerializedPublicKeyLen (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0)
		{
			if (id_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
				id_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "serializedPublicKeyLen", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallIntMethod  (Handle, id_serializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args);
		}
	}
}
