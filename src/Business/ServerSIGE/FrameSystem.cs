namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// System frame of the SIGE server protocol: "System|tipo|evento|modo", with the numbers of
    /// the enums below. The server answers the ServerMode question with its mode, and tells the
    /// workstations to shut down.
    /// </summary>
    public class FrameSystem
    {
        public static string FrameID = "System";

        public enum Tipos
        {
            Server = 1,
            Shutdown = 2
        }

        public enum Eventos
        {
            ServerMode = 1,
            ShutdownNow = 2
        }

        public enum ServerModes
        {
            Null = 0,
            Normal = 1,
            Update = 2
        }

        public FrameSystem(Tipos tipo, Eventos evento, ServerModes serverMode)
        {
            Tipo = tipo;
            Evento = evento;
            ServerMode = serverMode;
        }

        public Tipos Tipo { get; private set; }
        public Eventos Evento { get; private set; }
        public ServerModes ServerMode { get; private set; }

        /// <summary>
        /// The question for the server's mode.
        /// </summary>
        public static FrameSystem FServerMode()
        {
            return new FrameSystem(Tipos.Server, Eventos.ServerMode, ServerModes.Null);
        }

        public string CreateFrame()
        {
            return FrameID + "|" + (int)Tipo + "|" + (int)Evento + "|" + (int)ServerMode;
        }

        /// <summary>
        /// The frame read from the text, or null when it is not a system frame.
        /// </summary>
        public static FrameSystem FromFrame(string frame)
        {
            try
            {
                if (Frame.Extract(ref frame) != FrameID)
                    return null;
                var tipo = (Tipos)Frame.ToInt(ref frame);
                var evento = (Eventos)Frame.ToInt(ref frame);
                return new FrameSystem(tipo, evento, (ServerModes)Frame.ToInt(ref frame));
            }
            catch (System.FormatException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return CreateFrame();
        }
    }
}
