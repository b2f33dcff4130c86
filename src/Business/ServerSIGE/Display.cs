namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Server notification "Display|…": a message for a customer display.
    /// </summary>
    public class Display : FrameNotification
    {
        public Display(string frame)
            : base(frame)
        {
        }
    }
}
