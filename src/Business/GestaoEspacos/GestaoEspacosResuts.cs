/*
 * Carries one outcome code for an operation and turns it into a message from MioResources; OK
 * gives an empty message and IsOK tests for it.
 */
using QuabeLor.Strings;

namespace QuabeLor.Business.GestaoEspacos
{
    public  class GestaoEspacosResuts
    {
        public enum Results
        {OK,
            JaRegistado,
            DadosInvalidos,
            ErroGravar,
            ErroGravarPagamento,
        }
        private Results _Results;

        public GestaoEspacosResuts(Results result)
        {
            _Results = result;
        }

        /// <summary>
        /// Computed on each read from the stored code.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                return GetErrorMsg();
            }
        }

        private string GetErrorMsg()
        {
            // OK and any value outside the enum give an empty string, so an empty ErrorMsg does
            // not by itself prove success; use IsOK for that.
            switch (_Results)
            {
                case Results.OK:
                    return "";

                case Results.JaRegistado:
                    return MioResources.Registo_ja_efetuado;

                case Results.DadosInvalidos:
                    return MioResources.Informacao_invalida;

                case Results.ErroGravar:
                    return MioResources.Ocorreu_um_erro_ao_gravar;

                case Results.ErroGravarPagamento:
                    return MioResources.Ocorreu_um_erro_ao_gravar_o_utilizador;

                default:
                    return "";
            }
        }

        public bool IsOK()
        {
            return _Results == Results.OK;
        }
    }
}
