namespace QuabeLor.Business.Mensagens2
{
    /// <summary>
    /// Something a message can be sent to (a user, a group, a class).
    /// </summary>
    public interface IMessageReceiver
    {
        bool Enviar(MensagemOrigem msg);
    }
}
