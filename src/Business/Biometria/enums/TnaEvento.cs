namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>
    /// The TnaEvento values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// TNA_F1 to TNA_F4 are the function keys 1 to 4: BioBase.TransferToUser.cs reads keys 1 and 3 as entry and 2
    /// and 4 as exit, on the older terminals (GetTnaV1) as on the newer ones (GetTnaV2).
    /// </remarks>
    public enum TnaEvento
    {
        TNA_F1 = 1,
        TNA_F2 = 2,
        TNA_F3 = 3,
        TNA_F4 = 4
    }
}
