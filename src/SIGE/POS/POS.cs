/*
 * Gives point-of-sale code a new Params settings object on every access.
 */
namespace QuabeLor.SIGE.POS
{
    using System.Runtime.CompilerServices;

    public class POS
    {
        public Params Params
        {
            get
            {
                return new Params();
            }
        }
    }
}
