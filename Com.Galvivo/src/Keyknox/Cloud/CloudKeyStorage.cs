/*
 * Exposes a Java key storage class to C# through JNI. Each public member turns its managed
 * arguments into JNI handles, calls the Java method with the same name and signature through the
 * shared _members table, and converts the result back into a managed object. The virtual
 * operations (Delete, DeleteAll, Exists, Retrieve, RetrieveAll, RetrieveCloudEntries, Store,
 * Update, UpdateRecipients) also work in the other direction: a cached delegate lets Java call
 * into a managed subclass's override, and an n_ method unwraps the Java arguments first. An
 * instance comes either from one of the two public constructors, which create the backing Java
 * object, or from the protected constructor, which wraps an existing Java reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Keyknox.Cloud {
	/// <java-name>
	/// com/galvivo/keyknox/cloud/CloudKeyStorage
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudKeyStorage", DoNotGenerateAcw=true)]
	public class CloudKeyStorage : global::Java.Lang.Object, global::Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocol {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer table that every method lookup
		/// in this class uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <java-name>
		/// KEY
		/// </java-name>
		[global::Android.Runtime.Register ("KEY")]
		public const string Key = "DEFAULT";

		/// <java-name>
		/// PATH
		/// </java-name>
		[global::Android.Runtime.Register ("PATH")]
		public const string Path = "DEFAULT";

		/// <java-name>
		/// ROOT
		/// </java-name>
		[global::Android.Runtime.Register ("ROOT")]
		public const string Root = "DEFAULT";

		/// <summary>
		/// Links the Java class name to this managed type. Every constructor and method call here
		/// looks up its target in this table by name and JNI signature, so the class name string
		/// must match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/cloud/CloudKeyStorage", typeof (CloudKeyStorage));

		/// <summary>
		/// Gives the runtime this class's member table, so shared base-class code resolves members
		/// against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the binding boundary. The runtime
		/// compares an instance's real type against them to tell a plain wrapper from a managed
		/// subclass, and that decides how the virtual calls below are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both must name this same class, or the subclass
		/// check gives wrong results.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// <para>Companion Class</para>
		/// </summary>
		/// <java-name>
		/// com/galvivo/keyknox/cloud/CloudKeyStorage$Companion
		/// </java-name>
		[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudKeyStorage$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the nested Java class, taken from its own member table rather than the
			/// outer one.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate member table for the nested Java class. No methods are bound on it, so it
			/// only serves to wrap Java references of that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/cloud/CloudKeyStorage$Companion", typeof (CloudKeyStorage.Companion));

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
			/// Companion has no public constructor, so the only way to get one is for the runtime
			/// to wrap a Java reference that already exists.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example when
		/// GetObject returns a CloudKeyStorage. The transfer argument says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected CloudKeyStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/constructor[@name='CloudKeyStorage' and count(parameter)=3 and parameter[1][@type='com.galvivo.keyknox.KeyknoxManager'] and parameter[2][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey>'] and parameter[3][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/keyknox/KeyknoxManager;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "")]
		public unsafe CloudKeyStorage (global::Com.Galvivo.Keyknox.KeyknoxManager keyknoxManager, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created this object and is now activating
			// its managed peer. Creating a second Java instance would leave two objects, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java list from the managed keys as a local reference. It is released in
			// finally, because each JNI frame can hold only a limited number of local references.
			IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
			try {
				// The arguments live on the stack for this call only, and the array length must
				// equal the three parameters in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null wrapper is passed as a null Java reference instead of throwing here, so
				// rejecting nulls is up to the Java constructor.
				__args [0] = new JniArgumentValue ((keyknoxManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxManager).Handle);
				__args [1] = new JniArgumentValue (native_publicKeys);
				__args [2] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// rather than the bound one. SetHandle comes between the start and finish calls so
				// the managed object owns the new reference before creation completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/KeyknoxManager;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", GetType (), __args);
				// This object takes ownership of the returned local reference, so the reference is
				// not deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/KeyknoxManager;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the temporary Java list never outlives the
				// call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicKeys);
				// The KeepAlive calls keep the managed wrappers reachable until the JNI call
				// returns. Otherwise a collection during the call could release the Java objects
				// whose handles were passed.
				GC.KeepAlive (keyknoxManager);
				GC.KeepAlive (publicKeys);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/constructor[@name='CloudKeyStorage' and count(parameter)=4 and parameter[1][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenCrypto'] and parameter[3][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey>'] and parameter[4][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "")]
		public unsafe CloudKeyStorage (global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider accessTokenProvider, global::Com.Galvivo.Sdk.Crypto.TelrorenCrypto crypto, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation guard as the other constructor: if a Java-created peer is being
			// bound, no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the try block, so the finally block can always release it.
			IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The token provider arrives as an interface, and the explicit cast to
				// Java.Lang.Object is how its handle is reached. An implementation that does not
				// derive from Java.Lang.Object makes this cast throw InvalidCastException.
				__args [0] = new JniArgumentValue ((accessTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				__args [1] = new JniArgumentValue ((crypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				__args [2] = new JniArgumentValue (native_publicKeys);
				__args [3] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Four arguments here against three in the other constructor; the descriptor
				// string is what selects between the two Java constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicKeys);
				// Each argument passed as a handle is kept alive for the whole call, the list as
				// well as the three single objects.
				GC.KeepAlive (accessTokenProvider);
				GC.KeepAlive (crypto);
				GC.KeepAlive (publicKeys);
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Read-only and called non-virtually, so a managed subclass cannot override what this
		/// getter returns; each read wraps the reference Java returns.
		/// </summary>
		public unsafe global::Com.Galvivo.Keyknox.KeyknoxManager KeyknoxManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='getKeyknoxManager' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getKeyknoxManager", "()Lcom/galvivo/keyknox/KeyknoxManager;", "")]
			get {
				// __id joins the Java method name and its JNI descriptor. If the Java signature
				// changes, the lookup fails when the call is made, not at compile time.
				const string __id = "getKeyknoxManager.()Lcom/galvivo/keyknox/KeyknoxManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned local reference and releases it, which
					// is why no DeleteLocalRef follows. A null from Java gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.KeyknoxManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Backed by Java's getPrivateKey and setPrivateKey, both called non-virtually.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey PrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='getPrivateKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPrivateKey", "()Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;", "")]
			get {
				const string __id = "getPrivateKey.()Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			[global::Android.Runtime.Register ("setPrivateKey", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "")]
			set {
				const string __id = "setPrivateKey.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null key is sent as a null Java reference, so whether null is accepted
					// depends on the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the key's wrapper alive until setPrivateKey has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Backed by Java's getPublicKeys and setPublicKeys; the element type is fixed by this
		/// binding, not checked at the JNI boundary.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> PublicKeys {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='getPublicKeys' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPublicKeys", "()Ljava/util/List;", "")]
			get {
				const string __id = "getPublicKeys.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// FromJniHandle returns a JavaList backed by the Java list, so changes made
					// through it act on the Java list itself.
					return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			[global::Android.Runtime.Register ("setPublicKeys", "(Ljava/util/List;)V", "")]
			set {
				const string __id = "setPublicKeys.(Ljava/util/List;)V";
				// The managed list becomes a Java list local reference, released in finally once
				// the setter has run.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed after the call whether setPublicKeys succeeded or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Reports Java's getStorageWasSynced result. A boolean comes back directly, so there is no
		/// reference to convert or free.
		/// </summary>
		public unsafe bool StorageWasSynced {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='getStorageWasSynced' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStorageWasSynced", "()Z", "")]
			get {
				const string __id = "getStorageWasSynced.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached marshalling delegate for Java-to-managed calls of delete(String), built on the
		/// first request and reused after that.
		/// </summary>
		static Delegate cb_delete_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute on Delete(string). The runtime uses it
		/// to route Java's delete to a managed override.
		/// </summary>
		static Delegate GetDelete_Ljava_lang_String_Handler ()
		{
			if (cb_delete_Ljava_lang_String_ == null)
				cb_delete_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_lang_String_);
			return cb_delete_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer without taking over the caller's
		/// references, converts the name, and calls the virtual Delete so any override runs.
		/// </summary>
		static void n_Delete_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Delete (name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler")]
		public virtual unsafe void Delete (string name)
		{
			// The descriptor distinguishes this overload from the list overload below, although
			// both map to Java's delete.
			const string __id = "delete.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference, freed in finally even if the Java call
			// throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// For a plain wrapper, Java dispatches the call normally. When a managed subclass
				// calls base.Delete, the Java implementation runs directly instead of dispatching
				// back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached delegate for the delete(List) overload, kept apart from the String overload's
		/// delegate because the two signatures differ.
		/// </summary>
		static Delegate cb_delete_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on Delete(IList&lt;string&gt;).
		/// </summary>
		static Delegate GetDelete_Ljava_util_List_Handler ()
		{
			if (cb_delete_Ljava_util_List_ == null)
				cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_util_List_);
			return cb_delete_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the Java list of names without taking over its reference (DoNotTransfer), then
		/// calls the managed overload.
		/// </summary>
		static void n_Delete_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_names)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> names = global::Android.Runtime.JavaList<string>.FromJniHandle (native_names, JniHandleOwnership.DoNotTransfer);
			__this.Delete (names);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String>']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/util/List;)V", "GetDelete_Ljava_util_List_Handler")]
		public virtual unsafe void Delete (global::System.Collections.Generic.IList<string> names)
		{
			const string __id = "delete.(Ljava/util/List;)V";
			// Converts the managed names into a Java list local reference, released in finally
			// after the call.
			IntPtr native_names = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (names);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_names);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_names);
				GC.KeepAlive (names);
			}
		}

		/// <summary>
		/// Cached delegate for deleteAll, which takes no arguments besides the object itself.
		/// </summary>
		static Delegate cb_deleteAll;
#pragma warning disable 0169
		/// <summary>
		/// Looked up through the Register attribute on DeleteAll and created once.
		/// </summary>
		static Delegate GetDeleteAllHandler ()
		{
			if (cb_deleteAll == null)
				cb_deleteAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteAll);
			return cb_deleteAll;
		}

		/// <summary>
		/// Callback from Java: resolves the managed peer and runs DeleteAll, which may be an
		/// override.
		/// </summary>
		static void n_DeleteAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='deleteAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAll", "()V", "GetDeleteAllHandler")]
		public virtual unsafe void DeleteAll ()
		{
			// No arguments are passed, so nothing needs freeing and the finally block is empty.
			const string __id = "deleteAll.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for exists(String); it returns a JNI boolean.
		/// </summary>
		static Delegate cb_exists_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on Exists.
		/// </summary>
		static Delegate GetExists_Ljava_lang_String_Handler ()
		{
			if (cb_exists_Ljava_lang_String_ == null)
				cb_exists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Exists_Ljava_lang_String_);
			return cb_exists_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for Exists: the converted name goes to the virtual method, and its
		/// bool goes back to Java unchanged.
		/// </summary>
		static bool n_Exists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Exists (name);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='exists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler")]
		public virtual unsafe bool Exists (string name)
		{
			// The descriptor ends in Z, the JNI code for a boolean return.
			const string __id = "exists.(Ljava/lang/String;)Z";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The JNI boolean is read directly, so there is no returned reference to manage.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached delegate for retrieve(String), which returns an object reference to Java.
		/// </summary>
		static Delegate cb_retrieve_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on Retrieve.
		/// </summary>
		static Delegate GetRetrieve_Ljava_lang_String_Handler ()
		{
			if (cb_retrieve_Ljava_lang_String_ == null)
				cb_retrieve_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Retrieve_Ljava_lang_String_);
			return cb_retrieve_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for Retrieve.
		/// </summary>
		static IntPtr n_Retrieve_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// Turns the CloudEntry returned by the override into a new local reference for the
			// Java caller. A null entry becomes a null reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Retrieve (name));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='retrieve' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("retrieve", "(Ljava/lang/String;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetRetrieve_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Retrieve (string name)
		{
			// The return type in the descriptor must be the Java CloudEntry class, or the lookup
			// fails.
			const string __id = "retrieve.(Ljava/lang/String;)Lcom/galvivo/keyknox/model/CloudEntry;";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// A null from Java gives a null CloudEntry; otherwise the wrapper takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached delegate for retrieveAll, which returns a list reference.
		/// </summary>
		static Delegate cb_retrieveAll;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on RetrieveAll.
		/// </summary>
		static Delegate GetRetrieveAllHandler ()
		{
			if (cb_retrieveAll == null)
				cb_retrieveAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RetrieveAll);
			return cb_retrieveAll;
		}

		/// <summary>
		/// Java-to-managed path for RetrieveAll.
		/// </summary>
		static IntPtr n_RetrieveAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list returned by the override into a Java list reference for
			// the caller.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Galvivo.Keyknox.Model.CloudEntry>.ToLocalJniHandle (__this.RetrieveAll ());
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='retrieveAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retrieveAll", "()Ljava/util/List;", "GetRetrieveAllHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Keyknox.Model.CloudEntry> RetrieveAll ()
		{
			// The descriptor only says java.util.List, so the element type comes from this
			// binding, not from JNI.
			const string __id = "retrieveAll.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list and takes over its local reference.
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Keyknox.Model.CloudEntry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for retrieveCloudEntries: no arguments and no return value.
		/// </summary>
		static Delegate cb_retrieveCloudEntries;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on RetrieveCloudEntries.
		/// </summary>
		static Delegate GetRetrieveCloudEntriesHandler ()
		{
			if (cb_retrieveCloudEntries == null)
				cb_retrieveCloudEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RetrieveCloudEntries);
			return cb_retrieveCloudEntries;
		}

		/// <summary>
		/// Java-to-managed path that calls the virtual RetrieveCloudEntries, so an override runs.
		/// </summary>
		static void n_RetrieveCloudEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RetrieveCloudEntries ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='retrieveCloudEntries' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retrieveCloudEntries", "()V", "GetRetrieveCloudEntriesHandler")]
		public virtual unsafe void RetrieveCloudEntries ()
		{
			// Any result of this call stays on the Java side; nothing comes back through this
			// binding.
			const string __id = "retrieveCloudEntries.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for store(String, byte[], Map), which returns a CloudEntry reference.
		/// </summary>
		static Delegate cb_store_Ljava_lang_String_arrayBLjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on Store.
		/// </summary>
		static Delegate GetStore_Ljava_lang_String_arrayBLjava_util_Map_Handler ()
		{
			if (cb_store_Ljava_lang_String_arrayBLjava_util_Map_ == null)
				cb_store_Ljava_lang_String_arrayBLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Store_Ljava_lang_String_arrayBLjava_util_Map_);
			return cb_store_Ljava_lang_String_arrayBLjava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for Store: the name, bytes and map are converted before the
		/// override runs.
		/// </summary>
		static IntPtr n_Store_Ljava_lang_String_arrayBLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_data, IntPtr native_meta)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array, so edits the override
			// makes reach Java only through the copy-back below.
			byte[] data = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The metadata is wrapped as a dictionary over the Java map without taking over its
			// reference.
			global::System.Collections.Generic.IDictionary<string, string> meta = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_meta, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Store (name, data, meta));
			// Writes the managed bytes back into the caller's Java array so the Java side sees any
			// change the override made. Skipped when Java passed null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='store' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String>']]"
		[global::Android.Runtime.Register ("store", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetStore_Ljava_lang_String_arrayBLjava_util_Map_Handler")]
		public virtual unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Store (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta)
		{
			// The descriptor (Ljava/lang/String;[BLjava/util/Map;) means String, byte[] and Map
			// parameters, followed by the CloudEntry return type.
			const string __id = "store.(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// NewArray copies data into a new Java byte[]. Null data gives a null reference, which
			// is why the cleanup below checks data before touching native_data.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			// Converts the metadata dictionary into a Java Map local reference for the call.
			IntPtr native_meta = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (meta);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (native_meta);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the stored entry Java returns, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				if (data != null) {
					// Copies the Java array back into data, so changes made on the Java side
					// appear in the caller's array, then frees the Java copy.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Each of the three argument references is freed here, whether the call returns or
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_meta);
				GC.KeepAlive (data);
				GC.KeepAlive (meta);
			}
		}

		/// <summary>
		/// Cached delegate for update, which has the same shape as store.
		/// </summary>
		static Delegate cb_update_Ljava_lang_String_arrayBLjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on Update.
		/// </summary>
		static Delegate GetUpdate_Ljava_lang_String_arrayBLjava_util_Map_Handler ()
		{
			if (cb_update_Ljava_lang_String_arrayBLjava_util_Map_ == null)
				cb_update_Ljava_lang_String_arrayBLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Update_Ljava_lang_String_arrayBLjava_util_Map_);
			return cb_update_Ljava_lang_String_arrayBLjava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for Update, converting the arguments the same way as the Store
		/// callback.
		/// </summary>
		static IntPtr n_Update_Ljava_lang_String_arrayBLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_data, IntPtr native_meta)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// This is a managed copy of the Java bytes; changes reach the caller only through
			// CopyArray below.
			byte[] data = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.Collections.Generic.IDictionary<string, string> meta = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_meta, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Update (name, data, meta));
			// Copies any change the override made back into the caller's Java array, unless Java
			// passed null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String>']]"
		[global::Android.Runtime.Register ("update", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetUpdate_Ljava_lang_String_arrayBLjava_util_Map_Handler")]
		public virtual unsafe global::Com.Galvivo.Keyknox.Model.CloudEntry Update (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta)
		{
			// Same descriptor shape as store, differing only in the method name.
			const string __id = "update.(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;";
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// A null data gives a null Java array, which the data check in finally accounts for.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_meta = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (meta);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (native_meta);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the updated entry Java returns, or gives null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.CloudEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				if (data != null) {
					// Brings back into data any change Java made to the array, then frees the
					// local Java copy.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_meta);
				GC.KeepAlive (data);
				GC.KeepAlive (meta);
			}
		}

		/// <summary>
		/// Cached delegate for updateRecipients(List, TelrorenPrivateKey).
		/// </summary>
		static Delegate cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on UpdateRecipients.
		/// </summary>
		static Delegate GetUpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_updateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		/// <summary>
		/// Java-to-managed path that passes the new keys on to the virtual UpdateRecipients.
		/// </summary>
		static void n_UpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newPublicKeys, IntPtr native_newPrivateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Cloud.CloudKeyStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.FromJniHandle (native_newPublicKeys, JniHandleOwnership.DoNotTransfer);
			// Wraps the private key without taking over the caller's reference. A null reference
			// gives a null key.
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_newPrivateKey, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRecipients (newPublicKeys, newPrivateKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorage']/method[@name='updateRecipients' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey>'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[global::Android.Runtime.Register ("updateRecipients", "(Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetUpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler")]
		public virtual unsafe void UpdateRecipients (global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey)
		{
			// Takes the new recipient public keys and the new private key together in one Java
			// call.
			const string __id = "updateRecipients.(Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V";
			IntPtr native_newPublicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (newPublicKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_newPublicKeys);
				// A null private key is sent as a null Java reference; rejecting it is left to the
				// Java side.
				__args [1] = new JniArgumentValue ((newPrivateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newPrivateKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java list and keeps both wrappers alive until after the
				// call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newPublicKeys);
				GC.KeepAlive (newPublicKeys);
				GC.KeepAlive (newPrivateKey);
			}
		}

	}
}
