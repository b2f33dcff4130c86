namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Posto Periférico
    /// </summary>
	[Serializable()]
	public abstract class corPostoPerifericoList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoPeriferico
	{  
		
		public corPostoPerifericoList(Sige3Database Database) : base(Database)
		{
		}			
		/// <summary>
        /// Obtém o corPostoPeriferico por Posto
        /// </summary> 
        /// <param name="refPosto"></param>
        public void SelectByrefPosto(long refPosto)
		{
			// Filters on the workstation reference.
			LoadFromSP("corPostoPeriferico_SelectByrefPosto", refPosto);
		}
			
		/// <summary>
        /// Obtém o corPostoPeriferico por Posto Hardware
        /// </summary> 
        /// <param name="refPostoHardware"></param>
        public void SelectByrefPostoHardware(long refPostoHardware)
		{
			// Filters on the hardware reference, for example to find peripherals attached to one
			// port entry.
			LoadFromSP("corPostoPeriferico_SelectByrefPostoHardware", refPostoHardware);
		}
			
		/// <summary>
        /// Obtém o corPostoPeriferico para a listbox
        /// </summary> 
        public void SelectRowAll1()
		{
			LoadFromSP("corPostoPeriferico_clist_SelectRowAll1"); 
		}
			
		/// <summary>
        /// Obtém o corPostoPeriferico por posto
        /// </summary> 
        /// <param name="ID"></param>
        public void SelectRowByPosto(long ID)
		{
			// The parameter is named ID but is a workstation ID, passed to the by-workstation list
			// procedure.
			LoadFromSP("corPostoPeriferico_clist_SelectRowByPosto", ID);
		}
	} 
} 
