/*
 * Binds the Java nested class CloudKeyStorageProtocol$DefaultImpls as a sealed managed peer that
 * adds no methods of its own. It carries only the JNI plumbing (class handle, peer members and
 * threshold overrides), all read from the single static _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Galvivo.Keyknox.Cloud {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/class[@name='CloudKeyStorageProtocol.DefaultImpls']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed partial class CloudKeyStorageProtocolDefaultImpls : global::Java.Lang.Object {

		/// <summary>
		/// Hides the inherited class_ref with new and returns this nested class's Java class handle
		/// from _members.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot construct it directly. It wraps an
		/// existing Java reference, and transfer decides who owns that reference.
		/// </summary>
		internal CloudKeyStorageProtocolDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol$DefaultImpls", typeof (CloudKeyStorageProtocolDefaultImpls));
	}
}
