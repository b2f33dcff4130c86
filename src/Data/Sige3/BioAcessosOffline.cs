using System;
using System.Data;
using System.Collections.Generic;

using QuabeLor.Data;


namespace QuabeLor.Data.Sige3 
{
    /// <summary>
    /// Classe de Negócio relativa à tabela "","BioAcessosOffline"
    /// </summary>
	[Serializable]
	public abstract class BioAcessosOffline: DBEBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Zero until InitFromReader runs.
		/// </summary>
		private Int64		_UtilizadorID = 0;

		#endregion

		#region Contructor
	
		public BioAcessosOffline(Sige3Database Database): base(Database)
		{		
		}
		#endregion

		#region Properties

        /// <summary>
		/// Gets or sets the BioAcessosOffline.UtilizadorID property of the object.
		/// <pt>Obtém ou define a propriedade UtilizadorID do objecto BioAcessosOffline.</pt>
		/// </summary>
		public virtual Int64 UtilizadorID
		{
			get
			{
				
					return _UtilizadorID; 
			
			}	
			set
			{
				
					 _UtilizadorID = value;
			
			}
		}

        #endregion

        #region Init from reader

        /// <summary>
        /// Metodo que preenche a ligação entre os campos da tabela e do objecto
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Only column 0 is read, so the procedure may return further columns after the user ID
			// without affecting this object.
			_UtilizadorID = dr.GetInt64(0);
			return true;
    }
    #endregion

    #region FillProperties and FillTypes

        /// <summary>
        /// Colecção de propriedades do objecto 
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// The single property, which must stay paired by position with the Int64 in FillTypes.
			propriedades.Add("UtilizadorID");
    }

        /// <summary>
        /// Colecção dos tipos de dados para cada propriedade do objecto
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int64));
    }
   #endregion

}  // end of public abstract class BioAcessosOffline 

	/// <summary>
	/// Lista de objectos de Negócio BioAcessosOffline.
	/// </summary>
    [Serializable]
	public abstract class BioAcessosOfflineList<T> : DBViewBase<T, Sige3Database>
        where T : BioAcessosOffline
    {
       #region Contructor

        public BioAcessosOfflineList(Sige3Database Database)
            : base(Database)
        {
		}

        #endregion

        /// <summary>
        /// Dá inicio à na procura de registos na tabela.
        /// </summary>
        public void SelectPorProcessar()
        {
        // No filter arguments; the procedure alone decides which records count as still to
        // process.
        base.LoadFromSP("BioAcessosOffline_clist_SelectPorProcessar");
		}

        /// <summary>
        /// Dá inicio à na procura de registos na tabela.
        /// </summary>
        public void SelectRowByTerminalPerfilhorario( Int64 terminalid , Int64 perfilhorario)
        {
        // Terminal ID and then schedule profile are passed in this order after the procedure name,
        // so they must follow the procedure's parameter order.
        base.LoadFromSP("BioAcessosOffline_clist_SelectRowByTerminalPerfilhorario",
        terminalid ,
        perfilhorario);
		}

    }  //  end of public abstract class BioAcessosOfflineList
}
