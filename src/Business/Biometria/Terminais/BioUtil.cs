/*
 * Turns a hex card serial into a number by reversing the order of its two-digit byte pairs before
 * parsing it as hex. Any failure returns 0.
 */
namespace QuabeLor.Business.Biometria.Terminais
{
    public static class BioUtil
    {
        public static ulong SerialToLong(string serial)
        {
            try
            {
                string cartao = serial;
                string cartaoConv = "";

                // Each pair is prepended, so "0A1B" becomes "1B0A", which is 6922. Odd lengths and
                // empty input throw and return 0.
                for (int i = 0; i < cartao.Length; i += 2)
                {
                    cartaoConv = cartao.Substring(i, 2) + cartaoConv;
                }
                return ulong.Parse(cartaoConv, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch {
                return 0;
            }
        }
    }
}
