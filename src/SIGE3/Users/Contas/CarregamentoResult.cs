/*
 * Reports the outcome of an operation as one of five codes. The constructor is private, so every
 * instance comes from a static factory. Only Ok carries a document and only Error carries an
 * exception; the other factories leave both null. Callers test IsOk or Result, then read Documento
 * on success or GetErrorMsg on failure.
 */
using System;

namespace QuabeLor.Sige3.Users.Contas
{
	public class CarregamentoResult
	{
		public enum Results
		{
			Ok,
			ValorNegativo,
			ContaNull,
			DocumentoNull,
			Error
		}

		private Results _result;
		private QuabeLor.Business.Documentos.Documento  _doc;
		private Exception _ex;

		private CarregamentoResult(Results result)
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
		/// Maps each failure code to a resource string. Error appends the exception text after a
		/// line break. Ok reaches the default and yields an empty string.
		/// </summary>
		public string GetErrorMsg()
		{
			switch (_result)
			{
				case CarregamentoResult.Results.ContaNull:
					return QuabeLor.Strings.MioResources.TemIndicarConta;
				case CarregamentoResult.Results.ValorNegativo:
					return QuabeLor.Strings.MioResources.OValorCarregarTemSerSuperiorAZero;
				case CarregamentoResult.Results.DocumentoNull:
					return QuabeLor.Strings.MioResources.ErroAoCriarDocumento;
				case CarregamentoResult.Results.Error:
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
		/// This is the only factory that sets Documento. For every other result it stays null.
		/// </summary>
		public static CarregamentoResult Ok(QuabeLor.Business.Documentos.Documento doc)
		{
			var res = new CarregamentoResult(Results.Ok);
			res._doc = doc;
			return res;
		}

		public static CarregamentoResult ContaNull()
		{
			var res = new CarregamentoResult(Results.ContaNull);
			return res;
		}

		public static CarregamentoResult DocumentoNull()
		{
			var res = new CarregamentoResult(Results.DocumentoNull);
			return res;
		}

		public static CarregamentoResult ValorNegativo()
		{
			var res = new CarregamentoResult(Results.ValorNegativo);
			return res;
		}

		public static CarregamentoResult Error(Exception ex)
		{
			var res = new CarregamentoResult(Results.Error);
			res._ex = ex;
			return res;
		}
	}
}
