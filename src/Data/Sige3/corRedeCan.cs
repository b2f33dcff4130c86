namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Text; 
	using System.Data;

    /// <summary>
    /// Classe base Rede CAN
    /// </summary> 
	[Serializable()]
	public abstract class corRedeCan : DBEntityBase<Sige3Database>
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
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _Nome = "";
		//type = SmallInt; isMandatory = True; isPrimaryKey = False; 
		private Int32 _Tipo = 0;
		//type = SmallInt; isMandatory = True; isPrimaryKey = False; 
		private Int32 _NetID = 0;
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _EthernetIP = "";
		//type = Int32; isMandatory = True; isPrimaryKey = False; 
		private Int32 _EthernetPort = 0;
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _SerialPorta = "";
		//type = INTEGER; isMandatory = True; isPrimaryKey = False; 
		private Int32 _SerialConfig = 0;
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _refPosto = 0; 
		
		/// <summary>
		/// Network definition that carries both Ethernet and serial settings; which set is used is
		/// not decided in this class.
		/// </summary>
		public corRedeCan(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o RedeCanID 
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
        /// Retorna o RedeCanID necessária para FK's.
        /// </summary>
		public long RedeCanID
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
        /// Retorna ou atribui nome.
        /// </summary>
		public virtual string Nome
		{
			get 
			{
				return _Nome;
			}

			set 
			{
				_Nome = value;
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
        /// Retorna ou atribui NetID.
        /// </summary>
		public virtual Int32 NetID
		{
			// NetID is SmallInt in the table but Int32 here, so values must fit that range.
			get 
			{
				return _NetID;
			}

			set 
			{
				_NetID = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui EthernetIP.
        /// </summary>
		public virtual string EthernetIP
		{
			get 
			{
				return _EthernetIP;
			}

			set 
			{
				_EthernetIP = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui EthernetPort.
        /// </summary>
		public virtual Int32 EthernetPort
		{
			get 
			{
				return _EthernetPort;
			}

			set 
			{
				_EthernetPort = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui SerialPorta.
        /// </summary>
		public virtual string SerialPorta
		{
			get 
			{
				return _SerialPorta;
			}

			set 
			{
				_SerialPorta = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui SerialConfig.
        /// </summary>
		public virtual Int32 SerialConfig
		{
			get 
			{
				return _SerialConfig;
			}

			set 
			{
				_SerialConfig = value;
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
            // Eleven positional values in alphabetical field order, which must match the insert
            // procedure and the FillProperties and FillTypes lists.
            Parameters.Add((int)deleted);
            Parameters.Add(_EthernetIP);
            Parameters.Add(_EthernetPort);
            Parameters.Add(_NetID);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            // Only refPosto goes through SetReference; the numeric settings are sent as they are.
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(_SerialConfig);
            Parameters.Add(_SerialPorta);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Actualiza sobre a forma de 
        /// Array os parâmetros a ser utilizados na actualização do objecto.
        /// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            Parameters.Add((int)deleted);
            Parameters.Add(_EthernetIP);
            Parameters.Add(_EthernetPort);
            Parameters.Add(_NetID);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(_SerialConfig);
            Parameters.Add(_SerialPorta);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            // ID is appended last to select the row on update.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader order is alphabetical except that ID sits at 6, between PC and refPosto; a
			// change in the select's column order would shift every value read after it.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_EthernetIP = dr.GetString(1);
			_EthernetPort = dr.GetInt32(2);
			_NetID = dr.GetInt32(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_ID = dr.GetInt64(6);
			_refPosto = dr.GetInt64(7);
			_SerialConfig = dr.GetInt32(8);
			_SerialPorta = dr.GetString(9);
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
            // Eleven names, in step with the eleven types below.
            propriedades.Add("deleted");
            propriedades.Add("EthernetIP");
            propriedades.Add("EthernetPort");
            propriedades.Add("NetID");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refPosto");
            propriedades.Add("SerialConfig");
            propriedades.Add("SerialPorta");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
		}

		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
		}
	}
}
