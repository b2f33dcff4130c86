using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor
{
    /// <summary>
    /// An outside system told of business events: account top-ups, new and changed users and
    /// cards.
    /// </summary>
    public interface IBusinessTriggers
    {
        Result<decimal> Carregamento(Documento documento);
        Result NewUser(Utilizador utilizador);
        Result UpdateUser(Utilizador utilizador);
        Result InsertCard(Cartao cartao);
        Result UpdateCard(Cartao cartao);
    }
}
