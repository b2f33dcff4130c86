namespace QuabeLor.Business.Licences
{
    /// <summary>
    /// The LicencaPaises values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// The values are licence region codes (Sige3AppBase casts Licenca.Regiao to LicencaPaises).
    /// Licenca folds region 0 into 1 and counts 2 and up as foreign, so Default = 0 and Portugal =
    /// 1; Brasil = 3, the region that VendaDinheiroCliente and ProdutoRefeicao test as Regiao == 3
    /// where DocExtorno tests Regiao.Brasil. Angola and Espanha follow; 2 is a region the tree does
    /// not name.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum LicencaPaises
    {
        Seleccionar = -1000,
        Default = 0,
        Portugal = 1,
        Brasil = 3,
        Angola = 4,
        Espanha = 5
    }
}
