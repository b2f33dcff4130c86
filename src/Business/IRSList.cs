/*
 * Collects amounts per NIF and tipo pair: AddNewLine adds a new IRS entry for a pair it has not
 * seen and otherwise adds the amount to the existing entry.
 */
namespace QuabeLor.Business
{
    using System.Collections.Generic;

    public class IRS
    {
        public string NIF { get; set; }

        public decimal valor { get; set; }

        public string tipo { get; set; }
    }

    public class IRSList : List<IRS>
    {
        public void AddNewLine(string nif, decimal valor, string tipo)
        {
            // Lines with an empty tipo are dropped. For example, ("1", 10, "A") followed by ("1",
            // 5, "A") leaves one entry of 15, while ("1", 5, "B") adds a second entry.
            if (tipo == "") return;
            var i = IndexOfTipo(nif, tipo);
            if (i == -1)
            {
                var irs = new IRS
                              {
                                  NIF = nif,
                                  valor = valor,
                                  tipo = tipo
                              };
                Add(irs);
            }
            else this[i].valor += valor;
        }

        private int IndexOfTipo(string nif, string tipo)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].NIF == nif && this[i].tipo == tipo) return i;
            }
            return -1;
        }

    }
}
