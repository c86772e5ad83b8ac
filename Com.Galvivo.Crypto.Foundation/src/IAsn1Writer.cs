/*
 * Lets managed code call a Java object that implements the
 * com/galvivo/crypto/foundation/Asn1Writer interface, and lets Java call back into a managed
 * implementation of the same interface. Managed-to-Java calls go through JNI. Each public member
 * looks up its method ID on first use, packs its arguments into JValue slots and calls the Java
 * method; byte arrays are copied out to Java and copied back afterwards. Java-to-managed calls
 * arrive at the static n_ methods, which find the managed peer for the Java handle and forward to
 * the matching interface member. The delegates for those methods are built once by the Get…Handler
 * methods. The per-instance class reference is held globally from construction until Dispose, and
 * every method lookup depends on it.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Asn1Writer']"
	[Register ("com/galvivo/crypto/foundation/Asn1Writer", DoNotGenerateAcw=true)]
	internal class IAsn1WriterInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer {

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not the interface
		/// class. It is set in the constructor and released in Dispose. Every GetMethodID call
		/// below resolves against it, so members must not be called before construction finishes or
		/// after Dispose has zeroed it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Asn1Writer interface class, taken from _members. Validate tests incoming
		/// handles against this interface class, while method lookups use the concrete class held
		/// in class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared peer-member table to the Java.Lang.Object base, which uses it to
		/// connect this type to its JNI name. The attributes hide the property from debugger
		/// displays and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the instance's concrete class reference, not the interface class, as the
		/// threshold class the base Java.Lang.Object machinery reads for this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type registered in _members, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into the managed IAsn1Writer peer for that Java object. The
		/// transfer argument decides what happens to the caller's reference to the handle.
		/// </summary>
		public static global::Com.Galvivo.Crypto.Foundation.IAsn1Writer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor keeps the handle. A handle to a Java object that does
		/// not implement Asn1Writer is rejected with an InvalidCastException that names the
		/// object's actual Java class, so no wrapper is ever built around an unrelated object.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf follows Java assignability, so any class implementing the interface,
			// directly or through a superclass, passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Asn1Writer"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference first and then lets the base disposal deal with the
		/// object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose call skip the delete; deleting the same JNI
			// global reference twice is invalid.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field is what lets the check above stop repeat deletes; after this,
			// class_ref can no longer serve method lookups.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated as the base-constructor argument, so the type check happens before
		/// any state is set up. The body then caches the object's own class for later method
		/// lookups.
		/// </summary>
		public IAsn1WriterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current JNI
			// frame on the current thread.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference lets later calls, from any thread and in any
			// frame, keep using it for GetMethodID.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Only the global copy is kept, so the local reference is freed at once rather than
			// left to occupy a slot in the frame's local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the hasError callback delegate; it stays null until the handler is
		/// first requested and is shared by all instances.
		/// </summary>
		static Delegate cb_hasError;

		/// <summary>
		/// Wraps n_HasError with JNINativeWrapper.CreateDelegate on the first request and returns
		/// that same delegate on every later request. The wrapper deals with exceptions thrown by
		/// managed code at the JNI boundary.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetHasErrorHandler ()
		{
			if (cb_hasError == null)
				cb_hasError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasError);
			return cb_hasError;
		}

		/// <summary>
		/// Entry point when Java calls hasError on an object whose implementation is managed. It
		/// resolves the managed peer for native__this and returns that peer's HasError.
		/// DoNotTransfer leaves the incoming reference owned by the JNI caller, which frees it when
		/// the native call returns.
		/// </summary>
		static bool n_HasError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasError;
		}

		/// <summary>
		/// Per-instance method ID cache, where zero means not looked up yet. The ID is resolved
		/// against class_ref, so it belongs to this wrapped object's class.
		/// </summary>
		IntPtr id_hasError;
		/// <summary>
		/// Reads Java boolean hasError() (signature ()Z). Every read makes a fresh JNI call; only
		/// the method ID is cached, never the value.
		/// </summary>
		public unsafe bool HasError {
			get {
				if (id_hasError == IntPtr.Zero)
					id_hasError = JNIEnv.GetMethodID (class_ref, "hasError", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasError);
			}
		}

		/// <summary>
		/// Static cache for the bytes callback delegate, filled on first request like cb_hasError.
		/// </summary>
		static Delegate cb_bytes;

		/// <summary>
		/// Builds the n_Bytes wrapper once and returns the cached delegate afterwards.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetBytesHandler ()
		{
			if (cb_bytes == null)
				cb_bytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_Bytes);
			return cb_bytes;
		}

		/// <summary>
		/// Java-to-managed entry for bytes(). It resolves the peer and returns its Bytes() result
		/// to Java as a byte.
		/// </summary>
		static sbyte n_Bytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bytes ();
		}

		IntPtr id_bytes;
		/// <summary>
		/// Calls Java byte bytes() (signature ()B). Java bytes are signed, so the value arrives as
		/// an sbyte in the range -128..127; a Java (byte)0xFF, for example, is seen here as -1.
		/// </summary>
		public unsafe sbyte Bytes ()
		{
			if (id_bytes == IntPtr.Zero)
				id_bytes = JNIEnv.GetMethodID (class_ref, "bytes", "()B");
			return JNIEnv.CallByteMethod (Handle, id_bytes);
		}

		/// <summary>
		/// Static cache for the finish(boolean) callback delegate.
		/// </summary>
		static Delegate cb_finish_Z;

		/// <summary>
		/// Builds the n_Finish_Z wrapper once and reuses it on later requests.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetFinish_ZHandler ()
		{
			if (cb_finish_Z == null)
				cb_finish_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_Finish_Z);
			return cb_finish_Z;
		}

		/// <summary>
		/// Java-to-managed entry for finish(boolean). The argument arrives already converted to
		/// bool, and the peer's int result is returned to Java unchanged.
		/// </summary>
		static int n_Finish_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Finish (p0);
		}

		IntPtr id_finish_Z;
		public unsafe int Finish (bool p0)
		{
			if (id_finish_Z == IntPtr.Zero)
				id_finish_Z = JNIEnv.GetMethodID (class_ref, "finish", "(Z)I");
			// Allocates one JValue slot per Java parameter on the stack. The buffer lives only
			// until this method returns, which is long enough because the JNI call finishes before
			// then.
			JValue* __args = stackalloc JValue [1];
			// Stores the bool as a JNI boolean in slot 0, matching the single parameter of the
			// signature.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_finish_Z, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the len() callback delegate.
		/// </summary>
		static Delegate cb_len;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
			return cb_len;
		}

		/// <summary>
		/// Java-to-managed entry for len(); forwards to the peer's Len() and returns its int.
		/// </summary>
		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}

		IntPtr id_len;
		/// <summary>
		/// Calls Java int len() (signature ()I). It takes no arguments, so no JValue buffer is
		/// needed.
		/// </summary>
		public unsafe int Len ()
		{
			if (id_len == IntPtr.Zero)
				id_len = JNIEnv.GetMethodID (class_ref, "len", "()I");
			return JNIEnv.CallIntMethod (Handle, id_len);
		}

		/// <summary>
		/// Static cache for the reserve(int) callback delegate.
		/// </summary>
		static Delegate cb_reserve_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetReserve_IHandler ()
		{
			if (cb_reserve_I == null)
				cb_reserve_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_B) n_Reserve_I);
			return cb_reserve_I;
		}

		/// <summary>
		/// Java-to-managed entry for reserve(int). The peer's sbyte result goes back to Java as a
		/// signed byte.
		/// </summary>
		static sbyte n_Reserve_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserve (p0);
		}

		IntPtr id_reserve_I;
		/// <summary>
		/// Calls Java byte reserve(int) with signature (I)B. The result comes back as a signed
		/// sbyte, so a Java (byte)200 arrives as -56.
		/// </summary>
		public unsafe sbyte Reserve (int p0)
		{
			if (id_reserve_I == IntPtr.Zero)
				id_reserve_I = JNIEnv.GetMethodID (class_ref, "reserve", "(I)B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallByteMethod (Handle, id_reserve_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the reset(byte[], int) callback delegate.
		/// </summary>
		static Delegate cb_reset_arrayBI;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetReset_arrayBIHandler ()
		{
			if (cb_reset_arrayBI == null)
				cb_reset_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Reset_arrayBI);
			return cb_reset_arrayBI;
		}

		/// <summary>
		/// Java-to-managed entry for reset(byte[], int). The array is converted to a managed copy,
		/// handed to the peer, and copied back afterwards.
		/// </summary>
		static void n_Reset_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed byte[], so the managed Reset works
			// on a copy rather than on Java-owned memory.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Reset (p0, p1);
			// Copies anything the managed Reset wrote into the copy back into the Java array, so
			// in-place changes reach the Java caller. This step is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		IntPtr id_reset_arrayBI;
		/// <summary>
		/// Calls Java void reset(byte[], int) with signature ([BI)V. p0 travels as a fresh Java
		/// array and p1 as a Java int.
		/// </summary>
		public unsafe void Reset (byte[] p0, int p1)
		{
			if (id_reset_arrayBI == IntPtr.Zero)
				id_reset_arrayBI = JNIEnv.GetMethodID (class_ref, "reset", "([BI)V");
			// NewArray creates a new Java byte array holding a copy of p0. For a 16-byte p0, the
			// Java method receives its own 16-element array, not the managed buffer.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Two slots are filled in signature order, the array reference first and then the int;
			// JNI matches arguments by position only.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_reset_arrayBI, __args);
			// After the call, the Java array's contents are copied back into p0, so in-place
			// writes made by the Java method appear in the caller's array. The local array
			// reference is then deleted. Both steps are skipped when p0 is null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static cache for the status() callback delegate.
		/// </summary>
		static Delegate cb_status;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetStatusHandler ()
		{
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Status);
			return cb_status;
		}

		/// <summary>
		/// Java-to-managed entry for status(); forwards to the peer's Status() and returns nothing.
		/// </summary>
		static void n_Status (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Status ();
		}

		IntPtr id_status;
		/// <summary>
		/// Calls Java void status() with signature ()V; nothing is returned to the caller.
		/// </summary>
		public unsafe void Status ()
		{
			if (id_status == IntPtr.Zero)
				id_status = JNIEnv.GetMethodID (class_ref, "status", "()V");
			JNIEnv.CallVoidMethod (Handle, id_status);
		}

		/// <summary>
		/// Static cache for the unwrittenLen() callback delegate.
		/// </summary>
		static Delegate cb_unwrittenLen;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetUnwrittenLenHandler ()
		{
			if (cb_unwrittenLen == null)
				cb_unwrittenLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UnwrittenLen);
			return cb_unwrittenLen;
		}

		/// <summary>
		/// Java-to-managed entry for unwrittenLen(); returns the peer's int.
		/// </summary>
		static int n_UnwrittenLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UnwrittenLen ();
		}

		IntPtr id_unwrittenLen;
		public unsafe int UnwrittenLen ()
		{
			if (id_unwrittenLen == IntPtr.Zero)
				id_unwrittenLen = JNIEnv.GetMethodID (class_ref, "unwrittenLen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_unwrittenLen);
		}

		/// <summary>
		/// Static cache for the writeBool(boolean) callback delegate.
		/// </summary>
		static Delegate cb_writeBool_Z;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteBool_ZHandler ()
		{
			if (cb_writeBool_Z == null)
				cb_writeBool_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_WriteBool_Z);
			return cb_writeBool_Z;
		}

		/// <summary>
		/// Java-to-managed entry for writeBool(boolean); forwards the bool and returns the peer's
		/// int.
		/// </summary>
		static int n_WriteBool_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteBool (p0);
		}

		IntPtr id_writeBool_Z;
		/// <summary>
		/// Calls Java int writeBool(boolean) with signature (Z)I, passing the bool in one JValue
		/// slot and returning the int result unchanged.
		/// </summary>
		public unsafe int WriteBool (bool p0)
		{
			if (id_writeBool_Z == IntPtr.Zero)
				id_writeBool_Z = JNIEnv.GetMethodID (class_ref, "writeBool", "(Z)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeBool_Z, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeContextTag(int, int) callback delegate.
		/// </summary>
		static Delegate cb_writeContextTag_II;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteContextTag_IIHandler ()
		{
			if (cb_writeContextTag_II == null)
				cb_writeContextTag_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_WriteContextTag_II);
			return cb_writeContextTag_II;
		}

		/// <summary>
		/// Java-to-managed entry for writeContextTag(int, int). Both ints are forwarded to the peer
		/// in the order Java passed them.
		/// </summary>
		static int n_WriteContextTag_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteContextTag (p0, p1);
		}

		IntPtr id_writeContextTag_II;
		/// <summary>
		/// Calls Java int writeContextTag(int, int) with signature (II)I.
		/// </summary>
		public unsafe int WriteContextTag (int p0, int p1)
		{
			if (id_writeContextTag_II == IntPtr.Zero)
				id_writeContextTag_II = JNIEnv.GetMethodID (class_ref, "writeContextTag", "(II)I");
			// p0 goes in slot 0 and p1 in slot 1. Swapping the slots would silently exchange the
			// two Java arguments, because both are ints and JNI matches arguments by position
			// only.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeContextTag_II, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeData(byte[]) callback delegate.
		/// </summary>
		static Delegate cb_writeData_arrayB;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteData_arrayBHandler ()
		{
			if (cb_writeData_arrayB == null)
				cb_writeData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteData_arrayB);
			return cb_writeData_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeData(byte[]). The peer works on a managed copy; the copy
		/// is written back to the Java array before the result is returned.
		/// </summary>
		static int n_WriteData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The int result is captured before the copy-back, so the value returned is the one
			// the peer produced, whatever the copy does.
			int __ret = __this.WriteData (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_writeData_arrayB;
		/// <summary>
		/// Calls Java int writeData(byte[]) with signature ([B)I, sending a Java copy of p0 and
		/// returning the int result.
		/// </summary>
		public unsafe int WriteData (byte[] p0)
		{
			if (id_writeData_arrayB == IntPtr.Zero)
				id_writeData_arrayB = JNIEnv.GetMethodID (class_ref, "writeData", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeData_arrayB, __args);
			// Copies the Java array's contents back into p0 and frees the local reference, so
			// changes made by the Java side become visible in p0. Both steps are skipped for a
			// null p0.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeInt(int) callback delegate.
		/// </summary>
		static Delegate cb_writeInt_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteInt_IHandler ()
		{
			if (cb_writeInt_I == null)
				cb_writeInt_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteInt_I);
			return cb_writeInt_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeInt(int); returns the peer's int.
		/// </summary>
		static int n_WriteInt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteInt (p0);
		}

		IntPtr id_writeInt_I;
		/// <summary>
		/// Calls Java int writeInt(int) with signature (I)I. A C# int maps directly onto a Java
		/// int, so every value passes unchanged.
		/// </summary>
		public unsafe int WriteInt (int p0)
		{
			if (id_writeInt_I == IntPtr.Zero)
				id_writeInt_I = JNIEnv.GetMethodID (class_ref, "writeInt", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeInt_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeInt16(short) callback delegate.
		/// </summary>
		static Delegate cb_writeInt16_S;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteInt16_SHandler ()
		{
			if (cb_writeInt16_S == null)
				cb_writeInt16_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I) n_WriteInt16_S);
			return cb_writeInt16_S;
		}

		/// <summary>
		/// Java-to-managed entry for writeInt16(short); the Java short arrives as a C# short.
		/// </summary>
		static int n_WriteInt16_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteInt16 (p0);
		}

		IntPtr id_writeInt16_S;
		/// <summary>
		/// Calls Java int writeInt16(short) with signature (S)I. Both sides use signed 16-bit
		/// values, so the range -32768..32767 passes through unchanged.
		/// </summary>
		public unsafe int WriteInt16 (short p0)
		{
			if (id_writeInt16_S == IntPtr.Zero)
				id_writeInt16_S = JNIEnv.GetMethodID (class_ref, "writeInt16", "(S)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeInt16_S, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeInt32(int) callback delegate.
		/// </summary>
		static Delegate cb_writeInt32_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteInt32_IHandler ()
		{
			if (cb_writeInt32_I == null)
				cb_writeInt32_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteInt32_I);
			return cb_writeInt32_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeInt32(int); returns the peer's int.
		/// </summary>
		static int n_WriteInt32_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteInt32 (p0);
		}

		IntPtr id_writeInt32_I;
		/// <summary>
		/// Calls Java int writeInt32(int) with signature (I)I, passing one int slot.
		/// </summary>
		public unsafe int WriteInt32 (int p0)
		{
			if (id_writeInt32_I == IntPtr.Zero)
				id_writeInt32_I = JNIEnv.GetMethodID (class_ref, "writeInt32", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeInt32_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeInt64(long) callback delegate.
		/// </summary>
		static Delegate cb_writeInt64_J;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteInt64_JHandler ()
		{
			if (cb_writeInt64_J == null)
				cb_writeInt64_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteInt64_J);
			return cb_writeInt64_J;
		}

		/// <summary>
		/// Java-to-managed entry for writeInt64(long); the Java long arrives as a C# long.
		/// </summary>
		static int n_WriteInt64_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteInt64 (p0);
		}

		IntPtr id_writeInt64_J;
		/// <summary>
		/// Calls Java int writeInt64(long) with signature (J)I. The argument is 64-bit, but the
		/// result is still a 32-bit int.
		/// </summary>
		public unsafe int WriteInt64 (long p0)
		{
			if (id_writeInt64_J == IntPtr.Zero)
				id_writeInt64_J = JNIEnv.GetMethodID (class_ref, "writeInt64", "(J)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeInt64_J, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeInt8(byte) callback delegate.
		/// </summary>
		static Delegate cb_writeInt8_B;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteInt8_BHandler ()
		{
			if (cb_writeInt8_B == null)
				cb_writeInt8_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_I) n_WriteInt8_B);
			return cb_writeInt8_B;
		}

		/// <summary>
		/// Java-to-managed entry for writeInt8(byte); the Java byte arrives as an sbyte.
		/// </summary>
		static int n_WriteInt8_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteInt8 (p0);
		}

		IntPtr id_writeInt8_B;
		/// <summary>
		/// Calls Java int writeInt8(byte) with signature (B)I. The parameter is an sbyte because
		/// Java bytes are signed, which limits it to -128..127.
		/// </summary>
		public unsafe int WriteInt8 (sbyte p0)
		{
			if (id_writeInt8_B == IntPtr.Zero)
				id_writeInt8_B = JNIEnv.GetMethodID (class_ref, "writeInt8", "(B)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeInt8_B, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeLen(int) callback delegate.
		/// </summary>
		static Delegate cb_writeLen_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteLen_IHandler ()
		{
			if (cb_writeLen_I == null)
				cb_writeLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteLen_I);
			return cb_writeLen_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeLen(int); returns the peer's int.
		/// </summary>
		static int n_WriteLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteLen (p0);
		}

		IntPtr id_writeLen_I;
		public unsafe int WriteLen (int p0)
		{
			if (id_writeLen_I == IntPtr.Zero)
				id_writeLen_I = JNIEnv.GetMethodID (class_ref, "writeLen", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeLen_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeNull() callback delegate.
		/// </summary>
		static Delegate cb_writeNull;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteNullHandler ()
		{
			if (cb_writeNull == null)
				cb_writeNull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WriteNull);
			return cb_writeNull;
		}

		/// <summary>
		/// Java-to-managed entry for writeNull(); returns the peer's int.
		/// </summary>
		static int n_WriteNull (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteNull ();
		}

		IntPtr id_writeNull;
		/// <summary>
		/// Calls Java int writeNull() with signature ()I. It takes no arguments, so no JValue
		/// buffer is allocated.
		/// </summary>
		public unsafe int WriteNull ()
		{
			if (id_writeNull == IntPtr.Zero)
				id_writeNull = JNIEnv.GetMethodID (class_ref, "writeNull", "()I");
			return JNIEnv.CallIntMethod (Handle, id_writeNull);
		}

		/// <summary>
		/// Static cache for the writeOctetStr(byte[]) callback delegate.
		/// </summary>
		static Delegate cb_writeOctetStr_arrayB;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteOctetStr_arrayBHandler ()
		{
			if (cb_writeOctetStr_arrayB == null)
				cb_writeOctetStr_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOctetStr_arrayB);
			return cb_writeOctetStr_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeOctetStr(byte[]). It uses the same copy-in, call,
		/// copy-back sequence as n_WriteData_arrayB.
		/// </summary>
		static int n_WriteOctetStr_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOctetStr (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_writeOctetStr_arrayB;
		/// <summary>
		/// Calls Java int writeOctetStr(byte[]) with signature ([B)I. p0 travels as a fresh Java
		/// copy, and any Java-side changes are copied back into it when it is non-null.
		/// </summary>
		public unsafe int WriteOctetStr (byte[] p0)
		{
			if (id_writeOctetStr_arrayB == IntPtr.Zero)
				id_writeOctetStr_arrayB = JNIEnv.GetMethodID (class_ref, "writeOctetStr", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeOctetStr_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeOctetStrAsBitstring(byte[]) callback delegate.
		/// </summary>
		static Delegate cb_writeOctetStrAsBitstring_arrayB;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteOctetStrAsBitstring_arrayBHandler ()
		{
			if (cb_writeOctetStrAsBitstring_arrayB == null)
				cb_writeOctetStrAsBitstring_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOctetStrAsBitstring_arrayB);
			return cb_writeOctetStrAsBitstring_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeOctetStrAsBitstring(byte[]). The Java array is copied
		/// into managed memory, passed to the peer, and copied back afterwards.
		/// </summary>
		static int n_WriteOctetStrAsBitstring_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOctetStrAsBitstring (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_writeOctetStrAsBitstring_arrayB;
		/// <summary>
		/// Calls Java int writeOctetStrAsBitstring(byte[]) with signature ([B)I, using the same
		/// array round trip as WriteData.
		/// </summary>
		public unsafe int WriteOctetStrAsBitstring (byte[] p0)
		{
			if (id_writeOctetStrAsBitstring_arrayB == IntPtr.Zero)
				id_writeOctetStrAsBitstring_arrayB = JNIEnv.GetMethodID (class_ref, "writeOctetStrAsBitstring", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeOctetStrAsBitstring_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeOid(byte[]) callback delegate.
		/// </summary>
		static Delegate cb_writeOid_arrayB;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteOid_arrayBHandler ()
		{
			if (cb_writeOid_arrayB == null)
				cb_writeOid_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOid_arrayB);
			return cb_writeOid_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeOid(byte[]). The peer receives a managed copy, and that
		/// copy is written back into the Java array afterwards.
		/// </summary>
		static int n_WriteOid_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOid (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_writeOid_arrayB;
		/// <summary>
		/// Calls Java int writeOid(byte[]) with signature ([B)I. p0's bytes are sent as a new Java
		/// array, and that array's final contents are copied back into p0.
		/// </summary>
		public unsafe int WriteOid (byte[] p0)
		{
			if (id_writeOid_arrayB == IntPtr.Zero)
				id_writeOid_arrayB = JNIEnv.GetMethodID (class_ref, "writeOid", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeOid_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeSequence(int) callback delegate.
		/// </summary>
		static Delegate cb_writeSequence_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteSequence_IHandler ()
		{
			if (cb_writeSequence_I == null)
				cb_writeSequence_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteSequence_I);
			return cb_writeSequence_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeSequence(int); returns the peer's int.
		/// </summary>
		static int n_WriteSequence_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteSequence (p0);
		}

		IntPtr id_writeSequence_I;
		public unsafe int WriteSequence (int p0)
		{
			if (id_writeSequence_I == IntPtr.Zero)
				id_writeSequence_I = JNIEnv.GetMethodID (class_ref, "writeSequence", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeSequence_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeSet(int) callback delegate.
		/// </summary>
		static Delegate cb_writeSet_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteSet_IHandler ()
		{
			if (cb_writeSet_I == null)
				cb_writeSet_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteSet_I);
			return cb_writeSet_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeSet(int); returns the peer's int.
		/// </summary>
		static int n_WriteSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteSet (p0);
		}

		IntPtr id_writeSet_I;
		/// <summary>
		/// Calls Java int writeSet(int) with signature (I)I, passing one int slot.
		/// </summary>
		public unsafe int WriteSet (int p0)
		{
			if (id_writeSet_I == IntPtr.Zero)
				id_writeSet_I = JNIEnv.GetMethodID (class_ref, "writeSet", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeSet_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeTag(int) callback delegate.
		/// </summary>
		static Delegate cb_writeTag_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteTag_IHandler ()
		{
			if (cb_writeTag_I == null)
				cb_writeTag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteTag_I);
			return cb_writeTag_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeTag(int); returns the peer's int.
		/// </summary>
		static int n_WriteTag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteTag (p0);
		}

		IntPtr id_writeTag_I;
		public unsafe int WriteTag (int p0)
		{
			if (id_writeTag_I == IntPtr.Zero)
				id_writeTag_I = JNIEnv.GetMethodID (class_ref, "writeTag", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeTag_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUint(long) callback delegate.
		/// </summary>
		static Delegate cb_writeUint_J;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUint_JHandler ()
		{
			if (cb_writeUint_J == null)
				cb_writeUint_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint_J);
			return cb_writeUint_J;
		}

		/// <summary>
		/// Java-to-managed entry for writeUint(long); the Java long arrives as a C# long.
		/// </summary>
		static int n_WriteUint_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteUint (p0);
		}

		IntPtr id_writeUint_J;
		/// <summary>
		/// Calls Java int writeUint(long) with signature (J)I. The value is carried in a signed
		/// 64-bit Java long.
		/// </summary>
		public unsafe int WriteUint (long p0)
		{
			if (id_writeUint_J == IntPtr.Zero)
				id_writeUint_J = JNIEnv.GetMethodID (class_ref, "writeUint", "(J)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUint_J, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUint16(int) callback delegate.
		/// </summary>
		static Delegate cb_writeUint16_I;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUint16_IHandler ()
		{
			if (cb_writeUint16_I == null)
				cb_writeUint16_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteUint16_I);
			return cb_writeUint16_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeUint16(int); returns the peer's int.
		/// </summary>
		static int n_WriteUint16_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteUint16 (p0);
		}

		IntPtr id_writeUint16_I;
		/// <summary>
		/// Calls Java int writeUint16(int) with signature (I)I. The parameter is a full int because
		/// a Java short tops out at 32767, while a value such as 65535 fits in an int.
		/// </summary>
		public unsafe int WriteUint16 (int p0)
		{
			if (id_writeUint16_I == IntPtr.Zero)
				id_writeUint16_I = JNIEnv.GetMethodID (class_ref, "writeUint16", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUint16_I, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUint32(long) callback delegate.
		/// </summary>
		static Delegate cb_writeUint32_J;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUint32_JHandler ()
		{
			if (cb_writeUint32_J == null)
				cb_writeUint32_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint32_J);
			return cb_writeUint32_J;
		}

		/// <summary>
		/// Java-to-managed entry for writeUint32(long); the Java long arrives as a C# long.
		/// </summary>
		static int n_WriteUint32_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteUint32 (p0);
		}

		IntPtr id_writeUint32_J;
		/// <summary>
		/// Calls Java int writeUint32(long) with signature (J)I. A long is used because 4294967295
		/// exceeds the Java int maximum of 2147483647 but fits in a long.
		/// </summary>
		public unsafe int WriteUint32 (long p0)
		{
			if (id_writeUint32_J == IntPtr.Zero)
				id_writeUint32_J = JNIEnv.GetMethodID (class_ref, "writeUint32", "(J)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUint32_J, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUint64(long) callback delegate.
		/// </summary>
		static Delegate cb_writeUint64_J;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUint64_JHandler ()
		{
			if (cb_writeUint64_J == null)
				cb_writeUint64_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint64_J);
			return cb_writeUint64_J;
		}

		/// <summary>
		/// Java-to-managed entry for writeUint64(long); returns the peer's int.
		/// </summary>
		static int n_WriteUint64_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteUint64 (p0);
		}

		IntPtr id_writeUint64_J;
		/// <summary>
		/// Calls Java int writeUint64(long) with signature (J)I. The argument is carried in a
		/// signed 64-bit Java long, the widest Java integer type.
		/// </summary>
		public unsafe int WriteUint64 (long p0)
		{
			if (id_writeUint64_J == IntPtr.Zero)
				id_writeUint64_J = JNIEnv.GetMethodID (class_ref, "writeUint64", "(J)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUint64_J, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUint8(short) callback delegate.
		/// </summary>
		static Delegate cb_writeUint8_S;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUint8_SHandler ()
		{
			if (cb_writeUint8_S == null)
				cb_writeUint8_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I) n_WriteUint8_S);
			return cb_writeUint8_S;
		}

		/// <summary>
		/// Java-to-managed entry for writeUint8(short); the Java short arrives as a C# short.
		/// </summary>
		static int n_WriteUint8_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteUint8 (p0);
		}

		IntPtr id_writeUint8_S;
		/// <summary>
		/// Calls Java int writeUint8(short) with signature (S)I. A short is used because a Java
		/// byte stops at 127, while a value such as 200 fits in a short.
		/// </summary>
		public unsafe int WriteUint8 (short p0)
		{
			if (id_writeUint8_S == IntPtr.Zero)
				id_writeUint8_S = JNIEnv.GetMethodID (class_ref, "writeUint8", "(S)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUint8_S, __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the writeUtf8Str(byte[]) callback delegate.
		/// </summary>
		static Delegate cb_writeUtf8Str_arrayB;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWriteUtf8Str_arrayBHandler ()
		{
			if (cb_writeUtf8Str_arrayB == null)
				cb_writeUtf8Str_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteUtf8Str_arrayB);
			return cb_writeUtf8Str_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeUtf8Str(byte[]). The peer gets a managed copy of the Java
		/// array, and the copy is written back before the result returns.
		/// </summary>
		static int n_WriteUtf8Str_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteUtf8Str (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_writeUtf8Str_arrayB;
		/// <summary>
		/// Calls Java int writeUtf8Str(byte[]) with signature ([B)I. The bytes are passed as given,
		/// with no text conversion here, and any Java-side changes are copied back into p0.
		/// </summary>
		public unsafe int WriteUtf8Str (byte[] p0)
		{
			if (id_writeUtf8Str_arrayB == IntPtr.Zero)
				id_writeUtf8Str_arrayB = JNIEnv.GetMethodID (class_ref, "writeUtf8Str", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_writeUtf8Str_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		/// <summary>
		/// Static cache for the writtenLen() callback delegate.
		/// </summary>
		static Delegate cb_writtenLen;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Delegate.GetInvocationList preserved in Runtime.RegisterNativeMembers.")]
		static Delegate GetWrittenLenHandler ()
		{
			if (cb_writtenLen == null)
				cb_writtenLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WrittenLen);
			return cb_writtenLen;
		}

		/// <summary>
		/// Java-to-managed entry for writtenLen(); returns the peer's int.
		/// </summary>
		static int n_WrittenLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WrittenLen ();
		}

		IntPtr id_writtenLen;
		/// <summary>
		/// Calls Java int writtenLen() with signature ()I, with no arguments and no JValue buffer.
		/// </summary>
		public unsafe int WrittenLen ()
		{
			if (id_writtenLen == IntPtr.Zero)
				id_writtenLen = JNIEnv.GetMethodID (class_ref, "writtenLen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_writtenLen);
		}

		/// <summary>
		/// Peer-member table keyed by the Java interface's JNI name and this invoker type; it backs
		/// java_class_ref, JniPeerMembers and ThresholdType. As a static readonly field it is
		/// initialized before any static member that reads it, so Validate can rely on
		/// java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Asn1Writer", typeof (global::Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker));
	}
}
