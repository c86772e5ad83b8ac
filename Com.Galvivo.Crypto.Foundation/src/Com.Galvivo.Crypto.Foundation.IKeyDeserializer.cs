using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']"
	[Register ("com/galvivo/crypto/foundation/KeyDeserializer", "", "Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker")]
	public partial interface IKeyDeserializer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']/method[@name='deserializePrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializePrivateKey", "([B)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetDeserializePrivateKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? DeserializePrivateKey (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyDeserializer']/method[@name='deserializePublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializePublicKey", "([B)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetDeserializePublicKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.RawPublicKey? DeserializePublicKey (byte [] p0);

	}
}
