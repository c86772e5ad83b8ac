/*
 * Exposes a Java factory whose four static methods each turn one kind of input, plus a random
 * source, into a KeyAlg. The input is an algorithm identifier, a key, a raw private key or a raw
 * public key. Each method converts its two arguments to JNI handles and invokes the matching
 * static Java method through the shared _members table. It then wraps the returned reference as an
 * IKeyAlg. The choice of concrete algorithm is made on the Java side, and this wrapper adds no
 * checks or logic of its own. None of the factory methods needs an instance, although a public
 * constructor exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Provides factory methods for instantiating <c>KeyAlg</c> based on given options. </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyAlgFactory", DoNotGenerateAcw=true)]
	public class KeyAlgFactory : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class. The factory methods use only its static-method half,
		/// keyed by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyAlgFactory", typeof (KeyAlgFactory));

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
		/// Wraps an existing Java reference. It is used when the runtime hands a Java KeyAlgFactory
		/// to managed code.
		/// </summary>
		protected KeyAlgFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']/constructor[@name='KeyAlgFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyAlgFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, returns early so that no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass be created through its own Java class
			// rather than through the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the new local reference. Binding it before FinishCreateInstance
			// registers this wrapper before any constructor run in the finish step, so callbacks
			// into managed overrides can find it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']/method[@name='createFromAlgId' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("createFromAlgId", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg CreateFromAlgId (global::Com.Galvivo.Crypto.Foundation.AlgId algId, global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// JNI signature: takes an AlgId and a Random and returns a KeyAlg.
			const string __id = "createFromAlgId.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes a null Java reference. A non-null one must derive from
				// Java.Lang.Object, otherwise the cast throws InvalidCastException before Java is
				// called.
				__args [0] = new JniArgumentValue ((algId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				__args [1] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				// This is a static call, so no instance is needed and no virtual dispatch applies.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes ownership of the returned local reference and returns an IKeyAlg wrapper
				// for it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both arguments reachable until Java has returned, so their handles cannot
				// be released by a finalizer during the call.
				GC.KeepAlive (algId);
				GC.KeepAlive (random);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']/method[@name='createFromKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.Key'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("createFromKey", "(Lcom/galvivo/crypto/foundation/Key;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg CreateFromKey (global::Com.Galvivo.Crypto.Foundation.IKey key, global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// Same steps as CreateFromAlgId, with a key in place of the algorithm identifier.
			const string __id = "createFromKey.(Lcom/galvivo/crypto/foundation/Key;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				// The random source is passed through unchanged, including null, which becomes a
				// null Java reference.
				__args [1] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (key);
				GC.KeepAlive (random);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']/method[@name='createFromRawPrivateKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("createFromRawPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg CreateFromRawPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey privateKey, global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// Builds a KeyAlg from a raw private key. The argument handling matches the other
			// factory methods.
			const string __id = "createFromRawPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (privateKey);
				GC.KeepAlive (random);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyAlgFactory']/method[@name='createFromRawPublicKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("createFromRawPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg CreateFromRawPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// Builds a KeyAlg from a raw public key. The argument handling matches the other
			// factory methods.
			const string __id = "createFromRawPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds both arguments alive until the Java call has completed.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (random);
			}
		}
	}
}
