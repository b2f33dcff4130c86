namespace QuabeLor.Business.Acessos
{
    /// <summary>
    /// An escort call (Chamada) as its Finalizado column records it.
    /// </summary>
    public static class AcompanhanteChamada
    {
        /// <summary>
        /// Aberta: the call is open (Finalizado 0); Confirmada: the pupil left with the escort,
        /// the normal end (Chamada.RegistarSaida's default, 1).
        /// </summary>
        public enum Estados
        {
            Aberta = 0,
            Confirmada = 1
        }
    }
}
