/*
 * Lets managed code use a Java BrainkeyServer object through JNI, and lets Java call back into
 * managed overrides. Outbound, each member builds a "name.descriptor" key and asks the shared
 * _members table to invoke that Java method or field. Inbound, each Get...Handler caches a
 * delegate to an n_ method, which finds the managed wrapper for the Java this and calls the
 * virtual member. A peer comes from the public constructor, from GetInstance with a cCtx value, or
 * from the protected handle constructor when Java returns an object. Byte arrays always cross as
 * copies, and are copied back where Java may change them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// Binds this type to the Java class at this JNI path; DoNotGenerateAcw means no Java wrapper
	/// class is produced for it, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/BrainkeyServer", DoNotGenerateAcw=true)]
	public class BrainkeyServer : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		public virtual unsafe int MpiLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='getMpiLen' and count(parameter)=0]"
			[Register ("getMpiLen", "()I", "GetGetMpiLenHandler")]
			get {
				// The key joins the Java method name and its JNI descriptor; _members looks up and
				// caches the method ID by this text, so it must match the Java declaration exactly
				// or the call fails at run time.
				const string __id = "getMpiLen.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		public virtual unsafe int PointLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='getPointLen' and count(parameter)=0]"
			[Register ("getPointLen", "()I", "GetGetPointLenHandler")]
			get {
				// Same lookup pattern as MpiLen, here for the int result of getPointLen().
				const string __id = "getPointLen.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Reads and writes the Java instance field cCtx directly rather than through a method; the
		/// .J suffix is the JNI type code for a 64-bit long, matching the C# long, and no check is
		/// made on the value set.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// One per-type table holding the JNI class reference plus cached method and field IDs;
		/// every member in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/BrainkeyServer", typeof (BrainkeyServer));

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
		/// managed type this binding stands for, so it can tell an exact BrainkeyServer from a
		/// subclass when choosing how to dispatch.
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
		/// Wraps an existing Java reference instead of making a new Java object; transfer says
		/// whether this wrapper takes over the reference or leaves it with the caller. GetObject
		/// uses this path for objects that arrive from Java with no managed peer yet.
		/// </summary>
		protected BrainkeyServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/constructor[@name='BrainkeyServer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BrainkeyServer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for example when Java
			// created the object and is activating its managed side, so no second Java object may
			// be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Creation is split in two: StartCreateInstance gets GetType() so a managed
				// subclass is created as its own Java type, the returned local reference is bound
				// to this wrapper, then FinishCreateInstance runs the Java ()V constructor with
				// the peer already in place.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// reference and frees the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getMpiLen, built on first request and then reused;
		/// holding it in a static field keeps it from being collected while native code may still
		/// call it.
		/// </summary>
		static Delegate? cb_getMpiLen;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in MpiLen's Register attribute; the runtime asks for it when
		/// registering natives of a Java subclass that overrides getMpiLen.
		/// </summary>
		static Delegate GetGetMpiLenHandler ()
		{
			if (cb_getMpiLen == null)
				cb_getMpiLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMpiLen);
			return cb_getMpiLen;
		}

		/// <summary>
		/// Entry point for those Java calls: finds the managed wrapper for native__this with
		/// DoNotTransfer, since JNI owns that reference for the call, and returns the virtual
		/// MpiLen so an override supplies the value.
		/// </summary>
		static int n_GetMpiLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MpiLen;
		}
		#pragma warning restore 0169

		/// <summary>
		/// getPointLen callback, built and used the same way as the getMpiLen delegate above.
		/// </summary>
		static Delegate? cb_getPointLen;
		#pragma warning disable 0169
		static Delegate GetGetPointLenHandler ()
		{
			if (cb_getPointLen == null)
				cb_getPointLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPointLen);
			return cb_getPointLen;
		}

		static int n_GetPointLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PointLen;
		}
		#pragma warning restore 0169

		/// <summary>
		/// close callback; n_Close lets Java reach a managed override of Close.
		/// </summary>
		static Delegate? cb_close;
		#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Calls Java close(), the IAutoCloseable method; it does not dispose this managed
			// wrapper or release its JNI reference, which stay until Dispose or collection.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_generateIdentitySecret;
		#pragma warning disable 0169
		static Delegate GetGenerateIdentitySecretHandler ()
		{
			if (cb_generateIdentitySecret == null)
				cb_generateIdentitySecret = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateIdentitySecret);
			return cb_generateIdentitySecret;
		}

		/// <summary>
		/// Copies the managed byte[] result into a new Java array, returned as a local reference
		/// that JNI frees after the call; a null result becomes a null Java reference.
		/// </summary>
		static IntPtr n_GenerateIdentitySecret (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GenerateIdentitySecret ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='generateIdentitySecret' and count(parameter)=0]"
		[Register ("generateIdentitySecret", "()[B", "GetGenerateIdentitySecretHandler")]
		public virtual unsafe byte[] GenerateIdentitySecret ()
		{
			const string __id = "generateIdentitySecret.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java array is copied into a new managed byte[] and TransferLocalRef frees
				// the local reference; a null Java array gives null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/BrainkeyServer;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.BrainkeyServer? GetInstance (long cCtx)
		{
			// Static getInstance(long): cCtx goes in a one-slot stack argument buffer, and no
			// instance or handle is needed to call it.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/BrainkeyServer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject reuses the managed peer already registered for the returned Java
				// object, or else builds one through the protected handle constructor; a null
				// result gives null.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_harden_arrayBarrayB;
		#pragma warning disable 0169
		static Delegate GetHarden_arrayBarrayBHandler ()
		{
			if (cb_harden_arrayBarrayB == null)
				cb_harden_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Harden_arrayBarrayB);
			return cb_harden_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for harden: both Java arrays are copied into new managed arrays,
		/// Harden runs on those, and the managed arrays are then copied back so changes made by an
		/// override reach the Java caller's arrays too.
		/// </summary>
		static IntPtr n_Harden_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_identitySecret, IntPtr native_blindedPoint)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var identitySecret = (byte[]?) JNIEnv.GetArray (native_identitySecret, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var blindedPoint = (byte[]?) JNIEnv.GetArray (native_blindedPoint, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Harden (identitySecret!, blindedPoint!));
			if (identitySecret != null)
				JNIEnv.CopyArray (identitySecret, native_identitySecret);
			if (blindedPoint != null)
				JNIEnv.CopyArray (blindedPoint, native_blindedPoint);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='harden' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("harden", "([B[B)[B", "GetHarden_arrayBarrayBHandler")]
		public virtual unsafe byte[] Harden (byte[] identitySecret, byte[] blindedPoint)
		{
			const string __id = "harden.([B[B)[B";
			// Each managed input is copied into a new Java array; the Java method works on these
			// copies, not on the caller's arrays.
			var native_identitySecret = JNIEnv.NewArray (identitySecret);
			var native_blindedPoint = JNIEnv.NewArray (blindedPoint);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Argument order follows the ([B[B) descriptor: identitySecret first, then
				// blindedPoint.
				__args [0] = new JniArgumentValue (native_identitySecret);
				__args [1] = new JniArgumentValue (native_blindedPoint);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The finally block runs even when Java throws: it copies each Java array back
				// into its managed source, so a change Java made in place shows in the caller's
				// array, then deletes the local reference.
				if (identitySecret != null) {
					JNIEnv.CopyArray (native_identitySecret, identitySecret);
					JNIEnv.DeleteLocalRef (native_identitySecret);
				}
				if (blindedPoint != null) {
					JNIEnv.CopyArray (native_blindedPoint, blindedPoint);
					JNIEnv.DeleteLocalRef (native_blindedPoint);
				}

				// Keeps both managed arrays reachable until the call and the copy-back have
				// finished.
				GC.KeepAlive (identitySecret);
				GC.KeepAlive (blindedPoint);
			}
		}

		static Delegate? cb_setOperationRandom_Lcom_galvivo_crypto_foundation_Random_;
		#pragma warning disable 0169
		static Delegate GetSetOperationRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setOperationRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setOperationRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setOperationRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetOperationRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operationRandom)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument becomes its managed IRandom wrapper without taking ownership; a
			// null Java argument arrives as null.
			var operationRandom = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_operationRandom, JniHandleOwnership.DoNotTransfer);
			__this.SetOperationRandom (operationRandom!);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='setOperationRandom' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setOperationRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetOperationRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetOperationRandom (global::Com.Galvivo.Crypto.Foundation.IRandom? operationRandom)
		{
			const string __id = "setOperationRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a null Java reference; any other value is cast to
				// Java.Lang.Object for its handle, so an IRandom that is not a Java.Lang.Object
				// throws InvalidCastException here.
				__args [0] = new JniArgumentValue (operationRandom == null ? IntPtr.Zero : ((global::Java.Lang.Object) operationRandom).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper, and with it the handle placed in __args, alive until Java has
				// returned.
				GC.KeepAlive (operationRandom);
			}
		}

		/// <summary>
		/// setRandom follows the setOperationRandom pattern: same argument type and null handling,
		/// different Java method.
		/// </summary>
		static Delegate? cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var random = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random!);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='setRandom' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom? random)
		{
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		static Delegate? cb_setupDefaults;
		#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.BrainkeyServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupDefaults ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='BrainkeyServer']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				// Forwards to Java setupDefaults() with no arguments or result; this wrapper holds
				// no state of its own, so whatever it sets up lives on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
