using System;
using Android.Runtime;
using Com.Galvivo.Keyknox.Utils;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Object = Java.Lang.Object;

namespace Com.Galvivo.Keyknox.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClient']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/client/HttpClient", DoNotGenerateAcw=true)]
	public sealed class HttpClient : global::Java.Lang.Object, global::Com.Galvivo.Keyknox.Client.IHttpClientProtocol, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Galvivo.Keyknox.Utils.ILoggable {

		/// <summary>
		/// The Java class handle is owned by _members. It is shared and must not be deleted here.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this exact Java class and managed type. The runtime compares them against an
		/// instance's real type when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Construct a <see cref="!:HttpClient" /> with explicit JNI Handle and JNI Handle ownership. <para>This method is called by the runtime.
		/// </para></summary>
		/// <param name="javaReference">The handle to the existing JNI instance that this wrapper will wrap.</param>
		/// <param name="transfer">One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> transfer member that specifies whether the newly constructed managed object assumes ownership of, or acquires, the supplied native object reference.</param>
		internal HttpClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps this type to its Java class by JNI name. Every class and method lookup below goes
		/// through this, so the string must match the Java class path exactly or lookups fail at
		/// run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/HttpClient", typeof (HttpClient));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClient']/constructor[@name='HttpClient' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;)V", "")]
		public unsafe HttpClient (global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this peer wraps an existing Java object. In that
			// case no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider reaches Java as null. Any other provider must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((accessTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				// The handle must be set before FinishCreateInstance runs, because that step works
				// on this instance. TransferLocalRef gives the new local reference to this
				// wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the provider's managed peer, and so its Java reference, alive until the
				// JNI call has used the raw handle.
				global::System.GC.KeepAlive (accessTokenProvider);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClient']/constructor[@name='HttpClient' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe HttpClient (global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider, string? product, string? version) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Ljava/lang/String;Ljava/lang/String;)V";
			// Each string becomes a local reference, and null becomes a zero handle, so Java
			// receives null. The finally block frees both even if construction throws.
			IntPtr native_product = JNIEnv.NewString (product);
			IntPtr native_version = JNIEnv.NewString (version);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((accessTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [1] = new JniArgumentValue (native_product);
				__args [2] = new JniArgumentValue (native_version);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_product);
				JNIEnv.DeleteLocalRef (native_version);
				global::System.GC.KeepAlive (accessTokenProvider);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClient']/method[@name='logger' and count(parameter)=0]"
		[Register ("logger", "()Ljava/util/logging/Logger;", "")]
		public unsafe global::Java.Util.Logging.Logger Logger ()
		{
			const string __id = "logger.()Ljava/util/logging/Logger;";

			// No arguments are passed, so null is given. The call dispatches virtually on the Java
			// object.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Logging.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClient']/method[@name='send' and count(parameter)=5 and parameter[1][@type='java.net.URL'] and parameter[2][@type='com.galvivo.keyknox.client.Method'] and parameter[3][@type='com.galvivo.sdk.jwt.TokenContext'] and parameter[4][@type='java.lang.Object'] and parameter[5][@type='java.util.Map']]"
		[Register ("send", "(Ljava/net/URL;Lcom/galvivo/keyknox/client/Method;Lcom/galvivo/sdk/jwt/TokenContext;Ljava/lang/Object;Ljava/util/Map;)Lcom/galvivo/keyknox/client/Response;", "")]
		public unsafe global::Com.Galvivo.Keyknox.Client.Response? Send (global::Java.Net.URL? url, global::Com.Galvivo.Keyknox.Client.Method? method, global::Com.Galvivo.Sdk.Jwt.TokenContext? tokenContext, global::Java.Lang.Object? body, global::System.Collections.Generic.IDictionary<string, string> headers)
		{
			const string __id = "send.(Ljava/net/URL;Lcom/galvivo/keyknox/client/Method;Lcom/galvivo/sdk/jwt/TokenContext;Ljava/lang/Object;Ljava/util/Map;)Lcom/galvivo/keyknox/client/Response;";
			// Copies the headers into a new Java Map held as a local reference. The finally block
			// deletes it after the call.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((url == null) ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
				__args [1] = new JniArgumentValue ((method == null) ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
				__args [2] = new JniArgumentValue ((tokenContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenContext).Handle);
				// Null arguments travel as Java null. Non-null ones pass their existing handles
				// without copying.
				__args [3] = new JniArgumentValue ((body == null) ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
				__args [4] = new JniArgumentValue (native_headers);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The response's local reference is handed to the returned wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.Response> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
				// The handles above are raw pointers. These calls stop the peers from being
				// collected before Java has finished with them.
				global::System.GC.KeepAlive (url);
				global::System.GC.KeepAlive (method);
				global::System.GC.KeepAlive (tokenContext);
				global::System.GC.KeepAlive (body);
				global::System.GC.KeepAlive (headers);
			}
		}

		/// <summary>
		/// Exposes only the Java class mapping, with no members. Instances come only from the
		/// runtime, since the constructor is internal.
		/// </summary>
		[global::Android.Runtime.Register ("com/galvivo/keyknox/client/HttpClient$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Construct a <see cref="!:HttpClient.Companion" /> with explicit JNI Handle and JNI Handle ownership. <para>This method is called by the runtime.
			/// </para></summary>
			/// <param name="javaReference">The handle to the existing JNI instance that this wrapper will wrap.</param>
			/// <param name="transfer">One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> transfer member that specifies whether the newly constructed managed object assumes ownership of, or acquires, the supplied native object reference.</param>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/HttpClient$Companion", typeof (Companion));
		}

		/// <summary>
		/// Mapped like Companion, with no callable members. It can only wrap an existing Java
		/// object.
		/// </summary>
		[global::Android.Runtime.Register ("com/galvivo/keyknox/client/HttpClient$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Construct a <see cref="!:HttpClient.WhenMappings" /> with explicit JNI Handle and JNI Handle ownership. <para>This method is called by the runtime.
			/// </para></summary>
			/// <param name="javaReference">The handle to the existing JNI instance that this wrapper will wrap.</param>
			/// <param name="transfer">One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> transfer member that specifies whether the newly constructed managed object assumes ownership of, or acquires, the supplied native object reference.</param>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/HttpClient$WhenMappings", typeof (WhenMappings));
		}
	}
}
