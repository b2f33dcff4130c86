namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioMensagemTerminalList<T> : DBEntityListBase<T, Sige3Database> where T : BioMensagemTerminal
	{
		#region "Construtores"

		public BioMensagemTerminalList(Sige3Database Database) : base(Database){}

		#endregion


		/// <summary>
		/// Seleciona os registros da tabela BioMensagemTerminal
		/// </summary>
		public void SelectByDataActual()
		{
			this.LoadFromSP("BioMensagemTerminal_clist_SelectByDataActual", new object[] { });
		}

		/// <summary>
		/// Seleciona os registros da tabela BioMensagemTerminal
		/// </summary>
		public void SelectByMensagem(long ID)
		{
			this.LoadFromSP("BioMensagemTerminal_clist_SelectByMensagem", new object[] { ID});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioMensagemTerminal
		/// </summary>
		public void SelectByMensagemTerminal(long MensagemID, long TerminalID)
		{
			this.LoadFromSP("BioMensagemTerminal_clist_SelectByMensagemTerminal", new object[] { MensagemID, TerminalID});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioMensagemTerminal
		/// </summary>
		public void SelectByStatus(int Status)
		{
			this.LoadFromSP("BioMensagemTerminal_clist_SelectByStatus", new object[] { Status});
		}

		/// <summary>
		/// Seleciona os registros da tabela BioMensagemTerminal
		/// </summary>
		public void UpdateTerminalByStatus(long Terminal, int Status)
		{
			this.LoadFromSP("BioMensagemTerminal_clist_UpdateTerminalByStatus", new object[] { Terminal, Status});
		}

	}//end of BioMensagemTerminalList class

	//end of root namespace
}
