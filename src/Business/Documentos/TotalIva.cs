/*
 * Accumulates the taxable base and the tax of one VAT group as lines are added through
 * IncDocumentoLinha. It keeps raw sums and rounds the tax only when it is read. Taxa holds the
 * rate as given, and Taxa100 scales it by 100 for display and for the zero-rate tests in
 * TotaisIva.
 */
namespace QuabeLor.Business.Documentos
{
    public class TotalIva
    {
        private double _taxa;
        private decimal _incidencia;
        private decimal _imposto;
        private string _sigla = "";
        private string _motivo = "";

        public TotalIva(double taxa, string motivo, int ivaTipoCodigo)
        {
            _taxa = taxa;
            _motivo = motivo;
            IvaTipoCodigo = ivaTipoCodigo;
        }

        public string Sigla
        {
            get
            {
                return _sigla;
            }
            set
            {
                _sigla = value;
            }

        }

        public string Motivo
        {
            get
            {
                return _motivo;
            }
        }

        public double Taxa
        {
            get
            {
                return _taxa;
            }
        }

        public double Taxa100
        {
            get
            {
                return _taxa * 100;
            }
        }

        public string TaxaAsStr
        {
            get
            {
                return _taxa.ToString("0") + "%";
            }
        }

        public string Taxa100AsStr
        {
            get
            {
                // The cast truncates, so any Taxa100 below 1 shows the Sigla label, which stays
                // empty unless TotaisIva assigned one.
                if ((int)Taxa100 == 0)
                    return Sigla;
                else
                    return Taxa100.ToString("0") + "%";
            }
        }

        public decimal Incidencia
        {
            get
            {
                return _incidencia;
            }
        }

        public string IncidenciaAsStr
        {
            get
            {
                return MioConv.ToStr(Incidencia);
            }
        }

        public decimal Imposto
        {
            get
            {
                // Rounding on read keeps _imposto exact, so rounding happens once per group rather
                // than once per line.
                return MioConv.Arredondamento(_imposto);
            }
        }

        public string ImpostoAsStr
        {
            get
            {
                return MioConv.ToStr(Imposto);
            }
        }

        internal void IncIncidencia(decimal value)
        {
            _incidencia += value;
        }

        internal void IncImposto(decimal value)
        {
            _imposto += value;
        }

        public int IvaTipoCodigo { get; set; }

        public string Memsagem
        {
            get
            {
                return Sigla + " " + Motivo;
            }
        }

        internal void IncDocumentoLinha(DocumentoLinha line)
        {
            // Example: a line with 100.00 without VAT and 123.00 with VAT adds 100.00 to the base
            // and 23.00 to the tax.
            IncIncidencia(line.TotalSemIva);
            IncImposto(line.TotalComIva - line.TotalSemIva);
        }


    }
}
