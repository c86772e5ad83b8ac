/*
 * Wraps a Java value object that carries an unlocking mode and a technology version, along with
 * its nested Java builder. Both constructors with arguments, and the builder's no-argument
 * constructor, create the Java object in three steps: start creation, bind the handle to this
 * peer, then finish construction. When a handle is already present, they skip creation. Getters
 * and builder methods call Java methods non-virtually by a "name.signature" key and wrap each
 * returned reference as a managed peer that takes ownership of it. Builder setters and Copy return
 * a builder peer so calls can be chained, and Build returns a new UnlockingParams.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galtatec.Justinmobile.Sdk.Common;

[Register("com/galtatec/justinmobile/sdk/common/UnlockingParams", DoNotGenerateAcw=true)]
public sealed class UnlockingParams : global::Java.Lang.Object
{

	/// <summary>
	/// The Java class of UnlockingParams, read from the shared peer-member table; "new" hides the
	/// base member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		// Threshold class is the declared Java class from _members, not the runtime class of the
		// object.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Constructor the runtime uses to wrap an existing handle, such as the one GetObject wraps
	/// when Build returns; the transfer argument decides whether this peer takes over the
	/// reference.
	/// </summary>
	internal UnlockingParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Every constructor, getter and builder call in this class resolves its Java member through
	/// this table using the exact JNI signature strings below.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/UnlockingParams", typeof (UnlockingParams));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams']/constructor[@name='UnlockingParams' and count(parameter)=2 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.UnlockingMode'] and parameter[2][@type='com.galtatec.justinmobile.sdk.common.TechnologyVersion']]"
	[Register (".ctor", "(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", "")]
	public unsafe UnlockingParams (global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode? unlockingMode, global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion? technologyVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a handle is already bound, the Java object already exists, so a second one is not
		// created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes a null Java reference (IntPtr.Zero); this wrapper
			// does not check either argument.
			__args [0] = new JniArgumentValue ((unlockingMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unlockingMode).Handle);
			__args [1] = new JniArgumentValue ((technologyVersion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) technologyVersion).Handle);
			// Creation is split into three steps: start returns the new Java reference, SetHandle
			// binds it with TransferLocalRef so this peer owns it, and finish completes
			// construction with the same signature and arguments. The signature strings in both
			// calls must match the registered constructor exactly.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", this, __args);
		} finally {
			// __args holds only raw handles, so the argument peers are kept reachable until the
			// JNI calls above have returned.
			global::System.GC.KeepAlive (unlockingMode);
			global::System.GC.KeepAlive (technologyVersion);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams']/method[@name='getTechnologyVersion' and count(parameter)=0]"
	public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion TechnologyVersion {
		[Register ("getTechnologyVersion", "()Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;", "")]
		get {
			const string __id = "getTechnologyVersion.()Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;";
			// A non-virtual call runs UnlockingParams' own getter even on a Java subclass; passing
			// null means no arguments.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the peer. If Java returns
			// null, the getter yields null despite its non-nullable type.
			return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams']/method[@name='getUnlockingMode' and count(parameter)=0]"
	public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode UnlockingMode {
		[Register ("getUnlockingMode", "()Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;", "")]
		get {
			const string __id = "getUnlockingMode.()Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;";
			// Same non-virtual getter pattern as TechnologyVersion, returning the stored mode.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Nested peer for the Java builder, with its own class, peer-member table and threshold
	/// members that mirror the outer class.
	/// </summary>
	[Register ("com/galtatec/justinmobile/sdk/common/UnlockingParams$Builder", DoNotGenerateAcw=true)]
	public sealed class Builder : global::Java.Lang.Object
	{

		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The builder's Java members are looked up under the nested class name ending in $Builder,
		/// separate from the outer table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/UnlockingParams$Builder", typeof (Builder));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/constructor[@name='UnlockingParams.Builder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java builder when one is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// No-argument constructor, so the arguments pointer is null; the same start, bind and
			// finish order applies.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/constructor[@name='UnlockingParams.Builder' and count(parameter)=2 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.UnlockingMode'] and parameter[2][@type='com.galtatec.justinmobile.sdk.common.TechnologyVersion']]"
		[Register (".ctor", "(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", "")]
		public unsafe Builder (global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode? unlockingMode, global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion? technologyVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard, now before the two-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null mode or version values reach the Java constructor as null references.
				__args [0] = new JniArgumentValue ((unlockingMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unlockingMode).Handle);
				__args [1] = new JniArgumentValue ((technologyVersion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) technologyVersion).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)V", this, __args);
			} finally {
				// Keeps both argument peers alive until the Java constructor has returned.
				global::System.GC.KeepAlive (unlockingMode);
				global::System.GC.KeepAlive (technologyVersion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/galtatec/justinmobile/sdk/common/UnlockingParams;", "")]
		public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams Build ()
		{
			const string __id = "build.()Lcom/galtatec/justinmobile/sdk/common/UnlockingParams;";
			// Build takes no arguments; the UnlockingParams peer it returns owns the returned
			// local reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.UnlockingMode'] and parameter[2][@type='com.galtatec.justinmobile.sdk.common.TechnologyVersion']]"
		[Register ("copy", "(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;", "")]
		public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder? Copy (global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode? unlockingMode, global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion? technologyVersion)
		{
			// Passes both values to Java copy and wraps the returned builder; if Java returns this
			// same object, GetObject hands back the existing peer, and if it returns null the
			// result is null, as the nullable return type allows.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((unlockingMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unlockingMode).Handle);
				__args [1] = new JniArgumentValue ((technologyVersion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) technologyVersion).Handle);
				const string __id = "copy.(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until copy has returned, because the call only
				// received their handles.
				global::System.GC.KeepAlive (unlockingMode);
				global::System.GC.KeepAlive (technologyVersion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/method[@name='technologyVersion' and count(parameter)=1 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.TechnologyVersion']]"
		[Register ("technologyVersion", "(Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;", "")]
		public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder TechnologyVersion (global::Com.Galtatec.Justinmobile.Sdk.Common.TechnologyVersion? technologyVersion)
		{
			// Sets the technology version through Java and wraps the returned builder so calls can
			// chain; passing null sends a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((technologyVersion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) technologyVersion).Handle);
				const string __id = "technologyVersion.(Lcom/galtatec/justinmobile/sdk/common/TechnologyVersion;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the version peer alive for the duration of the JNI call.
				global::System.GC.KeepAlive (technologyVersion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='UnlockingParams.Builder']/method[@name='unlockingMode' and count(parameter)=1 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.UnlockingMode']]"
		[Register ("unlockingMode", "(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;", "")]
		public unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder UnlockingMode (global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingMode? unlockingMode)
		{
			// Sets the unlocking mode the same way and returns the Java builder for chaining; a
			// null mode is passed through as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((unlockingMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unlockingMode).Handle);
				const string __id = "unlockingMode.(Lcom/galtatec/justinmobile/sdk/common/UnlockingMode;)Lcom/galtatec/justinmobile/sdk/common/UnlockingParams$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.UnlockingParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the mode peer alive until the JNI call completes.
				global::System.GC.KeepAlive (unlockingMode);
			}
		}

	}
}
