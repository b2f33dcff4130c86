/*
 * Loads tblCentroCustoUtilizadores collections through stored procedures, each called with one
 * long argument. Five procedures select by a reference column, and a clist procedure selects by
 * user.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCentroCustoUtilizadoresList<T> : DBEntityListBase<T, Sige3Database> where T: tblCentroCustoUtilizadores
    {
        public tblCentroCustoUtilizadoresList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes the year reference as the only argument to its stored procedure.
        /// </summary>
        public void SelectByrefAno(long refAno)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_SelectByrefAno", new object[] { refAno });
        }

        /// <summary>
        /// Selects by refcentrocusto, keeping the lowercase spelling of the property and the
        /// procedure name.
        /// </summary>
        public void SelectByrefcentrocusto(long refcentrocusto)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_SelectByrefcentrocusto", new object[] { refcentrocusto });
        }

        public void SelectByrefTurma(long refTurma)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_SelectByrefTurma", new object[] { refTurma });
        }

        public void SelectByrefTurmaCiclo(long refTurmaCiclo)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_SelectByrefTurmaCiclo", new object[] { refTurmaCiclo });
        }

        public void SelectByrefUtilizadorGrupo(long refUtilizadorGrupo)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_SelectByrefUtilizadorGrupo", new object[] { refUtilizadorGrupo });
        }

        /// <summary>
        /// Uses a separate clist procedure keyed on a user ID instead of a SelectBy procedure.
        /// </summary>
        public void SelectRowByUtilizador(long Utilizador)
        {
            base.LoadFromSP("tblCentroCustoUtilizadores_clist_SelectRowByUtilizador", new object[] { Utilizador });
        }
    }
}
