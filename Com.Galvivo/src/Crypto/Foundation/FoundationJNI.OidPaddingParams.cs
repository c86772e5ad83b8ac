/*
 * Exposes calls on a Java `FoundationJNI` object as overridable C# methods: message info, OID
 * conversion, padding parameters and password recipient lists. Each public method looks up a Java
 * method by its name-and-JNI-signature id, packs its arguments into a stack-allocated
 * `JniArgumentValue` array and invokes it through `_members.InstanceMethods`. It then turns the
 * JNI result into a C# value or wrapper. Each public method has a static `Get…Handler` and an
 * `n_…` pair, named in its `Register` attribute, which carry calls made on the Java side into the
 * managed method. Handles passed as JNI `long` values go through unchanged in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_keyRecipientInfoList' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_keyRecipientInfoList", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetMessageInfo_keyRecipientInfoList_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList MessageInfo_keyRecipientInfoList (long p0)
		{
			// The id is the Java method name, a dot, then the JNI descriptor. Here `(J)` is one
			// long argument and `L…;` is an object return of type `KeyRecipientInfoList`.
			const string __id = "messageInfo_keyRecipientInfoList.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;";
			try {
				// Arguments live in a stack buffer sized to the parameter count (one here), so no
				// heap allocation happens per call; the buffer is only valid until this method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Dispatch is virtual on the Java object, so a Java subclass override of
				// `messageInfo_keyRecipientInfoList` is the code that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// `TransferLocalRef` hands the returned local reference to the wrapper lookup,
				// which takes ownership of it, so nothing here deletes `__rm` afterwards.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate once and caches it in `cb_messageInfo_new`, so later
		/// registrations reuse the same delegate instance.
		/// </summary>
		static Delegate GetMessageInfo_newHandler ()
		{
			// The null test is the only guard, so the first caller creates the delegate; the cast
			// fixes the native shape as (env pointer, this pointer) returning a long.
			if (cb_messageInfo_new == null)
				cb_messageInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_MessageInfo_new);
			return cb_messageInfo_new;
		}

		/// <summary>
		/// Entry point for a call that arrives from Java: it finds the managed peer for
		/// `native__this` and forwards to the virtual `MessageInfo_new`, so a C# override receives
		/// the call.
		/// </summary>
		static long n_MessageInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` because the `this` reference belongs to the JNI caller and must stay
			// valid after this method returns.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfo_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_new' and count(parameter)=0]"
		[Register ("messageInfo_new", "()J", "GetMessageInfo_newHandler")]
		public virtual unsafe long MessageInfo_new ()
		{
			// The descriptor `()J` means no arguments and a Java long result.
			const string __id = "messageInfo_new.()J";
			try {
				// With no parameters, null is passed in place of an argument buffer, and the Java
				// long comes back directly as a C# `long`.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList`. Its shape (env, this, long)
		/// returning a reference matches `n_MessageInfo_passwordRecipientInfoList_J` below.
		/// </summary>
		static Delegate GetMessageInfo_passwordRecipientInfoList_JHandler ()
		{
			if (cb_messageInfo_passwordRecipientInfoList_J == null)
				cb_messageInfo_passwordRecipientInfoList_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_passwordRecipientInfoList_J);
			return cb_messageInfo_passwordRecipientInfoList_J;
		}

		/// <summary>
		/// Receives the long from Java unchanged and returns a JNI handle for the managed result to
		/// the Java caller.
		/// </summary>
		static IntPtr n_MessageInfo_passwordRecipientInfoList_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` turns the returned wrapper into a local reference that the Java
			// side can own.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_passwordRecipientInfoList (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_passwordRecipientInfoList' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_passwordRecipientInfoList", "(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;", "GetMessageInfo_passwordRecipientInfoList_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList MessageInfo_passwordRecipientInfoList (long p0)
		{
			// Descriptor `(J)` with an object return of type `PasswordRecipientInfoList`.
			const string __id = "messageInfo_passwordRecipientInfoList.(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfoList;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Same ownership rule as the key recipient list call: the local reference from
				// Java is consumed by the wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_equal`. Its shape is two reference arguments (the Java byte
		/// arrays) and a boolean result.
		/// </summary>
		static Delegate GetOid_equal_arrayBarrayBHandler ()
		{
			if (cb_oid_equal_arrayBarrayB == null)
				cb_oid_equal_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Oid_equal_arrayBarrayB);
			return cb_oid_equal_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for `oid_equal`. Both Java arrays are copied into managed arrays,
		/// compared by the virtual `Oid_equal`, and then copied back.
		/// </summary>
		static bool n_Oid_equal_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `GetArray` builds a new managed `byte[]` holding the Java array's contents; the Java
			// array reference stays with the caller (`DoNotTransfer`).
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.Oid_equal (p0, p1);
			// Copying back pushes any changes the managed override made to the arrays into the
			// caller's Java arrays. A null array has nothing to copy into, so it is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// The result is read before the copy-back, so copying never changes the returned
			// boolean.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_equal' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("oid_equal", "([B[B)Z", "GetOid_equal_arrayBarrayBHandler")]
		public virtual unsafe bool Oid_equal (byte[] p0, byte[] p1)
		{
			// `([B[B)Z` reads as two byte arrays in and a boolean out.
			const string __id = "oid_equal.([B[B)Z";
			// Each managed array is copied into a new Java array whose local reference must be
			// released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Java array handles, not the managed arrays, go into the argument buffer, so
				// the Java method sees copies.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Whatever the Java method does, its boolean answer is returned only after the
				// finally block has run its cleanup.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Cleanup runs even if the Java call throws. A null input has no Java array to
				// copy from or release, so it is skipped.
				if (p0 != null) {
					// Copies the Java array back over the managed one, so any writes the Java side
					// made are visible to the caller's `byte[]` after the call.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the local reference created above; without this, repeated calls would
					// accumulate local references in the JNI frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps both managed arrays reachable until the Java call and copy-back have
				// finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_fromAlgId`, which takes one Java object and returns a Java
		/// reference (the byte array).
		/// </summary>
		static Delegate GetOid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Converts the Java `AlgId` argument to its managed wrapper, calls the virtual
		/// `Oid_fromAlgId`, and returns the bytes as a new Java array.
		/// </summary>
		static IntPtr n_Oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `DoNotTransfer` leaves the argument reference owned by the Java caller.
			global::Com.Galvivo.Crypto.Foundation.AlgId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p0, JniHandleOwnership.DoNotTransfer);
			// `NewArray` copies the managed result into a fresh Java `byte[]` and returns its
			// local reference to Java.
			return JNIEnv.NewArray (__this.Oid_fromAlgId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_fromAlgId' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId']]"
		[Register ("oid_fromAlgId", "(Lcom/galvivo/crypto/foundation/AlgId;)[B", "GetOid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe byte[] Oid_fromAlgId (global::Com.Galvivo.Crypto.Foundation.AlgId p0)
		{
			// `(L…AlgId;)[B` is one `AlgId` object in and a byte array out.
			const string __id = "oid_fromAlgId.(Lcom/galvivo/crypto/foundation/AlgId;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `AlgId` becomes a null Java reference (`IntPtr.Zero`); otherwise its JNI
				// handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed `byte[]`, and
				// `TransferLocalRef` releases the Java reference as part of that conversion.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the `AlgId` wrapper reachable until the Java call is done, so its handle
				// is not released while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_fromId`, which has the same one-object-in, reference-out
		/// shape as `oid_fromAlgId`.
		/// </summary>
		static Delegate GetOid_fromId_Lcom_galvivo_crypto_foundation_OidId_Handler ()
		{
			if (cb_oid_fromId_Lcom_galvivo_crypto_foundation_OidId_ == null)
				cb_oid_fromId_Lcom_galvivo_crypto_foundation_OidId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Oid_fromId_Lcom_galvivo_crypto_foundation_OidId_);
			return cb_oid_fromId_Lcom_galvivo_crypto_foundation_OidId_;
		}

		/// <summary>
		/// Java-to-managed path for `oid_fromId`: it wraps the `OidId` argument, calls the virtual
		/// method, and returns the bytes as a new Java array.
		/// </summary>
		static IntPtr n_Oid_fromId_Lcom_galvivo_crypto_foundation_OidId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.OidId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed `byte[]` result is copied into Java memory, so later changes to the C#
			// array do not reach the Java caller.
			return JNIEnv.NewArray (__this.Oid_fromId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_fromId' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.OidId']]"
		[Register ("oid_fromId", "(Lcom/galvivo/crypto/foundation/OidId;)[B", "GetOid_fromId_Lcom_galvivo_crypto_foundation_OidId_Handler")]
		public virtual unsafe byte[] Oid_fromId (global::Com.Galvivo.Crypto.Foundation.OidId p0)
		{
			// `(L…OidId;)[B` is one `OidId` in and the byte array out.
			const string __id = "oid_fromId.(Lcom/galvivo/crypto/foundation/OidId;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null passes through as a null Java reference, the same as in `Oid_fromAlgId`.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is copied into a managed array and the Java local reference is handed
				// over for release.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_idToAlgId`, which maps an `OidId` object to an `AlgId`
		/// object.
		/// </summary>
		static Delegate GetOid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_Handler ()
		{
			if (cb_oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_ == null)
				cb_oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_);
			return cb_oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_;
		}

		/// <summary>
		/// Java-to-managed path: both the argument and the result are Java objects, so only
		/// wrappers and handles cross the boundary and no array copying happens.
		/// </summary>
		static IntPtr n_Oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.OidId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed `AlgId` result goes back as a local JNI handle.
			return JNIEnv.ToLocalJniHandle (__this.Oid_idToAlgId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_idToAlgId' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.OidId']]"
		[Register ("oid_idToAlgId", "(Lcom/galvivo/crypto/foundation/OidId;)Lcom/galvivo/crypto/foundation/AlgId;", "GetOid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Oid_idToAlgId (global::Com.Galvivo.Crypto.Foundation.OidId p0)
		{
			// `(L…OidId;)L…AlgId;` is one `OidId` in and one `AlgId` out.
			const string __id = "oid_idToAlgId.(Lcom/galvivo/crypto/foundation/OidId;)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned `AlgId` reference is handed to the wrapper lookup, which owns it
				// from here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_toAlgId`. Its single reference argument is a Java byte
		/// array.
		/// </summary>
		static Delegate GetOid_toAlgId_arrayBHandler ()
		{
			if (cb_oid_toAlgId_arrayB == null)
				cb_oid_toAlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Oid_toAlgId_arrayB);
			return cb_oid_toAlgId_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for `oid_toAlgId`: it copies the Java bytes into a managed array,
		/// calls the virtual method, and writes the bytes back.
		/// </summary>
		static IntPtr n_Oid_toAlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed copy is what the override receives, so its writes reach Java only
			// through the copy-back below.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Oid_toAlgId (p0));
			// Copy-back happens after the result handle has been made, and only for a non-null
			// array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_toAlgId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("oid_toAlgId", "([B)Lcom/galvivo/crypto/foundation/AlgId;", "GetOid_toAlgId_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Oid_toAlgId (byte[] p0)
		{
			// `([B)L…AlgId;` is a byte array in and an `AlgId` out.
			const string __id = "oid_toAlgId.([B)Lcom/galvivo/crypto/foundation/AlgId;";
			// The bytes are copied into a new Java array before the call, and its local reference
			// is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converting the result comes before the finally block, which then copies the
				// array back and frees its reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same cleanup rule as `Oid_equal`: skipped for null, and runs even when the Java
				// call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `oid_toId`, a byte array in and an `OidId` reference out.
		/// </summary>
		static Delegate GetOid_toId_arrayBHandler ()
		{
			if (cb_oid_toId_arrayB == null)
				cb_oid_toId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Oid_toId_arrayB);
			return cb_oid_toId_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for `oid_toId`, built the same way as `n_Oid_toAlgId_arrayB`.
		/// </summary>
		static IntPtr n_Oid_toId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The `OidId` the override returns becomes a local reference for the Java caller; the
			// array copy-back follows.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Oid_toId (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='oid_toId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("oid_toId", "([B)Lcom/galvivo/crypto/foundation/OidId;", "GetOid_toId_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.OidId Oid_toId (byte[] p0)
		{
			// `([B)L…OidId;` is a byte array in and an `OidId` out.
			const string __id = "oid_toId.([B)Lcom/galvivo/crypto/foundation/OidId;";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned `OidId` local reference is consumed by the wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Writes the Java array back into `p0` and releases the Java copy; a null `p0`
				// skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `paddingParams_close`, whose shape (env, this, long) with no
		/// result matches `n_PaddingParams_close_J`.
		/// </summary>
		static Delegate GetPaddingParams_close_JHandler ()
		{
			if (cb_paddingParams_close_J == null)
				cb_paddingParams_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_PaddingParams_close_J);
			return cb_paddingParams_close_J;
		}

		/// <summary>
		/// Carries a Java-side close call to the managed `PaddingParams_close`, passing the long
		/// through unchanged.
		/// </summary>
		static void n_PaddingParams_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// There is no return value to convert, so the peer lookup and the forwarding call are
			// all this path does.
			__this.PaddingParams_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='paddingParams_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("paddingParams_close", "(J)V", "GetPaddingParams_close_JHandler")]
		public virtual unsafe void PaddingParams_close (long p0)
		{
			// `(J)V` is one long in and no result.
			const string __id = "paddingParams_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The long that `PaddingParams_new` returns is the same Java type this call takes
				// as its only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `paddingParams_frame`, which takes a long and returns an int.
		/// </summary>
		static Delegate GetPaddingParams_frame_JHandler ()
		{
			if (cb_paddingParams_frame_J == null)
				cb_paddingParams_frame_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_PaddingParams_frame_J);
			return cb_paddingParams_frame_J;
		}

		/// <summary>
		/// Returns the managed override's int directly, since a JNI int needs no conversion.
		/// </summary>
		static int n_PaddingParams_frame_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddingParams_frame (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='paddingParams_frame' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("paddingParams_frame", "(J)I", "GetPaddingParams_frame_JHandler")]
		public virtual unsafe int PaddingParams_frame (long p0)
		{
			// `(J)I` is one long in and an int out.
			const string __id = "paddingParams_frame.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java int arrives as a C# `int` with no conversion or ownership to manage.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `paddingParams_frameMax`, which has the same (long) → int shape
		/// as `paddingParams_frame`.
		/// </summary>
		static Delegate GetPaddingParams_frameMax_JHandler ()
		{
			if (cb_paddingParams_frameMax_J == null)
				cb_paddingParams_frameMax_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_PaddingParams_frameMax_J);
			return cb_paddingParams_frameMax_J;
		}

		/// <summary>
		/// Forwards to the virtual `PaddingParams_frameMax`, so a C# subclass can supply the value.
		/// </summary>
		static int n_PaddingParams_frameMax_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddingParams_frameMax (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='paddingParams_frameMax' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("paddingParams_frameMax", "(J)I", "GetPaddingParams_frameMax_JHandler")]
		public virtual unsafe int PaddingParams_frameMax (long p0)
		{
			// `(J)I`, the same descriptor as `paddingParams_frame`; only the method name tells the
			// two ids apart.
			const string __id = "paddingParams_frameMax.(J)I";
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
		/// Caches the delegate for the parameterless `paddingParams_new` overload. Its handler name
		/// has no suffix, which keeps it apart from the `(II)` overload's handler.
		/// </summary>
		static Delegate GetPaddingParams_newHandler ()
		{
			if (cb_paddingParams_new == null)
				cb_paddingParams_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_PaddingParams_new);
			return cb_paddingParams_new;
		}

		/// <summary>
		/// Java-to-managed path for the no-argument overload; it returns the managed long to Java.
		/// </summary>
		static long n_PaddingParams_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddingParams_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='paddingParams_new' and count(parameter)=0]"
		[Register ("paddingParams_new", "()J", "GetPaddingParams_newHandler")]
		public virtual unsafe long PaddingParams_new ()
		{
			// The descriptor `()J` selects the no-argument Java overload; `(II)J` below selects
			// the two-int one.
			const string __id = "paddingParams_new.()J";
			try {
				// Null is passed as the argument buffer because this overload takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the two-int `paddingParams_new` overload, shaped as (env, this,
		/// int, int) returning a long.
		/// </summary>
		static Delegate GetPaddingParams_new_IIHandler ()
		{
			if (cb_paddingParams_new_II == null)
				cb_paddingParams_new_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_J) n_PaddingParams_new_II);
			return cb_paddingParams_new_II;
		}

		/// <summary>
		/// Both ints are passed through as received, in the same order, to the managed two-argument
		/// overload.
		/// </summary>
		static long n_PaddingParams_new_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddingParams_new (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='paddingParams_new' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("paddingParams_new", "(II)J", "GetPaddingParams_new_IIHandler")]
		public virtual unsafe long PaddingParams_new (int p0, int p1)
		{
			// `(II)J` is two ints in and a long out, and it resolves to a different Java method
			// than `()J`.
			const string __id = "paddingParams_new.(II)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The buffer order must follow the descriptor: `p0` fills the first int slot and
				// `p1` the second.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_clear`, which takes a long and
		/// returns nothing.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_clear_JHandler ()
		{
			if (cb_passwordRecipientInfoList_clear_J == null)
				cb_passwordRecipientInfoList_clear_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_PasswordRecipientInfoList_clear_J);
			return cb_passwordRecipientInfoList_clear_J;
		}

		/// <summary>
		/// Carries a Java-side clear call to the managed virtual method, with the long passed
		/// through unchanged.
		/// </summary>
		static void n_PasswordRecipientInfoList_clear_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PasswordRecipientInfoList_clear (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_clear' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_clear", "(J)V", "GetPasswordRecipientInfoList_clear_JHandler")]
		public virtual unsafe void PasswordRecipientInfoList_clear (long p0)
		{
			// `(J)V`, the same descriptor as `passwordRecipientInfoList_close`, so only the method
			// name tells the two ids apart.
			const string __id = "passwordRecipientInfoList_clear.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_close`.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_close_JHandler ()
		{
			if (cb_passwordRecipientInfoList_close_J == null)
				cb_passwordRecipientInfoList_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_PasswordRecipientInfoList_close_J);
			return cb_passwordRecipientInfoList_close_J;
		}

		/// <summary>
		/// Forwards the close call to the managed virtual `PasswordRecipientInfoList_close`.
		/// </summary>
		static void n_PasswordRecipientInfoList_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PasswordRecipientInfoList_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_close", "(J)V", "GetPasswordRecipientInfoList_close_JHandler")]
		public virtual unsafe void PasswordRecipientInfoList_close (long p0)
		{
			// The Java method is looked up as `passwordRecipientInfoList_close` with one long
			// argument and no result.
			const string __id = "passwordRecipientInfoList_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_hasItem`, shaped as (long) → boolean.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_hasItem_JHandler ()
		{
			if (cb_passwordRecipientInfoList_hasItem_J == null)
				cb_passwordRecipientInfoList_hasItem_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_PasswordRecipientInfoList_hasItem_J);
			return cb_passwordRecipientInfoList_hasItem_J;
		}

		/// <summary>
		/// Returns the managed boolean to Java as is.
		/// </summary>
		static bool n_PasswordRecipientInfoList_hasItem_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PasswordRecipientInfoList_hasItem (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_hasItem' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_hasItem", "(J)Z", "GetPasswordRecipientInfoList_hasItem_JHandler")]
		public virtual unsafe bool PasswordRecipientInfoList_hasItem (long p0)
		{
			// `(J)Z` is one long in and a boolean out; `hasNext` and `hasPrev` below use the same
			// descriptor.
			const string __id = "passwordRecipientInfoList_hasItem.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_hasNext`.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_hasNext_JHandler ()
		{
			if (cb_passwordRecipientInfoList_hasNext_J == null)
				cb_passwordRecipientInfoList_hasNext_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_PasswordRecipientInfoList_hasNext_J);
			return cb_passwordRecipientInfoList_hasNext_J;
		}

		static bool n_PasswordRecipientInfoList_hasNext_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PasswordRecipientInfoList_hasNext (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_hasNext' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_hasNext", "(J)Z", "GetPasswordRecipientInfoList_hasNext_JHandler")]
		public virtual unsafe bool PasswordRecipientInfoList_hasNext (long p0)
		{
			// Same `(J)Z` call pattern as `hasItem`; only the Java method name differs.
			const string __id = "passwordRecipientInfoList_hasNext.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_hasPrev`.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_hasPrev_JHandler ()
		{
			if (cb_passwordRecipientInfoList_hasPrev_J == null)
				cb_passwordRecipientInfoList_hasPrev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_PasswordRecipientInfoList_hasPrev_J);
			return cb_passwordRecipientInfoList_hasPrev_J;
		}

		static bool n_PasswordRecipientInfoList_hasPrev_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PasswordRecipientInfoList_hasPrev (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_hasPrev' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_hasPrev", "(J)Z", "GetPasswordRecipientInfoList_hasPrev_JHandler")]
		public virtual unsafe bool PasswordRecipientInfoList_hasPrev (long p0)
		{
			// The `(J)Z` id for `passwordRecipientInfoList_hasPrev`.
			const string __id = "passwordRecipientInfoList_hasPrev.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_item`, which returns an object
		/// reference.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_item_JHandler ()
		{
			if (cb_passwordRecipientInfoList_item_J == null)
				cb_passwordRecipientInfoList_item_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PasswordRecipientInfoList_item_J);
			return cb_passwordRecipientInfoList_item_J;
		}

		/// <summary>
		/// Wraps the managed `PasswordRecipientInfo` result as a local JNI handle for the Java
		/// caller.
		/// </summary>
		static IntPtr n_PasswordRecipientInfoList_item_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PasswordRecipientInfoList_item (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='passwordRecipientInfoList_item' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("passwordRecipientInfoList_item", "(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfo;", "GetPasswordRecipientInfoList_item_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfo PasswordRecipientInfoList_item (long p0)
		{
			// `(J)L…PasswordRecipientInfo;` is one long in and one recipient info object out.
			const string __id = "passwordRecipientInfoList_item.(J)Lcom/galvivo/crypto/foundation/PasswordRecipientInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is consumed by the wrapper lookup (`TransferLocalRef`),
				// the same as the other object-returning calls here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PasswordRecipientInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for `passwordRecipientInfoList_new`, using the (env, this) → long
		/// shape of the other `_new` handlers.
		/// </summary>
		static Delegate GetPasswordRecipientInfoList_newHandler ()
		{
			if (cb_passwordRecipientInfoList_new == null)
				cb_passwordRecipientInfoList_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_PasswordRecipientInfoList_new);
			return cb_passwordRecipientInfoList_new;
		}
#pragma warning restore 0169
	}
}
