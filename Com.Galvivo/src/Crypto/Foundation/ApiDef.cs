/*
 * Declares C# interfaces that bind Java interfaces so managed code can call Java objects, or be
 * called from Java, through Android JNI interop. The interfaces cover padding, keys, randomness,
 * key derivation, HTTP and Keyknox clients, cloud key storage, decryption, logging, card
 * verification and clients, access tokens and a file system. Each Register attribute pairs a
 * member with its Java name and JNI signature, and names the invoker type and handler getter that
 * route calls between Java and managed code. For example, "(I)[B" takes an int and returns a byte
 * array. Java collections surface as .NET generics: a Set becomes ICollection<string>, a Map
 * becomes IDictionary<string, string> and a List becomes IList. The interfaces hold no state or
 * logic, so any required call order is left to the Java implementations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Com.Galvivo.Keyknox.Utils;
using Com.Galvivo.Keyknox;
using Com.Galvivo.Keyknox.Client;
using Com.Galvivo.Keyknox.Client.Imp;
using Com.Galvivo.Keyknox.Cloud;
using Com.Galvivo.Keyknox.Crypto;
using Com.Galvivo.Keyknox.Model;
using Com.Galvivo.Sdk.Cards;
using Com.Galvivo.Sdk.Cards.Model;
using Com.Galvivo.Sdk.Cards.Validation;
using Com.Galvivo.Sdk.Client;
using Com.Galvivo.Sdk.Client.Exceptions;
using Com.Galvivo.Sdk.Client.Model;
using Com.Galvivo.Sdk.Common;
using Com.Galvivo.Sdk.Crypto;
using Com.Galvivo.Sdk.Crypto.Exceptions;
using Com.Galvivo.Sdk.Crypto.HashAlgorithms;
using Com.Galvivo.Sdk.Data;
using Com.Galvivo.Sdk.Jwt;
using Com.Galvivo.Sdk.Jwt.Accessors;
using Com.Galvivo.Sdk.Jwt.Contract;
using Com.Galvivo.Sdk.Storage;
using Java.IO;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Java.Util.Concurrent.Locks;
using Java.Util.Function;
using Java.Util.Logging;
using Java.Util.Stream;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']"
	[Register ("com/galvivo/crypto/foundation/Padding", "", "Com.Galvivo.Crypto.Foundation.IPaddingInvoker")]
	public interface IPadding : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='configure' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PaddingParams']]"
		[Register ("configure", "(Lcom/galvivo/crypto/foundation/PaddingParams;)V", "GetConfigure_Lcom_galvivo_crypto_foundation_PaddingParams_Handler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		void Configure (PaddingParams p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishDataProcessing' and count(parameter)=0]"
		[Register ("finishDataProcessing", "()[B", "GetFinishDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		byte[] FinishDataProcessing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishPaddedDataProcessing' and count(parameter)=0]"
		[Register ("finishPaddedDataProcessing", "()[B", "GetFinishPaddedDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		byte[] FinishPaddedDataProcessing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishPaddedDataProcessingOutLen' and count(parameter)=0]"
		[Register ("finishPaddedDataProcessingOutLen", "()I", "GetFinishPaddedDataProcessingOutLenHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		int FinishPaddedDataProcessingOutLen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		int Len ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='lenMax' and count(parameter)=0]"
		[Register ("lenMax", "()I", "GetLenMaxHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		int LenMax ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='paddedDataLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("paddedDataLen", "(I)I", "GetPaddedDataLen_IHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		int PaddedDataLen (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='processData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("processData", "([B)[B", "GetProcessData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		byte[] ProcessData (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='processPaddedData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("processPaddedData", "([B)[B", "GetProcessPaddedData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		byte[] ProcessPaddedData (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='startDataProcessing' and count(parameter)=0]"
		[Register ("startDataProcessing", "()V", "GetStartDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		void StartDataProcessing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='startPaddedDataProcessing' and count(parameter)=0]"
		[Register ("startPaddedDataProcessing", "()V", "GetStartPaddedDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Android")]
		void StartPaddedDataProcessing ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='PrivateKey']"
	[Register ("com/galvivo/crypto/foundation/PrivateKey", "", "Com.Galvivo.Crypto.Foundation.IPrivateKeyInvoker")]
	public interface IPrivateKey : global::Com.Galvivo.Crypto.Foundation.IKey
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='PrivateKey']/method[@name='extractPublicKey' and count(parameter)=0]"
		[Register ("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IPrivateKeyInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']"
	[Register ("com/galvivo/crypto/foundation/Random", "", "Com.Galvivo.Crypto.Foundation.IRandomInvoker")]
	public interface IRandom : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("random", "(I)[B", "GetRandom_IHandler:Com.Galvivo.Crypto.Foundation.IRandomInvoker, BindingLibrary.Crypto.Android")]
		byte[] Random (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']/method[@name='reseed' and count(parameter)=0]"
		[Register ("reseed", "()V", "GetReseedHandler:Com.Galvivo.Crypto.Foundation.IRandomInvoker, BindingLibrary.Crypto.Android")]
		void Reseed ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']"
	[Register ("com/galvivo/crypto/foundation/SaltedKdf", "", "Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker")]
	public interface ISaltedKdf : global::Com.Galvivo.Crypto.Foundation.IKdf
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']/method[@name='reset' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("reset", "([BI)V", "GetReset_arrayBIHandler:Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker, BindingLibrary.Crypto.Android")]
		void Reset (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']/method[@name='setInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setInfo", "([B)V", "GetSetInfo_arrayBHandler:Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker, BindingLibrary.Crypto.Android")]
		void SetInfo (byte[] p0);

	}
}

namespace Com.Galvivo.Keyknox.Client {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='HttpClientProtocol']"
	[Register ("com/galvivo/keyknox/client/HttpClientProtocol", "", "Com.Galvivo.Keyknox.Client.IHttpClientProtocolInvoker")]
	public interface IHttpClientProtocol : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='HttpClientProtocol']/method[@name='send' and count(parameter)=5 and parameter[1][@type='java.net.URL'] and parameter[2][@type='com.galvivo.keyknox.client.Method'] and parameter[3][@type='com.galvivo.sdk.jwt.TokenContext'] and parameter[4][@type='java.lang.Object'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("send", "(Ljava/net/URL;Lcom/galvivo/keyknox/client/Method;Lcom/galvivo/sdk/jwt/TokenContext;Ljava/lang/Object;Ljava/util/Map;)Lcom/galvivo/keyknox/client/Response;", "GetSend_Ljava_net_URL_Lcom_galvivo_keyknox_client_Method_Lcom_galvivo_sdk_jwt_TokenContext_Ljava_lang_Object_Ljava_util_Map_Handler:Com.Galvivo.Keyknox.Client.IHttpClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Client.Response Send (global::Java.Net.URL url, global::Com.Galvivo.Keyknox.Client.Method method, global::Com.Galvivo.Sdk.Jwt.TokenContext tokenContext, global::Java.Lang.Object body, global::System.Collections.Generic.IDictionary<string, string> headers);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']"
	[Register ("com/galvivo/keyknox/client/KeyknoxClientProtocol", "", "Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker")]
	public interface IKeyknoxClientProtocol : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']/method[@name='deleteRecipient' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxDeleteRecipientParams']]"
		[Register ("deleteRecipient", "(Lcom/galvivo/keyknox/client/KeyknoxDeleteRecipientParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "GetDeleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_Handler:Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue DeleteRecipient (global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams @params);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']/method[@name='getKeys' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxGetKeysParams']]"
		[Register ("getKeys", "(Lcom/galvivo/keyknox/client/KeyknoxGetKeysParams;)Ljava/util/Set;", "GetGetKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_Handler:Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.ICollection<string> GetKeys (global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams @params);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']/method[@name='pullValue' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxPullParams']]"
		[Register ("pullValue", "(Lcom/galvivo/keyknox/client/KeyknoxPullParams;)Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;", "GetPullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_Handler:Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue PullValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams @params);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']/method[@name='pushValue' and count(parameter)=4 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxPushParams'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("pushValue", "(Lcom/galvivo/keyknox/client/KeyknoxPushParams;[B[B[B)Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;", "GetPushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayBHandler:Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue PushValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams @params, byte[] meta, byte[] value, byte[] previousHash);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.client']/interface[@name='KeyknoxClientProtocol']/method[@name='resetValue' and count(parameter)=1 and parameter[1][@type='com.galvivo.keyknox.client.KeyknoxResetParams']]"
		[Register ("resetValue", "(Lcom/galvivo/keyknox/client/KeyknoxResetParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "GetResetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_Handler:Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue ResetValue (global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams @params);

	}
}

namespace Com.Galvivo.Keyknox.Cloud {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']"
	[Register ("com/galvivo/keyknox/cloud/CloudKeyStorageProtocol", "", "Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker")]
	public interface ICloudKeyStorageProtocol : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		void Delete (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("delete", "(Ljava/util/List;)V", "GetDelete_Ljava_util_List_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		void Delete (global::System.Collections.Generic.IList<string> names);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='deleteAll' and count(parameter)=0]"
		[Register ("deleteAll", "()V", "GetDeleteAllHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		void DeleteAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='exists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		bool Exists (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieve' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("retrieve", "(Ljava/lang/String;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetRetrieve_Ljava_lang_String_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Retrieve (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieveAll' and count(parameter)=0]"
		[Register ("retrieveAll", "()Ljava/util/List;", "GetRetrieveAllHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.IList<global::Com.Galvivo.Keyknox.Model.CloudEntry> RetrieveAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='retrieveCloudEntries' and count(parameter)=0]"
		[Register ("retrieveCloudEntries", "()V", "GetRetrieveCloudEntriesHandler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		void RetrieveCloudEntries ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='store' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("store", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetStore_Ljava_lang_String_arrayBLjava_util_Map_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Store (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("update", "(Ljava/lang/String;[BLjava/util/Map;)Lcom/galvivo/keyknox/model/CloudEntry;", "GetUpdate_Ljava_lang_String_arrayBLjava_util_Map_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.CloudEntry Update (string name, byte[] data, global::System.Collections.Generic.IDictionary<string, string> meta);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.cloud']/interface[@name='CloudKeyStorageProtocol']/method[@name='updateRecipients' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey&gt;'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register ("updateRecipients", "(Ljava/util/List;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetUpdateRecipients_Ljava_util_List_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler:Com.Galvivo.Keyknox.Cloud.ICloudKeyStorageProtocolInvoker, BindingLibrary.Crypto.Android")]
		void UpdateRecipients (global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> newPublicKeys, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey newPrivateKey);

	}

}

namespace Com.Galvivo.Keyknox.Crypto {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.crypto']/interface[@name='KeyknoxCryptoProtocol']"
	[Register ("com/galvivo/keyknox/crypto/KeyknoxCryptoProtocol", "", "Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocolInvoker")]
	public interface IKeyknoxCryptoProtocol : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.crypto']/interface[@name='KeyknoxCryptoProtocol']/method[@name='decrypt' and count(parameter)=3 and parameter[1][@type='com.galvivo.keyknox.model.EncryptedKeyknoxValue'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey'] and parameter[3][@type='java.util.List&lt;com.galvivo.sdk.crypto.TelrorenPublicKey&gt;']]"
		[Register ("decrypt", "(Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/List;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "GetDecrypt_Lcom_galvivo_keyknox_model_EncryptedKeyknoxValue_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Ljava_util_List_Handler:Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocolInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue Decrypt (global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue encryptedKeyknoxValue, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys);

	}

}

namespace Com.Galvivo.Keyknox.Utils {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.keyknox.utils']/interface[@name='Loggable']"
	[Register ("com/galvivo/keyknox/utils/Loggable", "", "Com.Galvivo.Keyknox.Utils.ILoggableInvoker")]
	public interface ILoggable : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.utils']/interface[@name='Loggable']/method[@name='logger' and count(parameter)=0]"
		[Register ("logger", "()Ljava/util/logging/Logger;", "GetLoggerHandler:Com.Galvivo.Keyknox.Utils.ILoggableInvoker, BindingLibrary.Crypto.Android")]
		global::Java.Util.Logging.Logger Logger ();

	}
}

namespace Com.Galvivo.Sdk.Cards.Validation {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.cards.validation']/interface[@name='CardVerifier']"
	[Register ("com/galvivo/sdk/cards/validation/CardVerifier", "", "Com.Galvivo.Sdk.Cards.Validation.ICardVerifierInvoker")]
	public interface ICardVerifier : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.cards.validation']/interface[@name='CardVerifier']/method[@name='verifyCard' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.cards.Card']]"
		[Register ("verifyCard", "(Lcom/galvivo/sdk/cards/Card;)Z", "GetVerifyCard_Lcom_galvivo_sdk_cards_Card_Handler:Com.Galvivo.Sdk.Cards.Validation.ICardVerifierInvoker, BindingLibrary.Crypto.Android")]
		bool VerifyCard (global::Com.Galvivo.Sdk.Cards.Card p0);

	}
}

namespace Com.Galvivo.Sdk.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']"
	[Register ("com/galvivo/sdk/client/CardClient", "", "Com.Galvivo.Sdk.Client.ICardClientInvoker")]
	public interface ICardClient : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='getCard' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getCard", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/utils/Tuple;", "GetGetCard_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Sdk.Utils.Tuple GetCard (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='getOutdated' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("getOutdated", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;", "GetGetOutdated_Ljava_util_Collection_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.IList<string> GetOutdated (global::System.Collections.Generic.ICollection<string> p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='publishCard' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.cards.model.RawSignedModel'] and parameter[2][@type='java.lang.String']]"
		[Register ("publishCard", "(Lcom/galvivo/sdk/cards/model/RawSignedModel;Ljava/lang/String;)Lcom/galvivo/sdk/cards/model/RawSignedModel;", "GetPublishCard_Lcom_galvivo_sdk_cards_model_RawSignedModel_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel PublishCard (global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='revokeCard' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("revokeCard", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRevokeCard_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		void RevokeCard (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='searchCards' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchCards", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;", "GetSearchCards_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> SearchCards (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.client']/interface[@name='CardClient']/method[@name='searchCards' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchCards", "(Ljava/util/Collection;Ljava/lang/String;)Ljava/util/List;", "GetSearchCards_Ljava_util_Collection_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Client.ICardClientInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Cards.Model.RawSignedModel> SearchCards (global::System.Collections.Generic.ICollection<string> p0, string p1);

	}
}

namespace Com.Galvivo.Sdk.Jwt.Contract {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.jwt.contract']/interface[@name='AccessToken']"
	[Register ("com/galvivo/sdk/jwt/contract/AccessToken", "", "Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenInvoker")]
	public interface IAccessToken : IDisposable, IJavaObject
	{

		/// <summary>
		/// Identity is a read-only property bound to the Java getter getIdentity, whose signature
		/// "()Ljava/lang/String;" takes no arguments and returns a Java string that reaches managed
		/// code as a .NET string. The Register attribute sits on the get accessor rather than on
		/// the property, because interop binds that accessor method to the Java getter. The
		/// interface declares no setter, so managed callers can read the identity but cannot change
		/// it through this interface. StringRepresentation, by contrast, is bound as a plain method
		/// because its Java name is not a get-prefixed getter.
		/// </summary>
		string Identity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.contract']/interface[@name='AccessToken']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenInvoker, BindingLibrary.Crypto.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.contract']/interface[@name='AccessToken']/method[@name='stringRepresentation' and count(parameter)=0]"
		[Register ("stringRepresentation", "()Ljava/lang/String;", "GetStringRepresentationHandler:Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenInvoker, BindingLibrary.Crypto.Android")]
		string StringRepresentation ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.jwt.contract']/interface[@name='AccessTokenProvider']"
	[Register ("com/galvivo/sdk/jwt/contract/AccessTokenProvider", "", "Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProviderInvoker")]
	public interface IAccessTokenProvider : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.jwt.contract']/interface[@name='AccessTokenProvider']/method[@name='getToken' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.jwt.TokenContext']]"
		[Register ("getToken", "(Lcom/galvivo/sdk/jwt/TokenContext;)Lcom/galvivo/sdk/jwt/contract/AccessToken;", "GetGetToken_Lcom_galvivo_sdk_jwt_TokenContext_Handler:Com.Galvivo.Sdk.Jwt.Contract.IAccessTokenProviderInvoker, BindingLibrary.Crypto.Android")]
		global::Com.Galvivo.Sdk.Jwt.Contract.IAccessToken GetToken (global::Com.Galvivo.Sdk.Jwt.TokenContext p0);

	}
}

namespace Com.Galvivo.Sdk.Storage {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']"
	[Register ("com/galvivo/sdk/storage/FileSystem", "", "Com.Galvivo.Sdk.Storage.IFileSystemInvoker")]
	public interface IFileSystem : IDisposable, IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()Z", "GetDeleteHandler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool Delete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("delete", "(Ljava/lang/String;)Z", "GetDelete_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool Delete (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='delete' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("delete", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDelete_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool Delete (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='deleteDirectory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteDirectory", "(Ljava/lang/String;)Z", "GetDeleteDirectory_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool DeleteDirectory (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='directoryExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("directoryExists", "(Ljava/lang/String;)Z", "GetDirectoryExists_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool DirectoryExists (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='exists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool Exists (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='exists' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("exists", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		bool Exists (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='listFiles' and count(parameter)=0]"
		[Register ("listFiles", "()Ljava/util/Set;", "GetListFilesHandler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.ICollection<string> ListFiles ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.storage']/interface[@name='FileSystem']/method[@name='listFiles' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("listFiles", "(Ljava/lang/String;)Ljava/util/Set;", "GetListFiles_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IFileSystemInvoker, BindingLibrary.Crypto.Android")]
		global::System.Collections.Generic.ICollection<string> ListFiles (string p0);

	}
}
