/*
 * Groups a document's lines into VAT totals, one TotalIva per distinct rate and exemption reason.
 * Each Calcular call rebuilds the groups from scratch. Zero-rate groups get letter labels such as
 * a) and b) in order of creation, and SetMensagem lists those labels with their reasons.
 */
using System.Collections.Generic;


namespace QuabeLor.Business.Documentos
{
    public class TotaisIva : List<TotalIva>
    {
        private Documento doc;
        
        public TotaisIva(Documento doc)
        {
            this.doc = doc;
        }

        public void Refresh()
        {
        }

        internal void Calcular()
        {
            Clear();

            foreach (DocumentoLinha line in doc.Linhas)
            {
                // Comment and financial discount lines are left out of every group.
                if (((line.Tipo != DocumentoLinhaTipos.Comentario) && (line.Tipo != DocumentoLinhaTipos.DescontoFinanceiro)))
                GetLine(line).IncDocumentoLinha(line);
            }


            // List.Sort is not stable, so groups with equal rates but different reasons may come
            // out in any order.
            Sort(CompTaxa);
        }



        private TotalIva GetLine(DocumentoLinha line)
        {
            // A match needs exactly the same rate and the same reason string. A new group takes
            // its type code from its first line.
            int ind = IndexOf(line.IvaTaxa, line.MotivoIva);

            
            if (ind > -1)
                return this[ind];
            else
            {
                TotalIva t = new TotalIva(line.IvaTaxa, line.MotivoIva, line.IvaTipoCodigo);

                if (t.Taxa100 == 0)
                {
                    // Counted before Add, so the first zero-rate group gets character 97, the
                    // letter a, giving a), and the second gets b).
                    t.Sigla = (char)(97 + ContaTaxa0()) + ")";
                }

                Add(t);
                return t;
            }
        }

        internal int ContaTaxa0()
        {
            int cont = 0;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Taxa100 == 0)
                    cont++;
            }

            return cont;
        } 
        

        private int IndexOf( double taxa, string motivo)
        {
            for (int i = 0; i < Count; i++)
                if ((taxa == this[i].Taxa) && (motivo == this[i].Motivo))
                    return i;

            return -1;
        }

        private int CompTaxa(TotalIva t1, TotalIva t2)
        {
            if (t2.Taxa > t1.Taxa)
                return -1;
            else if (t1.Taxa == t2.Taxa)
                return 0;
            else
                return 1;
        }

        public bool HaveIsento()
        {
            return this.Find(p => p.Taxa100 == 0) != null;
        }

        public string SetMensagem()
        {
            string msgi = "";
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Taxa100 == 0)
                    msgi = msgi + this[i].Sigla + " " + this[i].Motivo + " ";
            }
            return msgi;
        }

        internal TotalIva GetIva(double taxa, string motivo)
        {
            int ind = IndexOf(taxa, motivo);
            if (ind == -1)
                return null;
            else
                return this[ind];
        }

        /// <summary>
        /// Adds each group's tax after it has been rounded, not the raw sums.
        /// </summary>
        internal decimal GetTotal()
        {
            decimal tot = 0;

            for (int i = 0; i < Count; i++)
            {
                tot += this[i].Imposto;
            }

            return tot;
        }
    }
}
