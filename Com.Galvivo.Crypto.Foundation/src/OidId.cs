/*
 * Binds a Java enum of identifier constants so managed code can get and inspect them. Each static
 * property reads one constant from its Java static field on every access and wraps the returned
 * reference as an OidId peer; nothing is cached on the managed side. Code reads an instance's
 * integer, FromCode goes from an integer to a constant, and ValueOf and Values are the Java enum's
 * name lookup and full list. The constructor is internal, so managed code can only obtain
 * constants that already exist in Java.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/OidId", DoNotGenerateAcw=true)]
	public sealed class OidId : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='AES256_CBC']"
		[Register ("AES256_CBC")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Aes256Cbc {
			// The key is the Java field name followed by its JNI type descriptor. If it does not
			// match the Java enum, the field lookup fails when the getter is first used.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("AES256_CBC.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='AES256_GCM']"
		[Register ("AES256_GCM")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Aes256Gcm {
			// Each access performs a new JNI static field read and wrap, so a caller using a
			// constant in a loop can keep it in a local.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("AES256_GCM.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='CMS_DATA']"
		[Register ("CMS_DATA")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId CmsData {
			// The C# name is a recased form of the Java field name. ValueOf expects the Java form,
			// here "CMS_DATA", not "CmsData".
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("CMS_DATA.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='CMS_ENVELOPED_DATA']"
		[Register ("CMS_ENVELOPED_DATA")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId CmsEnvelopedData {
			// TransferLocalRef hands the local reference from the field read to the wrapper,
			// leaving nothing for this getter to delete.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("CMS_ENVELOPED_DATA.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='COMPOUND_KEY']"
		[Register ("COMPOUND_KEY")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId CompoundKey {
			// Returns a wrapper around the Java constant. Compare constants with Equals or by Code
			// rather than by managed reference identity.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("COMPOUND_KEY.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='CURVE25519']"
		[Register ("CURVE25519")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Curve25519 {
			// Follows the same read-and-wrap pattern as every constant getter here; only the field
			// key string differs.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("CURVE25519.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='EC_DOMAIN_SECP256R1']"
		[Register ("EC_DOMAIN_SECP256R1")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId EcDomainSecp256r1 {
			// The key "EC_DOMAIN_SECP256R1" must match the Java constant's spelling exactly,
			// including case, for the JNI lookup to succeed.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("EC_DOMAIN_SECP256R1.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='EC_GENERIC_KEY']"
		[Register ("EC_GENERIC_KEY")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId EcGenericKey {
			// Reading Code on the returned instance gives the integer form that FromCode accepts.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("EC_GENERIC_KEY.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='ED25519']"
		[Register ("ED25519")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Ed25519 {
			// As a static property, it needs no OidId instance; the Java class is resolved through
			// _members when first used.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("ED25519.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='FALCON']"
		[Register ("FALCON")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Falcon {
			// The result is an OidId peer, so it can be passed straight to Oid.FromId or
			// Oid.IdToAlgId.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("FALCON.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HKDF_WITH_SHA256']"
		[Register ("HKDF_WITH_SHA256")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HkdfWithSha256 {
			// The three HKDF getters differ only in the field name they read, and each returns an
			// independent Java constant.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HKDF_WITH_SHA256.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HKDF_WITH_SHA384']"
		[Register ("HKDF_WITH_SHA384")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HkdfWithSha384 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HKDF_WITH_SHA384.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HKDF_WITH_SHA512']"
		[Register ("HKDF_WITH_SHA512")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HkdfWithSha512 {
			// Reads HKDF_WITH_SHA512; the other two HKDF getters are unaffected by changes to this
			// key.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HKDF_WITH_SHA512.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HMAC_WITH_SHA224']"
		[Register ("HMAC_WITH_SHA224")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HmacWithSha224 {
			// Digits in the C# name match the Java name; only the underscores and letter case
			// change, as in HMAC_WITH_SHA224.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HMAC_WITH_SHA224.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HMAC_WITH_SHA256']"
		[Register ("HMAC_WITH_SHA256")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HmacWithSha256 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HMAC_WITH_SHA256.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HMAC_WITH_SHA384']"
		[Register ("HMAC_WITH_SHA384")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HmacWithSha384 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HMAC_WITH_SHA384.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HMAC_WITH_SHA512']"
		[Register ("HMAC_WITH_SHA512")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HmacWithSha512 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HMAC_WITH_SHA512.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='HYBRID_KEY']"
		[Register ("HYBRID_KEY")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId HybridKey {
			// The wrapper also exposes Name() and Ordinal() from the Java.Lang.Enum base, both
			// answered by Java.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("HYBRID_KEY.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='KDF1']"
		[Register ("KDF1")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Kdf1 {
			// Ordinal follows the Java enum's declaration order, which need not match the
			// alphabetical order of these properties.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("KDF1.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='KDF2']"
		[Register ("KDF2")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Kdf2 {
			// Kdf1 and Kdf2 are separate constants with separate field keys; changing one getter's
			// key does not affect the other.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("KDF2.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId None {
			// None is a real enum constant and comes back as a non-null wrapper. It is not the
			// same as passing null, which Oid's methods send to Java as a null reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("NONE.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='PKCS5_PBES2']"
		[Register ("PKCS5_PBES2")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Pkcs5Pbes2 {
			// Reading the field never creates a constant; the Java enum owns every instance, and
			// this getter only obtains a reference to one.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("PKCS5_PBES2.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='PKCS5_PBKDF2']"
		[Register ("PKCS5_PBKDF2")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Pkcs5Pbkdf2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("PKCS5_PBKDF2.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='RANDOM_PADDING']"
		[Register ("RANDOM_PADDING")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId RandomPadding {
			// If the Java field were absent, the failure would surface here on first access, not
			// when the assembly loads.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("RANDOM_PADDING.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='ROUND5_ND_1CCA_5D']"
		[Register ("ROUND5_ND_1CCA_5D")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Round5Nd1cca5d {
			// The C# name drops the underscores from ROUND5_ND_1CCA_5D, and ValueOf needs the
			// underscored Java name.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("ROUND5_ND_1CCA_5D.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='RSA']"
		[Register ("RSA")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Rsa {
			// The key ends in the same OidId descriptor as every other constant, since each field
			// holds an OidId.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("RSA.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='SHA224']"
		[Register ("SHA224")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Sha224 {
			// There is no setter, here or on any constant getter, because a Java enum constant
			// field cannot be reassigned.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("SHA224.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='SHA256']"
		[Register ("SHA256")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Sha256 {
			// Reads SHA256; ValueOf("SHA256") reaches the same Java constant by name.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("SHA256.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='SHA384']"
		[Register ("SHA384")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Sha384 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("SHA384.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/field[@name='SHA512']"
		[Register ("SHA512")]
		public static global::Com.Galvivo.Crypto.Foundation.OidId Sha512 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticFields.GetObjectValue ("SHA512.Lcom/galvivo/crypto/foundation/OidId;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Gives this assembly the JNI class handle of the Java enum, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Points the Java.Lang.Enum base at this type's members table, so instance calls such as
		/// Code resolve against the OidId class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type this binding
		/// covers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Internal, so only the runtime wraps Java OidId references. Managed code gets instances
		/// from the getters, FromCode, ValueOf or Values, and cannot add constants.
		/// </summary>
		internal OidId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			[Register ("getCode", "()I", "")]
			get {
				// Each read of Code crosses into Java's getCode; nothing is stored on the managed
				// side.
				const string __id = "getCode.()I";
				// Abstract dispatch always makes a virtual call, which suits enum constants
				// declared with bodies, since those are Java subclasses.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/method[@name='fromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromCode", "(I)Lcom/galvivo/crypto/foundation/OidId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.OidId FromCode (int code)
		{
			const string __id = "fromCode.(I)Lcom/galvivo/crypto/foundation/OidId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed as-is; there is no managed-side range check, so what an unknown
			// code yields is up to the Java method.
			__args [0] = new JniArgumentValue (code);
			// No try/finally is needed here, because no managed array or Java string was created
			// for the call.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/OidId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.OidId ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/OidId;";
			// NewString creates a Java string from name, and finally deletes it even if valueOf
			// throws. Matching is on the exact Java constant name: "SHA256" finds Sha256, while
			// "Sha256" does not.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='OidId']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/crypto/foundation/OidId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.OidId[] Values ()
		{
			const string __id = "values.()[Lcom/galvivo/crypto/foundation/OidId;";
			// Java's enum values() returns a fresh array of every constant in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed OidId array of wrappers and frees the
			// local reference.
			return (global::Com.Galvivo.Crypto.Foundation.OidId[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galvivo.Crypto.Foundation.OidId));
		}

		/// <summary>
		/// This is the members table for the Java enum class. Every getter and method above
		/// resolves its field and method IDs through it by the key strings they pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/OidId", typeof (OidId));

	}
}
