using System;
using System.Collections.Generic;

namespace QuabeLor.Business
{
    /// <summary>
    /// A list of days (dates without time) in order.
    /// </summary>
    public class DiasUteisList2Base : List<DateTime>
    {
    }
}
