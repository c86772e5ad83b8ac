using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']"
	[Register ("com/galvivo/crypto/foundation/CyveRadKey", "", "Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker")]
	public partial interface ICyveRadKey : global::Com.Galvivo.Crypto.Foundation.IKeyAlg {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']/method[@name='cyveRadKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("cyveRadKey", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetCyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] CyveRadKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CyveRadKey']/method[@name='sharedKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("sharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey? p0);

	}
}
