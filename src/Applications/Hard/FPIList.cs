using System.Collections.Generic;

namespace QuabeLor.Applications.Hard
{
    /// <summary>
    /// Fingerprint templates read by a biometric reader (blocks of 384 bytes).
    /// </summary>
    public class FPIList : List<byte[]>
    {
    }
}
