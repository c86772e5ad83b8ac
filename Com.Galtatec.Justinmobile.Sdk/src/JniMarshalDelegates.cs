/*
 * Delegate shapes for JNI callbacks: environment, object, then arguments and return value.
 */
using System;

delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);

delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
