namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioLogTerminalList<T> : DBEntityListBase<T, Sige3Database> where T : BioLogTerminal
	{
		#region "Construtores"

		public BioLogTerminalList(Sige3Database Database) : base(Database){}

		#endregion


		/// <summary>
		/// Seleciona os registros da tabela BioLogTerminal
		/// </summary>
		public void SelectRowByTerminal(long TerminalID)
		{
			this.LoadFromSP("BioLogTerminal_clist_SelectRowByTerminal", new object[] { TerminalID});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioLogTerminal
		/// </summary>
		public void SelectRowByTerminalState(long TerminalID)
		{
			this.LoadFromSP("BioLogTerminal_clist_SelectRowByTerminalState", new object[] { TerminalID});
		}

	}//end of BioLogTerminalList class

	//end of root namespace
}
