/// <summary>
/// Native layer enumeration callback; p2 carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumLayersProcType(_VECTORHANDLE* p0, _VECTORLAYER* p1, void* p2);
