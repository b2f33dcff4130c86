namespace QuabeLor.Comunications.Frames.Hardware
{
    /// <summary>
    /// Address of a device on the SIGE network: the board's IP, port and device type.
    /// </summary>
    public class Hardware
    {
        private Hardware(string ip, string port, int tipo)
        {
            IP = ip;
            Port = port;
            Tipo = tipo;
        }

        public string IP { get; private set; }
        public string Port { get; private set; }
        public int Tipo { get; private set; }

        public static Hardware Create(string ip, string port, int tipo)
        {
            return new Hardware(ip, port, tipo);
        }

        public override string ToString()
        {
            return IP + ":" + Port + ":" + Tipo;
        }
    }
}
