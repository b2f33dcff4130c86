/*
 * Maps one tblCAE row to an object on the shared entity base. InitFromReader fills the private
 * fields from a reader by column ordinal. FillProperties, FillTypes and the two FillParameters
 * methods describe the writable columns (Codigo, deleted, Nome, PC, USR) as parallel lists in
 * alphabetical order. All four lists must keep that same order so each value lines up with its
 * name and type. UPD is only read, and ID is written only as the trailing key on update.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCAE
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Starts at 1800-01-01 rather than DateTime.MinValue and holds that value until
		/// InitFromReader overwrites it.
		/// </summary>
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private string _Codigo = "";
		
		public tblCAE(Sige3Database Database)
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
		
		public virtual string Codigo
		{
		    get
		    {
				return _Codigo;
			}
		    set
		    {
				_Codigo = value;
	        }
	    }
		
		

		/// <summary>
		/// The PC and USR slots take Database.GetPC() and Database.GetUSR() rather than the _PC and
		/// _USR fields, so whatever was set on those properties is not what gets written.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same five values as the insert, in the same order, with ID appended last; for
		/// an entity with ID 7 the list ends GetPC(), GetUSR(), 7, which makes six arguments.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Ordinals 0–6 follow the alphabetical column order, including ID (2) and UPD (5), which
		/// are absent from the write lists; deleted is read as an int and cast to Deleteds.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Codigo = dr.GetString(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Each entry types the property at the same index in FillProperties; deleted is typed int
		/// because it is sent as (int)deleted.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

}
