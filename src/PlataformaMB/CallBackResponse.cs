namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// The payment platform's answer to a callback check (/CallBack/Verify).
    /// </summary>
    public class CallBackResponse
    {
    }
}
