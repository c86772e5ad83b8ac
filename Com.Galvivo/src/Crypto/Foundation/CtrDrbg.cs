/*
 * Lets managed code configure a Java object implementing IRandom and draw bytes from it, and lets
 * Java calls on that object reach managed overrides. The two properties map to Java getter and
 * setter pairs, and each method forwards one call, named by Java method name and JNI signature,
 * through the static _members table to the Java instance behind this wrapper's handle. Byte arrays
 * are copied across in both directions, and the entropy source given to SetEntropySource is kept
 * alive until its Java call returns. The static n_ methods form the reverse path, bound by Java
 * through the handler getters named in the Register attributes. No argument, result or call order
 * is checked here; values go to Java unchanged.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']"
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/CtrDrbg", DoNotGenerateAcw=true)]
    public class CtrDrbg : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IRandom {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx (JNI type code J) on every access; nothing is cached
			// on the managed side.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Stores any long, zero and negatives included, straight into the Java field.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// Class handle from _members, shared by every instance of this wrapper.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table so its own lookups hit the
		/// same Java class as the calls below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType below, names the Java class and managed type this wrapper binds, both
		/// taken from _members so they cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor; transfer says whether
		/// the wrapper takes over the reference.
		/// </summary>
		protected CtrDrbg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/constructor[@name='CtrDrbg' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CtrDrbg () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A nonzero handle means a Java object is already bound to this wrapper, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Allocates for GetType() so a managed subclass gets its own registered Java class;
			// SetHandle must come before FinishCreateInstance, which runs the Java ()V
			// constructor, so callbacks made during construction find this peer.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate, created lazily the first time the runtime asks for the getEntropyLen
		/// callback.
		/// </summary>
		static Delegate cb_getEntropyLen;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the EntropyLen getter; the runtime calls it when
		/// binding the Java method to managed code.
		/// </summary>
		static Delegate GetGetEntropyLenHandler ()
		{
			if (cb_getEntropyLen == null)
				cb_getEntropyLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEntropyLen);
			return cb_getEntropyLen;
		}

		/// <summary>
		/// Java-to-managed path: wraps the handle without owning it, since the reference belongs to
		/// the JNI call, then reads the virtual property so an override answers.
		/// </summary>
		static int n_GetEntropyLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EntropyLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callbacks use the PPI_V shape: two pointers, one int, no result.
		/// </summary>
		static Delegate cb_setEntropyLen_I;
#pragma warning disable 0169
		static Delegate GetSetEntropyLen_IHandler ()
		{
			if (cb_setEntropyLen_I == null)
				cb_setEntropyLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEntropyLen_I);
			return cb_setEntropyLen_I;
		}

		/// <summary>
		/// Java's int argument reaches the virtual EntropyLen setter unchanged.
		/// </summary>
		static void n_SetEntropyLen_I (IntPtr jnienv, IntPtr native__this, int len)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EntropyLen = len;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getReseedInterval, built the same lazy way as above.
		/// </summary>
		static Delegate cb_getReseedInterval;
#pragma warning disable 0169
		static Delegate GetGetReseedIntervalHandler ()
		{
			if (cb_getReseedInterval == null)
				cb_getReseedInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReseedInterval);
			return cb_getReseedInterval;
		}

		static int n_GetReseedInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReseedInterval;
		}
#pragma warning restore 0169

		static Delegate cb_setReseedInterval_I;
#pragma warning disable 0169
		static Delegate GetSetReseedInterval_IHandler ()
		{
			if (cb_setReseedInterval_I == null)
				cb_setReseedInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReseedInterval_I);
			return cb_setReseedInterval_I;
		}

		/// <summary>
		/// Passes Java's interval to the virtual setter with no range check.
		/// </summary>
		static void n_SetReseedInterval_I (IntPtr jnienv, IntPtr native__this, int interval)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReseedInterval = interval;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the close callback.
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
		/// Routes a Java close call to the virtual Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static Delegate cb_enablePredictionResistance;
#pragma warning disable 0169
		static Delegate GetEnablePredictionResistanceHandler ()
		{
			if (cb_enablePredictionResistance == null)
				cb_enablePredictionResistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnablePredictionResistance);
			return cb_enablePredictionResistance;
		}

		/// <summary>
		/// Routes Java's enablePredictionResistance to the virtual method; no value flows either
		/// way.
		/// </summary>
		static void n_EnablePredictionResistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnablePredictionResistance ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CtrDrbg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.CtrDrbg GetInstance (long cCtx)
		{
			// Calls the static Java getInstance(long) with one stack-allocated argument and wraps
			// the result, taking over the returned local reference.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CtrDrbg;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for random(int), which returns an object reference, hence the PPI_L
		/// shape.
		/// </summary>
		static Delegate cb_random_I;
#pragma warning disable 0169
		static Delegate GetRandom_IHandler ()
		{
			if (cb_random_I == null)
				cb_random_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Random_I);
			return cb_random_I;
		}

		/// <summary>
		/// NewArray copies the bytes from the virtual Random into a new Java byte array and hands
		/// Java its local reference; the managed array itself is not shared.
		/// </summary>
		static IntPtr n_Random_I (IntPtr jnienv, IntPtr native__this, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Random (dataLen));
		}
#pragma warning restore 0169

		static Delegate cb_reseed;
#pragma warning disable 0169
		static Delegate GetReseedHandler ()
		{
			if (cb_reseed == null)
				cb_reseed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reseed);
			return cb_reseed;
		}

		/// <summary>
		/// Routes a Java reseed call to the virtual Reseed.
		/// </summary>
		static void n_Reseed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reseed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setEntropySource callback, which takes one object argument
		/// (PPL_V shape).
		/// </summary>
		static Delegate cb_setEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_;
#pragma warning disable 0169
		static Delegate GetSetEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_Handler ()
		{
			if (cb_setEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_ == null)
				cb_setEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_);
			return cb_setEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_;
		}

		/// <summary>
		/// Wraps both incoming handles without owning them, so the managed method sees the same
		/// entropy source object Java passed.
		/// </summary>
		static void n_SetEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entropySource)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IEntropySource entropySource = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IEntropySource> (native_entropySource, JniHandleOwnership.DoNotTransfer);
			__this.SetEntropySource (entropySource);
		}
#pragma warning restore 0169

		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Routes Java's setupDefaults to the virtual SetupDefaults.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CtrDrbg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CtrDrbg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='getEntropyLen' and count(parameter)=0]"
		public virtual unsafe int EntropyLen {
			// Getter and setter bind to separate Java methods, getEntropyLen and setEntropyLen,
			// each with its own handler.
			[Register ("getEntropyLen", "()I", "GetGetEntropyLenHandler")]
			get {
				const string __id = "getEntropyLen.()I";
				try {
					// A virtual JNI call, so a Java override of getEntropyLen is what answers.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='setEntropyLen' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEntropyLen", "(I)V", "GetSetEntropyLen_IHandler")]
			set {
				const string __id = "setEntropyLen.(I)V";
				try {
					// The value travels as one int in a single stack slot; setting EntropyLen to
					// 48, for example, calls Java setEntropyLen(48) with no managed check.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='getReseedInterval' and count(parameter)=0]"
		public virtual unsafe int ReseedInterval {
			// Same getter and setter pairing as EntropyLen, here for getReseedInterval and
			// setReseedInterval.
			[Register ("getReseedInterval", "()I", "GetGetReseedIntervalHandler")]
			get {
				const string __id = "getReseedInterval.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='setReseedInterval' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReseedInterval", "(I)V", "GetSetReseedInterval_IHandler")]
			set {
				// Any int, zero or negative included, is passed to Java as given.
				const string __id = "setReseedInterval.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("random", "(I)[B", "GetRandom_IHandler")]
		public virtual unsafe byte[] Random (int dataLen)
		{
			// Asks Java for dataLen bytes, passed as one int argument.
			const string __id = "random.(I)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed byte[] and releases the local
				// reference; the length is whatever Java returned, so Random(32) yields 32 bytes
				// only if Java produced 32.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='reseed' and count(parameter)=0]"
		[Register ("reseed", "()V", "GetReseedHandler")]
		public virtual unsafe void Reseed ()
		{
			// Calls Java reseed; nothing is returned and no state is held on the managed side.
			const string __id = "reseed.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='setEntropySource' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.EntropySource']]"
		[Register ("setEntropySource", "(Lcom/galvivo/crypto/foundation/EntropySource;)V", "GetSetEntropySource_Lcom_galvivo_crypto_foundation_EntropySource_Handler")]
		public virtual unsafe void SetEntropySource (global::Com.Galvivo.Crypto.Foundation.IEntropySource entropySource)
		{
			const string __id = "setEntropySource.(Lcom/galvivo/crypto/foundation/EntropySource;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source is sent as a zero handle, which Java sees as null; a non-null one
				// must derive from Java.Lang.Object, or the cast throws InvalidCastException
				// before any Java call.
				__args [0] = new JniArgumentValue ((entropySource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entropySource).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the source wrapper reachable until the JNI call has returned, so it cannot
				// be collected and its handle released while Java is still using it.
				GC.KeepAlive (entropySource);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			// Calls Java setupDefaults with no arguments.
			const string __id = "setupDefaults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Only the Java close runs; this wrapper is not disposed and its handle stays bound.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CtrDrbg']/method[@name='enablePredictionResistance' and count(parameter)=0]"
		[Register ("enablePredictionResistance", "()V", "GetEnablePredictionResistanceHandler")]
		public virtual unsafe void EnablePredictionResistance ()
		{
			// Calls Java enablePredictionResistance; no argument or result.
			const string __id = "enablePredictionResistance.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Member table for com/galvivo/crypto/foundation/CtrDrbg and this type; it resolves every
		/// name-and-signature key above and, being static, is built once on first use of the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CtrDrbg", typeof (CtrDrbg));
	}
}
