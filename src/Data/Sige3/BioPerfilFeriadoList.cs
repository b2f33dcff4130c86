namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioPerfilFeriadoList<T> : DBEntityListBase<T, Sige3Database> where T : BioPerfilFeriado
	{
		#region "Construtores"

		public BioPerfilFeriadoList(Sige3Database Database) : base(Database){}

		#endregion


		/// <summary>
		/// Seleciona os registros da tabela BioPerfilFeriado
		/// </summary>
		public void SelectRowByUpdateDatas(System.DateTime data, System.DateTime datalimite)
		{
			this.LoadFromSP("BioPerfilFeriado_clist_SelectRowByUpdateDatas", new object[] { data, datalimite});
		}

	}//end of BioPerfilFeriadoList class

	//end of root namespace
}
