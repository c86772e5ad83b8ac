/*
 * Exposes two Java classes to .NET on Android: KeyRecipientInfo, which holds a recipient id, a
 * key-encryption algorithm and an encrypted key, and KeyRecipientInfoList, which steps through
 * such entries. Every public member forwards to Java through a static JniPeerMembers table, which
 * finds the Java method or field by its JNI name and signature string, and then converts the
 * result back to managed types. Static n_* callbacks and their cached delegates go the other way:
 * they let Java calls reach a managed override. Instances come from a constructor, or from
 * GetInstance(long), which asks the Java class for an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <summary>
	/// The Register attribute binds this managed type to the named Java class.
	/// DoNotGenerateAcw=true means no Java wrapper class is emitted for it, so the Java class must
	/// already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyRecipientInfo", DoNotGenerateAcw=true)]
	public class KeyRecipientInfo : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// This is the per-class lookup table used by every member below. The type passed in lets
		/// it tell this class apart from managed subclasses when it resolves calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyRecipientInfo", typeof (KeyRecipientInfo));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			get {
				// Reads the Java long field cCtx. The ".J" suffix is the JNI type code for long,
				// so the lookup fails if the Java field has any other type.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				// Writes straight into the Java object's field. No managed copy is kept, so every
				// later read sees this value.
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// Returns the handle of the Java class reference, not of an instance. Other binding code
		/// that needs the class object uses it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this member to find the lookup table for the runtime
		/// type. Each subclass therefore has to return its own table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java class that the base type compares against when it decides how to dispatch
		/// a call. It is hidden from the debugger and from IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed counterpart of ThresholdClass. A runtime type that differs from it
		/// marks the object as a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, for example one returned by GetInstance or
		/// Item. The transfer argument decides whether this wrapper takes ownership of the
		/// reference.
		/// </summary>
		protected KeyRecipientInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/constructor[@name='KeyRecipientInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public KeyRecipientInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor or an activation path may have set the handle already. In that
			// case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for the runtime type with no
				// arguments. The Java constructor has not run yet at this point.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, which takes
				// ownership of it. The handle is set before FinishCreateInstance, so any callback
				// made during construction finds this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object that was just bound.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/constructor[@name='KeyRecipientInfo' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo'] and parameter[3][@type='byte[]']]"
		[Register (".ctor", "([BLcom/galvivo/crypto/foundation/AlgInfo;[B)V", "")]
		public unsafe KeyRecipientInfo (byte[] recipientId, global::Com.Galvivo.Crypto.Foundation.IAlgInfo keyEncryptionAlgorithm, byte[] encryptedKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies each managed byte array into a new Java array and keeps the local references
			// in native_recipientId and native_encryptedKey. The finally block only releases these
			// for arrays that are not null.
			IntPtr native_recipientId = global::Android.Runtime.JNIEnv.NewArray (recipientId);
			IntPtr native_encryptedKey = global::Android.Runtime.JNIEnv.NewArray (encryptedKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_recipientId);
				// A null algorithm is passed as a Java null. Any other value is cast to
				// Java.Lang.Object to read its handle, so an IAlgInfo that is not a
				// Java.Lang.Object throws an InvalidCastException here.
				__args [1] = new JniArgumentValue (keyEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_encryptedKey);
				// The argument order must match the JNI signature: byte[], AlgInfo, byte[].
				// Reordering the __args slots passes values to the wrong parameters.
				var __o = _members.InstanceMethods.StartCreateInstance ("([BLcom/galvivo/crypto/foundation/AlgInfo;[B)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLcom/galvivo/crypto/foundation/AlgInfo;[B)V", this, __args);
			} finally {
				// The copy-back and the release happen only for non-null inputs, and they run even
				// when construction throws.
				if (recipientId != null) {
					// Copies the Java array back into the caller's array, so any change the Java
					// constructor made to it shows up in managed code. DeleteLocalRef then frees
					// the temporary reference.
					global::Android.Runtime.JNIEnv.CopyArray (native_recipientId, recipientId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (encryptedKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedKey, encryptedKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedKey);
				}
				// The KeepAlive calls keep the arguments reachable until the JNI calls and the
				// copy-back are finished.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (keyEncryptionAlgorithm);
				GC.KeepAlive (encryptedKey);
			}
		}

		/// <summary>
		/// Caches the delegate that Java uses to call into managed Close. The Register connector on
		/// Close names the method that creates it.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java this. DoNotTransfer leaves ownership of the
			// reference with the caller, and the call then dispatches to any override of Close.
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Calls the Java close() through virtual dispatch. It does not dispose this managed
			// wrapper or release its handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		static Delegate cb_encryptedKey;
#pragma warning disable 0169
		static Delegate GetEncryptedKeyHandler ()
		{
			if (cb_encryptedKey == null)
				cb_encryptedKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EncryptedKey);
			return cb_encryptedKey;
		}

		static IntPtr n_EncryptedKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed EncryptedKey, which may be an override, and copies the result into
			// a new Java array. That array's local reference is returned to Java.
			return global::Android.Runtime.JNIEnv.NewArray (__this.EncryptedKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/method[@name='encryptedKey' and count(parameter)=0]"
		[Register ("encryptedKey", "()[B", "GetEncryptedKeyHandler")]
		public virtual unsafe byte[] EncryptedKey ()
		{
			// The Java result is copied into a new managed byte[], and TransferLocalRef frees the
			// temporary Java reference. Changing the returned array does not change the Java
			// object.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("encryptedKey.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo GetInstance (long cCtx)
		{
			// The id combines the method name and its JNI signature. The static lookup uses it to
			// resolve getInstance(long) once.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// GetObject returns a wrapper for the returned Java object and takes ownership of
				// its local reference. The handle passed in is cCtx, unchanged.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_keyEncryptionAlgorithm;
#pragma warning disable 0169
		static Delegate GetKeyEncryptionAlgorithmHandler ()
		{
			if (cb_keyEncryptionAlgorithm == null)
				cb_keyEncryptionAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_KeyEncryptionAlgorithm);
			return cb_keyEncryptionAlgorithm;
		}

		static IntPtr n_KeyEncryptionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a fresh local reference to the object returned by the
			// managed KeyEncryptionAlgorithm.
			return JNIEnv.ToLocalJniHandle (__this.KeyEncryptionAlgorithm ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/method[@name='keyEncryptionAlgorithm' and count(parameter)=0]"
		[Register ("keyEncryptionAlgorithm", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetKeyEncryptionAlgorithmHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo KeyEncryptionAlgorithm ()
		{
			// The Java AlgInfo is returned through the IAlgInfo interface type, so the caller sees
			// only that interface.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyEncryptionAlgorithm.()Lcom/galvivo/crypto/foundation/AlgInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_recipientId;
#pragma warning disable 0169
		static Delegate GetRecipientIdHandler ()
		{
			if (cb_recipientId == null)
				cb_recipientId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RecipientId);
			return cb_recipientId;
		}

		static IntPtr n_RecipientId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Works like n_EncryptedKey: the managed result is copied into a new Java byte array
			// that is returned to Java.
			return global::Android.Runtime.JNIEnv.NewArray (__this.RecipientId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfo']/method[@name='recipientId' and count(parameter)=0]"
		[Register ("recipientId", "()[B", "GetRecipientIdHandler")]
		public virtual unsafe byte[] RecipientId ()
		{
			// Returns a managed copy of the Java recipient id array, as EncryptedKey does, and
			// frees the local reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientId.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}

	/// <summary>
	/// A second binding in the same namespace, for the Java class KeyRecipientInfoList. It uses the
	/// same peer, handler and dispatch pattern as KeyRecipientInfo.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyRecipientInfoList", DoNotGenerateAcw=true)]
	public class KeyRecipientInfoList : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// The list has its own lookup table, so its members resolve against KeyRecipientInfoList
		/// and not against KeyRecipientInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyRecipientInfoList", typeof (KeyRecipientInfoList));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			get {
				// Reads the list's own Java long field cCtx. It is a separate field from the cCtx
				// on KeyRecipientInfo.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the list comes back from Java, for example from GetInstance, Next or Prev.
		/// </summary>
		protected KeyRecipientInfoList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/constructor[@name='KeyRecipientInfoList' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public KeyRecipientInfoList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle already exists, so only one Java object is created per
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new local reference before the Java constructor runs, just as the
				// KeyRecipientInfo constructor does.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback delegate for hasItem. Its handler is named in the Register attribute
		/// on the HasItem getter.
		/// </summary>
		static Delegate cb_hasItem;
#pragma warning disable 0169
		static Delegate GetHasItemHandler ()
		{
			if (cb_hasItem == null)
				cb_hasItem = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasItem);
			return cb_hasItem;
		}

		static bool n_HasItem (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value comes from the managed HasItem property, so an override in a subclass is
			// what Java sees.
			return __this.HasItem;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='hasItem' and count(parameter)=0]"
		public virtual unsafe bool HasItem {
			[Register ("hasItem", "()Z", "GetHasItemHandler")]
			get {
				const string __id = "hasItem.()Z";
				// Each read crosses into Java. Nothing is cached, so the result reflects the Java
				// state at the moment of the call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_hasNext;
#pragma warning disable 0169
		static Delegate GetHasNextHandler ()
		{
			if (cb_hasNext == null)
				cb_hasNext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasNext);
			return cb_hasNext;
		}

		static bool n_HasNext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends Java's hasNext() to the managed HasNext property, which may be overridden.
			return __this.HasNext;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='hasNext' and count(parameter)=0]"
		public virtual unsafe bool HasNext {
			[Register ("hasNext", "()Z", "GetHasNextHandler")]
			get {
				const string __id = "hasNext.()Z";
				// Asks the Java hasNext() for its answer on every access.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_hasPrev;
#pragma warning disable 0169
		static Delegate GetHasPrevHandler ()
		{
			if (cb_hasPrev == null)
				cb_hasPrev = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasPrev);
			return cb_hasPrev;
		}

		static bool n_HasPrev (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends Java's hasPrev() to the managed HasPrev property.
			return __this.HasPrev;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='hasPrev' and count(parameter)=0]"
		public virtual unsafe bool HasPrev {
			[Register ("hasPrev", "()Z", "GetHasPrevHandler")]
			get {
				const string __id = "hasPrev.()Z";
				// Asks the Java hasPrev(). The Register attribute sits on the getter because a
				// property cannot carry it directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java's clear() reach a managed Clear override.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds the managed list peer without taking ownership and calls its Clear.
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// Calls the Java clear() and returns nothing. Any Item or Next wrappers the caller
			// already holds keep their own references.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
		}

		/// <summary>
		/// This is KeyRecipientInfoList's own close handler cache, separate from the one on
		/// KeyRecipientInfo.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Forwards to the Java close(). Disposing the managed wrapper is a separate step.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList GetInstance (long cCtx)
		{
			// Resolves the static getInstance(long) on the list class, which returns a
			// KeyRecipientInfoList.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Calls the static method and wraps the result, taking ownership of the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for item(), which returns a KeyRecipientInfo.
		/// </summary>
		static Delegate cb_item;
#pragma warning disable 0169
		static Delegate GetItemHandler ()
		{
			if (cb_item == null)
				cb_item = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Item);
			return cb_item;
		}

		static IntPtr n_Item (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the KeyRecipientInfo from the managed Item back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Item ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='item' and count(parameter)=0]"
		[Register ("item", "()Lcom/galvivo/crypto/foundation/KeyRecipientInfo;", "GetItemHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo Item ()
		{
			// The returned entry is a KeyRecipientInfo wrapper, and its own accessors reach its
			// recipient id, algorithm and key.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("item.()Lcom/galvivo/crypto/foundation/KeyRecipientInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for next(), which returns a list and not an entry.
		/// </summary>
		static Delegate cb_next;
#pragma warning disable 0169
		static Delegate GetNextHandler ()
		{
			if (cb_next == null)
				cb_next = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Next);
			return cb_next;
		}

		static IntPtr n_Next (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Next result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Next ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='next' and count(parameter)=0]"
		[Register ("next", "()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetNextHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList Next ()
		{
			// Returns another KeyRecipientInfoList wrapper, so a caller moves between list
			// wrappers and calls Item on each one.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod ("next.()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for prev(), the counterpart of next().
		/// </summary>
		static Delegate cb_prev;
#pragma warning disable 0169
		static Delegate GetPrevHandler ()
		{
			if (cb_prev == null)
				cb_prev = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Prev);
			return cb_prev;
		}

		static IntPtr n_Prev (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Prev result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Prev ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyRecipientInfoList']/method[@name='prev' and count(parameter)=0]"
		[Register ("prev", "()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetPrevHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList Prev ()
		{
			// Returns the list wrapper that Java's prev() gives back and takes ownership of its
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod ("prev.()Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
