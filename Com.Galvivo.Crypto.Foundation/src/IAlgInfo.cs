/*
 * Binds the Java type com/galvivo/crypto/foundation/AlgInfo as a managed interface whose only call
 * hands back the algorithm identifier an info object carries.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/AlgInfo
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfo", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoInvoker")]
	public interface IAlgInfo : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Calls the Java no-argument method algId, and its AlgId return value comes back as the
		/// managed AlgId type.
		/// </summary>
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IAlgInfoInvoker, BindingLibrary.Crypto.Foundation.Android")]
		AlgId AlgId ();

	}
}
