/*
 * Exposes a Java result-code class to managed code: a set of integer result codes, one shared
 * object read from the Java static field INSTANCE, and GetGroup, which asks that object which
 * Group a given code belongs to. Group wraps a Java enum with four bound constants and the
 * standard valueOf and values lookups. Every member except the integer constants forwards through
 * JNI, using the per-class member cache in _members to find the Java class, fields and methods,
 * and each returned reference is wrapped as a managed peer. A typical path is Instance, then
 * GetGroup(code), then comparing the result with one of the Group constants.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galtatec.Justinmobile.Sdk.Common
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java-side wrapper class, because the Java
	/// class already exists and this type only mirrors it.
	/// </summary>
	[Register("com/galtatec/justinmobile/sdk/common/OpResult", DoNotGenerateAcw = true)]
	public sealed class OpResult : Java.Lang.Object
	{
		/// <summary>
		/// JNI handle of the Java class, taken from the lookup cache in _members, for code in this
		/// assembly that needs to make raw JNI calls on the class.
		/// </summary>
		internal static new nint class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared lookup cache for this Java class. Every field and method id string below is
		/// resolved against it, so the JNI type name here must match the Register attribute
		/// exactly, or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/OpResult", typeof(OpResult));

		/// <summary>
		/// Handing the base class this type's member cache makes base-class JNI calls resolve
		/// against this Java class rather than against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			get
			{
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// represents, and the base invocation machinery compares against them when it dispatches
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this peer takes over that
		/// reference or makes its own. The constructor is internal because instances come from Java
		/// through Instance or GetObject, not from managed construction.
		/// </summary>
		internal OpResult(nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='INSTANCE']"
		[Register("INSTANCE")]
		public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult Instance
		{
			// Reads the Java static INSTANCE field on every access. Nothing is cached in managed
			// code, so each call makes a JNI field read.
			get
			{
				// The id is the field name followed by its JNI type signature, and both parts must
				// match the Java declaration.
				const string __id = "INSTANCE.Lcom/galtatec/justinmobile/sdk/common/OpResult;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				// TransferLocalRef lets the wrapper take ownership of the local reference returned
				// by the field read, so the caller does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/method[@name='getGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("getGroup", "(I)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
		public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group GetGroup(int opResult)
		{
			// Classifies a result code by calling Java's getGroup on this object, and the mapping
			// from code to Group lives entirely on the Java side. The codes declared below are not
			// contiguous (0, 2, 3, 6, 7, 10, 11, 14, 15, 18, 19, 22, 23, 26, 27, 30), so callers
			// should pass the named constants rather than loop over a numeric range. Because they
			// are C# const fields, their values are copied into calling assemblies at compile
			// time, and those assemblies must be rebuilt if a value changes.
			const string __id = "getGroup.(I)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
			try
			{
				// One JNI argument slot is allocated on the stack, and it lives only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(opResult);
				// The nonvirtual invocation runs OpResult's own getGroup implementation on this
				// object and bypasses virtual dispatch.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
				// The returned local reference is adopted by the Group wrapper, as in Instance.
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_ACCESS_GRANTED']"
		[Register ("AUTH_SUCCESS_ACCESS_GRANTED")]
		public const int AuthSuccessAccessGranted = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_ACCESS_POINT_IN_OFFICE']"
		[Register ("AUTH_SUCCESS_ACCESS_POINT_IN_OFFICE")]
		public const int AuthSuccessAccessPointInOffice = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_ACCESS_REJECTED']"
		[Register ("AUTH_SUCCESS_ACCESS_REJECTED")]
		public const int AuthSuccessAccessRejected = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_CANCELLED_KEY']"
		[Register ("AUTH_SUCCESS_CANCELLED_KEY")]
		public const int AuthSuccessCancelledKey = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_CLOSING_ROLLER']"
		[Register ("AUTH_SUCCESS_CLOSING_ROLLER")]
		public const int AuthSuccessClosingRoller = (int) 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_END_OFFICE']"
		[Register ("AUTH_SUCCESS_END_OFFICE")]
		public const int AuthSuccessEndOffice = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_FINGER_REQUIRED']"
		[Register ("AUTH_SUCCESS_FINGER_REQUIRED")]
		public const int AuthSuccessFingerRequired = (int) 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_KEY_PROCESSED']"
		[Register ("AUTH_SUCCESS_KEY_PROCESSED")]
		public const int AuthSuccessKeyProcessed = (int) 30;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_LOCKDOWN_REJECTION']"
		[Register ("AUTH_SUCCESS_LOCKDOWN_REJECTION")]
		public const int AuthSuccessLockdownRejection = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_LOW_BATT_REJECTION']"
		[Register ("AUTH_SUCCESS_LOW_BATT_REJECTION")]
		public const int AuthSuccessLowBattRejection = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_OPENING_ROLLER']"
		[Register ("AUTH_SUCCESS_OPENING_ROLLER")]
		public const int AuthSuccessOpeningRoller = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_PIN_REQUIRED']"
		[Register ("AUTH_SUCCESS_PIN_REQUIRED")]
		public const int AuthSuccessPinRequired = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_PRIVACY_REJECTION']"
		[Register ("AUTH_SUCCESS_PRIVACY_REJECTION")]
		public const int AuthSuccessPrivacyRejection = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_STOP_ROLLER']"
		[Register ("AUTH_SUCCESS_STOP_ROLLER")]
		public const int AuthSuccessStopRoller = (int) 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_UNKNOWN_RESULT']"
		[Register ("AUTH_SUCCESS_UNKNOWN_RESULT")]
		public const int AuthSuccessUnknownResult = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/field[@name='AUTH_SUCCESS_WAIT_SECOND_CARD']"
		[Register ("AUTH_SUCCESS_WAIT_SECOND_CARD")]
		public const int AuthSuccessWaitSecondCard = (int) 26;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']"
		[Register("com/galtatec/justinmobile/sdk/common/OpResult$Group", DoNotGenerateAcw=true)]
		public sealed partial class Group : global::Java.Lang.Enum
		{
			/// <summary>
			/// JNI handle of the nested Java enum class, whose JVM name uses $ to separate it from
			/// OpResult.
			/// </summary>
			internal static new nint class_ref
			{
				get
				{
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member cache for the nested enum. Its name must use the OpResult$Group form that the
			/// JVM uses for nested classes, or no Group field or method can be found.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/OpResult$Group", typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group));

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				get
				{
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override nint ThresholdClass
			{
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				get
				{
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType
			{
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				get
				{
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java enum constant. Instances are obtained only from the static
			/// properties, ValueOf, Values or GetGroup.
			/// </summary>
			internal Group(nint javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/field[@name='ACCEPTED']"
			[Register("ACCEPTED")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Accepted
			{
				// Each constant property reads its Java static field on every call. ACCEPTED,
				// FAILURE, REJECTED and UNKNOWN_RESULT are the constants bound here for comparing
				// against GetGroup results.
				get
				{
					// Field id: the constant name plus the enum's own JNI type signature.
					const string __id = "ACCEPTED.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue(__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/field[@name='FAILURE']"
			[Register("FAILURE")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Failure
			{
				get
				{
					// Same pattern as Accepted, reading the FAILURE field.
					const string __id = "FAILURE.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue(__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/field[@name='REJECTED']"
			[Register("REJECTED")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Rejected
			{
				get
				{
					// Same pattern as Accepted, reading the REJECTED field.
					const string __id = "REJECTED.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue(__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/field[@name='UNKNOWN_RESULT']"
			[Register("UNKNOWN_RESULT")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group UnknownResult
			{
				get
				{
					// Same pattern as Accepted, reading the UNKNOWN_RESULT field.
					const string __id = "UNKNOWN_RESULT.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue(__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("valueOf", "(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
			public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group ValueOf(string value)
			{
				// Looks up a constant by its Java name, so the argument must be the exact Java
				// constant name, such as "UNKNOWN_RESULT", not the C# property name
				// "UnknownResult". Java's enum valueOf is case-sensitive and throws
				// IllegalArgumentException for a name it does not know.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
				// Creates a Java string as a local reference that this method owns and must
				// release.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference in finally releases it even when the Java call
					// throws, so repeated lookups do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/class[@name='Group']/method[@name='values' and count(parameter)=0]"
			[Register("values", "()[Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
			public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group[] Values()
			{
				// Returns a new managed array of every Java constant in Java declaration order, so
				// changing the array does not affect other callers.
				const string __id = "values.()[Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
				try {
					// A null argument pointer is passed because values takes no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
					// GetArray copies the Java array into a managed array of Group wrappers, and
					// TransferLocalRef releases the local reference to the Java array.
					return (global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group));
				} finally {
				}
			}

		}
	}
}
