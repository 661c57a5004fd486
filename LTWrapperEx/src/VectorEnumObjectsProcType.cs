using VectorData;

/// <summary>
/// Native object enumeration callback; pUserData carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumObjectsProcType(_VECTORHANDLE* pVector, _VECTOROBJECT* pObject, void* pUserData);
