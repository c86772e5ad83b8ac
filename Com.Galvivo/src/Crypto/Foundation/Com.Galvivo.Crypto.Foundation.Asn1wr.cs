/*
 * Exposes the Java class com/galvivo/crypto/foundation/Asn1wr to managed code as a peer object,
 * and lets managed subclasses override its methods. In the managed-to-Java direction, each public
 * member packs its arguments into a stack buffer and invokes the Java method through the shared
 * _members table, keyed by name and JNI signature. Byte arrays are copied into a fresh Java array
 * and copied back afterwards. In the Java-to-managed direction, each Register attribute names a
 * connector whose cached delegate lets Java call a static n_ method, which finds the managed peer
 * and calls the virtual member so that an override runs. An instance comes from the public
 * constructor, from GetInstance, or from the runtime wrapping an existing Java reference.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Asn1wr", DoNotGenerateAcw=true)]
	public class Asn1wr : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer {
		/// <summary>
		/// Each get or set goes straight through JNI to the Java instance field cCtx, whose type is
		/// long (the J after the dot in the key). No copy is kept in managed memory, so a value the
		/// Java side stores is seen at the next read here. A value set here is likewise seen at
		/// once by Java code reading the field.
		/// </summary>
		[Register ("cCtx")]
		public long CCtx {			get {				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);			}			set {				_members.InstanceFields.SetValue ("cCtx.J", this, value);			}		}

		/// <summary>
		/// This is the JNI class reference of the Java type, taken from the shared member table.
		/// The new modifier hides the base class's class_ref, so code that names class_ref in this
		/// class gets Asn1wr's Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// This single static table serves every member of the class. It holds the Java class
		/// reference and caches field and method IDs under keys such as "hasError.()Z". Each key
		/// must match the Java name and signature exactly, or the lookup fails with a Java error
		/// the first time that member is used. The managed type recorded here is Asn1wr, whatever
		/// the runtime type of the instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Asn1wr", typeof (Asn1wr));

		/// <summary>
		/// Java.Lang.Object reads this property whenever it needs the member table for an instance.
		/// The two attributes only hide it from debugger views and code completion; they do not
		/// change behaviour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared table makes every instance, including subclass instances,
			// resolve members against com/galvivo/crypto/foundation/Asn1wr.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding declares. Both come from the same _members table as every call in this
		/// file, so they cannot drift apart from it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed half of the pair: the type recorded in _members, which is Asn1wr
		/// even when the instance is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object. The runtime uses
		/// it, for example, when GetObject in GetInstance or in an n_ callback meets a Java object
		/// that has no managed peer yet. transfer says whether the new wrapper takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected Asn1wr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed route of hasError. It stays null until the
		/// runtime first asks for the connector. Keeping it in a static field keeps the delegate
		/// reachable, so native code that was handed it can go on calling it for the life of the
		/// process.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_hasError;
#pragma warning disable 0169
		/// <summary>
		/// This connector is named in HasError's Register attribute. The runtime finds it by that
		/// name when it registers native methods for a Java class that backs a managed subclass.
		/// That is why nothing in this file calls it directly.
		/// </summary>
		static Delegate GetHasErrorHandler ()
		{
			// The delegate is created on the first request and reused afterwards.
			// JNINativeWrapper.CreateDelegate wraps n_HasError so that a managed exception thrown
			// inside it goes back to Java as an exception instead of escaping across the native
			// boundary.
			if (cb_hasError == null)
				cb_hasError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasError);
			return cb_hasError;
		}

		/// <summary>
		/// This is the entry point Java reaches through the delegate. jnienv is the calling
		/// thread's JNI environment, and native__this is Java's reference to the object. The Java
		/// caller keeps ownership of that reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static bool n_HasError (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this with the Java frame that passed it. GetObject
			// returns the existing managed peer, or wraps the reference through the protected
			// constructor. The ! only silences the nullable warning; it performs no check.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a managed override of HasError is what answers
			// the Java call.
			return __this.HasError;
		}
#pragma warning restore 0169
		public virtual unsafe bool HasError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='hasError' and count(parameter)=0]"
			[Register ("hasError", "()Z", "GetHasErrorHandler")]
			get {
				// When the object's managed type is Asn1wr, InvokeVirtualBooleanMethod makes an
				// ordinary virtual Java call. For a managed subclass it calls Asn1wr's Java method
				// non-virtually instead. As a result, an override that calls base.HasError reaches
				// the Java code rather than looping back into itself. The null argument pointer
				// matches the empty parameter list in ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasError.()Z", this, null);
			}
		}

		/// <summary>
		/// Uses the same lazy, process-lifetime caching as cb_hasError, here for the bytes
		/// callback.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_bytes;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Register attribute of Bytes. It returns the one
		/// cached delegate on every request.
		/// </summary>
		static Delegate GetBytesHandler ()
		{
			if (cb_bytes == null)
				cb_bytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_Bytes);
			return cb_bytes;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static sbyte n_Bytes (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of Java's reference, then hands
			// the call to the virtual Bytes method.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Bytes ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='bytes' and count(parameter)=0]"
		[Register ("bytes", "()B", "GetBytesHandler")]
		public virtual unsafe sbyte Bytes ()
		{
			// A Java byte is signed, so the result arrives as an sbyte in the range -128 to 127.
			// For example, a Java result whose bits are 0xFF shows up here as -1. Callers wanting
			// 0 to 255 must cast through byte.
			return _members.InstanceMethods.InvokeVirtualSByteMethod ("bytes.()B", this, null);
		}

		/// <summary>
		/// Holds the delegate for close. It is filled on first request and kept for the life of the
		/// process.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_close;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for Close. It is looked up by the name in Close's Register
		/// attribute.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// The callback returns nothing to Java. An exception from a managed override is
			// handled by the wrapper that CreateDelegate built.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// This only invokes the Java close method, which takes no arguments and returns
			// nothing. It does not release the JNI handle this wrapper holds; that stays with
			// Dispose on Java.Lang.Object. A Java exception thrown by close surfaces as a managed
			// exception from this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		/// <summary>
		/// Holds the delegate for finish(boolean). It is created once on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_finish_Z;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in Finish's Register attribute. It wraps n_Finish_Z.
		/// </summary>
		static Delegate GetFinish_ZHandler ()
		{
			if (cb_finish_Z == null)
				cb_finish_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_Finish_Z);
			return cb_finish_Z;
		}

		/// <summary>
		/// Java passes its boolean argument through as doNotAdjust. The managed override's int
		/// result becomes the int that finish returns on the Java side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_Finish_Z (IntPtr jnienv, IntPtr native__this, bool doNotAdjust)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Finish (doNotAdjust);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='finish' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("finish", "(Z)I", "GetFinish_ZHandler")]
		public virtual unsafe int Finish (bool doNotAdjust)
		{
			// The one-slot argument buffer is stackalloc'd, so no heap memory is used. It lives
			// until the method returns, which covers the JNI call that reads it.
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// JniArgumentValue(bool) stores the value as a Java boolean. Its slot in __args
				// must match the single Z in (Z)I.
				__args [0] = new JniArgumentValue (doNotAdjust);
				// This call uses the same virtual or non-virtual choice as the other instance
				// calls. The Java int comes back unchanged as the method's result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("finish.(Z)I", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Asn1wr;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Asn1wr GetInstance (long cCtx)
		{
			// This static method has an empty connector in its Register attribute, because a
			// static member cannot be overridden. So there is no n_ route back from Java for it.
			// The long cCtx is passed as a Java long, matching the J in
			// (J)Lcom/galvivo/crypto/foundation/Asn1wr;.
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// This is a static call on the Java class, so no instance is needed. It returns a
				// JNI local reference to whatever object the Java method produced.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(J)Lcom/galvivo/crypto/foundation/Asn1wr;", __args);
				// TransferLocalRef gives the returned local reference to GetObject, which releases
				// it once it holds a reference of its own. If a managed peer already exists for
				// that Java object, that peer is returned; otherwise a new one is made through the
				// protected constructor. A Java null comes back as null despite the !.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for len. It is created once and then reused.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_len;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for Len. The runtime fetches it by the name in Len's Register
		/// attribute.
		/// </summary>
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
			return cb_len;
		}

		/// <summary>
		/// Finds the peer for native__this and forwards to the virtual Len, so an override supplies
		/// the int that Java receives.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Len ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			// Calls len with no arguments, hence the null argument pointer. The Java int result is
			// returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("len.()I", this, null);
		}

		/// <summary>
		/// Holds the delegate for reserve(int). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_reserve_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in Reserve's Register attribute.
		/// </summary>
		static Delegate GetReserve_IHandler ()
		{
			if (cb_reserve_I == null)
				cb_reserve_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_B) n_Reserve_I);
			return cb_reserve_I;
		}

		/// <summary>
		/// len arrives as a Java int. The override's sbyte result goes back to Java as a Java byte.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static sbyte n_Reserve_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reserve (len);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='reserve' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("reserve", "(I)B", "GetReserve_IHandler")]
		public virtual unsafe sbyte Reserve (int len)
		{
			try {

				// The single int fills the one slot required by (I)B. The result is a signed byte,
				// as with Bytes.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (len);
				// Same dispatch as the other instance calls. A negative len is passed through
				// unchanged, because no range check happens on the managed side.
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("reserve.(I)B", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for reset(byte[], int). It is created once on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_reset_arrayBI;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for Reset. It wraps n_Reset_arrayBI.
		/// </summary>
		static Delegate GetReset_arrayBIHandler ()
		{
			if (cb_reset_arrayBI == null)
				cb_reset_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Reset_arrayBI);
			return cb_reset_arrayBI;
		}

		/// <summary>
		/// Java passes a reference to its own byte array plus an int. The managed override works on
		/// a managed copy of that array.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static void n_Reset_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int outLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte array. __out is null when
			// Java passed null, and the override then receives null despite the !.
			byte[]? __out = (byte[]?) JNIEnv.GetArray (native__out, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Arguments go to the virtual Reset in the order Java gave them: the array first, then
			// outLen.
			__this.Reset (__out!, outLen);
			// Copies whatever the override wrote back into the Java array Java passed in, so the
			// Java caller sees those bytes. This is skipped when no array was given.
			if (__out != null)
				JNIEnv.CopyArray (__out, native__out);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='reset' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("reset", "([BI)V", "GetReset_arrayBIHandler")]
		public virtual unsafe void Reset (byte[] @out, int outLen)
		{
			// Builds a new Java byte array holding a copy of @out's contents. Java works on that
			// copy, not on the managed array itself.
			var native_out__ = JNIEnv.NewArray (@out);
			try {

				// Two slots are needed for ([BI)V: the array reference first and the int second.
				// The order must not change.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_out__);
				__args [1] = new JniArgumentValue (outLen);
				// The call returns nothing. Any bytes Java writes into the array land in the Java
				// copy until the finally block runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.([BI)V", this, __args);
			} finally {
				// This block runs whether the call returned or threw. When @out is not null, the
				// Java array's contents are copied back into @out and the local reference is
				// released. Because the copy happens only here, @out shows the array as it was
				// when reset returned; later changes Java makes to its own copy never reach @out.
				if (@out != null) {
				JNIEnv.CopyArray (native_out__, @out);
				JNIEnv.DeleteLocalRef (native_out__);
				}
				// Keeps @out reachable up to this point, after the copy back has finished.
				GC.KeepAlive (@out);
			}
		}

		/// <summary>
		/// Holds the delegate for status(). It is created once and then reused.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_status;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in Status's Register attribute.
		/// </summary>
		static Delegate GetStatusHandler ()
		{
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Status);
			return cb_status;
		}

		/// <summary>
		/// The callback has no arguments beyond the environment and the object, and returns
		/// nothing. It only forwards to the virtual Status.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static void n_Status (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Status ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='status' and count(parameter)=0]"
		[Register ("status", "()V", "GetStatusHandler")]
		public virtual unsafe void Status ()
		{
			// Calls status with no arguments and no result. Any effect it has is visible only
			// through other calls, such as HasError.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("status.()V", this, null);
		}

		/// <summary>
		/// Holds the delegate for unwrittenLen(). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_unwrittenLen;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for UnwrittenLen.
		/// </summary>
		static Delegate GetUnwrittenLenHandler ()
		{
			if (cb_unwrittenLen == null)
				cb_unwrittenLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UnwrittenLen);
			return cb_unwrittenLen;
		}

		/// <summary>
		/// Forwards to the virtual UnwrittenLen, so an override answers Java's call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_UnwrittenLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnwrittenLen ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='unwrittenLen' and count(parameter)=0]"
		[Register ("unwrittenLen", "()I", "GetUnwrittenLenHandler")]
		public virtual unsafe int UnwrittenLen ()
		{
			// Returns the Java int unchanged. Every call crosses JNI again, so successive calls
			// can return different values as the Java object changes.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("unwrittenLen.()I", this, null);
		}

		/// <summary>
		/// Holds the delegate for writeBool(boolean). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeBool_Z;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteBool's Register attribute.
		/// </summary>
		static Delegate GetWriteBool_ZHandler ()
		{
			if (cb_writeBool_Z == null)
				cb_writeBool_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_WriteBool_Z);
			return cb_writeBool_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a C# bool. The override's int result becomes the Java return
		/// value.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteBool_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteBool (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeBool' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("writeBool", "(Z)I", "GetWriteBool_ZHandler")]
		public virtual unsafe int WriteBool (bool value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// true and false are passed as a Java boolean in the one slot of (Z)I.
				__args [0] = new JniArgumentValue (value);
				// The int result from Java is returned without interpretation on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeBool.(Z)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeContextTag(int, int). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeContextTag_II;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteContextTag.
		/// </summary>
		static Delegate GetWriteContextTag_IIHandler ()
		{
			if (cb_writeContextTag_II == null)
				cb_writeContextTag_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_WriteContextTag_II);
			return cb_writeContextTag_II;
		}

		/// <summary>
		/// tag and len arrive in that order from Java and are passed on in the same order.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteContextTag_II (IntPtr jnienv, IntPtr native__this, int tag, int len)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteContextTag (tag, len);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeContextTag' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("writeContextTag", "(II)I", "GetWriteContextTag_IIHandler")]
		public virtual unsafe int WriteContextTag (int tag, int len)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Both arguments are Java ints, so swapping slots 0 and 1 would still compile and
				// run, but would silently exchange the two values. Slot 0 must stay tag and slot 1
				// must stay len, matching (II)I.
				__args [0] = new JniArgumentValue (tag);
				__args [1] = new JniArgumentValue (len);
				// Uses the same dispatch rule as the other calls. The Java int result is returned
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeContextTag.(II)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeData(byte[]). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeData_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteData's Register attribute.
		/// </summary>
		static Delegate GetWriteData_arrayBHandler ()
		{
			if (cb_writeData_arrayB == null)
				cb_writeData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteData_arrayB);
			return cb_writeData_arrayB;
		}

		/// <summary>
		/// Java hands over its own array. The override receives a managed copy, and the copy is
		/// written back afterwards.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed one. A Java null becomes a managed null.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is held in __ret so the array can be copied back before returning.
			int __ret = __this.WriteData (data!);
			// Any changes the override made to data are copied into Java's array before control
			// returns to Java.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeData", "([B)I", "GetWriteData_arrayBHandler")]
		public virtual unsafe int WriteData (byte[] data)
		{
			// data is copied into a new Java byte array. Java sees that copy, and its length
			// equals data.Length.
			var native_data__ = JNIEnv.NewArray (data);
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data__);
				// The array reference fills the single slot of ([B)I.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeData.([B)I", this, __args);
			} finally {
				// This runs even if the call threw. The Java copy is written back into data, so
				// any change Java made to the array shows up in the caller's array, and the local
				// reference is freed.
				if (data != null) {
				JNIEnv.CopyArray (native_data__, data);
				JNIEnv.DeleteLocalRef (native_data__);
				}
				// Keeps data alive until the copy back is complete.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Holds the delegate for writeInt(int). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeInt_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteInt.
		/// </summary>
		static Delegate GetWriteInt_IHandler ()
		{
			if (cb_writeInt_I == null)
				cb_writeInt_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteInt_I);
			return cb_writeInt_I;
		}

		/// <summary>
		/// Java's int is forwarded to the virtual WriteInt. The override's int becomes Java's
		/// result.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteInt_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteInt (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeInt", "(I)I", "GetWriteInt_IHandler")]
		public virtual unsafe int WriteInt (int value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// WriteInt and WriteInt32 both take an int, but they reach two different Java
				// methods, writeInt and writeInt32, chosen by the key string. Each keeps its own
				// cached method ID.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeInt.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeInt16(short). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeInt16_S;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteInt16's Register attribute.
		/// </summary>
		static Delegate GetWriteInt16_SHandler ()
		{
			if (cb_writeInt16_S == null)
				cb_writeInt16_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I) n_WriteInt16_S);
			return cb_writeInt16_S;
		}

		/// <summary>
		/// A Java short maps to C# short, so the override sees values from -32768 to 32767.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteInt16_S (IntPtr jnienv, IntPtr native__this, short value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteInt16 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeInt16' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("writeInt16", "(S)I", "GetWriteInt16_SHandler")]
		public virtual unsafe int WriteInt16 (short value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A C# short is stored as the Java short required by (S)I. A value such as 40000
				// does not fit and needs an explicit cast, which would turn it into -25536.
				__args [0] = new JniArgumentValue (value);
				// The Java int result is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeInt16.(S)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeInt32(int). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeInt32_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteInt32.
		/// </summary>
		static Delegate GetWriteInt32_IHandler ()
		{
			if (cb_writeInt32_I == null)
				cb_writeInt32_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteInt32_I);
			return cb_writeInt32_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual WriteInt32.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteInt32_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteInt32 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeInt32' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeInt32", "(I)I", "GetWriteInt32_IHandler")]
		public virtual unsafe int WriteInt32 (int value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeInt32.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeInt64(long). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeInt64_J;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteInt64's Register attribute.
		/// </summary>
		static Delegate GetWriteInt64_JHandler ()
		{
			if (cb_writeInt64_J == null)
				cb_writeInt64_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteInt64_J);
			return cb_writeInt64_J;
		}

		/// <summary>
		/// A Java long maps to C# long, covering the full 64-bit signed range.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteInt64_J (IntPtr jnienv, IntPtr native__this, long value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteInt64 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeInt64' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("writeInt64", "(J)I", "GetWriteInt64_JHandler")]
		public virtual unsafe int WriteInt64 (long value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The value is stored as a Java long, matching the J in (J)I.
				__args [0] = new JniArgumentValue (value);
				// The result is a Java int even though the argument is 64-bit.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeInt64.(J)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeInt8(byte). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeInt8_B;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteInt8.
		/// </summary>
		static Delegate GetWriteInt8_BHandler ()
		{
			if (cb_writeInt8_B == null)
				cb_writeInt8_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_I) n_WriteInt8_B);
			return cb_writeInt8_B;
		}

		/// <summary>
		/// A Java byte arrives as sbyte, in the range -128 to 127.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteInt8_B (IntPtr jnienv, IntPtr native__this, sbyte value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteInt8 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeInt8' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("writeInt8", "(B)I", "GetWriteInt8_BHandler")]
		public virtual unsafe int WriteInt8 (sbyte value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The parameter is sbyte because a Java byte is signed. A C# byte such as 200 must
				// be cast first, and (sbyte)200 is -56.
				__args [0] = new JniArgumentValue (value);
				// The int result is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeInt8.(B)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeLen(int). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeLen_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteLen's Register attribute.
		/// </summary>
		static Delegate GetWriteLen_IHandler ()
		{
			if (cb_writeLen_I == null)
				cb_writeLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteLen_I);
			return cb_writeLen_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the virtual WriteLen.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteLen_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteLen (len);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeLen", "(I)I", "GetWriteLen_IHandler")]
		public virtual unsafe int WriteLen (int len)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (len);
				// len is passed as a Java int in the single slot of (I)I. No range check is done
				// here, so zero and negative values reach Java as they are.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeLen.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeNull(). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeNull;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteNull.
		/// </summary>
		static Delegate GetWriteNullHandler ()
		{
			if (cb_writeNull == null)
				cb_writeNull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WriteNull);
			return cb_writeNull;
		}

		/// <summary>
		/// The callback takes no arguments from Java and returns the override's int.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteNull (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteNull ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeNull' and count(parameter)=0]"
		[Register ("writeNull", "()I", "GetWriteNullHandler")]
		public virtual unsafe int WriteNull ()
		{
			// Calls writeNull with no arguments and returns its Java int.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("writeNull.()I", this, null);
		}

		/// <summary>
		/// Holds the delegate for writeOctetStr(byte[]). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeOctetStr_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteOctetStr's Register attribute.
		/// </summary>
		static Delegate GetWriteOctetStr_arrayBHandler ()
		{
			if (cb_writeOctetStr_arrayB == null)
				cb_writeOctetStr_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOctetStr_arrayB);
			return cb_writeOctetStr_arrayB;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteOctetStr_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's array is copied into a managed array, or becomes null when Java passed null.
			// The override's edits are copied back before the result is returned.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOctetStr (value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeOctetStr' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeOctetStr", "([B)I", "GetWriteOctetStr_arrayBHandler")]
		public virtual unsafe int WriteOctetStr (byte[] value)
		{
			// value is copied into a new Java array, following the same copy-in, copy-out rule as
			// WriteData.
			var native_value__ = JNIEnv.NewArray (value);
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value__);
				// The array reference fills the single slot of ([B)I.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeOctetStr.([B)I", this, __args);
			} finally {
				// When value is not null, Java's copy is written back into value and the local
				// reference is released, even after an exception.
				if (value != null) {
				JNIEnv.CopyArray (native_value__, value);
				JNIEnv.DeleteLocalRef (native_value__);
				}
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Holds the delegate for writeOctetStrAsBitstring(byte[]). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeOctetStrAsBitstring_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteOctetStrAsBitstring.
		/// </summary>
		static Delegate GetWriteOctetStrAsBitstring_arrayBHandler ()
		{
			if (cb_writeOctetStrAsBitstring_arrayB == null)
				cb_writeOctetStrAsBitstring_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOctetStrAsBitstring_arrayB);
			return cb_writeOctetStrAsBitstring_arrayB;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteOctetStrAsBitstring_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array for the override, and copies it back before returning __ret.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOctetStrAsBitstring (value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeOctetStrAsBitstring' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeOctetStrAsBitstring", "([B)I", "GetWriteOctetStrAsBitstring_arrayBHandler")]
		public virtual unsafe int WriteOctetStrAsBitstring (byte[] value)
		{
			// The managed array is copied into a fresh Java array. Java never touches value's
			// memory directly.
			var native_value__ = JNIEnv.NewArray (value);
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value__);
				// This call is keyed by its own Java name, so it reaches a different method from
				// writeOctetStr even though the signatures are the same.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeOctetStrAsBitstring.([B)I", this, __args);
			} finally {
				// Copies the Java array back into value and frees the local reference, whether or
				// not the call succeeded.
				if (value != null) {
				JNIEnv.CopyArray (native_value__, value);
				JNIEnv.DeleteLocalRef (native_value__);
				}
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Holds the delegate for writeOid(byte[]). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeOid_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteOid's Register attribute.
		/// </summary>
		static Delegate GetWriteOid_arrayBHandler ()
		{
			if (cb_writeOid_arrayB == null)
				cb_writeOid_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteOid_arrayB);
			return cb_writeOid_arrayB;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteOid_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array for the override. A null array stays null.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteOid (value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeOid' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeOid", "([B)I", "GetWriteOid_arrayBHandler")]
		public virtual unsafe int WriteOid (byte[] value)
		{
			// value is copied into a new Java byte array before the call.
			var native_value__ = JNIEnv.NewArray (value);
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value__);
				// The single array slot matches ([B)I. The Java int result is returned.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeOid.([B)I", this, __args);
			} finally {
				// After the call, Java's copy is written back into value and the local reference
				// is released.
				if (value != null) {
				JNIEnv.CopyArray (native_value__, value);
				JNIEnv.DeleteLocalRef (native_value__);
				}
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Holds the delegate for writeSequence(int). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeSequence_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteSequence.
		/// </summary>
		static Delegate GetWriteSequence_IHandler ()
		{
			if (cb_writeSequence_I == null)
				cb_writeSequence_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteSequence_I);
			return cb_writeSequence_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual WriteSequence, so an override answers Java's call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteSequence_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteSequence (len);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeSequence' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeSequence", "(I)I", "GetWriteSequence_IHandler")]
		public virtual unsafe int WriteSequence (int len)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (len);
				// len is passed as a Java int. No check is made here, so the Java method decides
				// what zero or a negative value means.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeSequence.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeSet(int). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeSet_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteSet's Register attribute.
		/// </summary>
		static Delegate GetWriteSet_IHandler ()
		{
			if (cb_writeSet_I == null)
				cb_writeSet_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteSet_I);
			return cb_writeSet_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual WriteSet.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteSet_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteSet (len);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeSet' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeSet", "(I)I", "GetWriteSet_IHandler")]
		public virtual unsafe int WriteSet (int len)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (len);
				// This has the same single-int shape as WriteSequence, but the key string sends it
				// to the Java method writeSet.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeSet.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeTag(int). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeTag_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteTag.
		/// </summary>
		static Delegate GetWriteTag_IHandler ()
		{
			if (cb_writeTag_I == null)
				cb_writeTag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteTag_I);
			return cb_writeTag_I;
		}

		/// <summary>
		/// Forwards Java's int tag to the virtual WriteTag.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteTag_I (IntPtr jnienv, IntPtr native__this, int tag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteTag (tag);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeTag' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeTag", "(I)I", "GetWriteTag_IHandler")]
		public virtual unsafe int WriteTag (int tag)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tag);
				// The tag is passed as one Java int. This call has a single argument, unlike
				// WriteContextTag, which takes two.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeTag.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUint(long). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUint_J;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteUint's Register attribute.
		/// </summary>
		static Delegate GetWriteUint_JHandler ()
		{
			if (cb_writeUint_J == null)
				cb_writeUint_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint_J);
			return cb_writeUint_J;
		}

		/// <summary>
		/// The Java long arrives as a signed C# long.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUint_J (IntPtr jnienv, IntPtr native__this, long value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteUint (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUint' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("writeUint", "(J)I", "GetWriteUint_JHandler")]
		public virtual unsafe int WriteUint (long value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The parameter is a signed long because the signature is (J)I. A ulong argument
				// needs an unchecked cast, which would turn 18446744073709551615 into -1.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUint.(J)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUint16(int). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUint16_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteUint16.
		/// </summary>
		static Delegate GetWriteUint16_IHandler ()
		{
			if (cb_writeUint16_I == null)
				cb_writeUint16_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_WriteUint16_I);
			return cb_writeUint16_I;
		}

		/// <summary>
		/// Java's int is passed straight to the virtual WriteUint16.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUint16_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteUint16 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUint16' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeUint16", "(I)I", "GetWriteUint16_IHandler")]
		public virtual unsafe int WriteUint16 (int value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value travels as a Java int, so 65535 fits without any cast. Nothing on the
				// managed side limits it to that range.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUint16.(I)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUint32(long). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUint32_J;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteUint32's Register attribute.
		/// </summary>
		static Delegate GetWriteUint32_JHandler ()
		{
			if (cb_writeUint32_J == null)
				cb_writeUint32_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint32_J);
			return cb_writeUint32_J;
		}

		/// <summary>
		/// Java's long is forwarded to the virtual WriteUint32.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUint32_J (IntPtr jnienv, IntPtr native__this, long value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteUint32 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUint32' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("writeUint32", "(J)I", "GetWriteUint32_JHandler")]
		public virtual unsafe int WriteUint32 (long value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The parameter is a long, so a value such as 4000000000, which is above
				// int.MaxValue (2147483647), can be passed directly as a Java long.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUint32.(J)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUint64(long). It is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUint64_J;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteUint64.
		/// </summary>
		static Delegate GetWriteUint64_JHandler ()
		{
			if (cb_writeUint64_J == null)
				cb_writeUint64_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_WriteUint64_J);
			return cb_writeUint64_J;
		}

		/// <summary>
		/// Java's long is forwarded to the virtual WriteUint64.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUint64_J (IntPtr jnienv, IntPtr native__this, long value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteUint64 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUint64' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("writeUint64", "(J)I", "GetWriteUint64_JHandler")]
		public virtual unsafe int WriteUint64 (long value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// This passes a signed Java long, as WriteUint does, but reaches the separate Java
				// method writeUint64. A ulong argument needs an unchecked cast, so ulong.MaxValue
				// arrives as -1.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUint64.(J)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUint8(short). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUint8_S;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WriteUint8's Register attribute.
		/// </summary>
		static Delegate GetWriteUint8_SHandler ()
		{
			if (cb_writeUint8_S == null)
				cb_writeUint8_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I) n_WriteUint8_S);
			return cb_writeUint8_S;
		}

		/// <summary>
		/// The Java short arrives as a C# short.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUint8_S (IntPtr jnienv, IntPtr native__this, short value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteUint8 (value);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUint8' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("writeUint8", "(S)I", "GetWriteUint8_SHandler")]
		public virtual unsafe int WriteUint8 (short value)
		{
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The parameter is a short rather than an sbyte, so a value such as 200, which
				// does not fit in sbyte, can be passed without a cast as the Java short of (S)I.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUint8.(S)I", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for writeUtf8Str(byte[]). It is created on first request.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writeUtf8Str_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector for WriteUtf8Str.
		/// </summary>
		static Delegate GetWriteUtf8Str_arrayBHandler ()
		{
			if (cb_writeUtf8Str_arrayB == null)
				cb_writeUtf8Str_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WriteUtf8Str_arrayB);
			return cb_writeUtf8Str_arrayB;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WriteUtf8Str_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array for the override, and copies its changes back before returning.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteUtf8Str (value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writeUtf8Str' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeUtf8Str", "([B)I", "GetWriteUtf8Str_arrayBHandler")]
		public virtual unsafe int WriteUtf8Str (byte[] value)
		{
			// The bytes in value are copied as they are into a new Java array; no text conversion
			// happens here.
			var native_value__ = JNIEnv.NewArray (value);
			try {

				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value__);
				// The single array slot matches ([B)I, and the Java int result is returned.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writeUtf8Str.([B)I", this, __args);
			} finally {
				// Java's copy is written back into value and the local reference is released, even
				// when the call threw.
				if (value != null) {
				JNIEnv.CopyArray (native_value__, value);
				JNIEnv.DeleteLocalRef (native_value__);
				}
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Holds the delegate for writtenLen(). It is created once.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1003:Use Thread Static Fields Properly", Justification = "These are integral to the design and jni lifecycle of this object.")]
		static Delegate? cb_writtenLen;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in WrittenLen's Register attribute.
		/// </summary>
		static Delegate GetWrittenLenHandler ()
		{
			if (cb_writtenLen == null)
				cb_writtenLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WrittenLen);
			return cb_writtenLen;
		}

		/// <summary>
		/// Forwards to the virtual WrittenLen, so an override supplies the int Java receives.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ3037:Unnecessary new", Justification = "Required for pinvoke parity")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required for pinvoke parity")]
		static int n_WrittenLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1wr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WrittenLen ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/method[@name='writtenLen' and count(parameter)=0]"
		[Register ("writtenLen", "()I", "GetWrittenLenHandler")]
		public virtual unsafe int WrittenLen ()
		{
			// Returns the Java int read at call time. Each call crosses JNI again, so values
			// before and after a write call can differ.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("writtenLen.()I", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1wr']/constructor[@name='Asn1wr' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Asn1wr () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is building this peer for a Java object
			// that already exists. In that case no second Java object may be created, so
			// construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType is passed rather than typeof(Asn1wr). For a managed subclass, the Java
			// object created then belongs to that subclass's own Java class, whose methods route
			// back to the managed overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is stored before the Java constructor runs, so a callback from that
			// constructor into an overridden method can already find this managed peer.
			// TransferLocalRef lets the peer take over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			try {
				// Completes the creation begun by StartCreateInstance, using the same ()V
				// signature. The two calls form a pair and must run in this order on the same
				// instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
