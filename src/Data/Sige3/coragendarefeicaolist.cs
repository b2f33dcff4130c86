/*
 * Loads corAgendaRefeicao rows through DBViewBase from three stored procedures that narrow the
 * same date range with further arguments.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class corAgendaRefeicaoList<T> : DBViewBase<T, Sige3Database> where T: corAgendaRefeicao
    {
        public corAgendaRefeicaoList(Sige3Database Database) : base(Database)
        {
        }

        public void Datas(DateTime DataI, DateTime DataF)
        {
            base.LoadFromSP("corAgendaRefeicao_clist_Datas", new object[] { DataI, DataF });
        }

        public void DatasUtilizador(DateTime DataI, DateTime DataF, long UtilizadorID, long anolectivo)
        {
            // Arguments go positionally as DataI, DataF, UtilizadorID, anolectivo, so the
            // procedure must declare them in that order.
            base.LoadFromSP("corAgendaRefeicao_clist_DatasUtilizador", new object[] { DataI, DataF, UtilizadorID, anolectivo });
        }

        public void DatasUtilizadorRefeitorio(DateTime DataI, DateTime DataF, long UtilizadorID, long anolectivo, long refeitorioid)
        {
            // Uses the same four arguments as DatasUtilizador, with refeitorioid appended fifth.
            base.LoadFromSP("corAgendaRefeicao_clist_DatasUtilizadorRefeitorio", new object[] { DataI, DataF, UtilizadorID, anolectivo, refeitorioid });
        }
    }
}
