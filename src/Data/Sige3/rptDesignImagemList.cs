namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data.SqlClient;
	
	using QuabeLor; // for Deleteds enum
		
	/// <summary>
    /// Base class for a list of Sige3.rptDesignImagem.
	/// </summary>
	[Serializable]
	public abstract class rptDesignImagemList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptDesignImagem
	{
		/// <summary>
		/// This declares no stored-procedure selection of its own beyond what the base list offers.
		/// </summary>
		public rptDesignImagemList(Sige3Database Database) : base(Database){}
	}
}
