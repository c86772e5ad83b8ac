/*
 * Exposes a Java class as a managed type that hands out random bytes and manages key material,
 * forwarding every call through JNI to the Java object. Calls from managed code go through the
 * shared static _members table, which looks up Java methods and fields by name and JNI signature.
 * In the other direction, each n_ method is a callback that Java uses when a managed subclass
 * overrides a member; it finds the managed peer and calls the virtual member. Byte arrays are
 * copied between the managed and Java heaps in both directions, because neither side can use the
 * other's array directly.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyMaterialRng", DoNotGenerateAcw=true)]
	public class KeyMaterialRng : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IRandom {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			get {
				// The key "cCtx.J" names the Java field cCtx together with its JNI type J, which
				// is a 64-bit long, so reads and writes go straight to the Java object's field.
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// Returns the JNI handle of the Java class held by _members; ThresholdClass below returns
		/// the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap a Java object that already exists; transfer tells the base
		/// class whether it takes ownership of javaReference.
		/// </summary>
		protected KeyMaterialRng (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/constructor[@name='KeyMaterialRng' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyMaterialRng () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object first, for example
			// through a managed subclass, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creating the instance takes three steps in a fixed order: allocate the Java object,
			// take ownership of its local reference, then run the Java "()V" constructor with this
			// peer attached.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Holds the callback delegate that Java uses to reach getKeyMaterialLenMax. It is created
		/// on first request and reused afterwards.
		/// </summary>
		static Delegate cb_getKeyMaterialLenMax;
#pragma warning disable 0169
		static Delegate GetGetKeyMaterialLenMaxHandler ()
		{
			if (cb_getKeyMaterialLenMax == null)
				cb_getKeyMaterialLenMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyMaterialLenMax);
			return cb_getKeyMaterialLenMax;
		}

		static int n_GetKeyMaterialLenMax (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer means the lookup only borrows native__this, so the callback never
			// releases Java's reference.
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyMaterialLenMax;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='getKeyMaterialLenMax' and count(parameter)=0]"
		public virtual unsafe int KeyMaterialLenMax {
			[Register ("getKeyMaterialLenMax", "()I", "GetGetKeyMaterialLenMaxHandler")]
			get {
				const string __id = "getKeyMaterialLenMax.()I";
				// Calls the Java getter virtually, so a Java subclass's version is used. The int
				// comes back unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getKeyMaterialLenMin;
#pragma warning disable 0169
		static Delegate GetGetKeyMaterialLenMinHandler ()
		{
			if (cb_getKeyMaterialLenMin == null)
				cb_getKeyMaterialLenMin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyMaterialLenMin);
			return cb_getKeyMaterialLenMin;
		}

		static int n_GetKeyMaterialLenMin (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer the same way as n_GetKeyMaterialLenMax, then returns the
			// minimum length through a possibly overridden property.
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyMaterialLenMin;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='getKeyMaterialLenMin' and count(parameter)=0]"
		public virtual unsafe int KeyMaterialLenMin {
			[Register ("getKeyMaterialLenMin", "()I", "GetGetKeyMaterialLenMinHandler")]
			get {
				const string __id = "getKeyMaterialLenMin.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Holds the callback delegate for close, cached the same way as the other handlers.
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
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Passes no arguments, and any work done on close happens on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyMaterialRng;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng GetInstance (long cCtx)
		{
			// The signature gives a single long argument and a KeyMaterialRng result, which
			// matches the cCtx value this wrapper also exposes as a field.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyMaterialRng;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; an existing managed peer for that Java object is reused.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_random_I;
#pragma warning disable 0169
		static Delegate GetRandom_IHandler ()
		{
			if (cb_random_I == null)
				cb_random_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Random_I);
			return cb_random_I;
		}

		static IntPtr n_Random_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override returns a managed byte[]; NewArray copies it into a new Java
			// array, and that array is what Java receives.
			return JNIEnv.NewArray (__this.Random (dataLen));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("random", "(I)[B", "GetRandom_IHandler")]
		public virtual unsafe byte[] Random (int dataLen)
		{
			// The "(I)[B" signature takes an int and returns a Java byte array.
			const string __id = "random.(I)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed byte[] and releases the local
				// reference. The result's length is whatever Java returns; the code does not check
				// it against dataLen.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_reseed;
#pragma warning disable 0169
		static Delegate GetReseedHandler ()
		{
			if (cb_reseed == null)
				cb_reseed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reseed);
			return cb_reseed;
		}

		static void n_Reseed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Reseed, so a managed override runs whenever Java invokes reseed on
			// this object.
			__this.Reseed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='reseed' and count(parameter)=0]"
		[Register ("reseed", "()V", "GetReseedHandler")]
		public virtual unsafe void Reseed ()
		{
			const string __id = "reseed.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_resetKeyMaterial_arrayB;
#pragma warning disable 0169
		static Delegate GetResetKeyMaterial_arrayBHandler ()
		{
			if (cb_resetKeyMaterial_arrayB == null)
				cb_resetKeyMaterial_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ResetKeyMaterial_arrayB);
			return cb_resetKeyMaterial_arrayB;
		}

		static void n_ResetKeyMaterial_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyMaterial)
		{
			global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyMaterialRng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's array is copied into a managed array before the override sees it, so the
			// override's changes do not reach Java on their own.
			byte[] keyMaterial = (byte[]) JNIEnv.GetArray (native_keyMaterial, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ResetKeyMaterial (keyMaterial);
			// Copying back puts the override's writes into Java's array. For example, if the
			// override zeroes all bytes, the Java caller also sees zeros.
			if (keyMaterial != null)
				JNIEnv.CopyArray (keyMaterial, native_keyMaterial);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyMaterialRng']/method[@name='resetKeyMaterial' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("resetKeyMaterial", "([B)V", "GetResetKeyMaterial_arrayBHandler")]
		public virtual unsafe void ResetKeyMaterial (byte[] keyMaterial)
		{
			const string __id = "resetKeyMaterial.([B)V";
			// Java cannot read the managed array, so a Java copy is made here and passed as the
			// argument.
			var native_keyMaterial = JNIEnv.NewArray (keyMaterial);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyMaterial);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (keyMaterial != null) {
					// Copies the Java array back into keyMaterial after the call, so anything the
					// Java method wrote into the array shows up in the caller's array. The
					// copy-back and the release of the local reference happen only when
					// keyMaterial is not null.
					JNIEnv.CopyArray (native_keyMaterial, keyMaterial);
					JNIEnv.DeleteLocalRef (native_keyMaterial);
				}
				// Keeps the managed array reachable until the call and the copy-back have
				// finished.
				GC.KeepAlive (keyMaterial);
			}
		}

		/// <summary>
		/// The single lookup table for this class's Java field, methods and constructor, tied to
		/// both the Java class name and the managed type. All members above resolve their JNI IDs
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/crypto/foundation/KeyMaterialRng", typeof (KeyMaterialRng));
	}
}
