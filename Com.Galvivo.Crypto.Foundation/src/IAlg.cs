using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/Alg
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Alg", "", "Com.Galvivo.Crypto.Foundation.IAlgInvoker")]
	public interface IAlg : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// The Register attribute ties this member to the Java method "algId" with descriptor
		/// "()Lcom/galvivo/crypto/foundation/AlgId;". Renaming either string breaks the JNI lookup
		/// at runtime.
		/// </summary>
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		AlgId AlgId ();

		/// <summary>
		/// Returns the interface type, so the Java object comes back wrapped through its invoker.
		/// </summary>
		[Register ("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		IAlgInfo ProduceAlgInfo ();

		/// <summary>
		/// Takes a parameter object of the same kind that ProduceAlgInfo returns.
		/// </summary>
		[Register ("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void RestoreAlgInfo (IAlgInfo p0);

	}
}
