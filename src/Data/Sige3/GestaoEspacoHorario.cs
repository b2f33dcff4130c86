/*
 * Two generic list types tied to Sige3Database, each of whose public methods loads rows by passing
 * a fixed stored-procedure name and its arguments to the inherited LoadFromSP. The first list
 * holds tblGestaoEspacoHorario subclasses and filters by base id, date, user, date range or local
 * id. The second holds tblGestaoEspaco subclasses and filters by a single id.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoHorarioList<T> : DBEntityListBase<T, Sige3Database> where T: tblGestaoEspacoHorario
	{
		public tblGestaoEspacoHorarioList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByBase(long baseid)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByBase", baseid);
		}

		public void SelectRowByBaseData(long baseid, DateTime data)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByBaseData", baseid, data);
		}

		public void SelectRowByBaseRest(long baseid, DateTime data)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByBaseRest", baseid, data);
		}

		public void SelectRowByBaseRestUser(long baseid, DateTime data, long userid)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByBaseRestUser", baseid, data, userid);
		}

		/// <summary>
		/// Both dates sit between baseid and userid in the argument list, so swapping datai and
		/// dataf or reordering these arguments changes what the procedure receives.
		/// </summary>
		public void SelectRowByBaseRestUserDatas(long baseid, DateTime datai, DateTime dataf, long userid)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByBaseRestUserDatas", baseid, datai, dataf, userid);
		}

		public void SelectRowByLocalDate(long localid, DateTime datai, DateTime dataf)
		{
			LoadFromSP("tblGestaoEspacoHorario_clist_SelectRowByLocalDate", localid, datai, dataf);
		}
	}
	[Serializable]
	public abstract class tblGestaoEspacoList<T> : DBEntityListBase<T, Sige3Database> where T: tblGestaoEspaco
	{
		public tblGestaoEspacoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByPosto(long postoid)
		{
			LoadFromSP("tblGestaoEspaco_clist_SelectRowByPosto", postoid);
		}
	}

}
