/*
 * Maps an invalid-access record to and from database rows: an IP, a card number, a password
 * string, two timestamps, a deletion state and the PC, UPD and USR values. Insert and update share
 * one positional parameter order, and update adds ID last. InitFromReader reads ten columns by
 * position. FillProperties and FillTypes list the eight written values in the same order.
 * regAcessoPortalInvalidoList adds one query keyed on IP and card number.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class regAcessoPortalInvalido : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		/// <summary>
		/// UPD is only read back; it is not in either parameter list.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _PC = 0;
		private long _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private string _IP = "";
		private string _CardNumber = "";
		/// <summary>
		/// Password is held and sent as the string it is given; nothing here changes it before
		/// writing.
		/// </summary>
		private string _Password = "";
		private System.DateTime _DataHora = new System.DateTime(1800, 1, 1);
		/// <summary>
		/// Both DataHora and DataHoraBloqueado are passed through GetValidDateTime on write, so an
		/// unset value keeps its constructed default in memory but is not sent raw.
		/// </summary>
		private System.DateTime _DataHoraBloqueado = new System.DateTime(1800, 1, 1);
		
		
		public regAcessoPortalInvalido(Sige3Database Database):
            base(Database)
        {
            }
		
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
		public virtual System.DateTime UPD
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
		public virtual string IP
		{
			get
			{
				return _IP;
			}
			set
			{
				_IP = value;
			}
		}
		public virtual string CardNumber
		{
			get
			{
				return _CardNumber;
			}
			set
			{
				_CardNumber = value;
			}
		}
		public virtual string Password
		{
			get
			{
				return _Password;
			}
			set
			{
				_Password = value;
			}
		}
		public virtual System.DateTime DataHora
		{
			get
			{
				return _DataHora;
			}
			set
			{
				_DataHora = value;
			}
		}
		public virtual System.DateTime DataHoraBloqueado
		{
			get
			{
				return _DataHoraBloqueado;
			}
			set
			{
				_DataHoraBloqueado = value;
			}
		}
		
		/// <summary>
		/// Order is CardNumber, DataHora, DataHoraBloqueado, deleted, IP, Password, PC, USR. PC and
		/// USR are read from the Database object when the list is built, not from this object's
		/// properties.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CardNumber);
			Parameters.Add(this.GetValidDateTime(_DataHora));
			Parameters.Add(this.GetValidDateTime(_DataHoraBloqueado));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_IP);
			Parameters.Add(_Password);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// Eight values as in insert, then ID, nine in all; the update list must keep the insert
		/// order.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CardNumber);
			Parameters.Add(this.GetValidDateTime(_DataHora));
			Parameters.Add(this.GetValidDateTime(_DataHoraBloqueado));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_IP);
			Parameters.Add(_Password);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Columns 0 to 9 are CardNumber, DataHora, DataHoraBloqueado, deleted, ID, IP, Password,
		/// PC, UPD, USR. ID sits at 4 and UPD at 8 among the written values. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._CardNumber = dr.GetString(0);
			this._DataHora = dr.GetDateTime(1);
			this._DataHoraBloqueado = dr.GetDateTime(2);
			this._deleted = ((Deleteds)dr.GetInt32(3));
			this._ID = dr.GetInt64(4);
			this._IP = dr.GetString(5);
			this._Password = dr.GetString(6);
			this._PC = dr.GetInt64(7);
			this._UPD = dr.GetDateTime(8);
			this._USR = dr.GetInt64(9);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("CardNumber");
			propriedades.Add("DataHora");
			propriedades.Add("DataHoraBloqueado");
			propriedades.Add("deleted");
			propriedades.Add("IP");
			propriedades.Add("Password");
			propriedades.Add("PC");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// Index by index with FillProperties: strings at 0, 4 and 5 for CardNumber, IP and
        /// Password, DateTimes at 1 and 2, Int32 at 3 for deleted, and longs at 6 and 7 for PC and
        /// USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
	
    [Serializable()]
	public abstract class regAcessoPortalInvalidoList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoPortalInvalido
    {
		
		public regAcessoPortalInvalidoList(Sige3Database Database):
            base(Database)
        {
        }
		
		/// <summary>
		/// Passes IP first, then CardNumber; swapping them would match on the wrong values because
		/// both are strings.
		/// </summary>
		public void SelectRowByIPCard(string IP, string CardNumber)
		{
   			LoadFromSP("regAcessoPortalInvalido_clist_SelectRowByIPCard", IP, CardNumber);
    	}
    }
}
