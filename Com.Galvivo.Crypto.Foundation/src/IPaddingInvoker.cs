/*
 * Lets managed code call a Java object that implements the padding interface, and lets Java calls
 * reach a managed implementation of it through static entry points. The constructor verifies the
 * handle's type and keeps a global reference to its runtime class. Each outgoing method looks up
 * its JNI method ID against that class the first time it runs, caches the ID in an instance field,
 * and forwards the call through JNIEnv. Apart from those cached IDs and the class reference, the
 * invoker keeps no state between calls, so any required order among the start, process and finish
 * calls is up to the wrapped object. Byte buffers cross as copies: inputs go into new Java arrays
 * that are copied back afterwards, and returned Java arrays are copied into new managed arrays.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {

	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Padding", DoNotGenerateAcw=true)]
	internal class IPaddingInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IPadding {

		/// <summary>
		/// Ties the Java interface name to this invoker. The class handle that java_class_ref reads
		/// from it is used only by Validate; method lookups use class_ref instead.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Padding", typeof (IPaddingInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is owned by this instance,
		/// created in the constructor and deleted in Dispose.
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
			// Returns class_ref, the concrete class, rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java handle as IPadding; transfer decides who owns the passed reference
		/// afterwards.
		/// </summary>
		public static new global::Com.Galvivo.Crypto.Foundation.IPadding GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base-constructor argument, so a handle whose object is not an instance
		/// of the interface throws InvalidCastException, naming its actual class, before the base
		/// constructor runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Padding"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete makes repeated Dispose calls safe against freeing the
		/// global reference twice; the base class then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPaddingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass would expire when the current JNI
			// frame ends, so it is copied to a global reference and the local one is released
			// immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Delegate wrapping n_Configure, built on the first request and cached in this static
		/// field.
		/// </summary>
		static Delegate cb_configure_Lcom_galvivo_crypto_foundation_PaddingParams_;
		static Delegate GetConfigure_Lcom_galvivo_crypto_foundation_PaddingParams_Handler ()
		{
			if (cb_configure_Lcom_galvivo_crypto_foundation_PaddingParams_ == null)
				cb_configure_Lcom_galvivo_crypto_foundation_PaddingParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Configure_Lcom_galvivo_crypto_foundation_PaddingParams_);
			return cb_configure_Lcom_galvivo_crypto_foundation_PaddingParams_;
		}

		/// <summary>
		/// Java-to-managed call: the receiver and the PaddingParams argument are both resolved
		/// without taking ownership, because the Java caller keeps its references.
		/// </summary>
		static void n_Configure_Lcom_galvivo_crypto_foundation_PaddingParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.PaddingParams p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PaddingParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Configure (p0);
		}

		IntPtr id_configure_Lcom_galvivo_crypto_foundation_PaddingParams_;
		/// <summary>
		/// Passes p0 by its handle, with a null p0 sent as a zero handle. The call returns nothing,
		/// so there is no reference to release.
		/// </summary>
		public unsafe void Configure (global::Com.Galvivo.Crypto.Foundation.PaddingParams p0)
		{
			if (id_configure_Lcom_galvivo_crypto_foundation_PaddingParams_ == IntPtr.Zero)
				id_configure_Lcom_galvivo_crypto_foundation_PaddingParams_ = JNIEnv.GetMethodID (class_ref, "configure", "(Lcom/galvivo/crypto/foundation/PaddingParams;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_configure_Lcom_galvivo_crypto_foundation_PaddingParams_, __args);
		}

		static Delegate cb_finishDataProcessing;
		static Delegate GetFinishDataProcessingHandler ()
		{
			if (cb_finishDataProcessing == null)
				cb_finishDataProcessing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinishDataProcessing);
			return cb_finishDataProcessing;
		}

		/// <summary>
		/// The managed result is copied into a new Java array, and its local reference is returned
		/// to the Java caller.
		/// </summary>
		static IntPtr n_FinishDataProcessing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.FinishDataProcessing ());
		}

		IntPtr id_finishDataProcessing;
		/// <summary>
		/// Takes no arguments. The returned Java array is copied into a managed byte array, and its
		/// local reference is freed through TransferLocalRef.
		/// </summary>
		public unsafe byte[] FinishDataProcessing ()
		{
			if (id_finishDataProcessing == IntPtr.Zero)
				id_finishDataProcessing = JNIEnv.GetMethodID (class_ref, "finishDataProcessing", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_finishDataProcessing), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_finishPaddedDataProcessing;
		static Delegate GetFinishPaddedDataProcessingHandler ()
		{
			if (cb_finishPaddedDataProcessing == null)
				cb_finishPaddedDataProcessing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinishPaddedDataProcessing);
			return cb_finishPaddedDataProcessing;
		}

		/// <summary>
		/// Same shape as n_FinishDataProcessing, but it forwards to the padded variant.
		/// </summary>
		static IntPtr n_FinishPaddedDataProcessing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.FinishPaddedDataProcessing ());
		}

		IntPtr id_finishPaddedDataProcessing;
		/// <summary>
		/// Same marshaling as FinishDataProcessing; only the Java method name differs.
		/// </summary>
		public unsafe byte[] FinishPaddedDataProcessing ()
		{
			if (id_finishPaddedDataProcessing == IntPtr.Zero)
				id_finishPaddedDataProcessing = JNIEnv.GetMethodID (class_ref, "finishPaddedDataProcessing", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_finishPaddedDataProcessing), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_finishPaddedDataProcessingOutLen;
		static Delegate GetFinishPaddedDataProcessingOutLenHandler ()
		{
			if (cb_finishPaddedDataProcessingOutLen == null)
				cb_finishPaddedDataProcessingOutLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_FinishPaddedDataProcessingOutLen);
			return cb_finishPaddedDataProcessingOutLen;
		}

		/// <summary>
		/// Returns the managed implementation's int unchanged.
		/// </summary>
		static int n_FinishPaddedDataProcessingOutLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FinishPaddedDataProcessingOutLen ();
		}

		IntPtr id_finishPaddedDataProcessingOutLen;
		public unsafe int FinishPaddedDataProcessingOutLen ()
		{
			if (id_finishPaddedDataProcessingOutLen == IntPtr.Zero)
				id_finishPaddedDataProcessingOutLen = JNIEnv.GetMethodID (class_ref, "finishPaddedDataProcessingOutLen", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_finishPaddedDataProcessingOutLen);
		}

		static Delegate cb_len;
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
			return cb_len;
		}

		/// <summary>
		/// Forwards to the managed Len and returns its int.
		/// </summary>
		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}

		IntPtr id_len;
		/// <summary>
		/// No arguments, so there is no argument block; the wrapped object's len result is returned
		/// as a plain int.
		/// </summary>
		public unsafe int Len ()
		{
			if (id_len == IntPtr.Zero)
				id_len = JNIEnv.GetMethodID (class_ref, "len", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_len);
		}

		static Delegate cb_lenMax;
		static Delegate GetLenMaxHandler ()
		{
			if (cb_lenMax == null)
				cb_lenMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_LenMax);
			return cb_lenMax;
		}

		/// <summary>
		/// Forwards to the managed LenMax.
		/// </summary>
		static int n_LenMax (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LenMax ();
		}

		IntPtr id_lenMax;
		/// <summary>
		/// Cached lookup of lenMax with signature ()I, then a direct int call.
		/// </summary>
		public unsafe int LenMax ()
		{
			if (id_lenMax == IntPtr.Zero)
				id_lenMax = JNIEnv.GetMethodID (class_ref, "lenMax", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_lenMax);
		}

		static Delegate cb_paddedDataLen_I;
		static Delegate GetPaddedDataLen_IHandler ()
		{
			if (cb_paddedDataLen_I == null)
				cb_paddedDataLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PaddedDataLen_I);
			return cb_paddedDataLen_I;
		}

		/// <summary>
		/// The int arrives by value from JNI and is passed on unchanged.
		/// </summary>
		static int n_PaddedDataLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddedDataLen (p0);
		}

		IntPtr id_paddedDataLen_I;
		public unsafe int PaddedDataLen (int p0)
		{
			if (id_paddedDataLen_I == IntPtr.Zero)
				id_paddedDataLen_I = JNIEnv.GetMethodID (class_ref, "paddedDataLen", "(I)I");
			// An int argument is stored by value in the single JValue, so no JNI reference is
			// created or has to be freed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_paddedDataLen_I, __args);
		}

		static Delegate cb_processData_arrayB;
		static Delegate GetProcessData_arrayBHandler ()
		{
			if (cb_processData_arrayB == null)
				cb_processData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessData_arrayB);
			return cb_processData_arrayB;
		}

		/// <summary>
		/// The Java input array is copied into a managed array before processing. After the call
		/// that array is copied back, so edits the implementation makes to its input show up in the
		/// Java buffer.
		/// </summary>
		static IntPtr n_ProcessData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.ProcessData (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_processData_arrayB;
		/// <summary>
		/// Sends p0 as a fresh Java array and copies the returned Java array into a new managed
		/// one, taking ownership of the returned local reference.
		/// </summary>
		public unsafe byte[] ProcessData (byte[] p0)
		{
			if (id_processData_arrayB == IntPtr.Zero)
				id_processData_arrayB = JNIEnv.GetMethodID (class_ref, "processData", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_processData_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Writes the Java buffer's contents back into p0 and deletes the temporary array. With
			// a null p0 neither step runs.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_processPaddedData_arrayB;
		static Delegate GetProcessPaddedData_arrayBHandler ()
		{
			if (cb_processPaddedData_arrayB == null)
				cb_processPaddedData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessPaddedData_arrayB);
			return cb_processPaddedData_arrayB;
		}

		/// <summary>
		/// Uses the same copy-in and copy-back marshaling as n_ProcessData_arrayB, aimed at the
		/// padded-data method.
		/// </summary>
		static IntPtr n_ProcessPaddedData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.ProcessPaddedData (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_processPaddedData_arrayB;
		/// <summary>
		/// Marshals exactly as ProcessData does. p0 may be modified by the copy-back, so callers
		/// that need the original bytes should pass a copy.
		/// </summary>
		public unsafe byte[] ProcessPaddedData (byte[] p0)
		{
			if (id_processPaddedData_arrayB == IntPtr.Zero)
				id_processPaddedData_arrayB = JNIEnv.GetMethodID (class_ref, "processPaddedData", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_processPaddedData_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_startDataProcessing;
		static Delegate GetStartDataProcessingHandler ()
		{
			if (cb_startDataProcessing == null)
				cb_startDataProcessing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDataProcessing);
			return cb_startDataProcessing;
		}

		/// <summary>
		/// Resolves the managed peer and calls StartDataProcessing; there is nothing to return.
		/// </summary>
		static void n_StartDataProcessing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartDataProcessing ();
		}

		IntPtr id_startDataProcessing;
		/// <summary>
		/// A void call with no arguments; only the method ID is cached.
		/// </summary>
		public unsafe void StartDataProcessing ()
		{
			if (id_startDataProcessing == IntPtr.Zero)
				id_startDataProcessing = JNIEnv.GetMethodID (class_ref, "startDataProcessing", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startDataProcessing);
		}

		static Delegate cb_startPaddedDataProcessing;
		static Delegate GetStartPaddedDataProcessingHandler ()
		{
			if (cb_startPaddedDataProcessing == null)
				cb_startPaddedDataProcessing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartPaddedDataProcessing);
			return cb_startPaddedDataProcessing;
		}

		/// <summary>
		/// Forwards to the managed StartPaddedDataProcessing.
		/// </summary>
		static void n_StartPaddedDataProcessing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IPadding __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartPaddedDataProcessing ();
		}

		IntPtr id_startPaddedDataProcessing;
		/// <summary>
		/// Looks up startPaddedDataProcessing with signature ()V once, then invokes it on the
		/// wrapped object each time.
		/// </summary>
		public unsafe void StartPaddedDataProcessing ()
		{
			if (id_startPaddedDataProcessing == IntPtr.Zero)
				id_startPaddedDataProcessing = JNIEnv.GetMethodID (class_ref, "startPaddedDataProcessing", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startPaddedDataProcessing);
		}

	}
}
