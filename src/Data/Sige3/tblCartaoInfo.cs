/*
 * Holds one read-only tblCartaoInfo row. Unlike the other entity classes here, it derives from
 * DBEBase and has no ID, deleted, UPD or FillParameters members, so it is only filled from a
 * reader. InitFromReader takes eight columns in result-set order starting with CartaoID.
 * FillProperties and FillTypes list the same eight properties alphabetically, so reader ordinals
 * and list positions differ.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoInfo
		: DBEBase <Sige3Database>
	{
		private long _CartaoID = 0;
		private long _CardNumber = 0;
		private string _NomeCompleto = "";
		private string _Grupo = "";
		private string _TipoNome = "";
		private string _EntidadeNome = "";
		private int _Estado = 0;
		private long _refGestorConta = 0;
		
		public tblCartaoInfo(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public virtual long CartaoID
		{
		    get
		    {
				return _CartaoID;
			}
		    set
		    {
				_CartaoID = value;
	        }
	    }
		
		public virtual long CardNumber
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
		
		public virtual string NomeCompleto
		{
		    get
		    {
				return _NomeCompleto;
			}
		    set
		    {
				_NomeCompleto = value;
	        }
	    }
		
		public virtual string Grupo
		{
		    get
		    {
				return _Grupo;
			}
		    set
		    {
				_Grupo = value;
	        }
	    }
		
		public virtual string TipoNome
		{
		    get
		    {
				return _TipoNome;
			}
		    set
		    {
				_TipoNome = value;
	        }
	    }
		
		public virtual string EntidadeNome
		{
		    get
		    {
				return _EntidadeNome;
			}
		    set
		    {
				_EntidadeNome = value;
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
		
		public virtual long refGestorConta
		{
		    get
		    {
				return _refGestorConta;
			}
		    set
		    {
				_refGestorConta = value;
	        }
	    }
		
		

		/// <summary>
		/// Ordinals follow the result set's column order, not the alphabetical order of
		/// FillProperties; for example, CardNumber is column 1 here but entry 0 in FillProperties.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CartaoID = dr.GetInt64(0);
			_CardNumber = dr.GetInt64(1);
			_NomeCompleto = dr.GetString(2);
			_Grupo = dr.GetString(3);
			_TipoNome = dr.GetString(4);
			_EntidadeNome = dr.GetString(5);
			_Estado = dr.GetInt32(6);
			_refGestorConta = dr.GetInt64(7);
			return true;
		}
		
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("CardNumber");
			propriedades.Add("CartaoID");
			propriedades.Add("EntidadeNome");
			propriedades.Add("Estado");
			propriedades.Add("Grupo");
			propriedades.Add("NomeCompleto");
			propriedades.Add("refGestorConta");
			propriedades.Add("TipoNome");
		}
		
		/// <summary>
		/// Types line up with the alphabetical FillProperties list: CardNumber long, CartaoID long,
		/// EntidadeNome string, Estado int, Grupo string, NomeCompleto string, refGestorConta long,
		/// TipoNome string.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
		}
	}

}
