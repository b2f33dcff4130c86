/*
 * Loads rule profile rows one key at a time. Each method hands a stored procedure name and a long
 * to the base LoadFromSP, with T limited to tblAcessoRegraProfiles or a subclass.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAcessoRegraProfiles rows.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraProfilesList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoRegraProfiles
	{
		public tblAcessoRegraProfilesList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Unlike its siblings, this procedure name has no _clist_ segment, so it calls a different
		/// procedure from SelectRowByRegra even though both take a rule key.
		/// </summary>
		public void SelectByrefAcessoRegra(long refAcessoRegra)
		{
			LoadFromSP("tblAcessoRegraProfiles_SelectByrefAcessoRegra", refAcessoRegra);
		}

		public void SelectRowByAcessoPonto(long acessoPontoID)
		{
			LoadFromSP("tblAcessoRegraProfiles_clist_SelectRowByAcessoPonto", acessoPontoID);
		}

		public void SelectRowByAcessoPontoGrupo(long acessoPontoGrupoID)
		{
			LoadFromSP("tblAcessoRegraProfiles_clist_SelectRowByAcessoPontoGrupo", acessoPontoGrupoID);
		}

		public void SelectRowByTimeProfile(long timeProfileID)
		{
			LoadFromSP("tblAcessoRegraProfiles_clist_SelectRowByTimeProfile", timeProfileID);
		}

		public void SelectRowByRegra(long regraID)
		{
			LoadFromSP("tblAcessoRegraProfiles_clist_SelectRowByRegra", regraID);
		}

		public void SelectRowByAcessoLocal(long acessoLocalID)
		{
			LoadFromSP("tblAcessoRegraProfiles_clist_SelectRowByAcessoLocal", acessoLocalID);
		}
	}
}
