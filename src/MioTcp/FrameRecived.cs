namespace MioTcp
{
    /// <summary>
    /// A frame that arrived from the router.
    /// </summary>
    public delegate void FrameRecived(ConnectionFrame frame);
}
