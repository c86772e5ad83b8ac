using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']"
	[Register ("com/galvivo/crypto/foundation/KeySerializer", "", "Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker")]
	public partial interface IKeySerializer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializePrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("serializePrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)[B", "GetSerializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] SerializePrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializePublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("serializePublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)[B", "GetSerializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] SerializePublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializedPrivateKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("serializedPrivateKeyLen", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetSerializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SerializedPrivateKeyLen (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeySerializer']/method[@name='serializedPublicKeyLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("serializedPublicKeyLen", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetSerializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SerializedPublicKeyLen (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0);

	}
}
