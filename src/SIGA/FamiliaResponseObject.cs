namespace QuabeLor.SIGA
{
    /// <summary>
    /// One unit (shop) of a school, from SIGA/GetUnits; a product family's Codigo holds its IdUnit.
    /// </summary>
    public class FamiliaResponseObject
    {
        public int IdUnit { get; set; }
        public string UnitName { get; set; }
    }
}
