/*
 * Exposes a Java class, com/galvivo/sdk/cards/validation/TelrorenCardVerifier, to managed code:
 * each public member packs its arguments into JNI values and calls the matching Java method
 * through the static _members table. The static n_ methods go the other way. When Java calls one
 * of these methods on an object that has a managed peer, the runtime asks the Get…Handler named in
 * the member's Register attribute for a delegate. That delegate looks up the managed peer and
 * calls the virtual member. The constructors create the Java object in two steps,
 * StartCreateInstance and then FinishCreateInstance, and attach its handle to this peer in
 * between. The verifier's state (crypto, the two signature flags, the whitelists, the service key)
 * lives on the Java object, so every getter and setter is a JNI round trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Cards.Validation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.cards.validation']/class[@name='TelrorenCardVerifier']"
	[Register("com/galvivo/sdk/cards/validation/TelrorenCardVerifier", DoNotGenerateAcw = true)]
	public class TelrorenCardVerifier : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Cards.Validation.ICardVerifier
	{
		/// <summary>
		/// Cached delegate for Java-to-managed calls of getCardCrypto; shared by all instances and
		/// null until GetGetCardCryptoHandler first runs.
		/// </summary>
		static Delegate cb_getCardCrypto;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on the CardCrypto getter, which
		/// is how the runtime finds it when it binds Java's getCardCrypto to managed code.
		/// </summary>
		static Delegate GetGetCardCryptoHandler ()
		{
			// Lazy creation without a lock: two first calls at the same time may each build a
			// delegate, and the one stored last is returned after that.
			if (cb_getCardCrypto == null)
				cb_getCardCrypto = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardCrypto);
			return cb_getCardCrypto;
		}
		/// <summary>
		/// Entry point when Java calls getCardCrypto. The peer is looked up with DoNotTransfer
		/// because the incoming reference belongs to the caller's JNI frame, and the virtual
		/// property runs so any managed override is honoured.
		/// </summary>
		static IntPtr n_GetCardCrypto (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the returned object's Java side.
			return JNIEnv.ToLocalJniHandle (__this.CardCrypto);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the crypto object from Java. TransferLocalRef lets GetObject take over and release
		/// the local reference returned by the call.
		/// </summary>
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto CardCrypto {
			[Register ("getCardCrypto", "()Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;", "GetGetCardCryptoHandler")]
			get {
				// Key of the form name.signature, used to find and cache the Java method ID; it
				// must match the Java method exactly or the lookup fails at run time.
				const string __id = "getCardCrypto.()Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;";
				// When this is a managed subclass, the virtual invoke reaches the Java
				// implementation itself rather than dispatching back to a managed override, which
				// would recurse.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of isVerifySelfSignature, built on first request.
		/// </summary>
		static Delegate cb_isVerifySelfSignature;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the VerifySelfSignature getter.
		/// </summary>
		static Delegate GetIsVerifySelfSignatureHandler ()
		{
			if (cb_isVerifySelfSignature == null)
				cb_isVerifySelfSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVerifySelfSignature);
			return cb_isVerifySelfSignature;
		}
		/// <summary>
		/// Java-to-managed bridge for isVerifySelfSignature; returns the managed property value as
		/// a JNI boolean.
		/// </summary>
		static bool n_IsVerifySelfSignature (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerifySelfSignature;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached delegate for Java calls of setVerifySelfSignature.
		/// </summary>
		static Delegate cb_setVerifySelfSignature_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the VerifySelfSignature setter.
		/// </summary>
		static Delegate GetSetVerifySelfSignature_ZHandler ()
		{
			if (cb_setVerifySelfSignature_Z == null)
				cb_setVerifySelfSignature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVerifySelfSignature_Z);
			return cb_setVerifySelfSignature_Z;
		}
		/// <summary>
		/// Java-to-managed bridge for setVerifySelfSignature; it stores the flag through the
		/// managed setter, which calls back into Java.
		/// </summary>
		static void n_SetVerifySelfSignature_Z (IntPtr jnienv, IntPtr native__this, bool verifySelfSignature)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VerifySelfSignature = verifySelfSignature;
		}
#pragma warning restore 0169

		/// <summary>
		/// Flag read and written on the Java object: the getter maps to isVerifySelfSignature and
		/// the setter to setVerifySelfSignature.
		/// </summary>
		public virtual unsafe bool VerifySelfSignature {
			[Register ("isVerifySelfSignature", "()Z", "GetIsVerifySelfSignatureHandler")]
			get {
				const string __id = "isVerifySelfSignature.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setVerifySelfSignature", "(Z)V", "GetSetVerifySelfSignature_ZHandler")]
			set {
				const string __id = "setVerifySelfSignature.(Z)V";
				// A boolean argument holds no JNI reference, so unlike the list and string setters
				// there is nothing to free afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of isVerifyTelrorenSignature.
		/// </summary>
		static Delegate cb_isVerifyTelrorenSignature;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the VerifyTelrorenSignature getter.
		/// </summary>
		static Delegate GetIsVerifyTelrorenSignatureHandler ()
		{
			if (cb_isVerifyTelrorenSignature == null)
				cb_isVerifyTelrorenSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVerifyTelrorenSignature);
			return cb_isVerifyTelrorenSignature;
		}
		/// <summary>
		/// Java-to-managed bridge for isVerifyTelrorenSignature.
		/// </summary>
		static bool n_IsVerifyTelrorenSignature (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerifyTelrorenSignature;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached delegate for Java calls of setVerifyTelrorenSignature.
		/// </summary>
		static Delegate cb_setVerifyTelrorenSignature_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the VerifyTelrorenSignature setter.
		/// </summary>
		static Delegate GetSetVerifyTelrorenSignature_ZHandler ()
		{
			if (cb_setVerifyTelrorenSignature_Z == null)
				cb_setVerifyTelrorenSignature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVerifyTelrorenSignature_Z);
			return cb_setVerifyTelrorenSignature_Z;
		}
		/// <summary>
		/// Java-to-managed bridge for setVerifyTelrorenSignature; it routes through the virtual
		/// setter.
		/// </summary>
		static void n_SetVerifyTelrorenSignature_Z (IntPtr jnienv, IntPtr native__this, bool verifyTelrorenSignature)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VerifyTelrorenSignature = verifyTelrorenSignature;
		}
#pragma warning restore 0169

		/// <summary>
		/// Second flag on the Java object, with the same get and set pattern as
		/// VerifySelfSignature.
		/// </summary>
		public virtual unsafe bool VerifyTelrorenSignature {
			[Register ("isVerifyTelrorenSignature", "()Z", "GetIsVerifyTelrorenSignatureHandler")]
			get {
				const string __id = "isVerifyTelrorenSignature.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setVerifyTelrorenSignature", "(Z)V", "GetSetVerifyTelrorenSignature_ZHandler")]
			set {
				const string __id = "setVerifyTelrorenSignature.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getWhitelists.
		/// </summary>
		static Delegate cb_getWhitelists;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Whitelists getter.
		/// </summary>
		static Delegate GetGetWhitelistsHandler ()
		{
			if (cb_getWhitelists == null)
				cb_getWhitelists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWhitelists);
			return cb_getWhitelists;
		}
		/// <summary>
		/// Java-to-managed bridge for getWhitelists.
		/// </summary>
		static IntPtr n_GetWhitelists (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a local java.util.List reference for the Java caller.
			return JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.ToLocalJniHandle (__this.Whitelists);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached delegate for Java calls of setWhitelists.
		/// </summary>
		static Delegate cb_setWhitelists_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Whitelists setter.
		/// </summary>
		static Delegate GetSetWhitelists_Ljava_util_List_Handler ()
		{
			if (cb_setWhitelists_Ljava_util_List_ == null)
				cb_setWhitelists_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWhitelists_Ljava_util_List_);
			return cb_setWhitelists_Ljava_util_List_;
		}
		/// <summary>
		/// Java-to-managed bridge for setWhitelists.
		/// </summary>
		static void n_SetWhitelists_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_whitelists)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list with DoNotTransfer, because the caller still owns that
			// reference.
			var whitelists = JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.FromJniHandle (native_whitelists, JniHandleOwnership.DoNotTransfer);
			__this.Whitelists = whitelists;
		}
#pragma warning restore 0169

		/// <summary>
		/// Whitelist collection held by the Java object; it is typed as IList here and as
		/// java.util.List in the JNI signature.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist> Whitelists {
			[Register ("getWhitelists", "()Ljava/util/List;", "GetGetWhitelistsHandler")]
			get {
				const string __id = "getWhitelists.()Ljava/util/List;";
				// Wraps the returned java.util.List as a JavaList of Whitelist and takes ownership
				// of the local reference.
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setWhitelists", "(Ljava/util/List;)V", "GetSetWhitelists_Ljava_util_List_Handler")]
			set {
				const string __id = "setWhitelists.(Ljava/util/List;)V";
				// Converted before the try, so if the conversion throws there is no reference to
				// delete.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference on success and on failure; repeated sets in one
					// JNI frame would otherwise pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of addWhiteList.
		/// </summary>
		static Delegate cb_addWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddWhiteList.
		/// </summary>
		static Delegate GetAddWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_Handler ()
		{
			if (cb_addWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_ == null)
				cb_addWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_);
			return cb_addWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_;
		}
		/// <summary>
		/// Java-to-managed bridge for addWhiteList; it resolves both the verifier and the whitelist
		/// peers without taking ownership of either reference.
		/// </summary>
		static void n_AddWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_ (IntPtr jnienv, IntPtr native__this, IntPtr native_whitelist)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var whitelist = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist> (native_whitelist, JniHandleOwnership.DoNotTransfer);
			__this.AddWhiteList (whitelist);
		}
#pragma warning restore 0169

		/// <summary>
		/// Appends one whitelist on the Java side.
		/// </summary>
		[Register ("addWhiteList", "(Lcom/galvivo/sdk/cards/validation/Whitelist;)V", "GetAddWhiteList_Lcom_galvivo_sdk_cards_validation_Whitelist_Handler")]
		public virtual unsafe void AddWhiteList (global::Com.Galvivo.Sdk.Cards.Validation.Whitelist whitelist)
		{
			const string __id = "addWhiteList.(Lcom/galvivo/sdk/cards/validation/Whitelist;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null whitelist is passed as a null Java reference; what Java does with it is
				// up to the Java method.
				__args [0] = new JniArgumentValue ((whitelist == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whitelist).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Stops the whitelist peer from being collected, and its Java reference released,
				// while the call is still running.
				GC.KeepAlive (whitelist);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setServiceKey.
		/// </summary>
		static Delegate cb_setServiceKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetServiceKey.
		/// </summary>
		static Delegate GetSetServiceKey_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceKey_Ljava_lang_String_ == null)
				cb_setServiceKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceKey_Ljava_lang_String_);
			return cb_setServiceKey_Ljava_lang_String_;
		}
		/// <summary>
		/// Java-to-managed bridge for setServiceKey; it copies the Java string into a managed
		/// string before the virtual call.
		/// </summary>
		static void n_SetServiceKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyBase64)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKeyBase64 = JNIEnv.GetString (native_publicKeyBase64, JniHandleOwnership.DoNotTransfer);
			__this.SetServiceKey (publicKeyBase64);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a string argument, named publicKeyBase64, to Java's setServiceKey; this file does
		/// not decode or check it.
		/// </summary>
		[Register ("setServiceKey", "(Ljava/lang/String;)V", "GetSetServiceKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SetServiceKey (string publicKeyBase64)
		{
			const string __id = "setServiceKey.(Ljava/lang/String;)V";
			// Creates a Java string that holds a local reference, which must be deleted once the
			// call returns.
			IntPtr native_publicKeyBase64 = JNIEnv.NewString (publicKeyBase64);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKeyBase64);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally so an exception from Java does not leak the local reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicKeyBase64);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of verifyCard.
		/// </summary>
		static Delegate cb_verifyCard_Lcom_galvivo_sdk_cards_Card_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on VerifyCard.
		/// </summary>
		static Delegate GetVerifyCard_Lcom_galvivo_sdk_cards_Card_Handler ()
		{
			if (cb_verifyCard_Lcom_galvivo_sdk_cards_Card_ == null)
				cb_verifyCard_Lcom_galvivo_sdk_cards_Card_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_VerifyCard_Lcom_galvivo_sdk_cards_Card_);
			return cb_verifyCard_Lcom_galvivo_sdk_cards_Card_;
		}
		/// <summary>
		/// Java-to-managed bridge for verifyCard; it returns the managed result to Java as a
		/// boolean.
		/// </summary>
		static bool n_VerifyCard_Lcom_galvivo_sdk_cards_Card_ (IntPtr jnienv, IntPtr native__this, IntPtr native_card)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Validation.TelrorenCardVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var card = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Card> (native_card, JniHandleOwnership.DoNotTransfer);
			return __this.VerifyCard (card);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object whether the card passes; the result comes straight from Java's
		/// verifyCard.
		/// </summary>
		[Register ("verifyCard", "(Lcom/galvivo/sdk/cards/Card;)Z", "GetVerifyCard_Lcom_galvivo_sdk_cards_Card_Handler")]
		public virtual unsafe bool VerifyCard (global::Com.Galvivo.Sdk.Cards.Card card)
		{
			const string __id = "verifyCard.(Lcom/galvivo/sdk/cards/Card;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null card is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((card == null) ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps the card peer alive until Java has finished with its handle.
				GC.KeepAlive (card);
			}
		}

		/// <summary>
		/// Per-class JNI bindings, created once from the Java class name and shared by every
		/// instance; the method IDs looked up by the __id keys are cached here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/sdk/cards/validation/TelrorenCardVerifier", typeof (TelrorenCardVerifier));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Same class handle, for code in this assembly that needs the Java class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer says
		/// whether this peer takes over the given reference.
		/// </summary>
		protected TelrorenCardVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Base is given IntPtr.Zero, so the handle is still unset unless Java-side activation
		/// already attached one.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HAA0302:Display-class allocation to capture variable", Justification = "Vetted Unsafe: allocation required to InvokeObjectPrepared")]
		public unsafe TelrorenCardVerifier (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto cardCrypto)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is creating this peer, so
			// a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cardCrypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardCrypto).Handle);
				// Passing this.GetType() means a managed subclass gets its own Java class created,
				// not just the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", ((object) this).GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// calls that constructor makes back into managed code can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", this, __args);
			} finally {
				GC.KeepAlive (cardCrypto);
			}
		}

		/// <summary>
		/// Also sets both signature flags while the Java object is being built.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZ)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HAA0302:Display-class allocation to capture variable", Justification = "Vetted Unsafe: allocation required to InvokeObjectPrepared")]
		public unsafe TelrorenCardVerifier (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto cardCrypto, bool verifySelfSignature, bool verifyTelrorenSignature)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: skip creation if Java already supplied
			// the object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument order must follow the JNI signature: crypto, then the two booleans.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((cardCrypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardCrypto).Handle);
				__args [1] = new JniArgumentValue (verifySelfSignature);
				__args [2] = new JniArgumentValue (verifyTelrorenSignature);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZ)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZ)V", this, __args);
			} finally {
				GC.KeepAlive (cardCrypto);
			}
		}

		/// <summary>
		/// Sets the flags and the initial whitelists in one Java constructor call.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZLjava/util/List;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HAA0302:Display-class allocation to capture variable", Justification = "Vetted Unsafe: allocation required to InvokeObjectPrepared")]
		public unsafe TelrorenCardVerifier (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto cardCrypto, bool verifySelfSignature, bool verifyTelrorenSignature, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist> whitelists)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The list is converted before the try, so if the conversion throws there is nothing
			// to delete.
			IntPtr native_whitelists = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.ToLocalJniHandle (whitelists);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((cardCrypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardCrypto).Handle);
				__args [1] = new JniArgumentValue (verifySelfSignature);
				__args [2] = new JniArgumentValue (verifyTelrorenSignature);
				__args [3] = new JniArgumentValue (native_whitelists);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZLjava/util/List;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;ZZLjava/util/List;)V", this, __args);
			} finally {
				// Frees the list's local reference after construction, whether it succeeded or
				// threw.
				JNIEnv.DeleteLocalRef (native_whitelists);
				GC.KeepAlive (cardCrypto);
				GC.KeepAlive (whitelists);
			}
		}

		/// <summary>
		/// Takes the crypto and the initial whitelists and leaves the two flags to the Java
		/// constructor's own defaults.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Ljava/util/List;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HAA0302:Display-class allocation to capture variable", Justification = "Vetted Unsafe: allocation required to InvokeObjectPrepared")]
		public unsafe TelrorenCardVerifier (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto cardCrypto, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist> whitelists)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The list is converted before the try, as in the four-argument constructor.
			IntPtr native_whitelists = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Validation.Whitelist>.ToLocalJniHandle (whitelists);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cardCrypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardCrypto).Handle);
				__args [1] = new JniArgumentValue (native_whitelists);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Ljava/util/List;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the list's local reference; the two KeepAlive calls keep both arguments
				// alive until this point.
				JNIEnv.DeleteLocalRef (native_whitelists);
				GC.KeepAlive (cardCrypto);
				GC.KeepAlive (whitelists);
			}
		}

	}
}
