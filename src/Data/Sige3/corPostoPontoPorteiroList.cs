namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Posto/Porteiro Ponto
    /// </summary>
	[Serializable()]
	public abstract class corPostoPontoPorteiroList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoPontoPorteiro
	{  
		
		public corPostoPontoPorteiroList(Sige3Database Database) : base(Database)
		{
		}				
		/// <summary>
        /// Obtém o corPostoPontoPorteiro para a listbox
        /// </summary> 
        /// <param name="PostoID"></param>
        public void SelectRowByPosto(long PostoID)
		{
			// Returns the access points linked to the given workstation.
			LoadFromSP("corPostoPontoPorteiro_clist_SelectRowByPosto", PostoID);
		}
			
		/// <summary>
        /// Obtém o corPostoPontoPorteiro para a listbox
        /// </summary> 
        /// <param name="PostoID"></param>
        public void SelectRowByPostoRefeitorio(long PostoID)
		{
			// Refectory variant; same argument, different procedure.
			LoadFromSP("corPostoPontoPorteiro_clist_SelectRowByPostoRefeitorio", PostoID);
		}
	} 
} 
