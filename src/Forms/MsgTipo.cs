namespace QuabeLor.Forms
{
    /// <summary>
    /// The kind of a message to the operator.
    /// </summary>
    /// <remarks>
    /// The code shows no numbers for these members, so they follow the order of first use.
    /// </remarks>
    public enum MsgTipo
    {
        Question = 0,
        Aviso = 1
    }
}
