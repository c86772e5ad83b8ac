/*
 * Gives C# access to a Java object that describes a salted key derivation setup: its AlgId, a
 * nested IAlgInfo for the hash, an iteration count and a salt byte array. Each call forwards over
 * JNI by name and signature through the static _members table. Instances come from the public
 * constructor, from GetInstance with a long cCtx value, or from the protected constructor when the
 * runtime wraps an existing Java reference. Each overridable member pairs a lazily built delegate
 * with a static n_ callback, so Java can reach managed overrides.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Holds Salted KDF algorithm identifiers</para>
	/// </summary>
	/// <java-name>com/galvivo/crypto/foundation/SaltedKdfAlgInfo</java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/SaltedKdfAlgInfo", DoNotGenerateAcw=true)]
	public class SaltedKdfAlgInfo : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfo, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// The single lookup table for this class; all member access below resolves through it by
		/// the Java name and signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/SaltedKdfAlgInfo", typeof (SaltedKdfAlgInfo));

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
			// Handle of the bound Java class, read by the base class along with ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <java-name>
		/// cCtx
		/// </java-name>
		[Register ("cCtx")]
		public long CCtx {
			// The getter and setter each make a direct JNI access to the Java long field cCtx;
			// nothing is stored in the wrapper.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of it.
		/// </summary>
		protected SaltedKdfAlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe SaltedKdfAlgInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle was already attached during base construction, so only
			// one Java object backs this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// SetHandle takes the local reference from StartCreateInstance before
			// FinishCreateInstance runs, so the wrapper has its peer by the time construction
			// finishes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		/// <summary>
		/// Each delegate cache is filled on its first request and then reused. The runtime locates
		/// it through the handler name in the matching Register attribute.
		/// </summary>
		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Java callback: recovers the wrapper without taking ownership, calls the virtual AlgId,
		/// and hands the result back as a new local reference.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// The AlgId wrapper adopts the local reference that algId() returned.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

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
			global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Forwards to Java close() only; the wrapper's own handle stays in place.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/SaltedKdfAlgInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/SaltedKdfAlgInfo;";
			try {
				// One stack slot passes the long cCtx into the static Java getInstance(long).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is owned by the new SaltedKdfAlgInfo wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_hashAlgInfo;
#pragma warning disable 0169
		static Delegate GetHashAlgInfoHandler ()
		{
			if (cb_hashAlgInfo == null)
				cb_hashAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HashAlgInfo);
			return cb_hashAlgInfo;
		}

		static IntPtr n_HashAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HashAlgInfo ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// hashAlgInfo
		/// </java-name>
		[Register ("hashAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHashAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo HashAlgInfo ()
		{
			const string __id = "hashAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// Returns the nested hash algorithm description as an IAlgInfo wrapper that owns
				// the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_iterationCount;
#pragma warning disable 0169
		static Delegate GetIterationCountHandler ()
		{
			if (cb_iterationCount == null)
				cb_iterationCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_IterationCount);
			return cb_iterationCount;
		}

		static int n_IterationCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual IterationCount so that a managed override supplies the value Java
			// sees.
			return __this.IterationCount ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// iterationCount
		/// </java-name>
		[Register ("iterationCount", "()I", "GetIterationCountHandler")]
		public virtual unsafe int IterationCount ()
		{
			const string __id = "iterationCount.()I";
			try {
				// Returns Java iterationCount() as an int; nothing here checks its sign or size.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for salt(), whose Java signature returns a byte array.
		/// </summary>
		static Delegate cb_salt;
#pragma warning disable 0169
		static Delegate GetSaltHandler ()
		{
			if (cb_salt == null)
				cb_salt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Salt);
			return cb_salt;
		}

		static IntPtr n_Salt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SaltedKdfAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java byte array from the managed Salt result and returns its handle to
			// Java.
			return JNIEnv.NewArray (__this.Salt ());
		}
#pragma warning restore 0169

		[Register ("salt", "()[B", "GetSaltHandler")]
		public virtual unsafe byte[] Salt ()
		{
			const string __id = "salt.()[B";
			try {
				// Converts the Java byte array from salt() into a managed byte[], taking ownership
				// of the returned local reference.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
