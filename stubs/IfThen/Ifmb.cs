// Stand-in for the IfThen reference library (namespace ifmb). Own code, written from its one
// caller (Business/Documentos/DocumentoMultibanco: GetPaymentRef(entity, sub-entity, order id,
// amount "0.00") gives a reference whose spaces the caller strips), not from the maker's scheme.
// Its scheme: the sub-entity digits, then the order id's right-most digits, seven digits in all,
// then two check digits by the project's own rule (MBReferencia.CalculaCheckSum: digit i of n
// weighs 10^(n+1-i) mod 97, check = 98 - (sum mod 97)) over entity, the seven digits and the
// amount in cents, so the same order with another amount or entity gets other check digits.
using System;
using System.Globalization;

namespace ifmb
{
    public static class Ifmb
    {
        /// <summary>The nine-digit reference for the order and amount of the entity/sub-entity.</summary>
        public static string GetPaymentRef(string entidade, string subEntidade, int id, string valor)
        {
            decimal montante = decimal.Parse(valor.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);
            string sub = (subEntidade ?? "").Trim();
            string ordem = id.ToString(CultureInfo.InvariantCulture).PadLeft(7, '0');
            string base7 = (sub + ordem.Substring(ordem.Length - (7 - sub.Length))).Substring(0, 7);
            string digitos = (entidade ?? "").Trim() + base7 + ((long)Math.Round(montante * 100)).ToString(CultureInfo.InvariantCulture);

            long soma = 0, peso = 10;
            for (int i = digitos.Length - 1; i >= 0; i--)
            {
                peso = peso * 10 % 97;
                soma += peso * (digitos[i] - '0');
            }
            return base7 + (98 - soma % 97).ToString("00", CultureInfo.InvariantCulture);
        }
    }
}
