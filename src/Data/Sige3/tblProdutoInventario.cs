/*
 * Holds one row with an int Tipo, code, product-code, description and unit strings, a double stock
 * and a decimal PrecoCusto. It builds on DBEBase and overrides no parameter hooks. The companion
 * list fills itself from one stored procedure that takes a date and a flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoInventario : DBEBase<Sige3Database>
	{
		private int _Tipo = 0;
		private string _Codigo = "";
		private string _Descricao = "";
		private string _CodigoProduto = "";
		private string _Unidade = "";
		private double _stock = 0;
		private decimal _PrecoCusto = 0;

		public tblProdutoInventario(Sige3Database Database) : base(Database)
		{
		}

		public virtual int Tipo
		{
			get
			{
				return _Tipo;
			}

			set
			{
				_Tipo = value;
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

		public virtual string CodigoProduto
		{
			get
			{
				return _CodigoProduto;
			}

			set
			{
				_CodigoProduto = value;
			}
		}

		public virtual string Unidade
		{
			get
			{
				return _Unidade;
			}

			set
			{
				_Unidade = value;
			}
		}

		public virtual double stock
		{
			get
			{
				return _stock;
			}

			set
			{
				_stock = value;
			}
		}

		public virtual decimal PrecoCusto
		{
			get
			{
				return _PrecoCusto;
			}

			set
			{
				_PrecoCusto = value;
			}
		}

		/// <summary>
		/// Reads seven columns in declaration order, Tipo first. FillProperties instead sorts by
		/// name without regard to case, placing stock between PrecoCusto and Tipo, so indexes in
		/// the two methods do not match.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Tipo = dr.GetInt32(0);
			_Codigo = dr.GetString(1);
			_Descricao = dr.GetString(2);
			_CodigoProduto = dr.GetString(3);
			_Unidade = dr.GetString(4);
			_stock = dr.GetDouble(5);
			_PrecoCusto = dr.GetDecimal(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("CodigoProduto");
			propriedades.Add("Descricao");
			propriedades.Add("PrecoCusto");
			propriedades.Add("stock");
			propriedades.Add("Tipo");
			propriedades.Add("Unidade");
		}

		/// <summary>
		/// Types pair with FillProperties by index: three strings, decimal for PrecoCusto, double
		/// for stock, int for Tipo and a string for Unidade.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(double));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
		}
    }

	[Serializable]
	public abstract class tblProdutoInventarioList<T> : DBViewBase<T, Sige3Database>  where T : tblProdutoInventario
	{

		public tblProdutoInventarioList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Sends Data and then the bool. The bool is a separate argument and is not the PrecoCusto
		/// property of the rows.
		/// </summary>
		public void SelectByData(DateTime Data, bool PrecoCusto)
		{
			
			LoadFromSP("tblProdutoInventario_clist_SelectByData",new object[]{ Data, PrecoCusto });
			
		}
	}
}
