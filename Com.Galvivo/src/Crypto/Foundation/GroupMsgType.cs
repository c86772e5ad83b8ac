/*
 * Wraps the Java enum com/galvivo/crypto/foundation/GroupMsgType for C#. It exposes the two
 * constants GROUP_INFO and REGULAR, each constant's integer code, and static lookups by code, by
 * name and for all values. Each member forwards through _members to the Java class, either reading
 * a static field or invoking a method by JNI name and signature. Returned references are wrapped
 * as GroupMsgType peers that take over the local reference, and each constant getter reads the
 * Java static field again on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/GroupMsgType", DoNotGenerateAcw=true)]
	public sealed class GroupMsgType : global::Java.Lang.Enum {

		/// <summary>
		/// Tied to the Java enum class; it serves the static field reads, the static method calls
		/// and the instance method call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/GroupMsgType", typeof (GroupMsgType));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/field[@name='GROUP_INFO']"
		[Register ("GROUP_INFO")]
		public static global::Com.Galvivo.Crypto.Foundation.GroupMsgType GroupInfo {
			get {
				const string __id = "GROUP_INFO.Lcom/galvivo/crypto/foundation/GroupMsgType;";
				try {
					// GetObjectValue returns a local reference, and TransferLocalRef hands it to
					// the resulting wrapper, so repeated reads do not accumulate references.
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/field[@name='REGULAR']"
		[Register ("REGULAR")]
		public static global::Com.Galvivo.Crypto.Foundation.GroupMsgType Regular {
			get {
				const string __id = "REGULAR.Lcom/galvivo/crypto/foundation/GroupMsgType;";
				try {
					// Same read as GroupInfo, for the REGULAR field.
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java enum class, taken from _members; new hides the inherited member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// ThresholdClass and ThresholdType give the Java class and managed type this binding
			// was declared for; the base class compares against them to decide how to dispatch
			// calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer saying whether this wrapper now owns it;
		/// GetObject needs this constructor to turn a Java GroupMsgType into a managed one.
		/// </summary>
		internal GroupMsgType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/method[@name='getCode' and count(parameter)=0]"
		public int Code {
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				try {
				// Calls Java getCode on this constant every time the property is read; the value
				// returned is whatever int the Java enum assigns to that constant.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/method[@name='fromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromCode", "(I)Lcom/galvivo/crypto/foundation/GroupMsgType;", "")]
		public static new unsafe global::Com.Galvivo.Crypto.Foundation.GroupMsgType FromCode (int code)
		{
			const string __id = "fromCode.(I)Lcom/galvivo/crypto/foundation/GroupMsgType;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				// Passes code to the Java static fromCode and wraps its result; which code maps to
				// which constant is decided on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/GroupMsgType;", "")]
		public static new unsafe global::Com.Galvivo.Crypto.Foundation.GroupMsgType ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/GroupMsgType;";
			// The C# name is copied into a new Java string, and the finally block deletes that
			// local reference even when valueOf throws, as it does for a name that matches no
			// constant.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='GroupMsgType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/crypto/foundation/GroupMsgType;", "")]
		public static new unsafe global::Com.Galvivo.Crypto.Foundation.GroupMsgType[] Values ()
		{
			const string __id = "values.()[Lcom/galvivo/crypto/foundation/GroupMsgType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() returns a new Java array; GetArray copies its elements into a managed
				// GroupMsgType[] and, through TransferLocalRef, releases the Java array reference.
				return (global::Com.Galvivo.Crypto.Foundation.GroupMsgType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galvivo.Crypto.Foundation.GroupMsgType));
		}

	}
}
