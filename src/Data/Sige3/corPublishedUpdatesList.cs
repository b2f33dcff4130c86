namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Published Updates
    /// </summary>
	[Serializable()]
	public abstract class corPublishedUpdatesList<T> : DBEntityListBase<T, Sige3Database> where T : corPublishedUpdates
	{  
		
		public corPublishedUpdatesList(Sige3Database Database) : base(Database)
		{
		}				
		/// <summary>
        /// Obtém o corPublishedUpdates para a listbox
        /// </summary> 
        public void SelectRowAll1()
		{
			LoadFromSP("corPublishedUpdates_clist_SelectRowAll1"); 
		}
			
		/// <summary>
        /// Obtém o corPublishedUpdates para a listbox
        /// </summary> 
        public void SelectRowLast()
		{
			// The procedure chooses which row counts as last; callers should not assume exactly
			// one row is loaded.
			LoadFromSP("corPublishedUpdates_clist_SelectRowLast"); 
		}
	} 
} 
