/*
 * Loads BioUtilizadorMensagem rows either between two DateTime bounds or for one utilizador ID.
 * Each search runs through its own stored procedure via LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class BioUtilizadorMensagemList<T> : DBEntityListBase<T, Sige3Database> where T : BioUtilizadorMensagem
    {
        public BioUtilizadorMensagemList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Bounds are passed as datai then dataf; the procedure decides how they filter the rows.
        /// </summary>
        public void SelectByData(DateTime datai, DateTime dataf)
        {
            this.LoadFromSP("BioUtilizadorMensagem_clist_SelectByData", datai, dataf);
        }
        public void SelectRowByUtilizador(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorMensagem_clist_SelectRowByUtilizador", ID);
        }
    }
}
