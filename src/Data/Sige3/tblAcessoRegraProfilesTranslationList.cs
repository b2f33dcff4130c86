namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	/// <summary>
	/// Abstract list of profile translation rows; a concrete subclass fixes T. Every method fills
	/// the list from the stored procedure it names and passes its arguments in order.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraProfilesTranslationList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoRegraProfilesTranslation
	{
		public tblAcessoRegraProfilesTranslationList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry by refAcessoRegraProfiles
		/// </summary>
		/// /// <param name='refAcessoRegraProfiles'></param>
		public void SelectByrefAcessoRegraProfiles  (long refAcessoRegraProfiles)
		{
			LoadFromSP("tblAcessoRegraProfilesTranslation_SelectByrefAcessoRegraProfiles",
				refAcessoRegraProfiles);
		}

        /// <summary>
        /// Select qry by refAcessoRegraElevadorProfiles
        /// </summary>
        /// /// <param name='refAcessoRegraElevadorProfiles'></param>
        public void SelectByrefAcessoRegraElevadorProfiles(long refAcessoRegraElevadorProfiles)
        {
            LoadFromSP("tblAcessoRegraProfilesTranslation_SelectByrefAcessoRegraElevadorProfiles",
                refAcessoRegraElevadorProfiles);
        }
		
		/// <summary>
		/// Select qry
		/// </summary>
		public void AccessLevelID()
		{
			// Takes no arguments. Deleted rows come from the separate procedure in
			// AccessLevelIDdeleted, not from a flag.
			LoadFromSP("tblAcessoRegraProfilesTranslation_clist_AccessLevelID");
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		public void AccessLevelIDdeleted()
		{
			LoadFromSP("tblAcessoRegraProfilesTranslation_clist_AccessLevelIDdeleted");
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		public void FloorLevelID()
		{
			// Floor levels follow the same split: FloorLevelIDdeleted calls its own procedure.
			LoadFromSP("tblAcessoRegraProfilesTranslation_clist_FloorLevelID");
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		public void FloorLevelIDdeleted()
		{
			LoadFromSP("tblAcessoRegraProfilesTranslation_clist_FloorLevelIDdeleted");
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='terminalID'></param>
		public void SelectByTerminalID  (long terminalID)
		{
			LoadFromSP("tblAcessoRegraProfilesTranslation_clist_SelectByTerminalID",
				terminalID);
		}
	}
}
