// Stand-in for IfThen's Multibanco reference library (namespace ifmb): builds the 9-digit
// payment reference of an entity/sub-entity for an order id and amount, with the two check
// digits of the Multibanco reference scheme.
using System;
using System.Globalization;

namespace ifmb
{
    public static class Ifmb
    {
        private static readonly int[] Pesos = { 3, 30, 9, 90, 27, 76, 81, 34, 49, 5, 50, 15, 53, 45, 62, 38, 89, 17, 73, 51 };

        /// <summary>
        /// The reference as "XXX XXX XXX": the sub-entity, the right-most digits of the order id
        /// that fit (7 digits together) and two check digits over entity, sub-entity, order id and
        /// amount in cents. The amount is a decimal string ("12.50" or "12,50") from 1 to 999999.99.
        /// </summary>
        public static string GetPaymentRef(string entidade, string subEntidade, int id, string valor)
        {
            if (string.IsNullOrEmpty(entidade) || entidade.Length != 5)
                throw new ArgumentException("Entidade inválida", "entidade");
            if (string.IsNullOrEmpty(subEntidade) || subEntidade.Length > 3)
                throw new ArgumentException("Subentidade inválida", "subEntidade");
            decimal montante = decimal.Parse(valor.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);
            if (montante < 1 || montante >= 1000000)
                throw new ArgumentException("Valor inválido", "valor");

            int digitosId = 7 - subEntidade.Length;
            string ordem = id.ToString(CultureInfo.InvariantCulture).PadLeft(digitosId, '0');
            ordem = ordem.Substring(ordem.Length - digitosId);
            long centimos = (long)Math.Round(montante * 100, MidpointRounding.AwayFromZero);
            string chk = entidade + subEntidade + ordem + centimos.ToString(CultureInfo.InvariantCulture).PadLeft(8, '0');

            int soma = 0;
            for (int i = 0; i < 20; i++)
                soma += (chk[19 - i] - '0') * Pesos[i];
            string digitos = (98 - soma % 97).ToString("00", CultureInfo.InvariantCulture);

            string referencia = subEntidade + ordem + digitos;
            return referencia.Substring(0, 3) + " " + referencia.Substring(3, 3) + " " + referencia.Substring(6, 3);
        }
    }
}
