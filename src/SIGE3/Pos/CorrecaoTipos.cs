namespace QuabeLor.Sige3.Pos {
    /// <summary>
    /// Tipos de Correção
    /// </summary>
    public enum CorrecaoTipos {
        
        /// <summary>
        /// Parcial is 0, so an unset correction type reads as partial.
        /// </summary>
        Parcial = 0,
        
        Total = 1,
    }
}
