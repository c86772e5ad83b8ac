/*
 * Mirrors a two-constant Java enum, V1 and V2, for managed code. The constants, ValueOf and Values
 * all go through JNI using the per-class member cache in _members. Every returned Java reference
 * is wrapped as a managed peer that takes over the local reference. Nothing is cached on the
 * managed side, so each property read is a fresh JNI field access.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galtatec.Justinmobile.Sdk.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='TechnologyVersion']"
	[Register("com/galtatec/justinmobile/sdk/common/TechnologyVersion", DoNotGenerateAcw=true)]
	public sealed partial class TechnologyVersion : global::Java.Lang.Enum
	{
		/// <summary>
		/// JNI handle of the Java enum class, read from the member cache.
		/// </summary>
		internal static new nint class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member cache keyed by the Java class name. The field and method id strings below are
		/// resolved against it, so the name must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/TechnologyVersion", typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion));

		/// <summary>
		/// Gives the base class this enum's member cache so its JNI calls resolve against
		/// TechnologyVersion.
		/// </summary>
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
		/// Wraps an existing Java enum constant. The constructor is internal because instances come
		/// only from the static members.
		/// </summary>
		internal TechnologyVersion(nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='TechnologyVersion']/field[@name='V1']"
		[Register("V1")]
		public static global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion V1
		{
			// Reads Java's V1 static field on every access and wraps the returned reference.
			get
			{
				const string __id = "V1.Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='TechnologyVersion']/field[@name='V2']"
		[Register("V2")]
		public static global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion V2
		{
			// Same pattern as V1, reading the V2 field.
			get
			{
				const string __id = "V2.Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='TechnologyVersion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("valueOf", "(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;", "")]
		public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion ValueOf(string value)
		{
			// The argument must be the Java constant name, "V1" or "V2". Java's enum valueOf is
			// case-sensitive, so "v1" throws IllegalArgumentException.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;";
			// The Java string is a local reference owned here and released in finally.
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even when valueOf throws, so a failed lookup does not leak the local
				// reference.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='TechnologyVersion']/method[@name='values' and count(parameter)=0]"
		[Register("values", "()[Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;", "")]
		public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion[] Values()
		{
			// Java's values returns a new array on each call. GetArray then copies it into a
			// managed array of wrappers in Java declaration order and releases the Java array's
			// local reference.
			const string __id = "values.()[Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
				return (global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion));
			} finally {
			}
		}

	}
}
