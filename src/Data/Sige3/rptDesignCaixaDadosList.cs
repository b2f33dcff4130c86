namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data.SqlClient;
	
	using QuabeLor; // for Deleteds enum
		
	/// <summary>
    /// Base class for a list of Sige3.rptDesignCaixaDados.
	/// </summary>
	[Serializable]
	public abstract class rptDesignCaixaDadosList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptDesignCaixaDados
	{
		public rptDesignCaixaDadosList(Sige3Database Database) : base(Database){}

		/// <summary>
		/// This loads the layout elements that reference the given font, and refFont is the only
		/// argument the stored procedure receives.
		/// </summary>
		public void SelectByrefFont(long refFont)
		{
			LoadFromSP("rptDesignCaixaDados_SelectByrefFont", new object[]{refFont});
		}
	}
}
