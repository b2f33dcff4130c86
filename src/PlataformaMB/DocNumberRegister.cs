namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// Links a platform operation to the number of the document that settled it
    /// (/CallBack/RegistaDocNumber).
    /// </summary>
    public class DocNumberRegister
    {
        public string OperationId { get; set; }
        public string DocNumber { get; set; }
    }
}
