using System;

namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// A SIGE server frame that can't be read (wrong class or version).
    /// </summary>
    public class SigeServerException : Exception
    {
        public SigeServerException(string message)
            : base(message)
        {
        }
    }
}
