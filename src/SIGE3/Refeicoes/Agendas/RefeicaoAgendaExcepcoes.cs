/*
 * Stores the RefeicaoAgenda passed to its internal constructor in a private field and declares no
 * other members.
 */
using QuabeLor.Business.Escaloes;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    public class RefeicaoAgendaExcepcoes
    {
        RefeicaoAgenda agenda;
        internal RefeicaoAgendaExcepcoes(RefeicaoAgenda agenda)
        {
            this.agenda = agenda;
        }
    }
}
