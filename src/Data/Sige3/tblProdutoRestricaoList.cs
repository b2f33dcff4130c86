using System;
using QuabeLor.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Objecto que representa a lista de registos da tabela tblProdutoRestricao
    /// </summary>
    /// <typeparam name="T">Objecto do tipo que representa um registo da tabela tblProdutoRestricao</typeparam>
    [Serializable()]
    public abstract class tblProdutoRestricaoList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database> where T : tblProdutoRestricao
    {

        /// <summary>
        /// Loads rows only through the named stored procedures below. The database given here is
        /// the one they run against.
        /// </summary>
        public tblProdutoRestricaoList(Sige3Database Database)
            : base(Database)
        {
        }

        ///<summary>
        ///Sp para carregar a lista com a seguinte pesquisa: 
        ///Select all colunas tblProdutoRestricao where(critério Produto)        ///</summary> 
        public void SelectRowByProduto(System.Int64 Produto)
        {
            // One row per restriction for the given product ID. The procedure name must match the
            // database object exactly.
            base.LoadFromSP("tblProdutoRestricao_clist_SelectRowByProduto", new object[] { Produto});
        }
        ///<summary>
        ///Sp para carregar a lista com a seguinte pesquisa: 
        ///Select all colunas tblProdutoRestricao where(critério Turma)        ///</summary> 
        public void SelectRowByTurma(System.Int64 Turma)
        {
            // Filters by turma ID. Each restriction carries its own refTurma, so only restrictions
            // scoped to that turma are expected.
            base.LoadFromSP("tblProdutoRestricao_clist_SelectRowByTurma", new object[] { Turma});
        }
   }
}
