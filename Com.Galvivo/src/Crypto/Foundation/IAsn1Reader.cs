/*
 * Binds a Java reader interface for ASN.1 data. Reset is the only member that accepts a byte
 * array, so input enters through it, while the other read methods take at most an int and return
 * one value each. Read-only state such as DataLen, Len, Tag and HasError is exposed for checks
 * between reads. Because every member forwards to the Java object, any state lives there. Unsigned
 * readers return wider signed types because Java has no unsigned integers.
 */
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Asn1Reader", "", "Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker")]
    public interface IAsn1Reader : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Bound from the Java getter getDataLen; the binding generator turns no-argument getters
        /// into read-only properties.
        /// </summary>
        int DataLen { [Register("getDataLen", "()I", "GetGetDataLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")] get; }

        /// <summary>
        /// Bound from Java hasError(), which returns boolean (Z), as a read-only property.
        /// </summary>
        bool HasError { [Register("hasError", "()Z", "GetHasErrorHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")] get; }

        int Len { [Register("getLen", "()I", "GetGetLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")] get; }

        int Tag { [Register("getTag", "()I", "GetGetTagHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")] get; }

        /// <summary>
        /// Stays a method rather than a property because its Java name has no get, is or has
        /// prefix.
        /// </summary>
        [Register("leftLen", "()I", "GetLeftLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int LeftLen ();

        /// <summary>
        /// Returns a Java byte[] ([B), which maps to a C# byte array.
        /// </summary>
        [Register("readBitstringAsOctetStr", "()[B", "GetReadBitstringAsOctetStrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        byte[] ReadBitstringAsOctetStr ();

        [Register("readBool", "()Z", "GetReadBoolHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        bool ReadBool ();

        [Register("readContextTag", "(I)I", "GetReadContextTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadContextTag (int p0);

        [Register("readData", "(I)[B", "GetReadData_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        byte[] ReadData (int p0);

        [Register("readInt", "()I", "GetReadIntHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadInt ();

        /// <summary>
        /// Java short (S) maps to C# short, range -32768 to 32767.
        /// </summary>
        [Register("readInt16", "()S", "GetReadInt16Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        short ReadInt16 ();

        [Register("readInt32", "()I", "GetReadInt32Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadInt32 ();

        [Register("readInt64", "()J", "GetReadInt64Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        long ReadInt64 ();

        /// <summary>
        /// Java byte (B) is signed, so it binds to sbyte rather than byte, range -128 to 127.
        /// </summary>
        [Register("readInt8", "()B", "GetReadInt8Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        sbyte ReadInt8 ();

        /// <summary>
        /// Returns void (V), so no value reaches the caller from this call.
        /// </summary>
        [Register("readNull", "()V", "GetReadNullHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        void ReadNull ();

        [Register("readNullOptional", "()V", "GetReadNullOptionalHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        void ReadNullOptional ();

        [Register("readOctetStr", "()[B", "GetReadOctetStrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        byte[] ReadOctetStr ();

        [Register("readOid", "()[B", "GetReadOidHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        byte[] ReadOid ();

        [Register("readSequence", "()I", "GetReadSequenceHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadSequence ();

        [Register("readSet", "()I", "GetReadSetHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadSet ();

        [Register("readTag", "(I)I", "GetReadTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadTag (int p0);

        /// <summary>
        /// Returns Java long (J) rather than int.
        /// </summary>
        [Register("readUint", "()J", "GetReadUintHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        long ReadUint ();

        /// <summary>
        /// Unsigned 16-bit values reach 65535, beyond short's 32767, so the Java method returns int
        /// (I).
        /// </summary>
        [Register("readUint16", "()I", "GetReadUint16Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        int ReadUint16 ();

        /// <summary>
        /// The same widening at 32 bits: 4294967295 exceeds int's 2147483647, so the value comes
        /// back as long (J).
        /// </summary>
        [Register("readUint32", "()J", "GetReadUint32Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        long ReadUint32 ();

        [Register("readUint64", "()J", "GetReadUint64Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        long ReadUint64 ();

        /// <summary>
        /// Unsigned 8-bit values reach 255, beyond sbyte's 127, so this returns short (S) instead
        /// of byte.
        /// </summary>
        [Register("readUint8", "()S", "GetReadUint8Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        short ReadUint8 ();

        /// <summary>
        /// Returns raw bytes ([B), not a C# string; any text decoding is up to the caller.
        /// </summary>
        [Register("readUtf8Str", "()[B", "GetReadUtf8StrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        byte[] ReadUtf8Str ();

        [Register("reset", "([B)V", "GetReset_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        void Reset (byte[] p0);

        /// <summary>
        /// Returns void, so it yields no value; HasError is the member that returns a boolean.
        /// </summary>
        [Register("status", "()V", "GetStatusHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Android")]
        void Status ();
    }
}
