namespace QuabeLor.SIGA
{
    /// <summary>
    /// Payload of SIGA/SendMovement: the user's wallet balance after the movement.
    /// </summary>
    public class ConsumoResponseObject
    {
        public decimal Balance { get; set; }
    }
}
