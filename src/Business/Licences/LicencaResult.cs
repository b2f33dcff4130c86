namespace QuabeLor.Business.Licences
{
    /// <summary>
    /// Answer of a licence check; only Ok lets the application run.
    /// </summary>
    public class LicencaResult
    {
        public enum Results
        {
            Ok,
            NAO_LICENCIADO,
            Error_Fraud,
            Error_Utilizacao
        }

        public LicencaResult(Results result)
        {
            Result = result;
        }

        public Results Result { get; private set; }

        public bool IsOk()
        {
            return Result == Results.Ok;
        }

        public override string ToString()
        {
            return Result.ToString();
        }
    }
}
