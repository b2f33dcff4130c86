using System;
using QuabeLor.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Objecto que representa a lista de registos da tabela tblProfissao
    /// </summary>
    /// <typeparam name="T">Objecto do tipo que representa um registo da tabela tblProfissao</typeparam>
    [Serializable()]
    public abstract class tblProfissaoList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database> where T : tblProfissao
    {

        /// <summary>
        /// A list of profession rows loaded only through stored procedures.
        /// </summary>
        public tblProfissaoList(Sige3Database Database)
            : base(Database)
        {
        }

        ///<summary>
        ///Sp para carregar a lista com a seguinte pesquisa: 
        ///Select all colunas tblProfissao order by(critério )        ///</summary> 
        public void SelectRowAll1()
        {
            // Takes no parameters and loads every row, in whatever order the procedure defines.
            base.LoadFromSP("tblProfissao_clist_SelectRowAll1", new object[] { });
        }
   }
}
