/*
 * Wraps a Java serializer for algorithm-info objects with two calls that take the same input: one
 * encodes it to a byte array, and the other reports an int length for that encoding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/AlgInfoSerializer
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoSerializer", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker")]
	public interface IAlgInfoSerializer : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Descriptor (…AlgInfo;)[B takes one AlgInfo reference and returns a Java byte array,
		/// surfaced as byte[].
		/// </summary>
		[Register ("serialize", "(Lcom/galvivo/crypto/foundation/AlgInfo;)[B", "GetSerialize_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] Serialize (IAlgInfo p0);

		/// <summary>
		/// Takes the same AlgInfo argument as Serialize but returns an int (descriptor I) instead
		/// of the bytes.
		/// </summary>
		[Register ("serializedLen", "(Lcom/galvivo/crypto/foundation/AlgInfo;)I", "GetSerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int SerializedLen (IAlgInfo p0);

	}
}
