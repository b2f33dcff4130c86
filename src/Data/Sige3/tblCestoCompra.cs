/*
 * Maps one tblCestoCompra row, holding two user references, a document reference, an invoice
 * reference and a Facturado flag, onto the shared entity base. InitFromReader reads ten columns
 * alphabetically by ordinal. The eight writable columns follow the same order in all four fill
 * methods. Here every one of the four references is sent through SetReference, and PC and USR come
 * from the Database context.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCestoCompra
		: DBEntityBase <Sige3Database>
	{
		private long _ID = 0;
		private long _PC = 0;
		private long _USR = 0;
		private System.DateTime _UPD = new DateTime(1800,1,1);
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refUtilizadorComprou = 0;
		private long _refUtilizadorAutorizou = 0;
		private long _refDocumentoInterno = 0;
		/// <summary>
		/// Sent as a bool, read with GetBoolean and typed bool in FillTypes; it sits second in the
		/// alphabetical order, right after deleted.
		/// </summary>
		private bool _Facturado = false;
		private long _refFactura = 0;
		
		public tblCestoCompra(Sige3Database Database)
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
		
		public virtual long refUtilizadorComprou
		{
		    get
		    {
				return _refUtilizadorComprou;
			}
		    set
		    {
				_refUtilizadorComprou = value;
	        }
	    }
		
		public virtual long refUtilizadorAutorizou
		{
		    get
		    {
				return _refUtilizadorAutorizou;
			}
		    set
		    {
				_refUtilizadorAutorizou = value;
	        }
	    }
		
		public virtual long refDocumentoInterno
		{
		    get
		    {
				return _refDocumentoInterno;
			}
		    set
		    {
				_refDocumentoInterno = value;
	        }
	    }
		
		public virtual bool Facturado
		{
		    get
		    {
				return _Facturado;
			}
		    set
		    {
				_Facturado = value;
	        }
	    }
		
		public virtual long refFactura
		{
		    get
		    {
				return _refFactura;
			}
		    set
		    {
				_refFactura = value;
	        }
	    }
		
		

		/// <summary>
		/// Each ref field is wrapped in SetReference before being added, in alphabetical order:
		/// refDocumentoInterno, refFactura, refUtilizadorAutorizou, refUtilizadorComprou.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Facturado);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refDocumentoInterno));
			Parameters.Add(SetReference(_refFactura));
			Parameters.Add(SetReference(_refUtilizadorAutorizou));
			Parameters.Add(SetReference(_refUtilizadorComprou));
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// The eight insert values followed by ID, so nine parameters reach the procedure.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Facturado);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refDocumentoInterno));
			Parameters.Add(SetReference(_refFactura));
			Parameters.Add(SetReference(_refUtilizadorAutorizou));
			Parameters.Add(SetReference(_refUtilizadorComprou));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// ID (2) and UPD (8) fall inside the alphabetical ordinals, so the reader positions are
		/// offset from the write lists by up to two.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Facturado = dr.GetBoolean(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refDocumentoInterno = dr.GetInt64(4);
			_refFactura = dr.GetInt64(5);
			_refUtilizadorAutorizou = dr.GetInt64(6);
			_refUtilizadorComprou = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Facturado");
			propriedades.Add("PC");
			propriedades.Add("refDocumentoInterno");
			propriedades.Add("refFactura");
			propriedades.Add("refUtilizadorAutorizou");
			propriedades.Add("refUtilizadorComprou");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// int for deleted, bool for Facturado, then six longs for PC, the four references and USR,
		/// position by position with FillProperties.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

}
