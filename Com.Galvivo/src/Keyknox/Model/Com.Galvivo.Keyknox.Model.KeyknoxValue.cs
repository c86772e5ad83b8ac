/*
 * Wraps the Java class com/galvivo/keyknox/model/KeyknoxValue, the base of DecryptedKeyknoxValue
 * and EncryptedKeyknoxValue, holding root, path, key, owner, identities, meta, value, version and
 * a hash. Its three constructors use the same marshal, create and clean-up sequence as the two
 * subclasses. Each getter looks up a Java method by name and signature through _members, calls it
 * on the wrapped object and turns the returned local reference into a managed string, collection
 * or byte array. Because the getters use this class's _members and call non-virtually, instances
 * of either subclass are read through KeyknoxValue's own Java getters.
 */
using Android.Runtime;
using Com.Galvivo.Keyknox.Model;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Galvivo.Keyknox.Model {
	/// <summary>
	/// Binds the existing Java class named here; DoNotGenerateAcw stops a separate Java wrapper
	/// from being produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/model/KeyknoxValue", DoNotGenerateAcw = true)]
	public class KeyknoxValue : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup table for this class: constructors and every getter below resolve
		/// their methods through it, and subclasses use their own table only for construction.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/model/KeyknoxValue", typeof (KeyknoxValue));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give this class's Java class and managed type, which
		/// the Java.Lang.Object base compares with the instance's real type to detect managed
		/// subclasses.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected so that subclasses can chain to it when wrapping an existing Java object;
		/// transfer says whether the reference is taken over or left with the caller.
		/// </summary>
		protected KeyknoxValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Register signature and the two strings passed to StartCreateInstance and
		/// FinishCreateInstance must match, since they select the Java constructor.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", "")]
		public unsafe KeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxData keyknoxData, byte[] keyknoxHash, string identity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set Handle means the Java side created the object and is activating this peer, so
			// building another Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// keyknoxHash and identity become local Java objects; the array is copied back after
			// the call so bytes written by the Java constructor reach the caller.
			IntPtr native_keyknoxHash = JNIEnv.NewArray (keyknoxHash);
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((keyknoxData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxData).Handle);
				__args [1] = new JniArgumentValue (native_keyknoxHash);
				__args [2] = new JniArgumentValue (native_identity);
				// Passing GetType() instead of typeof(KeyknoxValue) lets the object be built as
				// the managed subclass's own type when this constructor runs for a subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this.GetType (), __args);
				// The returned local reference becomes this peer's handle before
				// FinishCreateInstance, so the object is already bound when construction
				// completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this, __args);
			} finally {
				if (keyknoxHash != null) {
					JNIEnv.CopyArray (native_keyknoxHash, keyknoxHash);
					JNIEnv.DeleteLocalRef (native_keyknoxHash);
				}
				JNIEnv.DeleteLocalRef (native_identity);
				// keyknoxData's handle was passed directly, so the managed object must stay
				// reachable until the JNI call has returned.
				GC.KeepAlive (keyknoxData);
				GC.KeepAlive (keyknoxHash);
			}
		}

		/// <summary>
		/// KeyknoxDataV2 overload: same steps with keyknoxData and keyknoxHash only.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxDataV2;[B)V", "")]
		public unsafe KeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxDataV2 keyknoxData, byte[] keyknoxHash)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_keyknoxHash = JNIEnv.NewArray (keyknoxHash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((keyknoxData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxData).Handle);
				__args [1] = new JniArgumentValue (native_keyknoxHash);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxDataV2;[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxDataV2;[B)V", this, __args);
			} finally {
				if (keyknoxHash != null) {
					JNIEnv.CopyArray (native_keyknoxHash, keyknoxHash);
					JNIEnv.DeleteLocalRef (native_keyknoxHash);
				}
				GC.KeepAlive (keyknoxData);
				GC.KeepAlive (keyknoxHash);
			}
		}

		/// <summary>
		/// The nine values are placed in __args in the JNI signature's order, because JNI matches
		/// arguments by position; reordering the parameters needs the same change in the array.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;[B[BLjava/lang/String;[B)V", "")]
		public unsafe KeyknoxValue (string root, string path, string key, string owner, global::System.Collections.Generic.ICollection<string> identities, byte[] meta, byte[] value, string version, byte[] keyknoxHash)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_root = JNIEnv.NewString (root);
			IntPtr native_path = JNIEnv.NewString (path);
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_owner = JNIEnv.NewString (owner);
			// identities is converted to a local Java collection reference and deleted together
			// with the string references below.
			IntPtr native_identities = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (identities);
			IntPtr native_meta = JNIEnv.NewArray (meta);
			IntPtr native_value = JNIEnv.NewArray (value);
			IntPtr native_version = JNIEnv.NewString (version);
			IntPtr native_keyknoxHash = JNIEnv.NewArray (keyknoxHash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (native_root);
				__args [1] = new JniArgumentValue (native_path);
				__args [2] = new JniArgumentValue (native_key);
				__args [3] = new JniArgumentValue (native_owner);
				__args [4] = new JniArgumentValue (native_identities);
				__args [5] = new JniArgumentValue (native_meta);
				__args [6] = new JniArgumentValue (native_value);
				__args [7] = new JniArgumentValue (native_version);
				__args [8] = new JniArgumentValue (native_keyknoxHash);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;[B[BLjava/lang/String;[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;[B[BLjava/lang/String;[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_root);
				JNIEnv.DeleteLocalRef (native_path);
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_owner);
				JNIEnv.DeleteLocalRef (native_identities);
				// Each byte array is copied back and freed only when the caller passed one, so
				// null arguments are left untouched.
				if (meta != null) {
					JNIEnv.CopyArray (native_meta, meta);
					JNIEnv.DeleteLocalRef (native_meta);
				}
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				JNIEnv.DeleteLocalRef (native_version);
				if (keyknoxHash != null) {
					JNIEnv.CopyArray (native_keyknoxHash, keyknoxHash);
					JNIEnv.DeleteLocalRef (native_keyknoxHash);
				}
				GC.KeepAlive (identities);
				GC.KeepAlive (meta);
				GC.KeepAlive (value);
				GC.KeepAlive (keyknoxHash);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getIdentities' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<string> Identities {
			[Register ("getIdentities", "()Ljava/util/Collection;", "")]
			get {
				// The lookup key is the Java method name, a dot, then its JNI signature, e.g.
				// getIdentities plus ()Ljava/util/Collection; gives the value here.
				const string __id = "getIdentities.()Ljava/util/Collection;";
				// Non-virtual invocation runs KeyknoxValue's own Java getIdentities even on a
				// subclass instance, so a Java override would not be reached.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the collection wrapper with
				// TransferLocalRef, so this getter does not delete it itself.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getKey' and count(parameter)=0]"
		public unsafe string Key {
			[Register ("getKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getKey.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString reads the Java string and, by TransferLocalRef, takes over and
				// releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getOwner' and count(parameter)=0]"
		public unsafe string Owner {
			[Register ("getOwner", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOwner.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getPath' and count(parameter)=0]"
		public unsafe string Path {
			[Register ("getPath", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getRoot' and count(parameter)=0]"
		public unsafe string Root {
			[Register ("getRoot", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRoot.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Marked obsolete with the message deprecated, though it still calls the Java getVersion
		/// like the other getters.
		/// </summary>
		[Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getVersion' and count(parameter)=0]"
		public unsafe string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getKeyknoxHash' and count(parameter)=0]"
		[Register ("getKeyknoxHash", "()[B", "")]
		public unsafe byte[] GetKeyknoxHash ()
		{
			// Same key pattern as the properties: name getKeyknoxHash, a dot, then the signature
			// ()[B for a byte array result.
			const string __id = "getKeyknoxHash.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetArray turns the returned Java byte array into a managed byte[] and, by
			// TransferLocalRef, frees the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getMeta' and count(parameter)=0]"
		[Register ("getMeta", "()[B", "")]
		public unsafe byte[] GetMeta ()
		{
			const string __id = "getMeta.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.model']/class[@name='KeyknoxValue']/method[@name='getValue' and count(parameter)=0]"
		[Register ("getValue", "()[B", "")]
		public unsafe byte[] GetValue ()
		{
			// GetValue and GetMeta follow the same path as GetKeyknoxHash; only the Java method
			// name in the key differs.
			const string __id = "getValue.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
