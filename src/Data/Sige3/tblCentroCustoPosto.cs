/*
 * Maps one tblCentroCustoPosto row, linking refPosto to refCentroCusto with a PercentagemValor,
 * onto the shared entity base. InitFromReader reads eight columns alphabetically. The six writable
 * columns appear in the same order across FillParametersInsert, FillParametersUpdate,
 * FillProperties and FillTypes, and the update appends ID. refCentroCusto goes through
 * SetReference while refPosto is sent raw.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCentroCustoPosto
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refPosto = 0;
		private long _refCentroCusto = 0;
		/// <summary>
		/// Stored as double and read with GetDouble, unlike the decimal amount in tblCaucao, so
		/// values carry binary floating-point rounding.
		/// </summary>
		private double _PercentagemValor = 0;
		
		public tblCentroCustoPosto(Sige3Database Database)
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
		
		public virtual double PercentagemValor
		{
		    get
		    {
				return _PercentagemValor;
			}
		    set
		    {
				_PercentagemValor = value;
	        }
	    }
		
		

		/// <summary>
		/// PercentagemValor falls between PC and refCentroCusto because the list is alphabetical;
		/// PC and USR come from the Database context.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemValor);
			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Insert values plus ID, giving seven parameters with the key last.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemValor);
			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// PercentagemValor is ordinal 3, between PC and refCentroCusto; ID (1) and UPD (6) are
		/// read but never written.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_PercentagemValor = dr.GetDouble(3);
			_refCentroCusto = dr.GetInt64(4);
			_refPosto = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("PercentagemValor");
			propriedades.Add("refCentroCusto");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// The double at index 2 must stay aligned with PercentagemValor in FillProperties; the
		/// other entries are int for deleted and longs.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

}
