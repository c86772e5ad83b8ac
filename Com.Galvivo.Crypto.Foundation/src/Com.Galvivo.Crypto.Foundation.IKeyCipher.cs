using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']"
	[Register ("com/galvivo/crypto/foundation/KeyCipher", "", "Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker")]
	public partial interface IKeyCipher : global::Com.Galvivo.Crypto.Foundation.IKeyAlg {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='canDecrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='canEncrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='byte[]']]"
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0, byte [] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='decryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='int']]"
		[Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='byte[]']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0, byte [] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']/method[@name='encryptedLen' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='int']]"
		[Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0, int p1);

	}
}
