/*
 * Exposes Java classes of a model package to C# over JNI, in both directions. Each wrapper holds a
 * static JniPeerMembers table keyed by a JNI class name; its methods pack arguments into
 * stack-allocated JNI value arrays, call the Java method by name and signature, and turn the
 * returned local reference into a managed string, byte array or peer object.
 * CompletableDefaultImpls and ResultDefaultImpls forward to static Java helpers that take the
 * target object as their first argument, and Data wraps a Java object built from a byte array,
 * with a nested Companion that repeats its static factories as instance calls. ICompletableInvoker
 * lets managed code call any Java object implementing Completable, and its static n_ methods let
 * Java call back into a managed ICompletable. Shared state is the static _members tables plus, in
 * the invoker, lazily cached method IDs, static delegates and a per-instance global class
 * reference.
 */
using System;
using System.Runtime.CompilerServices;


using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Common.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Completable.DefaultImpls']"
	[global::Android.Runtime.Register ("com/galvivo/common/model/Completable$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class CompletableDefaultImpls : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member with the JNI class handle held by this type's _members table; the
		/// table owns that reference, so callers must not delete it.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own member table, so instance and static
		/// lookups resolve against the Completable$DefaultImpls class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type below are what the base class compares an instance's
		/// runtime type against.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference; transfer states whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller. No public constructor exists,
		/// so managed code cannot create new instances of this helper class.
		/// </summary>
		internal CompletableDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Completable.DefaultImpls']/method[@name='addCallback' and count(parameter)=2 and parameter[1][@type='com.galvivo.common.model.Completable'] and parameter[2][@type='com.galvivo.common.callback.OnCompleteListener']]"
		[global::Android.Runtime.Register ("addCallback", "(Lcom/galvivo/common/model/Completable;Lcom/galvivo/common/callback/OnCompleteListener;)V", "")]
		public static unsafe void AddCallback (global::Com.Galvivo.Common.Model.ICompletable _this, global::Com.Galvivo.Common.Callback.IOnCompleteListener onCompleteListener)
		{
			try {
				// The stack array lives only until this method returns, which is enough because
				// the JNI call below completes synchronously before then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a null JNI reference; a non-null one must be a
				// Java.Lang.Object subclass, otherwise the cast throws InvalidCastException before
				// any JNI call is made.
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
				__args [1] = new JniArgumentValue (onCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCompleteListener).Handle);
				// The key is the Java method name and JNI signature joined by a dot; it must match
				// the Register attribute exactly, or the lookup fails at runtime.
				_members.StaticMethods.InvokeVoidMethod ("addCallback.(Lcom/galvivo/common/model/Completable;Lcom/galvivo/common/callback/OnCompleteListener;)V", __args);
			} finally {
				// Only raw handles are in the argument array, so these calls keep the managed
				// wrappers reachable until the Java call has returned and their handles can no
				// longer be released mid-call.
				GC.KeepAlive (_this);
				GC.KeepAlive (onCompleteListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Completable.DefaultImpls']/method[@name='addCallback' and count(parameter)=3 and parameter[1][@type='com.galvivo.common.model.Completable'] and parameter[2][@type='com.galvivo.common.callback.OnCompleteListener'] and parameter[3][@type='kotlinx.coroutines.CoroutineScope']]"
		[global::Android.Runtime.Register ("addCallback", "(Lcom/galvivo/common/model/Completable;Lcom/galvivo/common/callback/OnCompleteListener;Lkotlinx/coroutines/CoroutineScope;)V", "")]
		public static unsafe void AddCallback (global::Com.Galvivo.Common.Model.ICompletable _this, global::Com.Galvivo.Common.Callback.IOnCompleteListener onCompleteListener, global::Xamarin.KotlinX.Coroutines.ICoroutineScope scope)
		{
			// Same as the two-argument overload, with a coroutine scope handle as the third JNI
			// argument; a null scope is sent as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
				__args [1] = new JniArgumentValue (onCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCompleteListener).Handle);
				__args [2] = new JniArgumentValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addCallback.(Lcom/galvivo/common/model/Completable;Lcom/galvivo/common/callback/OnCompleteListener;Lkotlinx/coroutines/CoroutineScope;)V", __args);
			} finally {
				GC.KeepAlive (_this);
				GC.KeepAlive (onCompleteListener);
				GC.KeepAlive (scope);
			}
		}

		/// <summary>
		/// Built once per type; the class name string must match the Register attribute above,
		/// since every lookup in this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/common/model/Completable$DefaultImpls", typeof (CompletableDefaultImpls));
	}

	/// <summary>
	/// Wraps a Java object that implements Completable, checking its class in the constructor and
	/// caching method IDs per instance, and also holds the static callbacks that route Java calls
	/// into a managed ICompletable.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/common/model/Completable", DoNotGenerateAcw=true)]
	internal class ICompletableInvoker : global::Java.Lang.Object, ICompletable {
		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not the interface;
		/// method IDs are looked up against it, and Dispose releases it.
		/// </summary>
		nint class_ref;
		/// <summary>
		/// Method IDs resolved on first use of each call; zero means not looked up yet. They stay
		/// valid while class_ref keeps the class loaded.
		/// </summary>
		nint id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_;
		nint id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_;
		nint id_execute;
		/// <summary>
		/// Delegates created on first request by the Get…Handler methods and kept in static fields,
		/// so one delegate per method stays reachable for native calls.
		/// </summary>
		static Delegate? cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_;
		static Delegate cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_;
		static Delegate? cb_execute;
		/// <summary>
		/// The Completable interface class itself, taken from _members; Validate checks incoming
		/// handles against it.
		/// </summary>
		static nint java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// Unlike the DefaultImpls classes, this reports the instance's concrete class
			// reference rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a Java handle as an ICompletable; transfer decides whether
		/// the handle passed in is released afterwards.
		/// </summary>
		public static global::Com.Galvivo.Common.Model.ICompletable? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.ICompletable> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument of the base constructor call, so an object that does not implement
		/// Completable is rejected before the wrapper takes over its handle. The exception message
		/// names the actual Java class of the instance.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					string.Concat ("Unable to convert instance of type '",
						JNIEnv.GetClassNameFromInstance (handle),
						"' to type 'com.galvivo.common.model.Completable'."));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted and then zeroed, so a second Dispose skips the
		/// delete; the base class then releases the instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}



		/// <summary>
		/// Handle is already set by the base constructor here, so its class can be queried.
		/// </summary>
		public ICompletableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame; it is
			// promoted to a global reference for the wrapper's lifetime, and the local one is
			// freed at once so it does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Supplies the delegate that native registration binds to Java's addCallback with one
		/// listener; the cast picks the delegate type matching the n_ method's shape of two native
		/// pointers plus one reference, returning void.
		/// </summary>
		static Delegate GetAddCallback_Lcom_galvivo_common_callback_OnCompleteListener_Handler ()
		{
			if (cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_ == null)
				cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddCallback_Lcom_galvivo_common_callback_OnCompleteListener_);
			return cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_;
		}

		/// <summary>
		/// Entry point for Java calling addCallback on a managed implementation: handles are mapped
		/// to managed objects with DoNotTransfer because the JNI frame still owns these local
		/// references, then the call is dispatched to the managed AddCallback. The null-forgiving
		/// operators only silence warnings and check nothing.
		/// </summary>
		static void n_AddCallback_Lcom_galvivo_common_callback_OnCompleteListener_ (nint jnienv, nint native__this, nint native_onCompleteListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.ICompletable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var onCompleteListener = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Callback.IOnCompleteListener> (native_onCompleteListener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddCallback (onCompleteListener);
		}

		/// <summary>
		/// Managed-to-Java direction: resolves the method ID once against the concrete class, then
		/// makes a virtual JNI call on the wrapped handle, so the Java object's own implementation
		/// runs.
		/// </summary>
		public unsafe void AddCallback (global::Com.Galvivo.Common.Callback.IOnCompleteListener onCompleteListener)
		{
			if (id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_ == IntPtr.Zero)
				id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_ = JNIEnv.GetMethodID (class_ref, "addCallback", "(Lcom/galvivo/common/callback/OnCompleteListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (onCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCompleteListener).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_, __args);
		}

		/// <summary>
		/// Same pattern as the one-listener handler, for the overload that also takes a coroutine
		/// scope, using a delegate type with two reference arguments.
		/// </summary>
		static Delegate GetAddCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_Handler ()
		{
			if (cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_ == null)
				cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_);
			return cb_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_;
		}

		/// <summary>
		/// Both listener and scope handles are borrowed from the JNI frame without taking ownership
		/// before the managed two-argument AddCallback is called.
		/// </summary>
		static void n_AddCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_ (nint jnienv, nint native__this, nint native_onCompleteListener, nint native_scope)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.ICompletable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var onCompleteListener = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Callback.IOnCompleteListener> (native_onCompleteListener, JniHandleOwnership.DoNotTransfer)!;
			var scope = global::Java.Lang.Object.GetObject<global::Xamarin.KotlinX.Coroutines.ICoroutineScope> (native_scope, JniHandleOwnership.DoNotTransfer)!;
			__this.AddCallback (onCompleteListener, scope);
		}

		/// <summary>
		/// The method ID is looked up with the two-parameter signature, so it is distinct from the
		/// one cached for the single-listener overload.
		/// </summary>
		public unsafe void AddCallback (global::Com.Galvivo.Common.Callback.IOnCompleteListener onCompleteListener, global::Xamarin.KotlinX.Coroutines.ICoroutineScope scope)
		{
			if (id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_ == IntPtr.Zero)
				id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_ = JNIEnv.GetMethodID (class_ref, "addCallback", "(Lcom/galvivo/common/callback/OnCompleteListener;Lkotlinx/coroutines/CoroutineScope;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (onCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCompleteListener).Handle);
			__args [1] = new JValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addCallback_Lcom_galvivo_common_callback_OnCompleteListener_Lkotlinx_coroutines_CoroutineScope_, __args);
		}

		/// <summary>
		/// Handler for the no-argument execute method; its delegate type takes only the environment
		/// and instance pointers.
		/// </summary>
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Java's execute call lands here and is forwarded to the managed Execute of the object
		/// behind native__this.
		/// </summary>
		static void n_Execute (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.ICompletable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Execute ();
		}

		/// <summary>
		/// With no arguments, no argument array is built; only the method ID is resolved once and
		/// the virtual call is made.
		/// </summary>
		public void Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()V");
			JNIEnv.CallVoidMethod (Handle, id_execute);
		}

		/// <summary>
		/// Keyed by the interface class name; java_class_ref, JniPeerMembers and ThresholdType all
		/// read from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/common/model/Completable", typeof (ICompletableInvoker));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']"
	[global::Android.Runtime.Register ("com/galvivo/common/model/Data", DoNotGenerateAcw=true)]
	public sealed class Data : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for Data, owned by the _members table below.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Data reference, used when a Java call returns a Data object to
		/// managed code.
		/// </summary>
		internal Data (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table for every Data method call; it is declared before the constructors, but as
		/// a static field it is initialized before any instance is created.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/common/model/Data", typeof (Data));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/constructor[@name='Data' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe Data (byte[]? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached, a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array held as a local reference for
			// the duration of the constructor call.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// StartCreateInstance returns the new object's local reference, SetHandle hands it
				// to this wrapper, and FinishCreateInstance then completes construction with the
				// same arguments; the handle has to be set before the finishing step, which
				// receives this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After the call, even a failed one, the Java array's contents are copied back
				// into value and its local reference is freed; with a null value both steps are
				// skipped.
				if (value != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/method[@name='asString' and count(parameter)=1 and parameter[1][@type='java.nio.charset.Charset']]"
		[global::Android.Runtime.Register ("asString", "(Ljava/nio/charset/Charset;)Ljava/lang/String;", "")]
		public unsafe string? AsString (global::Java.Nio.Charset.Charset? charset)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (charset == null ? IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("asString.(Ljava/nio/charset/Charset;)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (charset);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/method[@name='fromBase64String' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromBase64String", "(Ljava/lang/String;)Lcom/galvivo/common/model/Data;", "")]
		public static unsafe global::Com.Galvivo.Common.Model.Data? FromBase64String (string? base64)
		{
			// The Java string made from base64 is a local reference freed in finally, whether the
			// static call succeeds or throws.
			IntPtr native_base64 = global::Android.Runtime.JNIEnv.NewString (base64);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_base64);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBase64String.(Ljava/lang/String;)Lcom/galvivo/common/model/Data;", __args);
				// The returned reference is handed over with TransferLocalRef, so the resulting
				// Data wrapper owns it; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_base64);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/method[@name='fromBase64String' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.nio.charset.Charset']]"
		[global::Android.Runtime.Register ("fromBase64String", "(Ljava/lang/String;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", "")]
		public static unsafe global::Com.Galvivo.Common.Model.Data? FromBase64String (string? base64, global::Java.Nio.Charset.Charset? charset)
		{
			// Same as the one-argument factory with a charset handle added; charset is kept alive
			// until the call ends because only its raw handle is passed.
			IntPtr native_base64 = global::Android.Runtime.JNIEnv.NewString (base64);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_base64);
				__args [1] = new JniArgumentValue (charset == null ? IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBase64String.(Ljava/lang/String;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_base64);
				global::System.GC.KeepAlive (charset);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/method[@name='getValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getValue", "()[B", "")]
		public unsafe byte[] GetValue ()
		{
			// Passes null for the argument array because getValue takes no parameters; the Java
			// byte array reference is converted into a managed byte[] and released.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getValue.()[B", this, null);
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data']/method[@name='toBase64String' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBase64String", "()Ljava/lang/String;", "")]
		public unsafe string? ToBase64String ()
		{
			// The Java string result is converted and its local reference released; a null result
			// gives null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toBase64String.()Ljava/lang/String;", this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data.Companion']"
		[global::Android.Runtime.Register ("com/galvivo/common/model/Data$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the nested Data$Companion Java class, distinct from Data's own
			/// _members table.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This nested class has its own table, so its lookups resolve against Data$Companion
			/// and not against the outer Data.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/common/model/Data$Companion", typeof (Companion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data.Companion']/constructor[@name='Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in Data's constructor, an already attached Java instance prevents creating
				// another.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Same start, set-handle, finish order as Data's constructor, keyed by the
					// marker constructor's signature.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data.Companion']/method[@name='fromBase64String' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("fromBase64String", "(Ljava/lang/String;)Lcom/galvivo/common/model/Data;", "")]
			public unsafe global::Com.Galvivo.Common.Model.Data? FromBase64String (string? base64)
			{
				// Same conversion as Data.FromBase64String, but invoked as an instance method on
				// this Companion object rather than as a static call.
				IntPtr native_base64 = global::Android.Runtime.JNIEnv.NewString (base64);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_base64);
					// The call is non-virtual on this Companion instance, so Companion's own
					// implementation is used.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromBase64String.(Ljava/lang/String;)Lcom/galvivo/common/model/Data;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_base64);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Data.Companion']/method[@name='fromBase64String' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.nio.charset.Charset']]"
			[global::Android.Runtime.Register ("fromBase64String", "(Ljava/lang/String;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", "")]
			public unsafe global::Com.Galvivo.Common.Model.Data? FromBase64String (string? base64, global::Java.Nio.Charset.Charset? charset)
			{
				// The string reference is freed and the charset wrapper kept alive in finally, so
				// both hold on every exit path.
				IntPtr native_base64 = global::Android.Runtime.JNIEnv.NewString (base64);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_base64);
					__args [1] = new JniArgumentValue (charset == null ? IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
					// Result ownership goes to the new Data wrapper through TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromBase64String.(Ljava/lang/String;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_base64);
					global::System.GC.KeepAlive (charset);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Result.DefaultImpls']"
	[global::Android.Runtime.Register ("com/galvivo/common/model/Result$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class ResultDefaultImpls : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for Result$DefaultImpls from this class's _members table.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference only; there is no way to construct this helper from
		/// managed code.
		/// </summary>
		internal ResultDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Result.DefaultImpls']/method[@name='addCallback' and count(parameter)=2 and parameter[1][@type='com.galvivo.common.model.Result&lt;T&gt;'] and parameter[2][@type='com.galvivo.common.callback.OnResultListener&lt;? super T&gt;']]"
		[global::Android.Runtime.Register ("addCallback", "(Lcom/galvivo/common/model/Result;Lcom/galvivo/common/callback/OnResultListener;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe void AddCallback (global::Com.Galvivo.Common.Model.IResult _this, global::Com.Galvivo.Common.Callback.IOnResultListener onResultListener)
		{
			try {
				// Two raw handles go into a stack array: the target result object first, then the
				// listener, matching the Java static signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
				__args [1] = new JniArgumentValue (onResultListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onResultListener).Handle);
				// Static call keyed by name and erased signature, forwarding the target object
				// explicitly as the first argument.
				_members.StaticMethods.InvokeVoidMethod ("addCallback.(Lcom/galvivo/common/model/Result;Lcom/galvivo/common/callback/OnResultListener;)V", __args);
			} finally {
				// Keeps both managed wrappers reachable until the Java call has returned.
				GC.KeepAlive (_this);
				GC.KeepAlive (onResultListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.common.model']/class[@name='Result.DefaultImpls']/method[@name='addCallback' and count(parameter)=3 and parameter[1][@type='com.galvivo.common.model.Result&lt;T&gt;'] and parameter[2][@type='com.galvivo.common.callback.OnResultListener&lt;? super T&gt;'] and parameter[3][@type='kotlinx.coroutines.CoroutineScope']]"
		[global::Android.Runtime.Register ("addCallback", "(Lcom/galvivo/common/model/Result;Lcom/galvivo/common/callback/OnResultListener;Lkotlinx/coroutines/CoroutineScope;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe void AddCallback (global::Com.Galvivo.Common.Model.IResult _this, global::Com.Galvivo.Common.Callback.IOnResultListener onResultListener, global::Xamarin.KotlinX.Coroutines.ICoroutineScope scope)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
				__args [1] = new JniArgumentValue (onResultListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onResultListener).Handle);
				__args [2] = new JniArgumentValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
				// The signature string must list the three erased parameter types in this order to
				// match the Java overload.
				_members.StaticMethods.InvokeVoidMethod ("addCallback.(Lcom/galvivo/common/model/Result;Lcom/galvivo/common/callback/OnResultListener;Lkotlinx/coroutines/CoroutineScope;)V", __args);
			} finally {
				GC.KeepAlive (_this);
				GC.KeepAlive (onResultListener);
				GC.KeepAlive (scope);
			}
		}

		/// <summary>
		/// Table keyed by Result$DefaultImpls; both AddCallback overloads resolve their static
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/common/model/Result$DefaultImpls", typeof (ResultDefaultImpls));
	}
}
