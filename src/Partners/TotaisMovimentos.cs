namespace QuabeLor.Partners
{
    /// <summary>
    /// Documents sent to the platform: how many, their value, and how many are still to send.
    /// </summary>
    public class TotaisMovimentos
    {
        public int Numero { get; set; }
        public decimal Valor { get; set; }
        public int NumeroErros { get; set; }
    }
}
