namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorGrupoAcessos
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorGrupoAcessosList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorGrupoAcessos
	{
		public tblUtilizadorGrupoAcessosList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorGrupoAcessoss a partir do horario de grupo passado por parametro
		/// </summary>
		public void SelectByrefHorarioUtilizadoresGrupo(long refHorarioUtilizadoresGrupo)
		{
			// This procedure name has no _clist_ segment, unlike the two below. It must match the
			// database name exactly.
			LoadFromSP("tblUtilizadorGrupoAcessos_SelectByrefHorarioUtilizadoresGrupo",refHorarioUtilizadoresGrupo);
		}

		/// <summary>
		/// Carrega as utilizadorGrupoAcessoss a partir do ponto de acesso passado por parametro
		/// </summary>
		public void SelectByrefAcessoPonto(long refAcessoPonto)
		{
			LoadFromSP("tblUtilizadorGrupoAcessos_clist_SelectByrefAcessoPonto",refAcessoPonto);
		}

		/// <summary>
		/// Carrega as utilizadorGrupoAcessoss a partir do utilizador passado por parametro
		/// </summary>
		public void SelectByrefUtilizador(long refUtilizador)
		{
			// This record holds no user field, so matching by user is left wholly to the
			// procedure.
			LoadFromSP("tblUtilizadorGrupoAcessos_clist_SelectByrefUtilizador",refUtilizador);
		}
		#endregion ^EXTENDED METHODS
	}
}
