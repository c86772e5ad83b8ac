/*
 * Forwards managed calls on FoundationJNI to the same-named Java methods through JNI, and lets
 * Java calls reach managed overrides of those methods. Most Java methods get three parts. A public
 * virtual wrapper packs its arguments into a stack-allocated JniArgumentValue array and invokes
 * the Java method named by its __id string. A static n_ callback turns raw JNI handles back into
 * managed objects and calls that virtual wrapper, and a static Get...Handler lazily builds and
 * caches a delegate for the callback in a cb_ static field. Long arguments go across unchanged,
 * object arguments as their Java handles, and the one byte-array parameter is copied to Java and
 * back; nothing here enforces an order between the new, set, setup, serialize, deserialize and
 * close calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	public partial class FoundationJNI : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createSaltedKdfFromInfo']"
		[Register ("algFactory_createSaltedKdfFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/SaltedKdf;", "GetAlgFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.ISaltedKdf AlgFactory_createSaltedKdfFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0)
		{
			// The Java method name plus its JNI signature; it must match the second string of the
			// Register attribute and the C# parameter and return types, or the method lookup fails
			// when the call is made.
			const string __id = "algFactory_createSaltedKdfFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/SaltedKdf;";
			try {
				// One slot per Java parameter, allocated on the stack, so it exists only for the
				// duration of this call and costs no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a zero handle, which Java sees as null; a non-null p0 must
				// be a Java.Lang.Object subclass or the cast throws InvalidCastException before
				// any Java call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method on this object's Java peer and returns a reference to the
				// Java result object.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the managed wrapper, so
				// no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Sits in finally so p0's managed wrapper stays reachable until the Java call has
				// finished, even when it throws, keeping the handle passed above valid throughout.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Entry point used when Java invokes this method on an object whose implementation is
		/// managed; it maps the raw handles to wrappers and routes the call through the virtual
		/// method above, so managed overrides run.
		/// </summary>
		static IntPtr n_AlgFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the incoming references belong to the calling JNI frame; the
			// wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same ownership rule as for __this: the argument reference stays owned by the Java
			// caller.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a fresh local JNI reference, which is what the
			// Java caller receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AlgFactory_createSaltedKdfFromInfo (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third string of the Register attribute rather than by a direct
		/// C# call.
		/// </summary>
		static Delegate GetAlgFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			// The first call builds the delegate and stores it in the static cb_ field; later
			// calls return the cached instance. The cast picks the delegate type, which must match
			// the n_ method's parameters and return type.
			if (cb_algFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AlgFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			// Returns the cached delegate so the same callback object is reused on every
			// registration request.
			return cb_algFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_close']"
		[Register ("algInfoDerDeserializer_close", "(J)V", "GetAlgInfoDerDeserializer_close_JHandler")]
		public virtual unsafe void AlgInfoDerDeserializer_close (long p0)
		{
			// Signature (J)V: one Java long in, nothing returned.
			const string __id = "algInfoDerDeserializer_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is handed to Java unchanged; no check is made on its value here.
			__args [0] = new JniArgumentValue (p0);
			// Void call, so there is no result to convert.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Java-to-managed path for close; the long needs no conversion.
		/// </summary>
		static void n_AlgInfoDerDeserializer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method so a managed override is the one that runs.
			__this.AlgInfoDerDeserializer_close (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the close callback, the same way as the other
		/// handlers.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_close_JHandler ()
		{
			if (cb_algInfoDerDeserializer_close_J == null)
				cb_algInfoDerDeserializer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AlgInfoDerDeserializer_close_J);
			return cb_algInfoDerDeserializer_close_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_deserialize']"
		[Register ("algInfoDerDeserializer_deserialize", "(J[B)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoDerDeserializer_deserialize_JarrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfoDerDeserializer_deserialize (long p0, byte[] p1)
		{
			// Takes a long and a byte array and returns an AlgInfo object.
			const string __id = "algInfoDerDeserializer_deserialize.(J[B)Lcom/galvivo/crypto/foundation/AlgInfo;";
			// Copies the managed bytes into a new Java byte array, because Java cannot read a
			// managed array directly.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Two slots: the long first, then the Java array handle, in the order of the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Java receives the copy, not p1 itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference moves to the managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When p1 is null, both the copy-back and the reference release are skipped.
				if (p1 != null) {
					// Copies the Java array back into p1, so any bytes Java changed during the
					// call show up in the caller's array.
					JNIEnv.CopyArray (native_p1, p1);
					// Releases the local reference to the temporary Java array once its contents
					// have been copied back.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back is done.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback form of deserialize: Java passes its own array handle, which is copied into a
		/// managed array for the managed method.
		/// </summary>
		static IntPtr n_AlgInfoDerDeserializer_deserialize_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a new managed byte[] holding a copy of the Java array; DoNotTransfer
			// leaves the Java reference with the caller.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is captured before the copy-back below, so the copy runs after the
			// managed method has finished changing p1.
			var __ret = JNIEnv.ToLocalJniHandle (__this.AlgInfoDerDeserializer_deserialize (p0, p1));
			// Writes the managed array back into the Java array so changes made by a managed
			// override reach the Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// Returns the local reference made from the managed result.
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the deserialize callback on first request.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_deserialize_JarrayBHandler ()
		{
			if (cb_algInfoDerDeserializer_deserialize_JarrayB == null)
				cb_algInfoDerDeserializer_deserialize_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_AlgInfoDerDeserializer_deserialize_JarrayB);
			return cb_algInfoDerDeserializer_deserialize_JarrayB;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_deserializeInplace']"
		[Register ("algInfoDerDeserializer_deserializeInplace", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoDerDeserializer_deserializeInplace_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfoDerDeserializer_deserializeInplace (long p0)
		{
			// Takes only the long and returns an AlgInfo object, with no buffer passed from this
			// side.
			const string __id = "algInfoDerDeserializer_deserializeInplace.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// No array is marshalled here, so there is no copy-back step as in deserialize.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference becomes owned by the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for deserializeInplace; the long passes through unchanged.
		/// </summary>
		static IntPtr n_AlgInfoDerDeserializer_deserializeInplace_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.AlgInfoDerDeserializer_deserializeInplace (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the deserializeInplace callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_deserializeInplace_JHandler ()
		{
			if (cb_algInfoDerDeserializer_deserializeInplace_J == null)
				cb_algInfoDerDeserializer_deserializeInplace_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_AlgInfoDerDeserializer_deserializeInplace_J);
			return cb_algInfoDerDeserializer_deserializeInplace_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_new']"
		[Register ("algInfoDerDeserializer_new", "()J", "GetAlgInfoDerDeserializer_newHandler")]
		public virtual unsafe long AlgInfoDerDeserializer_new ()
		{
			// Signature ()J: no parameters in, a Java long out.
			const string __id = "algInfoDerDeserializer_new.()J";
			// Null arguments, since the signature takes none; the Java long is returned as-is.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		/// <summary>
		/// Callback for new; returns the managed override's long directly to Java, as primitives
		/// need no handle conversion.
		/// </summary>
		static long n_AlgInfoDerDeserializer_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed subclass supply the value.
			return __this.AlgInfoDerDeserializer_new ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the no-argument callback.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_newHandler ()
		{
			if (cb_algInfoDerDeserializer_new == null)
				cb_algInfoDerDeserializer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_AlgInfoDerDeserializer_new);
			return cb_algInfoDerDeserializer_new;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_setAsn1Reader']"
		[Register ("algInfoDerDeserializer_setAsn1Reader", "(JLcom/galvivo/crypto/foundation/Asn1Reader;)V", "GetAlgInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler")]
		public virtual unsafe void AlgInfoDerDeserializer_setAsn1Reader (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Reader p1)
		{
			// Takes a long and an Asn1Reader object; returns nothing.
			const string __id = "algInfoDerDeserializer_setAsn1Reader.(JLcom/galvivo/crypto/foundation/Asn1Reader;)V";
			try {
				// Two slots matching (J, object) in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null reader is passed to Java as a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Void call; any Java exception surfaces here after the finally block runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the reader wrapper alive until Java has returned, so the handle it
				// supplied is not collected mid-call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback for setAsn1Reader: maps the reader handle to a managed wrapper without taking
		/// ownership.
		/// </summary>
		static void n_AlgInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Forwards both values to the virtual method.
			__this.AlgInfoDerDeserializer_setAsn1Reader (p0, p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the setAsn1Reader callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler ()
		{
			if (cb_algInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ == null)
				cb_algInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_AlgInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_);
			return cb_algInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerDeserializer_setupDefaults']"
		[Register ("algInfoDerDeserializer_setupDefaults", "(J)V", "GetAlgInfoDerDeserializer_setupDefaults_JHandler")]
		public virtual unsafe void AlgInfoDerDeserializer_setupDefaults (long p0)
		{
			// One long in, nothing out.
			const string __id = "algInfoDerDeserializer_setupDefaults.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the long unchanged to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for setupDefaults on the deserializer.
		/// </summary>
		static void n_AlgInfoDerDeserializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlgInfoDerDeserializer_setupDefaults (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the deserializer's setupDefaults callback.
		/// </summary>
		static Delegate GetAlgInfoDerDeserializer_setupDefaults_JHandler ()
		{
			if (cb_algInfoDerDeserializer_setupDefaults_J == null)
				cb_algInfoDerDeserializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AlgInfoDerDeserializer_setupDefaults_J);
			return cb_algInfoDerDeserializer_setupDefaults_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_close']"
		[Register ("algInfoDerSerializer_close", "(J)V", "GetAlgInfoDerSerializer_close_JHandler")]
		public virtual unsafe void AlgInfoDerSerializer_close (long p0)
		{
			// Same (J)V shape as the deserializer's close, but targets the serializer's Java
			// method.
			const string __id = "algInfoDerSerializer_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the long to Java and returns nothing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the serializer's close.
		/// </summary>
		static void n_AlgInfoDerSerializer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlgInfoDerSerializer_close (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the serializer close delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_close_JHandler ()
		{
			if (cb_algInfoDerSerializer_close_J == null)
				cb_algInfoDerSerializer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AlgInfoDerSerializer_close_J);
			return cb_algInfoDerSerializer_close_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_new']"
		[Register ("algInfoDerSerializer_new", "()J", "GetAlgInfoDerSerializer_newHandler")]
		public virtual unsafe long AlgInfoDerSerializer_new ()
		{
			// No parameters; returns a Java long.
			const string __id = "algInfoDerSerializer_new.()J";
			// Null argument pointer because the signature takes no parameters.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		/// <summary>
		/// Callback for the serializer's new; the long result needs no conversion.
		/// </summary>
		static long n_AlgInfoDerSerializer_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlgInfoDerSerializer_new ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the serializer's new callback.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_newHandler ()
		{
			if (cb_algInfoDerSerializer_new == null)
				cb_algInfoDerSerializer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_AlgInfoDerSerializer_new);
			return cb_algInfoDerSerializer_new;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_serialize']"
		[Register ("algInfoDerSerializer_serialize", "(JLcom/galvivo/crypto/foundation/AlgInfo;)[B", "GetAlgInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe byte[] AlgInfoDerSerializer_serialize (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// Takes a long and an AlgInfo object and returns a Java byte array.
			const string __id = "algInfoDerSerializer_serialize.(JLcom/galvivo/crypto/foundation/AlgInfo;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null AlgInfo is sent to Java as a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed byte[]; TransferLocalRef means
				// it also releases the returned local reference, so the caller gets a plain
				// managed copy.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps p1's wrapper alive through the Java call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback for serialize: the managed byte[] result has to be copied into a Java array
		/// before Java can use it.
		/// </summary>
		static IntPtr n_AlgInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java byte array from the managed result and returns its local
			// reference to Java.
			return JNIEnv.NewArray (__this.AlgInfoDerSerializer_serialize (p0, p1));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the serialize callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_AlgInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_serializeInplace']"
		[Register ("algInfoDerSerializer_serializeInplace", "(JLcom/galvivo/crypto/foundation/AlgInfo;)I", "GetAlgInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe int AlgInfoDerSerializer_serializeInplace (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// Takes a long and an AlgInfo and returns a Java int.
			const string __id = "algInfoDerSerializer_serializeInplace.(JLcom/galvivo/crypto/foundation/AlgInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int comes back directly, so there is no handle to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Runs after the return value is computed but before the method exits, keeping p1
				// alive for the whole Java call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback for serializeInplace; only the AlgInfo handle needs mapping.
		/// </summary>
		static int n_AlgInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.AlgInfoDerSerializer_serializeInplace (p0, p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the serializeInplace callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_AlgInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_serializedLen']"
		[Register ("algInfoDerSerializer_serializedLen", "(JLcom/galvivo/crypto/foundation/AlgInfo;)I", "GetAlgInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe int AlgInfoDerSerializer_serializedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// Same argument shape and int result as serializeInplace, but calls serializedLen.
			const string __id = "algInfoDerSerializer_serializedLen.(JLcom/galvivo/crypto/foundation/AlgInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Returns Java's int unchanged; no range check is made here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps p1's wrapper reachable until Java returns.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback for serializedLen.
		/// </summary>
		static int n_AlgInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.AlgInfoDerSerializer_serializedLen (p0, p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the serializedLen callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_AlgInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_setAsn1Writer']"
		[Register ("algInfoDerSerializer_setAsn1Writer", "(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetAlgInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
		public virtual unsafe void AlgInfoDerSerializer_setAsn1Writer (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1)
		{
			// Takes a long and an Asn1Writer; returns nothing.
			const string __id = "algInfoDerSerializer_setAsn1Writer.(JLcom/galvivo/crypto/foundation/Asn1Writer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null writer reaches Java as null through a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the writer wrapper alive for the duration of the Java call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Callback for setAsn1Writer; the writer reference stays owned by the Java caller.
		/// </summary>
		static void n_AlgInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AlgInfoDerSerializer_setAsn1Writer (p0, p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the setAsn1Writer callback delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
		{
			if (cb_algInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ == null)
				cb_algInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_AlgInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_);
			return cb_algInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algInfoDerSerializer_setupDefaults']"
		[Register ("algInfoDerSerializer_setupDefaults", "(J)V", "GetAlgInfoDerSerializer_setupDefaults_JHandler")]
		public virtual unsafe void AlgInfoDerSerializer_setupDefaults (long p0)
		{
			// One long in, nothing out, for the serializer's setupDefaults.
			const string __id = "algInfoDerSerializer_setupDefaults.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the long unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the serializer's setupDefaults.
		/// </summary>
		static void n_AlgInfoDerSerializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlgInfoDerSerializer_setupDefaults (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the serializer setupDefaults delegate.
		/// </summary>
		static Delegate GetAlgInfoDerSerializer_setupDefaults_JHandler ()
		{
			if (cb_algInfoDerSerializer_setupDefaults_J == null)
				cb_algInfoDerSerializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AlgInfoDerSerializer_setupDefaults_J);
			return cb_algInfoDerSerializer_setupDefaults_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1rd_close']"
		[Register ("asn1rd_close", "(J)V", "GetAsn1rd_close_JHandler")]
		public virtual unsafe void Asn1rd_close (long p0)
		{
			// One long in, nothing out, for asn1rd_close.
			const string __id = "asn1rd_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes the long to Java unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for Asn1rd_close.
		/// </summary>
		static void n_Asn1rd_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Asn1rd_close (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the Asn1rd_close delegate.
		/// </summary>
		static Delegate GetAsn1rd_close_JHandler ()
		{
			if (cb_asn1rd_close_J == null)
				cb_asn1rd_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Asn1rd_close_J);
			return cb_asn1rd_close_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1rd_getDataLen']"
		[Register ("asn1rd_getDataLen", "(J)I", "GetAsn1rd_getDataLen_JHandler")]
		public virtual unsafe int Asn1rd_getDataLen (long p0)
		{
			// One long in, a Java int out.
			const string __id = "asn1rd_getDataLen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns Java's int as-is.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Callback for Asn1rd_getDataLen; both the argument and the result are primitives, so no
		/// handles are converted.
		/// </summary>
		static int n_Asn1rd_getDataLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1rd_getDataLen (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the Asn1rd_getDataLen delegate.
		/// </summary>
		static Delegate GetAsn1rd_getDataLen_JHandler ()
		{
			if (cb_asn1rd_getDataLen_J == null)
				cb_asn1rd_getDataLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Asn1rd_getDataLen_J);
			return cb_asn1rd_getDataLen_J;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='asn1rd_getLen']"
		[Register ("asn1rd_getLen", "(J)I", "GetAsn1rd_getLen_JHandler")]
		public virtual unsafe int Asn1rd_getLen (long p0)
		{
			const string __id = "asn1rd_getLen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java int unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Callback for Asn1rd_getLen.
		/// </summary>
		static int n_Asn1rd_getLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Asn1rd_getLen (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the Asn1rd_getLen delegate.
		/// </summary>
		static Delegate GetAsn1rd_getLen_JHandler ()
		{
			if (cb_asn1rd_getLen_J == null)
				cb_asn1rd_getLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Asn1rd_getLen_J);
			return cb_asn1rd_getLen_J;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the getTag callback below; placing the handler before
		/// its callback has no effect, since C# members can refer to one another in any order.
		/// </summary>
		static Delegate GetAsn1rd_getTag_JHandler ()
		{
			if (cb_asn1rd_getTag_J == null)
				cb_asn1rd_getTag_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Asn1rd_getTag_J);
			return cb_asn1rd_getTag_J;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed entry for asn1rd_getTag; the long passes through unchanged.
		/// </summary>
		static int n_Asn1rd_getTag_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Asn1rd_getTag on the wrapper and returns its int straight to Java.
			return __this.Asn1rd_getTag (p0);
		}

	}
}
