namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Typed list of messages; it adds no selection methods.
	/// </summary>
	[System.Serializable]
	public abstract class BioMensagemList<T> : DBEntityListBase<T, Sige3Database> where T : BioMensagem
	{
		#region "Construtores"

		public BioMensagemList(Sige3Database Database) : base(Database){}

		#endregion

	}//end of BioMensagemList class

	//end of root namespace
}
