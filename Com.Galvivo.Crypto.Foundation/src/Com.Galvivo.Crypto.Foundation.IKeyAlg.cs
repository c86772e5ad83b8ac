/*
 * Binds a Java key-algorithm object that converts keys between IPrivateKey or IPublicKey handles
 * and their RawPrivateKey or RawPublicKey forms, and that creates an ephemeral IPrivateKey from a
 * given IKey. Four boolean getters report import and export capabilities, and each is forwarded to
 * its own Java method. Every parameter and result here is declared nullable, so callers must
 * handle a null key coming back from any import, export or generate call.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']"
	[Register ("com/galvivo/crypto/foundation/KeyAlg", "", "Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker")]
	public partial interface IKeyAlg : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Bound to getCanExportPrivateKey with signature ()Z. The C# declaration does not guard
		/// ExportPrivateKey with this flag, so a caller that needs the capability reads it first.
		/// </summary>
		bool CanExportPrivateKey {
			[Register ("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// Follows the same pattern for public keys: a Java boolean from getCanExportPublicKey,
		/// with no link in the C# code to ExportPublicKey beyond the naming.
		/// </summary>
		bool CanExportPublicKey {
			[Register ("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// Comes from getCanImportPrivateKey. The interface gives it no backing field, so its value
		/// is whatever the Java peer returns at the time of the read.
		/// </summary>
		bool CanImportPrivateKey {
			[Register ("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// Bound to getCanImportPublicKey. It pairs with ImportPublicKey. ICyveRadKey,
		/// IKeyCipher and IKeySigner extend IKeyAlg, so these flags are visible on all of them.
		/// </summary>
		bool CanImportPublicKey {
			// The connector string names GetGetCanImportPublicKeyHandler on IKeyAlgInvoker in
			// BindingLibrary.Crypto.Foundation.Android, and the runtime uses it to find the
			// handler for this getter. That string must match the handler exactly, along with the
			// Java name and the ()Z signature, or the getter no longer binds.
			[Register ("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']/method[@name='exportPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']/method[@name='exportPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.RawPublicKey? ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']/method[@name='generateEphemeralKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.IPrivateKey? GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']/method[@name='importPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.IPrivateKey? ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyAlg']/method[@name='importPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.IPublicKey? ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p0);

	}
}
