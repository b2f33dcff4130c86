using System.Collections.Generic;

namespace QuabeLor.SIGA
{
    /// <summary>
    /// Payload of SIGA/GetUserBalance: the wallet balance and the units (shops) the wallet can pay in.
    /// </summary>
    public class BalanceResponse
    {
        public decimal Balance { get; set; }
        public List<int> Units { get; set; }
    }
}
