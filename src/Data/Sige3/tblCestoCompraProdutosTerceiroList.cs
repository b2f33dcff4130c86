/*
 * Loads tblCestoCompraProdutosTerceiro rows into a typed list by calling a named stored procedure
 * through LoadFromSP with the given arguments.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCestoCompraProdutosTerceiroList<T> : DBEntityListBase<T, Sige3Database> where T : tblCestoCompraProdutosTerceiro
    {
        public tblCestoCompraProdutosTerceiroList(Sige3Database Database) : base(Database) { }

        public void SelectByrefTerceiro(long terceiroid)
        {
            LoadFromSP("tblCestoCompraProdutosTerceiro_clist_SelectByrefTerceiro", terceiroid);
        }

        /// <summary>
        /// The date is passed before the terceiro id, so the argument order matches the method
        /// signature rather than the id-first order of the other two selectors.
        /// </summary>
        public void SelectEmCestoNaoFacturado(DateTime data, long terceiroid)
        {
            LoadFromSP("tblCestoCompraProdutosTerceiro_clist_SelectEmCestoNaoFacturado", data, terceiroid);
        }

        public void SelectNaoFacturadoByTerceiro(long terceiroid)
        {
            LoadFromSP("tblCestoCompraProdutosTerceiro_clist_SelectNaoFacturadoByTerceiro", terceiroid);
        }
    }
}
