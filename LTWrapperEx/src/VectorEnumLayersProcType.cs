/// <summary>
/// Native layer enumeration callback; pUserData carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumLayersProcType(_VECTORHANDLE* pVector, _VECTORLAYER* pLayer, void* pUserData);
