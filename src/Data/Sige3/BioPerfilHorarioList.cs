namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioPerfilHorarioList<T> : DBEntityListBase<T, Sige3Database> where T : BioPerfilHorario
	{
		#region "Construtores"

		public BioPerfilHorarioList(Sige3Database Database) : base(Database){}

		#endregion


		/// <summary>
		/// Seleciona os registros da tabela BioPerfilHorario
		/// </summary>
		public void SelectRowAllByCodificacaoHoraria(long ID)
		{
			this.LoadFromSP("BioPerfilHorario_clist_SelectRowAllByCodificacaoHoraria", new object[] { ID});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioPerfilHorario
		/// </summary>
		public void SelectRowByCodificacaoHoraria(long ID)
		{
			this.LoadFromSP("BioPerfilHorario_clist_SelectRowByCodificacaoHoraria", new object[] { ID});
		}

	}//end of BioPerfilHorarioList class

	//end of root namespace
}
