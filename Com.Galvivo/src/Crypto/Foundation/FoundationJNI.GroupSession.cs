/*
 * Wraps the Java instance methods of FoundationJNI that create, use and close group sessions,
 * group session tickets and group session messages; most of them take a long value as their first
 * argument and pass it through unchanged. Each Java method has up to three members here: a managed
 * virtual method that calls the Java method through _members by name and JNI signature, a static
 * n_ callback that Java calls so a managed override can answer, and a static handler getter that
 * builds the callback delegate once and caches it in a cb_ field. Outbound calls send objects as
 * JNI handles and byte arrays as new Java arrays. Results are converted back with
 * TransferLocalRef, so the returned local reference is released. Callbacks look up managed peers
 * with DoNotTransfer, so reference ownership stays with the Java caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI {
#pragma warning disable 0169
		/// <summary>
		/// Entry point that Java calls for groupSessionMessage_new. It finds the managed
		/// FoundationJNI peer for native__this and forwards to the virtual method, so a managed
		/// override can supply the Java result.
		/// </summary>
		static long n_GroupSessionMessage_new (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller, so looking up the
			// peer does not delete or take over that reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupSessionMessage_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionMessage_new' and count(parameter)=0]"
		[Register ("groupSessionMessage_new", "()J", "GetGroupSessionMessage_newHandler")]
		public unsafe virtual long GroupSessionMessage_new ()
		{
			// The id joins the Java method name and its JNI signature. "()J" means no arguments
			// and a long result, which is why Int64 invoke is called with a null argument pointer.
			const string __id = "groupSessionMessage_new.()J";
			try {
				// Virtual invoke runs the Java implementation, including any Java subclass
				// override. The long result needs no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute below names this getter. On the first request it wraps the static
		/// callback in a delegate and stores it in the cb_ field; later requests return that same
		/// delegate.
		/// </summary>
		static Delegate GetGroupSessionMessage_serialize_JHandler ()
		{
			if (cb_groupSessionMessage_serialize_J == null)
				cb_groupSessionMessage_serialize_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GroupSessionMessage_serialize_J);
			return cb_groupSessionMessage_serialize_J;
		}

		/// <summary>
		/// Java expects a jbyteArray handle, not a managed array, so the managed result is copied
		/// into a new Java byte array.
		/// </summary>
		static IntPtr n_GroupSessionMessage_serialize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GroupSessionMessage_serialize (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionMessage_serialize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_serialize", "(J)[B", "GetGroupSessionMessage_serialize_JHandler")]
		public unsafe virtual byte[] GroupSessionMessage_serialize (long p0)
		{
			// "(J)[B": one long argument and a byte array result, so the object invoke is used and
			// its result is converted to byte[].
			const string __id = "groupSessionMessage_serialize.(J)[B";
			try {
				// The stack buffer has one slot for the single J in the signature. Slots must
				// follow signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetArray copy the Java bytes into a managed array and
				// release the local reference returned by the call.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Func type arguments follow the JNI signature (J)I: env pointer, this handle, the
		/// long, and an int result.
		/// </summary>
		static Delegate GetGroupSessionMessage_serializeLen_JHandler ()
		{
			if (cb_groupSessionMessage_serializeLen_J == null)
				cb_groupSessionMessage_serializeLen_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GroupSessionMessage_serializeLen_J);
			return cb_groupSessionMessage_serializeLen_J;
		}

		static int n_GroupSessionMessage_serializeLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the managed method goes back to Java directly with no marshaling.
			return __this.GroupSessionMessage_serializeLen (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionMessage_serializeLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_serializeLen", "(J)I", "GetGroupSessionMessage_serializeLen_JHandler")]
		public unsafe virtual int GroupSessionMessage_serializeLen (long p0)
		{
			// "(J)I" selects InvokeVirtualInt32Method. The int is returned unchanged.
			const string __id = "groupSessionMessage_serializeLen.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// An Action delegate is used here because groupSessionTicket_close returns void, the V in
		/// its signature.
		/// </summary>
		static Delegate GetGroupSessionTicket_close_JHandler ()
		{
			if (cb_groupSessionTicket_close_J == null)
				cb_groupSessionTicket_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GroupSessionTicket_close_J);
			return cb_groupSessionTicket_close_J;
		}

		static void n_GroupSessionTicket_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GroupSessionTicket_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionTicket_close", "(J)V", "GetGroupSessionTicket_close_JHandler")]
		public unsafe virtual void GroupSessionTicket_close (long p0)
		{
			// The Java method returns void, so there is no result to convert and no local
			// reference to release afterwards.
			const string __id = "groupSessionTicket_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the same caching pattern as the other getters. The delegate returns an IntPtr
		/// because the Java result is an object.
		/// </summary>
		static Delegate GetGroupSessionTicket_getTicketMessage_JHandler ()
		{
			if (cb_groupSessionTicket_getTicketMessage_J == null)
				cb_groupSessionTicket_getTicketMessage_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GroupSessionTicket_getTicketMessage_J);
			return cb_groupSessionTicket_getTicketMessage_J;
		}

		static IntPtr n_GroupSessionTicket_getTicketMessage_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed GroupSessionMessage into a local JNI reference
			// that Java can take as the object result.
			return JNIEnv.ToLocalJniHandle (__this.GroupSessionTicket_getTicketMessage (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_getTicketMessage' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionTicket_getTicketMessage", "(J)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "GetGroupSessionTicket_getTicketMessage_JHandler")]
		public unsafe virtual GroupSessionMessage GroupSessionTicket_getTicketMessage (long p0)
		{
			// The result type is the Java class GroupSessionMessage, so the object invoke is used
			// and the handle is wrapped below.
			const string __id = "groupSessionTicket_getTicketMessage.(J)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject returns the managed GroupSessionMessage for the returned Java object
				// and takes over the local reference through TransferLocalRef.
				return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for groupSessionTicket_new. Its Func has no long argument because the Java
		/// signature is "()J".
		/// </summary>
		static Delegate GetGroupSessionTicket_newHandler ()
		{
			if (cb_groupSessionTicket_new == null)
				cb_groupSessionTicket_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GroupSessionTicket_new);
			return cb_groupSessionTicket_new;
		}

		static long n_GroupSessionTicket_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's long result goes straight back to Java.
			return __this.GroupSessionTicket_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_new' and count(parameter)=0]"
		[Register ("groupSessionTicket_new", "()J", "GetGroupSessionTicket_newHandler")]
		public unsafe virtual long GroupSessionTicket_new ()
		{
			// Same shape as groupSessionMessage_new: the call has no arguments, so null is passed
			// for the argument pointer.
			const string __id = "groupSessionTicket_new.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Action type has two IntPtr slots after the long: one for this and one for the Random
		/// object handle. There is no result.
		/// </summary>
		static Delegate GetGroupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_groupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_groupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_GroupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_);
			return cb_groupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_GroupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Random argument arrives as a raw handle and is wrapped as the managed
			// IRandom interface, without taking ownership.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GroupSessionTicket_setRng (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_setRng' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("groupSessionTicket_setRng", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetGroupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void GroupSessionTicket_setRng (long p0, Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// "(JLcom/galvivo/crypto/foundation/Random;)V": a long and a Random object in, and
			// nothing returned.
			const string __id = "groupSessionTicket_setRng.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				// Two slots: the long at index 0 and the Random handle at index 1, in signature
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The interface is cast to Java.Lang.Object to reach its Handle. A null IRandom is
				// sent as IntPtr.Zero, which Java receives as null.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until the Java call returns, so its handle stays valid for
				// the whole call even if the caller has dropped its last reference.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSessionTicket_setupDefaults_JHandler ()
		{
			if (cb_groupSessionTicket_setupDefaults_J == null)
				cb_groupSessionTicket_setupDefaults_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GroupSessionTicket_setupDefaults_J);
			// Returns the cached delegate whether it was just built or built on an earlier
			// request.
			return cb_groupSessionTicket_setupDefaults_J;
		}

		static void n_GroupSessionTicket_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GroupSessionTicket_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionTicket_setupDefaults", "(J)V", "GetGroupSessionTicket_setupDefaults_JHandler")]
		public unsafe virtual void GroupSessionTicket_setupDefaults (long p0)
		{
			// "(J)V": one long argument and no result, so the void invoke is used.
			const string __id = "groupSessionTicket_setupDefaults.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSessionTicket_setupTicketAsNew_JarrayBHandler ()
		{
			if (cb_groupSessionTicket_setupTicketAsNew_JarrayB == null)
				cb_groupSessionTicket_setupTicketAsNew_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_GroupSessionTicket_setupTicketAsNew_JarrayB);
			return cb_groupSessionTicket_setupTicketAsNew_JarrayB;
		}

		/// <summary>
		/// A byte array argument makes this callback marshal in both directions: into a managed
		/// array before the call, and back into the Java array after it.
		/// </summary>
		static void n_GroupSessionTicket_setupTicketAsNew_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java byte array into a new managed array. The Java array itself
			// stays owned by the caller.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.GroupSessionTicket_setupTicketAsNew (p0, p1);
			// Copies any changes the managed method made to p1 back into the Java array, so the
			// Java caller sees them. Skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSessionTicket_setupTicketAsNew' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("groupSessionTicket_setupTicketAsNew", "(J[B)V", "GetGroupSessionTicket_setupTicketAsNew_JarrayBHandler")]
		public unsafe virtual void GroupSessionTicket_setupTicketAsNew (long p0, byte[] p1)
		{
			// "(J[B)V": a long and a byte array in, and nothing returned.
			const string __id = "groupSessionTicket_setupTicketAsNew.(J[B)V";
			// Java cannot read a managed array, so p1 is copied into a new Java byte array before
			// the call.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Java receives the handle of the Java copy, not p1 itself.
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs only for a non-null p1. The copy back must come before
				// DeleteLocalRef, because the handle is invalid afterwards. For example, if Java
				// overwrote element 0, p1[0] holds the new value once the method returns.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 alive until the copy back and release have finished.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Handler ()
		{
			if (cb_groupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ == null)
				cb_groupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_GroupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_);
			return cb_groupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_;
		}

		static void n_GroupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The message handle is wrapped as a GroupSessionMessage peer without taking over the
			// caller's reference.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GroupSession_addEpoch (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_addEpoch' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.GroupSessionMessage']]"
		[Register ("groupSession_addEpoch", "(JLcom/galvivo/crypto/foundation/GroupSessionMessage;)V", "GetGroupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Handler")]
		public unsafe virtual void GroupSession_addEpoch (long p0, Com.Galvivo.Crypto.Foundation.GroupSessionMessage p1)
		{
			// "(JLcom/galvivo/crypto/foundation/GroupSessionMessage;)V": a long and a message in,
			// and nothing returned.
			const string __id = "groupSession_addEpoch.(JLcom/galvivo/crypto/foundation/GroupSessionMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// GroupSessionMessage is a class, so it is compared to null directly. A null
				// message is sent as IntPtr.Zero.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle went into the argument slot, so p1 is kept alive until Java
				// returns.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_close_JHandler ()
		{
			if (cb_groupSession_close_J == null)
				cb_groupSession_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GroupSession_close_J);
			return cb_groupSession_close_J;
		}

		static void n_GroupSession_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the close request with its long argument to the virtual method, which a
			// managed override may replace.
			__this.GroupSession_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSession_close", "(J)V", "GetGroupSession_close_JHandler")]
		public unsafe virtual void GroupSession_close (long p0)
		{
			// "(J)V" again: a single long argument and a void result.
			const string __id = "groupSession_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_createGroupTicket_JHandler ()
		{
			if (cb_groupSession_createGroupTicket_J == null)
				cb_groupSession_createGroupTicket_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GroupSession_createGroupTicket_J);
			return cb_groupSession_createGroupTicket_J;
		}

		static IntPtr n_GroupSession_createGroupTicket_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed GroupSessionTicket result is turned into a local JNI reference for Java
			// to receive.
			return JNIEnv.ToLocalJniHandle (__this.GroupSession_createGroupTicket (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_createGroupTicket' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSession_createGroupTicket", "(J)Lcom/galvivo/crypto/foundation/GroupSessionTicket;", "GetGroupSession_createGroupTicket_JHandler")]
		public unsafe virtual GroupSessionTicket GroupSession_createGroupTicket (long p0)
		{
			// The result is a Java GroupSessionTicket object, so the object invoke is used.
			const string __id = "groupSession_createGroupTicket.(J)Lcom/galvivo/crypto/foundation/GroupSessionTicket;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference and gives back the managed
				// GroupSessionTicket that wraps it.
				return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Func type has three inputs after env and this (the long, the message handle and the
		/// key handle) and an IntPtr result for the byte array.
		/// </summary>
		static Delegate GetGroupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_groupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_groupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_GroupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_groupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_GroupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The key handle is wrapped as the IPublicKey interface. Like the message, its
			// reference stays with the caller.
			var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The decrypt result is copied into a new Java byte array, which is handed back as a
			// local reference.
			return JNIEnv.NewArray (__this.GroupSession_decrypt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_decrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.GroupSessionMessage'] and parameter[3][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("groupSession_decrypt", "(JLcom/galvivo/crypto/foundation/GroupSessionMessage;Lcom/galvivo/crypto/foundation/PublicKey;)[B", "GetGroupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual byte[] GroupSession_decrypt (long p0, Com.Galvivo.Crypto.Foundation.GroupSessionMessage p1, Com.Galvivo.Crypto.Foundation.IPublicKey p2)
		{
			// Signature: a long, a GroupSessionMessage and a PublicKey in, and a byte array out.
			const string __id = "groupSession_decrypt.(JLcom/galvivo/crypto/foundation/GroupSessionMessage;Lcom/galvivo/crypto/foundation/PublicKey;)[B";
			try {
				// Three slots in signature order: long, message, key.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The interface key is cast to Java.Lang.Object to read its Handle. A null key
				// becomes IntPtr.Zero.
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object) p2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java byte array into a managed byte[] and releases the local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both object arguments stay alive until Java returns, because only their raw
				// handles were placed in the argument slots.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Handler ()
		{
			if (cb_groupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ == null)
				cb_groupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int>) n_GroupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_);
			return cb_groupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_;
		}

		static int n_GroupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The int from the managed override is returned to Java unchanged.
			return __this.GroupSession_decryptLen (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_decryptLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.GroupSessionMessage']]"
		[Register ("groupSession_decryptLen", "(JLcom/galvivo/crypto/foundation/GroupSessionMessage;)I", "GetGroupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Handler")]
		public unsafe virtual int GroupSession_decryptLen (long p0, Com.Galvivo.Crypto.Foundation.GroupSessionMessage p1)
		{
			// A long and a message in, an int out, so the Int32 invoke is used.
			const string __id = "groupSession_decryptLen.(JLcom/galvivo/crypto/foundation/GroupSessionMessage;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the message alive until the call has finished with its handle.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_groupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_groupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_GroupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_groupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static IntPtr n_GroupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a managed array so the managed encrypt method can
			// read it.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result handle is computed before p1 is copied back, so the Java array reflects
			// whatever the managed method did to the bytes.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GroupSession_encrypt (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// Returns the message handle only after the array has been synced.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_encrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("groupSession_encrypt", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "GetGroupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual Com.Galvivo.Crypto.Foundation.GroupSessionMessage GroupSession_encrypt (long p0, byte[] p1, Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			// Signature: a long, a byte array and a PrivateKey in, and a GroupSessionMessage out.
			const string __id = "groupSession_encrypt.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
			// Makes a Java copy of p1, because Java cannot read a managed array.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null private key is sent as IntPtr.Zero. A non-null one is passed by its
				// Java.Lang.Object handle.
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object) p2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java GroupSessionMessage and takes over its local reference.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the invoke throws, so a non-null p1 is updated from the Java
				// array and its local reference is deleted, in that order.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
				// Keeps the private key alive until Java has returned, since only its handle went
				// into the argument slot.
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_getCurrentEpoch_JHandler ()
		{
			if (cb_groupSession_getCurrentEpoch_J == null)
				cb_groupSession_getCurrentEpoch_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GroupSession_getCurrentEpoch_J);
			return cb_groupSession_getCurrentEpoch_J;
		}

		/// <summary>
		/// Callback for getCurrentEpoch: a long in and a long out.
		/// </summary>
		static long n_GroupSession_getCurrentEpoch_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupSession_getCurrentEpoch (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_getCurrentEpoch' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSession_getCurrentEpoch", "(J)J", "GetGroupSession_getCurrentEpoch_JHandler")]
		public unsafe virtual long GroupSession_getCurrentEpoch (long p0)
		{
			// "(J)J": one long argument and a long result, so the Int64 invoke is used.
			const string __id = "groupSession_getCurrentEpoch.(J)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_getSessionId_JHandler ()
		{
			if (cb_groupSession_getSessionId_J == null)
				cb_groupSession_getSessionId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GroupSession_getSessionId_J);
			return cb_groupSession_getSessionId_J;
		}

		static IntPtr n_GroupSession_getSessionId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The session id from the managed override is copied into a new Java byte array for
			// the caller.
			return JNIEnv.NewArray (__this.GroupSession_getSessionId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_getSessionId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSession_getSessionId", "(J)[B", "GetGroupSession_getSessionId_JHandler")]
		public unsafe virtual byte[] GroupSession_getSessionId (long p0)
		{
			// "(J)[B": one long argument and a byte array result.
			const string __id = "groupSession_getSessionId.(J)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java array into a managed byte[] and releases its local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGroupSession_newHandler ()
		{
			if (cb_groupSession_new == null)
				cb_groupSession_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GroupSession_new);
			return cb_groupSession_new;
		}

		/// <summary>
		/// Callback for groupSession_new. Its signature has no long argument, only this.
		/// </summary>
		static long n_GroupSession_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupSession_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='groupSession_new' and count(parameter)=0]"
		[Register ("groupSession_new", "()J", "GetGroupSession_newHandler")]
		public unsafe virtual long GroupSession_new ()
		{
			// "()J": no arguments and a long result, so null is passed for the arguments.
			const string __id = "groupSession_new.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for groupSession_setRng. It is cached in its cb_ field in the same way as the
		/// ticket version, and it wraps a callback that takes a long and one object handle and
		/// returns nothing.
		/// </summary>
		static Delegate GetGroupSession_setRng_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_groupSession_setRng_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_groupSession_setRng_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_GroupSession_setRng_JLcom_galvivo_crypto_foundation_Random_);
			return cb_groupSession_setRng_JLcom_galvivo_crypto_foundation_Random_;
		}
#pragma warning restore 0169
	}
}
