/*
 * Abstract generic list of tblBusAutocarroMotorista entities with two selectors, one keyed by
 * refBusAutocarro and one by refUtilizador, each handing its procedure name and the long key to
 * LoadFromSP.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBusAutocarroMotorista objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusAutocarroMotoristaList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBusAutocarroMotorista
    {
        
        public tblBusAutocarroMotoristaList(Sige3Database Database)
            : base(Database)
		{
		}

        public void SelectByrefBusAutocarro(long refBusAutocarro)
        {

            LoadFromSP("tblBusAutocarroMotorista_SelectByrefBusAutocarro", refBusAutocarro);

        }
        /// <summary>
        /// Same pattern as SelectByrefBusAutocarro, keyed by the other side of the link.
        /// </summary>
        public void SelectByrefUtilizador(long refUtilizador)
        {

            LoadFromSP("tblBusAutocarroMotorista_SelectByrefUtilizador", refUtilizador);

        }

    }

}
