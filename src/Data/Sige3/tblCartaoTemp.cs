/*
 * Maps one tblCartaoTemp row, which pairs a Serial string with refUtilizador, onto the shared
 * entity base. InitFromReader reads seven columns alphabetically by ordinal. The write lists cover
 * five of them (deleted, PC, refUtilizador, Serial, USR) in the same alphabetical order. The
 * update procedure receives those five plus ID.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoTemp
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Serial = "";
		private long _refUtilizador = 0;
		
		public tblCartaoTemp(Sige3Database Database)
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
		
		public virtual string Serial
		{
		    get
		    {
				return _Serial;
			}
		    set
		    {
				_Serial = value;
	        }
	    }
		
		public virtual long refUtilizador
		{
		    get
		    {
				return _refUtilizador;
			}
		    set
		    {
				_refUtilizador = value;
	        }
	    }
		
		

		/// <summary>
		/// deleted goes out as its int value; PC and USR are taken from Database.GetPC() and
		/// Database.GetUSR() instead of from this object's fields.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Serial);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Identical to the insert list with ID appended, giving six parameters.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Serial);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// ID is ordinal 1 and UPD ordinal 5, read here but never sent back in either parameter
		/// list.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refUtilizador = dr.GetInt64(3);
			_Serial = dr.GetString(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refUtilizador");
			propriedades.Add("Serial");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// The leading int types deleted; the string at index 3 types Serial, matching
		/// FillProperties position by position.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}

}
