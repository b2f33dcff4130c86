namespace APICarregamentoService.SIBSGateway
{
    /// <summary>
    /// The Multibanco payment data of a gateway answer: entity and reference.
    /// </summary>
    public class SIBSResultDetails
    {
        public string ptmntEntty { get; set; }

        public string pmtRef { get; set; }
    }
}
