/*
 * Exposes a Params property that returns a newly constructed Params object on every read.
 */
using QuabeLor.Data;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Autocarros
{
    public class AutocarroMobile
    {
        public Params Params => new Params();

        public AutocarroMobile()
        {
        }
    }
}
