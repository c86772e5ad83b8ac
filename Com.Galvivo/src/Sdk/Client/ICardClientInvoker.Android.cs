/*
 * Lets managed code call a Java object that implements the CardClient interface through JNI, and
 * lets Java call back into a managed ICardClient. Each outgoing method looks up its Java method ID
 * on first use and caches it. It then turns the managed arguments into JNI references, calls the
 * Java method, and wraps the result while taking ownership of the returned local reference. The n_
 * callbacks run the other way: they wrap the incoming handles without owning them, call the
 * managed implementation, and return a new local reference. The constructor must run first,
 * because it validates the handle and pins the class reference that every method ID lookup uses.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
namespace Com.Galvivo.Sdk.Client {
	/// <summary>
	/// The Java type already exists, so DoNotGenerateAcw stops a Java callable wrapper from being
	/// generated for this managed class.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/CardClient", DoNotGenerateAcw=true)]
	internal class ICardClientInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Client.ICardClient {

		/// <summary>
		/// The declared interface class from _members, used only by Validate for the type check. It
		/// differs from class_ref, which is the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. The constructor creates it,
		/// Dispose deletes it and resets it to zero, and every GetMethodID call resolves against
		/// it.
		/// </summary>
		nint class_ref;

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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle; transfer says whether ownership of that
		/// handle passes to the peer.
		/// </summary>
		public static global::Com.Galvivo.Sdk.Client.ICardClient GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws before any
		/// peer is created. For example, a handle to a java.lang.String fails with "Unable to
		/// convert instance of type 'java.lang.String' to type
		/// 'com.galvivo.sdk.client.CardClient'."
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.client.CardClient"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below mean a second Dispose deletes nothing. Method
			// IDs not yet cached cannot be looked up after this, because class_ref is zero.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			// It is promoted to a global one so later calls can use it, and the local one is freed
			// at once so it does not stay in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static delegate is built once and kept referenced for the life of the process. The
		/// per-instance ID below stays zero until the first GetCard call on this instance.
		/// </summary>
		static Delegate cb_getCard_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_getCard_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Entry point when Java calls getCard on a managed implementation. DoNotTransfer is used
		/// because the caller still owns the incoming references. The result goes back as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetCard_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCard (p0, p1));
		}

		/// <summary>
		/// Creates the wrapper delegate lazily on first request and returns the same cached
		/// delegate from then on.
		/// </summary>
		static Delegate GetGetCard_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getCard_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getCard_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCard_Ljava_lang_String_Ljava_lang_String_);
			return cb_getCard_Ljava_lang_String_Ljava_lang_String_;
		}

		public unsafe global::Com.Galvivo.Sdk.Utils.Tuple GetCard (string? p0, string? p1)
		{
			if (id_getCard_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getCard_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCard", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/utils/Tuple;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Two slots in declaration order. The string references must stay alive until the call
			// returns, so they are freed only afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// TransferLocalRef hands the returned local reference to the wrapper, which is why
			// only the two argument references are deleted below.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Utils.Tuple> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCard_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		static Delegate cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_;
		IntPtr id_getOutdated_Ljava_util_Collection_Ljava_lang_String_;
		/// <summary>
		/// Java's Collection argument is viewed as an ICollection&lt;string&gt; without taking
		/// ownership. The managed IList result is converted to a new Java list reference.
		/// </summary>
		static IntPtr n_GetOutdated_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<string>? p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.GetOutdated (p0, p1));
		}

		static Delegate GetGetOutdated_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetOutdated_Ljava_util_Collection_Ljava_lang_String_);
			return cb_getOutdated_Ljava_util_Collection_Ljava_lang_String_;
		}

		/// <summary>
		/// Passes the collection as a Java Collection built from p0, and returns the Java List as
		/// an IList&lt;string&gt; that wraps the returned reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string>? GetOutdated (global::System.Collections.Generic.ICollection<string>? p0, string? p1)
		{
			if (id_getOutdated_Ljava_util_Collection_Ljava_lang_String_ == IntPtr.Zero)
				id_getOutdated_Ljava_util_Collection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getOutdated", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			var __rm = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getOutdated_Ljava_util_Collection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The converted collection is a local reference created by this method, so it is
			// released here along with the string.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		static Delegate cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_;
		IntPtr id_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_;
		/// <summary>
		/// Receives a RawSignedModel peer for the Java argument and hands the managed result back
		/// to Java as a local reference.
		/// </summary>
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublishCard (p0, p1));
		}

		static Delegate GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ == null)
				cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_);
			return cb_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_;
		}

		/// <summary>
		/// p0 is already a Java peer, so its existing handle is passed as is and nothing extra is
		/// created for it.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? PublishCard (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel? p0, string? p1)
		{
			if (id_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ == IntPtr.Zero)
				id_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "publishCard", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// A null model is sent as a zero handle. This handle belongs to p0's peer, which is
			// why only native_p1 is deleted after the call.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_publishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		static Delegate cb_revokeCard_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_revokeCard_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Void callback: it only forwards the two strings and has nothing to return to Java.
		/// </summary>
		static void n_RevokeCard_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RevokeCard (p0, p1);
		}

		static Delegate GetRevokeCard_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_revokeCard_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_revokeCard_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RevokeCard_Ljava_lang_String_Ljava_lang_String_);
			return cb_revokeCard_Ljava_lang_String_Ljava_lang_String_;
		}

		public unsafe void RevokeCard (string? p0, string? p1)
		{
			if (id_revokeCard_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_revokeCard_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "revokeCard", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// CallVoidMethod is used because the descriptor ends in V, so there is no result to
			// wrap or free.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_revokeCard_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// This overload and the Collection one below share the Java name searchCards. Separate
		/// delegate and ID fields keep each cached method ID tied to its own descriptor.
		/// </summary>
		static Delegate cb_searchCards_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_searchCards_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr n_SearchCards_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.ToLocalJniHandle (__this.SearchCards (p0, p1));
		}

		static Delegate GetSearchCards_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_searchCards_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_searchCards_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SearchCards_Ljava_lang_String_Ljava_lang_String_);
			return cb_searchCards_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each element of the returned Java List is exposed as a RawSignedModel through the
		/// JavaList wrapper.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>? SearchCards (string? p0, string? p1)
		{
			if (id_searchCards_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_searchCards_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchCards", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			var __rm = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_searchCards_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		static Delegate cb_searchCards_Ljava_util_Collection_Ljava_lang_String_;
		IntPtr id_searchCards_Ljava_util_Collection_Ljava_lang_String_;
		static IntPtr n_SearchCards_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.ICardClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<string>? p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.ToLocalJniHandle (__this.SearchCards (p0, p1));
		}

		static Delegate GetSearchCards_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_searchCards_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_searchCards_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SearchCards_Ljava_util_Collection_Ljava_lang_String_);
			return cb_searchCards_Ljava_util_Collection_Ljava_lang_String_;
		}

		/// <summary>
		/// Same Java name as the string overload. Only the descriptor, with Collection as the first
		/// parameter, selects this method.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>? SearchCards (global::System.Collections.Generic.ICollection<string>? p0, string? p1)
		{
			if (id_searchCards_Ljava_util_Collection_Ljava_lang_String_ == IntPtr.Zero)
				id_searchCards_Ljava_util_Collection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchCards", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;");
			// Converts the managed collection to a new local Java Collection reference, which is
			// deleted after the call together with the string.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			var __rm = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_searchCards_Ljava_util_Collection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		/// <summary>
		/// Binds the Java type name to this managed type. java_class_ref, ThresholdType and
		/// JniPeerMembers all read from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/CardClient", typeof (ICardClientInvoker));
	}
}
