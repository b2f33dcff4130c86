/*
 * Binds the utilizadoresComsumos record and its list base to concrete types. The list adds a
 * shallow Clone and a lookup that returns the Valor of the first row whose Tipo text equals a
 * given number, or 0 when no row matches.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.SigeNavision
{
    public class UtilizadorConsumos : utilizadoresComsumos
    {
        public UtilizadorConsumos(Sige3Database db) : base(db)
        {        }
    }

    public class UtilizadorConsumosList : utilizadoresComsumosList<UtilizadorConsumos>
    {
        public UtilizadorConsumosList(Sige3Database db) : base(db) { }

        protected override UtilizadorConsumos CreateItem(Sige3Database database)
        {
            return new UtilizadorConsumos(database);
        }

        public UtilizadorConsumosList Clone()
        {
            return (UtilizadorConsumosList)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares each row's Tipo with the decimal text of p. For example, p = 3 matches Tipo "3"
        /// but not "03"; only the first match counts.
        /// </summary>
        public decimal GetByTipo(int p)
        {
            for (int b = 0; b < this.Count; b++)
            {
                if (this[b].Tipo == p.ToString())
                    return this[b].Valor;
            }
            return 0;
        }
    }
}
