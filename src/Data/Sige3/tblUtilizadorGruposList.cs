/*
 * Loads tblUtilizadorGrupos rows into the list by passing a procedure name and a positional
 * argument array to the inherited LoadFromSP; SelectRowAll1 sends an empty array, and each other
 * method sends its single long.
 */
using System;
using QuabeLor;


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorGruposList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorGrupos
	{
		public tblUtilizadorGruposList(Sige3Database Database) : base(Database) { }
		
		public void SelectByrefUtilizador(long refUtilizador)
		{
			base.LoadFromSP("tblUtilizadorGrupos_SelectByrefUtilizador", new object[]
			{
				refUtilizador
			});
		}
		
		public void SelectByrefUtilizadorGrupo(long refUtilizadorGrupo)
		{
			base.LoadFromSP("tblUtilizadorGrupos_SelectByrefUtilizadorGrupo", new object[]
			{
				refUtilizadorGrupo
			});
		}
		
		public void SelectRowAll1()
		{
			base.LoadFromSP("tblUtilizadorGrupos_clist_SelectRowAll1", new object[0]);
		}
		
		/// <summary>
		/// Unlike SelectByrefUtilizador, this calls the _clist_ procedure, though both send one
		/// long.
		/// </summary>
		public void SelectRowByUtilizador(long ID)
		{
			base.LoadFromSP("tblUtilizadorGrupos_clist_SelectRowByUtilizador", new object[]
			{
				ID
			});
		}
	}
}
