/*
 * Typed list of tblRelogioPerfilHorario entities on Sige3Database. Its one loader passes a turno
 * id as the only element of the argument array given to LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioPerfilHorarioList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioPerfilHorario 
	{
		public tblRelogioPerfilHorarioList(Sige3Database Database) : base(Database) { }

        //---------------------
        public void SelectRowByTurno(System.Int64 turnoid)
        {
            LoadFromSP("tblRelogioPerfilHorario_clist_SelectRowByTurno", new object[] { turnoid });
        }
	}

}
