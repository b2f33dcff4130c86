/*
 * Maps one tblCaucao row, holding a date, a description, a decimal amount and three references,
 * onto the shared entity base. InitFromReader reads eleven columns alphabetically by ordinal. The
 * nine writable columns appear in that same alphabetical order in FillParametersInsert,
 * FillParametersUpdate, FillProperties and FillTypes. Data is sent through GetValidDateTime, while
 * PC and USR come from the Database context rather than the object.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCaucao
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private long _PC = 0;
		private long _USR = 0;
		private long _refUtilizador = 0;
		/// <summary>
		/// Starts at 1800-01-01 until loaded; it is always written through GetValidDateTime, never
		/// as the raw field.
		/// </summary>
		private System.DateTime _Data = new DateTime(1800,1,1);
		private string _Descricao = "";
		/// <summary>
		/// Kept as decimal end to end: read with GetDecimal and typed decimal in FillTypes, so no
		/// floating-point conversion occurs in this class.
		/// </summary>
		private decimal _ValorEntregue = 0;
		private long _refDocumento = 0;
		private long _refDocumentoExtorno = 0;
		
		public tblCaucao(Sige3Database Database)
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
		
		public virtual System.DateTime Data
		{
		    get
		    {
				return _Data;
			}
		    set
		    {
				_Data = value;
	        }
	    }
		
		public virtual string Descricao
		{
		    get
		    {
				return _Descricao;
			}
		    set
		    {
				_Descricao = value;
	        }
	    }
		
		public virtual decimal ValorEntregue
		{
		    get
		    {
				return _ValorEntregue;
			}
		    set
		    {
				_ValorEntregue = value;
	        }
	    }
		
		public virtual long refDocumento
		{
		    get
		    {
				return _refDocumento;
			}
		    set
		    {
				_refDocumento = value;
	        }
	    }
		
		public virtual long refDocumentoExtorno
		{
		    get
		    {
				return _refDocumentoExtorno;
			}
		    set
		    {
				_refDocumentoExtorno = value;
	        }
	    }
		
		

		/// <summary>
		/// Nine values in alphabetical column order from Data to ValorEntregue; the three ref
		/// fields are sent as raw longs, not through SetReference.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_refDocumentoExtorno);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorEntregue);
		}
		
		/// <summary>
		/// The insert's nine values followed by ID, so the procedure receives ten parameters with
		/// the key last.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_refDocumentoExtorno);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorEntregue);
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// ID (3) and UPD (8) sit among the alphabetical ordinals, so the positions differ from the
		/// write lists, which skip them.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Descricao = dr.GetString(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_refDocumento = dr.GetInt64(5);
			_refDocumentoExtorno = dr.GetInt64(6);
			_refUtilizador = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			_ValorEntregue = dr.GetDecimal(10);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refDocumentoExtorno");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
			propriedades.Add("ValorEntregue");
		}
		
		/// <summary>
		/// DateTime first for Data, int for deleted, then five longs (PC, refDocumento,
		/// refDocumentoExtorno, refUtilizador, USR) before the closing decimal.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
		}
	}

}
