namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Maps the Java type "com/galvivo/crypto/foundation/PrivateKey" and inherits from IKey.
    /// ExtractPublicKey returns an IPublicKey wrapper created through IPrivateKeyInvoker.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/PrivateKey", "", "Com.Galvivo.Crypto.Foundation.IPrivateKeyInvoker")]
    public interface IPrivateKey : global::Com.Galvivo.Crypto.Foundation.IKey
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='PrivateKey']/method[@name='extractPublicKey' and count(parameter)=0]"
        [global::Android.Runtime.Register("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IPrivateKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
        global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey();
    }
}
