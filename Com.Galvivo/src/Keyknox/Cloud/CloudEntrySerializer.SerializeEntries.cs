/*
 * Passes a managed collection of cloud entries to the Java serializeEntries method through JNI and
 * returns the Java byte array it produces as a managed byte array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Keyknox.Model;
using Com.Galvivo.Sdk.Crypto;



namespace Com.Galvivo.Keyknox.Cloud {
	public sealed partial class CloudEntrySerializer : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("serializeEntries", "(Ljava/util/Collection;)[B", "")]
		public unsafe byte[] SerializeEntries (global::System.Collections.Generic.ICollection<global::Com.Galvivo.Keyknox.Model.CloudEntry> cloudEntries)
		{
			// A local JNI reference to a Java collection holding the entries; it is deleted in the
			// finally block whatever the call's outcome.
			IntPtr native_cloudEntries = global::Android.Runtime.JavaCollection<global::Com.Galvivo.Keyknox.Model.CloudEntry>.ToLocalJniHandle (cloudEntries);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cloudEntries);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("serializeEntries.(Ljava/util/Collection;)[B", this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_cloudEntries);
				// Keeps cloudEntries reachable until the Java call has finished with its converted
				// handle.
				global::System.GC.KeepAlive (cloudEntries);
			}
		}

	}
}
