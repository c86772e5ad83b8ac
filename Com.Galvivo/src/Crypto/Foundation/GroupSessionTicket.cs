/*
 * Wraps a Java ticket object that exposes a group session message through TicketMessage. It can
 * take a random source, apply default setup, start a ticket for a given session id and be closed.
 * The getters and methods forward to Java methods through the shared _members table, keyed by
 * "name.signature", and CCtx reads and writes the Java cCtx field directly. Calls from Java back
 * into managed overrides go through the static n_ callbacks, each reached through a delegate that
 * its handler creates once and then reuses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']"
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/GroupSessionTicket", DoNotGenerateAcw=true)]
	public class GroupSessionTicket : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx through the key "cCtx.J", where J is the JNI code for
			// long.
			get {
					return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes the value straight into the Java field, with no check on this side.
			set {
					try {
						_members.InstanceFields.SetValue ("cCtx.J", this, value);
					} finally {
					}
			}
		}

		/// <summary>
		/// One table shared by all instances. Every field, method and constructor call in this
		/// class resolves its Java ID through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/GroupSessionTicket", typeof (GroupSessionTicket));

		/// <summary>
		/// Raw JNI handle of the bound Java class, for other code in the same assembly.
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Paired with ThresholdType so the base class can tell this exact type from managed
			// subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// owns or borrows that reference.
		/// </summary>
		protected GroupSessionTicket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getTicketMessage;
#pragma warning disable 0169
		static Delegate GetGetTicketMessageHandler ()
		{
			if (cb_getTicketMessage == null)
				cb_getTicketMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTicketMessage);
			return cb_getTicketMessage;
		}

		/// <summary>
		/// Entry point from Java. It borrows native__this, reads the possibly overridden
		/// TicketMessage and returns it as a new local reference.
		/// </summary>
		static IntPtr n_GetTicketMessage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TicketMessage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Every read is a fresh Java call that yields a GroupSessionMessage wrapper, so callers
		/// that need it repeatedly can keep the result instead of reading the property again.
		/// </summary>
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage TicketMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='getTicketMessage' and count(parameter)=0]"
			[Register ("getTicketMessage", "()Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "GetGetTicketMessageHandler")]
			get {
				const string __id = "getTicketMessage.()Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
			try {
				 // TransferLocalRef gives the returned local reference to the message wrapper that
				 // GetObject finds or creates.
				 return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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

		/// <summary>
		/// Runs the managed Close, which for this type forwards to Java close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/constructor[@name='GroupSessionTicket' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GroupSessionTicket () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass instance created from Java already has a handle, so the method returns
			// here instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes GetType() so a managed subclass gets its own registered Java counterpart;
				// SetHandle binds that object to this wrapper before the constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/GroupSessionTicket;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket GetInstance (long cCtx)
		{
			// "(J)" means one long argument; cCtx is passed on as given, and the returned object's
			// local reference passes to the new wrapper.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/GroupSessionTicket;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The name carries the Java parameter type, so a second setRng overload taking a different
		/// type would get its own delegate.
		/// </summary>
		static Delegate cb_setRng_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRng_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRng_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRng_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRng_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRng_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Called from Java. Both this and rng are resolved with DoNotTransfer, so the Java
		/// references stay owned by the caller, and rng arrives as the managed IRandom wrapper for
		/// that Java object.
		/// </summary>
		static void n_SetRng_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rng)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom rng = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_rng, JniHandleOwnership.DoNotTransfer);
			__this.SetRng (rng);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='setRng' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("setRng", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRng_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRng (global::Com.Galvivo.Crypto.Foundation.IRandom rng)
		{
			const string __id = "setRng.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rng becomes a null Java reference. Any other rng must be a
				// Java.Lang.Object so that its Handle can be passed; otherwise the cast throws
				// InvalidCastException.
				__args [0] = new JniArgumentValue ((rng == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rng).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps rng alive until Java returns, so the handle passed above stays valid for
				// the whole call.
				GC.KeepAlive (rng);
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
			// Borrows native__this and runs the possibly overridden SetupDefaults.
			global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='setupDefaults' and count(parameter)=0]"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				// Takes no arguments; which defaults are applied is decided by the Java
				// setupDefaults method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setupTicketAsNew_arrayB;
#pragma warning disable 0169
		static Delegate GetSetupTicketAsNew_arrayBHandler ()
		{
			if (cb_setupTicketAsNew_arrayB == null)
				cb_setupTicketAsNew_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetupTicketAsNew_arrayB);
			return cb_setupTicketAsNew_arrayB;
		}

		/// <summary>
		/// Called from Java. It reads the Java array into a managed byte[], runs the managed
		/// SetupTicketAsNew on it, and then writes that array back.
		/// </summary>
		static void n_SetupTicketAsNew_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionId)
		{
			global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionTicket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] sessionId = (byte[]) JNIEnv.GetArray (native_sessionId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetupTicketAsNew (sessionId);
			// The copy-back makes any change the override made to sessionId visible to the Java
			// caller; it is skipped when there is no managed array.
			if (sessionId != null)
				JNIEnv.CopyArray (sessionId, native_sessionId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionTicket']/method[@name='setupTicketAsNew' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setupTicketAsNew", "([B)V", "GetSetupTicketAsNew_arrayBHandler")]
		public virtual unsafe void SetupTicketAsNew (byte[] sessionId)
		{
			const string __id = "setupTicketAsNew.([B)V";
			// Makes a new Java copy of sessionId, which this method must release itself.
			IntPtr native_sessionId = JNIEnv.NewArray (sessionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null sessionId has a Java copy to read back and delete.
				if (sessionId != null) {
					// Copies the Java array back into sessionId so any change made during the call
					// reaches the caller; this runs even if the call throws.
					JNIEnv.CopyArray (native_sessionId, sessionId);
					JNIEnv.DeleteLocalRef (native_sessionId);
				}
				// Keeps sessionId reachable until the call and the copy-back have finished.
				GC.KeepAlive (sessionId);
			}
		}
	}
}
