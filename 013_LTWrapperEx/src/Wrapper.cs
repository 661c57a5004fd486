using VectorData;

/// <summary>
/// Native group enumeration callback; p2 carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumGroupsProcType(_VECTORHANDLE* p0, _VECTORGROUP* p1, void* p2);
