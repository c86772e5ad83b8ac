/*
 * Wraps a Java class so managed code can use it as a peer object. Each public method forwards to
 * the Java method of the same name over JNI, using the static _members table to locate the class
 * and cache method and field IDs. Calls also run the other way through the n_ methods. The runtime
 * binds these through the delegates built lazily by the Get...Handler methods, when a managed
 * subclass overrides a virtual method that Java then invokes. Byte arrays cross the boundary by
 * copy in both directions. CCtx lives on the Java object, not in managed memory.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because the
	/// named Java class already exists. The runtime uses this name to match Java objects of that
	/// class to this type.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/galvivo/crypto/foundation/Kdf1", DoNotGenerateAcw=true)]
	public class Kdf1 : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg, global::Com.Galvivo.Crypto.Foundation.IKdf {

		/// <summary>
		/// Every get or set is a JNI access to the Java object's field; the J in the ID is the JNI
		/// descriptor for long. Nothing is cached on the managed side, so a value set here is what
		/// Java reads next.
		/// </summary>
		[Register ("cCtx")]
		public long CCtx {
			get {
				const string __id = "cCtx.J";

				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "cCtx.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets Java.Lang.Object tell an instance of exactly this
		/// type from a managed subclass. That difference decides whether calls are dispatched
		/// virtually or non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer states whether this peer
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected Kdf1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once and then cached. It stays null until the runtime asks for it while
		/// registering a managed override of algId, through the handler named in the Register
		/// attribute on AlgId.
		/// </summary>
		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Java-to-managed entry for algId. The receiver handle is mapped to its peer without
		/// taking ownership, and the result goes back as a new local reference, which is
		/// IntPtr.Zero when AlgId returns null.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static Delegate cb_derive_arrayBI;
#pragma warning disable 0169
		static Delegate GetDerive_arrayBIHandler ()
		{
			if (cb_derive_arrayBI == null)
				cb_derive_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Derive_arrayBI);
			return cb_derive_arrayBI;
		}

		/// <summary>
		/// The Java input array is copied into a new managed array and the managed Derive runs on
		/// that copy. Its result is then copied into a fresh Java array for the caller.
		/// </summary>
		static IntPtr n_Derive_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int keyLen)
		{
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Derive (data, keyLen));
			// Copies the managed array back, so in-place changes made by an override reach the
			// caller's Java array. A null Java argument gives null data and skips this step.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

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
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		static Delegate cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// The receiver and the argument are wrapped without taking ownership, since both
		/// references belong to the calling JNI frame; a null native_algInfo arrives as null.
		/// </summary>
		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			__this.RestoreAlgInfo (algInfo);
		}
#pragma warning restore 0169

		static Delegate cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
#pragma warning disable 0169
		static Delegate GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ == null)
				cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHash_Lcom_galvivo_crypto_foundation_Hash_);
			return cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_SetHash_Lcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hash)
		{
			global::Com.Galvivo.Crypto.Foundation.Kdf1 __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IHash hash = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_hash, JniHandleOwnership.DoNotTransfer);
			__this.SetHash (hash);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/constructor[@name='Kdf1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Kdf1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already attached to this peer, a Java object already exists for it,
			// so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so that a managed subclass is created as its own Java
			// type. The object is allocated here, and its Java constructor runs in
			// FinishCreateInstance.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer takes over the local reference before the Java constructor runs, so the
			// handle is already in place for that call.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// For an instance of a managed subclass, the peer members make a non-virtual call.
				// An override that calls base AlgId therefore reaches the Java implementation
				// instead of looping back through n_AlgId.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Close only forwards to Java; the managed peer and its JNI reference stay alive
				// until disposed or collected.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='derive' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("derive", "([BI)[B", "GetDerive_arrayBIHandler")]
		public virtual unsafe byte[] Derive (byte[] data, int keyLen)
		{
			const string __id = "derive.([BI)[B";

			// Copies data into a new Java array; null data gives a zero handle, which Java
			// receives as null.
			var native_data = JNIEnv.NewArray (data);
			try {
				// Arguments go in the order of the descriptor ([BI)[B: the byte array first, then
				// the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (keyLen);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is copied into a new byte[] and its local reference is released;
				// a null result is returned as null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// Copies the Java array back over data. Example: if the Java method set the
					// first byte of {1,2,3} to 9, the caller's array becomes {9,2,3}.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until both the call and the copy-back are done.
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Kdf1;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Kdf1 GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Kdf1;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// A static call with no receiver: cCtx is passed as a JNI long, and the returned
				// Java object is wrapped as a Kdf1, or null if Java returns null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Kdf1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='produceAlgInfo' and count(parameter)=0]"
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			const string __id = "produceAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='restoreAlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			const string __id = "restoreAlgInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algInfo is passed to Java as null. A non-null one must be a
				// Java.Lang.Object, or the cast throws InvalidCastException before any call is
				// made.
				__args [0] = new JniArgumentValue (algInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Kdf1']/method[@name='setHash' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Hash']]"
		[Register ("setHash", "(Lcom/galvivo/crypto/foundation/Hash;)V", "GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void SetHash (global::Com.Galvivo.Crypto.Foundation.IHash hash)
		{
			const string __id = "setHash.(Lcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule as RestoreAlgInfo: hash must be null or a Java.Lang.Object peer.
				__args [0] = new JniArgumentValue (hash == null ? IntPtr.Zero : ((global::Java.Lang.Object) hash).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (hash);
			}
		}

		/// <summary>
		/// Binds the JNI class name to this type. Every member above resolves its field or method
		/// through this table, keyed by its __id string, and each lookup is cached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Kdf1", typeof (Kdf1));
	}
}
