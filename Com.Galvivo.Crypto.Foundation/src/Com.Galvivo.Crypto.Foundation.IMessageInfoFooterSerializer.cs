using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoFooterSerializer']"
	[Register ("com/galvivo/crypto/foundation/MessageInfoFooterSerializer", "", "Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker")]
	public partial interface IMessageInfoFooterSerializer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoFooterSerializer']/method[@name='deserializeFooter' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializeFooter", "([B)Lcom/galvivo/crypto/foundation/MessageInfoFooter;", "GetDeserializeFooter_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter? DeserializeFooter (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoFooterSerializer']/method[@name='serializeFooter' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.MessageInfoFooter']]"
		[Register ("serializeFooter", "(Lcom/galvivo/crypto/foundation/MessageInfoFooter;)[B", "GetSerializeFooter_Lcom_galvivo_crypto_foundation_MessageInfoFooter_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] SerializeFooter (global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoFooterSerializer']/method[@name='serializedFooterLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.MessageInfoFooter']]"
		[Register ("serializedFooterLen", "(Lcom/galvivo/crypto/foundation/MessageInfoFooter;)I", "GetSerializedFooterLen_Lcom_galvivo_crypto_foundation_MessageInfoFooter_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SerializedFooterLen (global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter? p0);

	}
}
