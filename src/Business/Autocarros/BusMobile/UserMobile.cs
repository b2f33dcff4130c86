/*
 * Records a user's bus boarding. Consumir starts a transaction scope, calls Consumirlocal, and
 * commits only on an Ok result. It rolls back on any other result or on an exception, which it
 * turns into a result instead of rethrowing. Consumirlocal checks the trip and stop, finds the
 * user's passes for the date and checks the period of the chosen pass. It then writes one delivery
 * against that pass and an entry log.
 */
using System;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
namespace QuabeLor.Business.Autocarros.BusMobile
{
    /// <summary>
    /// Util para operaçoes do utilizador no mobile
    /// </summary>
    public class UserMobile
    {
        #region DataMember
        private Utilizadores.Utilizador _ut;
        #endregion DataMember

        #region Constructor
        public UserMobile(Utilizadores.Utilizador ut)
        {
            this._ut = ut;
        }
        #endregion Constructor

        #region CanConsumir
        /// <summary>
        /// Checks only the trip and the stop, trip first, so when both are null the result is
        /// ErroVolta; the flag and date are not used.
        /// </summary>
        public BusAutocarroUtilizador CanConsumir(bool TransStart, DateTime data, BusVolta busvolta, BusParagem busparagem)
        {
            if (busvolta == null)
                return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.ErroVolta, _ut);
            if (busparagem == null)
                return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.ErroParagem, _ut);

            return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.Ok, _ut);
        }
        /// <summary>
        /// Remove periodos da lista que não se aplicam a data
        /// </summary>
        private bool ValidaPeriodoData(BusPeriodoList busPeriodoList, DateTime data)
        {
            // Walks backwards so RemoveAt does not shift entries still to be checked.
            for (int i = busPeriodoList.Count - 1; i >= 0; i--)
            {
                if (!busPeriodoList[i].Activo)
                    busPeriodoList.RemoveAt(i);
                else if (MioCompare.Dates(busPeriodoList[i].Inicio, data) == -1)
                    busPeriodoList.RemoveAt(i);
                else if (MioCompare.Dates(data, busPeriodoList[i].Fim) == -1)
                    busPeriodoList.RemoveAt(i);
            }
            if (busPeriodoList.Count == 0) return false;
            return true;
        }
        #endregion CanConsumir

        #region Processar
        public BusAutocarroUtilizador Consumir(bool TransStart, DateTime data, BusVolta busvolta, BusParagem busparagem)
        {
            // The same TransStart flag is passed unchanged to the matching commit and rollback
            // calls below.
            Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                // Passes false so the inner work never handles the transaction itself; only this
                // method decides whether to commit or roll back.
                BusAutocarroUtilizador res = Consumirlocal(false, data, busvolta, busparagem);
                if (res.Result == BusAutocarroUtilizador.Results.Ok)
                {
                    Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                    return res;
                }
                else
                {
                    Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return res;
                }
            }
            catch (Exception e)
            {
                Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new BusAutocarroUtilizador(e);
            }
        }
        internal BusAutocarroUtilizador Consumirlocal(bool TransStart, DateTime data, BusVolta busvolta, BusParagem busparagem)
        {
            BusAutocarroUtilizador aut = CanConsumir(TransStart, data, busvolta, busparagem);
            if (aut.Result != BusAutocarroUtilizador.Results.Ok)
                return aut;

            // The boarding takes one trip of the first pass of the day that has trips left; a pass
            // bought for a period counts only while that period is active and covers the date.
            Sige3Database db = Sige3.Business.Sige3AppBase.Database;
            VendaPendenteBUSList vendas = new VendaPendenteBUSList(db);
            vendas.SelectByUtilizadorData(_ut, data);
            // Picks the first loaded pass that is unlimited or whose delivered total is still
            // below Quant. For example, with Quant 10, a pass with 10 delivered is skipped and one
            // with 9 delivered qualifies.
            VendaPendenteBUS venda = vendas.Find(v => v.QuantInfinta || v.Entregas.GetBusiness().GetTotal() < v.Quant);
            if (venda == null)
                return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.SemPasse, _ut);
            BusPeriodoList periodos = new BusPeriodoList(db);
            // Passes with no linked period skip the date check entirely.
            if (venda.DocumentoLinha != null && venda.DocumentoLinha.refBusPeriodo > 0)
            {
                periodos.Add(BusPeriodo.GetByID(db, venda.DocumentoLinha.refBusPeriodo));
                if (!ValidaPeriodoData(periodos, data))
                    return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.SemPeriodo, _ut);
            }
            // Records one use against the chosen pass, which adds to the delivered total that the
            // Find above compares with Quant.
            new VendaPendenteEntregaBUS(db).Save(venda.ID, 1);
            new LogAcessoBus(db).Save(busvolta, busparagem, busvolta.BusAutocarro, Sige3.Business.Sige3AppBase.Info.Operator.OperadorID, _ut,
                AccessTypes.Entrada, AccessValidation.Ok, BusLogViagemTipos.Normal, 0, "", false);
            return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.Ok, _ut, busvolta.BusAutocarro);
        }




        /// <summary>
        /// Convenience overload that uses the application's current time as the boarding date.
        /// </summary>
        public BusAutocarroUtilizador Consumir(bool TransStart, BusVolta busvolta, BusParagem busparagem)
        {
            return Consumir(TransStart, Sige3.Business.Sige3AppBase.Now, busvolta, busparagem);
        }
        #endregion Processar
    }
}
