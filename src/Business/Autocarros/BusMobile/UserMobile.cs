using System;
using QuabeLor.Types;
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
        /// Rejects only a null trip or a null stop; TransStart and data are not checked, and every
        /// other case returns Ok.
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
        /// <summary>
        /// Commits only on Ok, and rolls back on any other result or on an exception. The exception
        /// is returned inside the result instead of being rethrown.
        /// </summary>
        public BusAutocarroUtilizador Consumir(bool TransStart, DateTime data, BusVolta busvolta, BusParagem busparagem)
        {
            Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                // Passes false because the transaction is already handled by this method.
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


            return new BusAutocarroUtilizador(BusAutocarroUtilizador.Results.Ok, _ut);
        }




        /// <summary>
        /// Uses Sige3AppBase.Now as the date of consumption.
        /// </summary>
        public BusAutocarroUtilizador Consumir(bool TransStart, BusVolta busvolta, BusParagem busparagem)
        {
            return Consumir(TransStart, Sige3.Business.Sige3AppBase.Now, busvolta, busparagem);
        }
        #endregion Processar
    }
}
