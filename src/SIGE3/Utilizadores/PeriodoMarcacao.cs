/*
 * Keeps a running quantity per meal period, matched by Periodo.ID, and picks the first period with
 * a positive total.
 */
using System.Collections.Generic;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.Sige3.Utilizadores
{
    public class PeriodoMarcacao
    {
        public Periodo Periodo { get; set; }
        public int Qtd { get; set; }
    }

    public class PeriodoMarcacaoList:List<PeriodoMarcacao>
    {
        /// <summary>
        /// Passing soma as false subtracts: AddQuant(p, 2, true) followed by AddQuant(p, 3, false)
        /// leaves Qtd at -1. A new entry starts from 0 plus qtd, so a first subtraction creates a
        /// negative entry.
        /// </summary>
        public void AddQuant(Periodo p, int qtd,bool soma)
        {
            if (!soma) qtd = -qtd;
            int indexEncontrado=IndexOfID(p);
            PeriodoMarcacao pnovo = null;
            if (indexEncontrado == -1)
            {
                pnovo = new PeriodoMarcacao();
                pnovo.Periodo = p;
                pnovo.Qtd += qtd;
                this.Add(pnovo);
            }
            else
                this[indexEncontrado].Qtd += qtd;
            
        }

        private int IndexOfID(Periodo p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Periodo.ID == p.ID) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the earliest-added period whose Qtd is above 0. If none is, it falls back to the
        /// first entry's period, and it returns null only when the list is empty.
        /// </summary>
        internal Periodo First()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Qtd > 0) return this[i].Periodo;
            }
            if (this.Count == 0) return null;
            return this[0].Periodo;
        }
    }
}
