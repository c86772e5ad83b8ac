/*
 * Exposes a Java key-derivation class to .NET through JNI bindings. Calls go both ways: managed
 * code calls the Java methods, and Java can call back into managed overrides. Each public method
 * looks up its Java method by name and signature in the static _members table and invokes it on
 * this object's Java peer. Each virtual method also has a static n_ callback, built lazily by the
 * Get…Handler named in its Register attribute, which turns JNI handles back into managed objects
 * and calls the override. Byte arrays are copied into fresh Java arrays for the call and copied
 * back afterwards, so edits made on either side reach the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Hkdf", DoNotGenerateAcw=true)]
	public class Hkdf : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IKdf, global::Com.Galvivo.Crypto.Foundation.ISaltedKdf, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// The key is the Java field name plus the JNI type code J for a 64-bit long. The value
			// is read from, and written to, the Java object on every access, with nothing cached
			// on the managed side.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this);}
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value);}
		}
		/// <summary>
		/// Yields the JNI class reference held by _members rather than one looked up per call.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the member table used for all field and method
			// lookups on this class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// These two overrides give the base class this binding's Java class and managed type.
			// The base class compares them with the object's actual type when choosing how to
			// dispatch calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value
		/// decides whether this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected Hkdf (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/constructor[@name='Hkdf' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Hkdf ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side is creating this managed peer, so the Java
			// object already exists and must not be created twice.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type, not typeof(Hkdf), lets a managed subclass get its own Java
			// class. The handle is bound before FinishCreateInstance runs the Java constructor, so
			// callbacks during construction find this object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the callback delegate once it has been created, so later registrations reuse it.
		/// </summary>
		static Delegate cb_algId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name in the Register attribute below. It calls
		/// it when registering native methods for managed subclasses that override AlgId.
		/// </summary>
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the incoming reference belongs to the Java caller's
			// frame and is freed there.
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// The name-plus-signature string is the key _members uses to find and cache the Java
			// method ID.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper release the returned local reference. If the
				// Java object already has a managed peer, that peer is returned.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to Close, so a managed override also runs when Java code calls close on the
			// peer.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";

			try {
				// Calls the Java close method only. The managed wrapper's own Dispose and handle
				// are not touched here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_derive_arrayBI;
#pragma warning disable 0169
		static Delegate GetDerive_arrayBIHandler ()
		{
			if (cb_derive_arrayBI == null)
				cb_derive_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Derive_arrayBI);
			return cb_derive_arrayBI;
		}

		static IntPtr n_Derive_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int keyLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed array. A null Java array yields null,
			// and the copy-back below is then skipped.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The derived bytes are copied into a new Java array before the copy-back, so the
			// returned array is separate from the input.
			IntPtr __ret = JNIEnv.NewArray (__this.Derive (data, keyLen));
			// Writes any in-place changes the managed override made to data back into the Java
			// caller's array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='derive' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("derive", "([BI)[B", "GetDerive_arrayBIHandler")]
		public virtual unsafe byte[] Derive (byte[] data, int keyLen)
		{
			const string __id = "derive.([BI)[B";

			// Copies the managed bytes into a new Java array. For null data no array is made, and
			// the finally block skips the copy and delete.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				// keyLen is passed unchanged as a JNI int. Any range check is left to the Java
				// method.
				__args [1] = new JniArgumentValue (keyLen);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array becomes a fresh managed byte[], and its local reference
				// is released through TransferLocalRef.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back over the caller's array, so any change the Java
				// method made to the input is visible afterwards. The local reference is then
				// deleted to keep the JNI local table from growing.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the managed array reachable until the native call and copy-back have
				// finished.
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Hkdf;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Hkdf GetInstance (long cCtx)
		{
			// Static and registered with no handler, so managed subclasses cannot override it. The
			// 64-bit argument is passed straight to the Java factory.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Hkdf;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Static dispatch goes through _members.StaticMethods, with no instance and no
				// virtual lookup.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo == null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ProduceAlgInfo);
			return cb_produceAlgInfo;
		}

		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			// The Java signature returns the concrete AlgInfo class, while the managed method
			// exposes it as IAlgInfo.
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned reference as IAlgInfo, and the local reference is
				// released afterwards.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_reset_arrayBI;
#pragma warning disable 0169
		static Delegate GetReset_arrayBIHandler ()
		{
			if (cb_reset_arrayBI == null)
				cb_reset_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Reset_arrayBI);
			return cb_reset_arrayBI;
		}

		static void n_Reset_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_salt, int iterationCount)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Marshals salt in the same way as data in n_Derive_arrayBI: copied in, passed to
			// Reset, then copied back if not null.
			byte[] salt = (byte[]) JNIEnv.GetArray (native_salt, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Reset (salt, iterationCount);
			if (salt != null)
				JNIEnv.CopyArray (salt, native_salt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='reset' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("reset", "([BI)V", "GetReset_arrayBIHandler")]
		public virtual unsafe void Reset (byte[] salt, int iterationCount)
		{
			const string __id = "reset.([BI)V";

			// Follows the same copy-in, call, copy-back and delete sequence as Derive, but there
			// is no result to convert.
			var native_salt = JNIEnv.NewArray (salt);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_salt);
				// iterationCount is forwarded unchanged as a JNI int.
				__args [1] = new JniArgumentValue (iterationCount);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (salt != null) {
					JNIEnv.CopyArray (native_salt, salt);
					JNIEnv.DeleteLocalRef (native_salt);
				}
				global::System.GC.KeepAlive (salt);
			}
		}

		static Delegate cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference is wrapped without taking ownership, as it stays owned by the
			// Java caller.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			__this.RestoreAlgInfo (algInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null JNI reference. Any other argument is cast to
				// Java.Lang.Object for its handle, so an IAlgInfo implementation that is not a
				// Java.Lang.Object subclass throws InvalidCastException here.
				__args [0] = new JniArgumentValue (algInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Stops algInfo from being collected, and its handle freed, while Java is still
				// using it.
				global::System.GC.KeepAlive (algInfo);
			}
		}

		static Delegate cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
#pragma warning disable 0169
		static Delegate GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ == null)
				cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHash_Lcom_galvivo_crypto_foundation_Hash_);
			return cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_SetHash_Lcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hash)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Hash argument is wrapped as IHash without taking ownership of the
			// reference.
			global::Com.Galvivo.Crypto.Foundation.IHash hash = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_hash, JniHandleOwnership.DoNotTransfer);
			__this.SetHash (hash);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='setHash' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Hash']]"
		[Register ("setHash", "(Lcom/galvivo/crypto/foundation/Hash;)V", "GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void SetHash (global::Com.Galvivo.Crypto.Foundation.IHash hash)
		{
			const string __id = "setHash.(Lcom/galvivo/crypto/foundation/Hash;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling and cast requirement as RestoreAlgInfo, applied to the IHash
				// argument.
				__args [0] = new JniArgumentValue (hash == null ? IntPtr.Zero : ((global::Java.Lang.Object) hash).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (hash);
			}
		}

		static Delegate cb_setInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetInfo_arrayBHandler ()
		{
			if (cb_setInfo_arrayB == null)
				cb_setInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInfo_arrayB);
			return cb_setInfo_arrayB;
		}

		static void n_SetInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
		{
			global::Com.Galvivo.Crypto.Foundation.Hkdf __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Hkdf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java info array into managed memory so SetInfo overrides receive a
			// byte[].
			byte[] info = (byte[]) JNIEnv.GetArray (native_info, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetInfo (info);
			if (info != null)
				JNIEnv.CopyArray (info, native_info);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Hkdf']/method[@name='setInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setInfo", "([B)V", "GetSetInfo_arrayBHandler")]
		public virtual unsafe void SetInfo (byte[] info)
		{
			const string __id = "setInfo.([B)V";

			// Marshals info like salt in Reset, so a null info passes a null Java array and
			// nothing is copied back.
			var native_info = JNIEnv.NewArray (info);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_info);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (info != null) {
					JNIEnv.CopyArray (native_info, info);
					JNIEnv.DeleteLocalRef (native_info);
				}
				global::System.GC.KeepAlive (info);
			}
		}

		/// <summary>
		/// Shared by every member above: it is built from the Java class name and managed type, and
		/// caches method and field IDs by their id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Hkdf", typeof (Hkdf));
	}
}
