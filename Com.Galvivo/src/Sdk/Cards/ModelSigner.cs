/*
 * Exposes a Java signing class to managed code and lets managed subclasses override its methods.
 * Calls from .NET go out through the shared _members table: each public SelfSign and Sign overload
 * turns its arguments into JNI values and invokes the matching Java method by its JNI signature.
 * It then releases any local references it made and keeps the managed arguments alive until the
 * call returns. Calls from Java come back through the static n_ callbacks, which wrap the incoming
 * handles and call the virtual managed method, so a subclass override runs. The byte-array
 * overloads copy array contents back across the boundary once the call returns.
 */
using MonoDroid = Android;
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Cards {

	/// <summary>
	/// DoNotGenerateAcw is true because the Java class named here already exists. The runtime maps
	/// it to this type rather than emitting a Java wrapper for it, so the name must match the one
	/// given to _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/cards/ModelSigner", DoNotGenerateAcw=true)]
	public class ModelSigner : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class object held by _members, for code that needs the raw JNI class
		/// reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance call in this class goes through this shared table, which is looked up by
		/// the JNI type name given at construction.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class the runtime treats as the boundary between this binding and any managed
		/// subclass, taken from the same peer table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. It reports the peer type recorded in _members
		/// rather than the runtime type of a subclass instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when wrapping an existing Java object. transfer states whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ModelSigner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback for the two-argument SelfSign. It stays null until the handler getter
		/// first runs.
		/// </summary>
		static global::System.Delegate cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// The handler name must match the connector string in the Register attribute on
		/// SelfSign(RawSignedModel, TelrorenPrivateKey), or the override will not be wired to Java.
		/// The delegate is created on first use and cached after that.
		/// </summary>
		static Delegate GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		/// <summary>
		/// Entry point Java uses when selfSign(model, key) is called on an object whose managed
		/// type overrides SelfSign. All three handles stay owned by the Java caller, hence
		/// DoNotTransfer.
		/// </summary>
		static void n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_privateKey)
		{
			// Resolves the managed peer for the Java this reference. The call below then
			// dispatches virtually to the subclass override.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// An exception thrown here is not caught in this method, so it leaves through the
			// delegate wrapper created in the getter.
			__this.SelfSign (cardModel, privateKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the SelfSign overload that takes a byte array. It is filled lazily
		/// by the getter below.
		/// </summary>
		static Delegate cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the two-argument getter. The marshal type has three L slots because
		/// the Java method takes three reference arguments after env and this.
		/// </summary>
		static Delegate GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayBHandler ()
		{
			if (cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB == null)
				cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB);
			return cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for selfSign with a byte array. Unlike the object arguments, the
		/// array is copied into a new managed byte[] before the override sees it.
		/// </summary>
		static void n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_privateKey, IntPtr native_additionalData)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Produces a managed copy of the Java array's contents. Writes the override makes
			// affect only this copy until the copy-back below.
			var additionalData = (byte[]) JNIEnv.GetArray (native_additionalData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SelfSign (cardModel, privateKey, additionalData);
			// Pushes the override's changes back into the Java array, so the Java caller sees
			// modified bytes. The copy is skipped when Java passed no array, and it does not
			// happen if the override throws.
			if (additionalData != null)
				JNIEnv.CopyArray (additionalData, native_additionalData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the SelfSign overload that takes a string-to-string map.
		/// </summary>
		static Delegate cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_Handler ()
		{
			if (cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ == null)
				cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_);
			return cb_selfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for selfSign with a map. Java keeps ownership of the map reference,
		/// and nothing is copied back after the override returns.
		/// </summary>
		static void n_SelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_privateKey, IntPtr native_extraFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java map as a managed IDictionary view built from the handle, without
			// taking ownership of it.
			var extraFields = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_extraFields, JniHandleOwnership.DoNotTransfer);
			__this.SelfSign (cardModel, privateKey, extraFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/constructor[@name='ModelSigner' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenCardCrypto']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", "")]
		public unsafe ModelSigner (global::Com.Galvivo.Sdk.Crypto.TelrorenCardCrypto crypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a peer already exists, for example when Java created the
			// object and the runtime is activating its managed side. Creating a second Java
			// instance would then be wrong, so the constructor returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot holds the single constructor argument. A null crypto object is passed
				// to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((crypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				// Passing GetType() lets a managed subclass create an instance of its own Java
				// wrapper class instead of the bare base class. The Java constructor has not run
				// yet at this point.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", GetType (), __args);
				// The wrapper takes over the new local reference before the Java constructor runs.
				// That way any callback the constructor triggers can already find this managed
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above. It must follow
				// SetHandle, or a callback during construction would find no handle.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCardCrypto;)V", this, __args);
			} finally {
				// Keeps the crypto wrapper reachable until Java has received it, so its handle
				// cannot be released mid-call.
				GC.KeepAlive (crypto);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='selfSign' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("selfSign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler")]
		public virtual unsafe void SelfSign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey)
		{
			try {
				// The arguments live on the stack only for this call. Null managed objects become
				// null Java references rather than throwing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The signature string selects the two-argument overload among the Java methods
				// named selfSign. For a managed subclass the peer table decides between virtual
				// and non-virtual dispatch, so an override that calls base reaches Java instead of
				// looping back.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selfSign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", this, __args);
			} finally {
				// Both wrappers are kept alive until after the Java call. Their handles were read
				// into raw values that the garbage collector does not track.
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='selfSign' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[3][@type='byte[]']]"
		[Register ("selfSign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;[B)V", "GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayBHandler")]
		public virtual unsafe void SelfSign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, byte[] additionalData)
		{
			// Creates a Java byte array holding a copy of additionalData. This happens before the
			// try, so the finally block only runs once the array exists.
			var native_additionalData = JNIEnv.NewArray (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Java receives its own array, not the managed buffer. Changes it makes reach the
				// caller only through the copy-back below.
				__args [2] = new JniArgumentValue (native_additionalData);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selfSign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;[B)V", this, __args);
			} finally {
				// The copy-back and release of the Java array happen only when the caller supplied
				// an array. With a null argument there is nothing to copy into.
				if (additionalData != null) {
					// Copies the Java array's contents into the caller's byte[]. The copy runs
					// even if the Java call threw, since it sits in the finally block.
					JNIEnv.CopyArray (native_additionalData, additionalData);
					// Frees the local reference made by NewArray. Without this, repeated calls on
					// one thread could fill the local reference table.
					JNIEnv.DeleteLocalRef (native_additionalData);
				}
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
				// additionalData is kept alive as well, because it is still written to by the
				// copy-back above.
				GC.KeepAlive (additionalData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='selfSign' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("selfSign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/Map;)V", "GetSelfSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_Handler")]
		public virtual unsafe void SelfSign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, global::System.Collections.Generic.IDictionary<string, string> extraFields)
		{
			// Converts the dictionary into a Java map local reference, which is released in the
			// finally block below. Changes Java makes to that map are not copied back into
			// extraFields.
			var native_extraFields = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (extraFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [2] = new JniArgumentValue (native_extraFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selfSign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/Map;)V", this, __args);
			} finally {
				// Releases the map reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_extraFields);
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (extraFields);
			}
		}

		/// <summary>
		/// Cached callback for the three-argument Sign that takes a signer string.
		/// </summary>
		static Delegate cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
#pragma warning disable 0169
		static Delegate GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		/// <summary>
		/// Java-to-managed path for sign(model, signer, key). The string argument is converted to a
		/// managed string instead of being wrapped like the other arguments.
		/// </summary>
		static void n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_signer, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. Java keeps its reference.
			var signer = global::Android.Runtime.JNIEnv.GetString (native_signer, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			__this.Sign (cardModel, signer, privateKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the Sign overload with a signer string and a byte array.
		/// </summary>
		static Delegate cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayBHandler ()
		{
			if (cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB == null)
				cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB);
			return cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB;
		}

		/// <summary>
		/// Same flow as the SelfSign byte-array callback, with the signer string converted first.
		/// The managed override receives a copy of the bytes.
		/// </summary>
		static void n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_signer, IntPtr native_privateKey, IntPtr native_additionalData)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			var signer = global::Android.Runtime.JNIEnv.GetString (native_signer, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			var additionalData = (byte[]) JNIEnv.GetArray (native_additionalData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sign (cardModel, signer, privateKey, additionalData);
			// Writes any changes the override made to the byte copy back into the caller's Java
			// array, when Java supplied one.
			if (additionalData != null)
				JNIEnv.CopyArray (additionalData, native_additionalData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the Sign overload with a signer string and a map.
		/// </summary>
		static Delegate cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_Handler ()
		{
			if (cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ == null)
				cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_);
			return cb_sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for sign with a map. The map is wrapped from the handle without
		/// copying entries, and the signer is converted to a managed string.
		/// </summary>
		static void n_Sign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardModel, IntPtr native_signer, IntPtr native_privateKey, IntPtr native_extraFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.ModelSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardModel = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_cardModel, JniHandleOwnership.DoNotTransfer);
			var signer = global::Android.Runtime.JNIEnv.GetString (native_signer, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Gives the override a dictionary view of the Java map. Java retains ownership of the
			// handle.
			var extraFields = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_extraFields, JniHandleOwnership.DoNotTransfer);
			__this.Sign (cardModel, signer, privateKey, extraFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='sign' and count(parameter)=3 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("sign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler")]
		public virtual unsafe void Sign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, string signer, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey)
		{
			// Creates a Java string local reference for the signer before the try block. It is
			// deleted in the finally block whether the call succeeds or throws.
			var native_signer = JNIEnv.NewString (signer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				// The signer occupies the second JNI slot, matching the order of the Java
				// signature: model, signer, key.
				__args [1] = new JniArgumentValue (native_signer);
				__args [2] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", this, __args);
			} finally {
				// Releases the string reference so repeated calls do not accumulate local
				// references. signer itself needs no KeepAlive because the Java string is a
				// separate object.
				JNIEnv.DeleteLocalRef (native_signer);
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='sign' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[4][@type='byte[]']]"
		[Register ("sign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;[B)V", "GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_arrayBHandler")]
		public virtual unsafe void Sign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, string signer, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, byte[] additionalData)
		{
			// Two local references are made here, a string and an array. Both come before the try,
			// so the finally block can release each of them.
			var native_signer = JNIEnv.NewString (signer);
			// Copy of additionalData passed to Java in the fourth slot. Its contents return to the
			// caller only through the copy-back in the finally block.
			var native_additionalData = JNIEnv.NewArray (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				__args [1] = new JniArgumentValue (native_signer);
				__args [2] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [3] = new JniArgumentValue (native_additionalData);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_signer);
				// As in the SelfSign byte-array overload, copy-back and release depend on the
				// caller having passed a non-null array.
				if (additionalData != null) {
					JNIEnv.CopyArray (native_additionalData, additionalData);
					JNIEnv.DeleteLocalRef (native_additionalData);
				}
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (additionalData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards']/class[@name='ModelSigner']/method[@name='sign' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("sign", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/Map;)V", "GetSign_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_Map_Handler")]
		public virtual unsafe void Sign (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel cardModel, string signer, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, global::System.Collections.Generic.IDictionary<string, string> extraFields)
		{
			// Both conversions happen before the try block. If the map conversion threw, the
			// signer reference created just above would not be released by this method.
			var native_signer = JNIEnv.NewString (signer);
			// Local Java map built from extraFields. It is only read back by Java, since no
			// entries are copied into the managed dictionary afterwards.
			var native_extraFields = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (extraFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((cardModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardModel).Handle);
				__args [1] = new JniArgumentValue (native_signer);
				__args [2] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [3] = new JniArgumentValue (native_extraFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sign.(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_signer);
				// Releases the map reference after the string. The order between these two
				// deletions does not matter, but both must run on every exit.
				JNIEnv.DeleteLocalRef (native_extraFields);
				GC.KeepAlive (cardModel);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (extraFields);
			}
		}

		/// <summary>
		/// Single lookup table for the Java class and its members, shared by all instances. The JNI
		/// type name here must match the name in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/cards/ModelSigner", typeof (ModelSigner));
	}
}
