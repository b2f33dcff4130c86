using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.Biometria.Terminais;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Result of a terminal operation: the data read (Dados) and the code the SDK call returned
    /// (Retorno), or the exception message when the call threw.
    /// </summary>
    public class ResultBIO<T> : IResultBIO
    {
        private readonly T _dados;
        private readonly object _retorno;
        private readonly bool _ok;

        /// <summary>
        /// Ok follows the code: BS_SUCCESS for the BioStar 1 calls, BS_SDK_SUCCESS for the
        /// BioStar 2 calls, the Ok of a result passed on; no code (null) means nothing had to be
        /// done.
        /// </summary>
        public ResultBIO(T dados, object retorno)
            : this(dados, retorno, IsSuccess(retorno))
        {
        }

        /// <summary>A failure with no data: retorno says why (usually a message).</summary>
        public ResultBIO(object retorno)
            : this(default(T), retorno, false)
        {
        }

        public ResultBIO(T dados, object retorno, bool ok)
        {
            _dados = dados;
            _retorno = retorno;
            _ok = ok;
        }

        public T Dados
        {
            get { return _dados; }
        }

        public object Retorno
        {
            get { return _retorno; }
        }

        public bool Ok
        {
            get { return _ok; }
        }

        private static bool IsSuccess(object retorno)
        {
            if (retorno == null) return true;
            if (retorno is IResultBIO) return ((IResultBIO)retorno).Ok;
            if (retorno is BS2ErrorCode) return (BS2ErrorCode)retorno == BS2ErrorCode.BS_SDK_SUCCESS;
            if (retorno is BioError.BS_RET_CODE) return (BioError.BS_RET_CODE)retorno == BioError.BS_RET_CODE.BS_SUCCESS;
            if (retorno is int) return (int)retorno == (int)BioError.BS_RET_CODE.BS_SUCCESS;
            return false;
        }
    }
}
