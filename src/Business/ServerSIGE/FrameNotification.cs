namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// A notification the SIGE server pushes to a workstation: "Name|field|field…". The fields are
    /// kept as they came, in order.
    /// </summary>
    public abstract class FrameNotification
    {
        protected FrameNotification(string frame)
        {
            Nome = Frame.Extract(ref frame);
            Campos = string.IsNullOrEmpty(frame) ? new string[0] : frame.Split('|');
        }

        public string Nome { get; private set; }

        public string[] Campos { get; private set; }

        public override string ToString()
        {
            return Nome + " " + string.Join(" ", Campos);
        }
    }
}
