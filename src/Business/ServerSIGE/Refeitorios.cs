namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Server notification "Refeitorios|…": a canteen event.
    /// </summary>
    public class Refeitorios : FrameNotification
    {
        public Refeitorios(string frame)
            : base(frame)
        {
        }
    }
}
