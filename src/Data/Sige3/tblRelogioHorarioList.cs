/*
 * Typed list of tblRelogioHorario entities on Sige3Database. Each of its four loaders passes
 * LoadFromSP a different procedure name and a single Int64 argument: a refUtilizador, a group id
 * or a tblRelogioPerfilHorario id.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioHorarioList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioHorario 
	{
		public tblRelogioHorarioList(Sige3Database Database) : base(Database) { }		
        //-------------------------
        public void SelectByrefUtilizador(System.Int64 refUtilizador)
		{
            LoadFromSP("tblRelogioHorario_SelectByrefUtilizador", new object[] {refUtilizador});
		}

        //-------------------------
        public void SelectByrefUtilizadorOrderByDayHourIni(System.Int64 refUtilizador)
		{
            LoadFromSP("tblRelogioHorario_clist_SelectByrefUtilizadorOrderByDayHourIni", new object[] {refUtilizador});
		}

        //-------------------------
        public void SelectByUtilizadorGrupoOrderByDayHourIni(System.Int64 GrupoID)
		{
            LoadFromSP("tblRelogioHorario_clist_SelectByUtilizadorGrupoOrderByDayHourIni", new object[] {GrupoID});
		}

        //-------------------------
        public void SelectRowByPerfilHorario(System.Int64 ID)
        {
            LoadFromSP("tblRelogioHorario_clist_SelectRowByPerfilHorario", new object[] { ID });
        }
	}

}
