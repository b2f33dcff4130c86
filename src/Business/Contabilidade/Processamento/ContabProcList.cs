using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Contabilidade.Processamento
{
    /// <summary>
    /// Monthly accounting processings.
    /// </summary>
    public class ContabProcList : tblContabilidadeProcessamentoList<ContabProc>
    {
        public ContabProcList(Sige3Database db)
            : base(db)
        {
        }

        protected override ContabProc CreateItem(Sige3Database database)
        {
            return new ContabProc(database);
        }

        /// <summary>
        /// True when a processing already covers part of the period.
        /// </summary>
        public static bool PeriodoEncerrado(Sige3Database db, DatePeriod periodo)
        {
            ContabProcList l = new ContabProcList(db);
            l.SelectRowByPeriodo(periodo.Inicio, periodo.Fim);
            return l.Count > 0;
        }
    }
}
