/*
 * Binds a Java serializer that turns a MessageInfo into a byte array with Serialize and reads one
 * back with Deserialize. SerializedLen returns an int that the Java side computes for a given
 * MessageInfo. PrefixLen and ReadPrefix both return ints from the Java side, and the C# side works
 * out no relation between them. Deserialize is declared to return a nullable MessageInfo, so
 * callers must test for null.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoSerializer']"
	[Register ("com/galvivo/crypto/foundation/MessageInfoSerializer", "", "Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker")]
	public partial interface IMessageInfoSerializer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// PrefixLen is a property, while ReadPrefix takes a byte array. The C# side does not check
		/// that the array passed to ReadPrefix holds at least PrefixLen bytes.
		/// </summary>
		int PrefixLen {
			[Register ("getPrefixLen", "()I", "GetGetPrefixLenHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoSerializer']/method[@name='deserialize' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserialize", "([B)Lcom/galvivo/crypto/foundation/MessageInfo;", "GetDeserialize_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.MessageInfo? Deserialize (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoSerializer']/method[@name='readPrefix' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("readPrefix", "([B)I", "GetReadPrefix_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadPrefix (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoSerializer']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.MessageInfo']]"
		[Register ("serialize", "(Lcom/galvivo/crypto/foundation/MessageInfo;)[B", "GetSerialize_Lcom_galvivo_crypto_foundation_MessageInfo_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Serialize (global::Com.Galvivo.Crypto.Foundation.MessageInfo? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='MessageInfoSerializer']/method[@name='serializedLen' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.MessageInfo']]"
		[Register ("serializedLen", "(Lcom/galvivo/crypto/foundation/MessageInfo;)I", "GetSerializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SerializedLen (global::Com.Galvivo.Crypto.Foundation.MessageInfo? p0);

	}
}
