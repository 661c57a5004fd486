namespace MelteDor.Forms.MDIChildren
{
    /// <summary>
    /// Carries a map message raised on a worker thread over to the window's thread
    /// (FMDIMap.Map_Message hands it to ProcessMessage through BeginInvoke).
    /// </summary>
    internal delegate void ProcessMessageThreadSafeDelegate(GisRenderer.Map.MessageEventArgs e);
}
