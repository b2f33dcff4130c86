/*
 * Loads corAplicacaoKey entities by calling stored procedures through DBEntityListBase, with one
 * method per procedure.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class corAplicacaoKeyList<T> : DBEntityListBase<T, Sige3Database> where T: corAplicacaoKey
    {
        public corAplicacaoKeyList(Sige3Database Database) : base(Database)
        {
        }

        public void SelectRowAll1()
        {
            base.LoadFromSP("corAplicacaoKey_clist_SelectRowAll1", new object[0]);
        }

        public void SelectRowByAplicacaoTipo(long Tipo)
        {
            // Tipo is boxed as a long here, while SelectRowByAplicacaoTipoCod boxes its Tipo as an
            // int. The procedure receives whichever type is sent.
            base.LoadFromSP("corAplicacaoKey_clist_SelectRowByAplicacaoTipo", new object[] { Tipo });
        }

        public void SelectRowByAplicacaoTipoCod(int Tipo, int Cod)
        {
            base.LoadFromSP("corAplicacaoKey_clist_SelectRowByAplicacaoTipoCod", new object[] { Tipo, Cod });
        }
    }
}
