/*
 * Result of inserting a visitor: a Results code plus an optional message. Ok tests for success,
 * and ToString maps each code to user-facing resource text.
 */
using QuabeLor.Strings;

namespace QuabeLor.Business.Utilizadores.Visitantes
{
    public class VisitanteInsertResult
    {
        private string _mensagem;
        private Results _result;

        public VisitanteInsertResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// The message is shown only for Results.Erro.
        /// </summary>
        public VisitanteInsertResult(Results result, string mensagem)
        {
            _result = result;
            _mensagem = mensagem;
        }


        public Results Result
        {
            get { return _result; }
        }

        public bool Ok
        {
            get { return _result == Results.Ok; }
        }

        /// <summary>
        /// Ok gives an empty string. Erro gives the stored message, which is null when the
        /// one-argument constructor was used. A value outside the enum, such as a cast int, falls
        /// to ErroDesconhecido.
        /// </summary>
        public override string ToString()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.JaExisteBI:
                    return MioResources.JaExisteUtilizadorBI;
                case Results.JaExisteNIF:
                    return MioResources.JaExisteUtilizadorNIF;
                case Results.NaoExisteGrupoVisitantes:
                    return MioResources.NaoExisteNenhumGrupoVisitantes;
                case Results.UserCantInsert:
                    return MioResources.ErroGravarVisitante;
                case Results.Erro:
                    return _mensagem;
                default:
                    return MioResources.ErroDesconhecido;
            }
        }
        
        /// <summary>
        /// The values are explicit, and Ok is 0.
        /// </summary>
        public enum Results
        {
            Ok = 0,
            UserCantInsert = 1,
            NaoExisteGrupoVisitantes = 2,
            JaExisteBI = 3,
            JaExisteNIF = 4,
            Erro = 5
        }
    }
}
