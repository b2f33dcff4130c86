namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Data;

    /// <summary>
    /// Classe base Posto/Porteiro Ponto
    /// </summary> 
	[Serializable()]
	public abstract class corPostoPontoPorteiro : DBEntityBase<Sige3Database>
	{
		
		//type = INTEGER; isMandatory = True; isPrimaryKey = False; 
		private long _ID = 0;
		//type = TINYINT; isMandatory = True; isPrimaryKey = False; 
		private Deleteds _deleted = Deleteds.NotDeleted;
		//type = DATETIME; isMandatory = True; isPrimaryKey = False; 
		private DateTime _UPD = new System.DateTime(1800, 1, 1);
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _USR = 0;
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _PC = 0;
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _refAcessoPonto = 0;
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _refPosto = 0; 
		
		/// <summary>
		/// Links a workstation to an access point; it has no typed ID alias, so only ID holds the
		/// key.
		/// </summary>
		public corPostoPontoPorteiro(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o ID 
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
        /// Retorna ou atribui Acesso Ponto.
        /// </summary>
		public virtual long refAcessoPonto
		{
			get 
			{
				return _refAcessoPonto;
			}

			set 
			{
				_refAcessoPonto = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui Posto.
        /// </summary>
		public virtual long refPosto
		{
			get 
			{
				return _refPosto;
			}

			set 
			{
				_refPosto = value;
			}
		} 
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Carrega sobre a forma de 
        /// Array os parâmetros a ser utilizados na criação do objecto.
        /// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            // Unlike the other entities, both references are sent raw without SetReference, so an
            // unset 0 goes to the procedure as 0.
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAcessoPonto);
            Parameters.Add(_refPosto);
            Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Actualiza sobre a forma de 
        /// Array os parâmetros a ser utilizados na actualização do objecto.
        /// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAcessoPonto);
            Parameters.Add(_refPosto);
            Parameters.Add(Database.GetUSR());
            // ID is last and identifies the row to update.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column order: deleted, ID, PC, refAcessoPonto, refPosto, UPD, USR. Here ID is at 1,
			// before PC.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refAcessoPonto = dr.GetInt64(3);
			_refPosto = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            // Kept in step with FillTypes: deleted as int, then four longs.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAcessoPonto");
            propriedades.Add("refPosto");
            propriedades.Add("USR");
		}

		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
		}
	}
}
