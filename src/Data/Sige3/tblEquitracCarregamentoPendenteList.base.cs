/*
 * Typed list of pending Equitrac loads, filled through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEquitracCarregamentoPendenteList<T> : DBEntityListBase<T, Sige3Database> where T : tblEquitracCarregamentoPendente
	{
		public tblEquitracCarregamentoPendenteList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectPendentes()
		{
			// Runs the procedure with no arguments, so any selection of pending rows happens
			// inside the stored procedure.
			LoadFromSP("tblEquitracCarregamentoPendente_clist_SelectPendentes");
		}
	}
}
