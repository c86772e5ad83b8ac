/*
 * Wraps a Java deserializer that rebuilds an algorithm-info object from raw bytes and returns it
 * through the IAlgInfo binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/AlgInfoDeserializer
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoDeserializer", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializerInvoker")]
	public interface IAlgInfoDeserializer : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Descriptor ([B) means a single Java byte array argument, and the AlgInfo reference it
		/// returns comes back wrapped as IAlgInfo.
		/// </summary>
		[Register ("deserialize", "([B)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetDeserialize_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializerInvoker, BindingLibrary.Crypto.Foundation.Android")]
		IAlgInfo Deserialize (byte[] p0);

	}
}
