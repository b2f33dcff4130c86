using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using System.Collections.Generic;

namespace QuabeLor.Business.Requisicoes
{
    public class RequisicaoList : tblRequisicaoList<Requisicao>
    {
        public RequisicaoList(Sige3Database db) : base(db) { }

        protected override Requisicao CreateItem(Sige3Database database)
        {
            return new Requisicao(database);
        }

        public static RequisicaoList GetAll(long id)
        {
            var l = new RequisicaoList(MioApplication.Database);
            l.SelectAll();
            return l;
        }

        public static RequisicaoList GetByUtilizadorEstado(Utilizador ut, RequisicaoEstados estado)
        {
            var l = new RequisicaoList(MioApplication.Database);
            var stat = new RequisicaoList(MioApplication.Database);
            if (estado == RequisicaoEstados.Todos)
            {
                // The working list l is reused for each state, and its current contents are copied
                // into stat before the next select.
                l.SelectByUtilizadorEstado(ut, RequisicaoEstados.Pedida);
                stat.AddRange(l);
                l.SelectByUtilizadorEstado(ut, RequisicaoEstados.Pronta);
                stat.AddRange(l);
                l.SelectByUtilizadorEstado(ut, RequisicaoEstados.Levantada);
                stat.AddRange(l);
                return stat;
            }
            else
            {
                l.SelectByUtilizadorEstado(ut, estado);
                return l;
            }
        }

        internal void SelectByUtilizadorEstado(Utilizador utilizador, RequisicaoEstados estado)
        {
            // A null user gives an empty list and sends no query.
            if (utilizador == null)
            {
                this.Clear();
            }
            else
                base.SelectByUtilizadorEstado(utilizador.UtilizadorID, (int)estado);
        }

        public static RequisicaoList GetByUtilizadorComValidade(Utilizador ut)
        {
            var l = new RequisicaoList(MioApplication.Database);
            l.SelectComValidade();
            // The predicate returns true, which removes the row, only when a product exists and
            // CanSell does not return OK.
            l.RemoveAll(req =>
            {
                if (req.Produto == null) return false;
                return !req.Produto.GetBusiness().CanSell(ut, 1).IsOk();
            });
            return l;
        }

        public static RequisicaoList GetByUtilizador(Utilizador ut)
        {
            var l = new RequisicaoList(MioApplication.Database);
            // Dereferences ut, so a user is required here, unlike GetByUtilizadorComValidade.
            l.SelectComValidadeByUtilizador(ut.ID);
            l.RemoveAll(req =>
            {
                if (req.Produto == null) return false;
                return !req.Produto.GetBusiness().CanSell(ut, 1).IsOk();
            });
            // Stores the user on each item so that its PrecoLista is priced for this user.
            foreach (var item in l)
	        {
                item.SetUser(ut);
	        }
            return l;
        }
    }
}
