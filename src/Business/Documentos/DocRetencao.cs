/*
 * Groups a document's withholding-tax lines into one total per pair of percentage and withholding
 * name. Calcular walks the document's lines, skips header lines and lines with a zero percentage,
 * and adds each remaining line's pre-VAT total and withheld amount to the matching TotalRetencao,
 * creating one when none exists. The finished list is sorted by rate, ascending. GetRetencao reads
 * from whatever the last Calcular built.
 */
using System.Collections.Generic;
using QuabeLor;

namespace QuabeLor.Business.Documentos
{
    public class TotaisRetencao : List<TotalRetencao>
    {
        Documento doc;

        public TotaisRetencao(Documento doc) {
            this.doc = doc;
        }

        public void Refresh() {
        }

        /// <summary>
        /// Clearing first makes each call a full rebuild, so calling it twice does not double the
        /// sums. Example: two lines at percentage 10 with the same name and pre-VAT totals 100 and
        /// 50 give one entry with Incidencia 150.
        /// </summary>
        internal void Calcular() {
            Clear();
            foreach (DocumentoLinha line in doc.Linhas) {
                if (line.Tipo != DocumentoLinhaTipos.Cabecalho && line.PercentagemRetencao != 0) {
                    GetLine(line).IncDocumentoLinha(line);
                }
            }
            Sort(CompTaxa);
        }

        private TotalRetencao GetLine(DocumentoLinha line) {
            // A line with the same percentage but a different name gets its own entry.
            int i =  IndexOf(line.PercentagemRetencao, line.NomeRetencao);
            if (i > -1) return this[i];
            else {
                TotalRetencao tt = new TotalRetencao(line.PercentagemRetencao, line.NomeRetencao);
                Add(tt);
                return tt;
            }
        }

        private int IndexOf(double taxa, string motivo) {
            for (int i = 0; i < this.Count; i++ ) 
                if (taxa == this[i].Taxa100 && motivo == this[i].Nome) return i;
            return -1;
        }
        
        /// <summary>
        /// Compares the scaled Taxa, which orders the same way as the raw percentage. List.Sort is
        /// not stable, so equal-rate entries may end up in any order.
        /// </summary>
        private int CompTaxa(TotalRetencao t1, TotalRetencao t2) {
            if (t2.Taxa > t1.Taxa) return -1;
            else if (t1.Taxa == t2.Taxa) return 0;
            else return 1;
        }

        internal TotalRetencao GetRetencao(double taxa, string motivo) {
            int i =  IndexOf(taxa, motivo);
            // Null when Calcular produced no entry for this pair.
            if (i == -1) return null;
            else return this[i];
        }

    }

    public class TotalRetencao
    {
        double _taxa;       //retenção indexada a 100 %
        decimal _incidencia;
        decimal _Retencao;
        string _nome = "";

        public TotalRetencao(double taxa, string nome) {
            _taxa = taxa;
            _nome = nome;
        }

        public string Nome {
            get { return _nome; }
        }

        public double Taxa {
            // Example: a stored 25 is returned as 0.25.
            get { return _taxa / 100; }
        }

        public double Taxa100 {
            get { return _taxa; }
        }

        public string TaxaAsStr {
            get { return Taxa.ToString(); }
        }

        public string Taxa100AsStr {
            get { return Taxa100.ToString(); }
        }

        public decimal Incidencia {
            get { return _incidencia; }
        }

        public string IncidenciaAsStr {
            get { return MioConv.ToStr(Incidencia); }
        }

        public decimal Retencao {
            get { return _Retencao; }
        }

        public string RetencaoAsStr {
            get { return MioConv.ToStr(Retencao); }
        }

        internal void IncIncidencia(decimal value) {
            _incidencia += value;
        }

        internal void IncRetencao(decimal value) {
            _Retencao += value;
        }

        /// <summary>
        /// The base comes from the line's pre-VAT total and the amount from its withheld total.
        /// </summary>
        internal void IncDocumentoLinha(DocumentoLinha line) {
            IncIncidencia(line.TotalSemIva);
            IncRetencao(line.TotalRetencao);
        }
    }
}
