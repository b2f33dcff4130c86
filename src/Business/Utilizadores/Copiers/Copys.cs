/*
 * Keeps a session's copies as a list with at most one Copy per size and type pair. NewCopy either
 * finds the matching entry and bumps its count or appends a new one. Total sums each entry's price
 * times quantity, and DocumentoAddLinhas writes one document line per entry in insertion order.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Types.Enums2;
using System.Collections.Generic;
using static QuabeLor.Business.Documentos.Documento;

namespace QuabeLor.Business.Utilizadores.Copiers
{
    class Copys : List<Copy>
    {
        Copier parent;
        
        public Copys(Copier parent)
        {
            this.parent = parent;
        }

        public bool IsEmpty => Count == 0;

        /// <summary>
        /// e.g. three calls with one pair and one call with another leave two entries, with counts
        /// 3 and 1.
        /// </summary>
        public void NewCopy(TamanhosCopia tamanho, TiposCopia tipo)
        {
            int i = IndexOf(tamanho, tipo);
            Copy c;
            if (i == -1)
            {
                c = new Copy(parent, tamanho, tipo);
                Add(c);
            }
            else c = this[i];
            c.IncQuant();
        }

        int IndexOf(TamanhosCopia tamanho, TiposCopia tipo)
        {
            for (
                int i = 0;
                i < Count;
                i++
            )
                if (tamanho == this[i].Tamanho && tipo == this[i].Tipo) return i;
            return -1;
        }

        public  void DocumentoAddLinhas(QuabeLor.Business.Documentos.Documento doc)
        {
            for(int n=0;n<Count;n++)
                this[n].DocumentoAddLinha(doc);
        }

        public PrecoProduto Total { 
            get
            {
                // Starts from PrecoProduto.Zero, so an empty tally totals zero, which is what
                // GetCreditos subtracts from the credit.
                var x = PrecoProduto.Zero();
                for (int n = 0; n < Count; n++)
                    x = x.SomadoCom(this[n].Total);
                return x;
            }
        }
    }
}
