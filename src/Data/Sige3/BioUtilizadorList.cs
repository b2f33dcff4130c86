/*
 * Loads the BioUtilizador rows for one utilizador by passing its key to LoadFromSP with the
 * BioUtilizador_SelectByrefUtilizador procedure.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    [Serializable()]
    public abstract class BioUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : BioUtilizador
    {
        public BioUtilizadorList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefUtilizador(Int64 refUtilizador)
        {
            this.LoadFromSP("BioUtilizador_SelectByrefUtilizador", refUtilizador);
        }

    }
}
