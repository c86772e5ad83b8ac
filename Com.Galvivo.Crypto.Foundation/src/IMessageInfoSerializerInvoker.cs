/*
 * Lets managed code call a Java object that implements the message-info serializer interface, and
 * lets Java calls reach a managed implementation of that same interface through static entry
 * points. The constructor checks the handle's Java type and then keeps a global reference to the
 * object's runtime class. Each outgoing member looks up its JNI method ID against that class on
 * first use, caches it per instance, and invokes it through JNIEnv. Byte arrays cross the boundary
 * as copies: an input is copied into a fresh Java array and copied back after the call, so changes
 * the callee makes to the buffer reach the caller. The incoming n_ methods resolve the managed
 * peer from its JNI handle and marshal arguments and results the other way.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {

	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/MessageInfoSerializer", DoNotGenerateAcw=true)]
	internal class IMessageInfoSerializerInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer {

		/// <summary>
		/// Binds the Java interface name to this invoker; java_class_ref reads the interface's
		/// class handle from it, and that handle is used only for the type check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/MessageInfoSerializer", typeof (IMessageInfoSerializerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, set in the constructor and
		/// released in Dispose. Every GetMethodID call below resolves against it, so methods are
		/// looked up on the concrete class rather than on the interface.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the concrete class held in class_ref, the same class the method IDs are
			// resolved against.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer says whether the wrapper takes
		/// over the reference that was passed in.
		/// </summary>
		public static new global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor receives the handle. A Java object that does not
		/// implement the interface is therefore rejected with an InvalidCastException, naming its
		/// actual class, before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.MessageInfoSerializer"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and zeroes the field, so a second Dispose skips the
		/// delete instead of freeing the same reference twice; the base class then releases the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMessageInfoSerializerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so class_ref survives across later
			// calls, and the local reference is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Delegate wrapping n_GetPrefixLen, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_getPrefixLen;
		static Delegate GetGetPrefixLenHandler ()
		{
			if (cb_getPrefixLen == null)
				cb_getPrefixLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrefixLen);
			return cb_getPrefixLen;
		}

		/// <summary>
		/// Entry point for a call coming from Java. It maps native__this to its managed
		/// implementation without taking ownership of the handle, then returns that
		/// implementation's PrefixLen.
		/// </summary>
		static int n_GetPrefixLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrefixLen;
		}

		/// <summary>
		/// Zero until the first read of PrefixLen looks up getPrefixLen with signature ()I, which
		/// means no arguments and an int result.
		/// </summary>
		IntPtr id_getPrefixLen;
		public unsafe int PrefixLen {
			get {
				if (id_getPrefixLen == IntPtr.Zero)
					id_getPrefixLen = JNIEnv.GetMethodID (class_ref, "getPrefixLen", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPrefixLen);
			}
		}

		static Delegate cb_deserialize_arrayB;
		static Delegate GetDeserialize_arrayBHandler ()
		{
			if (cb_deserialize_arrayB == null)
				cb_deserialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Deserialize_arrayB);
			return cb_deserialize_arrayB;
		}

		/// <summary>
		/// The Java array is copied into a managed one, and the managed implementation builds a
		/// MessageInfo from it. The result becomes a new local handle that is returned to Java.
		/// </summary>
		static IntPtr n_Deserialize_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (p0));
			// Copying the managed array back into the Java array makes any change the
			// implementation made to its input visible to the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_deserialize_arrayB;
		/// <summary>
		/// Copies p0 into a new Java array and calls deserialize. The returned reference is wrapped
		/// with TransferLocalRef, so the wrapper owns that local reference and frees it.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.MessageInfo Deserialize (byte[] p0)
		{
			if (id_deserialize_arrayB == IntPtr.Zero)
				id_deserialize_arrayB = JNIEnv.GetMethodID (class_ref, "deserialize", "([B)Lcom/galvivo/crypto/foundation/MessageInfo;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			global::Com.Galvivo.Crypto.Foundation.MessageInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.MessageInfo> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_deserialize_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The Java array's contents overwrite p0, so bytes the Java side wrote into its buffer
			// reach the caller; the temporary reference is then deleted. A null p0 skips both
			// steps.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_readPrefix_arrayB;
		static Delegate GetReadPrefix_arrayBHandler ()
		{
			if (cb_readPrefix_arrayB == null)
				cb_readPrefix_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadPrefix_arrayB);
			return cb_readPrefix_arrayB;
		}

		/// <summary>
		/// Marshals the array the same way as n_Deserialize_arrayB, but the int result needs no
		/// handle conversion.
		/// </summary>
		static int n_ReadPrefix_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadPrefix (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_readPrefix_arrayB;
		/// <summary>
		/// Returns readPrefix's int. Because of the copy-back below, p0 may come back altered.
		/// </summary>
		public unsafe int ReadPrefix (byte[] p0)
		{
			if (id_readPrefix_arrayB == IntPtr.Zero)
				id_readPrefix_arrayB = JNIEnv.GetMethodID (class_ref, "readPrefix", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readPrefix_arrayB, new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_;
		static Delegate GetSerialize_Lcom_galvivo_crypto_foundation_MessageInfo_Handler ()
		{
			if (cb_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_ == null)
				cb_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Serialize_Lcom_galvivo_crypto_foundation_MessageInfo_);
			return cb_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_;
		}

		static IntPtr n_Serialize_Lcom_galvivo_crypto_foundation_MessageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MessageInfo is looked up without taking ownership, because the Java caller still
			// holds its reference. The managed array that is returned becomes a new Java array.
			global::Com.Galvivo.Crypto.Foundation.MessageInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.MessageInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize (p0));
		}

		IntPtr id_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_;
		/// <summary>
		/// A null p0 is sent as a zero handle, which Java receives as null. The returned Java array
		/// is copied into a managed byte array, and its local reference is handed over to be freed.
		/// </summary>
		public unsafe byte[] Serialize (global::Com.Galvivo.Crypto.Foundation.MessageInfo p0)
		{
			if (id_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_ == IntPtr.Zero)
				id_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Lcom/galvivo/crypto/foundation/MessageInfo;)[B");
			// The one-element argument block lives on the stack only for the duration of this
			// call, so nothing is allocated on the heap.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_serialize_Lcom_galvivo_crypto_foundation_MessageInfo_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_;
		static Delegate GetSerializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_Handler ()
		{
			if (cb_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_ == null)
				cb_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SerializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_);
			return cb_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_;
		}

		static int n_SerializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMessageInfoSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike n_Serialize, this passes the int result straight back with no array
			// conversion.
			global::Com.Galvivo.Crypto.Foundation.MessageInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.MessageInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SerializedLen (p0);
		}

		IntPtr id_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_;
		/// <summary>
		/// Handles the argument the same way as Serialize, including null becoming a zero handle,
		/// but returns serializedLen's int directly.
		/// </summary>
		public unsafe int SerializedLen (global::Com.Galvivo.Crypto.Foundation.MessageInfo p0)
		{
			if (id_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_ == IntPtr.Zero)
				id_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_ = JNIEnv.GetMethodID (class_ref, "serializedLen", "(Lcom/galvivo/crypto/foundation/MessageInfo;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_serializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_, __args);
		}

	}
}
