namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Posto Hardware
    /// </summary>
	[Serializable()]
	public abstract class corPostoHardwareList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoHardware
	{  
		
		public corPostoHardwareList(Sige3Database Database) : base(Database)
		{
		}	
		/// <summary>
        /// Obtém o corPostoHardware por Posto
        /// </summary> 
        /// <param name="refPosto"></param>
        public void SelectByrefPosto(long refPosto)
		{
			// Loads the hardware rows for one workstation through the by-reference procedure.
			LoadFromSP("corPostoHardware_SelectByrefPosto", refPosto);
		}
			
		/// <summary>
        /// Obtém o corPostoHardware para a listbox
        /// </summary> 
        public void SelectRowAll1()
		{
			LoadFromSP("corPostoHardware_clist_SelectRowAll1"); 
		}
			
		/// <summary>
        /// Obtém o corPostoHardware por Posto
        /// </summary> 
        /// <param name="PostoID"></param>
        public void SelectRowByPosto(long PostoID)
		{
			// List variant of the workstation filter; the clist procedure may return a different
			// column set from SelectByrefPosto.
			LoadFromSP("corPostoHardware_clist_SelectRowByPosto", PostoID);
		}
	} 
} 
