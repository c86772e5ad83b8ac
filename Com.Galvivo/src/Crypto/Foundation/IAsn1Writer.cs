using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The third argument names the invoker type that wraps Java objects implementing this
    /// interface, so renaming or moving that type breaks the runtime binding.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/Asn1Writer", "", "Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker")]
    public interface IAsn1Writer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Maps to the Java getter hasError with JNI signature ()Z, a boolean with no arguments.
        /// </summary>
        bool HasError
        {
            [Register("hasError", "()Z", "GetHasErrorHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// The JNI signature ()B returns one Java byte, not an array, so the binding exposes it as
        /// a single signed sbyte.
        /// </summary>
        [Register("bytes", "()B", "GetBytesHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        sbyte Bytes();

        /// <summary>
        /// The Java name and the JNI descriptor must match the Java method exactly; a mismatch only
        /// fails at runtime, when the method is looked up.
        /// </summary>
        [Register("finish", "(Z)I", "GetFinish_ZHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int Finish(bool p0);

        [Register("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int Len();

        /// <summary>
        /// Like Bytes, this returns a single Java byte as sbyte, not a buffer, even though it takes
        /// a length-like int.
        /// </summary>
        [Register("reserve", "(I)B", "GetReserve_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        sbyte Reserve(int p0);

        /// <summary>
        /// The descriptor ([BI)V means a byte array followed by an int; the order of p0 and p1 must
        /// stay as declared.
        /// </summary>
        [Register("reset", "([BI)V", "GetReset_arrayBIHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        void Reset(byte[] p0, int p1);

        [Register("status", "()V", "GetStatusHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        void Status();

        [Register("unwrittenLen", "()I", "GetUnwrittenLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int UnwrittenLen();

        /// <summary>
        /// The write methods all return a Java int as declared by (…)I; the bound code does not say
        /// what that value means.
        /// </summary>
        [Register("writeBool", "(Z)I", "GetWriteBool_ZHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteBool(bool p0);

        [Register("writeContextTag", "(II)I", "GetWriteContextTag_IIHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteContextTag(int p0, int p1);

        [Register("writeData", "([B)I", "GetWriteData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteData(byte[] p0);

        [Register("writeInt", "(I)I", "GetWriteInt_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteInt(int p0);

        [Register("writeInt16", "(S)I", "GetWriteInt16_SHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteInt16(short p0);

        [Register("writeInt32", "(I)I", "GetWriteInt32_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteInt32(int p0);

        [Register("writeInt64", "(J)I", "GetWriteInt64_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteInt64(long p0);

        /// <summary>
        /// Java bytes are signed, so WriteInt8 takes sbyte to match the B in the descriptor.
        /// </summary>
        [Register("writeInt8", "(B)I", "GetWriteInt8_BHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteInt8(sbyte p0);

        [Register("writeLen", "(I)I", "GetWriteLen_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteLen(int p0);

        [Register("writeNull", "()I", "GetWriteNullHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteNull();

        [Register("writeOctetStr", "([B)I", "GetWriteOctetStr_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteOctetStr(byte[] p0);

        [Register("writeOctetStrAsBitstring", "([B)I", "GetWriteOctetStrAsBitstring_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteOctetStrAsBitstring(byte[] p0);

        [Register("writeOid", "([B)I", "GetWriteOid_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteOid(byte[] p0);

        [Register("writeSequence", "(I)I", "GetWriteSequence_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteSequence(int p0);

        [Register("writeSet", "(I)I", "GetWriteSet_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteSet(int p0);

        [Register("writeTag", "(I)I", "GetWriteTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteTag(int p0);

        /// <summary>
        /// Java has no unsigned types, so each unsigned writer takes the next wider signed type:
        /// writeUint takes J (long).
        /// </summary>
        [Register("writeUint", "(J)I", "GetWriteUint_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUint(long p0);

        /// <summary>
        /// Uint16 is widened to a Java int (I), since a Java short cannot hold values above 32767.
        /// </summary>
        [Register("writeUint16", "(I)I", "GetWriteUint16_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUint16(int p0);

        /// <summary>
        /// Uint32 is widened to a Java long (J) so values above 2147483647 still fit.
        /// </summary>
        [Register("writeUint32", "(J)I", "GetWriteUint32_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUint32(long p0);

        /// <summary>
        /// Uint64 maps to J, a signed 64-bit long, the same descriptor as WriteInt64.
        /// </summary>
        [Register("writeUint64", "(J)I", "GetWriteUint64_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUint64(long p0);

        /// <summary>
        /// Uint8 is widened to a Java short (S) so values 128 to 255 are not read as negative
        /// bytes.
        /// </summary>
        [Register("writeUint8", "(S)I", "GetWriteUint8_SHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUint8(short p0);

        [Register("writeUtf8Str", "([B)I", "GetWriteUtf8Str_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WriteUtf8Str(byte[] p0);

        [Register("writtenLen", "()I", "GetWrittenLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Android")]
        int WrittenLen();

    }
}
