using System.Runtime.InteropServices;

/// <summary>
/// C runtime functions the wrapper calls.
/// </summary>
internal static unsafe class CRuntime
{
    /// <summary>
    /// Native memory of the given size; the caller frees it natively.
    /// </summary>
    internal static void* malloc(uint size)
    {
        return (void*)Marshal.AllocHGlobal((int)size);
    }
}
