namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Text; 
	using System.Data;

    /// <summary>
    /// Classe base Posto Hardware
    /// </summary> 
	[Serializable()]
	public abstract class corPostoHardware : DBEntityBase<Sige3Database>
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
		private long _refPosto = 0;
		//type = SmallInt; isMandatory = True; isPrimaryKey = False; 
		private Int32 _Tipo = 0;
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _Porta = "";
		//type = Int32; isMandatory = True; isPrimaryKey = False; 
		private Int32 _InOut = 0;
		//type = BIT; isMandatory = True; isPrimaryKey = False; 
		private Boolean _IsTerminal = false;
		//type = INTEGER; isMandatory = True; isPrimaryKey = False; 
		private long _refAcessoPonto = 0;
		//type = BIT; isMandatory = True; isPrimaryKey = False; 
		private Boolean _NotLocal = false;
		//type = nvarchar; isMandatory = True; isPrimaryKey = False; 
		private string _CodigoAtivacao = ""; 
		
		/// <summary>
		/// Same pattern as the other workstation entities; the database instance passed in is the
		/// one used for every load and save.
		/// </summary>
		public corPostoHardware(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o PostoHardwareID 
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
        /// Retorna o PostoHardwareID necessária para FK's.
        /// </summary>
		public long PostoHardwareID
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
        /// Retorna ou atribui Tipo.
        /// </summary>
		public virtual Int32 Tipo
		{
			get 
			{
				return _Tipo;
			}

			set 
			{
				_Tipo = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui Porta.
        /// </summary>
		public virtual string Porta
		{
			get 
			{
				return _Porta;
			}

			set 
			{
				_Porta = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui InOut.
        /// </summary>
		public virtual Int32 InOut
		{
			get 
			{
				return _InOut;
			}

			set 
			{
				_InOut = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui IsTerminal.
        /// </summary>
		public virtual bool IsTerminal
		{
			get 
			{
				return _IsTerminal;
			}

			set 
			{
				_IsTerminal = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui refAcessoPonto.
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
        /// Retorna ou atribui NotLocal.
        /// </summary>
		public virtual bool NotLocal
		{
			get 
			{
				return _NotLocal;
			}

			set 
			{
				_NotLocal = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui CodigoAtivacao.
        /// </summary>
		public virtual string CodigoAtivacao
		{
			get 
			{
				return _CodigoAtivacao;
			}

			set 
			{
				_CodigoAtivacao = value;
			}
		} 
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Carrega sobre a forma de 
        /// Array os parâmetros a ser utilizados na criação do objecto.
        /// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            // Positional list of eleven values; its order must match the insert procedure and the
            // FillProperties and FillTypes lists.
            Parameters.Add(_CodigoAtivacao);
            Parameters.Add((int)deleted);
            Parameters.Add(_InOut);
            Parameters.Add(_IsTerminal);
            Parameters.Add(_NotLocal);
            // PC and USR always come from the session, not from the object's fields.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porta);
            // refAcessoPonto is sent raw, without SetReference, unlike refPosto two lines below,
            // so a 0 here reaches the procedure as 0.
            Parameters.Add(_refAcessoPonto);
            Parameters.Add(SetReference(_refPosto));
            // Tipo is declared SmallInt in the table but kept as Int32 here; values outside the
            // SmallInt range rely on the database to reject them.
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Actualiza sobre a forma de 
        /// Array os parâmetros a ser utilizados na actualização do objecto.
        /// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            Parameters.Add(_CodigoAtivacao);
            Parameters.Add((int)deleted);
            Parameters.Add(_InOut);
            Parameters.Add(_IsTerminal);
            Parameters.Add(_NotLocal);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porta);
            Parameters.Add(_refAcessoPonto);
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            // ID is last and selects the row; everything before it mirrors the insert order.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader order differs from parameter order: ID is column 7, between Porta and
			// refAcessoPonto, so changing the select procedure's column list means changing these
			// indexes.
			_CodigoAtivacao = dr.GetString(0);
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_InOut = dr.GetInt32(2);
			// The two BIT columns are read as booleans and are sent back as bool in the same
			// relative positions.
			_IsTerminal = dr.GetBoolean(3);
			_NotLocal = dr.GetBoolean(4);
			_PC = dr.GetInt64(5);
			_Porta = dr.GetString(6);
			_ID = dr.GetInt64(7);
			_refAcessoPonto = dr.GetInt64(8);
			_refPosto = dr.GetInt64(9);
			_Tipo = dr.GetInt32(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			return true;
		}
		
		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            // Eleven names, kept in step with the eleven types below and the eleven insert
            // parameters.
            propriedades.Add("CodigoAtivacao");
            propriedades.Add("deleted");
            propriedades.Add("InOut");
            propriedades.Add("IsTerminal");
            propriedades.Add("NotLocal");
            propriedades.Add("PC");
            propriedades.Add("Porta");
            propriedades.Add("refAcessoPonto");
            propriedades.Add("refPosto");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
		}

		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
		}
	}
}
