using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    /// <summary>
    /// Meal movements (bookings, cancellations, consumptions), e.g. those of a document line or of
    /// a meal.
    /// </summary>
    public class RefeicaoHistoricoList : tblRefeicaoHistoricoList<RefeicaoHistorico>
    {
        public RefeicaoHistoricoList(Sige3Database db)
            : base(db)
        {
        }

        protected override RefeicaoHistorico CreateItem(Sige3Database database)
        {
            return new RefeicaoHistorico(database);
        }

        /// <summary>
        /// Meals consumed today (those the next send to the partner platform covers).
        /// </summary>
        public static int PorEnviarHoje()
        {
            DateTime hoje = Sige3AppBase.Now.Date;
            RefeicaoHistoricoList l = new RefeicaoHistoricoList(Sige3AppBase.Database);
            l.SelectConsumosAfterDate(hoje);
            return l.FindAll(h => h.Data.Date == hoje).Count;
        }

        /// <summary>
        /// Meals consumed in the month of the given date.
        /// </summary>
        public static int PorEnviarMes(DateTime mes)
        {
            DateTime inicio = new DateTime(mes.Year, mes.Month, 1);
            RefeicaoHistoricoList l = new RefeicaoHistoricoList(Sige3AppBase.Database);
            l.SelectConsumosAfterDate(inicio);
            return l.FindAll(h => h.Data >= inicio && h.Data < inicio.AddMonths(1)).Count;
        }
    }
}
