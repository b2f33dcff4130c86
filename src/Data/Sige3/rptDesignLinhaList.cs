namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data.SqlClient;
	
	using QuabeLor; // for Deleteds enum
		
	/// <summary>
    /// Base class for a list of Sige3.rptDesignLinha.
	/// </summary>
	[Serializable]
	public abstract class rptDesignLinhaList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptDesignLinha
	{
		/// <summary>
		/// This declares no stored-procedure selection of its own beyond the base list.
		/// </summary>
		public rptDesignLinhaList(Sige3Database Database) : base(Database){}
	}
}
