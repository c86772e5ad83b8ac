/*
 * Exposes a Java class that turns an IAlgInfo into bytes, bridged both ways like the deserializer
 * above. Managed calls reach Java through the shared _members table using "name.signature" ids.
 * Java calls reach managed overrides through static n_ callbacks, whose cached delegates are named
 * in the Register attributes. Serialize gives back a managed copy of a Java byte array, while
 * SerializeInplace and SerializedLen give back plain ints computed on the Java side. An
 * IAsn1Writer can be passed through SetAsn1Writer, and the cCtx field is read and written straight
 * on the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Serialize <c> AlgInfo </c> </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoDerSerializer", DoNotGenerateAcw=true)]
	public class AlgInfoDerSerializer : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfoSerializer {
		/// <summary>
		/// One static lookup table bound to the Java class name; every call and field access below
		/// resolves its id through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfoDerSerializer", typeof (AlgInfoDerSerializer));

		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved, shared within the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base type uses this class handle, with ThresholdType, to tell calls on this exact
		/// type from calls on a managed subclass.
		/// </summary>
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

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper now owns
		/// the reference it is given.
		/// </summary>
		protected AlgInfoDerSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AlgInfoDerSerializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, as when Java made the object and only
			// the managed peer is being attached.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the real runtime type; GetType() matters when a managed
			// subclass calls this constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to exist before FinishCreateInstance runs the Java constructor on it;
			// TransferLocalRef gives the local reference to the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Filled lazily, once, by GetCloseHandler, which the Register attribute on Close names so
		/// the runtime can route Java calls to managed overrides.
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
		/// Java-to-managed entry for close; DoNotTransfer leaves the reference with Java, and the
		/// call goes through the virtual Close so an override runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// The lookup key joins the Java name and its signature; "()V" is no arguments and no
			// return value.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each access is a JNI field read or write of the Java long cCtx, with no managed copy
		/// kept.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cCtx.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/AlgInfoDerSerializer;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/AlgInfoDerSerializer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Runs the static Java factory with the given long and wraps the object it
				// returns, taking over the local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_serialize_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetSerialize_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_serialize_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_serialize_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Serialize_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_serialize_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Callback for Java's serialize: the IAlgInfo reference is wrapped without taking
		/// ownership, and the managed Serialize result becomes a new Java byte array.
		/// </summary>
		static IntPtr n_Serialize_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a fresh Java array, so later changes to the
			// managed array do not reach Java.
			return JNIEnv.NewArray (__this.Serialize (algInfo));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("serialize", "(Lcom/galvivo/crypto/foundation/AlgInfo;)[B", "GetSerialize_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe byte[] Serialize (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			const string __id = "serialize.(Lcom/galvivo/crypto/foundation/AlgInfo;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algInfo is sent as a null reference. A non-null one must be a
				// Java.Lang.Object peer, or the cast throws.
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java byte array is copied into a new managed byte[], and TransferLocalRef
				// frees its local reference once copied.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Holds algInfo reachable until Java returns, so the handle passed in stays valid
				// throughout the call.
				GC.KeepAlive (algInfo);
			}
		}

		static Delegate cb_serializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetSerializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_serializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_serializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SerializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_serializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Callback for Java's serializeInplace: wraps both references without owning them and
		/// returns the managed int result unchanged.
		/// </summary>
		static int n_SerializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			return __this.SerializeInplace (algInfo);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("serializeInplace", "(Lcom/galvivo/crypto/foundation/AlgInfo;)I", "GetSerializeInplace_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe int SerializeInplace (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Same argument handling as Serialize, but Java returns an int rather than an array,
			// so no array is copied back.
			const string __id = "serializeInplace.(Lcom/galvivo/crypto/foundation/AlgInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				// The int comes straight from Java; its meaning is set by the Java method.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		static Delegate cb_serializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetSerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_serializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_serializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_serializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Callback for Java's serializedLen; forwards the wrapped IAlgInfo to the virtual
		/// SerializedLen, so a managed override decides the answer.
		/// </summary>
		static int n_SerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algInfo)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_algInfo, JniHandleOwnership.DoNotTransfer);
			return __this.SerializedLen (algInfo);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("serializedLen", "(Lcom/galvivo/crypto/foundation/AlgInfo;)I", "GetSerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe int SerializedLen (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// The JNI signature takes one AlgInfo reference and returns an int, matching the int
			// returned here.
			const string __id = "serializedLen.(Lcom/galvivo/crypto/foundation/AlgInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps algInfo, and so its handle, alive until the Java call has returned.
				GC.KeepAlive (algInfo);
			}
		}

		static Delegate cb_setAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_;
#pragma warning disable 0169
		static Delegate GetSetAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
		{
			if (cb_setAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_ == null)
				cb_setAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_);
			return cb_setAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_;
		}

		/// <summary>
		/// Callback for Java's setAsn1Writer: wraps the writer reference without ownership and
		/// passes it to the virtual SetAsn1Writer.
		/// </summary>
		static void n_SetAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_asn1Writer)
		{
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer asn1Writer = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_asn1Writer, JniHandleOwnership.DoNotTransfer);
			__this.SetAsn1Writer (asn1Writer);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setAsn1Writer", "(Lcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetSetAsn1Writer_Lcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
		public virtual unsafe void SetAsn1Writer (global::Com.Galvivo.Crypto.Foundation.IAsn1Writer asn1Writer)
		{
			const string __id = "setAsn1Writer.(Lcom/galvivo/crypto/foundation/Asn1Writer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends a null reference for a null writer; otherwise the wrapper's handle, which
				// requires a Java.Lang.Object-based writer.
				__args [0] = new JniArgumentValue ((asn1Writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) asn1Writer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the writer wrapper reachable so its handle is not released while Java is
				// still using it in this call.
				GC.KeepAlive (asn1Writer);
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
			global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoDerSerializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				// Forwards to Java's setupDefaults with no arguments; nothing is returned or
				// checked on the managed side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
