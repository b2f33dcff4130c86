/*
 * Loads card-info rows through the inherited Select, whose arguments follow a fixed order, then
 * narrows them for operators limited to their own accounts. Each static getter creates a fresh
 * list on the application database, selects, optionally filters by Estado in memory, and finishes
 * with FilterByGestorProcesso.
 */
using QuabeLor.Strings;using System.Text;
using QuabeLor.Data.Sige3;using QuabeLor.Business.Cartoes;using QuabeLor;using QuabeLor.Business.Documentos;using QuabeLor.Forms;using System.IO;using System.Windows.Forms;using System.Diagnostics;using QuabeLor.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;
using QuabeLor.Business;

namespace QuabeLor.Business.UtilizadorInfos
{
    public class CartaoInfoList : tblCartaoInfoList<CartaoInfo>,IListWithID
    {
        public CartaoInfoList(Sige3Database db) : base(db) { }
        /// <summary>
        /// Factory the base list calls to build each row, so loaded rows are CartaoInfo objects.
        /// </summary>
        protected override CartaoInfo CreateItem(Sige3Database database)
        {
            return new CartaoInfo(database);
        }

        /// <summary>
        /// Rows are removed only when all three conditions hold: an operator with a user is logged
        /// in, that operator lacks the see-all-users permission, and the manager-filter parameter
        /// is on. In that case only rows whose refGestorConta equals the operator's user ID remain.
        /// </summary>
        public void FilterByGestorProcesso()
        {
            if (MioApplication.Operador != null && MioApplication.Operador.Utilizador != null
                && !MioApplication.CheckSecurity(SecurityNS.Securities.Utilizadores.VerTodosOsUtilizadores)
                && MioApplication.SIGE.Gestor.Params.FiltraUtilizadoresPorGestorProcesso)
                this.RemoveAll(p => p.refGestorConta != MioApplication.Operador.Utilizador.ID);
        }

        public static CartaoInfoList GetByGrupoTurma(long GrupoID,long TurmaID,long establecimento,
            long refRegime,long cicloID,long Ano, bool SemTurma, bool Livres)
        {
            CartaoInfoList res = new CartaoInfoList(MioApplication.Database);
            res.Select(GrupoID, TurmaID, SemTurma, establecimento, refRegime, cicloID, Ano, Livres,0,
                MioApplication.AnoLectivoID);
            res.FilterByGestorProcesso();
            return res;
        }

        /// <summary>
        /// A null user gives an empty list with no select run. Zeros and false fill the other
        /// arguments, the user ID goes ninth, and the last argument is 0 here, whereas the other
        /// getters pass AnoLectivoID.
        /// </summary>
        public static CartaoInfoList GetByUser(Utilizador u)
        {
            CartaoInfoList res = new CartaoInfoList(MioApplication.Database);
            if (u == null)
                return res;
            res.Select(0, 0, false, 0, 0, 0, 0, false,u.ID,0);
            res.FilterByGestorProcesso();
            return res;
        }

        public static CartaoInfoList GetAllEstadoNormal()
        {
            CartaoInfoList res = new CartaoInfoList(MioApplication.Database);
            res.Select(0, 0, false, 0, 0, 0, 0, false, 0, MioApplication.AnoLectivoID);
            // The state filter runs in memory after the select and before the account filter.
            res.RemoveAll(p => p.Estado != (int)CartaoBase.CartaoEstados.Normal);
            res.FilterByGestorProcesso();
            return res;
        }
    }
}
