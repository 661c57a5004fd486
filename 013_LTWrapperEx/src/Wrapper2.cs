using VectorData;

/// <summary>
/// Native object enumeration callback; p2 carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumObjectsProcType(_VECTORHANDLE* p0, _VECTOROBJECT* p1, void* p2);
