using VectorData;

/// <summary>
/// Native group enumeration callback; pUserData carries the caller's user data.
/// </summary>
internal unsafe delegate int VectorEnumGroupsProcType(_VECTORHANDLE* pVector, _VECTORGROUP* pGroup, void* pUserData);
