namespace QuabeLor.Data.Sige3
{ 
	using System; 
	using System.Collections.Generic; 
	using System.Text; 
	using System.Data;

    /// <summary>
    /// Classe base Posto Aplicação
    /// </summary> 
	[Serializable()]
	public abstract class corPostoAplicacao : DBEntityBase<Sige3Database>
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
		private long _refAplicacao = 0;
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _ChaveUtilizacao = "";
		//type = NVARCHAR; isMandatory = False; isPrimaryKey = False; 
		private string _ChaveActivacao = ""; 
		
		/// <summary>
		/// Concrete subclasses supply the database; every read and write goes through Database, so
		/// the instance must be built with the one it will be saved to.
		/// </summary>
		public corPostoAplicacao(Sige3Database Database) : base(Database)
		{
		}
				
		/// <summary>
        /// Retorna o ConfigAplicacaoID 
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
        /// Retorna o ConfigAplicacaoID necessária para FK's.
        /// </summary>
		public long ConfigAplicacaoID
		{
			get 
			{
				// Alias of ID: both properties read and write the same field, so setting either
				// one changes the key used by update.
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
        /// Retorna ou atribui Aplicação.
        /// </summary>
		public virtual long refAplicacao
		{
			get 
			{
				return _refAplicacao;
			}

			set 
			{
				_refAplicacao = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui ChaveUtilizacao.
        /// </summary>
		public virtual string ChaveUtilizacao
		{
			get 
			{
				return _ChaveUtilizacao;
			}

			set 
			{
				_ChaveUtilizacao = value;
			}
		}
		
		/// <summary>
        /// Retorna ou atribui ChaveActivacao.
        /// </summary>
		public virtual string ChaveActivacao
		{
			get 
			{
				return _ChaveActivacao;
			}

			set 
			{
				_ChaveActivacao = value;
			}
		} 
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Carrega sobre a forma de 
        /// Array os parâmetros a ser utilizados na criação do objecto.
        /// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            // Values are positional and must match the insert procedure's parameter order; adding
            // or moving one field here means changing the procedure in step.
            Parameters.Add(_ChaveActivacao);
            Parameters.Add(_ChaveUtilizacao);
            Parameters.Add((int)deleted);
            // PC and USR come from the current Database session rather than the _PC and _USR
            // fields, so values set on the object are ignored on save.
            Parameters.Add(Database.GetPC());
            // The two references pass through SetReference, while the plain text and deleted
            // values are sent as they are.
            Parameters.Add(SetReference(_refAplicacao));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
        /// Implementa a interface IDaoEntidade. Actualiza sobre a forma de 
        /// Array os parâmetros a ser utilizados na actualização do objecto.
        /// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            // Same order as the insert list; the only difference is that ID is appended last to
            // pick the row to update.
            Parameters.Add(_ChaveActivacao);
            Parameters.Add(_ChaveUtilizacao);
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAplicacao));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(Database.GetUSR());
            // ID goes last; with the default 0 the update has no row of its own to match.
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Carrega sobre a forma de 
        /// Array o SQLData a ser utilizados na preencher o objecto.
        /// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column positions are fixed: the select procedures must return columns in exactly
			// this order, which is not the parameter order (ID comes third here).
			_ChaveActivacao = dr.GetString(0);
			_ChaveUtilizacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			// deleted is read as an int and cast to Deleteds, so the column must hold a value the
			// enum defines.
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refAplicacao = dr.GetInt64(5);
			_refPosto = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			// UPD is only ever set here from the database, never sent on insert or update.
			return true;
		}
		
		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            // Names must line up one-for-one with FillTypes and with the parameter order in
            // FillParametersInsert; all three lists hold seven entries.
            propriedades.Add("ChaveActivacao");
            propriedades.Add("ChaveUtilizacao");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAplicacao");
            propriedades.Add("refPosto");
            propriedades.Add("USR");
		}

		/// <summary>
        /// Retorna um array das propriedades configuradas para realizar
        /// as informações necessárias.
        /// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            // deleted is declared as int to match the (int) cast applied when parameters are
            // filled.
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
		}
	}
}
