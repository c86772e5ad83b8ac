using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation;

/// <summary>
/// Represents exception object that wraps low level errors.
/// </summary>
[Register ("com/galvivo/crypto/foundation/FoundationException", DoNotGenerateAcw=true)]
public class FoundationException : global::Java.Lang.RuntimeException {

	/// <summary>
	/// ASN.1 value can not be narrowed to the requested type without loss.
	/// </summary>
	/// <remarks>
	///   <para>ASN.1 value can not be narrowed to the requested type without loss.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_ASN1_LOSSY_TYPE_NARROWING")]
	public const int ErrorAsn1LossyTypeNarrowing = (int) -204;

	/// <summary>
	/// Authentication failed.
	/// </summary>
	/// <remarks>
	///   <para>Authentication failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_AUTH_FAILED")]
	public const int ErrorAuthFailed = (int) -201;

	/// <summary>
	/// Bad argument was passed to some function.
	/// </summary>
	/// <remarks>
	///   <para>Bad argument was passed to some function.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ARGUMENTS")]
	public const int ErrorBadArguments = (int) -1;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ASN.1 message.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ASN.1 message.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ASN1")]
	public const int ErrorBadAsn1 = (int) -203;

	/// <summary>
	/// Algorithm ASN.1 encoding has some issues.
	/// </summary>
	/// <remarks>
	///   <para>Algorithm ASN.1 encoding has some issues.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ASN1_ALGORITHM")]
	public const int ErrorBadAsn1Algorithm = (int) -236;

	/// <summary>
	/// Compound algorithm ASN.1 encoding has some issues.
	/// </summary>
	/// <remarks>
	///   <para>Compound algorithm ASN.1 encoding has some issues.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ASN1_ALGORITHM_COMPOUND_KEY")]
	public const int ErrorBadAsn1AlgorithmCompoundKey = (int) -238;

	/// <summary>
	/// ECC algorithm ASN.1 encoding has some issues.
	/// </summary>
	/// <remarks>
	///   <para>ECC algorithm ASN.1 encoding has some issues.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ASN1_ALGORITHM_ECC")]
	public const int ErrorBadAsn1AlgorithmEcc = (int) -237;

	/// <summary>
	/// Hybrid algorithm ASN.1 encoding has some issues.
	/// </summary>
	/// <remarks>
	///   <para>Hybrid algorithm ASN.1 encoding has some issues.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ASN1_ALGORITHM_HYBRID_KEY")]
	public const int ErrorBadAsn1AlgorithmHybridKey = (int) -239;

	/// <summary>
	/// Parse error - incorrect base64 encoding.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - incorrect base64 encoding.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_BASE64")]
	public const int ErrorBadBase64 = (int) -214;

	/// <summary>
	/// Compile or parse error - incorrectly encoded COMPOUND private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded COMPOUND private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_COMPOUND_PRIVATE_KEY")]
	public const int ErrorBadCompoundPrivateKey = (int) -233;

	/// <summary>
	/// Compile or parse error - incorrectly encoded COMPOUND public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded COMPOUND public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_COMPOUND_PUBLIC_KEY")]
	public const int ErrorBadCompoundPublicKey = (int) -232;

	/// <summary>
	/// Compile or parse error - incorrectly encoded Curve25519 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded Curve25519 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_CURVE25519_PRIVATE_KEY")]
	public const int ErrorBadCurve25519PrivateKey = (int) -220;

	/// <summary>
	/// Compile or parse error - incorrectly encoded Curve25519 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded Curve25519 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_CURVE25519_PUBLIC_KEY")]
	public const int ErrorBadCurve25519PublicKey = (int) -219;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PRIVATE key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PRIVATE key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_DER_PRIVATE_KEY")]
	public const int ErrorBadDerPrivateKey = (int) -224;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PUBLIC key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PUBLIC key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_DER_PUBLIC_KEY")]
	public const int ErrorBadDerPublicKey = (int) -223;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ED25519 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ED25519 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ED25519_PRIVATE_KEY")]
	public const int ErrorBadEd25519PrivateKey = (int) -218;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ED25519 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ED25519 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ED25519_PUBLIC_KEY")]
	public const int ErrorBadEd25519PublicKey = (int) -217;

	/// <summary>
	/// Parse error - encrypted data is corrupted.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - encrypted data is corrupted.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ENCRYPTED_DATA")]
	public const int ErrorBadEncryptedData = (int) -209;

	/// <summary>
	/// Compile or parse error - incorrectly encoded FALCON private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded FALCON private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_FALCON_PRIVATE_KEY")]
	public const int ErrorBadFalconPrivateKey = (int) -228;

	/// <summary>
	/// Compile or parse error - incorrectly encoded FALCON public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded FALCON public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_FALCON_PUBLIC_KEY")]
	public const int ErrorBadFalconPublicKey = (int) -227;

	/// <summary>
	/// Compile or parse error - incorrectly encoded HYBRID private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded HYBRID private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_HYBRID_PRIVATE_KEY")]
	public const int ErrorBadHybridPrivateKey = (int) -235;

	/// <summary>
	/// Compile or parse error - incorrectly encoded HYBRID public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded HYBRID public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_HYBRID_PUBLIC_KEY")]
	public const int ErrorBadHybridPublicKey = (int) -234;

	/// <summary>
	/// Parse error - incorrectly encoded message info.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - incorrectly encoded message info.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_MESSAGE_INFO")]
	public const int ErrorBadMessageInfo = (int) -302;

	/// <summary>
	/// Parse error - incorrectly encoded message info footer.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - incorrectly encoded message info footer.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_MESSAGE_INFO_FOOTER")]
	public const int ErrorBadMessageInfoFooter = (int) -309;

	/// <summary>
	/// Parse error - incorrect PEM encoding.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - incorrect PEM encoding.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_PEM")]
	public const int ErrorBadPem = (int) -215;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PKCS#1 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PKCS#1 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_PKCS1_PRIVATE_KEY")]
	public const int ErrorBadPkcs1PrivateKey = (int) -206;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PKCS#1 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PKCS#1 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_PKCS1_PUBLIC_KEY")]
	public const int ErrorBadPkcs1PublicKey = (int) -205;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PKCS#8 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PKCS#8 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_PKCS8_PRIVATE_KEY")]
	public const int ErrorBadPkcs8PrivateKey = (int) -208;

	/// <summary>
	/// Compile or parse error - incorrectly encoded PKCS#8 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded PKCS#8 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_PKCS8_PUBLIC_KEY")]
	public const int ErrorBadPkcs8PublicKey = (int) -207;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ROUND5 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ROUND5 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ROUND5_PRIVATE_KEY")]
	public const int ErrorBadRound5PrivateKey = (int) -231;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ROUND5 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ROUND5 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_ROUND5_PUBLIC_KEY")]
	public const int ErrorBadRound5PublicKey = (int) -230;

	/// <summary>
	/// Compile or parse error - incorrectly encoded SEC1 private key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded SEC1 private key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_SEC1_PRIVATE_KEY")]
	public const int ErrorBadSec1PrivateKey = (int) -222;

	/// <summary>
	/// Compile or parse error - incorrectly encoded SEC1 public key.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded SEC1 public key.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_SEC1_PUBLIC_KEY")]
	public const int ErrorBadSec1PublicKey = (int) -221;

	/// <summary>
	/// Parse error - incorrectly encoded signature.
	/// </summary>
	/// <remarks>
	///   <para>Parse error - incorrectly encoded signature.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BAD_SIGNATURE")]
	public const int ErrorBadSignature = (int) -308;

	/// <summary>
	/// Internal error
	/// </summary>
	/// <remarks>
	///   <para>Internal error</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BRAINKEY_INTERNAL")]
	public const int ErrorBrainkeyInternal = (int) -405;

	/// <summary>
	/// Invalid public key provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid public key provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_BRAINKEY_INVALID_POINT")]
	public const int ErrorBrainkeyInvalidPoint = (int) -406;

	/// <summary>
	/// Epoch already exists in the list.
	/// </summary>
	/// <remarks>
	///   <para>Epoch already exists in the list.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_DUPLICATE_EPOCH")]
	public const int ErrorDuplicateEpoch = (int) -706;

	/// <summary>
	/// Ed25519 general error.
	/// </summary>
	/// <remarks>
	///   <para>Ed25519 general error.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_ED25519")]
	public const int ErrorEd25519 = (int) -705;

	/// <summary>
	/// Entropy source failed.
	/// </summary>
	/// <remarks>
	///   <para>Entropy source failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_ENTROPY_SOURCE_FAILED")]
	public const int ErrorEntropySourceFailed = (int) -212;

	/// <summary>
	/// Epoch not found in the list.
	/// </summary>
	/// <remarks>
	///   <para>Epoch not found in the list.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_EPOCH_NOT_FOUND")]
	public const int ErrorEpochNotFound = (int) -702;

	/// <summary>
	/// Invalid factor buffer length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid factor buffer length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_FACTOR_BUFFER_LEN")]
	public const int ErrorInvalidBrainkeyFactorBufferLen = (int) -407;

	/// <summary>
	/// Invalid factor length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid factor length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_FACTOR_LEN")]
	public const int ErrorInvalidBrainkeyFactorLen = (int) -402;

	/// <summary>
	/// Invalid key name length port provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid key name length port provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_KEY_NAME_LEN")]
	public const int ErrorInvalidBrainkeyKeyNameLen = (int) -404;

	/// <summary>
	/// Invalid password length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid password length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_PASSWORD_LEN")]
	public const int ErrorInvalidBrainkeyPasswordLen = (int) -401;

	/// <summary>
	/// Invalid point buffer length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid point buffer length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_POINT_BUFFER_LEN")]
	public const int ErrorInvalidBrainkeyPointBufferLen = (int) -408;

	/// <summary>
	/// Invalid point length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid point length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_POINT_LEN")]
	public const int ErrorInvalidBrainkeyPointLen = (int) -403;

	/// <summary>
	/// Invalid seed buffer length provided.
	/// </summary>
	/// <remarks>
	///   <para>Invalid seed buffer length provided.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_BRAINKEY_SEED_BUFFER_LEN")]
	public const int ErrorInvalidBrainkeySeedBufferLen = (int) -409;

	/// <summary>
	/// Invalid identity secret.
	/// </summary>
	/// <remarks>
	///   <para>Invalid identity secret.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_IDENTITY_SECRET")]
	public const int ErrorInvalidIdentitySecret = (int) -410;

	/// <summary>
	/// Verification of KEM encapsulated key failed.
	/// </summary>
	/// <remarks>
	///   <para>Verification of KEM encapsulated key failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_KEM_ENCAPSULATED_KEY")]
	public const int ErrorInvalidKemEncapsulatedKey = (int) -411;

	/// <summary>
	/// Padding data are invalid.
	/// </summary>
	/// <remarks>
	///   <para>Padding data are invalid.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_PADDING")]
	public const int ErrorInvalidPadding = (int) -501;

	/// <summary>
	/// Signature is invalid.
	/// </summary>
	/// <remarks>
	///   <para>Signature is invalid.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_INVALID_SIGNATURE")]
	public const int ErrorInvalidSignature = (int) -704;

	/// <summary>
	/// Key generation failed.
	/// </summary>
	/// <remarks>
	///   <para>Key generation failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_KEY_GENERATION_FAILED")]
	public const int ErrorKeyGenerationFailed = (int) -211;

	/// <summary>
	/// Recipient ID is not found in message info.
	/// </summary>
	/// <remarks>
	///   <para>Recipient ID is not found in message info.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_KEY_RECIPIENT_IS_NOT_FOUND")]
	public const int ErrorKeyRecipientIsNotFound = (int) -303;

	/// <summary>
	/// Key recipient private key is wrong.
	/// </summary>
	/// <remarks>
	///   <para>Key recipient private key is wrong.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_KEY_RECIPIENT_PRIVATE_KEY_IS_WRONG")]
	public const int ErrorKeyRecipientPrivateKeyIsWrong = (int) -304;

	/// <summary>
	/// Message info custom param is not found.
	/// </summary>
	/// <remarks>
	///   <para>Message info custom param is not found.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_MESSAGE_INFO_CUSTOM_PARAM_NOT_FOUND")]
	public const int ErrorMessageInfoCustomParamNotFound = (int) -306;

	/// <summary>
	/// Message info custom param type doesn't correspond to TLV type.
	/// </summary>
	/// <remarks>
	///   <para>Message info custom param type doesn't correspond to TLV type.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_MESSAGE_INFO_CUSTOM_PARAM_TYPE_MISMATCH")]
	public const int ErrorMessageInfoCustomParamTypeMismatch = (int) -307;

	/// <summary>
	/// Private key and algorithm type mismatch.
	/// </summary>
	/// <remarks>
	///   <para>Private key and algorithm type mismatch.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_MISMATCH_PRIVATE_KEY_AND_ALGORITHM")]
	public const int ErrorMismatchPrivateKeyAndAlgorithm = (int) -226;

	/// <summary>
	/// Public key and algorithm type mismatch.
	/// </summary>
	/// <remarks>
	///   <para>Public key and algorithm type mismatch.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_MISMATCH_PUBLIC_KEY_AND_ALGORITHM")]
	public const int ErrorMismatchPublicKeyAndAlgorithm = (int) -225;

	/// <summary>
	/// Message info does not exist.
	/// </summary>
	/// <remarks>
	///   <para>Message info does not exist.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_NO_MESSAGE_INFO")]
	public const int ErrorNoMessageInfo = (int) -301;

	/// <summary>
	/// Compile or parse error - incorrectly encoded ASN.1 message - not enough data to complete deserialization.
	/// </summary>
	/// <remarks>
	///   <para>Compile or parse error - incorrectly encoded ASN.1 message - not enough data to complete deserialization.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_OUT_OF_DATA")]
	public const int ErrorOutOfData = (int) -202;

	/// <summary>
	/// Password recipient failed to decrypt content encryption key with given password.
	/// </summary>
	/// <remarks>
	///   <para>Password recipient failed to decrypt content encryption key with given password.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_PASSWORD_RECIPIENT_PASSWORD_IS_WRONG")]
	public const int ErrorPasswordRecipientPasswordIsWrong = (int) -305;

	/// <summary>
	/// Plain text is too long.
	/// </summary>
	/// <remarks>
	///   <para>Plain text is too long.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_PLAIN_TEXT_TOO_LONG")]
	public const int ErrorPlainTextTooLong = (int) -707;

	/// <summary>
	/// Protocol buffers processing failed.
	/// </summary>
	/// <remarks>
	///   <para>Protocol buffers processing failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_PROTOBUF")]
	public const int ErrorProtobuf = (int) -601;

	/// <summary>
	/// Random related failed.
	/// </summary>
	/// <remarks>
	///   <para>Random related failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_RANDOM_FAILED")]
	public const int ErrorRandomFailed = (int) -210;

	/// <summary>
	/// Random requested too much data.
	/// </summary>
	/// <remarks>
	///   <para>Random requested too much data.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_RNG_REQUESTED_DATA_TOO_BIG")]
	public const int ErrorRngRequestedDataTooBig = (int) -213;

	/// <summary>
	/// Round5 general error.
	/// </summary>
	/// <remarks>
	///   <para>Round5 general error.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_ROUND5")]
	public const int ErrorRound5 = (int) -229;

	/// <summary>
	/// Session ID doesn't match.
	/// </summary>
	/// <remarks>
	///   <para>Session ID doesn't match.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_SESSION_ID_DOESNT_MATCH")]
	public const int ErrorSessionIdDoesntMatch = (int) -701;

	/// <summary>
	/// Shared key exchange failed, likely wrong or incorrectly encoded one of the keys.
	/// </summary>
	/// <remarks>
	///   <para>Shared key exchange failed, likely wrong or incorrectly encoded one of the keys.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_SHARED_KEY_EXCHANGE_FAILED")]
	public const int ErrorSharedKeyExchangeFailed = (int) -216;

	/// <summary>
	/// Provided buffer is too small.
	/// </summary>
	/// <remarks>
	///   <para>Provided buffer is too small.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_SMALL_BUFFER")]
	public const int ErrorSmallBuffer = (int) -101;

	/// <summary>
	/// Unhandled third party error.
	/// </summary>
	/// <remarks>
	///   <para>Unhandled third party error.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_UNHANDLED_THIRDPARTY_ERROR")]
	public const int ErrorUnhandledThirdpartyError = (int) -3;

	/// <summary>
	/// Component is not initialized.
	/// </summary>
	/// <remarks>
	///   <para>Component is not initialized.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_UNINITIALIZED")]
	public const int ErrorUninitialized = (int) -2;

	/// <summary>
	/// Algoritm is not supported.
	/// </summary>
	/// <remarks>
	///   <para>Algoritm is not supported.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_UNSUPPORTED_ALGORITHM")]
	public const int ErrorUnsupportedAlgorithm = (int) -200;

	/// <summary>
	/// Specified key type does not match the key type in current session.
	/// </summary>
	/// <remarks>
	///   <para>Specified key type does not match the key type in current session.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("ERROR_WRONG_KEY_TYPE")]
	public const int ErrorWrongKeyType = (int) -703;

	/// <summary>
	/// Success.
	/// </summary>
	/// <remarks>
	///   <para>Success.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("SUCCESS")]
	public const int Success = (int) 0;
	/// <summary>
	/// This hides the inherited class reference so that code in this type gets the handle of this
	/// Java class rather than RuntimeException.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// This override makes member lookups made through base-type code use this class's member table
	/// instead of the one for the Java base class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, this marks where the bound Java class ends and managed
	/// subclasses begin when calls are dispatched.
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
	/// The runtime uses this to wrap an exception that already exists in Java. The transfer value
	/// says whether the wrapper takes over the reference or leaves it with the caller.
	/// </summary>
	protected FoundationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// This class name must match the one in the Register attribute on the type, or no member
	/// lookup will resolve.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/FoundationException", typeof (FoundationException));

	/// <summary>
	/// This creates a new Java exception carrying statusCode. No range check is made on this side,
	/// so any int, including codes not named above, is passed through unchanged.
	/// </summary>
	[Register (".ctor", "(I)V", "")]
	public unsafe FoundationException (int statusCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A bound handle means the Java exception already exists, and returning keeps a second one
		// from being created.
		if (Handle != IntPtr.Zero)
			return;
		// The single slot matches the "(I)V" signature. It lives on the stack, so it is valid only
		// for this constructor, where both creation steps use it.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (statusCode);
		// Passing the runtime type lets a managed subclass get its own Java type. For such a
		// subclass the object is only allocated here, and its Java constructor runs in
		// FinishCreateInstance.
		var __ret = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
		// This takes over the local reference from StartCreateInstance. It must be bound before
		// FinishCreateInstance so that calls made during Java construction reach this peer.
		SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
	}

	static Delegate? cb_getStatusCode;
#pragma warning disable 0169
	/// <summary>
	/// The delegate is built on first request and then reused. Its method name is named in the
	/// Register attribute on StatusCode, so renaming it breaks registration.
	/// </summary>
	static Delegate GetGetStatusCodeHandler ()
	{
		if (cb_getStatusCode == null)
			cb_getStatusCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusCode);
		return cb_getStatusCode;
	}

	static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
	{
		// This runs only when Java calls into a managed override. DoNotTransfer is used because
		// the JNI caller keeps ownership of the reference.
		var __this = global::Java.Lang.Object.GetObject<FoundationException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.StatusCode;
	}
#pragma warning restore 0169

	/// <summary>
	/// The code is read from the Java object on every access and is not cached on the managed side.
	/// Success is 0 and every failure code above is negative. The codes fall in bands by hundreds:
	/// -1 to -3 general, -101 small buffer, -2xx key, encoding, algorithm and random-source errors,
	/// -3xx message info, -4xx brainkey, -501 padding, -601 protobuf, and -7xx session, epoch and
	/// signature errors. The constants are const, so their values are compiled into calling
	/// assemblies, and changing one requires rebuilding those callers.
	/// </summary>
	public virtual unsafe int StatusCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationException']/method[@name='getStatusCode' and count(parameter)=0]"
		[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
		get {
			// The name and JNI signature must match the Java method exactly, since together they
			// are the lookup key.
			const string __id = "getStatusCode.()I";

			// For a managed subclass the call goes non-virtually to the Java implementation, so an
			// override that calls base does not recurse into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

}
