/*
 * Managed peer for the Java class com/galvivo/keyknox/cloud/CloudEntrySerializer. Constructing it
 * creates the backing Java object. DeserializeEntries passes a byte array to the Java side and
 * wraps the returned Java list of CloudEntry objects. Member lookups go through the static
 * _members table keyed by the Java class name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Keyknox.Model;
using Com.Galvivo.Sdk.Crypto;



namespace Com.Galvivo.Keyknox.Cloud {
	/// <summary>
	/// Class implements serialization and deserialization of the Keyknox entries.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudEntrySerializer", DoNotGenerateAcw=true)]
	public sealed partial class CloudEntrySerializer : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java object handle instead of creating one, and takes ownership of it
		/// as transfer says.
		/// </summary>
		internal CloudEntrySerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CloudEntrySerializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this peer is bound to an existing Java object, so
			// creating another one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __this = global::Java.Interop.JniObjectReference.Invalid;
				// Creates the Java object, binds its handle to this peer, then completes
				// construction; FinishCreateInstance relies on the handle having been set first.
				__this = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__this.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/cloud/CloudEntrySerializer", typeof (CloudEntrySerializer));


		[global::Android.Runtime.Register ("deserializeEntries", "([B)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Keyknox.Model.CloudEntry> DeserializeEntries (byte[] data)
		{
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("deserializeEntries.([B)Ljava/util/List;", this, __args);
				// The returned list wrapper takes over the local reference of the Java list.
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Keyknox.Model.CloudEntry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array's contents back into data, so byte changes made by the
				// Java method reach the caller, then frees the local array reference.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
	}
}
