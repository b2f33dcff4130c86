namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Data;

    /// <summary>
    /// Classe base Posto Periférico
    /// </summary> 
	[Serializable()]
	public abstract class corPostoPeriferico : DBEntityBase<Sige3Database>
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
		//type = REFERENCEA; isMandatory = True; isPrimaryKey = False; 
		private long _refPostoHardware = 0; 
		
		/// <summary>
		/// Link between a workstation and a hardware entry; both references are required fields.
		/// </summary>
		public corPostoPeriferico(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o PostoPerifericoID 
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
        /// Retorna o PostoPerifericoID necessária para FK's.
        /// </summary>
		public long PostoPerifericoID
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
        /// Retorna ou atribui Posto Hardware.
        /// </summary>
		public virtual long refPostoHardware
		{
			get 
			{
				return _refPostoHardware;
			}

			set 
			{
				_refPostoHardware = value;
			}
		} 
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Carrega sobre a forma de 
        /// Array os parâmetros a ser utilizados na criação do objecto.
        /// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            // Five positional values; the order must match the insert procedure and the
            // FillProperties and FillTypes lists.
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            // Both foreign keys pass through SetReference before they are sent.
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(SetReference(_refPostoHardware));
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
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(SetReference(_refPostoHardware));
            Parameters.Add(Database.GetUSR());
            // Appended last for update so the procedure can locate the row.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column order: deleted, PC, ID, refPosto, refPostoHardware, UPD, USR. The select must
			// return them in this sequence.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_PC = dr.GetInt64(1);
			_ID = dr.GetInt64(2);
			_refPosto = dr.GetInt64(3);
			_refPostoHardware = dr.GetInt64(4);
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
            // Five names, matching the five types and the five insert parameters by position.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refPosto");
            propriedades.Add("refPostoHardware");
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
