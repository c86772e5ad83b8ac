/*
 * Wraps the Java class com/galvivo/sdk/jwt/JwtBodyContent so managed code can build a JWT body and
 * read its claims through JNI. Each property getter sends a "name.signature" id through the shared
 * static _members table to call the matching Java getter, then turns the returned value into a
 * managed string, dictionary, long or Date. Each getter also has a static cb_ field, a
 * Get...Handler method and an n_ method, which carry calls the other way. When the Java side calls
 * one of these getters on a managed subclass, the n_ method finds that peer, reads the virtual
 * property and returns the value as a JNI value. The two constructors create the Java object and
 * bind this wrapper to it between the start and finish steps of creation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Jwt {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/jwt/JwtBodyContent", DoNotGenerateAcw=true)]
	public class JwtBodyContent : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class reference for com/galvivo/sdk/jwt/JwtBodyContent, read from the same
		/// _members table as ThresholdClass, so both yield the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups on the base Java.Lang.Object go through this table. Every
		/// "name.signature" id is resolved against com/galvivo/sdk/jwt/JwtBodyContent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class of this binding to the base Java.Lang.Object; it is the same
		/// handle that class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, which is JwtBodyContent itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected JwtBodyContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java getAdditionalData callback; it stays null until
		/// GetGetAdditionalDataHandler first runs, and the same delegate is reused after that.
		/// </summary>
		static Delegate cb_getAdditionalData;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name through the Register attribute on AdditionalData; it wraps
		/// n_GetAdditionalData with JNINativeWrapper.CreateDelegate on the first call only.
		/// </summary>
		static Delegate GetGetAdditionalDataHandler ()
		{
			if (cb_getAdditionalData == null)
				cb_getAdditionalData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalData);
			return cb_getAdditionalData;
		}

		static IntPtr n_GetAdditionalData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the native__this reference belongs to the JNI call, so the
			// lookup must neither take ownership of it nor delete it.
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override in a managed subclass supplies the value,
			// and turns the dictionary into a new local Java Map reference that Java receives as
			// the return value.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.AdditionalData);
		}
#pragma warning restore 0169

		static Delegate cb_getAppId;
#pragma warning disable 0169
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, and that string's local
			// reference is what the Java caller receives.
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		static Delegate cb_getExpiresAt;
#pragma warning disable 0169
		static Delegate GetGetExpiresAtHandler ()
		{
			if (cb_getExpiresAt == null)
				cb_getExpiresAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetExpiresAt);
			return cb_getExpiresAt;
		}

		static long n_GetExpiresAt (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A long is a JNI primitive, so it goes back unchanged and no reference has to be
			// created.
			return __this.ExpiresAt;
		}
#pragma warning restore 0169

		static Delegate cb_getIdentity;
#pragma warning disable 0169
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		/// <summary>
		/// Same shape as n_GetAppId, but for the identity value.
		/// </summary>
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Identity);
		}
#pragma warning restore 0169

		static Delegate cb_getIssuedAt;
#pragma warning disable 0169
		static Delegate GetGetIssuedAtHandler ()
		{
			if (cb_getIssuedAt == null)
				cb_getIssuedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuedAt);
			return cb_getIssuedAt;
		}

		static IntPtr n_GetIssuedAt (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Date is already a Java object, so ToLocalJniHandle returns a new local reference
			// to the object the managed Date wraps rather than converting its value.
			return JNIEnv.ToLocalJniHandle (__this.IssuedAt);
		}
#pragma warning restore 0169

		static Delegate cb_getIssuer;
#pragma warning disable 0169
		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuer);
			return cb_getIssuer;
		}

		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Issuer);
		}
#pragma warning restore 0169

		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubject);
			return cb_getSubject;
		}

		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Sdk.Jwt.JwtBodyContent __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Jwt.JwtBodyContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Subject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every call in this class: each "name.signature" id and each constructor
		/// signature is resolved against the JNI class name given here. Because it is static
		/// readonly, it exists before any instance is constructed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/jwt/JwtBodyContent", typeof (JwtBodyContent));

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> AdditionalData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getAdditionalData' and count(parameter)=0]"
			[Register ("getAdditionalData", "()Ljava/util/Map;", "GetGetAdditionalDataHandler")]
			get {
				// The Java method name and its JNI signature joined by a dot; "()Ljava/util/Map;"
				// reads as no parameters and a java.util.Map result. If the signature does not
				// match the Java method, the lookup fails.
				const string __id = "getAdditionalData.()Ljava/util/Map;";
				try {
					// The argument pointer is null because getAdditionalData takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the dictionary
					// wrapper, which then releases it, so this getter deletes nothing itself.
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getAppId' and count(parameter)=0]"
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				const string __id = "getAppId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and, because of
					// TransferLocalRef, releases the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe long ExpiresAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getExpiresAt' and count(parameter)=0]"
			[Register ("getExpiresAt", "()J", "GetGetExpiresAtHandler")]
			get {
				// "()J" means no parameters and a long result, which is why the Int64 invoke is
				// used and no reference comes back.
				const string __id = "getExpiresAt.()J";
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		public virtual unsafe string Identity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
			get {
				const string __id = "getIdentity.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe global::Java.Util.Date IssuedAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getIssuedAt' and count(parameter)=0]"
			[Register ("getIssuedAt", "()Ljava/util/Date;", "GetGetIssuedAtHandler")]
			get {
				const string __id = "getIssuedAt.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned reference as a Java.Util.Date peer, which takes ownership
					// of the local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Ljava/lang/String;", "GetGetIssuerHandler")]
			get {
				const string __id = "getIssuer.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same conversion as AppId: the Java string is copied and its local reference
					// is released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string Subject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/method[@name='getSubject' and count(parameter)=0]"
			[Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/constructor[@name='JwtBodyContent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.galvivo.sdk.common.TimeSpan'] and parameter[4][@type='java.util.Date']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", "")]
		public unsafe JwtBodyContent (string appId, string identity, global::Com.Galvivo.Sdk.Common.TimeSpan expiresAt, global::Java.Util.Date issuedAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed no handle, so Handle is non-zero here only when a Java object
			// is already bound to this peer; in that case the constructor stops without creating
			// another.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString makes a local reference that stays valid until it is deleted in the
			// finally block below.
			IntPtr native_appId = JNIEnv.NewString (appId);
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				// Four slots, one per Java constructor parameter, in the order of the signature
				// string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_appId);
				__args [1] = new JniArgumentValue (native_identity);
				// A null TimeSpan or Date is passed as a zero handle, which Java sees as null.
				__args [2] = new JniArgumentValue ((expiresAt == null) ? IntPtr.Zero : expiresAt.Handle);
				__args [3] = new JniArgumentValue ((issuedAt == null) ? IntPtr.Zero : issuedAt.Handle);
				// StartCreateInstance and FinishCreateInstance are separate calls so that
				// SetHandle can bind this wrapper to the new Java object between them; both must
				// get the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", GetType (), __args);
				// Takes ownership of the new local reference, so from here this wrapper owns the
				// Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", this, __args);
			} finally {
				// Runs whether or not creation threw, so neither string reference is leaked.
				JNIEnv.DeleteLocalRef (native_appId);
				JNIEnv.DeleteLocalRef (native_identity);
				// Keeps the managed wrappers reachable until the Java call is over, so their
				// handles in __args are not released while Java still uses them.
				GC.KeepAlive (expiresAt);
				GC.KeepAlive (issuedAt);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.jwt']/class[@name='JwtBodyContent']/constructor[@name='JwtBodyContent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='com.galvivo.sdk.common.TimeSpan'] and parameter[5][@type='java.util.Date']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", "")]
		public unsafe JwtBodyContent (string appId, string identity, global::System.Collections.Generic.IDictionary<string, string> additionalData, global::Com.Galvivo.Sdk.Common.TimeSpan expiresAt, global::Java.Util.Date issuedAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the four-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_appId = JNIEnv.NewString (appId);
			IntPtr native_identity = JNIEnv.NewString (identity);
			// Converts the dictionary into a new local Java Map reference, which the finally block
			// releases along with the two strings.
			IntPtr native_additionalData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_appId);
				__args [1] = new JniArgumentValue (native_identity);
				// The Map goes third, matching its position in the signature string below.
				__args [2] = new JniArgumentValue (native_additionalData);
				__args [3] = new JniArgumentValue ((expiresAt == null) ? IntPtr.Zero : expiresAt.Handle);
				__args [4] = new JniArgumentValue ((issuedAt == null) ? IntPtr.Zero : issuedAt.Handle);
				// Same signature as the four-argument constructor, with java.util.Map inserted
				// third; it must be identical here and in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/galvivo/sdk/common/TimeSpan;Ljava/util/Date;)V", this, __args);
			} finally {
				// Frees the three local references this constructor created; the TimeSpan and Date
				// handles belong to their wrappers and are not deleted here.
				JNIEnv.DeleteLocalRef (native_appId);
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_additionalData);
				// Keeps all three object arguments reachable until the Java constructor has
				// returned.
				GC.KeepAlive (additionalData);
				GC.KeepAlive (expiresAt);
				GC.KeepAlive (issuedAt);
			}
		}

	}
}
