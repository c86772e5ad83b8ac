/*
 * Exposes the Java CachingJwtProvider class to .NET code. The constructors create the Java object
 * through JNI and attach its handle. GetToken and the RenewJwtCallback property forward to the
 * Java methods through the shared _members table. The static n_ methods carry calls the other way,
 * from Java into a managed subclass that overrides a member; they are reached through delegates
 * built and cached by the Get...Handler methods. IRenewJwtCallback is the callback the provider is
 * constructed with, and IRenewJwtCallbackInvoker wraps a Java object that implements it so .NET
 * can call its renewJwt method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Jwt.AccessProviders
{

	/// <summary>
	///   <para>A {@link AccessTokenProvider} implementation that caches tokens and renews only when it expires. For a new  token request new instances of Jwt and JwtVerifier will be created  <br />  Use this implementation only in you are sure that your custom {@link AccessTokenProvider} can return actual token because inside this algorithm checks if  given token is expired or expires in several minutes. If the token is expired it calls renewJwt method to get a new token. <br /> Use {@link this#renewJwt()} method to get a new token instance. Renewing a token with this method and calling getToken method could lead to the token inconsistency, because calling {@link this#renewJwt()} don't check the received token on expiration. <br />  This implementation is thread safe.</para>
	/// </summary>
	/// <java-name>
	///   <para>com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider</para>
	/// </java-name>
	[global::Android.Runtime.Register("com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider", DoNotGenerateAcw=true)]
	public class CachingJwtProvider : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider {

		/// <summary>
		/// JNI handle of the Java class, taken from _members. It is the class itself, not the
		/// handle of any one instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Returning the static _members makes every InstanceMethods call below resolve method IDs
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Java.Interop compares the runtime type with ThresholdType and ThresholdClass to choose
		/// between a virtual and a non-virtual JNI call. When a managed subclass overrides a member
		/// and calls the base, the non-virtual call runs the Java code instead of looping back into
		/// the override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when an existing Java reference is wrapped as this type; transfer states whether
		/// the wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected CachingJwtProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CachingJwtProvider']/constructor[@name='CachingJwtProvider' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.accessProviders.CachingJwtProvider.RenewJwtCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;)V", "")]
		public unsafe CachingJwtProvider (global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback renewJwtCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java peer already exists and has been attached, so
			// creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack. A null callback is passed to Java as a null
				// reference (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((renewJwtCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renewJwtCallback).Handle);
				// StartCreateInstance allocates the Java object, choosing the Java type from
				// GetType() so managed subclasses get their own peer. SetHandle must run before
				// FinishCreateInstance, because the Java constructor is then invoked on this
				// already-attached handle. Converting the local reference under TransferLocalRef
				// hands its ownership to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;)V", this, __args);
			} finally {
				// Keeps the managed callback reachable until the JNI constructor call has finished
				// using its raw handle, so its Java peer cannot be collected mid-call.
				global::System.GC.KeepAlive (renewJwtCallback);
			}
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CachingJwtProvider']/constructor[@name='CachingJwtProvider' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.jwt.accessProviders.CachingJwtProvider.RenewJwtCallback'] and parameter[2][@type='com.galvivo.sdk.jwt.Jwt']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;Lcom/galvivo/sdk/jwt/Jwt;)V", "")]
		public unsafe CachingJwtProvider (global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback renewJwtCallback, global::Com.Galvivo.Sdk.Jwt.Jwt initialJwt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the one-argument constructor: a handle already attached from the
			// Java side means no new Java object is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two argument slots, in the order of the JNI signature: callback first, then the
				// initial Jwt. Either one may be passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((renewJwtCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renewJwtCallback).Handle);
				__args [1] = new JniArgumentValue ((initialJwt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) initialJwt).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;Lcom/galvivo/sdk/jwt/Jwt;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;Lcom/galvivo/sdk/jwt/Jwt;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (renewJwtCallback);
				// initialJwt is kept alive for the same reason as the callback, since only its raw
				// handle was put in __args.
				global::System.GC.KeepAlive (initialJwt);
			}
		}

		/// <summary>
		/// Holds the delegate that Java calls for getRenewJwtCallback. Being static, it stays
		/// reachable for as long as native code may call through it.
		/// </summary>
		static global::System.Delegate cb_getRenewJwtCallback;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler named in the Register attribute of the RenewJwtCallback getter, used
		/// when native methods are registered for a managed subclass. The delegate is created on
		/// the first request and reused for every later one.
		/// </summary>
		static global::System.Delegate GetGetRenewJwtCallbackHandler ()
		{
			if (cb_getRenewJwtCallback == null)
				cb_getRenewJwtCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRenewJwtCallback);
			return cb_getRenewJwtCallback;
		}

		/// <summary>
		/// Java enters here when getRenewJwtCallback is called on the peer of a managed override.
		/// The managed object is looked up without taking ownership of native__this, because that
		/// reference belongs to the JNI caller. The result goes back as a new local reference for
		/// Java to receive.
		/// </summary>
		static IntPtr n_GetRenewJwtCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RenewJwtCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CachingJwtProvider']/method[@name='getRenewJwtCallback' and count(parameter)=0]"
		public virtual unsafe global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback RenewJwtCallback {
			// Calls the Java getter through _members. The returned local reference is handed to
			// the wrapper under TransferLocalRef, so no extra delete is needed.
			[Register ("getRenewJwtCallback", "()Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;", "GetGetRenewJwtCallbackHandler")] get {
				const string __id = "getRenewJwtCallback.()Lcom/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getToken callback path, kept in a static field for the same
		/// reachability reason as cb_getRenewJwtCallback.
		/// </summary>
		static global::System.Delegate cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use. It is named in GetToken's Register attribute, so a
		/// managed override of GetToken can be reached from Java.
		/// </summary>
		static global::System.Delegate GetGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler ()
		{
			if (cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_ == null)
				cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetToken_Lcom_galvivo_sdk_jwt_TokenContext_);
			return cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_;
		}

		/// <summary>
		/// Both the provider and the TokenContext are wrapped with DoNotTransfer, because Java
		/// still owns those references. The managed IAccessToken result is returned to Java as a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_GetToken_Lcom_galvivo_sdk_jwt_TokenContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenContext)
		{
			global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Jwt.TokenContext tokenContext = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.TokenContext> (native_tokenContext, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetToken (tokenContext));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CachingJwtProvider']/method[@name='getToken' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.TokenContext']]"
		[Register ("getToken", "(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/contract/AccessToken;", "GetGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Jwt.Contract.IAccessToken GetToken (global::Com.Galvivo.Sdk.Jwt.TokenContext tokenContext)
		{
			// The "name.signature" key under which _members looks up and caches the JNI method ID
			// for getToken.
			const string __id = "getToken.(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/contract/AccessToken;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tokenContext is sent to Java as a null reference; what Java does with it
				// is decided on the Java side.
				__args [0] = new JniArgumentValue ((tokenContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenContext).Handle);
				// Virtual or non-virtual dispatch is chosen from the threshold members above, so a
				// subclass calling base.GetToken reaches the Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Contract.IAccessToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps tokenContext alive until the Java call has returned, since only its raw
				// handle was passed.
				global::System.GC.KeepAlive (tokenContext);
			}
		}
		/// <summary>
		/// Per-type JNI binding between the Java class name and this .NET type. It is static
		/// readonly, so all instances share its cached class and method lookups, and every member
		/// above reaches Java through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider", typeof (CachingJwtProvider));
		/// <summary>
		///   <para>Callback to get the token.</para>
		/// </summary>
		/// <java-name>
		///   <para>com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback</para>
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback", DoNotGenerateAcw=true)]
		internal class IRenewJwtCallbackInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback {

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, set in the
			/// constructor and released in Dispose. Unlike the outer class's static class_ref, this
			/// one is per instance, so method IDs come from the object's real class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The RenewJwtCallback interface class from _members, used by Validate for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's own class rather than the interface class, matching the
			/// lookups made on it.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides Java.Lang.Object.GetObject to return the result typed as IRenewJwtCallback.
			/// </summary>
			public static new global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose Java object does not implement
			/// RenewJwtCallback fails with InvalidCastException, naming its actual class, before
			/// any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.jwt.accessProviders.CachingJwtProvider.RenewJwtCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose does not
			/// delete it twice. The base class then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid in the current JNI
			/// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			/// local one is freed right away.
			/// </summary>
			public IRenewJwtCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of renewJwt, cached statically like the outer
			/// class's handlers.
			/// </summary>
			static Delegate cb_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this handler on the invoker type, so
			/// managed classes that implement IRenewJwtCallback are wired to it when their Java
			/// peers are registered.
			/// </summary>
			static Delegate GetRenewJwt_Lcom_galvivo_sdk_jwt_TokenContext_Handler ()
			{
				if (cb_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_ == null)
					cb_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RenewJwt_Lcom_galvivo_sdk_jwt_TokenContext_);
				return cb_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_;
			}

			/// <summary>
			/// Java lands here when it calls renewJwt on the peer of a managed callback. The
			/// TokenContext is wrapped without taking ownership, and the managed Jwt result is
			/// returned as a new local reference.
			/// </summary>
			static IntPtr n_RenewJwt_Lcom_galvivo_sdk_jwt_TokenContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider.IRenewJwtCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Galvivo.Sdk.Jwt.TokenContext p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.TokenContext> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.RenewJwt (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker on the first RenewJwt call. Because it is looked up on
			/// the instance's own class_ref, invokers for different Java classes keep separate IDs.
			/// </summary>
			IntPtr id_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_;
			public unsafe global::Com.Galvivo.Sdk.Jwt.Jwt RenewJwt (global::Com.Galvivo.Sdk.Jwt.TokenContext p0)
			{
				if (id_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_ == IntPtr.Zero)
					id_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_ = JNIEnv.GetMethodID (class_ref, "renewJwt", "(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/Jwt;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A plain virtual JNI call on the wrapped object. The returned local reference is
				// passed to GetObject with TransferLocalRef, which takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Jwt> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_renewJwt_Lcom_galvivo_sdk_jwt_TokenContext_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Binds the Java callback interface name to the invoker type. Validate and
			/// java_class_ref depend on it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback", typeof (IRenewJwtCallbackInvoker));
		}

		/// <summary>
		///   <para>Callback to get the token.</para>
		/// </summary>
		/// <java-name>
		///   <para>com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback</para>
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/accessProviders/CachingJwtProvider$RenewJwtCallback", "", "Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider/IRenewJwtCallbackInvoker")]
		public interface IRenewJwtCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CachingJwtProvider.RenewJwtCallback']/method[@name='renewJwt' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.TokenContext']]"
			[Register ("renewJwt", "(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/Jwt;", "GetRenewJwt_Lcom_galvivo_sdk_jwt_TokenContext_Handler:Com.Galvivo.Sdk.Jwt.AccessProviders.CachingJwtProvider/IRenewJwtCallbackInvoker, BindingLibrary.Crypto.Android")]
			global::Com.Galvivo.Sdk.Jwt.Jwt RenewJwt (global::Com.Galvivo.Sdk.Jwt.TokenContext p0);

		}
	}
}
