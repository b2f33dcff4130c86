/*
 * Loads sets of RequisicaoUtilizador rows from the shared Sige3AppBase.Database, filtered by user,
 * by request or by state, using the base list's SelectBy methods. A loaded set can also be marked
 * as alerted. The base list calls CreateItem to build each item, so every row becomes a full
 * RequisicaoUtilizador with its related-object properties. Each static helper creates a fresh list
 * on each call.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Requisicoes
{	
	/// <summary>
	/// Represents a list of tblRequisicaoUtilizador records.
	/// </summary>
    public class RequisicaoUtilizadorList :tblRequisicaoUtilizadorList<RequisicaoUtilizador>
    {
        public RequisicaoUtilizadorList(Sige3Database db) : base(db) { }
        
        protected override RequisicaoUtilizador CreateItem(Sige3Database database)
        {
            return new RequisicaoUtilizador(database);
        }
        
        public static RequisicaoUtilizadorList GetAll(long id)
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            items.SelectAll();
            return items;
        }


        public static RequisicaoUtilizadorList SelectByUtilizador(Utilizador utilizador)
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            // A null user yields an empty list instead of a query.
            if (utilizador == null)
                return items;
            items.SelectByrefUtilizador(utilizador.ID);
            return items;
        }

        /// <summary>
        /// Returns the list typed as IDBEntityListBase. A null request also yields an empty list.
        /// </summary>
        public static IDBEntityListBase SelectByRequisicao(Requisicao requisicao)
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            if (requisicao == null)
                return items;
            items.SelectByrefRequisicao(requisicao.ID);
            return items;
        }

        public static RequisicaoUtilizadorList SelectByUtilizadorNaoLevantadas(Utilizador utilizador)
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            if (utilizador == null)
                return items;
            items.SelectByrefUtilizador(utilizador.ID);
            // Filtering happens in memory after the query: all of the user's rows are loaded, then
            // delivered ones are dropped, leaving rows in any other state.
            items.RemoveAll(p => p.Estado == RequisicaoUtilizadorEstado.Entregue);
            return items;
        }

        public static RequisicaoUtilizadorList GetByRequisicao(Requisicao r)
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            items.SelectByrefRequisicao(r.ID);
            return items;
        }

        /// <summary>
        /// Sets AlertaEnviado and saves each item separately, so every Update is its own save.
        /// </summary>
        public void RegistarEnvio()
        {
            foreach(RequisicaoUtilizador r in this)
            {
                r.AlertaEnviado = true;
                r.Update();
            }
        }

        public static RequisicaoUtilizadorList GetAllPendentes()
        {
            RequisicaoUtilizadorList items = new RequisicaoUtilizadorList(Sige3AppBase.Database);
            // Filters on raw state 1, the value every new RequisicaoUtilizador gets in its
            // constructor.
            items.SelectByrefRequisicaoUtilizadorEstado(1);
            return items;
        }
        #region SafeSql

        #endregion
    }
}
