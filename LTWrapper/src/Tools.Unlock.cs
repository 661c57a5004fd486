/*
 * Passes a fixed unlock key to the wrapped library's unlock routine.
 */
namespace LTWrapper
{
    
    static partial class Tools
    {
        internal static void UnlockVectorSupport()
        {
            LTWrapperEx.Tools.UnlockLeadTools("YOUR_LEADTOOLS_UNLOCK_KEY");
        }

    }
}
