/*
 * Exposes a Java card-service client class to .NET through JNI, so C# code can create it, read its
 * HTTP client and service URL, and call getCard, getOutdated, publishCard, revokeCard and the two
 * searchCards overloads. Calls from C# go through the shared static _members table, which finds
 * Java methods by name-and-signature strings and invokes them virtually, with arguments packed
 * into stack-allocated JniArgumentValue arrays and Java results wrapped back into managed objects.
 * Calls from Java arrive at the static n_ methods, which the runtime locates through the handler
 * names in each Register attribute, so a managed subclass can override the Java methods. Each
 * public constructor builds a Java object only when no Java peer is attached yet. Warning 1591
 * (missing XML documentation) is turned off for the whole file.
 */
#pragma warning disable 1591

namespace Com.Galvivo.Sdk.Client {

	using System;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// <para>Telroren Card client class that performs HTTP requests to the Telroren Card service. </para>
	/// </summary>
	/// <java-name>
	/// com/galvivo/sdk/client/TelrorenCardClient
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/TelrorenCardClient", DoNotGenerateAcw=true)]
	public class TelrorenCardClient : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Client.ICardClient {
		/// <summary>
		/// JNI class handle of the Java peer type, read from the shared _members table rather than
		/// looked up again on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited members resolve
		/// method IDs against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper covers; the runtime uses them when deciding how to dispatch calls on instances
		/// of managed subclasses.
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
		/// Wraps an existing Java object instead of creating one; transfer says whether the wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TelrorenCardClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{}

		/// <summary>
		/// Static and shared by every instance, this table caches the Java class and the method IDs
		/// keyed by strings such as
		/// "getCard.(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/utils/Tuple;". A
		/// signature string that does not match the Java class exactly fails only when that member
		/// is first invoked, not at startup.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/sdk/client/TelrorenCardClient", typeof (TelrorenCardClient));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TelrorenCardClient ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base leaves the wrapper empty; a non-zero Handle here
			// means a peer was already attached during base construction, so creating a second
			// Java object would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;


			try {

				// GetType() is passed instead of the declared type so that a managed subclass gets
				// an instance of its own Java class, not a plain TelrorenCardClient.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The local reference from StartCreateInstance is handed to the wrapper before
				// FinishCreateInstance runs, so the wrapper is registered before the Java
				// constructor step completes.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/client/HttpClient;)V", "")]
		public unsafe TelrorenCardClient (global::Com.Galvivo.Sdk.Client.HttpClient httpClient)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack and is valid only for the duration of
				// these calls, so it never escapes this method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null httpClient becomes a null JNI reference, so the Java constructor receives
				// null rather than an exception being thrown here.
				__args [0] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/client/HttpClient;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/client/HttpClient;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java constructor has returned;
				// otherwise it could be collected mid-call and its reference released while Java
				// still uses it.
				GC.KeepAlive (httpClient);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TelrorenCardClient (string serviceUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference that belongs to this method, which is why the
			// finally block deletes it on both success and failure.
			IntPtr native_serviceUrl = JNIEnv.NewString (serviceUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serviceUrl);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Local references add up in the thread's JNI frame until it returns, so each one
				// created for an argument is freed here.
				JNIEnv.DeleteLocalRef (native_serviceUrl);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/galvivo/sdk/client/HttpClient;)V", "")]
		public unsafe TelrorenCardClient (string serviceUrl, global::Com.Galvivo.Sdk.Client.HttpClient httpClient)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same creation sequence as the single-string constructor, with the HTTP client as a
			// second argument: the string reference is deleted afterwards, while the client is
			// only kept alive, since its handle belongs to its own wrapper.
			IntPtr native_serviceUrl = JNIEnv.NewString (serviceUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_serviceUrl);
				__args [1] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/HttpClient;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/HttpClient;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_serviceUrl);
				GC.KeepAlive (httpClient);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;)V", "")]
		public unsafe TelrorenCardClient (global::Java.Net.URL serviceUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A java.net.URL is already a Java object, so its existing handle is passed
				// directly and no extra local reference needs deleting.
				__args [0] = new JniArgumentValue ((serviceUrl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceUrl).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;)V", this, __args);
			} finally {
				GC.KeepAlive (serviceUrl);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;Lcom/galvivo/sdk/client/HttpClient;)V", "")]
		public unsafe TelrorenCardClient (global::Java.Net.URL serviceUrl, global::Com.Galvivo.Sdk.Client.HttpClient httpClient)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Combines the URL and HTTP client forms; neither argument creates a new
				// reference, so cleanup is only the two KeepAlive calls.
				__args [0] = new JniArgumentValue ((serviceUrl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceUrl).Handle);
				__args [1] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Lcom/galvivo/sdk/client/HttpClient;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Lcom/galvivo/sdk/client/HttpClient;)V", this, __args);
			} finally {
				GC.KeepAlive (serviceUrl);
				GC.KeepAlive (httpClient);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getHttpClient; it stays null until the
		/// runtime first asks for it through GetGetHttpClientHandler. Warning 0169 is silenced
		/// because nothing in C# reads these fields directly.
		/// </summary>
		static Delegate cb_getHttpClient;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the HttpClient getter, which is how the runtime finds
		/// it; the delegate is built once and reused on later requests.
		/// </summary>
		static Delegate GetGetHttpClientHandler ()
		{
			if (cb_getHttpClient == null)
				cb_getHttpClient = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHttpClient);
			return cb_getHttpClient;
		}

		/// <summary>
		/// Runs when Java calls getHttpClient: it finds the managed wrapper for the Java object
		/// without taking its reference, reads HttpClient (reaching any managed override), and
		/// returns a new local reference that becomes Java's to own.
		/// </summary>
		static IntPtr n_GetHttpClient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HttpClient);
		}
#pragma warning restore 0169

		static Delegate cb_setHttpClient_Lcom_galvivo_sdk_client_HttpClient_;
#pragma warning disable 0169
		static Delegate GetSetHttpClient_Lcom_galvivo_sdk_client_HttpClient_Handler ()
		{
			if (cb_setHttpClient_Lcom_galvivo_sdk_client_HttpClient_ == null)
				cb_setHttpClient_Lcom_galvivo_sdk_client_HttpClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHttpClient_Lcom_galvivo_sdk_client_HttpClient_);
			return cb_setHttpClient_Lcom_galvivo_sdk_client_HttpClient_;
		}

		/// <summary>
		/// Java passes the new client as a raw reference; it is wrapped without taking ownership,
		/// because the caller on the Java side still holds that reference.
		/// </summary>
		static void n_SetHttpClient_Lcom_galvivo_sdk_client_HttpClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_httpClient)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.HttpClient httpClient = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.HttpClient>(native_httpClient, JniHandleOwnership.DoNotTransfer);
			__this.HttpClient = httpClient;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter calls Java getHttpClient virtually, and TransferLocalRef gives the returned local
		/// reference to the wrapper, so no separate delete is needed; a null Java result gives a
		/// null property value.
		/// </summary>
		public virtual unsafe global::Com.Galvivo.Sdk.Client.HttpClient HttpClient {
			[global::Android.Runtime.Register ("getHttpClient", "()Lcom/galvivo/sdk/client/HttpClient;", "GetGetHttpClientHandler")]
			get {
				const string __id = "getHttpClient.()Lcom/galvivo/sdk/client/HttpClient;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.HttpClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("setHttpClient", "(Lcom/galvivo/sdk/client/HttpClient;)V", "GetSetHttpClient_Lcom_galvivo_sdk_client_HttpClient_Handler")]
			set {
				const string __id = "setHttpClient.(Lcom/galvivo/sdk/client/HttpClient;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends a null reference to Java setHttpClient.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value's wrapper alive until Java has received its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// ServiceUrl has only a Java getter, so this property is read-only and there is no setter
		/// callback.
		/// </summary>
		static Delegate cb_getServiceUrl;
#pragma warning disable 0169
		static Delegate GetGetServiceUrlHandler ()
		{
			if (cb_getServiceUrl == null)
				cb_getServiceUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceUrl);
			return cb_getServiceUrl;
		}

		static IntPtr n_GetServiceUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ServiceUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Always read from Java on each access rather than cached, so it reflects whatever the
		/// Java object currently holds.
		/// </summary>
		public virtual unsafe global::Java.Net.URL ServiceUrl {
			[global::Android.Runtime.Register ("getServiceUrl", "()Ljava/net/URL;", "GetGetServiceUrlHandler")]
			get {
				const string __id = "getServiceUrl.()Ljava/net/URL;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getCard, keyed by its full signature suffix so that overloads of
		/// other methods never share a delegate.
		/// </summary>
		static Delegate cb_getCard_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCard_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getCard_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getCard_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCard_Ljava_lang_String_Ljava_lang_String_);
			return cb_getCard_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to managed strings without taking their references, calls
		/// GetCard (which may be a managed override) and returns the resulting Tuple as a new local
		/// reference for Java.
		/// </summary>
		static IntPtr n_GetCard_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCard (cardId, token));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getCard", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/utils/Tuple;", "GetGetCard_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Utils.Tuple GetCard (string cardId, string token)
		{
			const string __id = "getCard.(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/utils/Tuple;";
			IntPtr native_cardId = JNIEnv.NewString (cardId);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cardId);
				__args [1] = new JniArgumentValue (native_token);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Utils.Tuple> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardId);
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// Callback cache for getOutdated; the handler below shares its delegate shape with getCard
		/// since both take two references and return one.
		/// </summary>
		static Delegate cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetOutdated_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetOutdated_Ljava_util_Collection_Ljava_lang_String_);
			return cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_;
		}

		static IntPtr n_GetOutdated_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardIds, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming java.util.Collection is wrapped as an ICollection<string> without
			// taking the reference, so the Java caller keeps ownership of it.
			global::System.Collections.Generic.ICollection<string> cardIds = Android.Runtime.JavaCollection<string>.FromJniHandle (native_cardIds, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IList returned by GetOutdated into a Java list local reference
			// that Java receives as java.util.List.
			return JavaList<string>.ToLocalJniHandle (__this.GetOutdated (cardIds, token));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getOutdated", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;", "GetGetOutdated_Ljava_util_Collection_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> GetOutdated (global::System.Collections.Generic.ICollection<string> cardIds, string token)
		{
			const string __id = "getOutdated.(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_cardIds = Android.Runtime.JavaCollection<string>.ToLocalJniHandle (cardIds);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cardIds);
				__args [1] = new JniArgumentValue (native_token);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardIds);
				JNIEnv.DeleteLocalRef (native_token);
				// Keeps the caller's collection alive until the Java call has finished with the
				// reference built from it.
				GC.KeepAlive (cardIds);
			}
		}

		static Delegate cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ == null)
				cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_);
			return cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls publishCard: wraps the raw card and token, calls PublishCard, and
		/// returns the card model it gives back as a new local reference.
		/// </summary>
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawCard, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel rawCard = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>(native_rawCard, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (rawCard, token));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel PublishCard (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel rawCard, string token)
		{
			const string __id = "publishCard.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rawCard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rawCard).Handle);
				__args [1] = new JniArgumentValue (native_token);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (rawCard);
			}
		}

		static Delegate cb_revokeCard_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRevokeCard_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_revokeCard_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_revokeCard_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RevokeCard_Ljava_lang_String_Ljava_lang_String_);
			return cb_revokeCard_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Void counterpart of the other callbacks: it converts both strings, calls RevokeCard and
		/// returns nothing to Java.
		/// </summary>
		static void n_RevokeCard_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			__this.RevokeCard (cardId, token);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("revokeCard", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRevokeCard_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void RevokeCard (string cardId, string token)
		{
			const string __id = "revokeCard.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_cardId = JNIEnv.NewString (cardId);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cardId);
				__args [1] = new JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardId);
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// The two searchCards overloads share a Java name, so their caches, handler getters and
		/// callbacks are told apart only by the parameter-type suffix in each name.
		/// </summary>
		static Delegate cb_searchCards_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchCards_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_searchCards_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_searchCards_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SearchCards_Ljava_lang_String_Ljava_lang_String_);
			return cb_searchCards_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Looks up cards by one identity: the strings are converted, SearchCards is called, and
		/// its managed list of card models goes back to Java as a java.util.List.
		/// </summary>
		static IntPtr n_SearchCards_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.ToLocalJniHandle (__this.SearchCards (identity, token));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("searchCards", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;", "GetSearchCards_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> SearchCards (string identity, string token)
		{
			const string __id = "searchCards.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_identity = JNIEnv.NewString (identity);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_identity);
				__args [1] = new JniArgumentValue (native_token);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		static Delegate cb_searchCards_Ljava_util_Collection_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchCards_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_searchCards_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_searchCards_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SearchCards_Ljava_util_Collection_Ljava_lang_String_);
			return cb_searchCards_Ljava_util_Collection_Ljava_lang_String_;
		}

		/// <summary>
		/// Collection overload of the callback: the Java collection of identities is wrapped
		/// without taking its reference before SearchCards is called with it.
		/// </summary>
		static IntPtr n_SearchCards_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identities, IntPtr native_token)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenCardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> identities = Android.Runtime.JavaCollection<string>.FromJniHandle (native_identities, JniHandleOwnership.DoNotTransfer);
			string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.ToLocalJniHandle (__this.SearchCards (identities, token));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("searchCards", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;", "GetSearchCards_Ljava_util_Collection_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> SearchCards (global::System.Collections.Generic.ICollection<string> identities, string token)
		{
			const string __id = "searchCards.(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_identities = Android.Runtime.JavaCollection<string>.ToLocalJniHandle (identities);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_identities);
				__args [1] = new JniArgumentValue (native_token);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identities);
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (identities);
			}
		}

	}
}
