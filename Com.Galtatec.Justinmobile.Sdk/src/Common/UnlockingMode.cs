/*
 * Mirrors a Java enum of unlocking modes, OFFICE_MODE and STANDARD_MODE. Type reads each
 * constant's code from Java as a signed byte, and the nested Companion object's FromInt takes a
 * byte of that same JNI type and returns a constant, with both conversions computed in Java. As in
 * the other enum wrappers, every member makes a JNI call through a per-class member cache and
 * wraps returned references as managed peers. The Kotlin import supplies the
 * DefaultConstructorMarker type used by the Companion constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using global::Kotlin.Jvm.Internal;

namespace Com.Galtatec.Justinmobile.Sdk.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']"
	[Register("com/galtatec/justinmobile/sdk/common/UnlockingMode", DoNotGenerateAcw=true)]
	public sealed partial class UnlockingMode : global::Java.Lang.Enum
	{
		internal static new nint class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member cache for the outer enum. The nested Companion has its own cache, so ids
		/// belonging to one class cannot be resolved through the other.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/UnlockingMode", typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode));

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
		/// Wraps an existing Java enum constant. Instances come only from the static properties,
		/// ValueOf, Values or FromInt.
		/// </summary>
		internal UnlockingMode(nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/class[@name='Companion']"
		[Register("com/galtatec/justinmobile/sdk/common/UnlockingMode$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object
		{
			/// <summary>
			/// JNI handle of the Companion class, named UnlockingMode$Companion on the JVM.
			/// </summary>
			internal static new nint class_ref
			{
				get
				{
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate member cache for the Companion class, used by its constructor and by
			/// FromInt.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/galtatec/justinmobile/sdk/common/UnlockingMode$Companion", typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode.Companion));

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
			/// Wraps an existing Java Companion object without creating a new one.
			/// </summary>
			internal Companion(nint javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/class[@name='Companion']/constructor"
			[Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is non-zero here only when a Java object is already attached to this
				// peer, and in that case no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a null reference; otherwise its handle is
					// passed.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// StartCreateInstance allocates the Java object for the runtime type without
					// running the constructor yet. The signature string selects the one-argument
					// constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					// The handle must be attached before FinishCreateInstance runs the Java
					// constructor, so the new Java object is already linked to this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's managed wrapper reachable until the JNI calls finish, so
					// its handle is not released while Java is still using it.
					GC.KeepAlive(_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/class[@name='Companion']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register("fromInt", "(B)Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;", "")]
			public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode FromInt(sbyte value)
			{
				// Maps a Java byte (signed, -128 to 127) to an UnlockingMode by calling Java's
				// fromInt on this Companion, and the mapping is defined entirely in Java. A caller
				// holding an unsigned value must cast it first: an unchecked (sbyte)200 gives -56,
				// which is the value Java receives.
				const string __id = "fromInt.(B)Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(value);
					// The nonvirtual call runs Companion's own fromInt on this instance.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
					// The returned local reference is adopted by the UnlockingMode wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}

		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/field[@name='OFFICE_MODE']"
		[Register("OFFICE_MODE")]
		public static global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode OfficeMode
		{
			// Reads the OFFICE_MODE static field on every access.
			get
			{
				const string __id = "OFFICE_MODE.Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/field[@name='STANDARD_MODE']"
		[Register("STANDARD_MODE")]
		public static global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode StandardMode
		{
			// Same pattern as OfficeMode, reading STANDARD_MODE.
			get
			{
				const string __id = "STANDARD_MODE.Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/method[@name='getType' and count(parameter)=0]"
		public unsafe sbyte Type
		{
			// Type calls Java's getType on each access and returns a signed byte, the same JNI
			// type that FromInt accepts. Java bytes are signed, so a code written as 0x80 or
			// higher arrives as a negative number; for example, 0xC8 reads as -56.
			[Register("getType", "()B", "")]
			get
			{
				const string __id = "getType.()B";
				try
				{
					// The primitive result comes back directly, so no reference needs to be
					// wrapped or released.
					var __rm = _members.InstanceMethods.InvokeNonvirtualSByteMethod(__id, this, null);
					return __rm;
				}
				finally
				{
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("valueOf", "(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;", "")]
		public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode ValueOf(string value)
		{
			// Expects the Java constant name, "OFFICE_MODE" or "STANDARD_MODE", not the C#
			// property name. An unknown or differently cased name makes Java's valueOf throw
			// IllegalArgumentException.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
			// Local reference to the Java string, owned by this method.
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string even if valueOf throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingMode']/method[@name='values' and count(parameter)=0]"
		[Register("values", "()[Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;", "")]
		public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode[] Values()
		{
			// Returns a new managed copy of all constants in Java declaration order.
			const string __id = "values.()[Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
				// GetArray copies the Java array into UnlockingMode wrappers and releases the
				// array's local reference.
				return (global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode));
			} finally {
			}
		}

	}
}
