/*
 * Binds a Java key-storage interface into .NET in both directions. ICloudKeyStorageProtocol
 * mirrors the Java methods, and ICloudKeyStorageProtocolInvoker wraps a Java object that
 * implements them. A managed call on the invoker converts each argument to a JNI local reference
 * and looks up the Java method ID lazily on the object's runtime class. It then calls the method,
 * wraps the result and frees the references it created. The opposite path runs through the static
 * n_ callbacks, which Java reaches via the delegates that the Get...Handler methods named in each
 * Register attribute return; they wrap incoming references without owning them and forward to a
 * managed implementation. For store and update, a non-null byte array is copied back after the
 * call, so changes made on the far side reach the caller.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Galvivo.Keyknox.Cloud {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol", DoNotGenerateAcw=true)]
	public partial interface ICloudKeyStorageProtocol : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		void Delete (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/util/List;)V", "GetDelete_Ljava_util_List_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		void Delete (global::System.Collections.Generic.IList<string> names);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='deleteAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAll", "()V", "GetDeleteAllHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		void DeleteAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='exists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		bool Exists (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieve' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("retrieve", "(Ljava/lang/String;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetRetrieve_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Retrieve (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieveAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retrieveAll", "()Ljava/util/List;", "GetRetrieveAllHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		global::System.Collections.Generic.IList<global::Com.Galvivo.Keyknox.Model.CloudEntry> RetrieveAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieveCloudEntries' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retrieveCloudEntries", "()V", "GetRetrieveCloudEntriesHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		void RetrieveCloudEntries ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='store' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("store", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetStore_Ljava_lang_String_arrayBLjava_util_Map_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Store (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("update", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetUpdate_Ljava_lang_String_arrayBLjava_util_Map_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Update (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='updateRecipients' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey&gt;'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[global::Android.Runtime.Register ("updateRecipients", "(Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetUpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, TelrorenKeyknoxXamarin_Android")]
		void UpdateRecipients (global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol", DoNotGenerateAcw=true)]
	internal partial class ICloudKeyStorageProtocolInvoker : global::Java.Lang.Object, ICloudKeyStorageProtocol {

		/// <summary>
		/// JNI peer data for the Java interface type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol", typeof (ICloudKeyStorageProtocolInvoker));

		/// <summary>
		/// Handle of the Java interface class itself, as opposed to class_ref, which holds the
		/// wrapped object's concrete class. In this file it is read only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass returns class_ref, the object's runtime class, rather than the interface
		/// class, so base-class lookups resolve against the implementing class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is the managed type registered in _members, which is this invoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor creates it and
		/// Dispose releases it. Every method ID in this class is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into an ICloudKeyStorageProtocol wrapper; transfer tells the
		/// runtime whether it takes over the reference or leaves it with the caller.
		/// </summary>
		public static ICloudKeyStorageProtocol GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// Java interface fails before any wrapper state is built. The InvalidCastException names
		/// both the actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.keyknox.cloud.CloudKeyStorageProtocol"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the delete, so the same global
			// reference is never freed twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked the handle by the time this body runs.
		/// </summary>
		public ICloudKeyStorageProtocolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so method lookups in later calls can
			// still use it, and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate, null until first requested, so the wrapper is created once and
		/// reused for every registration.
		/// </summary>
		static Delegate cb_delete_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the Register attribute on Delete(string). The runtime calls it to
		/// obtain the callback when a Java-side delete(String) must reach a managed implementation,
		/// which is why no managed code calls it directly.
		/// </summary>
		static Delegate GetDelete_Ljava_lang_String_Handler ()
		{
			if (cb_delete_Ljava_lang_String_ == null)
				cb_delete_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_lang_String_);
			return cb_delete_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path. Both the target object and the string are wrapped with
		/// DoNotTransfer because the references belong to the JNI caller and must not be freed
		/// here.
		/// </summary>
		static void n_Delete_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Delete (name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after its first lookup. Zero means it has not been
		/// resolved yet.
		/// </summary>
		IntPtr id_delete_Ljava_lang_String_;
		public unsafe void Delete (string name)
		{
			if (id_delete_Ljava_lang_String_ == IntPtr.Zero)
				id_delete_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "delete", "(Ljava/lang/String;)V");
			// The managed string becomes a new Java string local reference, passed in a one-slot
			// stack-allocated argument array.
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_delete_Ljava_lang_String_, __args);
			// The Java call has returned, so the temporary string reference is freed to keep the
			// local reference table from filling when this runs in a loop.
			JNIEnv.DeleteLocalRef (native_name);
		}

		static Delegate cb_delete_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetDelete_Ljava_util_List_Handler ()
		{
			if (cb_delete_Ljava_util_List_ == null)
				cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_util_List_);
			return cb_delete_Ljava_util_List_;
		}

		/// <summary>
		/// Same pattern as the string overload, but the incoming java.util.List is wrapped as a
		/// managed IList&lt;string&gt; without taking ownership.
		/// </summary>
		static void n_Delete_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_names)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> names = global::Android.Runtime.JavaList<string>.FromJniHandle (native_names, JniHandleOwnership.DoNotTransfer);
			__this.Delete (names);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID field from the string overload because the two JNI signatures differ,
		/// (Ljava/lang/String;)V versus (Ljava/util/List;)V.
		/// </summary>
		IntPtr id_delete_Ljava_util_List_;
		public unsafe void Delete (global::System.Collections.Generic.IList<string> names)
		{
			if (id_delete_Ljava_util_List_ == IntPtr.Zero)
				id_delete_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "delete", "(Ljava/util/List;)V");
			// Converts the managed list into a Java list local reference, which is freed right
			// after the call.
			IntPtr native_names = JavaList<string>.ToLocalJniHandle (names);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_names);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_delete_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_names);
		}

		static Delegate cb_deleteAll;
#pragma warning disable 0169
		static Delegate GetDeleteAllHandler ()
		{
			if (cb_deleteAll == null)
				cb_deleteAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteAll);
			return cb_deleteAll;
		}

		/// <summary>
		/// No arguments beyond the target, so the callback only resolves the managed object and
		/// forwards.
		/// </summary>
		static void n_DeleteAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeleteAll ();
		}
#pragma warning restore 0169

		IntPtr id_deleteAll;
		/// <summary>
		/// Takes no arguments, so no argument array is allocated and nothing needs freeing
		/// afterwards.
		/// </summary>
		public void DeleteAll ()
		{
			if (id_deleteAll == IntPtr.Zero)
				id_deleteAll = JNIEnv.GetMethodID (class_ref, "deleteAll", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deleteAll);
		}

		static Delegate cb_exists_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExists_Ljava_lang_String_Handler ()
		{
			if (cb_exists_Ljava_lang_String_ == null)
				cb_exists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Exists_Ljava_lang_String_);
			return cb_exists_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed bool result passes straight back to Java as the JNI boolean return value.
		/// </summary>
		static bool n_Exists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Exists (name);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_exists_Ljava_lang_String_;
		/// <summary>
		/// The result is read before the argument reference is deleted, so the Java string stays
		/// valid for the whole call.
		/// </summary>
		public unsafe bool Exists (string name)
		{
			if (id_exists_Ljava_lang_String_ == IntPtr.Zero)
				id_exists_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "exists", "(Ljava/lang/String;)Z");
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_exists_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_name);
			return __ret;
		}

		static Delegate cb_retrieve_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRetrieve_Ljava_lang_String_Handler ()
		{
			if (cb_retrieve_Ljava_lang_String_ == null)
				cb_retrieve_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Retrieve_Ljava_lang_String_);
			return cb_retrieve_Ljava_lang_String_;
		}

		/// <summary>
		/// ToLocalJniHandle creates a new local reference to the managed result's Java object,
		/// which JNI hands back to the Java caller as the return value.
		/// </summary>
		static IntPtr n_Retrieve_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Retrieve (name));
		}
#pragma warning restore 0169

		IntPtr id_retrieve_Ljava_lang_String_;
		/// <summary>
		/// Returns a CloudEntry wrapper built from the reference Java returns.
		/// </summary>
		public unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Retrieve (string name)
		{
			if (id_retrieve_Ljava_lang_String_ == IntPtr.Zero)
				id_retrieve_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "retrieve", "(Ljava/lang/String;)Lcom/galvivo/keyknox/model/CloudEntry;");
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			// TransferLocalRef hands the returned local reference to the wrapper, so unlike the
			// name argument it needs no DeleteLocalRef here.
			global::Com.Galvivo.Keyknox.Model.CloudEntry __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_retrieve_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_name);
			return __ret;
		}

		static Delegate cb_retrieveAll;
#pragma warning disable 0169
		static Delegate GetRetrieveAllHandler ()
		{
			if (cb_retrieveAll == null)
				cb_retrieveAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RetrieveAll);
			return cb_retrieveAll;
		}

		/// <summary>
		/// The managed list is converted into a Java list local reference that becomes the return
		/// value to Java.
		/// </summary>
		static IntPtr n_RetrieveAll (IntPtr jnienv, IntPtr native__this)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Galvivo.Keyknox.Model.CloudEntry>.ToLocalJniHandle (__this.RetrieveAll ());
		}
#pragma warning restore 0169

		IntPtr id_retrieveAll;
		public unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Keyknox.Model.CloudEntry> RetrieveAll ()
		{
			if (id_retrieveAll == IntPtr.Zero)
				id_retrieveAll = JNIEnv.GetMethodID (class_ref, "retrieveAll", "()Ljava/util/List;");
			// The returned list reference is transferred to the managed list wrapper rather than
			// deleted here.
			return JavaList<global::Com.Galvivo.Keyknox.Model.CloudEntry>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_retrieveAll), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_retrieveCloudEntries;
#pragma warning disable 0169
		static Delegate GetRetrieveCloudEntriesHandler ()
		{
			if (cb_retrieveCloudEntries == null)
				cb_retrieveCloudEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RetrieveCloudEntries);
			return cb_retrieveCloudEntries;
		}

		/// <summary>
		/// Forwards a call that has no arguments and no return value.
		/// </summary>
		static void n_RetrieveCloudEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RetrieveCloudEntries ();
		}
#pragma warning restore 0169

		IntPtr id_retrieveCloudEntries;
		/// <summary>
		/// Same shape as DeleteAll: a cached ID lookup and a void call with no arguments.
		/// </summary>
		public void RetrieveCloudEntries ()
		{
			if (id_retrieveCloudEntries == IntPtr.Zero)
				id_retrieveCloudEntries = JNIEnv.GetMethodID (class_ref, "retrieveCloudEntries", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_retrieveCloudEntries);
		}

		static Delegate cb_store_Ljava_lang_String_arrayBLjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetStore_Ljava_lang_String_arrayBLjava_util_Map_Handler ()
		{
			if (cb_store_Ljava_lang_String_arrayBLjava_util_Map_ == null)
				cb_store_Ljava_lang_String_arrayBLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Store_Ljava_lang_String_arrayBLjava_util_Map_);
			return cb_store_Ljava_lang_String_arrayBLjava_util_Map_;
		}

		/// <summary>
		/// Three arguments are unpacked. The byte array is read into a managed byte[] separate from
		/// the Java array, so any changes the managed Store makes must be written back afterwards.
		/// </summary>
		static IntPtr n_Store_Ljava_lang_String_arrayBLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_data, IntPtr native_meta)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// GetArray with typeof(byte) produces a byte[] that the cast can use directly.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.Collections.Generic.IDictionary<string, string> meta = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_meta, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Store (name, data, meta));
			// Write-back into the caller's Java array runs only when an array was passed. For
			// example, if the managed Store zeroes its buffer, the Java caller's array ends up
			// zeroed too.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_store_Ljava_lang_String_arrayBLjava_util_Map_;
		/// <summary>
		/// Managed-to-Java store. The three arguments become three local references, and the byte
		/// array travels both ways.
		/// </summary>
		public unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Store (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta)
		{
			if (id_store_Ljava_lang_String_arrayBLjava_util_Map_ == IntPtr.Zero)
				id_store_Ljava_lang_String_arrayBLjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "store", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;");
			IntPtr native_name = JNIEnv.NewString (name);
			// NewArray copies the managed bytes into a fresh Java byte array, so Java works on its
			// own copy during the call.
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_meta = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (meta);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_name);
			__args [1] = new JValue (native_data);
			__args [2] = new JValue (native_meta);
			// The CloudEntry result takes ownership of the returned reference.
			global::Com.Galvivo.Keyknox.Model.CloudEntry __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_store_Ljava_lang_String_arrayBLjava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_name);
			// After the call, the Java copy is copied back into data so any change Java made is
			// visible to the caller; that array reference is freed inside the same null check.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			// The metadata map reference is deleted after the call, outside the null check on
			// data.
			JNIEnv.DeleteLocalRef (native_meta);
			return __ret;
		}

		static Delegate cb_update_Ljava_lang_String_arrayBLjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_lang_String_arrayBLjava_util_Map_Handler ()
		{
			if (cb_update_Ljava_lang_String_arrayBLjava_util_Map_ == null)
				cb_update_Ljava_lang_String_arrayBLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Update_Ljava_lang_String_arrayBLjava_util_Map_);
			return cb_update_Ljava_lang_String_arrayBLjava_util_Map_;
		}

		/// <summary>
		/// Mirrors the store callback, including the write-back of data into the Java array after
		/// the managed Update returns.
		/// </summary>
		static IntPtr n_Update_Ljava_lang_String_arrayBLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_data, IntPtr native_meta)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.Collections.Generic.IDictionary<string, string> meta = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_meta, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Update (name, data, meta));
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_update_Ljava_lang_String_arrayBLjava_util_Map_;
		/// <summary>
		/// Marshals exactly like Store, with its own cached ID for the update method.
		/// </summary>
		public unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Update (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta)
		{
			if (id_update_Ljava_lang_String_arrayBLjava_util_Map_ == IntPtr.Zero)
				id_update_Ljava_lang_String_arrayBLjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;");
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_meta = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (meta);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_name);
			__args [1] = new JValue (native_data);
			__args [2] = new JValue (native_meta);
			global::Com.Galvivo.Keyknox.Model.CloudEntry __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_update_Ljava_lang_String_arrayBLjava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_name);
			if (data != null) {
				// As in Store, changes Java made to its array copy are copied back into the
				// caller's data before that reference is freed.
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			JNIEnv.DeleteLocalRef (native_meta);
			return __ret;
		}

		static Delegate cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
#pragma warning disable 0169
		static Delegate GetUpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		/// <summary>
		/// Wraps the Java list of public keys and the private key without taking ownership, then
		/// forwards both to the managed implementation.
		/// </summary>
		static void n_UpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newPublicKeys, IntPtr native_newPrivateKey)
		{
			ICloudKeyStorageProtocol __this = global::Java.Lang.Object.GetObject<ICloudKeyStorageProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.FromJniHandle (native_newPublicKeys, JniHandleOwnership.DoNotTransfer);
			// GetObject resolves the private key reference to its managed wrapper type.
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_newPrivateKey, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRecipients (newPublicKeys, newPrivateKey);
		}
#pragma warning restore 0169

		IntPtr id_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		public unsafe void UpdateRecipients (global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey)
		{
			if (id_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == IntPtr.Zero)
				id_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNIEnv.GetMethodID (class_ref, "updateRecipients", "(Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V");
			// Only the key list needs converting. The private key is already a Java object wrapper
			// and is passed by its existing handle.
			IntPtr native_newPublicKeys = JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (newPublicKeys);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_newPublicKeys);
			// A null private key becomes IntPtr.Zero, which reaches Java as null. A non-null key's
			// handle belongs to its wrapper and is not deleted here.
			__args [1] = new JValue (newPrivateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) newPrivateKey).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_, __args);
			// Only the list reference was created in this method, so it is the only one freed.
			JNIEnv.DeleteLocalRef (native_newPublicKeys);
		}

	}

}
