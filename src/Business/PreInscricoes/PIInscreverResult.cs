/*
 * Outcome of an inscription step: a result code plus, depending on the constructor used, a
 * message, a produced Documento or an exception. Only code in this assembly can create it; callers
 * check Ok and read ErrorMsg for the text.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.PreInscricoes
{
    public class PIInscreverResult
    {
        string _mensagem;
        Documento _doc;
        Results _result;
        private Exception _ex;

        public enum Results
        {
            Ok
            , Error
            , ProdutoNull
            , SerieDocNull
			, TerceiroNull
            , IntegracaoError
        }

        internal PIInscreverResult(Results result)
        {
            _result = result;
        }

        internal PIInscreverResult(Results result, string mensagem)
        {
            _result = result;
            this._mensagem = mensagem;
        }


        /// <summary>
        /// Documento is set only by this constructor and stays null otherwise.
        /// </summary>
        internal PIInscreverResult(Results result, Documento doc)
        {
            _result = result;
            _doc = doc;
        }

        /// <summary>
        /// Every exception is recorded as Results.Error.
        /// </summary>
        internal PIInscreverResult(Exception ex)
        {
            _result = Results.Error;
            _ex = ex;
        }

        public Documento Documento
        {
            get
            {
                return _doc;
            }
        }

        public Results Result
        {
            get
            {
                return _result;
            }
        }

        public bool Ok
        {
            get
            {
                return _result == Results.Ok;
            }
        }

        public string ErrorMsg
        {
            get
            {
                // Error shows the exception's full ToString (type, message and stack trace).
                // IntegracaoError shows the message that was passed in. The configuration codes
                // map to resource strings, and any unlisted value falls back to the enum's name.
                switch (_result)
                {
                    case Results.Ok:
                        return "";
                    case Results.Error:
                        return _ex.ToString();
					case Results.ProdutoNull:
						return MioResources.NaoExisteProdutoConfigurado;
					case Results.SerieDocNull:
						return MioResources.NaoExisteSerieConfigurada;
					case Results.TerceiroNull:
						return MioResources.ClientePublicoNaoConfigurado;
                    case Results.IntegracaoError:
                        return _mensagem;
                    default:
                        return _result.ToString();
                }
            }
        }

        public Exception Exception
        {
            get
            {
                return _ex;
            }
        }

    }
}
