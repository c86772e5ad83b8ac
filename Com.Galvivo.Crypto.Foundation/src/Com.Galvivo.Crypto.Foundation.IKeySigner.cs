using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']"
	[Register ("com/galvivo/crypto/foundation/KeySigner", "", "Com.Galvivo.Crypto.Foundation.IKeySignerInvoker")]
	public partial interface IKeySigner : global::Com.Galvivo.Crypto.Foundation.IKeyAlg {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']/method[@name='canSign' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']/method[@name='canVerify' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']/method[@name='signHash' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]']]"
		[Register ("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1, byte [] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']/method[@name='signatureLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySigner']/method[@name='verifyHash' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1, byte [] p2, byte [] p3);

	}
}
