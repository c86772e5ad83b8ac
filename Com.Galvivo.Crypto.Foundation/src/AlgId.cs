/*
 * Binds a Java enum of algorithm identifiers to C#. Each static property reads one enum constant
 * from its Java static field on every access and wraps it. Code asks a constant for its integer
 * code, and FromCode goes the other way. ValueOf and Values are the enum's standard lookup by name
 * and listing. All JNI lookups go through the shared _members cache, so field names, method names
 * and signatures in the key strings must match the Java enum exactly. No C# constructor is public,
 * so every AlgId instance comes from the Java side.
 */
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using System;
using System.Diagnostics;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']"
	[Register ("com/galvivo/crypto/foundation/AlgId", DoNotGenerateAcw=true)]
	public sealed class AlgId : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='AES256_CBC']"
		[Register ("AES256_CBC")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Aes256Cbc {
			// Nothing is cached in C#: every read performs a JNI static field read and wraps the
			// result, so code that uses a constant in a tight loop can keep it in a local.
			get {
				// Field key format: Java field name, a dot, then the field's JNI type descriptor,
				// here the enum's own class.
				const string __id = "AES256_CBC.Lcom/galvivo/crypto/foundation/AlgId;";
				// Yields a local reference to the Java constant; GetObject below takes it over, so
				// it is not deleted here.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// A null field value would give null, but an initialised Java enum constant is
				// never null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='AES256_GCM']"
		[Register ("AES256_GCM")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Aes256Gcm {
			// Same pattern as Aes256Cbc; only the field name in the key differs.
			get {
				const string __id = "AES256_GCM.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='COMPOUND_KEY']"
		[Register ("COMPOUND_KEY")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId CompoundKey {
			// Reading any constant before the Java enum class is initialised triggers that
			// initialisation on the Java side, which creates all of the constants together.
			get {
				const string __id = "COMPOUND_KEY.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='CURVE25519']"
		[Register ("CURVE25519")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Curve25519 {
			get {
				const string __id = "CURVE25519.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='ED25519']"
		[Register ("ED25519")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Ed25519 {
			// Same field read; name, ordinal and code of the returned constant all come from the
			// Java object it wraps.
			get {
				const string __id = "ED25519.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='FALCON']"
		[Register ("FALCON")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Falcon {
			get {
				const string __id = "FALCON.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='HKDF']"
		[Register ("HKDF")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Hkdf {
			get {
				const string __id = "HKDF.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='HMAC']"
		[Register ("HMAC")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Hmac {
			get {
				const string __id = "HMAC.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='HYBRID_KEY']"
		[Register ("HYBRID_KEY")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId HybridKey {
			get {
				const string __id = "HYBRID_KEY.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='KDF1']"
		[Register ("KDF1")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Kdf1 {
			// Same field read keyed on KDF1; Kdf2 below differs only in the field name.
			get {
				const string __id = "KDF1.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='KDF2']"
		[Register ("KDF2")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Kdf2 {
			get {
				const string __id = "KDF2.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId None {
			// None is an ordinary constant backed by its own Java object, not C# null, so a null
			// check does not detect it.
			get {
				const string __id = "NONE.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='PKCS5_PBES2']"
		[Register ("PKCS5_PBES2")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Pkcs5Pbes2 {
			get {
				const string __id = "PKCS5_PBES2.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='PKCS5_PBKDF2']"
		[Register ("PKCS5_PBKDF2")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Pkcs5Pbkdf2 {
			get {
				const string __id = "PKCS5_PBKDF2.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='RANDOM_PADDING']"
		[Register ("RANDOM_PADDING")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId RandomPadding {
			// Keys use the Java constant names verbatim, so this property reads RANDOM_PADDING
			// although its C# name is RandomPadding.
			get {
				const string __id = "RANDOM_PADDING.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='ROUND5_ND_1CCA_5D']"
		[Register ("ROUND5_ND_1CCA_5D")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Round5Nd1cca5d {
			// The C# name drops underscores and changes case, but the key must keep the Java
			// spelling ROUND5_ND_1CCA_5D; a mismatch makes the field lookup fail on first read.
			get {
				const string __id = "ROUND5_ND_1CCA_5D.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='RSA']"
		[Register ("RSA")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Rsa {
			get {
				const string __id = "RSA.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='SECP256R1']"
		[Register ("SECP256R1")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Secp256r1 {
			get {
				const string __id = "SECP256R1.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='SHA224']"
		[Register ("SHA224")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Sha224 {
			get {
				const string __id = "SHA224.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='SHA256']"
		[Register ("SHA256")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Sha256 {
			get {
				const string __id = "SHA256.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='SHA384']"
		[Register ("SHA384")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Sha384 {
			get {
				const string __id = "SHA384.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/field[@name='SHA512']"
		[Register ("SHA512")]
		public static global::Com.Galvivo.Crypto.Foundation.AlgId Sha512 {
			get {
				const string __id = "SHA512.Lcom/galvivo/crypto/foundation/AlgId;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the field and method IDs of the enum class after their first use, so later reads
		/// of a constant skip the name resolution.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgId", typeof (AlgId));

		/// <summary>
		/// Raw class handle borrowed from _members for other binding code; callers must not delete
		/// it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's cache makes inherited instance calls, such as the one behind
		/// Code, resolve against the enum class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, reports the Java class and managed type this binding
		/// stands for, which the base class compares against an instance's actual type.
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
		/// Internal, so only the binding runtime creates AlgId wrappers, each around an existing
		/// Java enum constant; transfer says whether the wrapper takes over the reference.
		/// </summary>
		internal AlgId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			// Calls the Java getCode on this constant and returns its int unchanged; the mapping
			// from constants to codes lives entirely in Java.
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				// Made as a virtual Java call, so a constant whose own Java body overrides getCode
				// is honoured.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/method[@name='fromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromCode", "(I)Lcom/galvivo/crypto/foundation/AlgId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgId FromCode (int code)
		{
			// Inverse of Code: passes the int straight through and wraps whatever constant the
			// Java method returns. Whether an unknown code yields null or an exception is decided
			// in Java; a null return comes back as C# null and a thrown Java exception surfaces as
			// a managed one.
			const string __id = "fromCode.(I)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive int needs no reference cleanup, so unlike ValueOf there is no finally
			// block.
			__args [0] = new JniArgumentValue (code);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Same ownership handoff of the returned local reference as in the property getters.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/AlgId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgId ValueOf (string name)
		{
			// Standard Java enum valueOf, so the name must be the exact Java constant name, for
			// example "SHA256" and not "Sha256". An unknown name makes Java throw
			// IllegalArgumentException and a null name NullPointerException, and both surface as
			// managed exceptions.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/AlgId;";
			// Copies the C# string into a new Java string held by a local reference; a null name
			// gives a null reference.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees that local reference whether the call returned or threw, so repeated
				// lookups on one thread do not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgId']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/crypto/foundation/AlgId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgId[] Values ()
		{
			// Returns every constant in Java declaration order, which need not match the
			// alphabetical order of the properties above. Java builds a fresh array on each call,
			// so callers may change the managed array freely.
			const string __id = "values.()[Lcom/galvivo/crypto/foundation/AlgId;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes ownership of the returned array reference and wraps each element as
			// an AlgId.
			return (global::Com.Galvivo.Crypto.Foundation.AlgId[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galvivo.Crypto.Foundation.AlgId));
		}

	}
}
