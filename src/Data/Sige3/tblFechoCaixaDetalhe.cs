/*
 * Holds one detail line read for a cash-close (fecho de caixa) listing: two prices, two VAT
 * amounts, a VAT rate, family, product, document type, quantity and a flag. The class builds on
 * DBEBase, has no ID or deleted column and no FillParameters overrides, so it only reads.
 * InitFromReader takes the 13 columns in field-declaration order. FillProperties and FillTypes
 * list the same 13 names and types alphabetically, a different order from the reader ordinals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblFechoCaixaDetalhe 
	/// </summary>
	[Serializable]
	public abstract class tblFechoCaixaDetalhe : DBEBase<Sige3Database>
	{
		// private variables
		private decimal _Preco1 = 0;
		private decimal _Preco2 = 0;
		private string _Familia = "";
		private long _FamiliaID = 0;
		private long _ProdutoID = 0;
		private string _Descricao = "";
		private decimal _IVA1 = 0;
		private decimal _IVA2 = 0;
		private long _IvaID = 0;
		/// <summary>
		/// TaxaIva is kept as text, separate from the numeric IvaID.
		/// </summary>
		private string _TaxaIva = "";
		private int _TipoDocumentoTipo = 0;
		/// <summary>
		/// Quant is a double while the prices and VAT amounts are decimal, so quantity uses
		/// floating point.
		/// </summary>
		private double _Quant = 0;
		private bool _MarcacaoActiva = false;

		public tblFechoCaixaDetalhe(Sige3Database Database) : base(Database) {}
		
		// public properties
		public virtual decimal Preco1 { get { return _Preco1; } set { _Preco1 = value; }
		}
		public virtual decimal Preco2 { get { return _Preco2; } set { _Preco2 = value; }
		}
		public virtual string Familia { get { return _Familia; } set { _Familia = value; }
		}
		public virtual long FamiliaID { get { return _FamiliaID; } set { _FamiliaID = value; }
		}
		public virtual long ProdutoID { get { return _ProdutoID; } set { _ProdutoID = value; }
		}
		public virtual string Descricao { get { return _Descricao; } set { _Descricao = value; }
		}
		public virtual decimal IVA1 { get { return _IVA1; } set { _IVA1 = value; }
		}
		public virtual decimal IVA2 { get { return _IVA2; } set { _IVA2 = value; }
		}
		public virtual long IvaID { get { return _IvaID; } set { _IvaID = value; }
		}
		public virtual string TaxaIva { get { return _TaxaIva; } set { _TaxaIva = value; }
		}
		public virtual int TipoDocumentoTipo { get { return _TipoDocumentoTipo; } set { _TipoDocumentoTipo = value; }
		}
		public virtual double Quant { get { return _Quant; } set { _Quant = value; }
		}
		public virtual bool MarcacaoActiva { get { return _MarcacaoActiva; } set { _MarcacaoActiva = value; }
		}



		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// The ordinals follow declaration order, Preco1 at 0 through MarcacaoActiva at 12, not
			// the alphabetical order of FillProperties.
			_Preco1 = dr.GetDecimal(0); 
			_Preco2 = dr.GetDecimal(1); 
			_Familia = dr.GetString(2); 
			_FamiliaID = dr.GetInt64(3); 
			_ProdutoID = dr.GetInt64(4); 
			_Descricao = dr.GetString(5); 
			_IVA1 = dr.GetDecimal(6); 
			_IVA2 = dr.GetDecimal(7); 
			_IvaID = dr.GetInt64(8); 
			_TaxaIva = dr.GetString(9); 
			_TipoDocumentoTipo = dr.GetInt32(10); 
			_Quant = dr.GetDouble(11); 
			_MarcacaoActiva = dr.GetBoolean(12); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			// There are 13 names in alphabetical order, case ignored, so IVA1 and IVA2 come before
			// IvaID and Descricao is first.
			propriedades.Add("Descricao");			propriedades.Add("Familia");			propriedades.Add("FamiliaID");			propriedades.Add("IVA1");			propriedades.Add("IVA2");			propriedades.Add("IvaID");			propriedades.Add("MarcacaoActiva");			propriedades.Add("Preco1");			propriedades.Add("Preco2");			propriedades.Add("ProdutoID");			propriedades.Add("Quant");			propriedades.Add("TaxaIva");			propriedades.Add("TipoDocumentoTipo");		}		protected override void FillTypes(List<Type> tipos)		{
			// The types line up by index with FillProperties, e.g. index 6 MarcacaoActiva is bool,
			// index 10 Quant is double and index 12 TipoDocumentoTipo is int.
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));			tipos.Add(typeof(long));			tipos.Add(typeof(decimal));			tipos.Add(typeof(decimal));			tipos.Add(typeof(long));			tipos.Add(typeof(bool));			tipos.Add(typeof(decimal));			tipos.Add(typeof(decimal));			tipos.Add(typeof(long));			tipos.Add(typeof(double));			tipos.Add(typeof(string));			tipos.Add(typeof(int));		}	}
}
