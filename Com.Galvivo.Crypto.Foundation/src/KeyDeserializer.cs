using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyDeserializer", DoNotGenerateAcw=true)]
	#if DESIGNER
	[global::System.ComponentModel.Browsable (false)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	#endif
	internal class IKeyDeserializerInvoker : global::Java.Lang.Object, IKeyDeserializer {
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyDeserializer", typeof (IKeyDeserializerInvoker));

		IntPtr class_ref;

		public static new IKeyDeserializer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKeyDeserializer> (handle, transfer);
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galvivo.crypto.foundation.KeyDeserializer'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyDeserializerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']/method[@name='deserializePrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		static Delegate? cb_deserializePrivateKey_arrayB;
		static Delegate GetDeserializePrivateKey_arrayBHandler ()
		{
			if (cb_deserializePrivateKey_arrayB == null)
				cb_deserializePrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DeserializePrivateKey_arrayB);
			return cb_deserializePrivateKey_arrayB;
		}

		static IntPtr n_DeserializePrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __rm = JNIEnv.ToLocalJniHandle (__this.DeserializePrivateKey (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __rm;
		}

		IntPtr id_deserializePrivateKey_arrayB;
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? DeserializePrivateKey (byte[]? p0)
		{
			if (id_deserializePrivateKey_arrayB == IntPtr.Zero)
				id_deserializePrivateKey_arrayB = JNIEnv.GetMethodID (class_ref, "deserializePrivateKey", "([B)Lcom/galvivo/crypto/foundation/RawPrivateKey;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_deserializePrivateKey_arrayB, __args), JniHandleOwnership.TransferLocalRef)!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']/method[@name='deserializePublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		static Delegate? cb_deserializePublicKey_arrayB;
		static Delegate GetDeserializePublicKey_arrayBHandler ()
		{
			if (cb_deserializePublicKey_arrayB == null)
				cb_deserializePublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DeserializePublicKey_arrayB);
			return cb_deserializePublicKey_arrayB;
		}

		static IntPtr n_DeserializePublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IKeyDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __rm = JNIEnv.ToLocalJniHandle (__this.DeserializePublicKey (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __rm;
		}

		IntPtr id_deserializePublicKey_arrayB;
		public unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey? DeserializePublicKey (byte[]? p0)
		{
			if (id_deserializePublicKey_arrayB == IntPtr.Zero)
				id_deserializePublicKey_arrayB = JNIEnv.GetMethodID (class_ref, "deserializePublicKey", "([B)Lcom/galvivo/crypto/foundation/RawPublicKey;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_deserializePublicKey_arrayB, __args), JniHandleOwnership.TransferLocalRef)!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}
	}
}
