namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The BiometriaModoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum BiometriaModoTipos
    {
        UsaApenasCartao = 0,
        UsaApenasBiometria = 1,
        UsaBiometriaAposID = 2,
        UsaBiometriaOuCartao = 3,
        UsaCartaoBiometriaOuPin = 4,
        UsaBiometriaOuPinAposID = 5,
        UsaRegraTerminal = 6
    }
}
