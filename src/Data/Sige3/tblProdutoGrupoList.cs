/*
 * Defines an abstract, generic list of tblProdutoGrupo subclasses filled through LoadFromSP,
 * either with no argument, with an ExternalID string or with an Int32 Tipo.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoGrupo
	{
		public tblProdutoGrupoList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoGrupo_clist_SelectRowAll1");
        }

        public void SelectRowByExternalID(String ExternalID)
        {
            this.LoadFromSP("tblProdutoGrupo_clist_SelectRowByExternalID", ExternalID);
        }

        public void SelectRowByTipo(Int32 Tipo)
        {
            this.LoadFromSP("tblProdutoGrupo_clist_SelectRowByTipo", Tipo);
        }
	}
}
