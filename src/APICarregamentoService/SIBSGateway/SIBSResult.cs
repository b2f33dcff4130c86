namespace APICarregamentoService.SIBSGateway
{
    /// <summary>
    /// The result code and text of a gateway answer.
    /// </summary>
    public class SIBSResult
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
