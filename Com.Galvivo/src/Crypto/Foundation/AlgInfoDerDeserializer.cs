/*
 * Exposes a Java class that turns a byte array into an IAlgInfo, so managed code can call its Java
 * methods and Java can call back into managed overrides. Each public member finds its Java method
 * or field in the shared _members table by a "name.signature" id and invokes it through JNI. For
 * each virtual method, a static n_ callback turns JNI handles into managed objects and calls the
 * managed method. A delegate cached by a Get...Handler method, named in the Register attribute,
 * links that callback to Java. Byte arrays are copied across the boundary, not shared.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Deserialize <c> AlgInfo </c> </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoDerDeserializer", DoNotGenerateAcw=true)]
	public class AlgInfoDerDeserializer : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializer {
		/// <summary>
		/// Binds to the Java class by its JNI name; every method and field lookup in this class
		/// goes through this one static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfoDerDeserializer", typeof (AlgInfoDerDeserializer));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds, so it can tell a call on this exact type from one on a
		/// managed subclass.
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
		/// Used by the runtime to wrap an existing Java instance; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected AlgInfoDerDeserializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AlgInfoDerDeserializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and only its managed peer is
			// being built, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() lets the runtime create the Java object for the actual managed type, which
			// may be a subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// FinishCreateInstance runs the constructor on this object's handle, so the handle
			// must be set first; TransferLocalRef makes the wrapper responsible for the local
			// reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built on first request and then reused; the runtime fetches it through GetCloseHandler,
		/// the name given in Close's Register attribute.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking Java's reference and dispatches
		/// to the virtual Close, which may be an override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Java method name plus JNI signature; ()V means no parameters and a void result.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_deserialize_arrayB;
#pragma warning disable 0169
		static Delegate GetDeserialize_arrayBHandler ()
		{
			if (cb_deserialize_arrayB == null)
				cb_deserialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Deserialize_arrayB);
			return cb_deserialize_arrayB;
		}

		/// <summary>
		/// Java's byte array is copied into a managed array and passed to Deserialize, and the
		/// result becomes a new local reference for Java. Any changes to the managed copy are
		/// written back.
		/// </summary>
		static IntPtr n_Deserialize_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (data));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("deserialize", "([B)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetDeserialize_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Deserialize (byte[] data)
		{
			const string __id = "deserialize.([B)Lcom/galvivo/crypto/foundation/AlgInfo;";
			// Java gets a copy of data, not the managed array itself, so its edits have to be
			// copied back afterward.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take the call's local reference, so
				// none is left behind.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if Java throws: Java's edits are copied into data, then the temporary
				// Java array is freed; both are skipped for null data.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call and copy-back are finished.
				GC.KeepAlive (data);
			}
		}

		static Delegate cb_deserializeInplace;
#pragma warning disable 0169
		static Delegate GetDeserializeInplaceHandler ()
		{
			if (cb_deserializeInplace == null)
				cb_deserializeInplace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DeserializeInplace);
			return cb_deserializeInplace;
		}

		static IntPtr n_DeserializeInplace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeserializeInplace ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("deserializeInplace", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetDeserializeInplaceHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo DeserializeInplace ()
		{
			const string __id = "deserializeInplace.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// No arguments are sent from managed code; the result is wrapped just as in
				// Deserialize.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Not cached: each get or set goes through JNI to the Java long field cCtx, so the value
		/// always matches what Java holds.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cCtx.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/AlgInfoDerDeserializer;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/AlgInfoDerDeserializer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Calls the static Java getInstance with the long; the wrapper comes from
				// GetObject, not from the public constructor.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_;
#pragma warning disable 0169
		static Delegate GetSetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_Handler ()
		{
			if (cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ == null)
				cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_);
			return cb_setAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_;
		}

		static void n_SetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_asn1Reader)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader asn1Reader = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (native_asn1Reader, JniHandleOwnership.DoNotTransfer);
			__this.SetAsn1Reader (asn1Reader);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setAsn1Reader", "(Lcom/galvivo/crypto/foundation/Asn1Reader;)V", "GetSetAsn1Reader_Lcom_galvivo_crypto_foundation_Asn1Reader_Handler")]
		public virtual unsafe void SetAsn1Reader (global::Com.Galvivo.Crypto.Foundation.IAsn1Reader asn1Reader)
		{
			const string __id = "setAsn1Reader.(Lcom/galvivo/crypto/foundation/Asn1Reader;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null reader reaches Java as a null reference. Otherwise the cast to
				// Java.Lang.Object throws for any reader that is not a Java peer.
				__args [0] = new JniArgumentValue ((asn1Reader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) asn1Reader).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the reader wrapper, and so its handle, alive until Java returns.
				GC.KeepAlive (asn1Reader);
			}
		}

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
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
