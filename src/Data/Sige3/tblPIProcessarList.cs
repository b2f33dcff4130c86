/*
 * Typed view collection of tblPIProcessar rows. SelectRowForProcessamento loads it from a stored
 * procedure, passing estado and anolectivo in that order.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
    	using System.Data.SqlClient;
    	using System.Data.SqlTypes;

	[Serializable()]
	public abstract class tblPIProcessarList<T> : DBViewBase<T, Sige3Database> where T : tblPIProcessar
	{
		public tblPIProcessarList(Sige3Database Database) : base(Database) {}

		public void SelectRowForProcessamento(int estado, long anolectivo)
		{
			LoadFromSP("tblPIProcessar_clist_SelectRowForProcessamento", estado, anolectivo);
		}
	}
}
