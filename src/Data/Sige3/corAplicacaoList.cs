/*
 * Loads corAplicacao entities through DBEntityListBase by calling stored procedures for all rows,
 * rows by Posto, or rows by Tipo.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class corAplicacaoList<T> : DBEntityListBase<T, Sige3Database> where T: corAplicacao
    {
        public corAplicacaoList(Sige3Database Database) : base(Database)
        {
        }

        public void SelectRowAll1()
        {
            base.LoadFromSP("corAplicacao_clist_SelectRowAll1", new object[0]);
        }

        public void SelectRowByPosto(long Posto)
        {
            // Posto is sent as a long, and Tipo in the next method as an int, each as the only
            // argument.
            base.LoadFromSP("corAplicacao_clist_SelectRowByPosto", new object[] { Posto });
        }

        public void SelectRowByTipo(int Tipo)
        {
            base.LoadFromSP("corAplicacao_clist_SelectRowByTipo", new object[] { Tipo });
        }
    }
}
