/*
 * Wraps a Java message object so managed code can read its epoch, maximum message length, version,
 * type and session id, serialize it, rebuild it from bytes and close it. The getters and methods
 * forward to the Java methods of the same lower-case name through the shared _members table, which
 * looks each one up by a "name.signature" key, while CCtx reads and writes a Java field directly.
 * Calls in the other direction run through the static n_ callbacks: when Java invokes one of these
 * methods on an instance backed by a managed subclass, the runtime takes the delegate from the
 * handler named in the Register attribute, resolves the managed peer and calls its possibly
 * overridden member. Instances come from the parameterless constructor, from Deserialize or from
 * GetInstance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']"
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/GroupSessionMessage", DoNotGenerateAcw=true)]
	public class GroupSessionMessage : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx; in the key "cCtx.J" the part after the dot is the
			// JNI type, where J means long.
			get {
					return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes the value straight into the Java object's field; nothing on this side checks
			// it.
			set {
					try {
						_members.InstanceFields.SetValue ("cCtx.J", this, value);
					} finally {
					}
			}
		}

		/// <summary>
		/// One table shared by every instance. It holds the Java class reference and resolves the
		/// field and method IDs named by the "name.signature" strings used below, so all calls in
		/// this class go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/GroupSessionMessage", typeof (GroupSessionMessage));

		/// <summary>
		/// Raw JNI handle of the bound Java class, for other code in the same assembly that needs
		/// the class reference itself.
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
			// Reports the Java class this wrapper binds. Together with ThresholdType, it lets the
			// base class tell instances of this exact type from instances of managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected GroupSessionMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each of these delegates is built on first use by its matching Get...Handler method and
		/// then reused, so repeated Java-to-managed calls share one delegate.
		/// </summary>
		static Delegate cb_getEpoch;
		static Delegate cb_getMaxMessageLen;
		static Delegate cb_getMessageVersion;
		static Delegate cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Epoch; the runtime calls it to get the native
		/// callback for getEpoch when a managed subclass overrides that getter.
		/// </summary>
		static Delegate GetGetEpochHandler ()
		{
			if (cb_getEpoch == null)
				cb_getEpoch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetEpoch);
			return cb_getEpoch;
		}

		/// <summary>
		/// Entry point from Java. It resolves the managed wrapper for native__this with
		/// DoNotTransfer, because Java still owns that reference, and returns the wrapper's Epoch,
		/// so an override in a managed subclass is what Java sees.
		/// </summary>
		static long n_GetEpoch (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Epoch;
		}

#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetMaxMessageLenHandler ()
		{
			if (cb_getMaxMessageLen == null)
				cb_getMaxMessageLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxMessageLen);
			return cb_getMaxMessageLen;
		}

		/// <summary>
		/// Same pattern as n_GetEpoch; the int result of MaxMessageLen goes back to Java as a JNI
		/// int.
		/// </summary>
		static int n_GetMaxMessageLen (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxMessageLen;
		}

#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetMessageVersionHandler ()
		{
			if (cb_getMessageVersion == null)
				cb_getMessageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMessageVersion);
			return cb_getMessageVersion;
		}

		/// <summary>
		/// Same pattern again, for MessageVersion.
		/// </summary>
		static int n_GetMessageVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageVersion;
		}

#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Turns the managed GroupMsgType result into a new local JNI reference, and the Java
		/// caller receives that reference.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type);
		}

#pragma warning restore 0169

		public virtual unsafe long Epoch {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getEpoch' and count(parameter)=0]"
			[Register ("getEpoch", "()J", "GetGetEpochHandler")]
			get {
				// The key is the method name plus its JNI signature. "()J" means no arguments and
				// a long result; the int getters below use "()I" in the same way.
				const string __id = "getEpoch.()J";
			try {
				// Passes null as the argument list because getEpoch takes no parameters.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}
	}

		public virtual unsafe int MaxMessageLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getMaxMessageLen' and count(parameter)=0]"
			[Register ("getMaxMessageLen", "()I", "GetGetMaxMessageLenHandler")]
			get {
				const string __id = "getMaxMessageLen.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}
	}

		public virtual unsafe int MessageVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getMessageVersion' and count(parameter)=0]"
			[Register ("getMessageVersion", "()I", "GetGetMessageVersionHandler")]
			get {
				const string __id = "getMessageVersion.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}
	}

		public virtual unsafe GroupMsgType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/galvivo/crypto/foundation/GroupMsgType;", "GetGetTypeHandler")]
			get {
				// The L...; form in the signature marks an object return type, here the Java
				// GroupMsgType class.
				const string __id = "getType.()Lcom/galvivo/crypto/foundation/GroupMsgType;";
			try {
				 // The Java call returns a local reference. TransferLocalRef hands it to the
				 // wrapper that GetObject finds or creates, so that wrapper, not this method, is
				 // responsible for releasing it.
				 return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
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

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Runs the managed Close, which for this type calls back into Java close.
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// In "()V", V means the Java method returns nothing.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/constructor[@name='GroupSessionMessage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GroupSessionMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass instance created from the Java side already has a handle when this runs.
			// The early return keeps a second Java object from being created; only a plain managed
			// new GroupSessionMessage() goes on.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes GetType() rather than this class, so a managed subclass is created as its
				// own registered Java counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java object to this wrapper first. FinishCreateInstance then runs
				// the Java ()V constructor on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='deserialize' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserialize", "([B)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage Deserialize (byte[] input)
		{
			const string __id = "deserialize.([B)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
			// Copies the managed bytes into a new Java byte array. This method must delete that
			// local reference itself.
			IntPtr native_input = JNIEnv.NewArray (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				// A static call, so no instance is passed; the one argument is the Java array
				// built above.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null input has a Java copy to read back and release.
				if (input != null) {
					// Copies the Java array back into input, so any change made on the Java side
					// during the call reaches the caller. Because this sits in finally, it runs
					// even when the call throws.
					JNIEnv.CopyArray (native_input, input);
					JNIEnv.DeleteLocalRef (native_input);
				}
				// Keeps input reachable until the Java call and the copy-back are done.
				GC.KeepAlive (input);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage GetInstance (long cCtx)
		{
			// "(J)" means the single argument is a long; cCtx is passed through as given.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Returns the wrapper for the object the static Java getInstance gives back and
				// takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getSessionId;
#pragma warning disable 0169
		static Delegate GetGetSessionIdHandler ()
		{
			if (cb_getSessionId == null)
				cb_getSessionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionId);
			return cb_getSessionId;
		}

		static IntPtr n_GetSessionId (IntPtr jnienv, IntPtr native__this)
		{
			// Builds a new Java byte array from the managed GetSessionId result, and the Java
			// caller receives that array's local reference.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSessionId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='getSessionId' and count(parameter)=0]"
		[Register ("getSessionId", "()[B", "GetGetSessionIdHandler")]
		public virtual unsafe byte[] GetSessionId ()
		{
			const string __id = "getSessionId.()[B";
			try {
				// "()[B" means a byte-array result. GetArray reads it into a managed byte[] and,
				// with TransferLocalRef, releases the Java reference afterwards.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			// Same as n_GetSessionId, but for the bytes produced by Serialize.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			try {
				// Uses the same array handling as GetSessionId; the bytes are the message's
				// serialized form, and a later Deserialize call takes them as input.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_serializeLen;
#pragma warning disable 0169
		static Delegate GetSerializeLenHandler ()
		{
			if (cb_serializeLen == null)
				cb_serializeLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SerializeLen);
			return cb_serializeLen;
		}

		static int n_SerializeLen (IntPtr jnienv, IntPtr native__this)
		{
			// Returns SerializeLen to Java as a JNI int.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SerializeLen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupSessionMessage']/method[@name='serializeLen' and count(parameter)=0]"
		[Register ("serializeLen", "()I", "GetSerializeLenHandler")]
		public virtual unsafe int SerializeLen ()
		{
			const string __id = "serializeLen.()I";
			try {
				// A plain int call with no arguments; the value comes entirely from the Java
				// serializeLen method.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}
	}
}
