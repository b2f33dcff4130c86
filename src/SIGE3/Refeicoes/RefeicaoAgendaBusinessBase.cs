using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// The checks made on a meal schedule when booking against it.
    /// </summary>
    public class RefeicaoAgendaBusinessBase
    {
        private readonly RefeicaoAgenda _agenda;

        public RefeicaoAgendaBusinessBase(RefeicaoAgenda agenda)
        {
            _agenda = agenda;
        }

        /// <summary>
        /// True when the schedule serves the canteen.
        /// </summary>
        public bool RefeitorioIsValid(QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio refeitorio)
        {
            return refeitorio != null && _agenda.Refeitorios.IndexOfID(refeitorio.ID) != -1;
        }

        /// <summary>
        /// The rule for the escalão on this schedule.
        /// </summary>
        public ItblRefeicaoRegra GetRegra(ItblEscalaoRefeicao escalao)
        {
            return _agenda.GetRegra(escalao);
        }
    }
}
