/* 
 * TABLELIST:[tblProdutoArmazem] 
 * 
 * Data de criação: 28-06-2011 16:36:50 
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblProdutoArmazem : DBEBase<Sige3Database>
	{
		// PLEASE DO NOT EDIT THIS CODE.. it is auto-generated
		private long _ProdutoID = 0;
		private string _Codigo	= "";
		private string _Descricao	= "";
		private double _Stock	= 0;
		private long _refArmazem = 0;

		public tblProdutoArmazem (  Sige3Database Database ) : base( Database  )
		{
		}
			

		public virtual long ProdutoID 
		{ 
			get { return _ProdutoID;  } 
			set {
				_ProdutoID = value;
			}
		}

		public virtual string Codigo 
		{ 
			get { return _Codigo;  } 
			set {
				_Codigo = value;
			}
		}

		public virtual string Descricao 
		{ 
			get { return _Descricao;  } 
			set {
				_Descricao = value;
			}
		}

		public virtual double Stock 
		{ 
			get { return _Stock;  } 
			set {
				_Stock = value;
			}
		}

		public virtual long refArmazem 
		{ 
			get { return _refArmazem;  } 
			set {
				_refArmazem = value;
			}
		}


		/// <summary>
		/// Inicia os parametros da Class, a partir do leitor
		/// </summary>
		/// <param name="dr">Leitor de dados</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ProdutoID = dr.GetInt64(0);
			_Codigo = dr.GetString(1);
			_Descricao = dr.GetString(2);
			_Stock = dr.GetDouble(3);
			_refArmazem = dr.GetInt64(4);

			return true;
		}
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("Descricao");
			propriedades.Add("ProdutoID");
			propriedades.Add("refArmazem");
			propriedades.Add("Stock");
		}
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
		}
	}
	[Serializable()]
	public abstract class tblProdutoArmazemList<T> : DBViewBase<T,Sige3Database> where T:tblProdutoArmazem
	{
		public tblProdutoArmazemList (  Sige3Database Database ) : base (Database)
		{
		}

		public void SelectByALL()
		{	
			LoadFromSP("tblProdutoArmazem_clist_SelectByALL"
				);
		}	
		public void SelectByArmazem(long armazemid)
		{	
			LoadFromSP("tblProdutoArmazem_clist_SelectByArmazem"
				, armazemid);
		}
	}
}
