namespace QuabeLor.Partners
{
    /// <summary>
    /// Meals: booked, consumptions sent, and consumptions still to send.
    /// </summary>
    public class TotaisRefeicoes
    {
        public int Marcadas { get; set; }
        public int Consumidas { get; set; }
        public int NumeroErros { get; set; }
    }
}
