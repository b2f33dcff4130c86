/*
 * Loads the BioUtilizadorFace rows for one utilizador by passing its key to LoadFromSP with the
 * BioUtilizadorFace_SelectByrefUtilizador procedure.
 */
using System;


namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;

    [Serializable()]
    public abstract class BioUtilizadorFaceList<T> : DBEntityListBase<T, Sige3Database> where T : BioUtilizadorFace
    {
        public BioUtilizadorFaceList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefUtilizador(Int64 refUtilizador)
        {
            this.LoadFromSP("BioUtilizadorFace_SelectByrefUtilizador", refUtilizador);
        }


    }
}
