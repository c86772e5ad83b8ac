/*
 * Exposes a Java class to managed code so callers can add or remove recipients by byte-array id
 * and key, unlock with an owner id and private key, and turn the state into bytes with Pack or
 * load it from bytes with Unpack. Each public member forwards across JNI to the Java method or
 * field with the same name and signature, resolved through the shared _members table. Each static
 * n_ method does the reverse: when Java calls a method that a managed subclass overrides, it wraps
 * the Java arguments, calls the virtual member and converts the result back. Byte arrays are
 * copied into Java arrays for each call and copied back afterwards. The only state is held on the
 * Java object, including its cCtx field.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/MessageInfoEditor", DoNotGenerateAcw=true)]
	public class MessageInfoEditor : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Binds every member below to the Java class by its JNI name; each call and field access
		/// is looked up by a "name.signature" string through this table, so a string that does not
		/// match the Java declaration is only caught when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/MessageInfoEditor", typeof (MessageInfoEditor));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Type is designed as a Java Call Wrapper")]
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Instance required to construct correct subclass")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("cCtx")]
		public long CCtx {
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference it is given.
		/// </summary>
		protected MessageInfoEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessageInfoEditor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a derived constructor or the runtime has already attached a
			// Java object, so creating another would give one wrapper two peers.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass be created as its own Java peer class;
				// SetHandle sits between the two calls so this wrapper owns the new local
				// reference before the Java constructor finishes.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of addKeyRecipient; it stays null until the
		/// handler below first runs.
		/// </summary>
		static Delegate cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddKeyRecipient; builds the delegate on first use and
		/// returns the cached one after that.
		/// </summary>
		static Delegate GetAddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_addKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Entry point when Java calls addKeyRecipient on an object whose managed class overrides
		/// it; each argument is wrapped without taking ownership of Java's reference, then the
		/// virtual method is dispatched.
		/// </summary>
		static void n_AddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var recipientId = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var publicKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			__this.AddKeyRecipient (recipientId, publicKey);
			// Writes the managed bytes back into Java's array so any change the override made to
			// recipientId reaches the Java caller; skipped when the array is null.
			if (recipientId != null)
				JNIEnv.CopyArray (recipientId, native_recipientId);
		}
#pragma warning restore 0169

		[Register ("addKeyRecipient", "([BLcom/galvivo/crypto/foundation/PublicKey;)V", "GetAddKeyRecipient_arrayBLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe void AddKeyRecipient (byte[] recipientId, global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Copies recipientId into a new Java byte array; the two arrays are separate from here
			// until the copy back in finally.
			IntPtr native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recipientId);
				// A null key is sent as a null Java reference; any other key must derive from
				// Java.Lang.Object, because the cast to that type is how its handle is obtained.
				__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addKeyRecipient.([BLcom/galvivo/crypto/foundation/PublicKey;)V", this, __args);
			} finally {
				// Runs even when the Java call throws: copies the Java array back so changes made
				// on the Java side reach the caller's array, then frees the local reference.
				if (recipientId != null) {
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				// Keeps both arguments reachable until the Java call has returned, so their Java
				// peers cannot be collected during the call.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate pattern as the other handlers, here for close.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/MessageInfoEditor;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.MessageInfoEditor GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/MessageInfoEditor;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_pack;
#pragma warning disable 0169
		static Delegate GetPackHandler ()
		{
			if (cb_pack == null)
				cb_pack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Pack);
			return cb_pack;
		}

		/// <summary>
		/// Returns the override's bytes to Java as a newly created Java array.
		/// </summary>
		static IntPtr n_Pack (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Pack ());
		}
#pragma warning restore 0169

		[Register ("pack", "()[B", "GetPackHandler")]
		public virtual unsafe byte[] Pack ()
		{
			const string __id = "pack.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_packedLen;
#pragma warning disable 0169
		static Delegate GetPackedLenHandler ()
		{
			if (cb_packedLen == null)
				cb_packedLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_PackedLen);
			return cb_packedLen;
		}

		static int n_PackedLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PackedLen ();
		}
#pragma warning restore 0169

		[Register ("packedLen", "()I", "GetPackedLenHandler")]
		public virtual unsafe int PackedLen ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("packedLen.()I", this, null);
		}

		static Delegate cb_removeAll;
#pragma warning disable 0169
		static Delegate GetRemoveAllHandler ()
		{
			if (cb_removeAll == null)
				cb_removeAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAll);
			return cb_removeAll;
		}

		static void n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAll ();
		}
#pragma warning restore 0169

		[Register ("removeAll", "()V", "GetRemoveAllHandler")]
		public virtual unsafe void RemoveAll ()
		{
			// Forwards to Java with no arguments; any clearing happens entirely on the Java
			// object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeAll.()V", this, null);
		}

		static Delegate cb_removeKeyRecipient_arrayB;
#pragma warning disable 0169
		static Delegate GetRemoveKeyRecipient_arrayBHandler ()
		{
			if (cb_removeKeyRecipient_arrayB == null)
				cb_removeKeyRecipient_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveKeyRecipient_arrayB);
			return cb_removeKeyRecipient_arrayB;
		}

		/// <summary>
		/// Returns the override's bool to Java after copying recipientId back into Java's array.
		/// </summary>
		static bool n_RemoveKeyRecipient_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var recipientId = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.RemoveKeyRecipient (recipientId);
			if (recipientId != null)
				JNIEnv.CopyArray (recipientId, native_recipientId);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("removeKeyRecipient", "([B)Z", "GetRemoveKeyRecipient_arrayBHandler")]
		public virtual unsafe bool RemoveKeyRecipient (byte[] recipientId)
		{
			const string __id = "removeKeyRecipient.([B)Z";
			IntPtr native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_recipientId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (recipientId != null) {
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				GC.KeepAlive (recipientId);
			}
		}

		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var random = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}
#pragma warning restore 0169

		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRandom.(Lcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			// Forwards to Java with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupDefaults.()V", this, null);
		}

		static Delegate cb_unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetUnlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Same pattern as the addKeyRecipient callback: wraps the id and private key, calls the
		/// override and copies the id back into Java's array.
		/// </summary>
		static void n_Unlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ownerRecipientId, IntPtr native_ownerPrivateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var ownerRecipientId = (byte[]) JNIEnv.GetArray (native_ownerRecipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var ownerPrivateKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_ownerPrivateKey, JniHandleOwnership.DoNotTransfer);
			__this.Unlock (ownerRecipientId, ownerPrivateKey);
			if (ownerRecipientId != null)
				JNIEnv.CopyArray (ownerRecipientId, native_ownerRecipientId);
		}
#pragma warning restore 0169

		[Register ("unlock", "([BLcom/galvivo/crypto/foundation/PrivateKey;)V", "GetUnlock_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe void Unlock (byte[] ownerRecipientId, global::Com.Galvivo.Crypto.Foundation.IPrivateKey ownerPrivateKey)
		{
			IntPtr native_ownerRecipientId = JNIEnv.NewArray (ownerRecipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ownerRecipientId);
				__args [1] = new JniArgumentValue ((ownerPrivateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ownerPrivateKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unlock.([BLcom/galvivo/crypto/foundation/PrivateKey;)V", this, __args);
			} finally {
				if (ownerRecipientId != null) {
					JNIEnv.CopyArray (native_ownerRecipientId, ownerRecipientId);
					JNIEnv.DeleteLocalRef (native_ownerRecipientId);
				}
				GC.KeepAlive (ownerRecipientId);
				GC.KeepAlive (ownerPrivateKey);
			}
		}

		static Delegate cb_unpack_arrayB;
#pragma warning disable 0169
		static Delegate GetUnpack_arrayBHandler ()
		{
			if (cb_unpack_arrayB == null)
				cb_unpack_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unpack_arrayB);
			return cb_unpack_arrayB;
		}

		static void n_Unpack_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_messageInfoData)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var messageInfoData = (byte[]) JNIEnv.GetArray (native_messageInfoData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Unpack (messageInfoData);
			if (messageInfoData != null)
				JNIEnv.CopyArray (messageInfoData, native_messageInfoData);
		}
#pragma warning restore 0169

		[Register ("unpack", "([B)V", "GetUnpack_arrayBHandler")]
		public virtual unsafe void Unpack (byte[] messageInfoData)
		{
			const string __id = "unpack.([B)V";
			IntPtr native_messageInfoData = JNIEnv.NewArray (messageInfoData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageInfoData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (messageInfoData != null) {
					JNIEnv.CopyArray (native_messageInfoData, messageInfoData);
					JNIEnv.DeleteLocalRef (native_messageInfoData);
				}
				GC.KeepAlive (messageInfoData);
			}
		}
	}
}
