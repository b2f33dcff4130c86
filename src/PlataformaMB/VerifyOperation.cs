/*
 * Wraps the operation id that VerificaCallback posts as JSON.
 */
namespace QuabeLor.PlataformaMB
{
    public class VerifyOperation
    {
        public string OperationID { get; set; }
    }
}
