/*
 * Reports the outcome of a conversion as one of seven codes. It mirrors the five-code result used
 * for carregamento and adds FactorConversaoZero and PlanoContaPontosInvalido. Instances come only
 * from the static factories, because the constructor is private. Ok alone carries a document and
 * Error alone carries an exception. Callers test IsOk or Result, then read Documento or
 * GetErrorMsg.
 */
using System;

namespace QuabeLor.Sige3.Users.Pontos
{
    public class ConverterResult
	{
		public enum Results
		{
			Ok,
			ValorNegativo,
			ContaNull,
			DocumentoNull,
			FactorConversaoZero,
			PlanoContaPontosInvalido,
			Error
		}

		private Results _result;
		private QuabeLor.Business.Documentos.Documento  _doc;
		private Exception _ex;

		private ConverterResult(Results result)
		{
			_result = result;
		}

		public Results Result
		{
			get { return _result; }
		}

		public bool IsOk()
		{
			return _result == Results.Ok;
		}

		/// <summary>
		/// Turns the code into a user-facing resource string. ValorNegativo reuses the same message
		/// resource as the carregamento result. Error appends the exception's full text on a new
		/// line. Ok falls through to the default and returns an empty string.
		/// </summary>
		public string GetErrorMsg()
		{
			switch (_result)
			{
				case ConverterResult.Results.ContaNull:
					return QuabeLor.Strings.MioResources.TemIndicarConta;
				case ConverterResult.Results.ValorNegativo:
					return QuabeLor.Strings.MioResources.OValorCarregarTemSerSuperiorAZero;
				case ConverterResult.Results.DocumentoNull:
					return QuabeLor.Strings.MioResources.ErroAoCriarDocumento;
				case ConverterResult.Results.FactorConversaoZero:
					return QuabeLor.Strings.MioResources.OFactorConversaoNaoPodeSerZero;
                case ConverterResult.Results.PlanoContaPontosInvalido:
                    return QuabeLor.Strings.MioResources.OPlanoContaPontos;
                case ConverterResult.Results.Error:
					return QuabeLor.Strings.MioResources.ErroInterno + "\r\n" + _ex.ToString();
				default:
					return "";
			}
		}

		public QuabeLor.Business.Documentos.Documento Documento
		{
			get { return _doc; }
		}

		public Exception Exception
		{
			get { return _ex; }
		}

		/// <summary>
		/// Only a successful result keeps the produced document; failure results leave Documento
		/// null.
		/// </summary>
		public static ConverterResult Ok(QuabeLor.Business.Documentos.Documento doc)
		{
			var res = new ConverterResult(Results.Ok);
			res._doc = doc;
			return res;
		}

		public static ConverterResult ContaNull()
		{
			var res = new ConverterResult(Results.ContaNull);
			return res;
		}

		public static ConverterResult DocumentoNull()
		{
			var res = new ConverterResult(Results.DocumentoNull);
			return res;
		}

		public static ConverterResult ValorNegativo()
		{
			var res = new ConverterResult(Results.ValorNegativo);
			return res;
		}

		public static ConverterResult Error(Exception ex)
		{
			var res = new ConverterResult(Results.Error);
			res._ex = ex;
			return res;
		}

        /// <summary>
        /// The factory name differs from the enum member it sets, PlanoContaPontosInvalido. Its
        /// message comes from the OPlanoContaPontos resource.
        /// </summary>
        public static ConverterResult PlanodePontosInvalido()
        {
            var res = new ConverterResult(Results.PlanoContaPontosInvalido);
            return res;
        }

		/// <summary>
		/// Sets FactorConversaoZero, whose message is OFactorConversaoNaoPodeSerZero.
		/// </summary>
		public static ConverterResult FactorDeCoversaoZero()
		{
			var res = new ConverterResult(Results.FactorConversaoZero);
			return res;
		}
	}
}
