namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioPerfilAcessoList<T> : DBEntityListBase<T, Sige3Database> where T : BioPerfilAcesso
	{
		#region "Construtores"

		public BioPerfilAcessoList(Sige3Database Database) : base(Database){}

		#endregion


		/// <summary>
		/// Seleciona os registros da tabela BioPerfilAcesso
		/// </summary>
		public void SelectRowAllByGrupoID(long ID)
		{
			this.LoadFromSP("BioPerfilAcesso_clist_SelectRowAllByGrupoID", new object[] { ID});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioPerfilAcesso
		/// </summary>
		public void SelectRowByGrupoID(long ID)
		{
			this.LoadFromSP("BioPerfilAcesso_clist_SelectRowByGrupoID", new object[] { ID});
		}

	}//end of BioPerfilAcessoList class

	//end of root namespace
}
