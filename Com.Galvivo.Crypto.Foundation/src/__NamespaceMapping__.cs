internal delegate nint _JniMarshal_PPLLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate bool _JniMarshal_PPLLLL_Z (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
/// <summary>
/// Returns a long while every input is an nint reference handle.
/// </summary>
internal delegate long _JniMarshal_PPLLL_J (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate long _JniMarshal_PPLL_J (nint jnienv, nint klass, nint p0, nint p1);
internal delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate bool _JniMarshal_PPLL_Z (nint jnienv, nint klass, nint p0, nint p1);
/// <summary>
/// serializedLen, with descriptor (Lcom/galvivo/crypto/foundation/AlgInfo;)I, matches this shape:
/// one reference in and an int out.
/// </summary>
internal delegate int _JniMarshal_PPL_I (nint jnienv, nint klass, nint p0);
internal delegate long _JniMarshal_PPL_J (nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
/// <summary>
/// reset on the reader, with descriptor ([B)V, fits this shape because a byte array crosses as one
/// reference.
/// </summary>
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
/// <summary>
/// A short argument keeps its own type, so writeInt16 and writeUint8, both (S)I, match this shape.
/// </summary>
internal delegate int _JniMarshal_PPS_I (nint jnienv, nint klass, short p0);
/// <summary>
/// finish on the writer, with descriptor (Z)I, matches this shape: a bool in and an int out.
/// </summary>
internal delegate int _JniMarshal_PPZ_I (nint jnienv, nint klass, bool p0);
/// <summary>
/// Descriptor ()B returns a Java byte as sbyte, the shape of bytes on the writer.
/// </summary>
internal delegate sbyte _JniMarshal_PP_B (nint jnienv, nint klass);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate long _JniMarshal_PP_J (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate short _JniMarshal_PP_S (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
/// <summary>
/// hasError on both the reader and the writer, with descriptor ()Z, matches this no-argument bool
/// shape.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
