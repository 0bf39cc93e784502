// The marshal delegate shapes this assembly's callbacks use (P = JNIEnv and this, L = object
// reference, after the underscore the return: V void, L object).
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
