/*
 * List base for tblAcessoPontoElevador rows. SelectByrefAcessoPonto loads them by calling its
 * stored procedure with the access point id as the only argument.
 */
using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblAcessoPontoElevadorList<T> : DBEntityListBase<T, Sige3Database> 
        where T : tblAcessoPontoElevador
    {
        public tblAcessoPontoElevadorList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefAcessoPonto(long refAcessoPonto)
        {
            LoadFromSP("tblAcessoPontoElevador_SelectByrefAcessoPonto", refAcessoPonto);
        }
    }
}
