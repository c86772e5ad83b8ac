/*
 * Wraps the Java TelrorenPrivateKeyExporter class, which turns a TelrorenPrivateKey into a byte
 * array and back. Managed calls go through ExportPrivateKey and ImportPrivateKey: each packs its
 * argument into a JNI value and calls the Java method by name and signature on this object's Java
 * peer. Calls that start in Java reach managed overrides through the n_ callbacks. The delegates
 * for these callbacks are built on first request and cached in static fields. Byte arrays cross
 * the boundary as copies, so after each call the contents are copied back to keep the managed and
 * Java arrays in step.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKeyExporter']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/TelrorenPrivateKeyExporter", DoNotGenerateAcw=true)]
	public class TelrorenPrivateKeyExporter : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref so this type gets the JNI class handle of the Java
		/// TelrorenPrivateKeyExporter class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an exporter that already exists in Java. transfer says
		/// whether the wrapper takes ownership of the reference.
		/// </summary>
		protected TelrorenPrivateKeyExporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared JNI member table for this class. The constructors and both methods resolve their
		/// Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/sdk/crypto/TelrorenPrivateKeyExporter", typeof (TelrorenPrivateKeyExporter));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKeyExporter']/constructor[@name='TelrorenPrivateKeyExporter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrorenPrivateKeyExporter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java object is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() lets a managed subclass allocate its own Java class instead of the base
			// one.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKeyExporter']/constructor[@name='TelrorenPrivateKeyExporter' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCrypto']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", "")]
		public unsafe TelrorenPrivateKeyExporter (global::Com.Galvivo.Sdk.Crypto.TelrorenCrypto telrorenCrypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the parameterless constructor, applied before telrorenCrypto is
			// marshalled.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null telrorenCrypto is passed to the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((telrorenCrypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) telrorenCrypto).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", this, __args);
			} finally {
				// Keeps the telrorenCrypto wrapper and its handle alive until the Java constructor
				// has finished with it.
				global::System.GC.KeepAlive (telrorenCrypto);
			}
		}

		/// <summary>
		/// Caches the delegate for the Java-to-managed export callback. It stays null until the
		/// runtime asks for the handler named in ExportPrivateKey's Register attribute.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one on every later
		/// request.
		/// </summary>
		static Delegate GetExportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			// Finds the managed object behind the Java this. DoNotTransfer is used because the
			// references belong to the JNI call frame.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKeyExporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a managed override of ExportPrivateKey runs here.
			var __ret = __this.ExportPrivateKey (privateKey);
			// Copies the returned bytes into a new Java array, which Java receives as the method's
			// result.
			return global::Android.Runtime.JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKeyExporter']/method[@name='exportPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("exportPrivateKey", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)[B", "GetExportPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler")]
		public virtual unsafe byte [] ExportPrivateKey (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Calls the Java exportPrivateKey, identified by name and signature, on this
				// object's Java peer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("exportPrivateKey.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)[B", this, __args);
				// Copies the Java byte array into a new managed array and releases the returned
				// local reference. For example, a 32-byte Java result becomes a separate 32-byte
				// managed array.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Caches the delegate for the import callback, built on first request in the same way as
		/// the export callback.
		/// </summary>
		static Delegate cb_importPrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_arrayBHandler ()
		{
			if (cb_importPrivateKey_arrayB == null)
				cb_importPrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_arrayB);
			return cb_importPrivateKey_arrayB;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_ImportPrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKeyExporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed array. The managed override therefore works on
			// a copy, not on Java's array.
			var data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Gives Java a local reference to the Java object behind the returned key.
			var __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (data));
			// Copies any changes the override made to data back into Java's array, because data is
			// a separate copy.
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKeyExporter']/method[@name='importPrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("importPrivateKey", "([B)Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;", "GetImportPrivateKey_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey ImportPrivateKey (byte[]? data)
		{
			// Copies data into a new Java byte array, held as a local reference for the call.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("importPrivateKey.([B)Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;", this, __args);
				// Wraps the returned Java key and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Copies back any changes Java made to the array and then frees the local
				// reference. For example, if Java zeroes the array, the caller's data is zeroed
				// after the call. Both steps run only when data is non-null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

	}
}
