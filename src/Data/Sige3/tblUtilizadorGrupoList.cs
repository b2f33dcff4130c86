/*
 * Typed list base for tblUtilizadorGrupo rows with stored procedure queries by establishment,
 * plan, user, user plus access point, external id and type, and one with no filter. Each method
 * builds an argument array in the procedure's parameter order and passes it to base.LoadFromSP.
 */
using System;
using QuabeLor;


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorGrupo
	{
		public tblUtilizadorGrupoList(Sige3Database Database) : base(Database) { }
		
		public void SelectByrefEstabelecimento(long refEstabelecimento)
		{
			base.LoadFromSP("tblUtilizadorGrupo_SelectByrefEstabelecimento", new object[]
			{
				refEstabelecimento
			});
		}
		
		public void SelecRowByPlanoID(long PlanoID)
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelecRowByPlanoID", new object[]
			{
				PlanoID
			});
		}
		
		public void SelecRowByUtilizador(long UtilizadorID)
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelecRowByUtilizador", new object[]
			{
				UtilizadorID
			});
		}
		
		/// <summary>
		/// User id goes first, then access point id. Swapping them still compiles because both are
		/// long.
		/// </summary>
		public void SelecRowByV2Assiduidade(long UtilizadorID, long AcessoPontoID)
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelecRowByV2Assiduidade", new object[]
			{
				UtilizadorID,
				AcessoPontoID
			});
		}
		
		public void SelectByExternalID(string externalID)
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelectByExternalID", new object[]
			{
				externalID
			});
		}
		
		/// <summary>
		/// An empty array is passed explicitly for a procedure that takes no parameters.
		/// </summary>
		public void SelectRowAll1()
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowAll1", new object[0]);
		}
		
		public void SelectRowByTipo(int Tipo)
		{
			base.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowByTipo", new object[]
			{
				Tipo
			});
		}
	}
}
