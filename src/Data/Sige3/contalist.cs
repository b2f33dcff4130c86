/*
 * Fills a list of conta rows from the conta_clist_Selectinformacao procedure.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class contaList<T> : DBViewBase<T, Sige3Database> where T: conta
    {
        public contaList(Sige3Database Database) : base(Database)
        {
        }

        public void Selectinformacao(DateTime datai, DateTime dataf, string codigo)
        {
            // Arguments go in the order datai, dataf, codigo, so the procedure's parameter order
            // must match.
            base.LoadFromSP("conta_clist_Selectinformacao", new object[] { datai, dataf, codigo });
        }
    }
}
