/*
 * Bridges the Java interface com/galvivo/crypto/foundation/Asn1Reader and the managed IAsn1Reader
 * in both directions. When managed code receives a Java object, IAsn1ReaderInvoker checks the
 * handle's type, keeps the object's runtime class as a global reference, and forwards each
 * property and method through JNI; each method ID is looked up on first use and cached per
 * instance. In the other direction, the static n_ callbacks take calls coming from Java, find the
 * managed object behind the Java reference and run the managed member; their delegates are built
 * once and kept in static cb_ fields. Byte arrays cross the boundary as copies, so Reset copies
 * array contents back after the call in both directions. Dispose releases the class reference that
 * the constructor takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']"
	[Register ("com/galvivo/crypto/foundation/Asn1Reader", DoNotGenerateAcw=true)]
	internal class IAsn1ReaderInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAsn1Reader {
		/// <summary>
		/// Shared by every instance. It describes the interface type itself, not an object's
		/// concrete class, and supplies java_class_ref, JniPeerMembers and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Asn1Reader", typeof (IAsn1ReaderInvoker));

		/// <summary>
		/// Handle of the interface class. Within this type only Validate reads it, to test whether
		/// an incoming object implements Asn1Reader.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class, captured in the constructor, rather than the
		/// interface class held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed peer type comes from _members, so it matches the type registered for the
		/// interface.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, and every GetMethodID lookup
		/// below resolves against it. It is non-zero from the end of the constructor until Dispose.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Resolves a raw handle to its managed IAsn1Reader peer; transfer says whether the
		/// caller's JNI reference is handed over or left with the caller.
		/// </summary>
		public static new global::Com.Galvivo.Crypto.Foundation.IAsn1Reader? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before the base takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the object's actual Java class, which helps trace which
			// object was passed in by mistake.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galvivo.crypto.foundation.Asn1Reader'.");
			return handle;
		}

		/// <summary>
		/// Releases the class reference taken in the constructor before base disposal releases the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The check skips the delete if the reference was never set or Dispose already ran.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing here stops a second Dispose from deleting the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so by the time the body runs the handle is known to implement
		/// Asn1Reader.
		/// </summary>
		public IAsn1ReaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IAsn1ReaderInvoker.Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference keeps class_ref valid for the life of this
			// wrapper, across later calls and threads.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists. Deleting it
			// keeps repeated wrapping from filling the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed getDataLen calls. It is created on first request and then
		/// shared by every instance.
		/// </summary>
		static Delegate? cb_getDataLen;
#pragma warning disable 0169
		static Delegate GetGetDataLenHandler ()
		{
			// The ??= assignment builds the marshalling delegate only when the field is still
			// null, so later requests return the same object.
			return cb_getDataLen ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDataLen));
		}

		/// <summary>
		/// Java-to-managed entry point. native__this is the Java object being called, and the
		/// result is returned to Java as an int.
		/// </summary>
		static int n_GetDataLen (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, because a
			// callback argument is a reference it does not own.
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getDataLen. It stays zero until the first DataLen read looks it up on
		/// class_ref, and later reads reuse it.
		/// </summary>
		IntPtr id_getDataLen;
		public unsafe int DataLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='getDataLen' and count(parameter)=0]"
			get {
				// The JNI signature "()I" means no arguments and an int result. If it does not
				// match the Java declaration, the lookup fails on the first read.
				if (id_getDataLen == IntPtr.Zero)
					id_getDataLen = JNIEnv.GetMethodID (class_ref, "getDataLen", "()I");
				try {
					// Calls the Java getter on the wrapped object. The finally block has no
					// cleanup because no argument buffer or extra reference is created.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getDataLen);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed hasError calls, built once by GetHasErrorHandler.
		/// </summary>
		static Delegate? cb_hasError;
#pragma warning disable 0169
		static Delegate GetHasErrorHandler ()
		{
			return cb_hasError ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasError));
		}

		/// <summary>
		/// Returns the managed HasError value to Java as a boolean.
		/// </summary>
		static bool n_HasError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasError;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily cached method ID for hasError. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_hasError;
		public unsafe bool HasError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='hasError' and count(parameter)=0]"
			get {
				// The signature "()Z" means no arguments and a Java boolean result, which
				// CallBooleanMethod reads as a bool.
				if (id_hasError == IntPtr.Zero)
					id_hasError = JNIEnv.GetMethodID (class_ref, "hasError", "()Z");
				try {
					// Each read calls into Java again; the value is not cached on the managed
					// side.
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasError);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getLen calls.
		/// </summary>
		static Delegate? cb_getLen;
#pragma warning disable 0169
		static Delegate GetGetLenHandler ()
		{
			return cb_getLen ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLen));
		}

		/// <summary>
		/// Returns the managed Len value to Java as an int.
		/// </summary>
		static int n_GetLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Len;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLen, resolved on the first Len read.
		/// </summary>
		IntPtr id_getLen;
		public unsafe int Len {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='getLen' and count(parameter)=0]"
			get {
				// getLen and getDataLen share the "()I" signature but are separate Java methods,
				// each with its own cached ID.
				if (id_getLen == IntPtr.Zero)
					id_getLen = JNIEnv.GetMethodID (class_ref, "getLen", "()I");
				try {
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLen);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getTag calls.
		/// </summary>
		static Delegate? cb_getTag;
#pragma warning disable 0169
		static Delegate GetGetTagHandler ()
		{
			return cb_getTag ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTag));
		}

		/// <summary>
		/// Returns the managed Tag value to Java as an int.
		/// </summary>
		static int n_GetTag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Tag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTag, resolved against the object's runtime class on first use.
		/// </summary>
		IntPtr id_getTag;
		public unsafe int Tag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='getTag' and count(parameter)=0]"
			get {
				// The signature "()I" gives an int tag value. This wrapper does not interpret the
				// value.
				if (id_getTag == IntPtr.Zero)
					id_getTag = JNIEnv.GetMethodID (class_ref, "getTag", "()I");
				try {
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTag);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed leftLen calls.
		/// </summary>
		static Delegate? cb_leftLen;
#pragma warning disable 0169
		static Delegate GetLeftLenHandler ()
		{
			return cb_leftLen ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_LeftLen));
		}

		/// <summary>
		/// Calls the managed LeftLen method and returns its int to Java.
		/// </summary>
		static int n_LeftLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LeftLen ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for leftLen. Unlike the getters above, it is exposed as a method rather than a
		/// property.
		/// </summary>
		IntPtr id_leftLen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='leftLen' and count(parameter)=0]"
		public unsafe int LeftLen ()
		{
			// Resolved on the first call with signature "()I"; every later call reuses the stored
			// ID.
			if (id_leftLen == IntPtr.Zero)
				id_leftLen = JNIEnv.GetMethodID (class_ref, "leftLen", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_leftLen);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readBitstringAsOctetStr calls; the _PP_L shape
		/// returns an object reference.
		/// </summary>
		static Delegate? cb_readBitstringAsOctetStr;
#pragma warning disable 0169
		static Delegate GetReadBitstringAsOctetStrHandler ()
		{
			return cb_readBitstringAsOctetStr ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ReadBitstringAsOctetStr));
		}

		/// <summary>
		/// Returns a reference to a Java byte array instead of a managed array, since Java cannot
		/// use managed memory.
		/// </summary>
		static IntPtr n_ReadBitstringAsOctetStr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed bytes into a new Java byte array, and its reference
			// becomes the callback's return value.
			return JNIEnv.NewArray (__this.ReadBitstringAsOctetStr ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readBitstringAsOctetStr, looked up lazily.
		/// </summary>
		IntPtr id_readBitstringAsOctetStr;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readBitstringAsOctetStr' and count(parameter)=0]"
		public unsafe byte[] ReadBitstringAsOctetStr ()
		{
			// The signature "()[B" means no arguments and a Java byte[] result.
			if (id_readBitstringAsOctetStr == IntPtr.Zero)
				id_readBitstringAsOctetStr = JNIEnv.GetMethodID (class_ref, "readBitstringAsOctetStr", "()[B");
			try {
				// CallObjectMethod yields a local reference to the Java array. With
				// TransferLocalRef, GetArray copies the contents into a new managed byte[] and
				// releases that reference, so the caller gets a copy that later changes on the
				// Java side do not affect.
				return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readBitstringAsOctetStr), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readBool calls.
		/// </summary>
		static Delegate? cb_readBool;
#pragma warning disable 0169
		static Delegate GetReadBoolHandler ()
		{
			return cb_readBool ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_ReadBool));
		}

		/// <summary>
		/// Runs the managed ReadBool and returns its bool to Java.
		/// </summary>
		static bool n_ReadBool (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadBool ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readBool, resolved on first use.
		/// </summary>
		IntPtr id_readBool;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readBool' and count(parameter)=0]"
		public unsafe bool ReadBool ()
		{
			// The signature "()Z" means a boolean result with no arguments.
			if (id_readBool == IntPtr.Zero)
				id_readBool = JNIEnv.GetMethodID (class_ref, "readBool", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_readBool);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readContextTag calls. The _PPI_I shape takes one int
		/// and returns an int.
		/// </summary>
		static Delegate? cb_readContextTag_I;
#pragma warning disable 0169
		static Delegate GetReadContextTag_IHandler ()
		{
			return cb_readContextTag_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ReadContextTag_I));
		}

		/// <summary>
		/// p0 arrives as a plain Java int and is passed through unchanged to the managed
		/// ReadContextTag.
		/// </summary>
		static int n_ReadContextTag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadContextTag (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readContextTag(int), cached after the first call.
		/// </summary>
		IntPtr id_readContextTag_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readContextTag' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe int ReadContextTag (int p0)
		{
			// The signature "(I)I" means one int argument and an int result.
			if (id_readContextTag_I == IntPtr.Zero)
				id_readContextTag_I = JNIEnv.GetMethodID (class_ref, "readContextTag", "(I)I");
			// A single JValue slot on the stack carries the argument. It is only needed while the
			// call below runs, so no heap allocation or cleanup is involved.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			try {
				// The argument block is passed by pointer. Because it lives on this method's
				// stack, it must not be kept after the call returns.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readContextTag_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readData calls: one int in, an object reference out.
		/// </summary>
		static Delegate? cb_readData_I;
#pragma warning disable 0169
		static Delegate GetReadData_IHandler ()
		{
			return cb_readData_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_ReadData_I));
		}

		/// <summary>
		/// Runs the managed ReadData(p0) and returns a Java copy of the resulting bytes.
		/// </summary>
		static IntPtr n_ReadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed array is copied into a new Java byte array for the caller.
			return JNIEnv.NewArray (__this.ReadData (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readData(int), resolved lazily.
		/// </summary>
		IntPtr id_readData_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readData' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe byte[] ReadData (int p0)
		{
			// The signature "(I)[B" means an int argument and a byte array result.
			if (id_readData_I == IntPtr.Zero)
				id_readData_I = JNIEnv.GetMethodID (class_ref, "readData", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			try {
				// Passes p0 through a one-slot stack argument block. The returned local reference
				// is copied into a managed array and released by GetArray.
				return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readData_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readInt calls.
		/// </summary>
		static Delegate? cb_readInt;
#pragma warning disable 0169
		static Delegate GetReadIntHandler ()
		{
			return cb_readInt ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_ReadInt));
		}

		/// <summary>
		/// Returns the managed ReadInt result to Java as an int.
		/// </summary>
		static int n_ReadInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadInt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readInt, cached after the first call.
		/// </summary>
		IntPtr id_readInt;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readInt' and count(parameter)=0]"
		public unsafe int ReadInt ()
		{
			// Uses signature "()I", the same as readInt32, but the two are different Java methods,
			// so each has its own ID.
			if (id_readInt == IntPtr.Zero)
				id_readInt = JNIEnv.GetMethodID (class_ref, "readInt", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readInt);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readInt16 calls. The _PP_S shape returns a short.
		/// </summary>
		static Delegate? cb_readInt16;
#pragma warning disable 0169
		static Delegate GetReadInt16Handler ()
		{
			return cb_readInt16 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_S (n_ReadInt16));
		}

		/// <summary>
		/// Returns the managed ReadInt16 value to Java as a short.
		/// </summary>
		static short n_ReadInt16 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadInt16 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readInt16.
		/// </summary>
		IntPtr id_readInt16;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readInt16' and count(parameter)=0]"
		public unsafe short ReadInt16 ()
		{
			// The signature "()S" means a 16-bit Java short, read by CallShortMethod.
			if (id_readInt16 == IntPtr.Zero)
				id_readInt16 = JNIEnv.GetMethodID (class_ref, "readInt16", "()S");
			try {
				// A Java short maps directly to a C# short, so no conversion happens here.
				return JNIEnv.CallShortMethod (((global::Java.Lang.Object) this).Handle, id_readInt16);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readInt32 calls.
		/// </summary>
		static Delegate? cb_readInt32;
#pragma warning disable 0169
		static Delegate GetReadInt32Handler ()
		{
			return cb_readInt32 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_ReadInt32));
		}

		/// <summary>
		/// Returns the managed ReadInt32 value to Java as an int.
		/// </summary>
		static int n_ReadInt32 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadInt32 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readInt32.
		/// </summary>
		IntPtr id_readInt32;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readInt32' and count(parameter)=0]"
		public unsafe int ReadInt32 ()
		{
			// The signature "()I" gives a 32-bit int.
			if (id_readInt32 == IntPtr.Zero)
				id_readInt32 = JNIEnv.GetMethodID (class_ref, "readInt32", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readInt32);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readInt64 calls. The _PP_J shape returns a long.
		/// </summary>
		static Delegate? cb_readInt64;
#pragma warning disable 0169
		static Delegate GetReadInt64Handler ()
		{
			return cb_readInt64 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_ReadInt64));
		}

		/// <summary>
		/// Returns the managed ReadInt64 value to Java as a long.
		/// </summary>
		static long n_ReadInt64 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadInt64 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readInt64.
		/// </summary>
		IntPtr id_readInt64;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readInt64' and count(parameter)=0]"
		public unsafe long ReadInt64 ()
		{
			// The signature "()J" means a 64-bit Java long, read by CallLongMethod.
			if (id_readInt64 == IntPtr.Zero)
				id_readInt64 = JNIEnv.GetMethodID (class_ref, "readInt64", "()J");
			try {
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_readInt64);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readInt8 calls. The _PP_B shape returns a byte.
		/// </summary>
		static Delegate? cb_readInt8;
#pragma warning disable 0169
		static Delegate GetReadInt8Handler ()
		{
			return cb_readInt8 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_B (n_ReadInt8));
		}

		/// <summary>
		/// Java's byte is signed, so the managed side uses sbyte, with a range of -128 to 127.
		/// </summary>
		static sbyte n_ReadInt8 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadInt8 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readInt8.
		/// </summary>
		IntPtr id_readInt8;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readInt8' and count(parameter)=0]"
		public unsafe sbyte ReadInt8 ()
		{
			// The signature "()B" means a Java byte result.
			if (id_readInt8 == IntPtr.Zero)
				id_readInt8 = JNIEnv.GetMethodID (class_ref, "readInt8", "()B");
			try {
				// CallByteMethod returns the signed value as it is. For example, a Java byte of -1
				// stays -1 rather than becoming 255.
				return JNIEnv.CallByteMethod (((global::Java.Lang.Object) this).Handle, id_readInt8);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readNull calls. The _PP_V shape returns nothing.
		/// </summary>
		static Delegate? cb_readNull;
#pragma warning disable 0169
		static Delegate GetReadNullHandler ()
		{
			return cb_readNull ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReadNull));
		}

		/// <summary>
		/// Runs the managed ReadNull; nothing is returned to Java.
		/// </summary>
		static void n_ReadNull (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadNull ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readNull.
		/// </summary>
		IntPtr id_readNull;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readNull' and count(parameter)=0]"
		public unsafe void ReadNull ()
		{
			// The signature "()V" means a void method with no arguments.
			if (id_readNull == IntPtr.Zero)
				id_readNull = JNIEnv.GetMethodID (class_ref, "readNull", "()V");
			try {
				// Only the call's side effect on the Java object matters, since there is no result
				// to read.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_readNull);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readNullOptional calls.
		/// </summary>
		static Delegate? cb_readNullOptional;
#pragma warning disable 0169
		static Delegate GetReadNullOptionalHandler ()
		{
			return cb_readNullOptional ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReadNullOptional));
		}

		/// <summary>
		/// Runs the managed ReadNullOptional with no return value.
		/// </summary>
		static void n_ReadNullOptional (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadNullOptional ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readNullOptional, looked up separately from readNull.
		/// </summary>
		IntPtr id_readNullOptional;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readNullOptional' and count(parameter)=0]"
		public unsafe void ReadNullOptional ()
		{
			// Also "()V", so callers see only its effect on the reader's state.
			if (id_readNullOptional == IntPtr.Zero)
				id_readNullOptional = JNIEnv.GetMethodID (class_ref, "readNullOptional", "()V");
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_readNullOptional);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readOctetStr calls.
		/// </summary>
		static Delegate? cb_readOctetStr;
#pragma warning disable 0169
		static Delegate GetReadOctetStrHandler ()
		{
			return cb_readOctetStr ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ReadOctetStr));
		}

		/// <summary>
		/// Returns a reference to a new Java byte array built from the managed result.
		/// </summary>
		static IntPtr n_ReadOctetStr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed bytes so Java receives its own array.
			return JNIEnv.NewArray (__this.ReadOctetStr ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readOctetStr.
		/// </summary>
		IntPtr id_readOctetStr;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readOctetStr' and count(parameter)=0]"
		public unsafe byte[] ReadOctetStr ()
		{
			// The signature "()[B" means a byte array result.
			if (id_readOctetStr == IntPtr.Zero)
				id_readOctetStr = JNIEnv.GetMethodID (class_ref, "readOctetStr", "()[B");
			try {
				// The Java array is copied into managed memory, and its local reference is
				// released by GetArray.
				return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readOctetStr), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readOid calls.
		/// </summary>
		static Delegate? cb_readOid;
#pragma warning disable 0169
		static Delegate GetReadOidHandler ()
		{
			return cb_readOid ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ReadOid));
		}

		/// <summary>
		/// Returns the managed ReadOid bytes to Java as a new Java array.
		/// </summary>
		static IntPtr n_ReadOid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ReadOid ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readOid.
		/// </summary>
		IntPtr id_readOid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readOid' and count(parameter)=0]"
		public unsafe byte[] ReadOid ()
		{
			// The signature "()[B" gives the result as raw bytes. This wrapper does not turn it
			// into any text form.
			if (id_readOid == IntPtr.Zero)
				id_readOid = JNIEnv.GetMethodID (class_ref, "readOid", "()[B");
			try {
				// Same copy-and-release pattern as the other array readers.
				return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readOid), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readSequence calls.
		/// </summary>
		static Delegate? cb_readSequence;
#pragma warning disable 0169
		static Delegate GetReadSequenceHandler ()
		{
			return cb_readSequence ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_ReadSequence));
		}

		/// <summary>
		/// Returns the managed ReadSequence int to Java.
		/// </summary>
		static int n_ReadSequence (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadSequence ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readSequence.
		/// </summary>
		IntPtr id_readSequence;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readSequence' and count(parameter)=0]"
		public unsafe int ReadSequence ()
		{
			// The signature "()I" means an int result. This wrapper does not interpret the number.
			if (id_readSequence == IntPtr.Zero)
				id_readSequence = JNIEnv.GetMethodID (class_ref, "readSequence", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readSequence);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readSet calls.
		/// </summary>
		static Delegate? cb_readSet;
#pragma warning disable 0169
		static Delegate GetReadSetHandler ()
		{
			return cb_readSet ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_ReadSet));
		}

		/// <summary>
		/// Returns the managed ReadSet int to Java.
		/// </summary>
		static int n_ReadSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadSet ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readSet.
		/// </summary>
		IntPtr id_readSet;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readSet' and count(parameter)=0]"
		public unsafe int ReadSet ()
		{
			// Uses the same "()I" shape as readSequence, with its own cached ID.
			if (id_readSet == IntPtr.Zero)
				id_readSet = JNIEnv.GetMethodID (class_ref, "readSet", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readSet);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readTag calls: one int in, int out.
		/// </summary>
		static Delegate? cb_readTag_I;
#pragma warning disable 0169
		static Delegate GetReadTag_IHandler ()
		{
			return cb_readTag_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ReadTag_I));
		}

		/// <summary>
		/// Passes the Java int p0 straight to the managed ReadTag.
		/// </summary>
		static int n_ReadTag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadTag (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readTag(int); it is distinct from the Tag getter's getTag ID.
		/// </summary>
		IntPtr id_readTag_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readTag' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe int ReadTag (int p0)
		{
			// The signature "(I)I" means one int argument and an int result.
			if (id_readTag_I == IntPtr.Zero)
				id_readTag_I = JNIEnv.GetMethodID (class_ref, "readTag", "(I)I");
			JValue* __args = stackalloc JValue [1];
			// The argument is wrapped in a JValue in a stack slot that lasts only for this call.
			__args [0] = new JValue (p0);
			try {
				// Invokes readTag with that one argument and returns the Java int.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readTag_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUint calls; the result is a long.
		/// </summary>
		static Delegate? cb_readUint;
#pragma warning disable 0169
		static Delegate GetReadUintHandler ()
		{
			return cb_readUint ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_ReadUint));
		}

		/// <summary>
		/// Returns the managed ReadUint value to Java as a long.
		/// </summary>
		static long n_ReadUint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadUint ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUint.
		/// </summary>
		IntPtr id_readUint;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUint' and count(parameter)=0]"
		public unsafe long ReadUint ()
		{
			// The signature "()J" gives a 64-bit long.
			if (id_readUint == IntPtr.Zero)
				id_readUint = JNIEnv.GetMethodID (class_ref, "readUint", "()J");
			try {
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_readUint);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUint16 calls. Its result is an int.
		/// </summary>
		static Delegate? cb_readUint16;
#pragma warning disable 0169
		static Delegate GetReadUint16Handler ()
		{
			return cb_readUint16 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_ReadUint16));
		}

		/// <summary>
		/// Returns the managed ReadUint16 value to Java as an int.
		/// </summary>
		static int n_ReadUint16 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadUint16 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUint16.
		/// </summary>
		IntPtr id_readUint16;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUint16' and count(parameter)=0]"
		public unsafe int ReadUint16 ()
		{
			// Read as a 32-bit int rather than a short. An int can hold 65535, which as a short
			// would read as -1.
			if (id_readUint16 == IntPtr.Zero)
				id_readUint16 = JNIEnv.GetMethodID (class_ref, "readUint16", "()I");
			try {
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readUint16);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUint32 calls. Its result is a long.
		/// </summary>
		static Delegate? cb_readUint32;
#pragma warning disable 0169
		static Delegate GetReadUint32Handler ()
		{
			return cb_readUint32 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_ReadUint32));
		}

		/// <summary>
		/// Returns the managed ReadUint32 value to Java as a long.
		/// </summary>
		static long n_ReadUint32 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadUint32 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUint32.
		/// </summary>
		IntPtr id_readUint32;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUint32' and count(parameter)=0]"
		public unsafe long ReadUint32 ()
		{
			// Read as a 64-bit long. A long can hold 4294967295, which as an int would read as -1.
			if (id_readUint32 == IntPtr.Zero)
				id_readUint32 = JNIEnv.GetMethodID (class_ref, "readUint32", "()J");
			try {
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_readUint32);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUint64 calls.
		/// </summary>
		static Delegate? cb_readUint64;
#pragma warning disable 0169
		static Delegate GetReadUint64Handler ()
		{
			return cb_readUint64 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_ReadUint64));
		}

		/// <summary>
		/// Returns the managed ReadUint64 value to Java as a long.
		/// </summary>
		static long n_ReadUint64 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadUint64 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUint64.
		/// </summary>
		IntPtr id_readUint64;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUint64' and count(parameter)=0]"
		public unsafe long ReadUint64 ()
		{
			// The signature "()J" means a signed 64-bit long, passed through without conversion.
			if (id_readUint64 == IntPtr.Zero)
				id_readUint64 = JNIEnv.GetMethodID (class_ref, "readUint64", "()J");
			try {
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_readUint64);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUint8 calls; the _PP_S shape returns a short.
		/// </summary>
		static Delegate? cb_readUint8;
#pragma warning disable 0169
		static Delegate GetReadUint8Handler ()
		{
			return cb_readUint8 ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_S (n_ReadUint8));
		}

		/// <summary>
		/// Returns the managed ReadUint8 value to Java as a short.
		/// </summary>
		static short n_ReadUint8 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadUint8 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUint8.
		/// </summary>
		IntPtr id_readUint8;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUint8' and count(parameter)=0]"
		public unsafe short ReadUint8 ()
		{
			// Read as a short rather than a byte. A short can hold 200, which as a signed byte
			// would read as -56.
			if (id_readUint8 == IntPtr.Zero)
				id_readUint8 = JNIEnv.GetMethodID (class_ref, "readUint8", "()S");
			try {
				// CallShortMethod returns the Java short unchanged.
				return JNIEnv.CallShortMethod (((global::Java.Lang.Object) this).Handle, id_readUint8);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed readUtf8Str calls.
		/// </summary>
		static Delegate? cb_readUtf8Str;
#pragma warning disable 0169
		static Delegate GetReadUtf8StrHandler ()
		{
			return cb_readUtf8Str ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ReadUtf8Str));
		}

		/// <summary>
		/// Returns the managed ReadUtf8Str bytes to Java as a new Java array.
		/// </summary>
		static IntPtr n_ReadUtf8Str (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bytes are copied as they are; no string conversion happens on either side.
			return JNIEnv.NewArray (__this.ReadUtf8Str ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readUtf8Str.
		/// </summary>
		IntPtr id_readUtf8Str;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='readUtf8Str' and count(parameter)=0]"
		public unsafe byte[] ReadUtf8Str ()
		{
			// The signature "()[B" returns raw bytes, not a Java String, so callers decode the
			// text themselves.
			if (id_readUtf8Str == IntPtr.Zero)
				id_readUtf8Str = JNIEnv.GetMethodID (class_ref, "readUtf8Str", "()[B");
			try {
				// Copies the Java array into a managed byte[] and releases the local reference.
				return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readUtf8Str), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed reset calls. The _PPL_V shape takes one object
		/// reference and returns nothing.
		/// </summary>
		static Delegate? cb_reset_arrayB;
#pragma warning disable 0169
		static Delegate GetReset_arrayBHandler ()
		{
			return cb_reset_arrayB ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Reset_arrayB));
		}

		/// <summary>
		/// native_p0 is a reference to the caller's Java byte array, or zero for a Java null.
		/// </summary>
		static void n_Reset_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the Java caller still owns native_p0. GetArray makes a managed
			// copy, so the managed Reset works on that copy, not on the Java array.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the managed Reset on the copied array, which may be null.
			__this.Reset (p0);
			// Writes any changes the managed Reset made back into the caller's Java array. This is
			// skipped when there was no array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for reset(byte[]).
		/// </summary>
		IntPtr id_reset_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		public unsafe void Reset (byte[]? p0)
		{
			// The signature "([B)V" means one byte array argument and no result.
			if (id_reset_arrayB == IntPtr.Zero)
				id_reset_arrayB = JNIEnv.GetMethodID (class_ref, "reset", "([B)V");
			// Copies p0 into a new Java array, because the Java method cannot see managed memory.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// One stack JValue slot carries the array reference for the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The Java reset may change the array it receives; those changes land only in the Java
			// copy until the step below.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_reset_arrayB, __args);
			// With a non-null p0, any changes Java made are copied back into the managed array, so
			// the caller sees the same contents Java left.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				// Releases the temporary Java array only after its contents have been copied back.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed status calls.
		/// </summary>
		static Delegate? cb_status;
#pragma warning disable 0169
		static Delegate GetStatusHandler ()
		{
			return cb_status ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Status));
		}

		/// <summary>
		/// Runs the managed Status; the callback returns nothing to Java.
		/// </summary>
		static void n_Status (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Status ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for status.
		/// </summary>
		IntPtr id_status;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Reader']/method[@name='status' and count(parameter)=0]"
		public unsafe void Status ()
		{
			// The signature "()V" means no arguments and no result.
			if (id_status == IntPtr.Zero)
				id_status = JNIEnv.GetMethodID (class_ref, "status", "()V");
			try {
				// Only the effect on the Java object matters here, since there is no return value.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_status);
			} finally {
			}
		}

	}
}
