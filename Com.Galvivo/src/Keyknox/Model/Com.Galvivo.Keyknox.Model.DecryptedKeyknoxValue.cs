/*
 * Wraps the Java class com/galvivo/keyknox/model/DecryptedKeyknoxValue in a sealed managed class
 * that derives from KeyknoxValue and adds only constructors, so its fields are read through the
 * getters it inherits. Each public constructor turns its managed arguments into JNI local
 * references and asks the Java side to build the object through the shared _members table. It then
 * takes over the returned reference and, in a finally block, copies byte arrays back, frees the
 * local references and keeps the managed arguments alive until the call has ended.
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
	/// DoNotGenerateAcw means no Java wrapper class is produced for this type, because it binds a
	/// Java class that already exists under the JNI name given here.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/model/DecryptedKeyknoxValue", DoNotGenerateAcw = true)]
	public sealed class DecryptedKeyknoxValue : global::Com.Galvivo.Keyknox.Model.KeyknoxValue {

		/// <summary>
		/// Caches this type's JNI class and constructor lookups; every constructor below resolves
		/// its signature through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/model/DecryptedKeyknoxValue", typeof (DecryptedKeyknoxValue));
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
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type,
		/// which the Java.Lang.Object base compares with the instance's real type to tell the
		/// binding apart from a managed subclass.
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
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given local or global reference or leaves it with the caller.
		/// </summary>
		internal DecryptedKeyknoxValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature here must stay identical to the strings passed to StartCreateInstance
		/// and FinishCreateInstance, since those strings are what select the Java constructor.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", "")]
		public unsafe DecryptedKeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxData keyknoxData, byte[] keyknoxHash, string identity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side created this object and is only activating its
			// managed peer, so no second Java instance is built.
			if (Handle != IntPtr.Zero)
				return;

			// keyknoxHash is passed as a new Java byte array; the finally block copies it back so
			// bytes written by the Java constructor reach the caller's array.
			IntPtr native_keyknoxHash = JNIEnv.NewArray (keyknoxHash);
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null keyknoxData becomes a Java null; otherwise its existing handle is passed,
				// which is why keyknoxData is kept alive below.
				__args [0] = new JniArgumentValue ((keyknoxData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxData).Handle);
				__args [1] = new JniArgumentValue (native_keyknoxHash);
				__args [2] = new JniArgumentValue (native_identity);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this.GetType (), __args);
				// The new object's local reference is handed to this peer before
				// FinishCreateInstance, so the object is bound to its handle when construction
				// completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/model/KeyknoxData;[BLjava/lang/String;)V", this, __args);
			} finally {
				// With a null keyknoxHash there is no managed array to refill, so the copy-back
				// and the deletion are both skipped.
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
		/// Same sequence for a KeyknoxDataV2 source, without identity, so only two JNI arguments
		/// are passed.
		/// </summary>
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/model/KeyknoxDataV2;[B)V", "")]
		public unsafe DecryptedKeyknoxValue (global::Com.Galvivo.Keyknox.Client.Model.KeyknoxDataV2 keyknoxData, byte[] keyknoxHash)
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
		/// The nine values go into __args in exactly the signature's order (root, path, key, owner,
		/// identities, meta, value, version, keyknoxHash); changing the parameter order means
		/// changing both.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;[B[BLjava/lang/String;[B)V", "")]
		public unsafe DecryptedKeyknoxValue (string root, string path, string key, string owner, global::System.Collections.Generic.ICollection<string> identities, byte[] meta, byte[] value, string version, byte[] keyknoxHash)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_root = JNIEnv.NewString (root);
			IntPtr native_path = JNIEnv.NewString (path);
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_owner = JNIEnv.NewString (owner);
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
	}
}
