/*
 * Abstract typed list of tblTurmaAno entries; SelectRowAll passes anolectivo as the only parameter
 * to LoadFromSP under the name tblTurmaAno_clist_SelectRowAll.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[global::System.Serializable()]
	public abstract class tblTurmaAnoList<T> : DBViewBase<T, Sige3Database> where T : tblTurmaAno
	{
		public tblTurmaAnoList(Sige3Database Database)
			: base(Database)
		{
		}

		public void SelectRowAll(Int64 anolectivo)
		{
			object[] Parameters = { anolectivo };
			LoadFromSP("tblTurmaAno_clist_SelectRowAll", Parameters);
		}
	}
}
