/*
 * Exposes a Java card-management class to .NET code on Android through JNI. The public members
 * hold no card logic of their own and forward to the Java member with the same name and
 * descriptor. Outgoing calls go through the static _members table. It looks up and caches Java
 * method IDs by the __id strings, receives the arguments already converted to JNI values, invokes
 * the Java method and wraps the returned reference in a managed peer. In the other direction, each
 * virtual member has a lazily created delegate and an n_ handler. The runtime registers these when
 * a managed subclass overrides that member, so Java calls reach the override. The nested invoker
 * and interface let a Java signing callback be used as a .NET object, and let a .NET object serve
 * as that callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Cards {
	/// <summary>
	/// <para>Entity that represent Telroren Card service.</para>
	/// </summary>
	/// <java-name>
	/// com/galvivo/sdk/cards/CardManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/sdk/cards/CardManager", DoNotGenerateAcw=true)]
	public class CardManager : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class that _members resolved for this type. The reference is held by
		/// _members, so code reading this property must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the single shared table, so every instance, including instances of managed
		/// subclasses, uses the Java class and method-ID cache declared for CardManager. The Invoke
		/// helpers compare an instance's runtime type with the type registered in this table to
		/// decide between a virtual and a non-virtual Java call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class as _members. Code in the Java.Lang.Object base that works
		/// with ThresholdClass and ThresholdType therefore sees the same binding boundary as the
		/// JniPeerMembers calls below.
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
		/// Used by the runtime to wrap a Java object that already exists, for example when
		/// GetObject meets a CardManager returned from Java. transfer tells the wrapper whether to
		/// take over the given reference or leave it with the caller.
		/// </summary>
		protected CardManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/constructor[@name='CardManager' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCardCrypto'] and parameter[2][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[3][@type='com.galvivo.sdk.cards.validation.CardVerifier']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;)V", "")]
		public unsafe CardManager (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto? crypto, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider, global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier? cardVerifier) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Descriptor of the Java constructor that takes the crypto object, token provider and
			// verifier. It is also the key under which _members caches the constructor's method
			// ID, so it must match the Java class exactly or the lookup fails at the first
			// construction.
			const string __id = "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;)V";

			// When Java creates the object of a managed subclass, the handle is attached before
			// this managed constructor body runs. Returning here keeps a second Java object from
			// being created for the same managed instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot per descriptor parameter, in descriptor order. A wrong slot count
				// or order sends values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed argument becomes a zero handle, which JNI treats as Java null.
				// Whether the Java constructor accepts null is decided on the Java side.
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				__args [1] = new JniArgumentValue (accessTokenProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [2] = new JniArgumentValue (cardVerifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardVerifier).Handle);
				// The runtime type is passed so that a managed subclass is created as an instance
				// of its own Java class rather than as plain CardManager. The result is a local
				// reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle runs before FinishCreateInstance so the managed object is already
				// bound to its Java object when construction completes. TransferLocalRef hands the
				// local reference to this wrapper, which then owns it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument wrapper reachable until the Java call has returned, even
				// when it throws. Otherwise the collector could finalize a wrapper and release its
				// Java reference while the raw handle still sits in the argument buffer.
				global::System.GC.KeepAlive (crypto);
				global::System.GC.KeepAlive (accessTokenProvider);
				global::System.GC.KeepAlive (cardVerifier);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/constructor[@name='CardManager' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCardCrypto'] and parameter[2][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[3][@type='com.galvivo.sdk.cards.validation.CardVerifier'] and parameter[4][@type='com.galvivo.sdk.cards.CardManager.SignCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/cards/CardManager$SignCallback;)V", "")]
		public unsafe CardManager (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto? crypto, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider, global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier? cardVerifier, global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback? signCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same layout as the three-argument constructor plus a fourth slot for the callback.
			// The '$' in the descriptor names the nested Java interface SignCallback inside
			// CardManager.
			const string __id = "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/cards/CardManager$SignCallback;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				__args [1] = new JniArgumentValue (accessTokenProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [2] = new JniArgumentValue (cardVerifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardVerifier).Handle);
				// A managed ISignCallback implementation is passed by the handle of its Java peer,
				// so Java can later invoke its onSign. A null callback is sent as Java null.
				__args [3] = new JniArgumentValue (signCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) signCallback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Four wrappers are kept alive here, one per reference slot, in the same order the
				// slots were filled.
				global::System.GC.KeepAlive (crypto);
				global::System.GC.KeepAlive (accessTokenProvider);
				global::System.GC.KeepAlive (cardVerifier);
				global::System.GC.KeepAlive (signCallback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/constructor[@name='CardManager' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCardCrypto'] and parameter[2][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[3][@type='com.galvivo.sdk.cards.validation.CardVerifier'] and parameter[4][@type='com.galvivo.sdk.client.TelrorenCardClient']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/client/TelrorenCardClient;)V", "")]
		public unsafe CardManager (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto? crypto, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider, global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier? cardVerifier, global::Com.Galvivo.Sdk.Client.TelrorenCardClient? cardClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same as the three-argument constructor, plus a TelrorenCardClient. Its descriptor
			// differs from the SignCallback overload only in the fourth type, so the two must not
			// be confused when editing.
			const string __id = "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/client/TelrorenCardClient;)V";

			// Same early return as the other constructors. A handle that is already set means Java
			// created this object first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				__args [1] = new JniArgumentValue (accessTokenProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [2] = new JniArgumentValue (cardVerifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardVerifier).Handle);
				// The client goes in slot 3, the slot where the SignCallback overload puts its
				// callback. Keep this order in step with the descriptor in __id.
				__args [3] = new JniArgumentValue (cardClient == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardClient).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (crypto);
				global::System.GC.KeepAlive (accessTokenProvider);
				global::System.GC.KeepAlive (cardVerifier);
				global::System.GC.KeepAlive (cardClient);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/constructor[@name='CardManager' and count(parameter)=6 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCardCrypto'] and parameter[2][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[3][@type='com.galvivo.sdk.cards.validation.CardVerifier'] and parameter[4][@type='com.galvivo.sdk.client.TelrorenCardClient'] and parameter[5][@type='com.galvivo.sdk.cards.CardManager.SignCallback'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/client/TelrorenCardClient;Lcom/galvivo/sdk/cards/CardManager$SignCallback;Z)V", "")]
		public unsafe CardManager (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto? crypto, global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? accessTokenProvider, global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier? cardVerifier, global::Com.Galvivo.Sdk.Client.TelrorenCardClient? cardClient, global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback? signCallback, bool retryOnUnauthorized) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Binds the six-argument constructor: five object references followed by a boolean
			// (Z), so six argument slots are needed. This is the only constructor that passes both
			// a TelrorenCardClient and a SignCallback, and the only one that sets
			// RetryOnUnauthorized.
			const string __id = "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/cards/validation/CardVerifier;Lcom/galvivo/sdk/client/TelrorenCardClient;Lcom/galvivo/sdk/cards/CardManager$SignCallback;Z)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Six slots: five object references followed by the boolean, in descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				__args [1] = new JniArgumentValue (accessTokenProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [2] = new JniArgumentValue (cardVerifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardVerifier).Handle);
				__args [3] = new JniArgumentValue (cardClient == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardClient).Handle);
				__args [4] = new JniArgumentValue (signCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) signCallback).Handle);
				// The boolean is a value in its own slot, matching the trailing Z of the
				// descriptor. It holds no Java reference, so the finally block does not list it.
				__args [5] = new JniArgumentValue (retryOnUnauthorized);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (crypto);
				global::System.GC.KeepAlive (accessTokenProvider);
				global::System.GC.KeepAlive (cardVerifier);
				global::System.GC.KeepAlive (cardClient);
				global::System.GC.KeepAlive (signCallback);
			}
		}

		/// <summary>
		/// Cached delegate for the Java getter getAccessTokenProvider. It is null until the runtime
		/// first asks for it, then reused for every later request.
		/// </summary>
		private static global::System.Delegate? cb_getAccessTokenProvider;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on the AccessTokenProvider getter. The
		/// runtime calls it when it registers native methods for a managed subclass that overrides
		/// the property. JNINativeWrapper wraps n_GetAccessTokenProvider so that a managed
		/// exception becomes a pending Java exception instead of unwinding through JNI.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetAccessTokenProviderHandler ()
		{
			if (cb_getAccessTokenProvider == null)
				cb_getAccessTokenProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccessTokenProvider);
			return cb_getAccessTokenProvider;
		}

		/// <summary>
		/// Entry point when Java calls getAccessTokenProvider on the Java object of a managed
		/// subclass. It finds the managed peer, reads the possibly overridden property and returns
		/// the result as a new local reference for Java to own. A null property yields a zero
		/// handle, which is Java null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetAccessTokenProvider (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the JNI call frame, hence DoNotTransfer: the peer found or
			// created here must not delete a reference it does not own.
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AccessTokenProvider);
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider? AccessTokenProvider {
			[global::Android.Runtime.Register ("getAccessTokenProvider", "()Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;", "GetGetAccessTokenProviderHandler")]
			get {
				const string __id = "getAccessTokenProvider.()Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;";
				// The call is virtual in Java when this object is exactly CardManager, and
				// non-virtual when it is a managed subclass. This keeps an override that calls
				// base.AccessTokenProvider from bouncing back through n_GetAccessTokenProvider
				// into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses the managed peer of the returned Java object if one exists.
				// Otherwise it creates one; for an interface type like this, that is the
				// interface's invoker. TransferLocalRef makes the wrapper release the local
				// reference, and a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getCardClient, filled on the first request by
		/// GetGetCardClientHandler.
		/// </summary>
		private static global::System.Delegate? cb_getCardClient;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetCardClientHandler ()
		{
			if (cb_getCardClient == null)
				cb_getCardClient = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardClient);
			return cb_getCardClient;
		}

		/// <summary>
		/// Java calls for getCardClient on a managed subclass arrive here. The result goes back as
		/// a new local reference, or a zero handle when the property returns null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetCardClient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardClient);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getter on every access, with no managed field caching the value. It
		/// reflects whatever the Java object holds at the moment of the call.
		/// </summary>
		public unsafe virtual global::Com.Galvivo.Sdk.Client.TelrorenCardClient CardClient {
			[global::Android.Runtime.Register ("getCardClient", "()Lcom/galvivo/sdk/client/TelrorenCardClient;", "GetGetCardClientHandler")]
			get {
				const string __id = "getCardClient.()Lcom/galvivo/sdk/client/TelrorenCardClient;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The '!' only quiets nullability analysis and performs no check. A Java null
				// still comes back as null despite the non-nullable declared type.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenCardClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for getCardVerifier, created once and then returned on every later
		/// request.
		/// </summary>
		private static global::System.Delegate? cb_getCardVerifier;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetCardVerifierHandler ()
		{
			if (cb_getCardVerifier == null)
				cb_getCardVerifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardVerifier);
			return cb_getCardVerifier;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetCardVerifier (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the Java object this call targets. As in the other handlers, the
			// reference is borrowed from the call frame and not taken over.
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardVerifier);
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier CardVerifier {
			[global::Android.Runtime.Register ("getCardVerifier", "()Lcom/galvivo/sdk/cards/validation/CardVerifier;", "GetGetCardVerifierHandler")]
			get {
				// The key combines the Java method name and its descriptor separated by a dot.
				// Renaming or retyping the Java getter requires changing both this string and the
				// Register attribute above.
				const string __id = "getCardVerifier.()Lcom/galvivo/sdk/cards/validation/CardVerifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getCrypto, the getter handler used when a subclass overrides Crypto.
		/// </summary>
		private static global::System.Delegate? cb_getCrypto;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetCryptoHandler ()
		{
			if (cb_getCrypto == null)
				cb_getCrypto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCrypto);
			return cb_getCrypto;
		}

		/// <summary>
		/// Returns the crypto object the managed peer reports, as a local reference Java must
		/// release. The managed wrapper itself stays owned by the managed side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetCrypto (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Crypto);
		}
#pragma warning restore 0169

		/// <summary>
		/// The declared type is a class, not an interface. GetObject therefore wraps a Java object
		/// with no managed peer directly in that class.
		/// </summary>
		public unsafe virtual global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto Crypto {
			[global::Android.Runtime.Register ("getCrypto", "()Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;", "GetGetCryptoHandler")]
			get {
				const string __id = "getCrypto.()Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for getModelSigner. No constructor takes a ModelSigner, so the object
		/// this getter returns is decided entirely on the Java side.
		/// </summary>
		static Delegate? cb_getModelSigner;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static Delegate GetGetModelSignerHandler ()
		{
			if (cb_getModelSigner == null)
				cb_getModelSigner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelSigner);
			return cb_getModelSigner;
		}

		/// <summary>
		/// Forwards Java's getModelSigner call to the managed ModelSigner property of the peer and
		/// returns its Java handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetModelSigner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModelSigner);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposes the Java getModelSigner as a read-only property. There is no setter binding, so
		/// it cannot be replaced from managed code.
		/// </summary>
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.ModelSigner ModelSigner {
			[global::Android.Runtime.Register ("getModelSigner", "()Lcom/galvivo/sdk/cards/ModelSigner;", "GetGetModelSignerHandler")]
			get {
				const string __id = "getModelSigner.()Lcom/galvivo/sdk/cards/ModelSigner;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.ModelSigner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for isRetryOnUnauthorized. The getter and setter of RetryOnUnauthorized
		/// each have their own cached delegate.
		/// </summary>
		static Delegate? cb_isRetryOnUnauthorized;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static Delegate GetIsRetryOnUnauthorizedHandler ()
		{
			if (cb_isRetryOnUnauthorized == null)
				cb_isRetryOnUnauthorized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRetryOnUnauthorized);
			return cb_isRetryOnUnauthorized;
		}

		/// <summary>
		/// Returns the bool directly. No reference is created, because a Java boolean is a
		/// primitive.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static bool n_IsRetryOnUnauthorized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.RetryOnUnauthorized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setRetryOnUnauthorized, separate from the getter's so each accessor
		/// is registered on its own.
		/// </summary>
		static Delegate? cb_setRetryOnUnauthorized_Z;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static Delegate GetSetRetryOnUnauthorized_ZHandler ()
		{
			if (cb_setRetryOnUnauthorized_Z == null)
				cb_setRetryOnUnauthorized_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRetryOnUnauthorized_Z);
			return cb_setRetryOnUnauthorized_Z;
		}

		/// <summary>
		/// The new value arrives as a primitive parameter and is assigned to the managed property.
		/// When a subclass overrides the setter, Java's calls therefore reach that override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static void n_SetRetryOnUnauthorized_Z (IntPtr jnienv, IntPtr native__this, bool retryOnUnauthorized)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.RetryOnUnauthorized = retryOnUnauthorized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter are bound to two Java methods, isRetryOnUnauthorized and
		/// setRetryOnUnauthorized, each with its own handler. A subclass can override either one
		/// alone.
		/// </summary>
		public unsafe virtual bool RetryOnUnauthorized {
			[global::Android.Runtime.Register ("isRetryOnUnauthorized", "()Z", "GetIsRetryOnUnauthorizedHandler")]
			get {
				const string __id = "isRetryOnUnauthorized.()Z";
				// The boolean comes back by value, so no reference needs wrapping or deleting.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setRetryOnUnauthorized", "(Z)V", "GetSetRetryOnUnauthorized_ZHandler")]
			set {
				const string __id = "setRetryOnUnauthorized.(Z)V";
				// A single slot carries the value. Nothing is allocated on the Java side, which is
				// why this setter needs no try and finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getSignCallback, used when a subclass overrides the SignCallback
		/// property.
		/// </summary>
		private static global::System.Delegate? cb_getSignCallback;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetSignCallbackHandler ()
		{
			if (cb_getSignCallback == null)
				cb_getSignCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignCallback);
			return cb_getSignCallback;
		}

		/// <summary>
		/// Turns the managed callback back into a Java handle. For an invoker this is the handle of
		/// the wrapped Java implementation; null becomes Java null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetSignCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SignCallback);
		}
#pragma warning restore 0169

		/// <summary>
		/// When the callback was a managed ISignCallback implementation, GetObject finds that same
		/// managed object again. When Java supplied it, the result is an ISignCallbackInvoker.
		/// </summary>
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback? SignCallback {
			[global::Android.Runtime.Register ("getSignCallback", "()Lcom/galvivo/sdk/cards/CardManager$SignCallback;", "GetGetSignCallbackHandler")]
			get {
				const string __id = "getSignCallback.()Lcom/galvivo/sdk/cards/CardManager$SignCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='exportCardAsJson' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.Card']]"
		[global::Android.Runtime.Register ("exportCardAsJson", "(Lcom/galvivo/sdk/cards/Card;)Ljava/lang/String;", "")]
		public unsafe static string? ExportCardAsJson (global::Com.Galvivo.Sdk.Cards.Card? card)
		{
			// A static binding has no handler name and no n_ method. Static members cannot be
			// overridden, so Java never needs to call into managed code for them.
			const string __id = "exportCardAsJson.(Lcom/galvivo/sdk/cards/Card;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (card == null ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
				// StaticMethods invokes the Java static method on the CardManager class itself. No
				// instance handle is involved, and calls from subclasses go to the same Java
				// method.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString builds a .NET string from the returned java.lang.String and, because
				// of TransferLocalRef, deletes the local reference. A Java null gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (card);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='exportCardAsRawModel' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.Card']]"
		[global::Android.Runtime.Register ("exportCardAsRawModel", "(Lcom/galvivo/sdk/cards/Card;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "")]
		public unsafe static global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? ExportCardAsRawModel (global::Com.Galvivo.Sdk.Cards.Card? card)
		{
			// Static Java export whose result is a RawSignedModel, the same type that
			// ImportCardAsRawModel and PublishCard(RawSignedModel) accept.
			const string __id = "exportCardAsRawModel.(Lcom/galvivo/sdk/cards/Card;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (card == null ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned wrapper takes over the local reference. The card argument is only
				// borrowed for the call and kept alive until it ends.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (card);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='exportCardAsString' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.Card']]"
		[global::Android.Runtime.Register ("exportCardAsString", "(Lcom/galvivo/sdk/cards/Card;)Ljava/lang/String;", "")]
		public unsafe static string? ExportCardAsString (global::Com.Galvivo.Sdk.Cards.Card? card)
		{
			// Has the same parameter and return types as ExportCardAsJson. Only the Java method
			// name in __id and in the Register attribute tells the two apart.
			const string __id = "exportCardAsString.(Lcom/galvivo/sdk/cards/Card;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (card == null ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
				// The string result is handled like the JSON export: converted to .NET and its
				// local reference deleted at once.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (card);
			}
		}

		/// <summary>
		/// One cached delegate per generateRawCard overload. Each overload's Register attribute
		/// names its own handler getter, so a subclass overriding one overload is not wired to
		/// another.
		/// </summary>
		private static global::System.Delegate? cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Handler ()
		{
			if (cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ == null)
				cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_);
			return cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts each Java argument to managed form without taking ownership, because every
		/// argument reference belongs to the JNI call frame. It then calls the possibly overridden
		/// three-argument overload and returns its model as a new local reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Builds a .NET string from the Java string and leaves the reference alone. A Java
			// null stays null.
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateRawCard (privateKey, publicKey, identity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='generateRawCard' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("generateRawCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? GenerateRawCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string? identity)
		{
			// Three parameters: two key objects passed by handle and one string created below. The
			// descriptor's return type is the raw model class, not Card.
			const string __id = "generateRawCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			// The Java string is created before the try so that the finally can delete its local
			// reference. Local references are a limited per-frame resource and would pile up if
			// this is called repeatedly from one long-running managed thread.
			var native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The key wrappers are passed by their current handles and kept alive in the
				// finally. The identity string needs no KeepAlive because its Java reference is
				// owned and deleted here.
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws. The returned model is unaffected because
				// GetObject has already taken over its own reference.
				JNIEnv.DeleteLocalRef (native_identity);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for the overload that adds previousCardId after identity.
		/// </summary>
		private static global::System.Delegate? cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_);
			return cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversions as the three-argument handler, with one extra string read from
		/// native_previousCardId.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_previousCardId)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string? previousCardId = JNIEnv.GetString (native_previousCardId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateRawCard (privateKey, publicKey, identity, previousCardId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='generateRawCard' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("generateRawCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? GenerateRawCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, string previousCardId)
		{
			// Four slots: the two keys, then identity, then previousCardId.
			const string __id = "generateRawCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			var native_identity = JNIEnv.NewString (identity);
			var native_previousCardId = JNIEnv.NewString (previousCardId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				// Both trailing arguments are strings. Swapping identity and previousCardId would
				// still compile and run but would send each value to the other Java parameter.
				__args [3] = new JniArgumentValue (native_previousCardId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both Java strings created above are released here. Each NewString needs its own
				// DeleteLocalRef.
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_previousCardId);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for the five-argument overload ending in a Map.
		/// </summary>
		private static global::System.Delegate? cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Handler for the overload with identity, previousCardId and a string-to-string map.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_previousCardId, IntPtr native_additionalData)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string? previousCardId = JNIEnv.GetString (native_previousCardId, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.util.Map as a Java-backed IDictionary without taking over
			// the reference. A zero handle gives null.
			global::System.Collections.Generic.IDictionary<string, string>? additionalData = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_additionalData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateRawCard (privateKey, publicKey, identity, previousCardId, additionalData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='generateRawCard' and count(parameter)=5 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("generateRawCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? GenerateRawCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, string previousCardId, global::System.Collections.Generic.IDictionary<string, string> additionalData)
		{
			// The descriptor names only java.util.Map because Java generics are erased. The string
			// key and value types are known only to the managed signature.
			const string __id = "generateRawCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			var native_identity = JNIEnv.NewString (identity);
			var native_previousCardId = JNIEnv.NewString (previousCardId);
			// Gives a local reference to a java.util.Map holding the dictionary's entries, or zero
			// for null. It is deleted in the finally like the strings.
			var native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				__args [3] = new JniArgumentValue (native_previousCardId);
				__args [4] = new JniArgumentValue (native_additionalData);
				// Virtual or non-virtual dispatch is chosen exactly as in the other instance
				// calls, based on whether this is a managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_previousCardId);
				JNIEnv.DeleteLocalRef (native_additionalData);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
				// The dictionary is kept reachable until the call ends, like the key wrappers.
				global::System.GC.KeepAlive (additionalData);
			}
		}

		/// <summary>
		/// Cached delegate for the four-argument overload whose last parameter is a Map. It has the
		/// same count as the identity-plus-previousCardId overload, and only the descriptor
		/// separates the two.
		/// </summary>
		private static global::System.Delegate? cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_);
			return cb_generateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Handler for the identity-plus-map overload. It has no previousCardId to convert.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_additionalData)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? additionalData = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_additionalData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateRawCard (privateKey, publicKey, identity, additionalData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='generateRawCard' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("generateRawCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetGenerateRawCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? GenerateRawCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, global::System.Collections.Generic.IDictionary<string, string> additionalData)
		{
			// The fourth descriptor type is java.util.Map, not String. This is what makes this
			// overload distinct from the previousCardId one in Java.
			const string __id = "generateRawCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/model/RawSignedModel;";
			var native_identity = JNIEnv.NewString (identity);
			// Only two temporary references are created here, the identity string and the map. The
			// finally deletes both.
			var native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				__args [3] = new JniArgumentValue (native_additionalData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_additionalData);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (additionalData);
			}
		}

		/// <summary>
		/// Cached delegate for getCard, used when a subclass overrides GetCard.
		/// </summary>
		private static global::System.Delegate? cb_getCard_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetCard_Ljava_lang_String_Handler ()
		{
			if (cb_getCard_Ljava_lang_String_ == null)
				cb_getCard_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCard_Ljava_lang_String_);
			return cb_getCard_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the card id from Java and returns the managed result as a local reference, or Java
		/// null when GetCard returns null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetCard_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCard (cardId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='getCard' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getCard", "(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;", "GetGetCard_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? GetCard (string cardId)
		{
			// Takes a single string and returns a Card wrapper.
			const string __id = "getCard.(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;";
			var native_cardId = JNIEnv.NewString (cardId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Whatever Java returns or throws passes through unchanged. A null reference
				// becomes null, and a thrown Java exception reaches the caller after the finally
				// has deleted native_cardId.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardId);
			}
		}

		/// <summary>
		/// Cached delegate for getOutdated.
		/// </summary>
		private static global::System.Delegate? cb_getOutdated_Ljava_util_Collection_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetGetOutdated_Ljava_util_Collection_Handler ()
		{
			if (cb_getOutdated_Ljava_util_Collection_ == null)
				cb_getOutdated_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOutdated_Ljava_util_Collection_);
			return cb_getOutdated_Ljava_util_Collection_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_GetOutdated_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardIds)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.util.Collection is wrapped as a Java-backed ICollection of
			// strings. The managed result is turned into a java.util.List local reference,
			// matching the List return type in the descriptor.
			global::System.Collections.Generic.ICollection<string>? cardIds = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_cardIds, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.GetOutdated (cardIds));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='getOutdated' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("getOutdated", "(Ljava/util/Collection;)Ljava/util/List;", "GetGetOutdated_Ljava_util_Collection_Handler")]
		public unsafe virtual global::System.Collections.Generic.IList<string>? GetOutdated (global::System.Collections.Generic.ICollection<string>? cardIds)
		{
			const string __id = "getOutdated.(Ljava/util/Collection;)Ljava/util/List;";
			// Converts cardIds to a local reference to a java.util.Collection, or zero for null.
			// It is released in the finally.
			var native_cardIds = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (cardIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardIds);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns a Java-backed IList of strings that takes over the returned local
				// reference. When Java returns null the result is null.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardIds);
				global::System.GC.KeepAlive (cardIds);
			}
		}

		/// <summary>
		/// Cached delegate for importCardAsJson.
		/// </summary>
		private static global::System.Delegate? cb_importCardAsJson_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetImportCardAsJson_Ljava_lang_String_Handler ()
		{
			if (cb_importCardAsJson_Ljava_lang_String_ == null)
				cb_importCardAsJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportCardAsJson_Ljava_lang_String_);
			return cb_importCardAsJson_Ljava_lang_String_;
		}

		/// <summary>
		/// Java string in, Card handle out, through the possibly overridden ImportCardAsJson.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_ImportCardAsJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAsJson)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? cardAsJson = JNIEnv.GetString (native_cardAsJson, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportCardAsJson (cardAsJson));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='importCardAsJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("importCardAsJson", "(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;", "GetImportCardAsJson_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? ImportCardAsJson (string cardAsJson)
		{
			// Takes a single string; its Java copy is created here and released in the finally.
			const string __id = "importCardAsJson.(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;";
			var native_cardAsJson = JNIEnv.NewString (cardAsJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardAsJson);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardAsJson);
			}
		}

		/// <summary>
		/// Cached delegate for importCardAsRawModel.
		/// </summary>
		private static global::System.Delegate? cb_importCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetImportCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler ()
		{
			if (cb_importCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_ == null)
				cb_importCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_);
			return cb_importCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
		}

		/// <summary>
		/// The raw model argument is wrapped without taking ownership, then handed to the managed
		/// import.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_ImportCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? cardModel = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportCardAsRawModel (cardModel));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='importCardAsRawModel' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel']]"
		[global::Android.Runtime.Register ("importCardAsRawModel", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/Card;", "GetImportCardAsRawModel_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? ImportCardAsRawModel (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? cardModel)
		{
			// Unlike the string imports, the argument is an existing wrapper passed by its handle.
			// Nothing is created, so the finally only keeps the model alive.
			const string __id = "importCardAsRawModel.(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/Card;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cardModel == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cardModel);
			}
		}

		/// <summary>
		/// Cached delegate for importCardAsString.
		/// </summary>
		private static global::System.Delegate? cb_importCardAsString_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetImportCardAsString_Ljava_lang_String_Handler ()
		{
			if (cb_importCardAsString_Ljava_lang_String_ == null)
				cb_importCardAsString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportCardAsString_Ljava_lang_String_);
			return cb_importCardAsString_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the JSON import handler, differing only in the Java method it serves.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_ImportCardAsString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardAsString)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? cardAsString = JNIEnv.GetString (native_cardAsString, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportCardAsString (cardAsString));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='importCardAsString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("importCardAsString", "(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;", "GetImportCardAsString_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? ImportCardAsString (string cardAsString)
		{
			// Has the same parameter and return types as ImportCardAsJson. Only the Java method
			// name in __id tells the two apart.
			const string __id = "importCardAsString.(Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;";
			var native_cardAsString = JNIEnv.NewString (cardAsString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardAsString);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardAsString);
			}
		}

		/// <summary>
		/// Cached delegate for the publishCard overload that takes an already built raw model.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_ == null)
				cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_);
			return cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
		}

		/// <summary>
		/// Forwards a Java publishCard(RawSignedModel) call to the managed override and returns the
		/// resulting Card handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? cardModel = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (cardModel));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? cardModel)
		{
			// The only publishCard overload that takes a model rather than keys. Its descriptor
			// has a single parameter.
			const string __id = "publishCard.(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/Card;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cardModel == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cardModel);
			}
		}

		/// <summary>
		/// Cached delegate for the publishCard overload that takes only the two keys.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ == null)
				cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_);
			return cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_;
		}

		/// <summary>
		/// Two key handles are wrapped without ownership and passed to the managed two-argument
		/// overload.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (privateKey, publicKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey)
		{
			// Compared with the GenerateRawCard family, publishCard has this extra keys-only
			// overload with no identity. Its other key-based overloads match GenerateRawCard's
			// parameters but return a Card.
			const string __id = "publishCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;)Lcom/galvivo/sdk/cards/Card;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for publishCard with keys and identity.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ == null)
				cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_);
			return cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversions as the three-argument generateRawCard handler; only the managed method
		/// called and the result type differ.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (privateKey, publicKey, identity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string? identity)
		{
			// identity is declared nullable here, whereas the longer overloads declare it
			// non-nullable. NewString is applied either way.
			const string __id = "publishCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;";
			var native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for publishCard with keys, identity and previousCardId.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_);
			return cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both strings with DoNotTransfer and forwards to the matching managed overload.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_previousCardId)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string? previousCardId = JNIEnv.GetString (native_previousCardId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (privateKey, publicKey, identity, previousCardId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, string previousCardId)
		{
			// Four slots, two strings among them. Keep identity before previousCardId to match the
			// descriptor.
			const string __id = "publishCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/cards/Card;";
			var native_identity = JNIEnv.NewString (identity);
			var native_previousCardId = JNIEnv.NewString (previousCardId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				__args [3] = new JniArgumentValue (native_previousCardId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_previousCardId);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for the five-argument publishCard overload.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the map as a Java-backed dictionary along with the two strings, then calls the
		/// managed five-argument overload.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_previousCardId, IntPtr native_additionalData)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string? previousCardId = JNIEnv.GetString (native_previousCardId, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? additionalData = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_additionalData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (privateKey, publicKey, identity, previousCardId, additionalData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=5 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, string previousCardId, global::System.Collections.Generic.IDictionary<string, string> additionalData)
		{
			// Three temporary references are created below: two strings and one map. All are
			// released in the finally.
			const string __id = "publishCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/Card;";
			var native_identity = JNIEnv.NewString (identity);
			var native_previousCardId = JNIEnv.NewString (previousCardId);
			// A null dictionary becomes a zero handle, which Java receives as null.
			var native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				__args [3] = new JniArgumentValue (native_previousCardId);
				__args [4] = new JniArgumentValue (native_additionalData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_previousCardId);
				JNIEnv.DeleteLocalRef (native_additionalData);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (additionalData);
			}
		}

		/// <summary>
		/// Cached delegate for publishCard with keys, identity and a map.
		/// </summary>
		private static global::System.Delegate? cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_);
			return cb_publishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Handler for the identity-plus-map publish overload; there is no previousCardId parameter
		/// to read.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_publicKey, IntPtr native_identity, IntPtr native_additionalData)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? additionalData = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_additionalData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (privateKey, publicKey, identity, additionalData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='publishCard' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/Card;", "GetPublishCard_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Ljava_lang_String_Ljava_util_Map_Handler")]
		public unsafe virtual global::Com.Galvivo.Sdk.Cards.Card? PublishCard (global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey? privateKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey? publicKey, string identity, global::System.Collections.Generic.IDictionary<string, string> additionalData)
		{
			// The Map-ending four-argument overload. Its descriptor differs from the
			// previousCardId overload only in the last parameter type.
			const string __id = "publishCard.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/cards/Card;";
			var native_identity = JNIEnv.NewString (identity);
			var native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_identity);
				__args [3] = new JniArgumentValue (native_additionalData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_additionalData);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (additionalData);
			}
		}

		/// <summary>
		/// Cached delegate for revokeCard. Its wrapper has a void signature because the Java method
		/// returns nothing.
		/// </summary>
		private static global::System.Delegate? cb_revokeCard_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetRevokeCard_Ljava_lang_String_Handler ()
		{
			if (cb_revokeCard_Ljava_lang_String_ == null)
				cb_revokeCard_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RevokeCard_Ljava_lang_String_);
			return cb_revokeCard_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns nothing to Java. A managed exception from RevokeCard becomes a pending Java
		/// exception through the JNINativeWrapper delegate.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static void n_RevokeCard_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			__this.RevokeCard (cardId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='revokeCard' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("revokeCard", "(Ljava/lang/String;)V", "GetRevokeCard_Ljava_lang_String_Handler")]
		public unsafe virtual void RevokeCard (string cardId)
		{
			// Void Java method: the only result is success or a thrown Java exception.
			const string __id = "revokeCard.(Ljava/lang/String;)V";
			var native_cardId = JNIEnv.NewString (cardId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardId);
				// InvokeVirtualVoidMethod dispatches like the object-returning calls, but has no
				// return value to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardId);
			}
		}

		/// <summary>
		/// Cached delegate for the single-identity searchCards overload.
		/// </summary>
		private static global::System.Delegate? cb_searchCards_Ljava_lang_String_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetSearchCards_Ljava_lang_String_Handler ()
		{
			if (cb_searchCards_Ljava_lang_String_ == null)
				cb_searchCards_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SearchCards_Ljava_lang_String_);
			return cb_searchCards_Ljava_lang_String_;
		}

		/// <summary>
		/// The list returned by the managed override is turned into a java.util.List local
		/// reference of Card objects for Java to own.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_SearchCards_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Card>.ToLocalJniHandle (__this.SearchCards (identity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='searchCards' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("searchCards", "(Ljava/lang/String;)Ljava/util/List;", "GetSearchCards_Ljava_lang_String_Handler")]
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Card> SearchCards (string identity)
		{
			// Searches by one identity string; the collection overload below takes several.
			const string __id = "searchCards.(Ljava/lang/String;)Ljava/util/List;";
			var native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned java.util.List as a Java-backed IList of Card and takes over
				// its local reference.
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Card>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
			}
		}

		/// <summary>
		/// Cached delegate for the collection overload of searchCards.
		/// </summary>
		private static global::System.Delegate? cb_searchCards_Ljava_util_Collection_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
		static global::System.Delegate GetSearchCards_Ljava_util_Collection_Handler ()
		{
			if (cb_searchCards_Ljava_util_Collection_ == null)
				cb_searchCards_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SearchCards_Ljava_util_Collection_);
			return cb_searchCards_Ljava_util_Collection_;
		}

		/// <summary>
		/// Wraps the incoming java.util.Collection of identities as an ICollection of strings, then
		/// returns the managed result as a Java list.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
		static IntPtr n_SearchCards_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identities)
		{
			global::Com.Galvivo.Sdk.Cards.CardManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<string>? identities = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_identities, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Card>.ToLocalJniHandle (__this.SearchCards (identities));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='CardManager']/method[@name='searchCards' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("searchCards", "(Ljava/util/Collection;)Ljava/util/List;", "GetSearchCards_Ljava_util_Collection_Handler")]
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Card> SearchCards (global::System.Collections.Generic.ICollection<string>? identities)
		{
			// Shares the Java method name with the string overload; the parameter type in the
			// descriptor, Collection versus String, separates them.
			const string __id = "searchCards.(Ljava/util/Collection;)Ljava/util/List;";
			// Local reference to a java.util.Collection of the identities, or zero for null. It is
			// deleted in the finally.
			var native_identities = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (identities);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identities);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Card>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_identities);
				global::System.GC.KeepAlive (identities);
			}
		}

		/// <summary>
		/// The single JniPeerMembers for CardManager, keyed to its Java class name. Every __id
		/// above is looked up in it, and the IDs found are cached after first use. Being a static
		/// field with an initializer, it is set before its first use whatever its position in the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/cards/CardManager", typeof (CardManager));

		/// <summary>
		/// Managed view of a Java object that implements SignCallback but has no managed peer. The
		/// interface's Register attribute names this type, so GetObject&lt;ISignCallback&gt; builds
		/// one of these for such objects.
		/// </summary>
		[global::Android.Runtime.Register ("com/galvivo/sdk/cards/CardManager$SignCallback", DoNotGenerateAcw=true)]
		internal class ISignCallbackInvoker : global::Java.Lang.Object, ISignCallback {
			/// <summary>
			/// Keyed to the SignCallback interface class. Its JniPeerType supplies java_class_ref,
			/// which Validate uses.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/cards/CardManager$SignCallback", typeof (ISignCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not to the
			/// interface. OnSign looks up its method ID on it, and Dispose releases it. As an
			/// instance field it hides the outer class's static class_ref inside this type.
			/// </summary>
			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class held in class_ref, unlike CardManager, which reports
				// the class from _members.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Thin helper equivalent to Java.Lang.Object.GetObject&lt;ISignCallback&gt;. It
			/// returns an existing peer, a new invoker, or null for a zero handle.
			/// </summary>
			public static ISignCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISignCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, so a handle of the wrong Java type is
			/// rejected before the base class stores it. The exception message names both the
			/// object's actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.cards.CardManager.SignCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once and zeroes the field, so a second Dispose skips the
			/// delete. base.Dispose then releases the object's own handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Fetches the object's runtime class as a local reference, keeps a global reference to
			/// it in class_ref for the invoker's lifetime, and deletes the local one at once. Only
			/// the global reference stays valid after this JNI frame.
			/// </summary>
			public ISignCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for onSign. The interface's Register attribute names this getter
			/// together with the invoker type and assembly, so the runtime finds it when a managed
			/// class implements ISignCallback.
			/// </summary>
			private static global::System.Delegate? cb_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
#pragma warning disable 0169
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Do not change, this is a Delegate")]
			static global::System.Delegate GetOnSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler ()
			{
				if (cb_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_ == null)
					cb_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_);
				return cb_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
			}

			/// <summary>
			/// Java calls to onSign on a managed implementation arrive here. The target and the
			/// argument are wrapped without taking their references, and the returned model goes
			/// back to Java as a new local reference, or Java null.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1422:Obsolete method", Justification = "Need to pacify unmanaged callers.")]
			static IntPtr n_OnSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.CardManager.ISignCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnSign (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of onSign on class_ref. It is looked up on the first OnSign call and
			/// reused; it stays valid while class_ref keeps the class loaded.
			/// </summary>
			IntPtr id_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_;
			/// <summary>
			/// Calls the wrapped Java object's onSign through direct JNIEnv calls with a JValue
			/// buffer instead of the JniPeerMembers table. CallObjectMethod is a virtual call, so
			/// the Java implementation's own onSign runs.
			/// </summary>
			public unsafe global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? OnSign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? p0)
			{
				if (id_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_ == IntPtr.Zero)
					id_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_ = JNIEnv.GetMethodID (class_ref, "onSign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/model/RawSignedModel;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the new wrapper owns it and nothing is left for the caller to delete.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_onSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_, __args), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Create callback interface for saving raw card signature. </para>
		/// </summary>
		/// <java-name>
		/// com/galvivo/sdk/cards/CardManager$SignCallback
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/sdk/cards/CardManager$SignCallback", "", "Com.Galvivo.Sdk.Cards.CardManager/ISignCallbackInvoker")]
		public interface ISignCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {
			/// <summary>
			/// <para>This method called every time when card model should be signed by App backend for new cardgeneration.</para>
			/// </summary>
			/// <java-name>
			/// onSign
			/// </java-name>
			[global::Android.Runtime.Register ("onSign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetOnSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Handler:Com.Galvivo.Sdk.Cards.CardManager/ISignCallbackInvoker, BindingLibrary.Crypto.Android")]
			global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? OnSign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? p0);

		}
	}
}
