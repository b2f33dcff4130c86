/*
 * Loads tblChamadaAcompanhantes rows into a typed list through LoadFromSP. Each method names a
 * stored procedure and passes its arguments in declaration order.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblChamadaAcompanhantesList<T> : DBEntityListBase<T, Sige3Database> where T : tblChamadaAcompanhantes
    {
        public tblChamadaAcompanhantesList(Sige3Database Database) : base(Database) { }


        public void SelectByrefUtilizadorAcesso(long refUtilizadorAcesso)
        {
            LoadFromSP("tblChamadaAcompanhantes_SelectByrefUtilizadorAcesso", refUtilizadorAcesso);
        }

        public void SelectByrefAcessoPonto(long refAcessoPonto)
        {
            LoadFromSP("tblChamadaAcompanhantes_SelectByrefAcessoPonto", refAcessoPonto);
        }

        /// <summary>
        /// estado is compared against the int Finalizado column, so any int value can be passed,
        /// not only 0 or 1.
        /// </summary>
        public void SelectRowByFinalizado(int estado)
        {
            LoadFromSP("tblChamadaAcompanhantes_clist_SelectRowByFinalizado", estado);
        }

        /// <summary>
        /// The Finalizado state goes first and the posto id second, matching the parameter order of
        /// the method.
        /// </summary>
        public void SelectRowByFinalizadoPosto(int estado, long postoid)
        {
            LoadFromSP("tblChamadaAcompanhantes_clist_SelectRowByFinalizadoPosto", estado, postoid);
        }

        /// <summary>
        /// The user id is passed before the date, the reverse of the date-first selectors in the
        /// basket list classes.
        /// </summary>
        public void SelectRowByUtilizadorData(long userid, DateTime data)
        {
            LoadFromSP("tblChamadaAcompanhantes_clist_SelectRowByUtilizadorData", userid, data);
        }

        public void SelectRowByUtilizadorNotEntregue(long refutilizador)
        {
            LoadFromSP("tblChamadaAcompanhantes_clist_SelectRowByUtilizadorNotEntregue", refutilizador);
        }
    }
}
