using System;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// Typed list of meal schedules.
    /// </summary>
    public class RefeicaoAgendaList : tblRefeicaoAgendaList<RefeicaoAgenda>
    {
        public RefeicaoAgendaList(Sige3Database db)
            : base(db)
        {
        }

        protected override RefeicaoAgenda CreateItem(Sige3Database database)
        {
            return new RefeicaoAgenda(database);
        }

        /// <summary>
        /// The schedules serving meals on that date.
        /// </summary>
        public void SelectByData(DateTime data)
        {
            SelectRowByData(data.Date);
        }

        /// <summary>
        /// The schedules with a day in the period.
        /// </summary>
        public void SelectByPeriod(QuabeLor.DatePeriod periodo)
        {
            SelectRowByPeriod(periodo.Inicio, periodo.Fim);
        }

        /// <summary>
        /// The schedules of the product in the canteen and period on that date; empty when one of
        /// them is missing.
        /// </summary>
        public void SelectByRefeitorioPeriodoProdutoData(Refeitorio refeitorio, Periodo periodo, Produto produto, DateTime data)
        {
            Clear();
            if (refeitorio == null || periodo == null || produto == null)
                return;
            SelectRowByRefeitorioPeriodoProdutoData(refeitorio.ID, periodo.ID, produto.ID, data.Date);
        }

        /// <summary>
        /// The schedules of the product in the period on that date, in any canteen.
        /// </summary>
        public static RefeicaoAgendaList GetBy(long periodoID, long produtoID, DateTime data)
        {
            RefeicaoAgendaList l = new RefeicaoAgendaList(Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByPeriodoProdutoData(periodoID, produtoID, data.Date);
            return l;
        }

        /// <summary>
        /// One bookable entry per scheduled day of every schedule of the list.
        /// </summary>
        public RefeicaoParaMarcacaoList GetAsRefeicaoParaMarcacao()
        {
            return new RefeicaoParaMarcacaoList(this);
        }
    }
}
