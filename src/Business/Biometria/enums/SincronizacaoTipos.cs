namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>
    /// The SincronizacaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. Default is 0: BioBase.ReadLog.cs tests a terminal's TipoSincronizacao against 0
    /// where BioBase.EnrolDoorsAndLog.cs tests it against Default ("follow the BiometriaUsaVariosCartoes /
    /// BiometriaUsaProcesso setting"); CartaoID and Processo follow in order of first use.
    /// </remarks>
    public enum SincronizacaoTipos
    {
        Default = 0,
        CartaoID = 1,
        Processo = 2
    }
}
