using System;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// One day of a meal schedule, as a meal that can be booked.
    /// </summary>
    public class RefeicaoParaMarcacao
    {
        public RefeicaoParaMarcacao(DateTime data, RefeicaoAgenda agenda)
        {
            Data = data;
            Agenda = agenda;
        }

        public DateTime Data { get; private set; }

        public RefeicaoAgenda Agenda { get; private set; }

        public long refProduto
        {
            get { return Agenda.refProduto; }
        }

        /// <summary>
        /// Same calendar day.
        /// </summary>
        public bool IsSame(DateTime data)
        {
            return Data.Date == data.Date;
        }

        /// <summary>
        /// Same meal period and calendar day.
        /// </summary>
        public bool IsSame(Periodo periodo, DateTime data)
        {
            return periodo != null && Agenda.refPeriodo == periodo.ID && IsSame(data);
        }
    }
}
