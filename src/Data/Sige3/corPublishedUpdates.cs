namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Text; 
	using System.Data;

    /// <summary>
    /// Classe base Published Updates
    /// </summary> 
	[Serializable()]
	public abstract class corPublishedUpdates : DBEntityBase<Sige3Database>
	{
		
		//type = INTEGER; isMandatory = True; isPrimaryKey = False; 
		private long _ID = 0;
		//type = TINYINT; isMandatory = True; isPrimaryKey = False; 
		private Deleteds _deleted = Deleteds.NotDeleted;
		//type = NVARCHAR; isMandatory = True; isPrimaryKey = False; 
		private string _FileName = "";
		//type = DATETIME; isMandatory = True; isPrimaryKey = False; 
		private DateTime _Date = new System.DateTime(1800, 1, 1);
		//type = Int64; isMandatory = True; isPrimaryKey = False; 
		private long _Version = 0;
		//type = DATETIME; isMandatory = True; isPrimaryKey = False; 
		private DateTime _UPD = new System.DateTime(1800, 1, 1);
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _USR = 0;
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _PC = 0; 
		
		/// <summary>
		/// Record of a published update file: name, date and version number.
		/// </summary>
		public corPublishedUpdates(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o PublishedUpdatesID 
        /// </summary>
		public override long ID
		{
			get 
			{
				return _ID;
			}

			set 
			{
				_ID = value;
			}
		}
		
		/// <summary>
        /// Retorna o PublishedUpdatesID necessária para FK's.
        /// </summary>
		public long PublishedUpdatesID
		{
			get 
			{
				return _ID;
			}

			set 
			{
				_ID = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui o estado de activação do registo
        /// </summary>
		public override Deleteds deleted
		{
			get 
			{
				return _deleted;
			}

			set 
			{
				_deleted = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui FileName.
        /// </summary>
		public virtual string FileName
		{
			get 
			{
				return _FileName;
			}

			set 
			{
				_FileName = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui Date.
        /// </summary>
		public virtual DateTime Date
		{
			get 
			{
				return _Date;
			}

			set 
			{
				_Date = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui Version.
        /// </summary>
		public virtual long Version
		{
			get 
			{
				return _Version;
			}

			set 
			{
				_Version = value;
			}
		}
		
		/// <summary>
        /// Retorna a data da última alteração. Existem triggers_triggers 
        /// activas que alteram este campo automaticamente em operações update
        /// </summary>
		public virtual DateTime UPD
		{
			get 
			{
				return _UPD;
			}

			set 
			{
				_UPD = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui o utilizador que fez a última alteração ao registo.
        /// </summary>
		public virtual long USR
		{
			get 
			{
				return _USR;
			}

			set 
			{
				_USR = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui computador.
        /// </summary>
		public virtual long PC
		{
			get 
			{
				return _PC;
			}

			set 
			{
				_PC = value;
			}
		} 
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Carrega sobre a forma de 
        /// Array os parâmetros a ser utilizados na criação do objecto.
        /// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            // Date goes through GetValidDateTime before it is sent, unlike UPD, which is never
            // sent; the default of 1800-01-01 depends on that helper to become storable.
            Parameters.Add(base.GetValidDateTime(_Date));
            Parameters.Add((int)deleted);
            Parameters.Add(_FileName);
            Parameters.Add(Database.GetPC());
            // Here USR comes before Version; this order differs from the other entities and must
            // match this table's insert procedure.
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Version);
		}
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Actualiza sobre a forma de 
        /// Array os parâmetros a ser utilizados na actualização do objecto.
        /// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            Parameters.Add(base.GetValidDateTime(_Date));
            Parameters.Add((int)deleted);
            Parameters.Add(_FileName);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Version);
            // ID last, as in every update list.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column order: Date, deleted, FileName, PC, ID, UPD, USR, Version. The select must
			// keep it.
			_Date = dr.GetDateTime(0);
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_FileName = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_ID = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			_Version = dr.GetInt64(7);
			return true;
		}
		
		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            // Six names, matching the six types and the six insert parameters.
            propriedades.Add("Date");
            propriedades.Add("deleted");
            propriedades.Add("FileName");
            propriedades.Add("PC");
            propriedades.Add("USR");
            propriedades.Add("Version");
		}

		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
		}
	}
}
