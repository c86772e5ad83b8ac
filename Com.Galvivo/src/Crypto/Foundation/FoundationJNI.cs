/*
 * Declares, for the Java class com/galvivo/crypto/foundation/FoundationJNI, one static Delegate
 * slot for each bound method, and holds no logic. Each field name is cb_, then the method name as
 * the Java side spells it (an object prefix, an underscore, an operation), then the method's JNI
 * parameter types. The type suffix keeps overloads such as cipherAlgInfo_new and
 * cipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB in separate slots. The fields are
 * static, so one slot per process is shared by every instance, and each reads as null until
 * assigned. Slots are declared in ordinal order of the method name, and a name sorts ahead of any
 * longer name it prefixes.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw = true)]
    public partial class FoundationJNI : Java.Lang.Object
    {
        /// <summary>
        /// Register on this class names the Java class and sets DoNotGenerateAcw = true, so no
        /// Android callable wrapper is generated for it and the Java class must already exist at
        /// run time. The J after aes256Cbc_algId is the JNI code for a Java long, so this slot is
        /// for a method taking one long.
        /// </summary>
        static Delegate cb_aes256Cbc_algId_J;
        static Delegate cb_aes256Cbc_close_J;
        static Delegate cb_aes256Cbc_decrypt_JarrayB;
        /// <summary>
        /// decryptedLen_JI and decryptedOutLen_JI both decode as a long followed by a Java int (JNI
        /// I). The signature cannot tell them apart, so their names must stay distinct.
        /// </summary>
        static Delegate cb_aes256Cbc_decryptedLen_JI;
        static Delegate cb_aes256Cbc_decryptedOutLen_JI;
        /// <summary>
        /// arrayB spells the JNI array type [B, a Java byte[], so encrypt_JarrayB decodes as (long,
        /// byte[]). Two arrays in a row appear later as arrayBarrayB.
        /// </summary>
        static Delegate cb_aes256Cbc_encrypt_JarrayB;
        static Delegate cb_aes256Cbc_encryptedLen_JI;
        static Delegate cb_aes256Cbc_encryptedOutLen_JI;
        static Delegate cb_aes256Cbc_finish_J;
        /// <summary>
        /// A slot named only cb_&lt;prefix&gt;_new has no type suffix, which stands for a method
        /// with no parameters. It sits between finish_J and outLen_JI because "new" sorts between
        /// "finish" and "outLen".
        /// </summary>
        static Delegate cb_aes256Cbc_new;
        static Delegate cb_aes256Cbc_outLen_JI;
        /// <summary>
        /// preciseEncryptedLen_JI sorts after outLen_JI and before produceAlgInfo_J, because "pre"
        /// and "pro" first differ at the third letter and 'e' comes before 'o'.
        /// </summary>
        static Delegate cb_aes256Cbc_preciseEncryptedLen_JI;
        static Delegate cb_aes256Cbc_produceAlgInfo_J;
        /// <summary>
        /// restoreAlgInfo takes an AlgInfo after the long. Its suffix spells
        /// com/galvivo/crypto/foundation/AlgInfo with underscores, as every library object
        /// parameter in this file does.
        /// </summary>
        static Delegate cb_aes256Cbc_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// Every slot is typed as plain Delegate, so the field type does not tie a delegate to the
        /// signature its name encodes. setKey_JarrayB and setNonce_JarrayB have the same (long,
        /// byte[]) shape, and only their names keep them apart.
        /// </summary>
        static Delegate cb_aes256Cbc_setKey_JarrayB;
        static Delegate cb_aes256Cbc_setNonce_JarrayB;
        static Delegate cb_aes256Cbc_startDecryption_J;
        static Delegate cb_aes256Cbc_startEncryption_J;
        static Delegate cb_aes256Cbc_update_JarrayB;
        /// <summary>
        /// The aes256Gcm group repeats every aes256Cbc method name with the same suffix, for
        /// example close_J and update_JarrayB. It adds authDecrypt, authEncrypt, their Len slots,
        /// finishAuthDecryption, finishAuthEncryption and setAuthData.
        /// </summary>
        static Delegate cb_aes256Gcm_algId_J;
        /// <summary>
        /// authDecrypt_JarrayBarrayBarrayB decodes as (long, byte[], byte[], byte[]). That is one
        /// array more than authEncrypt_JarrayBarrayB, which decodes as (long, byte[], byte[]).
        /// </summary>
        static Delegate cb_aes256Gcm_authDecrypt_JarrayBarrayBarrayB;
        /// <summary>
        /// authDecryptedLen_JI and authEncryptedLen_JI both decode as (long, int), the same shape
        /// as the plain decryptedLen and encryptedLen slots.
        /// </summary>
        static Delegate cb_aes256Gcm_authDecryptedLen_JI;
        static Delegate cb_aes256Gcm_authEncrypt_JarrayBarrayB;
        static Delegate cb_aes256Gcm_authEncryptedLen_JI;
        static Delegate cb_aes256Gcm_close_J;
        static Delegate cb_aes256Gcm_decrypt_JarrayB;
        static Delegate cb_aes256Gcm_decryptedLen_JI;
        static Delegate cb_aes256Gcm_decryptedOutLen_JI;
        static Delegate cb_aes256Gcm_encrypt_JarrayB;
        static Delegate cb_aes256Gcm_encryptedLen_JI;
        static Delegate cb_aes256Gcm_encryptedOutLen_JI;
        static Delegate cb_aes256Gcm_finish_J;
        /// <summary>
        /// finishAuthDecryption_JarrayB takes (long, byte[]), while finishAuthEncryption_J takes
        /// only the long, so the two finishAuth slots do not share a signature.
        /// </summary>
        static Delegate cb_aes256Gcm_finishAuthDecryption_JarrayB;
        static Delegate cb_aes256Gcm_finishAuthEncryption_J;
        static Delegate cb_aes256Gcm_new;
        static Delegate cb_aes256Gcm_outLen_JI;
        static Delegate cb_aes256Gcm_preciseEncryptedLen_JI;
        static Delegate cb_aes256Gcm_produceAlgInfo_J;
        static Delegate cb_aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// setAuthData_JarrayB sorts ahead of setKey and setNonce because 'A' &lt; 'K' &lt; 'N'.
        /// </summary>
        static Delegate cb_aes256Gcm_setAuthData_JarrayB;
        static Delegate cb_aes256Gcm_setKey_JarrayB;
        static Delegate cb_aes256Gcm_setNonce_JarrayB;
        static Delegate cb_aes256Gcm_startDecryption_J;
        static Delegate cb_aes256Gcm_startEncryption_J;
        static Delegate cb_aes256Gcm_update_JarrayB;
        /// <summary>
        /// The algFactory slots have no leading J. createCipherFromInfo takes only an AlgInfo, so
        /// its first parameter is an object rather than the long that opens the per-object groups
        /// above.
        /// </summary>
        static Delegate cb_algFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_algFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_algFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_algFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// createPaddingFromInfo is the one algFactory slot with two object parameters: AlgInfo
        /// then Random, in the left-to-right order the suffix lists them.
        /// </summary>
        static Delegate cb_algFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_algFactory_createSaltedKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// In the algInfoDerDeserializer group, deserialize_JarrayB takes (long, byte[]) while
        /// deserializeInplace_J takes only the long, so the Inplace variant drops the byte array.
        /// </summary>
        static Delegate cb_algInfoDerDeserializer_close_J;
        static Delegate cb_algInfoDerDeserializer_deserialize_JarrayB;
        static Delegate cb_algInfoDerDeserializer_deserializeInplace_J;
        static Delegate cb_algInfoDerDeserializer_new;
        /// <summary>
        /// setAsn1Reader decodes as (long, Asn1Reader). The serializer group below has the matching
        /// setAsn1Writer, which takes an Asn1Writer.
        /// </summary>
        static Delegate cb_algInfoDerDeserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
        static Delegate cb_algInfoDerDeserializer_setupDefaults_J;
        static Delegate cb_algInfoDerSerializer_close_J;
        static Delegate cb_algInfoDerSerializer_new;
        /// <summary>
        /// serialize and serializeInplace share the signature (long, AlgInfo) and differ only in
        /// name. This is unlike the deserializer pair above, where Inplace drops the byte[].
        /// </summary>
        static Delegate cb_algInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_algInfoDerSerializer_serializeInplace_JLcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// serializedLen also takes (long, AlgInfo), so all three serializer slots that carry an
        /// AlgInfo have the same shape.
        /// </summary>
        static Delegate cb_algInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_algInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        static Delegate cb_algInfoDerSerializer_setupDefaults_J;
        /// <summary>
        /// The asn1rd group is used here under its own name. Its slots start with close_J because
        /// "close" sorts before "get", "has", "left", "new", "read", "reset" and "status".
        /// </summary>
        static Delegate cb_asn1rd_close_J;
        static Delegate cb_asn1rd_getDataLen_J;
        static Delegate cb_asn1rd_getLen_J;
        static Delegate cb_asn1rd_getTag_J;
        static Delegate cb_asn1rd_hasError_J;
        static Delegate cb_asn1rd_leftLen_J;
        static Delegate cb_asn1rd_new;
        static Delegate cb_asn1rd_readBitstringAsOctetStr_J;
        static Delegate cb_asn1rd_readBool_J;
        /// <summary>
        /// Among the asn1rd read slots, only readContextTag_JI, readData_JI and readTag_JI add an
        /// int after the long. Every other read slot, from readBitstringAsOctetStr_J to
        /// readUtf8Str_J, takes the long alone.
        /// </summary>
        static Delegate cb_asn1rd_readContextTag_JI;
        static Delegate cb_asn1rd_readData_JI;
        /// <summary>
        /// readInt_J sorts ahead of readInt16_J even though '_' (0x5F) has a higher code than '1'
        /// (0x31). The order follows the method name, where "readInt" is a prefix of "readInt16",
        /// and not the whole field name. readUint_J before readUint16_J follows the same rule.
        /// </summary>
        static Delegate cb_asn1rd_readInt_J;
        static Delegate cb_asn1rd_readInt16_J;
        static Delegate cb_asn1rd_readInt32_J;
        static Delegate cb_asn1rd_readInt64_J;
        static Delegate cb_asn1rd_readInt8_J;
        static Delegate cb_asn1rd_readNull_J;
        static Delegate cb_asn1rd_readNullOptional_J;
        static Delegate cb_asn1rd_readOctetStr_J;
        static Delegate cb_asn1rd_readOid_J;
        static Delegate cb_asn1rd_readSequence_J;
        static Delegate cb_asn1rd_readSet_J;
        static Delegate cb_asn1rd_readTag_JI;
        /// <summary>
        /// The readUint slots use the same bare long shape as the readInt slots. Signed and
        /// unsigned readers differ only by name.
        /// </summary>
        static Delegate cb_asn1rd_readUint_J;
        static Delegate cb_asn1rd_readUint16_J;
        static Delegate cb_asn1rd_readUint32_J;
        static Delegate cb_asn1rd_readUint64_J;
        static Delegate cb_asn1rd_readUint8_J;
        static Delegate cb_asn1rd_readUtf8Str_J;
        /// <summary>
        /// reset_JarrayB decodes as (long, byte[]). The writer's reset_JarrayBI below adds an int
        /// after the array.
        /// </summary>
        static Delegate cb_asn1rd_reset_JarrayB;
        static Delegate cb_asn1rd_status_J;
        /// <summary>
        /// The asn1wr group begins with bytes_J, since "bytes" sorts before "close", "finish" and
        /// the rest.
        /// </summary>
        static Delegate cb_asn1wr_bytes_J;
        static Delegate cb_asn1wr_close_J;
        /// <summary>
        /// Z is the JNI code for a Java boolean, so finish_JZ decodes as (long, boolean).
        /// writeBool_JZ has the same shape.
        /// </summary>
        static Delegate cb_asn1wr_finish_JZ;
        static Delegate cb_asn1wr_hasError_J;
        static Delegate cb_asn1wr_len_J;
        static Delegate cb_asn1wr_new;
        /// <summary>
        /// reserve_JI and writeLen_JI both decode as (long, int).
        /// </summary>
        static Delegate cb_asn1wr_reserve_JI;
        /// <summary>
        /// reset_JarrayBI decodes as (long, byte[], int), with the int after the array as the
        /// suffix orders it.
        /// </summary>
        static Delegate cb_asn1wr_reset_JarrayBI;
        static Delegate cb_asn1wr_status_J;
        static Delegate cb_asn1wr_unwrittenLen_J;
        static Delegate cb_asn1wr_writeBool_JZ;
        /// <summary>
        /// writeContextTag_JII decodes as (long, int, int). writeSequence_JI, writeSet_JI and
        /// writeTag_JI carry a single int.
        /// </summary>
        static Delegate cb_asn1wr_writeContextTag_JII;
        static Delegate cb_asn1wr_writeData_JarrayB;
        static Delegate cb_asn1wr_writeInt_JI;
        /// <summary>
        /// S is the JNI code for a Java short, so writeInt16_JS is (long, short), while
        /// writeInt32_JI takes an int and writeInt64_JJ a long.
        /// </summary>
        static Delegate cb_asn1wr_writeInt16_JS;
        static Delegate cb_asn1wr_writeInt32_JI;
        static Delegate cb_asn1wr_writeInt64_JJ;
        /// <summary>
        /// B standing alone, not after "array", is a single Java byte, so writeInt8_JB is (long,
        /// byte), whereas arrayB is a byte[].
        /// </summary>
        static Delegate cb_asn1wr_writeInt8_JB;
        static Delegate cb_asn1wr_writeLen_JI;
        static Delegate cb_asn1wr_writeNull_J;
        static Delegate cb_asn1wr_writeOctetStr_JarrayB;
        static Delegate cb_asn1wr_writeOctetStrAsBitstring_JarrayB;
        static Delegate cb_asn1wr_writeOid_JarrayB;
        static Delegate cb_asn1wr_writeSequence_JI;
        static Delegate cb_asn1wr_writeSet_JI;
        static Delegate cb_asn1wr_writeTag_JI;
        /// <summary>
        /// writeUint_JJ decodes as (long, long), one wider than writeInt_JI, which decodes as
        /// (long, int).
        /// </summary>
        static Delegate cb_asn1wr_writeUint_JJ;
        /// <summary>
        /// Java has no unsigned integer types, so each unsigned width here uses a wider signed
        /// type: writeUint8 takes a short, writeUint16 an int and writeUint32 a long. writeUint64
        /// also takes a long, since Java has no wider primitive.
        /// </summary>
        static Delegate cb_asn1wr_writeUint16_JI;
        static Delegate cb_asn1wr_writeUint32_JJ;
        static Delegate cb_asn1wr_writeUint64_JJ;
        /// <summary>
        /// writeUint8_JS sorts after writeUint64_JJ because the comparison is character by
        /// character: '8' (0x38) follows '6' (0x36), whatever the numeric width.
        /// </summary>
        static Delegate cb_asn1wr_writeUint8_JS;
        static Delegate cb_asn1wr_writeUtf8Str_JarrayB;
        /// <summary>
        /// writtenLen_J comes after writeUtf8Str_JarrayB because "writt" and "write" first differ
        /// at the fifth letter, and 't' follows 'e'.
        /// </summary>
        static Delegate cb_asn1wr_writtenLen_J;
        /// <summary>
        /// The base64 slots have no leading long. decode_arrayB and encode_arrayB take a single
        /// byte[], and decodedLen_I and encodedLen_I a single int.
        /// </summary>
        static Delegate cb_base64_decode_arrayB;
        static Delegate cb_base64_decodedLen_I;
        static Delegate cb_base64_encode_arrayB;
        static Delegate cb_base64_encodedLen_I;
        /// <summary>
        /// blind_JarrayB decodes as (long, byte[]).
        /// </summary>
        static Delegate cb_brainkeyClient_blind_JarrayB;
        static Delegate cb_brainkeyClient_close_J;
        /// <summary>
        /// deblind_JarrayBarrayBarrayBarrayB decodes as (long, byte[], byte[], byte[], byte[]),
        /// four arrays after the long.
        /// </summary>
        static Delegate cb_brainkeyClient_deblind_JarrayBarrayBarrayBarrayB;
        static Delegate cb_brainkeyClient_new;
        /// <summary>
        /// setOperationRandom and setRandom both decode as (long, Random). The brainkeyServer group
        /// repeats this pair with the same suffixes.
        /// </summary>
        static Delegate cb_brainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_brainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_brainkeyClient_setupDefaults_J;
        static Delegate cb_brainkeyServer_close_J;
        static Delegate cb_brainkeyServer_generateIdentitySecret_J;
        /// <summary>
        /// harden_JarrayBarrayB decodes as (long, byte[], byte[]), while generateIdentitySecret_J
        /// takes only the long.
        /// </summary>
        static Delegate cb_brainkeyServer_harden_JarrayBarrayB;
        static Delegate cb_brainkeyServer_new;
        static Delegate cb_brainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_brainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_brainkeyServer_setupDefaults_J;
        /// <summary>
        /// cipherAlgInfo keeps algId_J and nonce_J as single-long slots beside its two new
        /// overloads.
        /// </summary>
        static Delegate cb_cipherAlgInfo_algId_J;
        static Delegate cb_cipherAlgInfo_close_J;
        static Delegate cb_cipherAlgInfo_new;
        /// <summary>
        /// This overload of the parameterless cipherAlgInfo_new takes (AlgId, byte[]) with no
        /// leading long. Without the type suffix, both fields would be named cb_cipherAlgInfo_new
        /// and the class would not compile.
        /// </summary>
        static Delegate cb_cipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_cipherAlgInfo_nonce_J;
        /// <summary>
        /// compoundKeyAlgInfo sorts ahead of compoundKeyAlg_ because 'I' (0x49) comes before '_'
        /// (0x5F).
        /// </summary>
        static Delegate cb_compoundKeyAlgInfo_algId_J;
        static Delegate cb_compoundKeyAlgInfo_cipherAlgInfo_J;
        static Delegate cb_compoundKeyAlgInfo_close_J;
        static Delegate cb_compoundKeyAlgInfo_new;
        static Delegate cb_compoundKeyAlgInfo_signerAlgInfo_J;
        static Delegate cb_compoundKeyAlg_algId_J;
        /// <summary>
        /// canDecrypt decodes as (long, PrivateKey, int) and canEncrypt as (long, PublicKey, int).
        /// canSign and canVerify just below take the key without the trailing int.
        /// </summary>
        static Delegate cb_compoundKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_compoundKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_compoundKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_compoundKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_compoundKeyAlg_close_J;
        static Delegate cb_compoundKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_compoundKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_compoundKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_compoundKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_compoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_compoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        /// <summary>
        /// generateEphemeralKey takes the general Key type, not PrivateKey or PublicKey, as its
        /// suffix ends in Key_.
        /// </summary>
        static Delegate cb_compoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_compoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_compoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        /// <summary>
        /// makeKey takes two PrivateKey objects after the long, and the suffix spells out the full
        /// class path once for each.
        /// </summary>
        static Delegate cb_compoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_compoundKeyAlg_new;
        static Delegate cb_compoundKeyAlg_produceAlgInfo_J;
        static Delegate cb_compoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_compoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_compoundKeyAlg_setupDefaults_J;
        /// <summary>
        /// signHash decodes as (long, PrivateKey, AlgId, byte[]). The same suffix recurs for ecc,
        /// ed25519, falcon, hybridKeyAlg and rsa.
        /// </summary>
        static Delegate cb_compoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_compoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        /// <summary>
        /// verifyHash decodes as (long, PublicKey, AlgId, byte[], byte[]), one array more than
        /// signHash. It recurs with this suffix in the same five other groups.
        /// </summary>
        static Delegate cb_compoundKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        /// <summary>
        /// compoundPrivateKey has extractPublicKey_J, which the compoundPublicKey group lacks.
        /// Apart from that, both groups list the same single-long slots, including cipherKey and
        /// signerKey.
        /// </summary>
        static Delegate cb_compoundPrivateKey_algId_J;
        static Delegate cb_compoundPrivateKey_algInfo_J;
        static Delegate cb_compoundPrivateKey_bitlen_J;
        static Delegate cb_compoundPrivateKey_cipherKey_J;
        static Delegate cb_compoundPrivateKey_close_J;
        static Delegate cb_compoundPrivateKey_extractPublicKey_J;
        static Delegate cb_compoundPrivateKey_isValid_J;
        static Delegate cb_compoundPrivateKey_len_J;
        static Delegate cb_compoundPrivateKey_new;
        static Delegate cb_compoundPrivateKey_signerKey_J;
        static Delegate cb_compoundPublicKey_algId_J;
        static Delegate cb_compoundPublicKey_algInfo_J;
        static Delegate cb_compoundPublicKey_bitlen_J;
        static Delegate cb_compoundPublicKey_cipherKey_J;
        static Delegate cb_compoundPublicKey_close_J;
        static Delegate cb_compoundPublicKey_isValid_J;
        static Delegate cb_compoundPublicKey_len_J;
        static Delegate cb_compoundPublicKey_new;
        static Delegate cb_compoundPublicKey_signerKey_J;
        /// <summary>
        /// In the ctrDrbg group, random_JI, setEntropyLen_JI and setReseedInterval_JI each decode
        /// as (long, int).
        /// </summary>
        static Delegate cb_ctrDrbg_close_J;
        static Delegate cb_ctrDrbg_enablePredictionResistance_J;
        static Delegate cb_ctrDrbg_new;
        static Delegate cb_ctrDrbg_random_JI;
        static Delegate cb_ctrDrbg_reseed_J;
        static Delegate cb_ctrDrbg_setEntropyLen_JI;
        /// <summary>
        /// setEntropySource decodes as (long, EntropySource), the only object-taking slot in the
        /// ctrDrbg group.
        /// </summary>
        static Delegate cb_ctrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_;
        static Delegate cb_ctrDrbg_setReseedInterval_JI;
        static Delegate cb_ctrDrbg_setupDefaults_J;
        /// <summary>
        /// The curve25519 group has canDecrypt and canEncrypt, but no canSign, canVerify, signHash
        /// or verifyHash slots.
        /// </summary>
        static Delegate cb_curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_curve25519_close_J;
        /// <summary>
        /// cyveRadKey decodes as (long, PublicKey, PrivateKey), public key first. The ecc and
        /// ed25519 slots of the same name keep that order.
        /// </summary>
        static Delegate cb_curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        /// <summary>
        /// curve25519 generateKey takes only the long. The ecc and round5 versions add an AlgId,
        /// and the rsa version adds an int.
        /// </summary>
        static Delegate cb_curve25519_generateKey_J;
        static Delegate cb_curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        /// <summary>
        /// kemDecapsulate decodes as (long, byte[], PrivateKey), with the array before the key,
        /// while kemEncapsulate at the next line takes only (long, PublicKey).
        /// </summary>
        static Delegate cb_curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        /// <summary>
        /// kemSharedKeyLen and sharedKeyLen take the general Key type, not a private or public key.
        /// </summary>
        static Delegate cb_curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_curve25519_new;
        static Delegate cb_curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
        static Delegate cb_curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_curve25519_setupDefaults_J;
        static Delegate cb_curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        /// <summary>
        /// eccAlgInfo carries domainId_J and keyId_J beside algId_J, each taking a single long.
        /// </summary>
        static Delegate cb_eccAlgInfo_algId_J;
        static Delegate cb_eccAlgInfo_close_J;
        static Delegate cb_eccAlgInfo_domainId_J;
        static Delegate cb_eccAlgInfo_keyId_J;
        static Delegate cb_eccAlgInfo_new;
        /// <summary>
        /// This eccAlgInfo_new overload takes AlgId then two OidId objects, with no leading long.
        /// Because the two OidId parameters share a type, only their position separates them.
        /// </summary>
        static Delegate cb_eccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_;
        /// <summary>
        /// eccPrivateKey has the same slots as compoundPrivateKey except cipherKey and signerKey,
        /// and it keeps extractPublicKey_J.
        /// </summary>
        static Delegate cb_eccPrivateKey_algId_J;
        static Delegate cb_eccPrivateKey_algInfo_J;
        static Delegate cb_eccPrivateKey_bitlen_J;
        static Delegate cb_eccPrivateKey_close_J;
        static Delegate cb_eccPrivateKey_extractPublicKey_J;
        static Delegate cb_eccPrivateKey_isValid_J;
        static Delegate cb_eccPrivateKey_len_J;
        static Delegate cb_eccPrivateKey_new;
        static Delegate cb_eccPublicKey_algId_J;
        static Delegate cb_eccPublicKey_algInfo_J;
        static Delegate cb_eccPublicKey_bitlen_J;
        static Delegate cb_eccPublicKey_close_J;
        static Delegate cb_eccPublicKey_isValid_J;
        static Delegate cb_eccPublicKey_len_J;
        static Delegate cb_eccPublicKey_new;
        /// <summary>
        /// The ecc group combines the can* pairs, sign and verify slots and kem slots, each with
        /// the same suffixes used in the compoundKeyAlg and curve25519 groups.
        /// </summary>
        static Delegate cb_ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ecc_close_J;
        static Delegate cb_ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        /// <summary>
        /// ecc generateKey decodes as (long, AlgId), unlike the curve25519 version, which takes the
        /// long alone.
        /// </summary>
        static Delegate cb_ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_ecc_new;
        static Delegate cb_ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
        static Delegate cb_ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_ecc_setupDefaults_J;
        static Delegate cb_ecc_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_ecc_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_ecc_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecc_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        /// <summary>
        /// The ecies group has no algId slot. Its decrypt and encrypt slots use the same (long,
        /// key, byte[]) shapes as the key-algorithm groups.
        /// </summary>
        static Delegate cb_ecies_close_J;
        static Delegate cb_ecies_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_ecies_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_ecies_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_ecies_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_ecies_new;
        /// <summary>
        /// releaseKeyAlg_J takes the long alone. Each set* slot after it takes one object after the
        /// long: Cipher, PrivateKey, Kdf, KeyAlg, Mac or Random.
        /// </summary>
        static Delegate cb_ecies_releaseKeyAlg_J;
        static Delegate cb_ecies_setCipher_JLcom_galvivo_crypto_foundation_Cipher_;
        static Delegate cb_ecies_setEphemeralKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_;
        static Delegate cb_ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_;
        static Delegate cb_ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_;
        static Delegate cb_ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_ecies_setupDefaults_J;
        /// <summary>
        /// setupDefaultsNoRandom_J follows setupDefaults_J because a name sorts after any shorter
        /// name that prefixes it.
        /// </summary>
        static Delegate cb_ecies_setupDefaultsNoRandom_J;
        /// <summary>
        /// The ed25519 group has both can* pairs, sign and verify slots, and the kem slots. Its
        /// generateKey_J, like curve25519's, takes only the long.
        /// </summary>
        static Delegate cb_ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ed25519_close_J;
        static Delegate cb_ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_ed25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_ed25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ed25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ed25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_ed25519_generateKey_J;
        static Delegate cb_ed25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_ed25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_ed25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ed25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ed25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_ed25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_ed25519_new;
        static Delegate cb_ed25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
        static Delegate cb_ed25519_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_ed25519_setupDefaults_J;
        static Delegate cb_ed25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_ed25519_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_ed25519_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_ed25519_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        /// <summary>
        /// addSource decodes as (long, EntropySource, int), and gather_JI as (long, int).
        /// </summary>
        static Delegate cb_entropyAccumulator_addSource_JLcom_galvivo_crypto_foundation_EntropySource_I;
        static Delegate cb_entropyAccumulator_close_J;
        static Delegate cb_entropyAccumulator_gather_JI;
        static Delegate cb_entropyAccumulator_isStrong_J;
        static Delegate cb_entropyAccumulator_new;
        static Delegate cb_entropyAccumulator_setupDefaults_J;
        /// <summary>
        /// In the fakeRandom group, gather_JI and random_JI both decode as (long, int).
        /// </summary>
        static Delegate cb_fakeRandom_close_J;
        static Delegate cb_fakeRandom_gather_JI;
        static Delegate cb_fakeRandom_isStrong_J;
        static Delegate cb_fakeRandom_new;
        static Delegate cb_fakeRandom_random_JI;
        static Delegate cb_fakeRandom_reseed_J;
        /// <summary>
        /// setupSourceByte_JB takes one Java byte, while setupSourceData_JarrayB takes a byte[]. B
        /// and arrayB differ in exactly this way.
        /// </summary>
        static Delegate cb_fakeRandom_setupSourceByte_JB;
        static Delegate cb_fakeRandom_setupSourceData_JarrayB;
        /// <summary>
        /// The falcon group has algId, produceAlgInfo, restoreAlgInfo and the sign and verify
        /// slots, but no encrypt, decrypt or kem slots.
        /// </summary>
        static Delegate cb_falcon_algId_J;
        static Delegate cb_falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_falcon_close_J;
        static Delegate cb_falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_falcon_generateKey_J;
        static Delegate cb_falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_falcon_new;
        static Delegate cb_falcon_produceAlgInfo_J;
        static Delegate cb_falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_falcon_setupDefaults_J;
        static Delegate cb_falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        /// <summary>
        /// footerInfo has setDataSize_JI, which decodes as (long, int), beside dataSize_J, which
        /// takes the long alone.
        /// </summary>
        static Delegate cb_footerInfo_close_J;
        static Delegate cb_footerInfo_dataSize_J;
        static Delegate cb_footerInfo_hasSignedDataInfo_J;
        static Delegate cb_footerInfo_new;
        static Delegate cb_footerInfo_setDataSize_JI;
        static Delegate cb_footerInfo_signedDataInfo_J;
        /// <summary>
        /// groupSessionMessage_deserialize_arrayB has no leading long and takes only a byte[],
        /// unlike the rest of its group.
        /// </summary>
        static Delegate cb_groupSessionMessage_close_J;
        static Delegate cb_groupSessionMessage_deserialize_arrayB;
        static Delegate cb_groupSessionMessage_getEpoch_J;
        static Delegate cb_groupSessionMessage_getSessionId_J;
        static Delegate cb_groupSessionMessage_getType_J;
        static Delegate cb_groupSessionMessage_new;
        static Delegate cb_groupSessionMessage_serialize_J;
        static Delegate cb_groupSessionMessage_serializeLen_J;
        static Delegate cb_groupSessionTicket_close_J;
        static Delegate cb_groupSessionTicket_getTicketMessage_J;
        static Delegate cb_groupSessionTicket_new;
        static Delegate cb_groupSessionTicket_setRng_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_groupSessionTicket_setupDefaults_J;
        static Delegate cb_groupSessionTicket_setupTicketAsNew_JarrayB;
        /// <summary>
        /// addEpoch decodes as (long, GroupSessionMessage).
        /// </summary>
        static Delegate cb_groupSession_addEpoch_JLcom_galvivo_crypto_foundation_GroupSessionMessage_;
        static Delegate cb_groupSession_close_J;
        static Delegate cb_groupSession_createGroupTicket_J;
        /// <summary>
        /// decrypt decodes as (long, GroupSessionMessage, PublicKey). encrypt, two lines below,
        /// decodes as (long, byte[], PrivateKey), so the two take different types in different
        /// orders.
        /// </summary>
        static Delegate cb_groupSession_decrypt_JLcom_galvivo_crypto_foundation_GroupSessionMessage_Lcom_galvivo_crypto_foundation_PublicKey_;
        /// <summary>
        /// decryptLen decodes as (long, GroupSessionMessage), without the PublicKey that decrypt
        /// also takes.
        /// </summary>
        static Delegate cb_groupSession_decryptLen_JLcom_galvivo_crypto_foundation_GroupSessionMessage_;
        static Delegate cb_groupSession_encrypt_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_groupSession_getCurrentEpoch_J;
        static Delegate cb_groupSession_getSessionId_J;
        static Delegate cb_groupSession_new;
        static Delegate cb_groupSession_setRng_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_groupSession_setupDefaults_J;
        static Delegate cb_hashBasedAlgInfo_algId_J;
        static Delegate cb_hashBasedAlgInfo_close_J;
        static Delegate cb_hashBasedAlgInfo_hashAlgInfo_J;
        static Delegate cb_hashBasedAlgInfo_new;
        /// <summary>
        /// hkdf derive_JarrayBI and reset_JarrayBI both decode as (long, byte[], int). kdf1, kdf2
        /// and pkcs5Pbkdf2 use the same derive suffix.
        /// </summary>
        static Delegate cb_hkdf_algId_J;
        static Delegate cb_hkdf_close_J;
        static Delegate cb_hkdf_derive_JarrayBI;
        static Delegate cb_hkdf_new;
        static Delegate cb_hkdf_produceAlgInfo_J;
        static Delegate cb_hkdf_reset_JarrayBI;
        static Delegate cb_hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_hkdf_setInfo_JarrayB;
        static Delegate cb_hmac_algId_J;
        static Delegate cb_hmac_close_J;
        static Delegate cb_hmac_digestLen_J;
        static Delegate cb_hmac_finish_J;
        /// <summary>
        /// hmac_mac_JarrayBarrayB decodes as (long, byte[], byte[]), and start_JarrayB as (long,
        /// byte[]).
        /// </summary>
        static Delegate cb_hmac_mac_JarrayBarrayB;
        static Delegate cb_hmac_new;
        static Delegate cb_hmac_produceAlgInfo_J;
        static Delegate cb_hmac_reset_J;
        static Delegate cb_hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_hmac_start_JarrayB;
        static Delegate cb_hmac_update_JarrayB;
        /// <summary>
        /// hybridKeyAlgInfo has firstKeyAlgInfo_J and secondKeyAlgInfo_J, each taking a single
        /// long.
        /// </summary>
        static Delegate cb_hybridKeyAlgInfo_algId_J;
        static Delegate cb_hybridKeyAlgInfo_close_J;
        static Delegate cb_hybridKeyAlgInfo_firstKeyAlgInfo_J;
        static Delegate cb_hybridKeyAlgInfo_new;
        static Delegate cb_hybridKeyAlgInfo_secondKeyAlgInfo_J;
        static Delegate cb_hybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_hybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_hybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_hybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_hybridKeyAlg_close_J;
        static Delegate cb_hybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_hybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_hybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_hybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_hybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_hybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_hybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_hybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_hybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_hybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_hybridKeyAlg_new;
        /// <summary>
        /// hybridKeyAlg setCipher takes a CipherAuth. The setCipher slots for ecies, pkcs5Pbes2 and
        /// recipientCipher's setEncryptionCipher take a Cipher instead.
        /// </summary>
        static Delegate cb_hybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_;
        static Delegate cb_hybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_hybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_hybridKeyAlg_setupDefaults_J;
        static Delegate cb_hybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_hybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_hybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        static Delegate cb_hybridPrivateKey_algId_J;
        static Delegate cb_hybridPrivateKey_algInfo_J;
        static Delegate cb_hybridPrivateKey_bitlen_J;
        static Delegate cb_hybridPrivateKey_close_J;
        static Delegate cb_hybridPrivateKey_extractPublicKey_J;
        /// <summary>
        /// hybridPrivateKey has firstKey_J and secondKey_J, and hybridPublicKey repeats both.
        /// </summary>
        static Delegate cb_hybridPrivateKey_firstKey_J;
        static Delegate cb_hybridPrivateKey_isValid_J;
        static Delegate cb_hybridPrivateKey_len_J;
        static Delegate cb_hybridPrivateKey_new;
        static Delegate cb_hybridPrivateKey_secondKey_J;
        static Delegate cb_hybridPublicKey_algId_J;
        static Delegate cb_hybridPublicKey_algInfo_J;
        static Delegate cb_hybridPublicKey_bitlen_J;
        static Delegate cb_hybridPublicKey_close_J;
        static Delegate cb_hybridPublicKey_firstKey_J;
        static Delegate cb_hybridPublicKey_isValid_J;
        static Delegate cb_hybridPublicKey_len_J;
        static Delegate cb_hybridPublicKey_new;
        static Delegate cb_hybridPublicKey_secondKey_J;
        /// <summary>
        /// The kdf1 and kdf2 groups list the same method names with the same suffixes: algId,
        /// close, derive, new, produceAlgInfo, restoreAlgInfo and setHash.
        /// </summary>
        static Delegate cb_kdf1_algId_J;
        static Delegate cb_kdf1_close_J;
        static Delegate cb_kdf1_derive_JarrayBI;
        static Delegate cb_kdf1_new;
        static Delegate cb_kdf1_produceAlgInfo_J;
        static Delegate cb_kdf1_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_kdf1_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_kdf2_algId_J;
        static Delegate cb_kdf2_close_J;
        static Delegate cb_kdf2_derive_JarrayBI;
        static Delegate cb_kdf2_new;
        static Delegate cb_kdf2_produceAlgInfo_J;
        static Delegate cb_kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        /// <summary>
        /// The keyAlgFactory slots have no leading long. Each takes a source object and then a
        /// Random: (AlgId, Random), (Key, Random), (RawPrivateKey, Random) and (RawPublicKey,
        /// Random).
        /// </summary>
        static Delegate cb_keyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_keyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_keyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_keyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_keyAsn1Deserializer_close_J;
        /// <summary>
        /// deserializePrivateKey_JarrayB takes (long, byte[]), while its Inplace variant takes only
        /// the long. The public-key pair below follows the same pattern.
        /// </summary>
        static Delegate cb_keyAsn1Deserializer_deserializePrivateKey_JarrayB;
        static Delegate cb_keyAsn1Deserializer_deserializePrivateKeyInplace_J;
        static Delegate cb_keyAsn1Deserializer_deserializePublicKey_JarrayB;
        static Delegate cb_keyAsn1Deserializer_deserializePublicKeyInplace_J;
        static Delegate cb_keyAsn1Deserializer_new;
        static Delegate cb_keyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
        static Delegate cb_keyAsn1Deserializer_setupDefaults_J;
        static Delegate cb_keyAsn1Serializer_close_J;
        static Delegate cb_keyAsn1Serializer_new;
        /// <summary>
        /// serializePrivateKey and serializePrivateKeyInplace both decode as (long, RawPrivateKey).
        /// Unlike the deserializer, the Inplace variant keeps the argument.
        /// </summary>
        static Delegate cb_keyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_keyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_keyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_keyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_keyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_keyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_keyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        static Delegate cb_keyAsn1Serializer_setupDefaults_J;
        /// <summary>
        /// Every keyInfo slot takes the long alone except the two new overloads: new takes no
        /// parameters, and new_L... takes one AlgInfo.
        /// </summary>
        static Delegate cb_keyInfo_algId_J;
        static Delegate cb_keyInfo_close_J;
        static Delegate cb_keyInfo_compoundCipherAlgId_J;
        static Delegate cb_keyInfo_compoundHybridCipherFirstKeyAlgId_J;
        static Delegate cb_keyInfo_compoundHybridCipherSecondKeyAlgId_J;
        static Delegate cb_keyInfo_compoundHybridSignerFirstKeyAlgId_J;
        static Delegate cb_keyInfo_compoundHybridSignerSecondKeyAlgId_J;
        static Delegate cb_keyInfo_compoundSignerAlgId_J;
        static Delegate cb_keyInfo_hybridFirstKeyAlgId_J;
        static Delegate cb_keyInfo_hybridSecondKeyAlgId_J;
        /// <summary>
        /// The is* slots run isCompound, isCompoundHybrid, isCompoundHybridCipher,
        /// isCompoundHybridSigner, then isHybrid, because each name follows any shorter name that
        /// prefixes it.
        /// </summary>
        static Delegate cb_keyInfo_isCompound_J;
        static Delegate cb_keyInfo_isCompoundHybrid_J;
        static Delegate cb_keyInfo_isCompoundHybridCipher_J;
        static Delegate cb_keyInfo_isCompoundHybridSigner_J;
        static Delegate cb_keyInfo_isHybrid_J;
        static Delegate cb_keyInfo_isHybridPostQuantum_J;
        static Delegate cb_keyInfo_isHybridPostQuantumCipher_J;
        static Delegate cb_keyInfo_isHybridPostQuantumSigner_J;
        static Delegate cb_keyInfo_new;
        static Delegate cb_keyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_;
        /// <summary>
        /// keyMaterialRng random_JI decodes as (long, int) and resetKeyMaterial_JarrayB as (long,
        /// byte[]).
        /// </summary>
        static Delegate cb_keyMaterialRng_close_J;
        static Delegate cb_keyMaterialRng_new;
        static Delegate cb_keyMaterialRng_random_JI;
        static Delegate cb_keyMaterialRng_reseed_J;
        static Delegate cb_keyMaterialRng_resetKeyMaterial_JarrayB;
        static Delegate cb_keyProvider_close_J;
        static Delegate cb_keyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_keyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_keyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_keyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        /// <summary>
        /// generateCompoundHybridPrivateKey decodes as a long followed by four AlgId parameters.
        /// Nothing in the suffix tells them apart beyond their position.
        /// </summary>
        static Delegate cb_keyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
        /// <summary>
        /// generateCompoundPrivateKey and generateHybridPrivateKey both decode as (long, AlgId,
        /// AlgId). generatePostQuantumPrivateKey_J takes the long alone, and generatePrivateKey
        /// takes one AlgId.
        /// </summary>
        static Delegate cb_keyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_keyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_keyProvider_generatePostQuantumPrivateKey_J;
        static Delegate cb_keyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_keyProvider_importPrivateKey_JarrayB;
        static Delegate cb_keyProvider_importPublicKey_JarrayB;
        static Delegate cb_keyProvider_new;
        static Delegate cb_keyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        /// <summary>
        /// setRsaParams_JI decodes as (long, int).
        /// </summary>
        static Delegate cb_keyProvider_setRsaParams_JI;
        static Delegate cb_keyProvider_setupDefaults_J;
        /// <summary>
        /// The keyRecipientInfoList group has clear, close, hasItem, hasNext, hasPrev, item, new,
        /// next and prev, each taking the long alone except new. passwordRecipientInfoList and
        /// signerInfoList repeat the same set.
        /// </summary>
        static Delegate cb_keyRecipientInfoList_clear_J;
        static Delegate cb_keyRecipientInfoList_close_J;
        static Delegate cb_keyRecipientInfoList_hasItem_J;
        static Delegate cb_keyRecipientInfoList_hasNext_J;
        static Delegate cb_keyRecipientInfoList_hasPrev_J;
        static Delegate cb_keyRecipientInfoList_item_J;
        static Delegate cb_keyRecipientInfoList_new;
        static Delegate cb_keyRecipientInfoList_next_J;
        static Delegate cb_keyRecipientInfoList_prev_J;
        static Delegate cb_keyRecipientInfo_close_J;
        static Delegate cb_keyRecipientInfo_encryptedKey_J;
        static Delegate cb_keyRecipientInfo_keyEncryptionAlgorithm_J;
        static Delegate cb_keyRecipientInfo_new;
        /// <summary>
        /// keyRecipientInfo_new decodes as (byte[], AlgInfo, byte[]) with no leading long.
        /// </summary>
        static Delegate cb_keyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB;
        static Delegate cb_keyRecipientInfo_recipientId_J;
        /// <summary>
        /// addData and addString both decode as (long, byte[], byte[]), and addInt as (long,
        /// byte[], int). Each find* slot is (long, byte[]).
        /// </summary>
        static Delegate cb_messageInfoCustomParams_addData_JarrayBarrayB;
        static Delegate cb_messageInfoCustomParams_addInt_JarrayBI;
        static Delegate cb_messageInfoCustomParams_addString_JarrayBarrayB;
        static Delegate cb_messageInfoCustomParams_clear_J;
        static Delegate cb_messageInfoCustomParams_close_J;
        static Delegate cb_messageInfoCustomParams_findData_JarrayB;
        static Delegate cb_messageInfoCustomParams_findInt_JarrayB;
        static Delegate cb_messageInfoCustomParams_findString_JarrayB;
        static Delegate cb_messageInfoCustomParams_hasParams_J;
        static Delegate cb_messageInfoCustomParams_new;
        static Delegate cb_messageInfoDerSerializer_close_J;
        static Delegate cb_messageInfoDerSerializer_deserialize_JarrayB;
        /// <summary>
        /// deserialize, deserializeFooter and readPrefix all decode as (long, byte[]). This group
        /// holds both setAsn1Reader and setAsn1Writer.
        /// </summary>
        static Delegate cb_messageInfoDerSerializer_deserializeFooter_JarrayB;
        static Delegate cb_messageInfoDerSerializer_new;
        static Delegate cb_messageInfoDerSerializer_readPrefix_JarrayB;
        static Delegate cb_messageInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_MessageInfo_;
        static Delegate cb_messageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_;
        static Delegate cb_messageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_;
        static Delegate cb_messageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_;
        static Delegate cb_messageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
        static Delegate cb_messageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        static Delegate cb_messageInfoDerSerializer_setupDefaults_J;
        /// <summary>
        /// addKeyRecipient decodes as (long, byte[], PublicKey), and unlock, further down, as
        /// (long, byte[], PrivateKey). removeKeyRecipient and unpack take (long, byte[]).
        /// </summary>
        static Delegate cb_messageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_messageInfoEditor_close_J;
        static Delegate cb_messageInfoEditor_new;
        static Delegate cb_messageInfoEditor_pack_J;
        static Delegate cb_messageInfoEditor_packedLen_J;
        static Delegate cb_messageInfoEditor_removeAll_J;
        static Delegate cb_messageInfoEditor_removeKeyRecipient_JarrayB;
        static Delegate cb_messageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_messageInfoEditor_setupDefaults_J;
        static Delegate cb_messageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_messageInfoEditor_unpack_JarrayB;
        static Delegate cb_messageInfoFooter_close_J;
        static Delegate cb_messageInfoFooter_hasSignerInfos_J;
        static Delegate cb_messageInfoFooter_new;
        static Delegate cb_messageInfoFooter_signerDigest_J;
        static Delegate cb_messageInfoFooter_signerHashAlgInfo_J;
        static Delegate cb_messageInfoFooter_signerInfos_J;
        /// <summary>
        /// Every messageInfo slot takes the long alone, apart from new, which takes no parameters.
        /// </summary>
        static Delegate cb_messageInfo_cipherKdfAlgInfo_J;
        static Delegate cb_messageInfo_cipherPaddingAlgInfo_J;
        static Delegate cb_messageInfo_clear_J;
        static Delegate cb_messageInfo_close_J;
        static Delegate cb_messageInfo_customParams_J;
        static Delegate cb_messageInfo_dataEncryptionAlgInfo_J;
        static Delegate cb_messageInfo_footerInfo_J;
        static Delegate cb_messageInfo_hasCipherKdfAlgInfo_J;
        static Delegate cb_messageInfo_hasCipherPaddingAlgInfo_J;
        static Delegate cb_messageInfo_hasCustomParams_J;
        static Delegate cb_messageInfo_hasFooterInfo_J;
        static Delegate cb_messageInfo_keyRecipientInfoList_J;
        static Delegate cb_messageInfo_new;
        static Delegate cb_messageInfo_passwordRecipientInfoList_J;
        /// <summary>
        /// The oid group has no leading long. equal decodes as (byte[], byte[]).
        /// </summary>
        static Delegate cb_oid_equal_arrayBarrayB;
        /// <summary>
        /// fromAlgId takes an AlgId, fromId and idToAlgId take an OidId, and toAlgId and toId take
        /// a byte[].
        /// </summary>
        static Delegate cb_oid_fromAlgId_Lcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_oid_fromId_Lcom_galvivo_crypto_foundation_OidId_;
        static Delegate cb_oid_idToAlgId_Lcom_galvivo_crypto_foundation_OidId_;
        static Delegate cb_oid_toAlgId_arrayB;
        static Delegate cb_oid_toId_arrayB;
        static Delegate cb_paddingParams_close_J;
        static Delegate cb_paddingParams_frame_J;
        static Delegate cb_paddingParams_frameMax_J;
        static Delegate cb_paddingParams_new;
        /// <summary>
        /// This paddingParams_new overload decodes as (int, int), with no leading long, beside the
        /// parameterless new.
        /// </summary>
        static Delegate cb_paddingParams_new_II;
        static Delegate cb_passwordRecipientInfoList_clear_J;
        static Delegate cb_passwordRecipientInfoList_close_J;
        static Delegate cb_passwordRecipientInfoList_hasItem_J;
        static Delegate cb_passwordRecipientInfoList_hasNext_J;
        static Delegate cb_passwordRecipientInfoList_hasPrev_J;
        static Delegate cb_passwordRecipientInfoList_item_J;
        static Delegate cb_passwordRecipientInfoList_new;
        static Delegate cb_passwordRecipientInfoList_next_J;
        static Delegate cb_passwordRecipientInfoList_prev_J;
        static Delegate cb_passwordRecipientInfo_close_J;
        static Delegate cb_passwordRecipientInfo_encryptedKey_J;
        static Delegate cb_passwordRecipientInfo_keyEncryptionAlgorithm_J;
        static Delegate cb_passwordRecipientInfo_new;
        /// <summary>
        /// passwordRecipientInfo_new decodes as (AlgInfo, byte[]). keyRecipientInfo_new instead
        /// opens with a byte[] and ends with a second one.
        /// </summary>
        static Delegate cb_passwordRecipientInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_arrayB;
        static Delegate cb_pbeAlgInfo_algId_J;
        static Delegate cb_pbeAlgInfo_cipherAlgInfo_J;
        static Delegate cb_pbeAlgInfo_close_J;
        static Delegate cb_pbeAlgInfo_kdfAlgInfo_J;
        static Delegate cb_pbeAlgInfo_new;
        /// <summary>
        /// The pem slots have no leading long. title_arrayB and unwrap_arrayB take a byte[], and
        /// unwrappedLen_I takes an int.
        /// </summary>
        static Delegate cb_pem_title_arrayB;
        static Delegate cb_pem_unwrap_arrayB;
        static Delegate cb_pem_unwrappedLen_I;
        /// <summary>
        /// The L..._ spelling also covers the platform class java/lang/String, so wrap decodes as
        /// (String, byte[]) and wrappedLen, on the next line, as (String, int).
        /// </summary>
        static Delegate cb_pem_wrap_Ljava_lang_String_arrayB;
        static Delegate cb_pem_wrappedLen_Ljava_lang_String_I;
        /// <summary>
        /// In the pkcs5Pbes2 group, setCipher takes a Cipher and setKdf a SaltedKdf, while
        /// reset_JarrayB decodes as (long, byte[]).
        /// </summary>
        static Delegate cb_pkcs5Pbes2_algId_J;
        static Delegate cb_pkcs5Pbes2_close_J;
        static Delegate cb_pkcs5Pbes2_decrypt_JarrayB;
        static Delegate cb_pkcs5Pbes2_decryptedLen_JI;
        static Delegate cb_pkcs5Pbes2_encrypt_JarrayB;
        static Delegate cb_pkcs5Pbes2_encryptedLen_JI;
        static Delegate cb_pkcs5Pbes2_new;
        static Delegate cb_pkcs5Pbes2_preciseEncryptedLen_JI;
        static Delegate cb_pkcs5Pbes2_produceAlgInfo_J;
        static Delegate cb_pkcs5Pbes2_reset_JarrayB;
        static Delegate cb_pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_;
        static Delegate cb_pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_;
        /// <summary>
        /// In the pkcs5Pbkdf2 group, setHmac takes a Mac, as its suffix ends in Mac_. derive and
        /// reset both decode as (long, byte[], int).
        /// </summary>
        static Delegate cb_pkcs5Pbkdf2_algId_J;
        static Delegate cb_pkcs5Pbkdf2_close_J;
        static Delegate cb_pkcs5Pbkdf2_derive_JarrayBI;
        static Delegate cb_pkcs5Pbkdf2_new;
        static Delegate cb_pkcs5Pbkdf2_produceAlgInfo_J;
        static Delegate cb_pkcs5Pbkdf2_reset_JarrayBI;
        static Delegate cb_pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_;
        static Delegate cb_pkcs5Pbkdf2_setInfo_JarrayB;
        static Delegate cb_pkcs5Pbkdf2_setupDefaults_J;
        /// <summary>
        /// pkcs8Serializer lists the same method names with the same suffixes as keyAsn1Serializer
        /// and sec1Serializer.
        /// </summary>
        static Delegate cb_pkcs8Serializer_close_J;
        static Delegate cb_pkcs8Serializer_new;
        static Delegate cb_pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        static Delegate cb_pkcs8Serializer_setupDefaults_J;
        /// <summary>
        /// Most randomPadding slots take the long alone. configure takes a PaddingParams,
        /// paddedDataLen an int, processData and processPaddedData a byte[], and setRandom a
        /// Random.
        /// </summary>
        static Delegate cb_randomPadding_algId_J;
        static Delegate cb_randomPadding_close_J;
        static Delegate cb_randomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_;
        /// <summary>
        /// finishDataProcessing sorts before finishPaddedDataProcessing because 'D' comes before
        /// 'P'. finishPaddedDataProcessingOutLen then follows by the prefix rule.
        /// </summary>
        static Delegate cb_randomPadding_finishDataProcessing_J;
        static Delegate cb_randomPadding_finishPaddedDataProcessing_J;
        static Delegate cb_randomPadding_finishPaddedDataProcessingOutLen_J;
        static Delegate cb_randomPadding_len_J;
        static Delegate cb_randomPadding_lenMax_J;
        static Delegate cb_randomPadding_new;
        static Delegate cb_randomPadding_paddedDataLen_JI;
        static Delegate cb_randomPadding_processData_JarrayB;
        static Delegate cb_randomPadding_processPaddedData_JarrayB;
        static Delegate cb_randomPadding_produceAlgInfo_J;
        static Delegate cb_randomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_randomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_randomPadding_startDataProcessing_J;
        static Delegate cb_randomPadding_startPaddedDataProcessing_J;
        /// <summary>
        /// rawPrivateKey adds data, getPublicKey, hasPublicKey and setPublicKey to the key slots.
        /// setPublicKey decodes as (long, RawPublicKey).
        /// </summary>
        static Delegate cb_rawPrivateKey_algId_J;
        static Delegate cb_rawPrivateKey_algInfo_J;
        static Delegate cb_rawPrivateKey_bitlen_J;
        static Delegate cb_rawPrivateKey_close_J;
        static Delegate cb_rawPrivateKey_data_J;
        static Delegate cb_rawPrivateKey_extractPublicKey_J;
        static Delegate cb_rawPrivateKey_getPublicKey_J;
        static Delegate cb_rawPrivateKey_hasPublicKey_J;
        static Delegate cb_rawPrivateKey_isValid_J;
        static Delegate cb_rawPrivateKey_len_J;
        static Delegate cb_rawPrivateKey_new;
        static Delegate cb_rawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        /// <summary>
        /// rawPublicKey has data_J but no extractPublicKey, getPublicKey or setPublicKey slot.
        /// </summary>
        static Delegate cb_rawPublicKey_algId_J;
        static Delegate cb_rawPublicKey_algInfo_J;
        static Delegate cb_rawPublicKey_bitlen_J;
        static Delegate cb_rawPublicKey_close_J;
        static Delegate cb_rawPublicKey_data_J;
        static Delegate cb_rawPublicKey_isValid_J;
        static Delegate cb_rawPublicKey_len_J;
        static Delegate cb_rawPublicKey_new;
        /// <summary>
        /// addKeyRecipient decodes as (long, byte[], PublicKey) and addSigner as (long, byte[],
        /// PrivateKey).
        /// </summary>
        static Delegate cb_recipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_recipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_recipientCipher_clearRecipients_J;
        static Delegate cb_recipientCipher_clearSigners_J;
        static Delegate cb_recipientCipher_close_J;
        static Delegate cb_recipientCipher_customParams_J;
        /// <summary>
        /// decryptionOutLen_JI and encryptionOutLen_JI both decode as (long, int).
        /// </summary>
        static Delegate cb_recipientCipher_decryptionOutLen_JI;
        static Delegate cb_recipientCipher_encryptionOutLen_JI;
        static Delegate cb_recipientCipher_finishDecryption_J;
        static Delegate cb_recipientCipher_finishEncryption_J;
        static Delegate cb_recipientCipher_hasKeyRecipient_JarrayB;
        static Delegate cb_recipientCipher_isDataSigned_J;
        static Delegate cb_recipientCipher_messageInfoFooterLen_J;
        static Delegate cb_recipientCipher_messageInfoLen_J;
        static Delegate cb_recipientCipher_new;
        static Delegate cb_recipientCipher_packMessageInfo_J;
        static Delegate cb_recipientCipher_packMessageInfoFooter_J;
        static Delegate cb_recipientCipher_processDecryption_JarrayB;
        static Delegate cb_recipientCipher_processEncryption_JarrayB;
        static Delegate cb_recipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_;
        static Delegate cb_recipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_;
        static Delegate cb_recipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_;
        static Delegate cb_recipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_recipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_recipientCipher_signerInfos_J;
        /// <summary>
        /// startDecryptionWithKey decodes as (long, byte[], PrivateKey, byte[]).
        /// </summary>
        static Delegate cb_recipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_recipientCipher_startEncryption_J;
        /// <summary>
        /// startSignedEncryption_JI takes an int that startEncryption_J, one line above, does not.
        /// </summary>
        static Delegate cb_recipientCipher_startSignedEncryption_JI;
        /// <summary>
        /// startVerifiedDecryptionWithKey adds one byte[] to startDecryptionWithKey's parameters,
        /// giving (long, byte[], PrivateKey, byte[], byte[]).
        /// </summary>
        static Delegate cb_recipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB;
        /// <summary>
        /// verifySignerInfo decodes as (long, SignerInfo, PublicKey).
        /// </summary>
        static Delegate cb_recipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_;
        /// <summary>
        /// The round5 group has kem, generate, import and export slots, but no can*, encrypt,
        /// decrypt or sign slots.
        /// </summary>
        static Delegate cb_round5_close_J;
        static Delegate cb_round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        /// <summary>
        /// round5 generateKey decodes as (long, AlgId), like the ecc version.
        /// </summary>
        static Delegate cb_round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_;
        static Delegate cb_round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
        static Delegate cb_round5_new;
        static Delegate cb_round5_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_round5_setupDefaults_J;
        static Delegate cb_rsaPrivateKey_algId_J;
        static Delegate cb_rsaPrivateKey_algInfo_J;
        static Delegate cb_rsaPrivateKey_bitlen_J;
        static Delegate cb_rsaPrivateKey_close_J;
        static Delegate cb_rsaPrivateKey_extractPublicKey_J;
        static Delegate cb_rsaPrivateKey_isValid_J;
        static Delegate cb_rsaPrivateKey_len_J;
        static Delegate cb_rsaPrivateKey_new;
        static Delegate cb_rsaPublicKey_algId_J;
        static Delegate cb_rsaPublicKey_algInfo_J;
        static Delegate cb_rsaPublicKey_bitlen_J;
        static Delegate cb_rsaPublicKey_close_J;
        static Delegate cb_rsaPublicKey_isValid_J;
        /// <summary>
        /// rsaPublicKey has keyExponent_J, which rsaPrivateKey lacks. It sorts between isValid and
        /// len because 'k' falls between 'i' and 'l'.
        /// </summary>
        static Delegate cb_rsaPublicKey_keyExponent_J;
        static Delegate cb_rsaPublicKey_len_J;
        static Delegate cb_rsaPublicKey_new;
        static Delegate cb_rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_rsa_close_J;
        static Delegate cb_rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
        static Delegate cb_rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
        static Delegate cb_rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
        static Delegate cb_rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
        static Delegate cb_rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
        static Delegate cb_rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
        /// <summary>
        /// rsa generateKey_JI decodes as (long, int), unlike the AlgId-taking versions for ecc and
        /// round5.
        /// </summary>
        static Delegate cb_rsa_generateKey_JI;
        static Delegate cb_rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_rsa_new;
        static Delegate cb_rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_rsa_setupDefaults_J;
        static Delegate cb_rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
        static Delegate cb_rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
        /// <summary>
        /// In saltedKdfAlgInfo, hashAlgInfo, iterationCount and salt each take the long alone.
        /// </summary>
        static Delegate cb_saltedKdfAlgInfo_algId_J;
        static Delegate cb_saltedKdfAlgInfo_close_J;
        static Delegate cb_saltedKdfAlgInfo_hashAlgInfo_J;
        static Delegate cb_saltedKdfAlgInfo_iterationCount_J;
        static Delegate cb_saltedKdfAlgInfo_new;
        static Delegate cb_saltedKdfAlgInfo_salt_J;
        /// <summary>
        /// The sec1Serializer slots match the pkcs8Serializer suffixes name for name.
        /// </summary>
        static Delegate cb_sec1Serializer_close_J;
        static Delegate cb_sec1Serializer_new;
        static Delegate cb_sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        static Delegate cb_sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        static Delegate cb_sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        static Delegate cb_sec1Serializer_setupDefaults_J;
        /// <summary>
        /// In seedEntropySource, gather_JI decodes as (long, int) and resetSeed_JarrayB as (long,
        /// byte[]).
        /// </summary>
        static Delegate cb_seedEntropySource_close_J;
        static Delegate cb_seedEntropySource_gather_JI;
        static Delegate cb_seedEntropySource_isStrong_J;
        static Delegate cb_seedEntropySource_new;
        static Delegate cb_seedEntropySource_resetSeed_JarrayB;
        /// <summary>
        /// The sha224, sha256, sha384 and sha512 groups list the same method names with the same
        /// suffixes.
        /// </summary>
        static Delegate cb_sha224_algId_J;
        static Delegate cb_sha224_close_J;
        static Delegate cb_sha224_finish_J;
        /// <summary>
        /// hash_arrayB has no leading long and takes only a byte[], unlike the rest of its group.
        /// start_J and update_JarrayB keep the long.
        /// </summary>
        static Delegate cb_sha224_hash_arrayB;
        static Delegate cb_sha224_new;
        static Delegate cb_sha224_produceAlgInfo_J;
        static Delegate cb_sha224_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_sha224_start_J;
        static Delegate cb_sha224_update_JarrayB;
        static Delegate cb_sha256_algId_J;
        static Delegate cb_sha256_close_J;
        static Delegate cb_sha256_finish_J;
        static Delegate cb_sha256_hash_arrayB;
        static Delegate cb_sha256_new;
        static Delegate cb_sha256_produceAlgInfo_J;
        static Delegate cb_sha256_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_sha256_start_J;
        static Delegate cb_sha256_update_JarrayB;
        static Delegate cb_sha384_algId_J;
        static Delegate cb_sha384_close_J;
        static Delegate cb_sha384_finish_J;
        static Delegate cb_sha384_hash_arrayB;
        static Delegate cb_sha384_new;
        static Delegate cb_sha384_produceAlgInfo_J;
        static Delegate cb_sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_sha384_start_J;
        static Delegate cb_sha384_update_JarrayB;
        static Delegate cb_sha512_algId_J;
        static Delegate cb_sha512_close_J;
        static Delegate cb_sha512_finish_J;
        static Delegate cb_sha512_hash_arrayB;
        static Delegate cb_sha512_new;
        static Delegate cb_sha512_produceAlgInfo_J;
        static Delegate cb_sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        static Delegate cb_sha512_start_J;
        static Delegate cb_sha512_update_JarrayB;
        static Delegate cb_signedDataInfo_close_J;
        static Delegate cb_signedDataInfo_hashAlgInfo_J;
        static Delegate cb_signedDataInfo_new;
        /// <summary>
        /// signerInfoList uses the same suffixes as keyRecipientInfoList and
        /// passwordRecipientInfoList.
        /// </summary>
        static Delegate cb_signerInfoList_clear_J;
        static Delegate cb_signerInfoList_close_J;
        static Delegate cb_signerInfoList_hasItem_J;
        static Delegate cb_signerInfoList_hasNext_J;
        static Delegate cb_signerInfoList_hasPrev_J;
        static Delegate cb_signerInfoList_item_J;
        static Delegate cb_signerInfoList_new;
        static Delegate cb_signerInfoList_next_J;
        static Delegate cb_signerInfoList_prev_J;
        /// <summary>
        /// signerInfo has signature_J, signerAlgInfo_J and signerId_J, each taking the long alone.
        /// </summary>
        static Delegate cb_signerInfo_close_J;
        static Delegate cb_signerInfo_new;
        static Delegate cb_signerInfo_signature_J;
        static Delegate cb_signerInfo_signerAlgInfo_J;
        static Delegate cb_signerInfo_signerId_J;
        /// <summary>
        /// signer appendData_JarrayB decodes as (long, byte[]). sign and signatureLen both take
        /// (long, PrivateKey).
        /// </summary>
        static Delegate cb_signer_appendData_JarrayB;
        static Delegate cb_signer_close_J;
        static Delegate cb_signer_new;
        static Delegate cb_signer_reset_J;
        static Delegate cb_signer_setHash_JLcom_galvivo_crypto_foundation_Hash_;
        static Delegate cb_signer_setRandom_JLcom_galvivo_crypto_foundation_Random_;
        static Delegate cb_signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_;
        static Delegate cb_signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
        /// <summary>
        /// simpleAlgInfo pairs the parameterless new with an overload that takes a single AlgId and
        /// no long.
        /// </summary>
        static Delegate cb_simpleAlgInfo_algId_J;
        static Delegate cb_simpleAlgInfo_close_J;
        static Delegate cb_simpleAlgInfo_new;
        static Delegate cb_simpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_;
        /// <summary>
        /// verifier appendData_JarrayB matches the signer slot of the same name. verifier
        /// reset_JarrayB takes a byte[], while signer reset_J takes only the long.
        /// </summary>
        static Delegate cb_verifier_appendData_JarrayB;
        static Delegate cb_verifier_close_J;
        static Delegate cb_verifier_new;
        static Delegate cb_verifier_reset_JarrayB;
        /// <summary>
        /// verify decodes as (long, PublicKey). As the last slot, it closes the ordering, since
        /// "verifier" sorts after every other prefix in the class.
        /// </summary>
        static Delegate cb_verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_;
    }
}
