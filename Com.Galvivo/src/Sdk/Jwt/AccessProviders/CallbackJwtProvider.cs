/*
 * Exposes the Java CallbackJwtProvider class to .NET. A Java provider object is built around an
 * IGetTokenCallback, whose onGetToken returns the token as a string. GetToken and
 * SetGetTokenCallback call the matching Java methods through the shared _members table, so the
 * callback can be replaced after construction. Each public method is paired with a cached delegate
 * and a static n_ method that route Java calls into managed overrides. IGetTokenCallbackInvoker
 * wraps a Java object that implements the callback interface, and converts strings between Java
 * and .NET in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Jwt.AccessProviders
{

	/// <summary>
	///   <para>A {@link AccessTokenProvider} implementation that uses callback to get the token.</para>
	/// </summary>
	/// <java-name>
	///   <para>com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider</para>
	/// </java-name>
	[global::Android.Runtime.Register("com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider", DoNotGenerateAcw=true)]
	public class CallbackJwtProvider : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider {

		/// <summary>
		/// JNI handle of the Java CallbackJwtProvider class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Points the InstanceMethods calls of this type at the shared _members table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// With ThresholdType, this lets Java.Interop make a non-virtual call when a managed
		/// subclass calls a base member, so the Java code runs instead of the override again.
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
		/// Wraps an existing Java reference; transfer decides whether the wrapper now owns it.
		/// </summary>
		protected CallbackJwtProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CallbackJwtProvider']/constructor[@name='CallbackJwtProvider' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.accessProviders.CallbackJwtProvider.GetTokenCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback;)V", "")]
		public unsafe CallbackJwtProvider (global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback getTokenCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips building a new Java object when a peer handle has already been attached to
			// this instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((getTokenCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) getTokenCallback).Handle);
				// The Java object is allocated for this runtime type first. The handle is then
				// attached, and only after that does FinishCreateInstance run the Java constructor
				// on it. Reordering these steps would invoke the constructor without a handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback;)V", this, __args);
			} finally {
				// Keeps the callback's managed peer alive until the JNI constructor call has
				// returned.
				global::System.GC.KeepAlive (getTokenCallback);
			}
		}

		/// <summary>
		/// Static storage for the getToken delegate, so it stays reachable while Java may call
		/// through it.
		/// </summary>
		static global::System.Delegate cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetToken's Register attribute. It builds the delegate once and returns the same
		/// instance on every later call.
		/// </summary>
		static global::System.Delegate GetGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler ()
		{
			if (cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_ == null)
				cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetToken_Lcom_galvivo_sdk_jwt_TokenContext_);
			return cb_getToken_Lcom_galvivo_sdk_jwt_TokenContext_;
		}

		/// <summary>
		/// Routes a Java getToken call into the managed object's GetToken. Neither incoming
		/// reference is owned here, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetToken_Lcom_galvivo_sdk_jwt_TokenContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenContext)
		{
			global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Jwt.TokenContext tokenContext = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.TokenContext> (native_tokenContext, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetToken (tokenContext));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CallbackJwtProvider']/method[@name='getToken' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.TokenContext']]"
		[Register ("getToken", "(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/contract/AccessToken;", "GetGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Jwt.Contract.IAccessToken GetToken (global::Com.Galvivo.Sdk.Jwt.TokenContext tokenContext)
		{
			// Lookup key combining the method name with its JNI signature.
			const string __id = "getToken.(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/contract/AccessToken;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tokenContext becomes a null Java reference.
				__args [0] = new JniArgumentValue ((tokenContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenContext).Handle);
				// Wraps the returned reference as IAccessToken and takes ownership of the local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Contract.IAccessToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps tokenContext reachable until the Java call completes.
				global::System.GC.KeepAlive (tokenContext);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setGetTokenCallback.
		/// </summary>
		static global::System.Delegate cb_setGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request; its name is referenced from SetGetTokenCallback's Register
		/// attribute.
		/// </summary>
		static global::System.Delegate GetSetGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_Handler ()
		{
			if (cb_setGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_ == null)
				cb_setGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_);
			return cb_setGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_;
		}

		/// <summary>
		/// The callback is wrapped from Java as IGetTokenCallback without taking ownership, then
		/// passed to the managed SetGetTokenCallback.
		/// </summary>
		static void n_SetGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_getTokenCallback)
		{
			global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback getTokenCallback = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback> (native_getTokenCallback, JniHandleOwnership.DoNotTransfer);
			__this.SetGetTokenCallback (getTokenCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CallbackJwtProvider']/method[@name='setGetTokenCallback' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.accessProviders.CallbackJwtProvider.GetTokenCallback']]"
		[Register ("setGetTokenCallback", "(Lcom/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback;)V", "GetSetGetTokenCallback_Lcom_galvivo_sdk_jwt_accessProviders_CallbackJwtProvider_GetTokenCallback_Handler")]
		public virtual unsafe void SetGetTokenCallback (global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback getTokenCallback)
		{
			// Key for the void setGetTokenCallback method in _members.
			const string __id = "setGetTokenCallback.(Lcom/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((getTokenCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) getTokenCallback).Handle);
				// Void virtual call, so there is no return value to wrap. Dispatch follows the
				// same threshold rules as GetToken.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the new callback alive until Java has received its handle.
				global::System.GC.KeepAlive (getTokenCallback);
			}
		}
		/// <summary>
		/// Static binding from the Java class name to this type, shared by every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider", typeof (CallbackJwtProvider));
		/// <summary>
		///   <para>Callback to get the token.</para>
		/// </summary>
		/// <java-name>
		///   <para>com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback</para>
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback", DoNotGenerateAcw=true)]
		internal class IGetTokenCallbackInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback {

			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete Java class.
			/// OnGetToken looks up its method ID on this class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The GetTokenCallback interface class, used only by Validate.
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
			/// Returns the concrete class held in class_ref rather than the interface class.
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
			/// Returns the wrapper typed as IGetTokenCallback, hiding the base GetObject.
			/// </summary>
			public static new global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback> (handle, transfer);
			}

			/// <summary>
			/// Checked before the base constructor runs. A handle that does not implement
			/// GetTokenCallback throws InvalidCastException naming its real Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.jwt.accessProviders.CallbackJwtProvider.GetTokenCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once and clears it, so repeated Dispose calls are
			/// harmless. The base class then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The local class reference from GetObjectClass is turned into a global one so it
			/// outlives the current JNI frame, then deleted.
			/// </summary>
			public IGetTokenCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate for Java calls of onGetToken into managed implementations.
			/// </summary>
			static Delegate cb_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced from the interface's Register attribute and created on first use.
			/// </summary>
			static Delegate GetOnGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler ()
			{
				if (cb_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_ == null)
					cb_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnGetToken_Lcom_galvivo_sdk_jwt_TokenContext_);
				return cb_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_;
			}

			/// <summary>
			/// Handles a Java call to onGetToken on the peer of a managed callback; the
			/// TokenContext is wrapped without taking ownership.
			/// </summary>
			static IntPtr n_OnGetToken_Lcom_galvivo_sdk_jwt_TokenContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider.IGetTokenCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Galvivo.Sdk.Jwt.TokenContext p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.TokenContext> (native_p0, JniHandleOwnership.DoNotTransfer);
				// NewString copies the managed string returned by OnGetToken into a new Java
				// string, returned as a local reference.
				return JNIEnv.NewString (__this.OnGetToken (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached on the first OnGetToken call and resolved against this instance's
			/// class_ref.
			/// </summary>
			IntPtr id_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_;
			public unsafe global::System.String OnGetToken (global::Com.Galvivo.Sdk.Jwt.TokenContext p0)
			{
				if (id_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_ == IntPtr.Zero)
					id_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_ = JNIEnv.GetMethodID (class_ref, "onGetToken", "(Lcom/galvivo/sdk/jwt/TokenContext;)Ljava/lang/String;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetString reads the returned Java string into a .NET string. Under
				// TransferLocalRef it also takes ownership of the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_onGetToken_Lcom_galvivo_sdk_jwt_TokenContext_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Binds the Java callback interface name to the invoker type; Validate relies on it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback", typeof (IGetTokenCallbackInvoker));
		}

		/// <summary>
		///   <para>Callback to get the token.</para>
		/// </summary>
		/// <java-name>
		///   <para>com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback</para>
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/accessProviders/CallbackJwtProvider$GetTokenCallback", "", "Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider/IGetTokenCallbackInvoker")]
		public interface IGetTokenCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.accessProviders']/class[@name='CallbackJwtProvider.GetTokenCallback']/method[@name='onGetToken' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.TokenContext']]"
			[Register ("onGetToken", "(Lcom/galvivo/sdk/jwt/TokenContext;)Ljava/lang/String;", "GetOnGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler:Com.Galvivo.Sdk.Jwt.AccessProviders.CallbackJwtProvider/IGetTokenCallbackInvoker, BindingLibrary.Crypto.Android")]
			string OnGetToken (global::Com.Galvivo.Sdk.Jwt.TokenContext p0);

		}
	}
}
