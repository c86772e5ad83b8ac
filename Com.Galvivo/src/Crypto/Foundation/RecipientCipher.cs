/*
 * Exposes a Java crypto class to C# by forwarding each public member through JNI to the Java
 * member of the same name, and converting byte arrays and object handles on the way in and out.
 * Calls run in two directions. Managed callers go through the public virtual methods, which build
 * JniArgumentValue blocks and invoke by JNI signature. Java calls on an object whose managed type
 * overrides a method arrive in the static n_ callbacks, which find the managed peer and call the
 * matching virtual. The static _members table resolves every field, method and constructor id.
 * Each Get…Handler lazily builds and caches the delegate for its callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/RecipientCipher", DoNotGenerateAcw=true)]
	public class RecipientCipher : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// Holds the delegate for the isDataSigned callback. It stays null until the runtime first
		/// asks the handler below for it, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_isDataSigned;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name string in the Register attribute on
		/// IsDataSigned's getter, not by a direct call. Renaming it without updating that string
		/// breaks Java-to-managed dispatch for overrides.
		/// </summary>
		static Delegate GetIsDataSignedHandler ()
		{
			// Builds the delegate only on first request. The _JniMarshal_PP_Z shape lines up with
			// n_IsDataSigned: the environment and receiver pointers, then a bool return.
			if (cb_isDataSigned == null)
				cb_isDataSigned = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDataSigned);
			// Later calls return the same cached instance, so repeated registrations share one
			// delegate object.
			return cb_isDataSigned;
		}

		/// <summary>
		/// Runs when Java calls isDataSigned on an object whose managed type overrides
		/// IsDataSigned. jnienv and native__this are the raw JNI environment and the Java receiver.
		/// </summary>
		static bool n_IsDataSigned (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the JNI caller. The
			// lookup finds or wraps the managed peer without taking ownership of that reference or
			// deleting it.
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so Java receives the override's value rather than the base
			// getter's.
			return __this.IsDataSigned;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// The getter reads the Java field on every access. No copy is kept on the managed
			// side, so a value changed by Java code is seen at once.
			get {
				// The id is the field name followed by its JNI type code J, which means a Java
				// long. Both accessors must use this exact string to reach the same field.
				const string __id = "cCtx.J";
				// Reads the long straight from the Java instance field through the member table.
				return _members.InstanceFields.GetInt64Value (__id, this);

			}
			
			// The setter writes through to the Java object immediately. Nothing is buffered here,
			// so the Java side sees the new value before the next call.
			set {
				const string __id = "cCtx.J";
				// Stores the 64-bit value directly into the Java cCtx field of this instance.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		/// <summary>
		/// Holds the cached delegate for the addKeyRecipient callback, which is built lazily by the
		/// handler below.
		/// </summary>
		static Delegate cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AddKeyRecipient names this method, so the name must stay in
		/// step with that string.
		/// </summary>
		static Delegate GetAddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Runs when Java calls addKeyRecipient on a managed override. recipientId arrives as a
		/// Java byte[] reference and publicKey as a Java object reference.
		/// </summary>
		static void n_AddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId, IntPtr native_publicKey)
		{
			// Finds the managed peer of the receiver without taking over the caller's reference.
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a new managed byte[]. The Java reference stays owned by
			// the caller. p0 can be null, which is why the copy-back below is guarded.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the Java key as an IPublicKey through peer lookup, again leaving reference
			// ownership with the caller.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Calls the managed override with the copied array and the wrapped key.
			__this.AddKeyRecipient (p0, p1);
			// Writes the managed bytes back into the caller's Java array, so Java sees any edits
			// the override made. For example, if the override sets p0[0] = 7 on a 4-byte id,
			// Java's recipientId[0] reads 7 after the call returns.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_recipientId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/constructor[@name='RecipientCipher' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RecipientCipher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java-side creation when a Java instance is already bound to this object, so
			// one managed object never ends up with a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally has an empty finally, so an exception from either create step simply
			// propagates to the caller.
			try {
				// Receives the reference to the new Java object from the first creation step.
				JniObjectReference o;
				// Passes GetType() instead of a fixed type, so a managed subclass is created
				// through its own Java peer type and its overrides stay reachable from Java.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef hands the new local reference to this object's handle, which
				// then owns it. The reference must not be deleted separately here.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the instance started above. It must run after
				// SetHandle because it operates on this object's handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='addKeyRecipient' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("addKeyRecipient", "([BLcom/galvivo/crypto/foundation/PublicKey;)V", "GetAddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual void AddKeyRecipient (byte[] recipientId, global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// In the JNI signature, [B is a byte array, L…; an object type and V a void return.
			// Together with the name it selects the Java overload, and a mismatch fails when the
			// method is looked up at call time.
			const string __id = "addKeyRecipient.([BLcom/galvivo/crypto/foundation/PublicKey;)V";
			// Copies recipientId into a fresh Java byte[]. Java works on this copy, not on the
			// managed array itself.
			var native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				// Allocates the two-slot argument block on the stack. It only lives for this call,
				// which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recipientId);
				// A null key is sent as a Java null. Otherwise the cast assumes the key object is
				// a Java peer, and an IPublicKey implemented purely in managed code would throw
				// InvalidCastException here.
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				// Does a virtual Java call when this object's type is exactly RecipientCipher, and
				// a non-virtual one for subclasses. As a result, an override that calls base
				// reaches the Java implementation instead of re-entering itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if Java throws. A null recipientId produced no Java array, so there is
				// nothing to copy back or free.
				if (recipientId != null) {
					// Copies first and deletes after: Java may have written into its copy, and
					// this mirrors those writes into the caller's array. Once the reference is
					// deleted, the handle can no longer be read.
					JNIEnv.CopyArray (native_recipientId, recipientId);
					// Frees the local reference now rather than when control returns to Java. This
					// keeps the JNI local reference table from filling up in long managed loops.
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				// __args holds only raw handles, so without these KeepAlive calls the GC could
				// collect the array or key mid-call and release the Java peer that the handle
				// points to.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the addSigner callback.
		/// </summary>
		static Delegate cb_addSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// Its name is referenced by the Register attribute on AddSigner.
		/// </summary>
		static Delegate GetAddSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_addSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_addSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_addSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Runs when Java calls addSigner on a managed override. It receives the signer id array
		/// and the private key reference.
		/// </summary>
		static void n_AddSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signerId, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java id bytes into a managed array. The result may be null, which the
			// copy-back below allows for.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_signerId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the Java key as an IPrivateKey without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Calls the managed override with the copied id and the wrapped key.
			__this.AddSigner (p0, p1);
			// Pushes any changes the override made to the id back into the Java caller's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_signerId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='addSigner' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("addSigner", "([BLcom/galvivo/crypto/foundation/PrivateKey;)V", "GetAddSigner_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual void AddSigner (byte[] signerId, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// The signature takes a byte array and a key object and returns void. It must match
			// the Java declaration exactly.
			const string __id = "addSigner.([BLcom/galvivo/crypto/foundation/PrivateKey;)V";
			// Java receives a copy of signerId, not the managed array.
			var native_signerId = JNIEnv.NewArray (signerId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_signerId);
				// A null key becomes a Java null. A non-null key must be a Java peer for the cast
				// to succeed.
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// Uses the same virtual or non-virtual dispatch rule as AddKeyRecipient.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a null signerId there is no Java array to copy or free.
				if (signerId != null) {
					// Reflects any Java-side writes into signerId before the reference is deleted
					// on the next line.
					JNIEnv.CopyArray (native_signerId, signerId);
					JNIEnv.DeleteLocalRef (native_signerId);
				}
				// Keeps both arguments reachable until the Java call has returned.
				GC.KeepAlive (signerId);
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the clearRecipients callback.
		/// </summary>
		static Delegate cb_clearRecipients;
#pragma warning disable 0169
		static Delegate GetClearRecipientsHandler ()
		{
			if (cb_clearRecipients == null)
				cb_clearRecipients = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearRecipients);
			return cb_clearRecipients;
		}

		/// <summary>
		/// Runs when Java calls clearRecipients on a managed override.
		/// </summary>
		static void n_ClearRecipients (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method, so the override runs.
			__this.ClearRecipients ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='clearRecipients' and count(parameter)=0]"
		[Register ("clearRecipients", "()V", "GetClearRecipientsHandler")]
		public unsafe virtual void ClearRecipients ()
		{
			// The method takes no arguments, so a null argument block is passed.
			const string __id = "clearRecipients.()V";
			// Any Java exception comes back to the caller as a managed exception.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Holds the cached delegate for the clearSigners callback.
		/// </summary>
		static Delegate cb_clearSigners;
#pragma warning disable 0169
		static Delegate GetClearSignersHandler ()
		{
			if (cb_clearSigners == null)
				cb_clearSigners = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearSigners);
			return cb_clearSigners;
		}

		/// <summary>
		/// Runs when Java calls clearSigners on a managed override.
		/// </summary>
		static void n_ClearSigners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSigners ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='clearSigners' and count(parameter)=0]"
		[Register ("clearSigners", "()V", "GetClearSignersHandler")]
		public unsafe virtual void ClearSigners ()
		{
			// The signature ()V means no arguments and a void return.
			const string __id = "clearSigners.()V";
			// Forwards with no arguments, following the same dispatch rule as the other instance
			// calls.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Holds the cached delegate for the close callback.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Close also fulfils IAutoCloseable, so Java code that closes this object as an
		/// AutoCloseable reaches a managed override through this callback.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Close, which may be an override.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe virtual void Close ()
		{
			// The signature ()V means no arguments and a void return.
			const string __id = "close.()V";
			// Only forwards to Java close. This wrapper does not call Dispose, so the managed
			// object and its Java reference stay alive until they are disposed or collected.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Holds the cached delegate for the customParams callback.
		/// </summary>
		static Delegate cb_customParams;
#pragma warning disable 0169
		static Delegate GetCustomParamsHandler ()
		{
			if (cb_customParams == null)
				cb_customParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CustomParams);
			return cb_customParams;
		}

		/// <summary>
		/// Runs when Java calls customParams on a managed override. It returns a raw JNI handle.
		/// </summary>
		static IntPtr n_CustomParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Java object behind the override's result.
			return JNIEnv.ToLocalJniHandle (__this.CustomParams ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='customParams' and count(parameter)=0]"
		[Register ("customParams", "()Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", "GetCustomParamsHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.MessageInfoCustomParams CustomParams ()
		{
			// The signature takes no arguments and returns a MessageInfoCustomParams object.
			const string __id = "customParams.()Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;";
			// With TransferLocalRef the wrapper takes over the returned local reference. GetObject
			// reuses an existing managed peer for that Java object if one is registered, and
			// otherwise creates a new wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.MessageInfoCustomParams> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the cached delegate for the decryptionOutLen callback.
		/// </summary>
		static Delegate cb_decryptionOutLen_I;
#pragma warning disable 0169
		static Delegate GetDecryptionOutLen_IHandler ()
		{
			if (cb_decryptionOutLen_I == null)
				cb_decryptionOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_DecryptionOutLen_I);
			return cb_decryptionOutLen_I;
		}

		/// <summary>
		/// Runs when Java calls decryptionOutLen on a managed override. dataLen arrives as a plain
		/// int.
		/// </summary>
		static int n_DecryptionOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes straight back to Java with no conversion.
			return __this.DecryptionOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='decryptionOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("decryptionOutLen", "(I)I", "GetDecryptionOutLen_IHandler")]
		public unsafe virtual int DecryptionOutLen (int dataLen)
		{
			const string __id = "decryptionOutLen.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// dataLen is passed by value as a Java int. There is no range check here, so a
			// negative value reaches Java unchanged.
			__args [0] = new JniArgumentValue (dataLen);
			// Returns Java's int exactly as received. For example, passing 100 gives back whatever
			// Java computes for 100, with no adjustment.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Holds the cached delegate for the encryptionOutLen callback.
		/// </summary>
		static Delegate cb_encryptionOutLen_I;
#pragma warning disable 0169
		static Delegate GetEncryptionOutLen_IHandler ()
		{
			if (cb_encryptionOutLen_I == null)
				cb_encryptionOutLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_EncryptionOutLen_I);
			return cb_encryptionOutLen_I;
		}

		/// <summary>
		/// Runs when Java calls encryptionOutLen on a managed override.
		/// </summary>
		static int n_EncryptionOutLen_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EncryptionOutLen (dataLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='encryptionOutLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("encryptionOutLen", "(I)I", "GetEncryptionOutLen_IHandler")]
		public unsafe virtual int EncryptionOutLen (int dataLen)
		{
			const string __id = "encryptionOutLen.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No validation happens here. Zero and negative lengths are forwarded as given.
			__args [0] = new JniArgumentValue (dataLen);
			// The result comes back unchanged from the Java method.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Holds the cached delegate for the finishDecryption callback.
		/// </summary>
		static Delegate cb_finishDecryption;
#pragma warning disable 0169
		static Delegate GetFinishDecryptionHandler ()
		{
			if (cb_finishDecryption == null)
				cb_finishDecryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinishDecryption);
			return cb_finishDecryption;
		}

		/// <summary>
		/// Runs when Java calls finishDecryption on a managed override. It must return a Java array
		/// handle.
		/// </summary>
		static IntPtr n_FinishDecryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's managed byte[] into a new Java array and returns that local
			// reference to Java.
			return JNIEnv.NewArray (__this.FinishDecryption ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='finishDecryption' and count(parameter)=0]"
		[Register ("finishDecryption", "()[B", "GetFinishDecryptionHandler")]
		public unsafe virtual byte[] FinishDecryption ()
		{
			// The signature ()[B means no arguments and a byte array result.
			const string __id = "finishDecryption.()[B";
			// Copies Java's returned array into a new managed byte[]. TransferLocalRef makes this
			// call responsible for releasing the returned local reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the cached delegate for the finishEncryption callback.
		/// </summary>
		static Delegate cb_finishEncryption;
#pragma warning disable 0169
		static Delegate GetFinishEncryptionHandler ()
		{
			if (cb_finishEncryption == null)
				cb_finishEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinishEncryption);
			return cb_finishEncryption;
		}

		/// <summary>
		/// Runs when Java calls finishEncryption on a managed override.
		/// </summary>
		static IntPtr n_FinishEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bytes become a new Java array that Java receives as the return value.
			return JNIEnv.NewArray (__this.FinishEncryption ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='finishEncryption' and count(parameter)=0]"
		[Register ("finishEncryption", "()[B", "GetFinishEncryptionHandler")]
		public unsafe virtual byte[] FinishEncryption ()
		{
			// The signature takes no arguments and returns a byte array.
			const string __id = "finishEncryption.()[B";
			// The result is a fresh managed copy. The Java array's local reference is released
			// through TransferLocalRef.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/RecipientCipher;", "")]
		public unsafe static global::Com.Galvivo.Crypto.Foundation.RecipientCipher GetInstance (long cCtx)
		{
			// The static lookup takes a Java long, J, and returns a RecipientCipher. There is no
			// handler in its Register attribute because static methods have no override callback.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/RecipientCipher;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// cCtx is passed through as a 64-bit Java long.
			__args [0] = new JniArgumentValue (cCtx);
			// Static dispatch has no receiver, so only the argument block is supplied.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Reuses the managed peer already registered for the returned Java object. Otherwise
			// it wraps the object through the protected (IntPtr, JniHandleOwnership) constructor
			// and takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the cached delegate for the hasKeyRecipient callback.
		/// </summary>
		static Delegate cb_hasKeyRecipient_arrayB;
#pragma warning disable 0169
		static Delegate GetHasKeyRecipient_arrayBHandler ()
		{
			if (cb_hasKeyRecipient_arrayB == null)
				cb_hasKeyRecipient_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasKeyRecipient_arrayB);
			return cb_hasKeyRecipient_arrayB;
		}

		/// <summary>
		/// Runs when Java calls hasKeyRecipient on a managed override. It receives the id as a Java
		/// array.
		/// </summary>
		static bool n_HasKeyRecipient_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Takes a managed copy of the Java id. It may be null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is saved first so the array can be synced before returning.
			bool __ret = __this.HasKeyRecipient (p0);
			// Writes the override's id bytes back to Java before the result is returned.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_recipientId);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='hasKeyRecipient' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("hasKeyRecipient", "([B)Z", "GetHasKeyRecipient_arrayBHandler")]
		public unsafe virtual bool HasKeyRecipient (byte[] recipientId)
		{
			// The signature ([B)Z means a byte array in and a Java boolean out.
			const string __id = "hasKeyRecipient.([B)Z";
			// Java works on a copy of recipientId.
			var native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_recipientId);
				// Java's boolean is returned from inside the try block.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// The finally block below still copies back and frees the array before the caller
				// gets this value.
				return __rm;
			} finally {
				// A null id created no Java array, so copy-back and deletion are skipped.
				if (recipientId != null) {
					// Mirrors any Java-side edits into the caller's array before the reference is
					// freed.
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				// Keeps the id array reachable until the Java call finishes.
				GC.KeepAlive (recipientId);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the messageInfoFooterLen callback.
		/// </summary>
		static Delegate cb_messageInfoFooterLen;
#pragma warning disable 0169
		static Delegate GetMessageInfoFooterLenHandler ()
		{
			if (cb_messageInfoFooterLen == null)
				cb_messageInfoFooterLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_MessageInfoFooterLen);
			return cb_messageInfoFooterLen;
		}

		/// <summary>
		/// Runs when Java calls messageInfoFooterLen on a managed override.
		/// </summary>
		static int n_MessageInfoFooterLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfoFooterLen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='messageInfoFooterLen' and count(parameter)=0]"
		[Register ("messageInfoFooterLen", "()I", "GetMessageInfoFooterLenHandler")]
		public unsafe virtual int MessageInfoFooterLen ()
		{
			const string __id = "messageInfoFooterLen.()I";
			// The int from Java is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Holds the cached delegate for the messageInfoLen callback.
		/// </summary>
		static Delegate cb_messageInfoLen;
#pragma warning disable 0169
		static Delegate GetMessageInfoLenHandler ()
		{
			if (cb_messageInfoLen == null)
				cb_messageInfoLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_MessageInfoLen);
			return cb_messageInfoLen;
		}

		/// <summary>
		/// Runs when Java calls messageInfoLen on a managed override.
		/// </summary>
		static int n_MessageInfoLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfoLen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='messageInfoLen' and count(parameter)=0]"
		[Register ("messageInfoLen", "()I", "GetMessageInfoLenHandler")]
		public unsafe virtual int MessageInfoLen ()
		{
			const string __id = "messageInfoLen.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Holds the cached delegate for the packMessageInfo callback.
		/// </summary>
		static Delegate cb_packMessageInfo;
#pragma warning disable 0169
		static Delegate GetPackMessageInfoHandler ()
		{
			if (cb_packMessageInfo == null)
				cb_packMessageInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PackMessageInfo);
			return cb_packMessageInfo;
		}

		/// <summary>
		/// Runs when Java calls packMessageInfo on a managed override.
		/// </summary>
		static IntPtr n_PackMessageInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's bytes to Java as a newly created Java array.
			return JNIEnv.NewArray (__this.PackMessageInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='packMessageInfo' and count(parameter)=0]"
		[Register ("packMessageInfo", "()[B", "GetPackMessageInfoHandler")]
		public unsafe virtual byte[] PackMessageInfo ()
		{
			// The signature ()[B means no arguments and a byte array result.
			const string __id = "packMessageInfo.()[B";
			// Copies the returned Java array into a new managed array and releases the local
			// reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the cached delegate for the packMessageInfoFooter callback.
		/// </summary>
		static Delegate cb_packMessageInfoFooter;
#pragma warning disable 0169
		static Delegate GetPackMessageInfoFooterHandler ()
		{
			if (cb_packMessageInfoFooter == null)
				cb_packMessageInfoFooter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PackMessageInfoFooter);
			return cb_packMessageInfoFooter;
		}

		/// <summary>
		/// Runs when Java calls packMessageInfoFooter on a managed override.
		/// </summary>
		static IntPtr n_PackMessageInfoFooter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back to Java as a new Java array.
			return JNIEnv.NewArray (__this.PackMessageInfoFooter ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='packMessageInfoFooter' and count(parameter)=0]"
		[Register ("packMessageInfoFooter", "()[B", "GetPackMessageInfoFooterHandler")]
		public unsafe virtual byte[] PackMessageInfoFooter ()
		{
			// The signature takes no arguments and returns a byte array.
			const string __id = "packMessageInfoFooter.()[B";
			// The result is an independent managed copy of Java's array.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Holds the cached delegate for the processDecryption callback.
		/// </summary>
		static Delegate cb_processDecryption_arrayB;
#pragma warning disable 0169
		static Delegate GetProcessDecryption_arrayBHandler ()
		{
			if (cb_processDecryption_arrayB == null)
				cb_processDecryption_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessDecryption_arrayB);
			return cb_processDecryption_arrayB;
		}

		/// <summary>
		/// Runs when Java calls processDecryption on a managed override. native_data is Java's
		/// input array.
		/// </summary>
		static IntPtr n_ProcessDecryption_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's input into a managed array. p0 may be null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the override and converts its result into a new Java array before the input is
			// synced back.
			var __ret = JNIEnv.NewArray (__this.ProcessDecryption (p0));
			// Copies the managed input back into Java's array, so edits the override made to its
			// input stay visible to the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_data);
			// Returns the new Java array handle for the result.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='processDecryption' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("processDecryption", "([B)[B", "GetProcessDecryption_arrayBHandler")]
		public unsafe virtual byte[] ProcessDecryption (byte[] data)
		{
			// The signature ([B)[B means a byte array in and a byte array out.
			const string __id = "processDecryption.([B)[B";
			// Copies data into a fresh Java array. For a 16-byte data, Java receives its own
			// 16-byte array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// Calls Java with the copied input array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts Java's result into a new managed array, so the returned buffer is never
				// the same object as data.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// With null data there is no Java input array to sync or free.
				if (data != null) {
					// Writes Java's copy back over data, so any bytes Java changed in its 16-byte
					// input show up in the caller's array.
					JNIEnv.CopyArray (native_data, data);
					// Frees the input array's local reference after the copy-back.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call has finished.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the processEncryption callback.
		/// </summary>
		static Delegate cb_processEncryption_arrayB;
#pragma warning disable 0169
		static Delegate GetProcessEncryption_arrayBHandler ()
		{
			if (cb_processEncryption_arrayB == null)
				cb_processEncryption_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessEncryption_arrayB);
			return cb_processEncryption_arrayB;
		}

		/// <summary>
		/// Runs when Java calls processEncryption on a managed override.
		/// </summary>
		static IntPtr n_ProcessEncryption_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java input into a managed array, which may be null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Converts the override's result into a Java array first; the input copy-back follows.
			var __ret = JNIEnv.NewArray (__this.ProcessEncryption (p0));
			// Syncs any input edits back to Java's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='processEncryption' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("processEncryption", "([B)[B", "GetProcessEncryption_arrayBHandler")]
		public unsafe virtual byte[] ProcessEncryption (byte[] data)
		{
			// The signature ([B)[B means a byte array in and a byte array out, the same shape as
			// ProcessDecryption.
			const string __id = "processEncryption.([B)[B";
			// Java receives a copy of data, not the managed array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned bytes are copied into a new managed array, and the Java result
				// reference is released.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Skips the copy-back and delete when data is null.
				if (data != null) {
					// Mirrors any Java writes to the input into data before the reference is
					// freed.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the setEncryptionCipher callback.
		/// </summary>
		static Delegate cb_setEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_;
#pragma warning disable 0169
		static Delegate GetSetEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler ()
		{
			if (cb_setEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_ == null)
				cb_setEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_);
			return cb_setEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_;
		}

		/// <summary>
		/// Runs when Java calls setEncryptionCipher on a managed override.
		/// </summary>
		static void n_SetEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptionCipher)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java cipher object as an ICipher without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.ICipher p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (native_encryptionCipher, JniHandleOwnership.DoNotTransfer);
			// Calls the managed override with the wrapped cipher.
			__this.SetEncryptionCipher (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='setEncryptionCipher' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Cipher']]"
		[Register ("setEncryptionCipher", "(Lcom/galvivo/crypto/foundation/Cipher;)V", "GetSetEncryptionCipher_Lcom_galvivo_crypto_foundation_Cipher_Handler")]
		public unsafe virtual void SetEncryptionCipher (global::Com.Galvivo.Crypto.Foundation.ICipher encryptionCipher)
		{
			// The signature takes one Cipher object and returns void.
			const string __id = "setEncryptionCipher.(Lcom/galvivo/crypto/foundation/Cipher;)V";
			// The try block is here only so KeepAlive in finally runs even if Java throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cipher becomes a Java null. Any non-null value must be a Java peer for
				// the cast to succeed.
				__args [0] = new JniArgumentValue (encryptionCipher == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionCipher).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the cipher's managed wrapper reachable while Java uses its handle.
				GC.KeepAlive (encryptionCipher);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the setEncryptionPadding callback.
		/// </summary>
		static Delegate cb_setEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_;
#pragma warning disable 0169
		static Delegate GetSetEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_Handler ()
		{
			if (cb_setEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_ == null)
				cb_setEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_);
			return cb_setEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_;
		}

		/// <summary>
		/// Runs when Java calls setEncryptionPadding on a managed override.
		/// </summary>
		static void n_SetEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptionPadding)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java padding object as an IPadding without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.IPadding p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (native_encryptionPadding, JniHandleOwnership.DoNotTransfer);
			__this.SetEncryptionPadding (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='setEncryptionPadding' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Padding']]"
		[Register ("setEncryptionPadding", "(Lcom/galvivo/crypto/foundation/Padding;)V", "GetSetEncryptionPadding_Lcom_galvivo_crypto_foundation_Padding_Handler")]
		public unsafe virtual void SetEncryptionPadding (global::Com.Galvivo.Crypto.Foundation.IPadding encryptionPadding)
		{
			// The signature takes one Padding object and returns void.
			const string __id = "setEncryptionPadding.(Lcom/galvivo/crypto/foundation/Padding;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null. Any other value is cast to its Java peer to get its
				// handle.
				__args [0] = new JniArgumentValue (encryptionPadding == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionPadding).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the padding wrapper reachable until the call returns.
				GC.KeepAlive (encryptionPadding);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the setPaddingParams callback.
		/// </summary>
		static Delegate cb_setPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_;
#pragma warning disable 0169
		static Delegate GetSetPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_Handler ()
		{
			if (cb_setPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_ == null)
				cb_setPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_);
			return cb_setPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_;
		}

		/// <summary>
		/// Runs when Java calls setPaddingParams on a managed override.
		/// </summary>
		static void n_SetPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paddingParams)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// PaddingParams is a class type here, not an interface, but it is wrapped the same way
			// through peer lookup.
			global::Com.Galvivo.Crypto.Foundation.PaddingParams p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PaddingParams> (native_paddingParams, JniHandleOwnership.DoNotTransfer);
			__this.SetPaddingParams (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='setPaddingParams' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PaddingParams']]"
		[Register ("setPaddingParams", "(Lcom/galvivo/crypto/foundation/PaddingParams;)V", "GetSetPaddingParams_Lcom_galvivo_crypto_foundation_PaddingParams_Handler")]
		public unsafe virtual void SetPaddingParams (global::Com.Galvivo.Crypto.Foundation.PaddingParams paddingParams)
		{
			// The signature takes one PaddingParams object and returns void.
			const string __id = "setPaddingParams.(Lcom/galvivo/crypto/foundation/PaddingParams;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a Java null. Otherwise the parameter object's own handle is
				// used.
				__args [0] = new JniArgumentValue (paddingParams == null ? IntPtr.Zero : ((global::Java.Lang.Object) paddingParams).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the parameters object alive across the Java call.
				GC.KeepAlive (paddingParams);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the setRandom callback.
		/// </summary>
		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Runs when Java calls setRandom on a managed override.
		/// </summary>
		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java random source as an IRandom without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.IRandom p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='setRandom' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// The signature takes one Random object and returns void.
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source becomes a Java null. A non-null source must be a Java peer for the
				// cast to succeed.
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the random source's wrapper reachable until Java returns.
				GC.KeepAlive (random);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the setSignerHash callback.
		/// </summary>
		static Delegate cb_setSignerHash_Lcom_galvivo_crypto_foundation_Hash_;
#pragma warning disable 0169
		static Delegate GetSetSignerHash_Lcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_setSignerHash_Lcom_galvivo_crypto_foundation_Hash_ == null)
				cb_setSignerHash_Lcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSignerHash_Lcom_galvivo_crypto_foundation_Hash_);
			return cb_setSignerHash_Lcom_galvivo_crypto_foundation_Hash_;
		}

		/// <summary>
		/// Runs when Java calls setSignerHash on a managed override.
		/// </summary>
		static void n_SetSignerHash_Lcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signerHash)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java hash object as an IHash without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.IHash p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_signerHash, JniHandleOwnership.DoNotTransfer);
			__this.SetSignerHash (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='setSignerHash' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Hash']]"
		[Register ("setSignerHash", "(Lcom/galvivo/crypto/foundation/Hash;)V", "GetSetSignerHash_Lcom_galvivo_crypto_foundation_Hash_Handler")]
		public unsafe virtual void SetSignerHash (global::Com.Galvivo.Crypto.Foundation.IHash signerHash)
		{
			// The signature takes one Hash object and returns void.
			const string __id = "setSignerHash.(Lcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null. A non-null hash is sent as its peer handle.
				__args [0] = new JniArgumentValue (signerHash == null ? IntPtr.Zero : ((global::Java.Lang.Object) signerHash).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the hash wrapper reachable for the duration of the call.
				GC.KeepAlive (signerHash);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the signerInfos callback.
		/// </summary>
		static Delegate cb_signerInfos;
#pragma warning disable 0169
		static Delegate GetSignerInfosHandler ()
		{
			if (cb_signerInfos == null)
				cb_signerInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerInfos);
			return cb_signerInfos;
		}

		/// <summary>
		/// Runs when Java calls signerInfos on a managed override.
		/// </summary>
		static IntPtr n_SignerInfos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the Java object behind the override's list.
			return JNIEnv.ToLocalJniHandle (__this.SignerInfos ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='signerInfos' and count(parameter)=0]"
		[Register ("signerInfos", "()Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetSignerInfosHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.SignerInfoList SignerInfos ()
		{
			// The signature takes no arguments and returns a SignerInfoList object.
			const string __id = "signerInfos.()Lcom/galvivo/crypto/foundation/SignerInfoList;";
			// Takes over the returned local reference and reuses or creates the managed wrapper
			// for that list.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the cached delegate for the startDecryptionWithKey callback.
		/// </summary>
		static Delegate cb_startDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetStartDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_startDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_startDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_StartDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_startDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Runs when Java calls startDecryptionWithKey on a managed override. It receives two
		/// arrays and a key reference.
		/// </summary>
		static void n_StartDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId, IntPtr native_privateKey, IntPtr native_messageInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's recipient id into a managed array, which may be null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the private key without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Copies the messageInfo bytes as a separate managed array, which may also be null.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_messageInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the managed override with both copies and the key.
			__this.StartDecryptionWithKey (p0, p1, p2);
			// Each array is synced back on its own, and a null one is skipped. A null recipient id
			// does not stop messageInfo being copied.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_recipientId);
			// Reflects any override edits to messageInfo back into Java's array.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_messageInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='startDecryptionWithKey' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]']]"
		[Register ("startDecryptionWithKey", "([BLcom/galvivo/crypto/foundation/PrivateKey;[B)V", "GetStartDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public unsafe virtual void StartDecryptionWithKey (byte[] recipientId, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] messageInfo)
		{
			// The signature takes a byte array, a PrivateKey and a byte array, and returns void.
			const string __id = "startDecryptionWithKey.([BLcom/galvivo/crypto/foundation/PrivateKey;[B)V";
			// Both arrays are copied into Java before the call. Java works only on these copies.
			var native_recipientId = JNIEnv.NewArray (recipientId);
			var native_messageInfo = JNIEnv.NewArray (messageInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The argument order must match the signature: id first, then key, then
				// messageInfo.
				__args [0] = new JniArgumentValue (native_recipientId);
				// A null key becomes a Java null. A non-null key must be a Java peer.
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [2] = new JniArgumentValue (native_messageInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each array is handled separately, so a null id still lets messageInfo be synced
				// and freed.
				if (recipientId != null) {
					// Copies back before deleting, because the handle is invalid after
					// DeleteLocalRef.
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (messageInfo != null) {
					// Mirrors Java's view of messageInfo into the caller's array before releasing
					// it.
					JNIEnv.CopyArray (native_messageInfo, messageInfo);
					JNIEnv.DeleteLocalRef (native_messageInfo);
				}
				// Keeps all three arguments reachable until the Java call and the copy-backs are
				// done.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (messageInfo);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the startEncryption callback.
		/// </summary>
		static Delegate cb_startEncryption;
#pragma warning disable 0169
		static Delegate GetStartEncryptionHandler ()
		{
			if (cb_startEncryption == null)
				cb_startEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartEncryption);
			return cb_startEncryption;
		}

		/// <summary>
		/// Runs when Java calls startEncryption on a managed override.
		/// </summary>
		static void n_StartEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartEncryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='startEncryption' and count(parameter)=0]"
		[Register ("startEncryption", "()V", "GetStartEncryptionHandler")]
		public unsafe virtual void StartEncryption ()
		{
			// The signature ()V means no arguments and a void return. This class checks no call
			// order itself; each method forwards immediately.
			const string __id = "startEncryption.()V";
			// Forwards with a null argument block because there are no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Holds the cached delegate for the startSignedEncryption callback.
		/// </summary>
		static Delegate cb_startSignedEncryption_I;
#pragma warning disable 0169
		static Delegate GetStartSignedEncryption_IHandler ()
		{
			if (cb_startSignedEncryption_I == null)
				cb_startSignedEncryption_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_StartSignedEncryption_I);
			return cb_startSignedEncryption_I;
		}

		/// <summary>
		/// Runs when Java calls startSignedEncryption on a managed override. dataSize arrives as a
		/// plain int.
		/// </summary>
		static void n_StartSignedEncryption_I (IntPtr jnienv, IntPtr native__this, int dataSize)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartSignedEncryption (dataSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='startSignedEncryption' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("startSignedEncryption", "(I)V", "GetStartSignedEncryption_IHandler")]
		public unsafe virtual void StartSignedEncryption (int dataSize)
		{
			// The signature (I)V means one int and a void return.
			const string __id = "startSignedEncryption.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// dataSize is forwarded unchecked. Zero and negative values reach Java as given.
			__args [0] = new JniArgumentValue (dataSize);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Holds the cached delegate for the startVerifiedDecryptionWithKey callback.
		/// </summary>
		static Delegate cb_startVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetStartVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayBHandler ()
		{
			if (cb_startVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB == null)
				cb_startVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_StartVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB);
			return cb_startVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB;
		}

		/// <summary>
		/// Runs when Java calls startVerifiedDecryptionWithKey on a managed override. It receives
		/// three arrays and a key reference.
		/// </summary>
		static void n_StartVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId, IntPtr native_privateKey, IntPtr native_messageInfo, IntPtr native_messageInfoFooter)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the recipient id into a managed array, which may be null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_messageInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The footer is copied into its own managed array, independent of messageInfo.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_messageInfoFooter, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the managed override with all three copies and the wrapped key.
			__this.StartVerifiedDecryptionWithKey (p0, p1, p2, p3);
			// Syncs the three arrays back one at a time, skipping any that are null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_recipientId);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_messageInfo);
			// Reflects any override edits to the footer into Java's array.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_messageInfoFooter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='startVerifiedDecryptionWithKey' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("startVerifiedDecryptionWithKey", "([BLcom/galvivo/crypto/foundation/PrivateKey;[B[B)V", "GetStartVerifiedDecryptionWithKey_arrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayBHandler")]
		public unsafe virtual void StartVerifiedDecryptionWithKey (byte[] recipientId, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] messageInfo, byte[] messageInfoFooter)
		{
			// The signature takes a byte array, a PrivateKey and two byte arrays, and returns
			// void.
			const string __id = "startVerifiedDecryptionWithKey.([BLcom/galvivo/crypto/foundation/PrivateKey;[B[B)V";
			// Creates three Java copies before the call: id, messageInfo and footer, in that
			// order.
			var native_recipientId = JNIEnv.NewArray (recipientId);
			var native_messageInfo = JNIEnv.NewArray (messageInfo);
			var native_messageInfoFooter = JNIEnv.NewArray (messageInfoFooter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_recipientId);
				// A null key is sent as a Java null. Otherwise the key's peer handle is used.
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [2] = new JniArgumentValue (native_messageInfo);
				// The footer goes last, in slot 3, matching the signature's final [B.
				__args [3] = new JniArgumentValue (native_messageInfoFooter);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each of the three arrays is synced and freed on its own, so one null array does
				// not affect the others.
				if (recipientId != null) {
					// Copy-back comes before DeleteLocalRef in each block; reversing them would
					// read a freed reference.
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (messageInfo != null) {
					// Brings Java's messageInfo bytes back into the caller's array.
					JNIEnv.CopyArray (native_messageInfo, messageInfo);
					JNIEnv.DeleteLocalRef (native_messageInfo);
				}
				if (messageInfoFooter != null) {
					// Brings Java's footer bytes back before the reference is released.
					JNIEnv.CopyArray (native_messageInfoFooter, messageInfoFooter);
					JNIEnv.DeleteLocalRef (native_messageInfoFooter);
				}
				// Keeps every argument alive until the Java call and the array syncing have
				// finished.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (messageInfo);
				GC.KeepAlive (messageInfoFooter);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the verifySignerInfo callback.
		/// </summary>
		static Delegate cb_verifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetVerifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_verifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_verifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_VerifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_verifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Runs when Java calls verifySignerInfo on a managed override.
		/// </summary>
		static bool n_VerifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signerInfo, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.RecipientCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RecipientCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java SignerInfo through peer lookup without taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.SignerInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfo> (native_signerInfo, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Returns the override's bool to Java unchanged.
			return __this.VerifySignerInfo (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='verifySignerInfo' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.SignerInfo'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("verifySignerInfo", "(Lcom/galvivo/crypto/foundation/SignerInfo;Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetVerifySignerInfo_Lcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual bool VerifySignerInfo (global::Com.Galvivo.Crypto.Foundation.SignerInfo signerInfo, global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// The signature takes a SignerInfo object and a PublicKey object, and returns a Java
			// boolean.
			const string __id = "verifySignerInfo.(Lcom/galvivo/crypto/foundation/SignerInfo;Lcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null and is then sent as a Java null. A non-null key must
				// be a Java peer for the cast to succeed.
				__args [0] = new JniArgumentValue (signerInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) signerInfo).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				// Java's boolean is returned from inside try. The finally block still runs before
				// the caller gets the value.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both arguments reachable until Java has returned.
				GC.KeepAlive (signerInfo);
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Java's isDataSigned getter appears here as a read-only property. The Register attribute
		/// sits on the getter so the Java method maps to it.
		/// </summary>
		public virtual unsafe bool IsDataSigned {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RecipientCipher']/method[@name='isDataSigned' and count(parameter)=0]"
			[Register ("isDataSigned", "()Z", "GetIsDataSignedHandler")]
			get {
				// The signature ()Z means no arguments and a Java boolean result.
				const string __id = "isDataSigned.()Z";
			// Uses the same virtual or non-virtual dispatch as the methods, so an override's
			// getter can call base without recursing.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Exposes the JNI class reference for this binding to other code in the same assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The reference comes from the shared member table, which looks up the class by
				// its JNI name on first use.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Ties the JNI class name to this managed type. Every id string above is resolved and
		/// cached through this one instance, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/RecipientCipher", typeof (RecipientCipher));

		/// <summary>
		/// Hidden from the debugger and from normal IntelliSense, because only the interop plumbing
		/// needs it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table, so base-class helpers use this class's member lookups.
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses ThresholdClass and ThresholdType to tell whether the
		/// runtime type is this binding type or a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class handle comes from the same cached peer type used by class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type this table was built for. A subclass compares unequal to it, and
			// that inequality triggers non-virtual dispatch.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, as the GetObject calls above do. transfer says whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected RecipientCipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
