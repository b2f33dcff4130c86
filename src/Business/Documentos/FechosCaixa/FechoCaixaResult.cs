/*
 * Outcome of a FechoCaixa operation: a Results code plus, optionally, the FechoCaixa produced, an
 * Entidade or an error text. Each constructor fixes the code. Passing a FechoCaixa means Ok, and
 * passing a message means ErroDuranteProcessamento. ToString returns the message if there is one,
 * otherwise a resource text for the code.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Entidades;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaResult
    {
        private string _errorMessage;
        private Results _result;
        private Entidade _Entidade;
        private FechoCaixa _fecho;

        public enum Results
        {
            Ok,
            NaoHaMovimentos,
            ErroDuranteProcessamento,
            ErroFechoCaixaConta
        }

        /// <summary>
        /// FechoCaixa and ErrorMessage stay null with this constructor.
        /// </summary>
        public FechoCaixaResult(Results result)
        {
            _result = result;
        }

        public FechoCaixaResult(FechoCaixa fechoCaixa) : this(Results.Ok)
        {
            _fecho = fechoCaixa;
        }

        /// <summary>
        /// A null or empty message still sets ErroDuranteProcessamento. ToString then falls back to
        /// that code's resource text.
        /// </summary>
        public FechoCaixaResult(string errorMessage)
        {
            _errorMessage = errorMessage;
            _result = Results.ErroDuranteProcessamento;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public Results Result
        {
            get { return _result; }
        }

        public bool Ok 
        {
            get { return _result == Results.Ok; }
        }

        public Entidade Entidade
        {
            get { return _Entidade; }
            set { _Entidade = value; }
        }

        public FechoCaixa FechoCaixa
        {
            get { return _fecho; }
        }

        public override string ToString()
        {
            // A non-empty message takes precedence over the code.
            if (!string.IsNullOrEmpty(ErrorMessage)) return ErrorMessage;

            switch (_result)
            {
                case Results.Ok: return "";
                case Results.NaoHaMovimentos: return MioResources.NaoHouveMovimentosUltimoFecho;
                case Results.ErroDuranteProcessamento: return MioResources.OcorreuErroDuranteProcessamentoFecho;
                case Results.ErroFechoCaixaConta: return MioResources.OcorreuUmErro + ". " + MioResources.Conta_de_fecho_nao_esta_configurada;
            } 

            // Reached only for a Results value outside the four named members, such as a cast
            // integer.
            return MioResources.ErroDesconhecido;        
        }
    }
}
