/*
 * Loads tblProdutoPlanoProfile rows through three procedures: one with no filter, one filtered by
 * the int ContaTipos and one filtered by a name string. Each method passes its procedure name and
 * arguments to LoadFromSP.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoPlanoProfileList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoPlanoProfile
    {
        public tblProdutoPlanoProfileList(Sige3Database Database) : base(Database) { }

        public void SelectRowAll1() { this.LoadFromSP("tblProdutoPlanoProfile_clist_SelectRowAll1"); }
        public void SelectRowByContaTipos(int ContaTipos) { this.LoadFromSP("tblProdutoPlanoProfile_clist_SelectRowByContaTipos", ContaTipos); }
        public void SelectRowByNome(string nome) { this.LoadFromSP("tblProdutoPlanoProfile_clist_SelectRowByNome", nome); }
    }
}
