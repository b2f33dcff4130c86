/*
 * Per-product tallies of quantity and total, keyed by product ID. GetByProduto finds a product's
 * entry or creates one, so callers can add to it directly.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Strings;
using QuabeLor.Business.Config.RedeSIGE.Postos;




namespace QuabeLor.Business.Documentos
{
    public class EntregaProdutoQtd
    {
        public long ID { get; set; }
        public int Qtd { get; set; }
        public decimal Total { get; set; }
    }
    public class EntregaProdutoQtdList : List<EntregaProdutoQtd>
    {
        /// <summary>
        /// A linear search. On a miss it appends a new entry with that ID and zero quantity and
        /// total, so later calls find it.
        /// </summary>
        internal EntregaProdutoQtd GetByProduto(long id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ID == id) return this[i];
            }
            EntregaProdutoQtd p = new EntregaProdutoQtd();
            p.ID = id;
            base.Add(p);
            return p;
        }

        /// <summary>
        /// Returns -1 when absent, and unlike GetByProduto it adds nothing.
        /// </summary>
        internal int IndexOfProduto(long p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ID == p) return i;
            }
            return -1;
        }
    }
}
