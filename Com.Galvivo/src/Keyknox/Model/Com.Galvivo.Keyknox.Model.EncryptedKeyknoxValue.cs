/*
 * Wraps the Java class com/galvivo/keyknox/model/EncryptedKeyknoxValue in a sealed managed class
 * derived from KeyknoxValue whose only members of its own are constructors; reading is done
 * through inherited getters. Construction follows one path for all three overloads: convert
 * arguments to JNI local references, create the Java object through _members, adopt the returned
 * reference, and finally release the temporary references. Byte arrays are copied back into the
 * caller's arrays afterwards, and the managed arguments are kept reachable until the JNI call has
 * returned.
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
	/// The Register name ties this type to its existing Java class, and DoNotGenerateAcw stops a
	/// Java wrapper from being produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/model/EncryptedKeyknoxValue", DoNotGenerateAcw = true)]
	public sealed class EncryptedKeyknoxValue : global::Com.Galvivo.Keyknox.Model.KeyknoxValue {

		/// <summary>
		/// Holds this class's JNI type and the lookup of its constructors by signature, and is also
		/// what JniPeerMembers returns.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/model/EncryptedKeyknoxValue", typeof (EncryptedKeyknoxValue));
		/// <summary>
		/// Hides the base class_ref, so code in this assembly that asks this type for its class
		/// handle gets the EncryptedKeyknoxValue class and not the KeyknoxValue one.
		/// </summary>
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
		/// Internal, so only the runtime side of this assembly wraps existing Java objects of this
		/// type; transfer decides who owns the passed reference.
		/// </summary>
		internal EncryptedKeyknoxValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a Java object from keyknoxData, keyknoxHash and identity; identity becomes a Java
		/// string that is deleted after the call.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", "")]
		public unsafe EncryptedKeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxData keyknoxData, byte[] keyknoxHash, string identity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side has already created the object and is activating this peer,
			// Handle is set and construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_keyknoxHash = JNIEnv.NewArray (keyknoxHash);
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// keyknoxData is passed by its existing handle, or as a Java null when it is null.
				__args [0] = new JniArgumentValue ((keyknoxData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxData).Handle);
				__args [1] = new JniArgumentValue (native_keyknoxHash);
				__args [2] = new JniArgumentValue (native_identity);
				// Passing GetType() lets construction account for a managed subclass; for this
				// sealed class it is always EncryptedKeyknoxValue.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this, __args);
			} finally {
				// The copy-back only happens for a non-null keyknoxHash, so a caller passing null
				// gets nothing written anywhere.
				if (keyknoxHash != null) {
					JNIEnv.CopyArray (native_keyknoxHash, keyknoxHash);
					JNIEnv.DeleteLocalRef (native_keyknoxHash);
				}
				JNIEnv.DeleteLocalRef (native_identity);
				GC.KeepAlive (keyknoxData);
				GC.KeepAlive (keyknoxHash);
			}
		}

		/// <summary>
		/// KeyknoxDataV2 overload: same steps as above with two arguments and no identity string.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxDataV2;[B)V", "")]
		public unsafe EncryptedKeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxDataV2 keyknoxData, byte[] keyknoxHash)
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
		/// Builds the object from separate fields; __args must follow the signature's parameter
		/// order, since JNI matches arguments by position only.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;[B[BLjava/lang/String;[B)V", "")]
		public unsafe EncryptedKeyknoxValue (string root, string path, string key, string owner, global::System.Collections.Generic.ICollection<string> identities, byte[] meta, byte[] value, string version, byte[] keyknoxHash)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_root = JNIEnv.NewString (root);
			IntPtr native_path = JNIEnv.NewString (path);
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_owner = JNIEnv.NewString (owner);
			// identities is turned into a local Java collection reference, deleted together with
			// the string references in the finally block.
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
				// meta, value and keyknoxHash are each copied back and freed only when the caller
				// passed a non-null array.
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
				// Only identities and the byte arrays are kept alive here, because the strings
				// were converted to Java strings before the call.
				GC.KeepAlive (identities);
				GC.KeepAlive (meta);
				GC.KeepAlive (value);
				GC.KeepAlive (keyknoxHash);
			}
		}
	}
}
