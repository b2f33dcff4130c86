using System;
using System.Data;
using System.Collections.Generic;

using QuabeLor.Data;


namespace QuabeLor.Data.Sige3 
{
    /// <summary>
    /// Classe de Negócio relativa à tabela "","Alertas"
    /// </summary>
	[Serializable]
	public abstract class Alertas: DBEBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Empty string and zero are the values until InitFromReader fills the object.
		/// </summary>
		private string		_sqlservername = "";

		private string		_sqlversion = "";

		private string		_sqledicao = "";

		private string		_MaxSizeDataBase = "";

		private Int64		_Totaldiskspace = 0;

		#endregion

		#region Contructor
	
		public Alertas(Sige3Database Database): base(Database)
		{		
		}
		#endregion

		#region Properties

        /// <summary>
		/// Gets or sets the Alertas.sqlservername property of the object.
		/// <pt>Obtém ou define a propriedade sqlservername do objecto Alertas.</pt>
		/// </summary>
		public virtual string sqlservername
		{
			get
			{
				
					return _sqlservername; 
			
			}	
			set
			{
				
					 _sqlservername = value;
			
			}
		}

        /// <summary>
		/// Gets or sets the Alertas.sqlversion property of the object.
		/// <pt>Obtém ou define a propriedade sqlversion do objecto Alertas.</pt>
		/// </summary>
		public virtual string sqlversion
		{
			get
			{
				
					return _sqlversion; 
			
			}	
			set
			{
				
					 _sqlversion = value;
			
			}
		}

        /// <summary>
		/// Gets or sets the Alertas.sqledicao property of the object.
		/// <pt>Obtém ou define a propriedade sqledicao do objecto Alertas.</pt>
		/// </summary>
		public virtual string sqledicao
		{
			get
			{
				
					return _sqledicao; 
			
			}	
			set
			{
				
					 _sqledicao = value;
			
			}
		}

        /// <summary>
		/// Gets or sets the Alertas.MaxSizeDataBase property of the object.
		/// <pt>Obtém ou define a propriedade MaxSizeDataBase do objecto Alertas.</pt>
		/// </summary>
		public virtual string MaxSizeDataBase
		{
			get
			{
				
					return _MaxSizeDataBase; 
			
			}	
			set
			{
				
					 _MaxSizeDataBase = value;
			
			}
		}

        /// <summary>
		/// Gets or sets the Alertas.Totaldiskspace property of the object.
		/// <pt>Obtém ou define a propriedade Totaldiskspace do objecto Alertas.</pt>
		/// </summary>
		public virtual Int64 Totaldiskspace
		{
			get
			{
				
					return _Totaldiskspace; 
			
			}	
			set
			{
				
					 _Totaldiskspace = value;
			
			}
		}

        #endregion

        #region Init from reader

        /// <summary>
        /// Metodo que preenche a ligação entre os campos da tabela e do objecto
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Columns are read by ordinal, so the procedure's result set must return server name,
			// version, edition, max size and disk space in exactly this order. Reordering them
			// breaks this, while renaming them does not.
			_sqlservername = dr.GetString(0);
			_sqlversion = dr.GetString(1);
			_sqledicao = dr.GetString(2);
			_MaxSizeDataBase = dr.GetString(3);
			// This is the only numeric column and is read as a 64-bit integer, while the maximum
			// database size stays text.
			_Totaldiskspace = dr.GetInt64(4);
			// Always reports success; no column is validated here.
			return true;
    }
    #endregion

    #region FillProperties and FillTypes

        /// <summary>
        /// Colecção de propriedades do objecto 
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// This list is not in reader order. Each name pairs by position with the type added in
			// FillTypes.
			propriedades.Add("MaxSizeDataBase");
			propriedades.Add("sqledicao");
			propriedades.Add("sqlservername");
			propriedades.Add("sqlversion");
			propriedades.Add("Totaldiskspace");
    }

        /// <summary>
        /// Colecção dos tipos de dados para cada propriedade do objecto
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Positions match FillProperties, so Int64 must stay fifth, against Totaldiskspace.
			// When adding a property, keep both lists the same length.
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
    }
   #endregion

}  // end of public abstract class Alertas 

	/// <summary>
	/// Lista de objectos de Negócio Alertas.
	/// </summary>
    [Serializable]
	public abstract class AlertasList<T> : DBViewBase<T, Sige3Database>
        where T : Alertas
    {
       #region Contructor

        public AlertasList(Sige3Database Database)
            : base(Database)
        {
		}

        #endregion

        /// <summary>
        /// Dá inicio à na procura de registos na tabela.
        /// </summary>
        public void SelectInfoSistema()
        {
        // Loads with no parameters, so the procedure alone decides which server details appear.
        base.LoadFromSP("Alertas_clist_SelectInfoSistema");
		}

    }  //  end of public abstract class AlertasList
}
