/*
 * Lets managed code call a set of Java instance methods of the FoundationJNI binding whose names
 * start with asn1rd, and lets managed subclasses override them when Java calls them. Each public
 * method puts its arguments into a stack buffer and invokes the Java method named by a
 * name-plus-JNI-signature string. Array results are turned into managed byte arrays. For most
 * methods, a static handler builds and caches a delegate to a static n_ callback, and the Register
 * attribute names that handler. The callback finds the managed peer of the calling Java object and
 * calls the virtual managed method, so calls from either side meet in one overridable member.
 * Asn1rd_new takes no argument and returns a long; every other method takes a long first argument
 * and passes it through unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation {

	partial class FoundationJNI {
		/// <summary>
		/// Binds this member to the Java method asn1rd_getTag with JNI signature (J)I, meaning one
		/// Java long in and one Java int out; the third argument names the static handler the
		/// runtime looks up to get the callback used for overrides.
		/// </summary>
		[Register ("asn1rd_getTag", "(J)I", "GetAsn1rd_getTag_JHandler")]
		public unsafe virtual int Asn1rd_getTag (long p0)
		{
			// This name-plus-signature string is the key used to look up the Java method ID. It
			// must match the Register attribute exactly, or the lookup would resolve a different
			// method or none at all.
			const string __id = "asn1rd_getTag.(J)I";

			// One slot for the single long argument. Because stackalloc places the buffer on the
			// stack, it needs no pinning and goes away when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invokes the Java method on this object's Java peer. The Java int is returned as is,
			// because JNI int and C# int are both 32-bit signed.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and caches it in a static field. Later
		/// requests get the same instance, and the delegate stays reachable for as long as Java
		/// holds the native function pointer made from it.
		/// </summary>
		static Delegate GetAsn1rd_hasError_JHandler ()
		{
			// The delegate is created lazily, only when the runtime first asks for this handler.
			if (cb_asn1rd_hasError_J is null)
				cb_asn1rd_hasError_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_Asn1rd_hasError_J);
			return cb_asn1rd_hasError_J;
		}

		/// <summary>
		/// Java calls this entry point with the thread's JNI environment and a reference to the
		/// Java object. The Winapi convention means the platform's default calling convention for
		/// native callbacks.
		/// </summary>
		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static bool n_Asn1rd_hasError_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer leaves the reference owned by the Java caller, so the managed wrapper
			// never deletes it. The null-forgiving operator assumes a managed peer exists for that
			// Java object.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual managed method, so an override in a managed subclass runs;
			// the JNI boolean result goes back to Java as Z.
			return __this.Asn1rd_hasError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)Z: one Java long in, one Java boolean out.
		/// </summary>
		[Register ("asn1rd_hasError", "(J)Z", "GetAsn1rd_hasError_JHandler")]
		public unsafe virtual bool Asn1rd_hasError (long p0)
		{
			const string __id = "asn1rd_hasError.(J)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The JNI boolean result arrives as a C# bool, true or false, with no further
			// conversion.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached pattern as the other handlers; the delegate type Func&lt;IntPtr,
		/// IntPtr, long, int&gt; must match the parameter and return types of n_Asn1rd_leftLen_J.
		/// </summary>
		static Delegate GetAsn1rd_leftLen_JHandler ()
		{
			if (cb_asn1rd_leftLen_J is null)
				cb_asn1rd_leftLen_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_leftLen_J);
			return cb_asn1rd_leftLen_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_leftLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Finds the managed object for the Java reference without taking ownership of the
			// reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_leftLen (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I: the result is a plain Java int, returned to the caller unchanged.
		/// </summary>
		[Register ("asn1rd_leftLen", "(J)I", "GetAsn1rd_leftLen_JHandler")]
		public unsafe virtual int Asn1rd_leftLen (long p0)
		{
			const string __id = "asn1rd_leftLen.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type has no long parameter because asn1rd_new takes no arguments; only the
		/// JNI environment and the object reference come in.
		/// </summary>
		static Delegate GetAsn1rd_newHandler ()
		{
			if (cb_asn1rd_new is null)
				cb_asn1rd_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Asn1rd_new);
			return cb_asn1rd_new;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static long n_Asn1rd_new (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and forwards to the virtual Asn1rd_new, whose long result
			// goes back to Java as J.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_new ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature ()J: no arguments, one Java long result.
		/// </summary>
		[Register ("asn1rd_new", "()J", "GetAsn1rd_newHandler")]
		public unsafe virtual long Asn1rd_new ()
		{
			const string __id = "asn1rd_new.()J";

			// Passes null instead of an argument buffer because the signature declares no
			// parameters; the long result is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The callback returns IntPtr here, not byte[], because Java expects a reference to a Java
		/// array rather than a managed object.
		/// </summary>
		static Delegate GetAsn1rd_readBitstringAsOctetStr_JHandler ()
		{
			if (cb_asn1rd_readBitstringAsOctetStr_J is null)
				cb_asn1rd_readBitstringAsOctetStr_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Asn1rd_readBitstringAsOctetStr_J);
			return cb_asn1rd_readBitstringAsOctetStr_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_Asn1rd_readBitstringAsOctetStr_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewArray builds a Java byte array from the managed array returned by the
			// virtual method and hands Java a reference to it.
			return JNIEnv.NewArray (__this.Asn1rd_readBitstringAsOctetStr (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)[B: one long in, one Java byte array out; the result is nullable so a null
		/// Java array can come back as null.
		/// </summary>
		[Register ("asn1rd_readBitstringAsOctetStr", "(J)[B", "GetAsn1rd_readBitstringAsOctetStr_JHandler")]
		public unsafe virtual byte[]? Asn1rd_readBitstringAsOctetStr (long p0)
		{
			const string __id = "asn1rd_readBitstringAsOctetStr.(J)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result is a JNI object reference to the Java byte array, not yet a managed
			// value.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives GetArray ownership of the local reference in __rm, so it is
			// released after conversion. Java byte is signed and the target is an unsigned managed
			// byte, so bits are kept as they are: a Java -1 becomes 255.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for the boolean-returning readBool callback, built on first use.
		/// </summary>
		static Delegate GetAsn1rd_readBool_JHandler ()
		{
			if (cb_asn1rd_readBool_J is null)
				cb_asn1rd_readBool_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_Asn1rd_readBool_J);
			return cb_asn1rd_readBool_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static bool n_Asn1rd_readBool_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Resolves the managed peer of the calling Java object; the reference stays owned by
			// Java.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readBool (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)Z: one long in, one Java boolean out.
		/// </summary>
		[Register ("asn1rd_readBool", "(J)Z", "GetAsn1rd_readBool_JHandler")]
		public unsafe virtual bool Asn1rd_readBool (long p0)
		{
			const string __id = "asn1rd_readBool.(J)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type carries an extra int parameter because this Java method takes (long,
		/// int).
		/// </summary>
		static Delegate GetAsn1rd_readContextTag_JIHandler ()
		{
			if (cb_asn1rd_readContextTag_JI is null)
				cb_asn1rd_readContextTag_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, int>) n_Asn1rd_readContextTag_JI);
			return cb_asn1rd_readContextTag_JI;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readContextTag_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java arguments are forwarded in their original order, long first and int
			// second.
			return __this.Asn1rd_readContextTag (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (JI)I: a long and an int in, an int out.
		/// </summary>
		[Register ("asn1rd_readContextTag", "(JI)I", "GetAsn1rd_readContextTag_JIHandler")]
		public unsafe virtual int Asn1rd_readContextTag (long p0, int p1)
		{
			const string __id = "asn1rd_readContextTag.(JI)I";

			// Two slots, filled in signature order. Swapping them would give the Java method
			// mismatched argument types.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for a two-argument method that returns a byte array, so the delegate ends in
		/// IntPtr for the Java array reference.
		/// </summary>
		static Delegate GetAsn1rd_readData_JIHandler ()
		{
			if (cb_asn1rd_readData_JI is null)
				cb_asn1rd_readData_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, IntPtr>) n_Asn1rd_readData_JI);
			return cb_asn1rd_readData_JI;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_Asn1rd_readData_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed array returned by the virtual method into a new Java byte array
			// for the Java caller.
			return JNIEnv.NewArray (__this.Asn1rd_readData (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (JI)[B: a long and an int in, a Java byte array out.
		/// </summary>
		[Register ("asn1rd_readData", "(JI)[B", "GetAsn1rd_readData_JIHandler")]
		public unsafe virtual byte[]? Asn1rd_readData (long p0, int p1)
		{
			const string __id = "asn1rd_readData.(JI)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// As in the other array readers, GetArray takes over the local reference and produces
			// a managed byte[], or null if Java returned null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for readInt, built the first time the runtime requests it.
		/// </summary>
		static Delegate GetAsn1rd_readInt_JHandler ()
		{
			if (cb_asn1rd_readInt_J is null)
				cb_asn1rd_readInt_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_readInt_J);
			return cb_asn1rd_readInt_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readInt_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readInt (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I, the same Java types as Asn1rd_readInt32; both return a 32-bit signed
		/// int.
		/// </summary>
		[Register ("asn1rd_readInt", "(J)I", "GetAsn1rd_readInt_JHandler")]
		public unsafe virtual int Asn1rd_readInt (long p0)
		{
			const string __id = "asn1rd_readInt.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns short to match the Java S result.
		/// </summary>
		static Delegate GetAsn1rd_readInt16_JHandler ()
		{
			if (cb_asn1rd_readInt16_J is null)
				cb_asn1rd_readInt16_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, short>) n_Asn1rd_readInt16_J);
			return cb_asn1rd_readInt16_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static short n_Asn1rd_readInt16_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readInt16 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)S: Java short is 16-bit signed, the same as C# short, so
		/// InvokeVirtualInt16Method returns it unchanged.
		/// </summary>
		[Register ("asn1rd_readInt16", "(J)S", "GetAsn1rd_readInt16_JHandler")]
		public unsafe virtual short Asn1rd_readInt16 (long p0)
		{
			const string __id = "asn1rd_readInt16.(J)S";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for readInt32, built on first use.
		/// </summary>
		static Delegate GetAsn1rd_readInt32_JHandler ()
		{
			if (cb_asn1rd_readInt32_J is null)
				cb_asn1rd_readInt32_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_readInt32_J);
			return cb_asn1rd_readInt32_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readInt32_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readInt32 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I: a 32-bit signed result, returned as C# int.
		/// </summary>
		[Register ("asn1rd_readInt32", "(J)I", "GetAsn1rd_readInt32_JHandler")]
		public unsafe virtual int Asn1rd_readInt32 (long p0)
		{
			const string __id = "asn1rd_readInt32.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler whose delegate returns long for the Java J result.
		/// </summary>
		static Delegate GetAsn1rd_readInt64_JHandler ()
		{
			if (cb_asn1rd_readInt64_J is null)
				cb_asn1rd_readInt64_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_Asn1rd_readInt64_J);
			return cb_asn1rd_readInt64_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static long n_Asn1rd_readInt64_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readInt64 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)J: Java long and C# long are both 64-bit signed.
		/// </summary>
		[Register ("asn1rd_readInt64", "(J)J", "GetAsn1rd_readInt64_JHandler")]
		public unsafe virtual long Asn1rd_readInt64 (long p0)
		{
			const string __id = "asn1rd_readInt64.(J)J";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns sbyte because Java byte is signed.
		/// </summary>
		static Delegate GetAsn1rd_readInt8_JHandler ()
		{
			if (cb_asn1rd_readInt8_J is null)
				cb_asn1rd_readInt8_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, sbyte>) n_Asn1rd_readInt8_J);
			return cb_asn1rd_readInt8_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static sbyte n_Asn1rd_readInt8_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readInt8 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)B: Java byte is signed 8-bit, so the result is sbyte and is read with
		/// InvokeVirtualSByteMethod. A Java value of -1 arrives as -1, not 255.
		/// </summary>
		[Register ("asn1rd_readInt8", "(J)B", "GetAsn1rd_readInt8_JHandler")]
		public unsafe virtual sbyte Asn1rd_readInt8 (long p0)
		{
			const string __id = "asn1rd_readInt8.(J)B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action rather than a Func because the Java method returns void.
		/// </summary>
		static Delegate GetAsn1rd_readNull_JHandler ()
		{
			if (cb_asn1rd_readNull_J is null)
				cb_asn1rd_readNull_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Asn1rd_readNull_J);
			return cb_asn1rd_readNull_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static void n_Asn1rd_readNull_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method; there is no result to send back to Java.
			__this.Asn1rd_readNull (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)V: one long in, nothing out.
		/// </summary>
		[Register ("asn1rd_readNull", "(J)V", "GetAsn1rd_readNull_JHandler")]
		public unsafe virtual void Asn1rd_readNull (long p0)
		{
			const string __id = "asn1rd_readNull.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Runs the Java method only for its effect on the Java side; nothing is returned for
			// the caller to check.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Action-typed handler, like readNull's, because asn1rd_readNullOptional is also void.
		/// </summary>
		static Delegate GetAsn1rd_readNullOptional_JHandler ()
		{
			if (cb_asn1rd_readNullOptional_J is null)
				cb_asn1rd_readNullOptional_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Asn1rd_readNullOptional_J);
			return cb_asn1rd_readNullOptional_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static void n_Asn1rd_readNullOptional_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Asn1rd_readNullOptional (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)V: same shape as Asn1rd_readNull, one long in and no result.
		/// </summary>
		[Register ("asn1rd_readNullOptional", "(J)V", "GetAsn1rd_readNullOptional_JHandler")]
		public unsafe virtual void Asn1rd_readNullOptional (long p0)
		{
			const string __id = "asn1rd_readNullOptional.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler returning IntPtr for the Java byte array reference.
		/// </summary>
		static Delegate GetAsn1rd_readOctetStr_JHandler ()
		{
			if (cb_asn1rd_readOctetStr_J is null)
				cb_asn1rd_readOctetStr_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Asn1rd_readOctetStr_J);
			return cb_asn1rd_readOctetStr_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_Asn1rd_readOctetStr_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Asn1rd_readOctetStr (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)[B: one long in, a nullable byte array out.
		/// </summary>
		[Register ("asn1rd_readOctetStr", "(J)[B", "GetAsn1rd_readOctetStr_JHandler")]
		public unsafe virtual byte[]? Asn1rd_readOctetStr (long p0)
		{
			const string __id = "asn1rd_readOctetStr.(J)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The local reference is handed to GetArray, which releases it after producing the
			// managed array.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for readOid; its callback returns a Java array reference.
		/// </summary>
		static Delegate GetAsn1rd_readOid_JHandler ()
		{
			if (cb_asn1rd_readOid_J is null)
				cb_asn1rd_readOid_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Asn1rd_readOid_J);
			return cb_asn1rd_readOid_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_Asn1rd_readOid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Asn1rd_readOid (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)[B: the result is a byte array, not a string or number, so any
		/// interpretation of its bytes is up to the caller.
		/// </summary>
		[Register ("asn1rd_readOid", "(J)[B", "GetAsn1rd_readOid_JHandler")]
		public unsafe virtual byte[]? Asn1rd_readOid (long p0)
		{
			const string __id = "asn1rd_readOid.(J)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Same conversion as the other array readers: a null Java array gives a null managed
			// result.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for readSequence, whose Java result is an int.
		/// </summary>
		static Delegate GetAsn1rd_readSequence_JHandler ()
		{
			if (cb_asn1rd_readSequence_J is null)
				cb_asn1rd_readSequence_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_readSequence_J);
			return cb_asn1rd_readSequence_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readSequence_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readSequence (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I: one long in, an int out, returned unchanged.
		/// </summary>
		[Register ("asn1rd_readSequence", "(J)I", "GetAsn1rd_readSequence_JHandler")]
		public unsafe virtual int Asn1rd_readSequence (long p0)
		{
			const string __id = "asn1rd_readSequence.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for readSet, built on first request.
		/// </summary>
		static Delegate GetAsn1rd_readSet_JHandler ()
		{
			if (cb_asn1rd_readSet_J is null)
				cb_asn1rd_readSet_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_readSet_J);
			return cb_asn1rd_readSet_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readSet_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I, the same shape as Asn1rd_readSequence.
		/// </summary>
		[Register ("asn1rd_readSet", "(J)I", "GetAsn1rd_readSet_JHandler")]
		public unsafe virtual int Asn1rd_readSet (long p0)
		{
			const string __id = "asn1rd_readSet.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate GetAsn1rd_readTag_JIHandler ()
		{
			if (cb_asn1rd_readTag_JI is null)
				cb_asn1rd_readTag_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, int>) n_Asn1rd_readTag_JI);
			return cb_asn1rd_readTag_JI;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readTag_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readTag (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (JI)I: the int argument goes into the second slot, after the long.
		/// </summary>
		[Register ("asn1rd_readTag", "(JI)I", "GetAsn1rd_readTag_JIHandler")]
		public unsafe virtual int Asn1rd_readTag (long p0, int p1)
		{
			const string __id = "asn1rd_readTag.(JI)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Both arguments are sent in signature order, and the Java int result is returned
			// unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns long because the Java signature declares J for this unsigned
		/// reader.
		/// </summary>
		static Delegate GetAsn1rd_readUint_JHandler ()
		{
			if (cb_asn1rd_readUint_J is null)
				cb_asn1rd_readUint_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_Asn1rd_readUint_J);
			return cb_asn1rd_readUint_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static long n_Asn1rd_readUint_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readUint (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)J: the result is a signed 64-bit long, with the same Java type as
		/// Asn1rd_readInt64.
		/// </summary>
		[Register ("asn1rd_readUint", "(J)J", "GetAsn1rd_readUint_JHandler")]
		public unsafe virtual long Asn1rd_readUint (long p0)
		{
			const string __id = "asn1rd_readUint.(J)J";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate GetAsn1rd_readUint16_JHandler ()
		{
			if (cb_asn1rd_readUint16_J is null)
				cb_asn1rd_readUint16_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_Asn1rd_readUint16_J);
			return cb_asn1rd_readUint16_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static int n_Asn1rd_readUint16_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readUint16 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)I: int is wider than 16 bits, so every 16-bit unsigned value from 0 to
		/// 65535 fits without a sign change. Callers receive an int, not a ushort.
		/// </summary>
		[Register ("asn1rd_readUint16", "(J)I", "GetAsn1rd_readUint16_JHandler")]
		public unsafe virtual int Asn1rd_readUint16 (long p0)
		{
			const string __id = "asn1rd_readUint16.(J)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns long, matching the Java J result.
		/// </summary>
		static Delegate GetAsn1rd_readUint32_JHandler ()
		{
			if (cb_asn1rd_readUint32_J is null)
				cb_asn1rd_readUint32_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_Asn1rd_readUint32_J);
			return cb_asn1rd_readUint32_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static long n_Asn1rd_readUint32_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readUint32 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)J: long holds every 32-bit unsigned value, so 4294967295 arrives as
		/// 4294967295 rather than -1, as it would in an int.
		/// </summary>
		[Register ("asn1rd_readUint32", "(J)J", "GetAsn1rd_readUint32_JHandler")]
		public unsafe virtual long Asn1rd_readUint32 (long p0)
		{
			const string __id = "asn1rd_readUint32.(J)J";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler with a long-returning delegate, like readInt64's.
		/// </summary>
		static Delegate GetAsn1rd_readUint64_JHandler ()
		{
			if (cb_asn1rd_readUint64_J is null)
				cb_asn1rd_readUint64_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_Asn1rd_readUint64_J);
			return cb_asn1rd_readUint64_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static long n_Asn1rd_readUint64_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readUint64 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)J: a signed 64-bit long, the same type as Asn1rd_readInt64. A 64-bit
		/// pattern with the top bit set reads as negative; for example 2^63 shows as
		/// -9223372036854775808, and unchecked((ulong)value) gives back the unsigned reading.
		/// </summary>
		[Register ("asn1rd_readUint64", "(J)J", "GetAsn1rd_readUint64_JHandler")]
		public unsafe virtual long Asn1rd_readUint64 (long p0)
		{
			const string __id = "asn1rd_readUint64.(J)J";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns short because the Java signature declares S, not B.
		/// </summary>
		static Delegate GetAsn1rd_readUint8_JHandler ()
		{
			if (cb_asn1rd_readUint8_J is null)
				cb_asn1rd_readUint8_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, short>) n_Asn1rd_readUint8_J);
			return cb_asn1rd_readUint8_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static short n_Asn1rd_readUint8_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Asn1rd_readUint8 (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)S: a signed short covers 0 to 255, which a signed byte such as
		/// Asn1rd_readInt8's sbyte cannot hold above 127.
		/// </summary>
		[Register ("asn1rd_readUint8", "(J)S", "GetAsn1rd_readUint8_JHandler")]
		public unsafe virtual short Asn1rd_readUint8 (long p0)
		{
			const string __id = "asn1rd_readUint8.(J)S";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler returning IntPtr, since the Java method returns a byte array rather than a Java
		/// String.
		/// </summary>
		static Delegate GetAsn1rd_readUtf8Str_JHandler ()
		{
			if (cb_asn1rd_readUtf8Str_J is null)
				cb_asn1rd_readUtf8Str_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Asn1rd_readUtf8Str_J);
			return cb_asn1rd_readUtf8Str_J;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_Asn1rd_readUtf8Str_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Asn1rd_readUtf8Str (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)[B: the result is a byte[] rather than a string, so any text decoding
		/// happens in the caller.
		/// </summary>
		[Register ("asn1rd_readUtf8Str", "(J)[B", "GetAsn1rd_readUtf8Str_JHandler")]
		public unsafe virtual byte[]? Asn1rd_readUtf8Str (long p0)
		{
			const string __id = "asn1rd_readUtf8Str.(J)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetArray takes over the local reference and returns the managed byte[], or null when
			// Java returned null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
