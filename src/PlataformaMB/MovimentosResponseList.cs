using System.Collections.Generic;

namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// A user's movements as the payment platform lists them (/api/Response), one JSON
    /// object each.
    /// </summary>
    public class MovimentosResponseList : List<object>
    {
    }
}
