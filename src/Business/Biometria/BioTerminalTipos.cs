namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The BioTerminalTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum BioTerminalTipos
    {
        BIOSTATION_2 = 0,
        BIOSTATION_A2 = 1,
        BIOSTATION_L2 = 2,
        FACESTATION_2 = 3,
        BIOENTRY_W2 = 4,
        BIOLITE_N2 = 5,
        XPASS_S2 = 6,
        XPASS2 = 7,
        FACELITE = 8,
        BioStation_1 = 9,
        IO_DEVICE = 10,
        FACESTATION = 11,
        BIOENTRY_PLUS = 12,
        BIOENTRY_W = 13,
        BIOLITE_NET = 14,
        XPASS = 15,
        BIOSTATION = 16,
        DSTATION = 17,
        XPASS_SLIM = 18
    }
}
