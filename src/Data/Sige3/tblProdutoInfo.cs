/*
 * Holds one row with a product id, an IsComposto flag, code and description strings, two double
 * stock values, a decimal PrecoBase and a group name. It builds on DBEBase and overrides no
 * parameter hooks, so only reading and describing rows is defined here. The companion list, built
 * on DBViewBase, loads rows through stored procedures keyed by group and armazemid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoInfo : DBEBase<Sige3Database>
	{
		private long _ProdutoID = 0;
		private bool _IsComposto = false;
		/// <summary>
		/// Strings start as empty text rather than null, so a fresh instance never returns null for
		/// them.
		/// </summary>
		private string _Codigo = "";
		private string _Descricao = "";
		private double _StockDisplay = 0;
		private double _StockGeralDisplay = 0;
		private decimal _PrecoBase = 0;
		private string _GrupoNome = "";

		public tblProdutoInfo(Sige3Database Database) : base(Database)
		{
		}

		public virtual long ProdutoID
		{
			get
			{
				return _ProdutoID;
			}

			set
			{
				_ProdutoID = value;
			}
		}

		public virtual bool IsComposto
		{
			get
			{
				return _IsComposto;
			}

			set
			{
				_IsComposto = value;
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

		public virtual double StockDisplay
		{
			get
			{
				return _StockDisplay;
			}

			set
			{
				_StockDisplay = value;
			}
		}

		public virtual double StockGeralDisplay
		{
			get
			{
				return _StockGeralDisplay;
			}

			set
			{
				_StockGeralDisplay = value;
			}
		}

		public virtual decimal PrecoBase
		{
			get
			{
				return _PrecoBase;
			}

			set
			{
				_PrecoBase = value;
			}
		}

		public virtual string GrupoNome
		{
			get
			{
				return _GrupoNome;
			}

			set
			{
				_GrupoNome = value;
			}
		}

		/// <summary>
		/// Reads eight columns in declaration order, not in the name-sorted order of
		/// FillProperties. ProdutoID is column 0 here but property index 5, and Codigo is column 2
		/// but index 0. Reordering the result set shifts every read after the change.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ProdutoID = dr.GetInt64(0);
			_IsComposto = dr.GetBoolean(1);
			_Codigo = dr.GetString(2);
			_Descricao = dr.GetString(3);
			_StockDisplay = dr.GetDouble(4);
			_StockGeralDisplay = dr.GetDouble(5);
			_PrecoBase = dr.GetDecimal(6);
			_GrupoNome = dr.GetString(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("Descricao");
			propriedades.Add("GrupoNome");
			propriedades.Add("IsComposto");
			propriedades.Add("PrecoBase");
			propriedades.Add("ProdutoID");
			propriedades.Add("StockDisplay");
			propriedades.Add("StockGeralDisplay");
		}

		/// <summary>
		/// Types pair by index with FillProperties, so they follow its name sort: three strings for
		/// Codigo, Descricao and GrupoNome, then bool, decimal, long and two doubles.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
			tipos.Add(typeof(double));
		}
    }

	[Serializable]
	public abstract class tblProdutoInfoList<T> : DBViewBase<T, Sige3Database>  where T : tblProdutoInfo
	{

		public tblProdutoInfoList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Passes GrupoID then armazemid, in that order.
		/// </summary>
		public void Select(long GrupoID, long armazemid)
		{
			
			LoadFromSP("tblProdutoInfo_clist_Select",new object[]{ GrupoID,armazemid });
			
		}

		/// <summary>
		/// Takes only armazemid; no group value is sent.
		/// </summary>
		public void SelectInactivos(long armazemid)
		{
			
			LoadFromSP("tblProdutoInfo_clist_SelectInactivos",new object[]{ armazemid });
			
		}
	}
}
