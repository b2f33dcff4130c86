/*
 * Maps one tblCartaoHistorico row to an object in the same way as the other entity classes:
 * private fields with defaults, InitFromReader reading twelve columns by ordinal, and four
 * parallel lists for the ten writable columns. The writable columns run alphabetically from
 * cardnumber to USR. FillParametersInsert, FillParametersUpdate, FillProperties and FillTypes must
 * all keep that order, or values get matched to the wrong name or type. ID and UPD are read only,
 * and the date field data is sent through GetValidDateTime instead of as the raw field.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoHistorico
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _PC = 0;
		private long _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refoperador = 0;
		private long _refutilizador = 0;
		private long _cardnumber = 0;
		private long _tipo = 0;
		/// <summary>
		/// Like _UPD, it starts at 1800-01-01; both FillParameters methods pass it through
		/// GetValidDateTime rather than sending the field as it is.
		/// </summary>
		private DateTime _data = new DateTime(1800,1,1);
		/// <summary>
		/// Estado is an int (GetInt32, typeof(int)) while tipo is a long (GetInt64, typeof(long));
		/// changing either type means changing the reader call and the FillTypes entry together.
		/// </summary>
		private int _Estado = 0;
		private string _Obs = "";
		
		public tblCartaoHistorico(Sige3Database Database)
			: base(Database)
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
		
		public virtual long refoperador
		{
		    get
		    {
				return _refoperador;
			}
		    set
		    {
				_refoperador = value;
	        }
	    }
		
		public virtual long refutilizador
		{
		    get
		    {
				return _refutilizador;
			}
		    set
		    {
				_refutilizador = value;
	        }
	    }
		
		public virtual long cardnumber
		{
		    get
		    {
				return _cardnumber;
			}
		    set
		    {
				_cardnumber = value;
	        }
	    }
		
		public virtual long tipo
		{
		    get
		    {
				return _tipo;
			}
		    set
		    {
				_tipo = value;
	        }
	    }
		
		public virtual DateTime data
		{
		    get
		    {
				return _data;
			}
		    set
		    {
				_data = value;
	        }
	    }
		
		public virtual int Estado
		{
		    get
		    {
				return _Estado;
			}
		    set
		    {
				_Estado = value;
	        }
	    }
		
		public virtual string Obs
		{
		    get
		    {
				return _Obs;
			}
		    set
		    {
				_Obs = value;
	        }
	    }
		
		

		/// <summary>
		/// Ten values in FillProperties order. PC and USR come from the Database context, not from
		/// this object's PC and USR properties.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_cardnumber);
			Parameters.Add(GetValidDateTime(_data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Estado);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refoperador);
			Parameters.Add(_refutilizador);
			Parameters.Add(_tipo);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the insert's ten values unchanged, plus ID as the eleventh and last parameter.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_cardnumber);
			Parameters.Add(GetValidDateTime(_data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Estado);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refoperador);
			Parameters.Add(_refutilizador);
			Parameters.Add(_tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns 0–11 are alphabetical and include ID (4) and UPD (10), which the write lists
		/// leave out; adding a column to the result set shifts every ordinal after it.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_cardnumber = dr.GetInt64(0);
			_data = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_Estado = dr.GetInt32(3);
			_ID = dr.GetInt64(4);
			_Obs = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_refoperador = dr.GetInt64(7);
			_refutilizador = dr.GetInt64(8);
			_tipo = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("cardnumber");
			propriedades.Add("data");
			propriedades.Add("deleted");
			propriedades.Add("Estado");
			propriedades.Add("Obs");
			propriedades.Add("PC");
			propriedades.Add("refoperador");
			propriedades.Add("refutilizador");
			propriedades.Add("tipo");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Index 2 is int for deleted and index 3 is int for Estado; every other entry matches the
		/// FillProperties name at the same position.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

}
