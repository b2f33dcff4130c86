using QuabeLor.BusinessLayer.Config;

namespace QuabeLor.SIGE.ServerSIGE
{
    /// <summary>
    /// SIGE server settings, read from the configuration on each access.
    /// </summary>
    public class Params
    {
        /// <summary>
        /// Address of the SIGE server (parameter ServerSIGEAddr).
        /// </summary>
        public string IP
        {
            get { return ConfigParam.ServerSIGEIP.AsString; }
        }
    }
}
