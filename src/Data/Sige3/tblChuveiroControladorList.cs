/*
 * Loads tblChuveiroControlador rows into a typed list, filtered by gateway reference through a
 * single stored-procedure call.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblChuveiroControladorList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiroControlador
    {
        public tblChuveiroControladorList(Sige3Database Database) : base(Database) { }


        public void SelectByrefChuveiroGateWay(long refChuveiroGateWay)
        {
            LoadFromSP("tblChuveiroControlador_SelectByrefChuveiroGateWay", refChuveiroGateWay);
        }
    }
}
