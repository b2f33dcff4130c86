namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Server notification "Access|…": an access (door) event.
    /// </summary>
    public class Access : FrameNotification
    {
        public Access(string frame)
            : base(frame)
        {
        }
    }
}
