/*
 * Wraps the Java class com/galvivo/sdk/jwt/JwtGenerator. It is set up once with an app id, a
 * TelrorenPrivateKey, a key identifier, a TimeSpan and a TelrorenAccessTokenSigner, and is then
 * asked for Jwt objects. Both GenerateToken overloads turn their managed arguments into local JNI
 * references, call the Java generateToken with the matching signature, free those references and
 * wrap the returned Java object as a Jwt. The n_ callbacks work the other way for managed
 * subclasses that override GenerateToken: they turn Java arguments into managed ones and pass the
 * Jwt result back as a JNI reference. Every call is resolved through the static _members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Jwt {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtGenerator']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/JwtGenerator", DoNotGenerateAcw=true)]
	public class JwtGenerator : global::Java.Lang.Object {
		/// <summary>
		/// Same handle as ThresholdClass; both read the JNI class reference held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Wraps an already existing Java JwtGenerator; transfer decides whether the wrapper takes
		/// over that reference.
		/// </summary>
		protected JwtGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Java class that every generateToken id and the constructor signature below are
		/// looked up in.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/JwtGenerator", typeof (JwtGenerator));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtGenerator']/constructor[@name='JwtGenerator' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.galvivo.sdk.common.TimeSpan'] and parameter[5][@type='com.galvivo.sdk.crypto.TelrorenAccessTokenSigner']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Lcom/galvivo/sdk/crypto/TelrorenAccessTokenSigner;)V", "")]
		public unsafe JwtGenerator (string appId, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey apiKey, string apiPublicKeyIdentifier, global::Com.Galvivo.Sdk.Common.TimeSpan ttl, global::Com.Galvivo.Sdk.Crypto.TelrorenAccessTokenSigner accessTokenSigner) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already bound to this peer, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_appId = JNIEnv.NewString (appId);
			IntPtr native_apiPublicKeyIdentifier = JNIEnv.NewString (apiPublicKeyIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_appId);
				// A null key, ttl or signer becomes a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue ((apiKey == null) ? IntPtr.Zero : apiKey.Handle);
				__args [2] = new JniArgumentValue (native_apiPublicKeyIdentifier);
				__args [3] = new JniArgumentValue ((ttl == null) ? IntPtr.Zero : ttl.Handle);
				__args [4] = new JniArgumentValue ((accessTokenSigner == null) ? IntPtr.Zero : accessTokenSigner.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Lcom/galvivo/sdk/crypto/TelrorenAccessTokenSigner;)V", GetType (), __args);
				// Binding the handle between the start and finish calls ties this wrapper to the
				// Java object before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Lcom/galvivo/sdk/crypto/TelrorenAccessTokenSigner;)V", this, __args);
			} finally {
				// Only the two string references are deleted here; the key, ttl and signer handles
				// belong to their wrappers, which GC.KeepAlive holds until the Java constructor
				// has returned.
				JNIEnv.DeleteLocalRef (native_appId);
				JNIEnv.DeleteLocalRef (native_apiPublicKeyIdentifier);
				GC.KeepAlive (apiKey);
				GC.KeepAlive (ttl);
				GC.KeepAlive (accessTokenSigner);
			}
		}

		/// <summary>
		/// Cached delegate for the one-argument generateToken callback, created on the first
		/// request by the handler getter below.
		/// </summary>
		static Delegate cb_generateToken_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGenerateToken_Ljava_lang_String_Handler ()
		{
			if (cb_generateToken_Ljava_lang_String_ == null)
				cb_generateToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateToken_Ljava_lang_String_);
			return cb_generateToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to the one-argument generateToken on a managed subclass.
		/// </summary>
		static IntPtr n_GenerateToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
		{
			Com.Galvivo.Sdk.Jwt.JwtGenerator __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_identity belongs to the JNI call, so GetString reads it with DoNotTransfer
			// and does not delete it.
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual overload, so a managed override produces the token, and returns a
			// new local reference to the resulting Jwt.
			return JNIEnv.ToLocalJniHandle (__this.GenerateToken (identity));
		}
#pragma warning restore 0169

		static Delegate cb_generateToken_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetGenerateToken_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_generateToken_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_generateToken_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateToken_Ljava_lang_String_Ljava_util_Map_);
			return cb_generateToken_Ljava_lang_String_Ljava_util_Map_;
		}

		static IntPtr n_GenerateToken_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_additionalData)
		{
			Com.Galvivo.Sdk.Jwt.JwtGenerator __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Map without taking ownership of its reference.
			global::System.Collections.Generic.IDictionary<string, string> additionalData = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_additionalData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateToken (identity, additionalData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtGenerator']/method[@name='generateToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generateToken", "(Ljava/lang/String;)Lcom/galvivo/sdk/jwt/Jwt;", "GetGenerateToken_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Jwt.Jwt GenerateToken (string identity)
		{
			// "(Ljava/lang/String;)Lcom/galvivo/sdk/jwt/Jwt;" reads as one String parameter and a
			// Jwt result; this exact id separates it from the two-argument overload.
			const string __id = "generateToken.(Ljava/lang/String;)Lcom/galvivo/sdk/jwt/Jwt;";
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the Jwt wrapper own the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Jwt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The identity reference is deleted even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_identity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtGenerator']/method[@name='generateToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("generateToken", "(Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/jwt/Jwt;", "GetGenerateToken_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Jwt.Jwt GenerateToken (string identity, global::System.Collections.Generic.IDictionary<string, string> additionalData)
		{
			const string __id = "generateToken.(Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/jwt/Jwt;";
			IntPtr native_identity = JNIEnv.NewString (identity);
			// The managed dictionary is turned into a local Java Map reference that lives only for
			// this call.
			IntPtr native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_identity);
				__args [1] = new JniArgumentValue (native_additionalData);
				// Arguments are passed in signature order: identity first, then the Map.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Jwt.Jwt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_additionalData);
				// Keeps additionalData reachable until the Java call has finished.
				GC.KeepAlive (additionalData);
			}
		}

	}
}
