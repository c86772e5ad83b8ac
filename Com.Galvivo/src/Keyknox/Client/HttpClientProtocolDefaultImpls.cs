using System;
using Android.Runtime;
using Com.Galvivo.Keyknox.Utils;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Object = Java.Lang.Object;

namespace Com.Galvivo.Keyknox.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.keyknox.client']/class[@name='HttpClientProtocol.DefaultImpls']"
	[global::Android.Runtime.Register ("com/galvivo/keyknox/client/HttpClientProtocol$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class HttpClientProtocolDefaultImpls : global::Java.Lang.Object {

		/// <summary>
		/// This type maps the Java DefaultImpls class and exposes no methods. The internal
		/// constructor means an instance only ever wraps an existing handle handed over by the
		/// runtime.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Construct a <see cref="!:HttpClientProtocolDefaultImpls" /> with explicit JNI Handle and JNI Handle ownership. <para>This method is called by the runtime.
		/// </para></summary>
		/// <param name="javaReference">The handle to the existing JNI instance that this wrapper will wrap.</param>
		/// <param name="transfer">One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> transfer member that specifies whether the newly constructed managed object assumes ownership of, or acquires, the supplied native object reference.</param>
		internal HttpClientProtocolDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI name uses '$' for the nested Java class. It must match exactly or the class
		/// lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/HttpClientProtocol$DefaultImpls", typeof (HttpClientProtocolDefaultImpls));
	}
}
