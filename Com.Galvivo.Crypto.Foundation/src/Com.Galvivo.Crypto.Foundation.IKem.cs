using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']"
	[Register ("com/galvivo/crypto/foundation/Kem", "", "Com.Galvivo.Crypto.Foundation.IKemInvoker")]
	public partial interface IKem : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']/method[@name='kemDecapsulate' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("kemDecapsulate", "([BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] KemDecapsulate (byte [] p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']/method[@name='kemEncapsulate' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("kemEncapsulate", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult? KemEncapsulate (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']/method[@name='kemEncapsulatedKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("kemEncapsulatedKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I", "GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int KemEncapsulatedKeyLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kem']/method[@name='kemSharedKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("kemSharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int KemSharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey? p0);

	}
}
