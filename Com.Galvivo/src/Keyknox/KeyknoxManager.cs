/*
 * Lets C# code drive a Java KeyknoxManager object through JNI. Each constructor creates the Java
 * instance and binds it to this wrapper. Each public method packs its arguments into a JNI
 * argument block, calls the same-named Java method non-virtually and wraps the Java result as a
 * managed object. Object arguments cross as their handles, or as a null handle when null. Byte
 * arrays and lists are first copied into new Java local references, which the method releases when
 * the call ends. All lookups of Java constructors and methods go through the shared static
 * _members table, keyed by name and JNI signature.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Com.Galvivo.Keyknox.Client;
using Com.Galvivo.Keyknox.Crypto;
using Com.Galvivo.Sdk.Crypto;
using Com.Galvivo.Sdk.Jwt.Contract;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Keyknox {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']"
	[global::Android.Runtime.Register("com/galvivo/keyknox/KeyknoxManager", DoNotGenerateAcw=true)]
	public sealed class KeyknoxManager : global::Java.Lang.Object {
		/// <summary>
		/// Gives code in this assembly the raw JNI handle of the Java KeyknoxManager class,
		/// resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JniPeerMembers, ThresholdClass and ThresholdType all report this class's _members, so
		/// base Java.Lang.Object calls resolve against the Java KeyknoxManager class rather than
		/// java.lang.Object.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		internal KeyknoxManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/constructor[@name='KeyknoxManager' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxClientProtocol']]"
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;)V", "")]
		unsafe public KeyknoxManager (global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol keyknoxClient)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound a Java object, so the
			// Java constructor is not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot per Java constructor parameter, in the order of the signature
				// string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Interface arguments are cast to Java.Lang.Object to reach their handle, so a
				// managed implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here.
				__args [0] = new JniArgumentValue ((keyknoxClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxClient).Handle);
				// StartCreateInstance returns a reference to a new Java object. SetHandle binds it
				// and takes over that local reference. FinishCreateInstance then completes Java
				// construction with the same signature and arguments, so the two signature strings
				// must stay identical.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;)V", this, __args);
			} finally {
				// Keeps the managed client reachable until the JNI call that used its raw handle
				// has returned, so the collector cannot finalize it mid-call.
				GC.KeepAlive (keyknoxClient);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/constructor[@name='KeyknoxManager' and count(parameter)=3 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxClientProtocol'] and parameter[2][@type='com.galvivo.keyknox.crypto.KeyknoxCryptoProtocol'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;Lcom/galvivo/keyknox/crypto/KeyknoxCryptoProtocol;Z)V", "")]
		unsafe public KeyknoxManager (global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol keyknoxClient, global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol crypto, bool retryOnUnauthorized)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots: client handle, crypto handle and the flag, matching the (…;…;Z)V
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((keyknoxClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyknoxClient).Handle);
				__args [1] = new JniArgumentValue ((crypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				// The bool crosses as a JNI boolean, the Z in the signature.
				__args [2] = new JniArgumentValue (retryOnUnauthorized);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;Lcom/galvivo/keyknox/crypto/KeyknoxCryptoProtocol;Z)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/keyknox/client/KeyknoxClientProtocol;Lcom/galvivo/keyknox/crypto/KeyknoxCryptoProtocol;Z)V", this, __args);
			} finally {
				GC.KeepAlive (keyknoxClient);
				// Both object arguments are kept alive, since both raw handles were in use by the
				// call.
				GC.KeepAlive (crypto);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/constructor[@name='KeyknoxManager' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.jwt.contract.AccessTokenProvider'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenCrypto']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", "")]
		unsafe public KeyknoxManager (global::Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProvider accessTokenProvider, global::Com.Galvivo.Sdk.Crypto.TelrorenCrypto crypto)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The token provider is an interface, so it needs the Java.Lang.Object cast to
				// expose its handle.
				__args [0] = new JniArgumentValue ((accessTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessTokenProvider).Handle);
				// TelrorenCrypto is a class binding, so its Handle is read without a cast.
				__args [1] = new JniArgumentValue (crypto == null ? IntPtr.Zero : crypto.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/jwt/contract/AccessTokenProvider;Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", this, __args);
			} finally {
				GC.KeepAlive (accessTokenProvider);
				GC.KeepAlive (crypto);
			}
		}

		/// <summary>
		/// Each read makes a JNI call to getRetryOnUnauthorized; no value is cached on the managed
		/// side.
		/// </summary>
		public unsafe bool RetryOnUnauthorized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='getRetryOnUnauthorized' and count(parameter)=0]"
			[Register ("getRetryOnUnauthorized", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getRetryOnUnauthorized.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='deleteRecipient' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxDeleteRecipientParams']]"
		[Register ("deleteRecipient", "(Lcom/galvivo/keyknox/client/KeyknoxDeleteRecipientParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "")]
		unsafe public global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue DeleteRecipient (global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null params object crosses as IntPtr.Zero rather than failing in C#; what
				// happens next is up to the Java method.
				__args [0] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams) @params).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("deleteRecipient.(Lcom/galvivo/keyknox/client/KeyknoxDeleteRecipientParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", this, __args);
				// The result arrives as a local reference. GetObject with TransferLocalRef wraps
				// it (reusing an existing peer if one exists) and frees the local reference; a
				// null handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='getKeys' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxGetKeysParams']]"
		[Register ("getKeys", "(Lcom/galvivo/keyknox/client/KeyknoxGetKeysParams;)Ljava/util/Set;", "")]
		unsafe public global::System.Collections.Generic.ICollection<string> GetKeys (global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams) @params).Handle);
				// The Java method returns a java.util.Set, which is the signature key _members
				// uses to find it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getKeys.(Lcom/galvivo/keyknox/client/KeyknoxGetKeysParams;)Ljava/util/Set;", this, __args);
				// JavaSet<string> wraps the returned Java set as an ICollection<string> and takes
				// over its local reference.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='pullValue' and count(parameter)=3 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxPullParams'] and parameter[2][@type='java.util.List'] and parameter[3][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("pullValue", "(Lcom/galvivo/keyknox/client/KeyknoxPullParams;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "")]
		unsafe public global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue PullValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams @params, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey)
		{
			// The key list is turned into a Java List local reference before the try, so the
			// finally block can release it on every path once the call has started.
			IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams) @params).Handle);
				__args [1] = new JniArgumentValue (native_publicKeys);
				// The private key is a class binding, so its Handle is read directly.
				__args [2] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : privateKey.Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("pullValue.(Lcom/galvivo/keyknox/client/KeyknoxPullParams;Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releasing the list reference here stops JNI local references from piling up when
				// many calls run on one thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicKeys);
				GC.KeepAlive (@params);
				GC.KeepAlive (publicKeys);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='pushValue' and count(parameter)=5 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxPushParams'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.util.List'] and parameter[5][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("pushValue", "(Lcom/galvivo/keyknox/client/KeyknoxPushParams;[B[BLjava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "")]
		unsafe public global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue PushValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams @params, byte[] data, byte[] previousHash, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey)
		{
			// Each managed byte array is copied into a new Java byte[]; for example, 32 bytes of
			// data become a 32-element Java array passed by handle.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_previousHash = global::Android.Runtime.JNIEnv.NewArray (previousHash);
			IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams) @params).Handle);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (native_previousHash);
				__args [3] = new JniArgumentValue (native_publicKeys);
				__args [4] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : privateKey.Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("pushValue.(Lcom/galvivo/keyknox/client/KeyknoxPushParams;[B[BLjava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, the Java array contents are copied back into the caller's array,
				// so any change Java made in place becomes visible. The local reference is then
				// freed; with no array passed, both steps are skipped.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				// The same copy-back and release applies to previousHash.
				if (previousHash != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_previousHash, previousHash);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_previousHash);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicKeys);
				GC.KeepAlive (@params);
				GC.KeepAlive (data);
				GC.KeepAlive (previousHash);
				GC.KeepAlive (publicKeys);
				// All five managed arguments stay reachable until the finally block, after every
				// handle taken from them has been used.
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox']/class[@name='KeyknoxManager']/method[@name='resetValue' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxResetParams']]"
		[Register ("resetValue", "(Lcom/galvivo/keyknox/client/KeyknoxResetParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "")]
		unsafe public global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue ResetValue (global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One slot for the reset parameters, passed as a handle or as a null handle.
				__args [0] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams) @params).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("resetValue.(Lcom/galvivo/keyknox/client/KeyknoxResetParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Caches the Java class and method IDs for KeyknoxManager; every name-and-signature key
		/// used above must match the Java method exactly, or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/KeyknoxManager", typeof (KeyknoxManager));
	}
}
