/*
 * Lets managed code call a Java object that implements the HttpClientProtocol interface, and lets
 * Java call managed implementations of it. The constructor checks the handle against the interface
 * class, then keeps a global reference to the object's concrete class. Send uses that class to
 * find and cache the JNI method ID of send, turns the arguments and headers into JNI values, and
 * wraps the returned Response. The static n_Send path runs the other way, wrapping raw handles
 * from Java and forwarding them to the managed Send. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Keyknox.Utils;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Object = Java.Lang.Object;

namespace Com.Galvivo.Keyknox.Client {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='HttpClientProtocol']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/client/HttpClientProtocol", DoNotGenerateAcw=true)]
	internal class IHttpClientProtocolInvoker : global::Java.Lang.Object, global::Com.Galvivo.Keyknox.Client.IHttpClientProtocol {
		/// <summary>
		/// Class reference of the HttpClientProtocol interface itself, shared by all instances and
		/// used only to check that a handle implements it.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Returns the per-instance concrete class, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer already tied to the handle or creates one; transfer decides
		/// whether the reference is taken over.
		/// </summary>
		public static IHttpClientProtocol GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IHttpClientProtocol> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object of an unrelated Java
		/// class is rejected with InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.galvivo.keyknox.client.HttpClientProtocol"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose call skips
		/// the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass is promoted to a global one so it outlives
		/// this JNI frame, then the local one is freed.
		/// </summary>
		public IHttpClientProtocolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var type = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (type);
			JNIEnv.DeleteLocalRef (type);
		}

		/// <summary>
		/// Global reference to the wrapped object's own class; zero after Dispose.
		/// </summary>
		nint class_ref;

		static Delegate? cb_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_;
		IntPtr id_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_;
		/// <summary>
		/// Creates the marshalling delegate for n_Send on first request and returns that same
		/// delegate afterwards.
		/// </summary>
		static Delegate GetSend_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_ == null)
				cb_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_Send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_);
			return cb_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_;
		}

		/// <summary>
		/// Java reaches this when send is called on a managed implementation; each handle is
		/// borrowed with DoNotTransfer because the caller keeps ownership.
		/// </summary>
		static IntPtr n_Send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_method, IntPtr native_tokenContext, IntPtr native_body, IntPtr native_headers)
		{
			global::Com.Galvivo.Keyknox.Client.IHttpClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IHttpClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Net.URL? url = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_url, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Keyknox.Client.Method? method = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.Method> (native_method, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Jwt.TokenContext? tokenContext = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.TokenContext> (native_tokenContext, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? body = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_body, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? headers = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Send (url, method, tokenContext, body, headers!)!);
		}

		public unsafe global::Com.Galvivo.Keyknox.Client.Response? Send (global::Java.Net.URL? url, global::Com.Galvivo.Keyknox.Client.Method? method, global::Com.Galvivo.Sdk.Jwt.TokenContext? tokenContext, global::Java.Lang.Object? body, global::System.Collections.Generic.IDictionary<string, string> headers)
		{
			// The method ID is looked up on the concrete class once per instance and reused on
			// later calls.
			if (id_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/net/URL;Lcom/galvivo/keyknox/client/Method;Lcom/galvivo/sdk/jwt/TokenContext;Ljava/lang/Object;Ljava/util/Map;)Lcom/galvivo/keyknox/client/Response;");
			// Headers are copied into a Java map whose local reference is freed after the call.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
			__args [1] = new JValue (method == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
			__args [2] = new JValue (tokenContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) tokenContext).Handle);
			__args [3] = new JValue (body == null ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
			__args [4] = new JValue (native_headers);
			// The result arrives as a local reference, and TransferLocalRef lets the wrapper take
			// it over.
			global::Com.Galvivo.Keyknox.Client.Response __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.Response> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_send_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_headers);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/HttpClientProtocol", typeof (global::Com.Galvivo.Keyknox.Client.IHttpClientProtocolInvoker));
	}
}
