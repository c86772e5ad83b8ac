/*
 * Exposes a Java factory class to C# through JNI. Each static Create*FromInfo method passes the
 * Java handle behind an algorithm-info wrapper to the matching static Java method, and the padding
 * method also passes a random source. The method then wraps the returned Java object as the
 * requested interface type. All lookups go through the shared _members cache, keyed by the Java
 * class path and by name-plus-signature strings, so those strings must match the Java side
 * exactly. The wrappers do no checking or conversion of their own; what gets created, and what
 * happens for unsupported or null input, is left to the Java code. The factory methods are static
 * and need no instance.
 */
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using System;
using System.Diagnostics;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']"
	[Register ("com/galvivo/crypto/foundation/AlgFactory", DoNotGenerateAcw=true)]
	public class AlgFactory : Java.Lang.Object {

		/// <summary>
		/// Creates the backing Java object through its no-argument constructor. Handle is already
		/// non-zero when this runs while a managed peer is being attached to a Java object that
		/// exists already. Returning early keeps the wrapper bound to that object instead of
		/// creating a second one.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe AlgFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor: no parameters, void return.
			const string __id = "()V";
			// Passing GetType() rather than typeof(AlgFactory) lets a managed subclass start
			// creation of the Java type that belongs to that subclass; no constructor arguments
			// are passed.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The local reference from creation is handed over to the wrapper, which keeps its own
			// reference from then on. It must be set before FinishCreateInstance so that call acts
			// on this object's Java handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction on the Java side; nothing further is initialised in C#.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the JNI class and method lookups for "com/galvivo/crypto/foundation/AlgFactory".
		/// Every static call in this class resolves through it, so the path must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgFactory", typeof (AlgFactory));

		/// <summary>
		/// Raw JNI class handle for other binding code in this assembly; it is borrowed from
		/// _members and callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared cache makes inherited instance calls resolve methods against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this binding stands for, so it can tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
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
		/// Wraps an existing Java object instead of creating one; transfer states whether this
		/// wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected AlgFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createCipherFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("createCipherFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Cipher;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.ICipher CreateCipherFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// A null algInfo goes across as Java null. An IAlgInfo implementation that is not a
			// Java.Lang.Object fails the cast with InvalidCastException before any call is made. A
			// Java exception thrown by the factory surfaces as a managed exception, and the
			// finally block still runs.
			try {
				// One argument slot on the stack; the pointer is only valid inside this method,
				// which is all the JNI call needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				// The key is the Java method name, a dot, then its full JNI signature; if no
				// static method on the Java class matches it, the lookup fails when the method is
				// first called.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createCipherFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Cipher;", __args);
				// GetObject takes ownership of the returned local reference and gives null when
				// the Java method returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the algInfo wrapper reachable until the native call has finished, so the
				// Java object behind the handle in __args cannot be released mid-call.
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createHashFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("createHashFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Hash;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IHash CreateHashFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Same sequence as CreateCipherFromInfo, but it calls createHashFromInfo and wraps the
			// result as IHash; null, cast and exception behaviour are the same.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createHashFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Hash;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createKdfFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("createKdfFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Kdf;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IKdf CreateKdfFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Same call shape, wrapping the result as IKdf. JNI matches on the whole signature, so
			// the Kdf return type in the key must agree with the Java method, not just its name.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createKdfFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Kdf;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createMacFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("createMacFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Mac;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IMac CreateMacFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Same call shape, wrapping the result as IMac.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createMacFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Mac;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createPaddingFromInfo' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("createPaddingFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/Padding;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.IPadding CreatePaddingFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo, global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// The only factory here with two arguments, the algorithm info and a random source.
			// Either may be null and goes across as Java null, and each non-null one must be a
			// Java.Lang.Object or the cast throws.
			try {
				// The two slots are filled in the same order as the parameters in the signature
				// string, which is the order JNI hands them to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				__args [1] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createPaddingFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/Padding;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algInfo);
				// Both wrappers are kept alive, since both of their handles were passed to Java.
				GC.KeepAlive (random);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgFactory']/method[@name='createSaltedKdfFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("createSaltedKdfFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/SaltedKdf;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.ISaltedKdf CreateSaltedKdfFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo algInfo)
		{
			// Same call shape as CreateKdfFromInfo, but it reaches the separate Java method
			// createSaltedKdfFromInfo and wraps the result as ISaltedKdf.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createSaltedKdfFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/SaltedKdf;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algInfo);
			}
		}

	}
}
