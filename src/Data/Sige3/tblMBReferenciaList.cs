/*
 * Typed list of tblMBReferencia subclasses whose selectors fill it through LoadFromSP: by a
 * reference string, by a Terceiro or Utilizador long, or with no arguments.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBReferenciaList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBReferencia 
	{
		public tblMBReferenciaList(Sige3Database Database) : base (Database)
		{
		}
		
		#region SelectCode
		
		/// <summary>
		/// This is the only selector here whose argument is a string.
		/// </summary>
		public void SelectRowByReferencia(string Referencia)
		{
			LoadFromSP("tblMBReferencia_clist_SelectRowByReferencia", new object[] {Referencia});
		}
		
		public void SelectRowByTerceiro(long Terceiro)
		{
			LoadFromSP("tblMBReferencia_clist_SelectRowByTerceiro", new object[] {Terceiro});
		}
		
		/// <summary>
		/// Passes an empty argument array, so any filtering is left to the stored procedure.
		/// </summary>
		public void SelectRowByTerceiros()
		{
			LoadFromSP("tblMBReferencia_clist_SelectRowByTerceiros", new object[] {});
		}
		
		public void SelectRowByUtilizador(long Utilizador)
		{
			LoadFromSP("tblMBReferencia_clist_SelectRowByUtilizador", new object[] {Utilizador});
		}
		#endregion
		
	}
}
