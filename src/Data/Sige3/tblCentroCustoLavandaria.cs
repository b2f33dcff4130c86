/*
 * Maps one tblCentroCustoLavandaria row, linking refLavandaria to refCentroCusto, onto the shared
 * entity base. InitFromReader reads seven columns alphabetically by ordinal. The write lists carry
 * five of them (deleted, PC, refCentroCusto, refLavandaria, USR) in that order, and updates add ID
 * last.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCentroCustoLavandaria
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refLavandaria = 0;
		private long _refCentroCusto = 0;
		
		public tblCentroCustoLavandaria(Sige3Database Database)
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
		
		public virtual long refLavandaria
		{
		    get
		    {
				return _refLavandaria;
			}
		    set
		    {
				_refLavandaria = value;
	        }
	    }
		
		public virtual long refCentroCusto
		{
		    get
		    {
				return _refCentroCusto;
			}
		    set
		    {
				_refCentroCusto = value;
	        }
	    }
		
		

		/// <summary>
		/// Only refCentroCusto is wrapped in SetReference; refLavandaria is sent as the raw long,
		/// so the two references are not treated alike on write.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refLavandaria);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// The same five values as the insert with ID appended as the sixth and last parameter.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refLavandaria);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Ordinals 3 and 4 are refCentroCusto and refLavandaria in alphabetical order, so swapping
		/// them would cross the two references.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refCentroCusto = dr.GetInt64(3);
			_refLavandaria = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refCentroCusto");
			propriedades.Add("refLavandaria");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// deleted is typed int; the four longs cover PC, refCentroCusto, refLavandaria and USR in
		/// FillProperties order.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

}
