// Replacement for LEADTOOLS Vector (the native vector engine), written from the project's callers
// (LTWrapperEx). The engine can't be had here, so this is a plain stand-in: it holds no drawing,
// no key unlocks it, and every load or save answers that the vector capability is locked.

/// <summary>
/// A loaded vector drawing (opaque).
/// </summary>
public struct _VECTORHANDLE
{
}

/// <summary>
/// A layer of a vector drawing (opaque).
/// </summary>
public struct _VECTORLAYER
{
}

/// <summary>
/// A group of objects in a vector drawing (opaque).
/// </summary>
public struct _VECTORGROUP
{
}

/// <summary>
/// An object of a vector drawing (opaque).
/// </summary>
public struct _VECTOROBJECT
{
}

/// <summary>
/// A vertex of a vector object.
/// </summary>
public struct _VECTORPOINT
{
    public double m_X;
    public double m_Y;
    public double m_Z;
    public int m_Type;
}

/// <summary>
/// The engine's entry points. Status codes are those LTWrapper's ErrorCodes explains.
/// </summary>
public static class VectorEngine
{
    public const int SUCCESS = 1;

    /// <summary>
    /// "Vector capability is required to use this function."
    /// </summary>
    public const int ERROR_VECTOR_LOCKED = -400;

    /// <summary>
    /// Takes the unlock key. The stand-in cannot check a key, so the vector capability stays locked.
    /// </summary>
    public static void UnlockSupport(string key)
    {
    }

    /// <summary>
    /// Loading needs the vector capability, which is locked.
    /// </summary>
    public static int LoadFile(string file)
    {
        return ERROR_VECTOR_LOCKED;
    }

    /// <summary>
    /// Saving needs the vector capability, which is locked.
    /// </summary>
    public static int SaveFile(string file, int format)
    {
        return ERROR_VECTOR_LOCKED;
    }
}
