using QuabeLor.Partners.SIGA;

namespace QuabeLor.SIGA
{
    /// <summary>
    /// Reply of the school platform (SIGA): a result code, its message and the payload.
    /// </summary>
    public class Response<T>
    {
        /// <summary>
        /// SUCCESS when the request was carried out.
        /// </summary>
        public SIGAResponseCode ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public T ResponseObject { get; set; }
    }
}
